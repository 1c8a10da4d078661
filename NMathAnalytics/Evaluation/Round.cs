/*
 * Provides the "round" function for real vectors and real matrices. Each class supplies a delegate
 * from GetFunc that calls NMathFunctions.Round with p cast to int. Each class also overrides Func
 * to check p before handing off to the base implementation.
 */
using System;

using CenterSpace.NMath.Core;

using Analytics;
using Analytics.Functions;

namespace NMathAnalytics.Evaluation
{
  public class RealVectorRound: ScalarParametricRealVectorFunction {
    protected override Binary<double, DoubleVector, DoubleVector> GetFunc() {
      // The cast truncates, so p = 2.9 would become 2 if Func did not check p first.
      return (p, x) => NMathFunctions.Round(x, (int)p);
    }

    protected override BaseArray<DoubleVector> Func(double p,
      BaseArray<DoubleVector> x) {
      // The check runs before base.Func so that a non-integer p is not passed on to the truncating
      // cast.
      Analytics.Utilities.CheckIntegerArgument(p, this.Name);
      return base.Func(p, x);
    }

    protected override string GetName() {
      return "round";
    }
  }

  public class RealMatrixRound: ScalarParametricRealMatrixFunction {
    protected override Binary<double, DoubleMatrix, DoubleMatrix> GetFunc() {
      return (p, x) => NMathFunctions.Round(x, (int)p);
    }

    protected override BaseArray<DoubleMatrix> Func(double p,
      BaseArray<DoubleMatrix> x) {
      // Same check as in the vector version, for the same reason.
      Analytics.Utilities.CheckIntegerArgument(p, this.Name);
      return base.Func(p, x);
    }

    protected override string GetName() {
      return "round";
    }
  }
}
