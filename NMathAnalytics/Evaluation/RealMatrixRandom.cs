/*
 * Builds an m-by-n matrix of random values, taking the dimensions from the two parameters and
 * passing both arguments to NMath's random matrix generator before wrapping the result as a
 * RealMatrix.
 */
using System;

using CenterSpace.NMath.Core;

using Analytics;
using Analytics.Functions;

namespace NMathAnalytics.Evaluation
{
  public class RealMatrixRandom:
    GenericBinaryBiparametricFunction<double, double, double, double, BaseArray<DoubleMatrix>> {
    #region Protected Methods

    protected override string GetName() {
      return "Random";
    }

    protected override BaseArray<DoubleMatrix> Func(double p1, double p2, double x1, double x2) {
      Analytics.Utilities.CheckIntegerArgument(p1, this.Name);
      Analytics.Utilities.CheckIntegerArgument(p2, this.Name);
      // An (int) cast truncates toward zero, so p1 and p2 are checked before the casts.
      int m = (int)p1;
      int n = (int)p2;

      DoubleMatrix values = NMathFunctions.DoubleRandomMatrix(m, n, x1, x2);

      return new RealMatrix(values);
    }

    #endregion
  }
}
