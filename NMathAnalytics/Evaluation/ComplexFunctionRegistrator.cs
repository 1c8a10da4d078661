/*
 * Fills an OperationSet with the complex-number operations of the analytics evaluator, covering
 * complex scalars, DoubleComplexVector values and DoubleComplexMatrix values. Scalar functions are
 * handed over as types through RegisterFunction. Vector and matrix functions are registered by
 * name with a delegate built on NMathFunctions, plus, when the result is a vector or matrix, a
 * factory from Operations that wraps it. The same name, such as "sin" or "log", is registered
 * several times with different argument types, so the scalar, vector and matrix forms sit side by
 * side in one set. The class keeps no state; all work happens in a single Register call on the
 * supplied target.
 */
using System;
using Analytics;
using CenterSpace.NMath.Core;
 
namespace NMathAnalytics.Evaluation {
 
  /// <summary>
  /// Inherits the registration helpers from Registrator and only supplies the list of complex
  /// operations.
  /// </summary>
  public class ComplexFunctionRegistrator : Registrator
  {
    #region Registration
 
    /// <summary>
    /// Every call passes the same target, so all scalar, vector and matrix forms end up in the one
    /// set given by the caller.
    /// </summary>
    public override void Register(OperationSet target)
    {
      // Complex Scalar functions
      RegisterFunction(typeof(ComplexRe), target);
      RegisterFunction(typeof(ComplexIm), target);
      RegisterFunction(typeof(ComplexAbs), target);
      RegisterFunction(typeof(ComplexSqrt), target);
      RegisterFunction(typeof(ComplexArg), target);
      RegisterFunction(typeof(ComplexConj), target);
 
      // Exponential, trigonometric and hyperbolic functions for complex scalars; the same group is
      // registered again below for vectors and matrices.
      RegisterFunction(typeof(ComplexExp), target);
      RegisterFunction(typeof(ComplexSin), target);
      RegisterFunction(typeof(ComplexCos), target);
      RegisterFunction(typeof(ComplexTan), target);
      RegisterFunction(typeof(ComplexSinH), target);
      RegisterFunction(typeof(ComplexCosH), target);
      RegisterFunction(typeof(ComplexTanH), target);
      RegisterFunction(typeof(ComplexArctan), target);
 
      // Complex log functions
      RegisterFunction(typeof(ComplexLg), target);
      RegisterFunction(typeof(ComplexLb), target);
      RegisterFunction(typeof(ComplexLn), target);
 
      // Logarithms that take an explicit base are three distinct function types, registered next
      // to the fixed-base lg, lb and ln above.
      RegisterFunction(typeof(ComplexLog), target);
      RegisterFunction(typeof(RealComplexLog), target);
      RegisterFunction(typeof(ComplexRealLog), target);
 
      // Complex vector functions
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "sin", NMathFunctions.Sin, Operations.CreateComplexVector, target);
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "cos", NMathFunctions.Cos, Operations.CreateComplexVector, target);
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "tan", NMathFunctions.Tan, Operations.CreateComplexVector, target);
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "sinh", NMathFunctions.Sinh, Operations.CreateComplexVector, target);
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "cosh", NMathFunctions.Cosh, Operations.CreateComplexVector, target);
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "tanh", NMathFunctions.Tanh, Operations.CreateComplexVector, target);
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "arctan", NMathFunctions.Atan, Operations.CreateComplexVector, target);
 
      // The exponential is registered under Symbols.Exponent rather than a literal, so it is
      // looked up by whatever that symbol holds.
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        Symbols.Exponent, NMathFunctions.Exp, Operations.CreateComplexVector, target);
 
      // Complex vector log functions      
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "lg", x => NMathFunctions.Log(x) * (1d / NMathFunctions.Log(10d)), 
        Operations.CreateComplexVector, target);
      // lg above and lb here use change of base: the natural log times 1/ln of the base. An
      // element 100 gives 4.605 × 0.4343 ≈ 2 for lg, and an element 8 gives 2.079 × 1.4427 ≈ 3 for
      // lb.
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "lb", x => NMathFunctions.Log(x) * (1d / NMathFunctions.Log(2d)), 
        Operations.CreateComplexVector, target);
      // ln is the plain natural log, the term that every other logarithm here scales.
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "ln", x => NMathFunctions.Log(x), 
        Operations.CreateComplexVector, target);
      // Four "log" overloads take the base first. A real or complex scalar base scales the whole
      // result by 1/log(b), while the vector-base forms below divide by log(b) computed from the
      // base vector itself. A base of 1 makes log(b) zero, so the divisor is zero.
      RegisterScalarParametric<double, DoubleComplexVector, DoubleComplexVector>(
        "log", (b, x) => NMathFunctions.Log(x) * (1 / NMathFunctions.Log(b)), 
        Operations.CreateComplexVector, target);
      // Same as the overload above but with a DoubleComplex base, so the scale factor 1/log(b) is
      // complex.
      RegisterScalarParametric<DoubleComplex, DoubleComplexVector, DoubleComplexVector>(
        "log", (b, x) => NMathFunctions.Log(x) * (1 / NMathFunctions.Log(b)), 
        Operations.CreateComplexVector, target);
      // Base given as a real DoubleVector; its log is taken first and then divides the complex log
      // of x.
      RegisterParametric<DoubleVector, DoubleComplexVector, DoubleComplexVector>(
        "log", (b, x) => NMathFunctions.Log(x) / NMathFunctions.Log(b), 
        Operations.CreateComplexVector, target);
      RegisterParametric<DoubleComplexVector, DoubleComplexVector, DoubleComplexVector>(
        "log", (b, x) => NMathFunctions.Log(x) / NMathFunctions.Log(b), 
        Operations.CreateComplexVector, target);
 
      // Complex vector parts, norm and creation
      RegisterSimple<DoubleComplexVector, DoubleVector>(
        "Re", NMathFunctions.Real, Operations.CreateRealVector, target);
      // Re, Im, Arg and abs yield real values, so they use CreateRealVector; Conj and sqrt stay
      // complex and use CreateComplexVector.
      RegisterSimple<DoubleComplexVector, DoubleVector>(
        "Im", NMathFunctions.Imag, Operations.CreateRealVector, target);
      RegisterSimple<DoubleComplexVector, DoubleVector>(
        "Arg", NMathFunctions.Arg, Operations.CreateRealVector, target);
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "Conj", NMathFunctions.Conj, Operations.CreateComplexVector, target);
      RegisterSimple<DoubleComplexVector, DoubleVector>(
        "abs", NMathFunctions.Abs, Operations.CreateRealVector, target);
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "sqrt", NMathFunctions.Sqrt, Operations.CreateComplexVector, target);
      // Scalar-returning functions take no wrapper factory. The vector norm is the Euclidean two
      // norm, so for (3, 4i) it is the square root of 9 + 16, which is 5.
      RegisterSimpleScalarReturn<DoubleComplexVector, double>(
        "norm", x => x.TwoNorm(), target);
      // Construction of complex vectors is registered as a separate function type rather than as a
      // delegate.
      RegisterFunction(typeof(ComplexVectorCreate), target);
 
      // Complex vector products and order
      RegisterBinary<DoubleComplexVector, DoubleComplexVector, DoubleComplexMatrix>(
        "Outer", (x, y) => NMathFunctions.OuterProduct(x, y), Operations.CreateComplexMatrix,
        target);
      // Reverse and the Outer product above exist only in vector form; Outer returns a complex
      // matrix, so it is wrapped with CreateComplexMatrix.
      RegisterSimple<DoubleComplexVector, DoubleComplexVector>(
        "Reverse", x => x.Reverse(), Operations.CreateComplexVector, target);
 
      // Complex matrix functions
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "sin", NMathFunctions.Sin, Operations.CreateComplexMatrix, target);
      // The matrix forms mirror the vector list, with each result wrapped by CreateComplexMatrix.
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "cos", NMathFunctions.Cos, Operations.CreateComplexMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "tan", NMathFunctions.Tan, Operations.CreateComplexMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "sinh", NMathFunctions.Sinh, Operations.CreateComplexMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "cosh", NMathFunctions.Cosh, Operations.CreateComplexMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "tanh", NMathFunctions.Tanh, Operations.CreateComplexMatrix, target);
      // arctan is the one matrix function here applied element by element through Apply, passing
      // each entry through the scalar NMathFunctions.Atan.
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "arctan", 
        x => x.Apply(xi => NMathFunctions.Atan(xi)), 
        Operations.CreateComplexMatrix, target);
 
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        Symbols.Exponent, NMathFunctions.Exp, Operations.CreateComplexMatrix, target);
 
      // Complex matrix log functions
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "lg", x => NMathFunctions.Log(x) * (1d / NMathFunctions.Log(10d)), 
        Operations.CreateComplexMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "lb", x => NMathFunctions.Log(x) * (1d / NMathFunctions.Log(2d)), 
        Operations.CreateComplexMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "ln", x => NMathFunctions.Log(x), 
        Operations.CreateComplexMatrix, target);
      // Matrix logarithms with a base follow the same four overloads as the vector ones: a real
      // scalar base, a complex scalar base, then DoubleMatrix and DoubleComplexMatrix bases.
      RegisterScalarParametric<double, DoubleComplexMatrix, DoubleComplexMatrix>(
        "log", (b, x) => NMathFunctions.Log(x) * (1d / NMathFunctions.Log(b)), 
        Operations.CreateComplexMatrix, target);
      RegisterScalarParametric<DoubleComplex, DoubleComplexMatrix, DoubleComplexMatrix>(
        "log", (b, x) => NMathFunctions.Log(x) * (1d / NMathFunctions.Log(b)), 
        Operations.CreateComplexMatrix, target);
      RegisterParametric<DoubleMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(
        "log", (b, x) => NMathFunctions.Log(x) / NMathFunctions.Log(b), 
        Operations.CreateComplexMatrix, target);
      RegisterParametric<DoubleComplexMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(
        "log", (b, x) => NMathFunctions.Log(x) / NMathFunctions.Log(b), 
        Operations.CreateComplexMatrix, target);
 
      // Complex matrix parts, norm and trace
      RegisterSimple<DoubleComplexMatrix, DoubleMatrix>(
        "Re", NMathFunctions.Real, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleMatrix>(
        "Im", NMathFunctions.Imag, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleMatrix>(
        "Arg", NMathFunctions.Arg, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "Conj", NMathFunctions.Conj, Operations.CreateComplexMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleMatrix>(
        "abs", NMathFunctions.Abs, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "sqrt", NMathFunctions.Sqrt, Operations.CreateComplexMatrix, target);
      // The matrix norm is the Frobenius norm, the square root of the sum of squared entry
      // magnitudes; for diag(3, 4i) it is 5.
      RegisterSimpleScalarReturn<DoubleComplexMatrix, double>(
        "norm", x => x.FrobeniusNorm(), target);
      // Trace and Determinant return DoubleComplex, since sums and products of complex entries are
      // complex in general.
      RegisterSimpleScalarReturn<DoubleComplexMatrix, DoubleComplex>(
        "trace", NMathFunctions.Trace, target);
 
      // Complex matrix creation and linear algebra
      RegisterFunction(typeof(ComplexMatrixCreate), target);
      // Product is the matrix product of the two arguments, not an element-wise one, and needs the
      // column count of the first to match the row count of the second.
      RegisterBinary<DoubleComplexMatrix, DoubleComplexMatrix, DoubleComplexMatrix>(
        "Product", NMathFunctions.Product, Operations.CreateComplexMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "Transpose", NMathFunctions.Transpose, Operations.CreateComplexMatrix, target);
      // A true inverse exists only for square nonsingular matrices, while the pseudo-inverse below
      // is defined for a matrix of any shape.
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "Inverse", NMathFunctions.Inverse, Operations.CreateComplexMatrix, target);
      RegisterSimple<DoubleComplexMatrix, DoubleComplexMatrix>(
        "PseudoInverse", NMathFunctions.PseudoInverse, Operations.CreateComplexMatrix, target);
      // The condition number is measured in the one norm, the largest column sum of magnitudes,
      // unlike the Frobenius norm used by "norm".
      RegisterSimpleScalarReturn<DoubleComplexMatrix, double>(
        "ConditionNumber", x => NMathFunctions.ConditionNumber(x, NormType.OneNorm), target);
      RegisterSimpleScalarReturn<DoubleComplexMatrix, DoubleComplex>(
        "Determinant", x => NMathFunctions.Determinant(x), target);
    }
    #endregion
  }
}
