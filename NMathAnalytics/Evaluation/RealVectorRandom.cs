/*
 * Builds a RealVector of p random values from NMath, with x1 and x2 passed as the generator's
 * bounds, under the function name Random.
 */
using System;

using CenterSpace.NMath.Core;

using Analytics;
using Analytics.Functions;

namespace NMathAnalytics.Evaluation
{
  public class RealVectorRandom:
    GenericBinaryParametricFunction<double, double, double, BaseArray<DoubleVector>> {
    #region Protected Methods

    protected override string GetName() {
      return "Random";
    }

    protected override BaseArray<DoubleVector> Func(double p, double x1, double x2) {
      Analytics.Utilities.CheckIntegerArgument(p, this.Name);
      // p goes through the integer check before the cast sets the vector length.
      int n = (int)p;

      DoubleVector v = NMathFunctions.DoubleRandomVector(n, x1, x2);

      return new RealVector(v);
    }

    #endregion
  }
}
