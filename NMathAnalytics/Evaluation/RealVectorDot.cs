using CenterSpace.NMath.Core;
using Mathematics;
using Analytics;
using Analytics.Operators;

namespace NMathAnalytics.Evaluation
{
  /// <summary>
  /// Dot (inner) product between two real <see cref="DoubleVector"/> objects.
  /// </summary>
  public class RealVectorDot : GenericDotOperator<BaseArray<DoubleVector>,
    BaseArray<DoubleVector>, double>
  {
    /// <summary>
    /// Returns the dot (inner) product between two real <see cref="DoubleVector"/> 
    /// objects.
    /// </summary>
    /// <param name="operand1">A <see cref="DoubleVector"/> object.</param>
    /// <param name="operand2">A <see cref="DoubleVector"/> object.</param>
    /// <returns>The dot (inner) product between two real <see cref="DoubleVector"/> 
    /// objects.</returns>
    protected override double TypedOperation(BaseArray<DoubleVector> operand1, 
      BaseArray<DoubleVector> operand2)
    {
      return NMathFunctions.Dot(operand1.Data, operand2.Data);
    }
  }
}
