/*
 * Builds an m-by-n real matrix with every element set to x, taking the row and column counts from
 * the two parameters and wrapping the result as a RealMatrix.
 */
using System;

using CenterSpace.NMath.Core;

using Analytics;
using Analytics.Functions;

namespace NMathAnalytics.Evaluation
{
  public class RealMatrixCreate:
    GenericBiparametricFunction<double, double, double, BaseArray<DoubleMatrix>> {
    #region Protected Methods

    protected override string GetName() {
      return "Matrix";
    }

    protected override BaseArray<DoubleMatrix> Func(double p1, double p2, double x) {
      Analytics.Utilities.CheckIntegerArgument(p1, this.Name);
      Analytics.Utilities.CheckIntegerArgument(p2, this.Name);
      // An (int) cast truncates toward zero, so 3.7 would become 3; this is why p1 and p2 are
      // checked first.
      int m = (int)p1;
      int n = (int)p2;
      DoubleMatrix values = new DoubleMatrix(m, n, x);
      return new RealMatrix(values);
    }

    #endregion
  }
}
