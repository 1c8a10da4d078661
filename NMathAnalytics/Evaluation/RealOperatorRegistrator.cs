/*
 * Registers arithmetic and reduction operators for real vectors and real matrices with a target
 * OperationSet, each as a lambda over NMath types and the type-specific registration helper
 * inherited from Registrator. Element-wise results are wrapped by Operations.CreateRealVector or
 * Operations.CreateRealMatrix, while scalar-valued reductions go through
 * RegisterUnaryScalarReturn, which takes no wrapping factory. Each binary operator is registered
 * in three shapes: both operands non-scalar, first operand a double, and second operand a double.
 * Factorial and dot product are registered as separate operator types instead of lambdas.
 */
using CenterSpace.NMath.Core;
using Analytics;

namespace NMathAnalytics.Evaluation
{
    /// <summary>
    /// A stateless registrator whose only behaviour is filling the OperationSet passed to Register.
    /// </summary>
    public class RealOperatorRegistrator : Registrator
    {
        /// <summary>
        /// Vector registrations come first, then matrix registrations, and both groups follow the
        /// same pattern of unary operators followed by Add, Subtract, Multiply, Divide and Power in
        /// their three operand shapes.
        /// </summary>
        public override void Register(OperationSet target)
        {
            // Unary vector-to-vector operators pair the NMath result with CreateRealVector so the
            // raw DoubleVector is wrapped in the evaluator's real-vector value.
            RegisterUnary<DoubleVector, DoubleVector>(
                OperatorType.Negative,
                x => -x,
                Operations.CreateRealVector,
                target);
            RegisterUnary<DoubleVector, DoubleVector>(
                OperatorType.Root,
                x => NMathFunctions.Sqrt(x),
                Operations.CreateRealVector,
                target);
            RegisterUnary<DoubleVector, DoubleVector>(
                OperatorType.Absolute,
                x => NMathFunctions.Abs(x),
                Operations.CreateRealVector,
                target);
            // Sum and Product reduce a whole vector to one double, so they use the scalar-return
            // helper and need no vector factory.
            RegisterUnaryScalarReturn<DoubleVector, double>(
                OperatorType.Sum,
                x => NMathFunctions.Sum(x),
                target);
            RegisterUnaryScalarReturn<DoubleVector, double>(
                OperatorType.Product,
                x => NMathFunctions.Product(x),
                target);
            // Factorial has no lambda here; the RealVectorFactorial type is registered directly.
            RegisterOperator(typeof(RealVectorFactorial), target);
            RegisterBinary<DoubleVector, DoubleVector, DoubleVector>(
                OperatorType.Add,
                (x, y) => x + y,
                Operations.CreateRealVector,
                target);
            // In the 1Scalar form the double is the left operand and the vector the right one, so
            // operand order is kept as written.
            RegisterBinary1Scalar<double, DoubleVector, DoubleVector>(
                OperatorType.Add,
                (x, y) => x + y,
                Operations.CreateRealVector,
                target);
            RegisterBinary2Scalar<DoubleVector, double, DoubleVector>(
                OperatorType.Add,
                (x, y) => x + y,
                Operations.CreateRealVector,
                target);
            RegisterBinary<DoubleVector, DoubleVector, DoubleVector>(
                OperatorType.Subtract,
                (x, y) => x - y,
                Operations.CreateRealVector,
                target);
            // Order matters for the scalar-first form: 10 minus the vector [1, 2] gives [9, 8],
            // not [-9, -8].
            RegisterBinary1Scalar<double, DoubleVector, DoubleVector>(
                OperatorType.Subtract,
                (x, y) => x - y,
                Operations.CreateRealVector,
                target);
            RegisterBinary2Scalar<DoubleVector, double, DoubleVector>(
                OperatorType.Subtract,
                (x, y) => x - y,
                Operations.CreateRealVector,
                target);
            RegisterBinary<DoubleVector, DoubleVector, DoubleVector>(
                OperatorType.Multiply,
                (x, y) => x * y,
                Operations.CreateRealVector,
                target);
            RegisterBinary1Scalar<double, DoubleVector, DoubleVector>(
                OperatorType.Multiply,
                (x, y) => x * y,
                Operations.CreateRealVector,
                target);
            RegisterBinary2Scalar<DoubleVector, double, DoubleVector>(
                OperatorType.Multiply,
                (x, y) => x * y,
                Operations.CreateRealVector,
                target);
            RegisterBinary<DoubleVector, DoubleVector, DoubleVector>(
                OperatorType.Divide,
                (x, y) => x / y,
                Operations.CreateRealVector,
                target);
            // Scalar-first division divides the scalar by each element, so 6 divided by [2, 3]
            // gives [3, 2].
            RegisterBinary1Scalar<double, DoubleVector, DoubleVector>(
                OperatorType.Divide,
                (x, y) => x / y,
                Operations.CreateRealVector,
                target);
            RegisterBinary2Scalar<DoubleVector, double, DoubleVector>(
                OperatorType.Divide,
                (x, y) => x / y,
                Operations.CreateRealVector,
                target);
            // Vector-to-vector power is built element by element through Apply with a two-argument
            // function, pairing x[i] as base with y[i] as exponent.
            RegisterBinary<DoubleVector, DoubleVector, DoubleVector>(
                OperatorType.Power,
                (x, y) => x.Apply((a, b) => NMathFunctions.Pow(a, b), y),
                Operations.CreateRealVector,
                target);
            // With the scalar first, the scalar is the base and each element of y is an exponent,
            // so 2 raised to [1, 2, 3] gives [2, 4, 8].
            RegisterBinary1Scalar<double, DoubleVector, DoubleVector>(
                OperatorType.Power,
                (x, y) => y.Apply(a => NMathFunctions.Pow(x, a)),
                Operations.CreateRealVector,
                target);
            // With the scalar second, each element is a base and the scalar is the shared
            // exponent, so [1, 2, 3] raised to 2 gives [1, 4, 9].
            RegisterBinary2Scalar<DoubleVector, double, DoubleVector>(
                OperatorType.Power,
                (x, y) => x.Apply(a => NMathFunctions.Pow(a, y)),
                Operations.CreateRealVector,
                target);
            // Dot product, like factorial, is handled by its own registered operator type rather
            // than an inline lambda.
            RegisterOperator(typeof(RealVectorDot), target);

            // Matrix registrations mirror the vector ones, with CreateRealMatrix as the wrapping
            // factory for matrix results.
            RegisterUnary<DoubleMatrix, DoubleMatrix>(
                OperatorType.Negative,
                x => -x,
                Operations.CreateRealMatrix,
                target);
            RegisterUnary<DoubleMatrix, DoubleMatrix>(
                OperatorType.Root,
                x => NMathFunctions.Sqrt(x),
                Operations.CreateRealMatrix,
                target);
            RegisterUnary<DoubleMatrix, DoubleMatrix>(
                OperatorType.Absolute,
                x => NMathFunctions.Abs(x),
                Operations.CreateRealMatrix,
                target);
            // Matrix factorial is registered as its own operator type, as the vector version is.
            RegisterOperator(typeof(RealMatrixFactorial), target);
            RegisterUnary<DoubleMatrix, DoubleMatrix>(
                OperatorType.Transpose,
                x => NMathFunctions.Transpose(x),
                Operations.CreateRealMatrix,
                target);
            // Sum on a matrix yields a DoubleVector rather than a matrix or scalar, so this entry
            // uses CreateRealVector even though its input is a DoubleMatrix.
            RegisterUnary<DoubleMatrix, DoubleVector>(
                OperatorType.Sum,
                x => NMathFunctions.Sum(x),
                Operations.CreateRealVector,
                target);
            // Determinant reduces a matrix to a single double, so it goes through the
            // scalar-return helper.
            RegisterUnaryScalarReturn<DoubleMatrix, double>(
                OperatorType.Determinant,
                x => NMathFunctions.Determinant(x),
                target);
            RegisterBinary<DoubleMatrix, DoubleMatrix, DoubleMatrix>(
                OperatorType.Add,
                (x, y) => x + y,
                Operations.CreateRealMatrix,
                target);
            // Scalar-first matrix operators keep the double on the left, matching the vector forms
            // above.
            RegisterBinary1Scalar<double, DoubleMatrix, DoubleMatrix>(
                OperatorType.Add,
                (x, y) => x + y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary2Scalar<DoubleMatrix, double, DoubleMatrix>(
                OperatorType.Add,
                (x, y) => x + y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary<DoubleMatrix, DoubleMatrix, DoubleMatrix>(
                OperatorType.Subtract,
                (x, y) => x - y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary1Scalar<double, DoubleMatrix, DoubleMatrix>(
                OperatorType.Subtract,
                (x, y) => x - y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary2Scalar<DoubleMatrix, double, DoubleMatrix>(
                OperatorType.Subtract,
                (x, y) => x - y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary<DoubleMatrix, DoubleMatrix, DoubleMatrix>(
                OperatorType.Multiply,
                (x, y) => x * y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary1Scalar<double, DoubleMatrix, DoubleMatrix>(
                OperatorType.Multiply,
                (x, y) => x * y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary2Scalar<DoubleMatrix, double, DoubleMatrix>(
                OperatorType.Multiply,
                (x, y) => x * y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary<DoubleMatrix, DoubleMatrix, DoubleMatrix>(
                OperatorType.Divide,
                (x, y) => x / y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary1Scalar<double, DoubleMatrix, DoubleMatrix>(
                OperatorType.Divide,
                (x, y) => x / y,
                Operations.CreateRealMatrix,
                target);
            RegisterBinary2Scalar<DoubleMatrix, double, DoubleMatrix>(
                OperatorType.Divide,
                (x, y) => x / y,
                Operations.CreateRealMatrix,
                target);
            // Matrix-to-matrix power pairs entries through Apply with a two-argument function,
            // each entry of x raised to the matching entry of y.
            RegisterBinary<DoubleMatrix, DoubleMatrix, DoubleMatrix>(
                OperatorType.Power,
                (x, y) => x.Apply((a, b) => NMathFunctions.Pow(a, b), y),
                Operations.CreateRealMatrix,
                target);
            // The scalar is the base and every matrix entry an exponent, so 2 raised to a matrix
            // of 1s and 3s gives entries of 2 and 8.
            RegisterBinary1Scalar<double, DoubleMatrix, DoubleMatrix>(
                OperatorType.Power,
                (x, y) => y.Apply(a => NMathFunctions.Pow(x, a)),
                Operations.CreateRealMatrix,
                target);
            RegisterBinary2Scalar<DoubleMatrix, double, DoubleMatrix>(
                OperatorType.Power,
                (x, y) => x.Apply(a => NMathFunctions.Pow(a, y)),
                Operations.CreateRealMatrix,
                target);
        }
    }
}
