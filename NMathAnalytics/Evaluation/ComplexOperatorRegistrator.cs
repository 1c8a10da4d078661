/*
 * Fills an operation set with operators that take complex numbers, complex vectors and complex
 * matrices. Scalar complex operators are registered as whole operator types. Vector and matrix
 * operators are built as lambdas over NMath, and every call in Register writes into the one target
 * it is given. Add, Subtract, Multiply, Divide and Power are each registered nine times for
 * vectors and nine times for matrices, once per pairing of complex or real container and complex
 * or real scalar. In every pairing at least one operand is complex, and every result is complex.
 * Power has no NMath arithmetic operator, so it is built from Apply with NMathFunctions.Pow
 * element by element.
 */
using System;

using CenterSpace.NMath.Core;

namespace NMathAnalytics.Evaluation {
  /// <summary>
  /// A <see cref="Registrator"/> that adds complex scalar, vector operations.
  /// </summary>
  public class ComplexOperatorRegistrator : Registrator {

    /// <summary>
    /// Registers the operations to the provided <see cref="Analytics.OperationSet"/>.
    /// </summary>
    /// <param name="target">The location to place the newly registered operations.</param>
    public override void Register(Analytics.OperationSet target) {
      // Complex scalars
      RegisterOperator(typeof(ComplexPower), target);
      // These scalar operators are registered by type rather than as lambdas, so whatever they do
      // lives in their own classes and not in this method.
      RegisterOperator(typeof(ComplexConjugate), target);
      RegisterOperator(typeof(ComplexSquareRoot), target);
      RegisterOperator(typeof(ComplexAbsolute), target);
      // The two power types that follow differ only in which operand the type name puts first.
      // Both are kept, so that each operand order of a mixed scalar power has its own
      // registration.
      RegisterOperator(typeof(ComplexRealPower), target);
      RegisterOperator(typeof(RealComplexPower), target);
      // Registered by type like the other scalar operators above. Nothing in this file decides how
      // it compares its operands.
      RegisterOperator(typeof(ComplexApproximatelyOperator), target);

      // Vector unary operations
      RegisterUnary<DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Negative, x => -x, Operations.CreateComplexVector, target);
      // Unary vector registrations name one operand type and one result type. They also pass
      // Operations.CreateComplexVector, because their result is a vector.
      RegisterUnary<DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Root, x => NMathFunctions.Sqrt(x), Operations.CreateComplexVector, target);
      // NMathFunctions.Abs is followed by a cast to DoubleComplexVector, so the lambda's result
      // matches the DoubleComplexVector result type declared in the generic arguments.
      RegisterUnary<DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Absolute, x => (DoubleComplexVector)NMathFunctions.Abs(x), Operations.CreateComplexVector, target);
      // Sum and Product reduce a vector to a single DoubleComplex. They therefore use the
      // scalar-return variant, which takes no vector creator.
      RegisterUnaryScalarReturn<DoubleComplexVector, DoubleComplex>(Analytics.OperatorType.Sum, x => NMathFunctions.Sum(x), target);
      RegisterUnaryScalarReturn<DoubleComplexVector, DoubleComplex>(Analytics.OperatorType.Product, x => NMathFunctions.Product(x), target);
      // Conjugate negates each element's imaginary part. The result is a new vector of the same
      // length, so the vector creator is passed as for Negative and Root.
      RegisterUnary<DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Conjugate, x => NMathFunctions.Conj(x), Operations.CreateComplexVector, target);

      // Complex vector binary operations
      // Add
      RegisterBinary<DoubleComplexVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Add, (x, y) => x + y, Operations.CreateComplexVector, target);
      // A real operand is cast to DoubleComplexVector before the operator is applied, so both
      // sides are complex and the result type is DoubleComplexVector. The same cast appears in
      // every mixed real and complex pairing below.
      RegisterBinary<DoubleVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Add, (x, y) => (DoubleComplexVector)x + y, Operations.CreateComplexVector, target);
      RegisterBinary<DoubleComplexVector, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Add, (x, y) => x + (DoubleComplexVector)y, Operations.CreateComplexVector, target);
      // In RegisterBinary1Scalar the scalar is the first operand and the vector the second.
      // RegisterBinary2Scalar reverses this, so each scalar pairing is registered twice, once for
      // each side.
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Add, (x, y) => x + y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleComplexVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Add, (x, y) => x + y, Operations.CreateComplexVector, target);
      // A complex scalar paired with a real vector still gives a complex result, because the real
      // vector is cast to DoubleComplexVector first. For example, (1+1i) + [2, 3] becomes [3+1i,
      // 4+1i].
      RegisterBinary1Scalar<DoubleComplex, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Add, (x, y) => x + (DoubleComplexVector)y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Add, (x, y) => (DoubleComplexVector)x + y, Operations.CreateComplexVector, target);
      // A plain double scalar is cast to DoubleComplex, which gives it a zero imaginary part. The
      // complex scalar and vector operator then applies, so 2 + [1i] gives [2+1i].
      RegisterBinary1Scalar<double, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Add, (x, y) => (DoubleComplex)x + y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleComplexVector, double, DoubleComplexVector>(Analytics.OperatorType.Add, (x, y) => x + (DoubleComplex)y, Operations.CreateComplexVector, target);

      // Subtract
      RegisterBinary<DoubleComplexVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Subtract, (x, y) => x - y, Operations.CreateComplexVector, target);
      // Subtraction is not commutative, so the real-vector-first and complex-vector-first
      // registrations differ. In both, the operand order in the lambda matches the order of the
      // generic arguments.
      RegisterBinary<DoubleVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Subtract, (x, y) => (DoubleComplexVector)x - y, Operations.CreateComplexVector, target);
      RegisterBinary<DoubleComplexVector, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Subtract, (x, y) => x - (DoubleComplexVector)y, Operations.CreateComplexVector, target);
      // With the scalar first, the lambda computes x - y, subtracting each element from the
      // scalar. For example, 5 - [1, 2] gives [4, 3].
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Subtract, (x, y) => x - y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleComplexVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Subtract, (x, y) => x - y, Operations.CreateComplexVector, target);
      // As in the Add block, the real vector is cast to complex before subtracting, so the result
      // is a DoubleComplexVector.
      RegisterBinary1Scalar<DoubleComplex, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Subtract, (x, y) => x - (DoubleComplexVector)y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Subtract, (x, y) => (DoubleComplexVector)x - y, Operations.CreateComplexVector, target);
      // The double is cast to DoubleComplex so that subtraction uses the complex scalar and
      // complex vector operator.
      RegisterBinary1Scalar<double, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Subtract, (x, y) => (DoubleComplex)x - y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleComplexVector, double, DoubleComplexVector>(Analytics.OperatorType.Subtract, (x, y) => x - (DoubleComplex)y, Operations.CreateComplexVector, target);

      // Multiply
      RegisterBinary<DoubleComplexVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Multiply, (x, y) => x * y, Operations.CreateComplexVector, target);
      // Multiplication with a real vector casts that vector to DoubleComplexVector, so both
      // operands are complex vectors.
      RegisterBinary<DoubleVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Multiply, (x, y) => (DoubleComplexVector)x * y, Operations.CreateComplexVector, target);
      RegisterBinary<DoubleComplexVector, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Multiply, (x, y) => x * (DoubleComplexVector)y, Operations.CreateComplexVector, target);
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Multiply, (x, y) => x * y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleComplexVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Multiply, (x, y) => x * y, Operations.CreateComplexVector, target);
      // Unlike the Add and Subtract blocks, these two lambdas pass the real vector to the operator
      // without a cast. The result type they declare is still DoubleComplexVector.
      RegisterBinary1Scalar<DoubleComplex, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Multiply, (x, y) => x * y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Multiply, (x, y) => x * y, Operations.CreateComplexVector, target);
      // The double is cast to DoubleComplex, so each element of the complex vector is scaled by a
      // complex number with zero imaginary part.
      RegisterBinary1Scalar<double, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Multiply, (x, y) => (DoubleComplex)x * y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleComplexVector, double, DoubleComplexVector>(Analytics.OperatorType.Multiply, (x, y) => x * (DoubleComplex)y, Operations.CreateComplexVector, target);

      // Divide
      RegisterBinary<DoubleComplexVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Divide, (x, y) => x / y, Operations.CreateComplexVector, target);
      // For real divided by complex, the real vector is cast to complex first. The division then
      // runs between two complex vectors.
      RegisterBinary<DoubleVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Divide, (x, y) => (DoubleComplexVector)x / y, Operations.CreateComplexVector, target);
      RegisterBinary<DoubleComplexVector, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Divide, (x, y) => x / (DoubleComplexVector)y, Operations.CreateComplexVector, target);
      // With the scalar first, x / y divides the scalar by each element. For example, 6 / [2, 3]
      // gives [3, 2].
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Divide, (x, y) => x / y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleComplexVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Divide, (x, y) => x / y, Operations.CreateComplexVector, target);
      // The real vector is the divisor here. It is cast to complex before the scalar is divided by
      // it.
      RegisterBinary1Scalar<DoubleComplex, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Divide, (x, y) => x / (DoubleComplexVector)y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Divide, (x, y) => (DoubleComplexVector)x / y, Operations.CreateComplexVector, target);
      // The double dividend is cast to DoubleComplex so that the complex scalar and vector
      // operator applies.
      RegisterBinary1Scalar<double, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Divide, (x, y) => (DoubleComplex)x / y, Operations.CreateComplexVector, target);
      RegisterBinary2Scalar<DoubleComplexVector, double, DoubleComplexVector>(Analytics.OperatorType.Divide, (x, y) => x / (DoubleComplex)y, Operations.CreateComplexVector, target);

      // Power
      RegisterBinary<DoubleComplexVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Power, (x, y) => x.Apply(new Func<DoubleComplex, DoubleComplex, DoubleComplex>((a, b) => NMathFunctions.Pow(a, b)), y), Operations.CreateComplexVector, target);
      // Apply is called on the complex exponent vector y, so the lambda receives y's element as a
      // and the cast x's element as b. Pow(b, a) swaps them back so that x stays the base. For
      // example, x = [2], y = [3] gives Pow(2, 3) = 8, not Pow(3, 2).
      RegisterBinary<DoubleVector, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Power, (x, y) => y.Apply(new Func<DoubleComplex, DoubleComplex, DoubleComplex>((a, b) => NMathFunctions.Pow(b, a)), (DoubleComplexVector)x), Operations.CreateComplexVector, target);
      // Here the complex vector is already the base, so x.Apply with Pow(a, b) keeps the natural
      // order, as on the line for two complex vectors. The real exponent vector is cast to complex
      // first.
      RegisterBinary<DoubleComplexVector, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Power, (x, y) => x.Apply(new Func<DoubleComplex, DoubleComplex, DoubleComplex>((a, b) => NMathFunctions.Pow(a, b)), (DoubleComplexVector)y), Operations.CreateComplexVector, target);
      // A scalar base with a vector of exponents maps each element a to Pow(x, a). For example, x
      // = 2 and y = [1, 2, 3] gives [2, 4, 8].
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Power, (x, y) => y.Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(x, a))), Operations.CreateComplexVector, target);
      // A vector base with a scalar exponent maps each element a to Pow(a, y). For example, [2, 3]
      // to the power 2 gives [4, 9].
      RegisterBinary2Scalar<DoubleComplexVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Power, (x, y) => x.Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(a, y))), Operations.CreateComplexVector, target);
      // The real exponent vector is cast to DoubleComplexVector before Apply, so each Pow call
      // takes complex arguments and the result is complex.
      RegisterBinary1Scalar<DoubleComplex, DoubleVector, DoubleComplexVector>(Analytics.OperatorType.Power, (x, y) => ((DoubleComplexVector)y).Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(x, a))), Operations.CreateComplexVector, target);
      // The real base vector is cast to complex, so a negative real base raised to a complex
      // scalar stays within complex arithmetic.
      RegisterBinary2Scalar<DoubleVector, DoubleComplex, DoubleComplexVector>(Analytics.OperatorType.Power, (x, y) => ((DoubleComplexVector)x).Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(a, y))), Operations.CreateComplexVector, target);
      // The double base x is captured by the lambda and passed to Pow with each complex exponent.
      // The result is a new complex vector.
      RegisterBinary1Scalar<double, DoubleComplexVector, DoubleComplexVector>(Analytics.OperatorType.Power, (x, y) => y.Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(x, a))), Operations.CreateComplexVector, target);
      // The double exponent y is captured and applied to each complex element of x.
      RegisterBinary2Scalar<DoubleComplexVector, double, DoubleComplexVector>(Analytics.OperatorType.Power, (x, y) => x.Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(a, y))), Operations.CreateComplexVector, target);

      // Dot
      RegisterOperator(typeof(ComplexVectorDot), target);

      // Complex matrix unary operations
      RegisterUnary<DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Negative, x => -x, Operations.CreateComplexMatrix, target);
      // Matrix unary registrations mirror the vector ones. They pass
      // Operations.CreateComplexMatrix because their results are matrices.
      RegisterUnary<DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Root, x => NMathFunctions.Sqrt(x), Operations.CreateComplexMatrix, target);
      // As with vectors, Abs is followed by a cast to DoubleComplexMatrix, so the lambda's result
      // matches the declared DoubleComplexMatrix result type.
      RegisterUnary<DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Absolute, x => (DoubleComplexMatrix)NMathFunctions.Abs(x), Operations.CreateComplexMatrix, target);
      // Transpose is registered only for matrices. There is no vector version in this method.
      RegisterUnary<DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Transpose, x => NMathFunctions.Transpose(x), Operations.CreateComplexMatrix, target);
      // Sum of a matrix returns a DoubleComplexVector rather than a scalar. It therefore uses
      // RegisterUnary with the vector creator, not the scalar-return variant used for vector Sum.
      RegisterUnary<DoubleComplexMatrix, DoubleComplexVector>(Analytics.OperatorType.Sum, x => NMathFunctions.Sum(x), Operations.CreateComplexVector, target);
      // Determinant reduces the matrix to a single DoubleComplex, so it uses the scalar-return
      // variant, which takes no creator.
      RegisterUnaryScalarReturn<DoubleComplexMatrix, DoubleComplex>(Analytics.OperatorType.Determinant, x => NMathFunctions.Determinant(x), target);
      // Conjugate on a matrix returns a new matrix of the same shape, built with the matrix
      // creator.
      RegisterUnary<DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Conjugate, x => NMathFunctions.Conj(x), Operations.CreateComplexMatrix, target);
      
      // Binary matrix
      RegisterBinary<DoubleComplexMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Add, (x, y) => x + y, Operations.CreateComplexMatrix, target);
      // The real matrix is cast to DoubleComplexMatrix before adding, following the same pattern
      // as the vector Add block.
      RegisterBinary<DoubleMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Add, (x, y) => (DoubleComplexMatrix)x + y, Operations.CreateComplexMatrix, target);
      RegisterBinary<DoubleComplexMatrix, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Add, (x, y) => x + (DoubleComplexMatrix)y, Operations.CreateComplexMatrix, target);
      // In the scalar-first form the complex scalar is added to every element of the matrix.
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Add, (x, y) => x + y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleComplexMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Add, (x, y) => x + y, Operations.CreateComplexMatrix, target);
      // A complex scalar paired with a real matrix casts the matrix to complex, so the result type
      // is DoubleComplexMatrix.
      RegisterBinary1Scalar<DoubleComplex, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Add, (x, y) => x + (DoubleComplexMatrix)y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Add, (x, y) => (DoubleComplexMatrix)x + y, Operations.CreateComplexMatrix, target);
      // The double is cast to DoubleComplex first, so the complex scalar and matrix operator
      // applies.
      RegisterBinary1Scalar<double, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Add, (x, y) => (DoubleComplex)x + y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleComplexMatrix, double, DoubleComplexMatrix>(Analytics.OperatorType.Add, (x, y) => x + (DoubleComplex)y, Operations.CreateComplexMatrix, target);

      // Subtract for matrices, in the same nine operand pairings as Add. The lambda's operand
      // order matches the generic argument order.
      RegisterBinary<DoubleComplexMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Subtract, (x, y) => x - y, Operations.CreateComplexMatrix, target);
      RegisterBinary<DoubleMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Subtract, (x, y) => (DoubleComplexMatrix)x - y, Operations.CreateComplexMatrix, target);
      RegisterBinary<DoubleComplexMatrix, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Subtract, (x, y) => x - (DoubleComplexMatrix)y, Operations.CreateComplexMatrix, target);
      // With the scalar first, each matrix element is subtracted from the scalar. For example, 5 -
      // [[1]] gives [[4]].
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Subtract, (x, y) => x - y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleComplexMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Subtract, (x, y) => x - y, Operations.CreateComplexMatrix, target);
      // The real matrix is the right-hand operand here and is cast to complex before the
      // subtraction.
      RegisterBinary1Scalar<DoubleComplex, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Subtract, (x, y) => x - (DoubleComplexMatrix)y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Subtract, (x, y) => (DoubleComplexMatrix)x - y, Operations.CreateComplexMatrix, target);
      // The double left operand is cast to DoubleComplex before the subtraction.
      RegisterBinary1Scalar<double, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Subtract, (x, y) => (DoubleComplex)x - y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleComplexMatrix, double, DoubleComplexMatrix>(Analytics.OperatorType.Subtract, (x, y) => x - (DoubleComplex)y, Operations.CreateComplexMatrix, target);

      // Multiply for matrices uses the matrix type's own * operator. It is registered in the same
      // nine operand pairings as the other arithmetic operators.
      RegisterBinary<DoubleComplexMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Multiply, (x, y) => x * y, Operations.CreateComplexMatrix, target);
      RegisterBinary<DoubleMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Multiply, (x, y) => (DoubleComplexMatrix)x * y, Operations.CreateComplexMatrix, target);
      RegisterBinary<DoubleComplexMatrix, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Multiply, (x, y) => x * (DoubleComplexMatrix)y, Operations.CreateComplexMatrix, target);
      // A complex scalar multiplies every element of the complex matrix.
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Multiply, (x, y) => x * y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleComplexMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Multiply, (x, y) => x * y, Operations.CreateComplexMatrix, target);
      // Here the real matrix is cast to DoubleComplexMatrix before multiplying, as in the Add and
      // Subtract blocks.
      RegisterBinary1Scalar<DoubleComplex, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Multiply, (x, y) => x * (DoubleComplexMatrix)y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Multiply, (x, y) => (DoubleComplexMatrix)x * y, Operations.CreateComplexMatrix, target);
      // The double is cast to DoubleComplex, which scales each element by a complex number with
      // zero imaginary part.
      RegisterBinary1Scalar<double, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Multiply, (x, y) => (DoubleComplex)x * y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleComplexMatrix, double, DoubleComplexMatrix>(Analytics.OperatorType.Multiply, (x, y) => x * (DoubleComplex)y, Operations.CreateComplexMatrix, target);

      // Divide for matrices uses the matrix type's own / operator. Real operands are cast to
      // complex first, as elsewhere.
      RegisterBinary<DoubleComplexMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Divide, (x, y) => x / y, Operations.CreateComplexMatrix, target);
      RegisterBinary<DoubleMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Divide, (x, y) => (DoubleComplexMatrix)x / y, Operations.CreateComplexMatrix, target);
      RegisterBinary<DoubleComplexMatrix, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Divide, (x, y) => x / (DoubleComplexMatrix)y, Operations.CreateComplexMatrix, target);
      // With the scalar first, the scalar is divided by every element. For example, 6 / [[2, 3]]
      // gives [[3, 2]].
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Divide, (x, y) => x / y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleComplexMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Divide, (x, y) => x / y, Operations.CreateComplexMatrix, target);
      // The real divisor matrix is cast to complex before the complex scalar is divided by it.
      RegisterBinary1Scalar<DoubleComplex, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Divide, (x, y) => x / (DoubleComplexMatrix)y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Divide, (x, y) => (DoubleComplexMatrix)x / y, Operations.CreateComplexMatrix, target);
      // The double dividend is cast to DoubleComplex before dividing.
      RegisterBinary1Scalar<double, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Divide, (x, y) => (DoubleComplex)x / y, Operations.CreateComplexMatrix, target);
      RegisterBinary2Scalar<DoubleComplexMatrix, double, DoubleComplexMatrix>(Analytics.OperatorType.Divide, (x, y) => x / (DoubleComplex)y, Operations.CreateComplexMatrix, target);

      // Matrix power is element by element. Apply pairs each element of x with the matching
      // element of y and calls Pow(a, b), so x supplies the bases.
      RegisterBinary<DoubleComplexMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Power, (x, y) => x.Apply(new Func<DoubleComplex, DoubleComplex, DoubleComplex>((a, b) => NMathFunctions.Pow(a, b)), y), Operations.CreateComplexMatrix, target);
      // As in the vector case, Apply runs on the complex exponent matrix y. Pow(b, a) is therefore
      // needed to keep the cast real matrix x as the base: [[2]] with exponent [[3]] gives [[8]].
      RegisterBinary<DoubleMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Power, (x, y) => y.Apply(new Func<DoubleComplex, DoubleComplex, DoubleComplex>((a, b) => NMathFunctions.Pow(b, a)), (DoubleComplexMatrix)x), Operations.CreateComplexMatrix, target);
      RegisterBinary<DoubleComplexMatrix, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Power, (x, y) => x.Apply(new Func<DoubleComplex, DoubleComplex, DoubleComplex>((a, b) => NMathFunctions.Pow(a, b)), (DoubleComplexMatrix)y), Operations.CreateComplexMatrix, target);
      // A scalar base with a matrix of exponents maps each element a to Pow(x, a), so 2 with [[1,
      // 3]] gives [[2, 8]].
      RegisterBinary1Scalar<DoubleComplex, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Power, (x, y) => y.Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(x, a))), Operations.CreateComplexMatrix, target);
      // A matrix base with a scalar exponent maps each element a to Pow(a, y).
      RegisterBinary2Scalar<DoubleComplexMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Power, (x, y) => x.Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(a, y))), Operations.CreateComplexMatrix, target);
      // The real exponent matrix is cast to DoubleComplexMatrix before Apply, so every Pow call is
      // complex.
      RegisterBinary1Scalar<DoubleComplex, DoubleMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Power, (x, y) => ((DoubleComplexMatrix)y).Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(x, a))), Operations.CreateComplexMatrix, target);
      // The real base matrix is cast to complex before Apply, so each element is raised to the
      // complex scalar y.
      RegisterBinary2Scalar<DoubleMatrix, DoubleComplex, DoubleComplexMatrix>(Analytics.OperatorType.Power, (x, y) => ((DoubleComplexMatrix)x).Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(a, y))), Operations.CreateComplexMatrix, target);
      // The double base x is captured in the lambda and raised to each complex exponent in y.
      RegisterBinary1Scalar<double, DoubleComplexMatrix, DoubleComplexMatrix>(Analytics.OperatorType.Power, (x, y) => y.Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(x, a))), Operations.CreateComplexMatrix, target);
      // The double exponent y is captured in the lambda and applied to each complex element of x.
      // This completes the matrix power pairings.
      RegisterBinary2Scalar<DoubleComplexMatrix, double, DoubleComplexMatrix>(Analytics.OperatorType.Power, (x, y) => x.Apply(new Func<DoubleComplex, DoubleComplex>(a => NMathFunctions.Pow(a, y))), Operations.CreateComplexMatrix, target);
    }
  }
}
