/*
 * Abstract base for complex-vector-to-complex-vector functions whose Create delegate is always
 * Operations.CreateComplexVector.
 */
using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
  public abstract class SimpleComplexVectorFunction : SimpleFunction<DoubleComplexVector,DoubleComplexVector>
  {
    protected override Create<DoubleComplexVector> GetCreate()
    {
      return Operations.CreateComplexVector;
    }
  }
}
