/*
 * Abstract base for complex-matrix-to-complex-matrix functions whose Create delegate is always
 * Operations.CreateComplexMatrix.
 */
using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
  public abstract class SimpleComplexMatrixFunction : SimpleFunction<DoubleComplexMatrix,DoubleComplexMatrix>
  {
    protected override Create<DoubleComplexMatrix> GetCreate()
    {
      return Operations.CreateComplexMatrix;
    }
  }
}
