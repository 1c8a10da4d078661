/*
 * Builds a vector of length p with every element set to x, returned as a RealVector under the
 * function name Vector.
 */
using System;

using CenterSpace.NMath.Core;

using Analytics;
using Analytics.Functions;

namespace NMathAnalytics.Evaluation
{
  public class RealVectorCreate:
    GenericParametricFunction<double, double, BaseArray<DoubleVector>> {
    #region Protected Methods

    protected override BaseArray<DoubleVector> Func(double p, double x) {
      Analytics.Utilities.CheckIntegerArgument(p, this.Name);
      int n = (int)p;

      // For example, p = 3 and x = 2.5 give [2.5, 2.5, 2.5].
      DoubleVector v = new DoubleVector(n, x);
      return new RealVector(v);
    }

    protected override string GetName() {
      return "Vector";
    }

    #endregion
  }
}
