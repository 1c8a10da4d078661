/*
 * Fills an OperationSet with named real-valued functions built on NMath, once for DoubleVector
 * arguments and once for DoubleMatrix arguments. Register calls helpers inherited from
 * Registrator, each pairing a name with a delegate. When the result is a vector or matrix, the
 * call also passes Operations.CreateRealVector or Operations.CreateRealMatrix, while the
 * scalar-returning helpers take no such argument. Many names, such as "sin" or "norm", appear in
 * both groups, and "log" appears twice in each, so one name covers several argument types. A few
 * functions are registered as whole types through RegisterFunction rather than as delegates.
 */
using System;
using Analytics;
using CenterSpace.NMath.Core;

namespace NMathAnalytics.Evaluation
{
  /// <summary>
  /// Registers all NMath real vector and matrix functions in an operation set.
  /// </summary>
  public class RealFunctionRegistrator : Registrator
  {
    /// <inheritDoc/>
    public override void Register(OperationSet target)
    {
      // Vector functions
      RegisterSimple<DoubleVector, DoubleVector>("sin", NMathFunctions.Sin, Operations.CreateRealVector, target);
      // Each vector entry pairs a name with an element-wise NMath function, and the vector factory
      // goes with it because the result is again a vector.
      RegisterSimple<DoubleVector, DoubleVector>("cos", NMathFunctions.Cos, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("tan", NMathFunctions.Tan, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("sinh", NMathFunctions.Sinh, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("cosh", NMathFunctions.Cosh, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("tanh", NMathFunctions.Tanh, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("arcsin", NMathFunctions.Asin, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("arccos", NMathFunctions.Acos, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("arctan", NMathFunctions.Atan, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>(Symbols.Exponent, NMathFunctions.Exp, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("lg", NMathFunctions.Log10, Operations.CreateRealVector, target);
      // The binary logarithm is computed as the natural logarithm times 1/ln 2; for x = 8, ln 8 ≈
      // 2.079 times 1.4427 gives 3.
      RegisterSimple<DoubleVector, DoubleVector>("lb", (x) => NMathFunctions.Log(x) * (1.0 / NMathFunctions.Log(2.0)), Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("ln", NMathFunctions.Log, Operations.CreateRealVector, target);
      // The base here is a plain double, so one base applies to every element: b = 10 and x =
      // (100, 1000) give (2, 3).
      RegisterScalarParametric<double, DoubleVector, DoubleVector>("log", (b, x) => NMathFunctions.Log(x) * (1.0 / NMathFunctions.Log(b)), Operations.CreateRealVector, target);
      // This overload shares the name "log" but takes the base as a vector and divides the two log
      // vectors. With b = (2, 10) and x = (8, 100) the result is (3, 2), so b and x are expected
      // to have matching lengths.
      RegisterParametric<DoubleVector, DoubleVector, DoubleVector>("log", (b, x) => NMathFunctions.Log(x) / NMathFunctions.Log(b), Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("abs", NMathFunctions.Abs, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("sqrt", NMathFunctions.Sqrt, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("ceil", NMathFunctions.Ceil, Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("floor", NMathFunctions.Floor, Operations.CreateRealVector, target);
      // The zero argument asks NMath for zero decimal places, so this one-argument "round" gives
      // whole numbers.
      RegisterSimple<DoubleVector, DoubleVector>("round", (x) => NMathFunctions.Round(x, 0), Operations.CreateRealVector, target);
      RegisterFunction(typeof(RealVectorRound), target);
      // Math.Sign returns -1, 0 or 1, stored back as doubles: (-2.5, 0, 4) becomes (-1, 0, 1). An
      // element that is NaN makes Math.Sign throw an ArithmeticException.
      RegisterSimple<DoubleVector, DoubleVector>("sign", (x) => x.Apply((xi) => Math.Sign(xi)), Operations.CreateRealVector, target);
      RegisterSimple<DoubleVector, DoubleVector>("sort", (x) => NMathFunctions.Sort(x), Operations.CreateRealVector, target);
      // Scalar-returning registrations take no result factory. The two-norm of (3, 4) is 5.
      RegisterSimpleScalarReturn<DoubleVector, double>("norm", (x) => x.TwoNorm(), target);
      RegisterSimpleScalarReturn<DoubleVector, double>("min", NMathFunctions.MinValue, target);
      RegisterSimpleScalarReturn<DoubleVector, double>("max", NMathFunctions.MaxValue, target);
      RegisterSimpleScalarReturn<DoubleVector, double>("mean", NMathFunctions.Mean, target);
      RegisterSimpleScalarReturn<DoubleVector, double>("median", NMathFunctions.Median, target);
      RegisterSimpleScalarReturn<DoubleVector, double>("variance", NMathFunctions.Variance, target);
      RegisterFunction(typeof(RealVectorCreate), target);
      RegisterFunction(typeof(RealVectorRandom), target);
      // The name is registered capitalized as it stands. The cross product is defined for
      // three-element vectors.
      RegisterBinary<DoubleVector, DoubleVector, DoubleVector>("Cross", (x, y) => NMathFunctions.Cross(x, y), Operations.CreateRealVector, target);
      // The outer product of vectors of lengths m and n is an m×n matrix, so this vector function
      // uses the matrix factory.
      RegisterBinary<DoubleVector, DoubleVector, DoubleMatrix>("Outer", (x, y) => NMathFunctions.OuterProduct(x, y), Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleVector, DoubleVector>("Reverse", (x) => x.Reverse(), Operations.CreateRealVector, target);

      // Matrix functions
      RegisterSimple<DoubleMatrix, DoubleMatrix>("sin", NMathFunctions.Sin, Operations.CreateRealMatrix, target);
      // The matrix group repeats the vector names with DoubleMatrix argument and result types,
      // applying each function to every entry.
      RegisterSimple<DoubleMatrix, DoubleMatrix>("cos", NMathFunctions.Cos, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("tan", NMathFunctions.Tan, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("sinh", NMathFunctions.Sinh, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("cosh", NMathFunctions.Cosh, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("tanh", NMathFunctions.Tanh, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("arcsin", NMathFunctions.Asin, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("arccos", NMathFunctions.Acos, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("arctan", NMathFunctions.Atan, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>(Symbols.Exponent, NMathFunctions.Exp, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("lg", NMathFunctions.Log10, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("lb", (x) => NMathFunctions.Log(x) * (1.0 / NMathFunctions.Log(2.0)), Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("ln", NMathFunctions.Log, Operations.CreateRealMatrix, target);
      // As in the vector case, a scalar base b applies to every entry, and ln x / ln b is formed
      // as a product with 1/ln b.
      RegisterScalarParametric<double, DoubleMatrix, DoubleMatrix>("log", (b, x) => NMathFunctions.Log(x) * (1.0 / NMathFunctions.Log(b)), Operations.CreateRealMatrix, target);
      RegisterParametric<DoubleMatrix, DoubleMatrix, DoubleMatrix>("log", (b, x) => NMathFunctions.Log(x) / NMathFunctions.Log(b), Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("abs", NMathFunctions.Abs, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("sqrt", NMathFunctions.Sqrt, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("ceil", NMathFunctions.Ceil, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("floor", NMathFunctions.Floor, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("round", (x) => NMathFunctions.Round(x, 0), Operations.CreateRealMatrix, target);
      RegisterFunction(typeof(RealMatrixRound), target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("sign", (x) => x.Apply((xi) => Math.Sign(xi)), Operations.CreateRealMatrix, target);
      // Frobenius norm is the square root of the sum of squared entries: [[1, 2], [2, 4]] gives 5.
      RegisterSimpleScalarReturn<DoubleMatrix, double>("norm", (x) => x.FrobeniusNorm(), target);
      RegisterSimpleScalarReturn<DoubleMatrix, double>("trace", NMathFunctions.Trace, target);
      // For matrices these statistics return a DoubleVector rather than a double, one value per
      // column, so they use the vector factory.
      RegisterSimple<DoubleMatrix, DoubleVector>("min", NMathFunctions.MinValue, Operations.CreateRealVector, target);
      RegisterSimple<DoubleMatrix, DoubleVector>("max", NMathFunctions.MaxValue, Operations.CreateRealVector, target);
      RegisterSimple<DoubleMatrix, DoubleVector>("mean", NMathFunctions.Mean, Operations.CreateRealVector, target);
      RegisterSimple<DoubleMatrix, DoubleVector>("median", NMathFunctions.Median, Operations.CreateRealVector, target);
      RegisterSimple<DoubleMatrix, DoubleVector>("variance", NMathFunctions.Variance, Operations.CreateRealVector, target);
      RegisterFunction(typeof(RealMatrixCreate), target);
      RegisterFunction(typeof(RealMatrixRandom), target);
      // Matrix product: a 2×3 times a 3×4 gives a 2×4, and the inner dimensions have to agree.
      RegisterBinary<DoubleMatrix, DoubleMatrix, DoubleMatrix>("Product", NMathFunctions.Product, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("Transpose", NMathFunctions.Transpose, Operations.CreateRealMatrix, target);
      // Inverse needs a square, non-singular matrix. PseudoInverse, registered next, also accepts
      // rectangular ones.
      RegisterSimple<DoubleMatrix, DoubleMatrix>("Inverse", NMathFunctions.Inverse, Operations.CreateRealMatrix, target);
      RegisterSimple<DoubleMatrix, DoubleMatrix>("PseudoInverse", NMathFunctions.PseudoInverse, Operations.CreateRealMatrix, target);
      // The condition number is measured in the one-norm, selected by NormType.OneNorm.
      RegisterSimpleScalarReturn<DoubleMatrix, double>("ConditionNumber", (x) => NMathFunctions.ConditionNumber(x, NormType.OneNorm), target);
      // The determinant is defined only for square matrices and comes back as a single double.
      RegisterSimpleScalarReturn<DoubleMatrix, double>("Determinant", (x) => NMathFunctions.Determinant(x), target);
    }
  }
}
