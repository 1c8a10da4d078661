using CenterSpace.NMath.Core;
using Mathematics;
using Analytics;
using Analytics.Operators;

namespace NMathAnalytics.Evaluation
{
  /// <summary>
  /// The elementwise factorial of a real vector.
  /// </summary>
  public class RealVectorFactorial : GenericFactorialOperator<BaseArray<DoubleVector>, 
    BaseArray<DoubleVector>>
  {
    /// <summary>
    /// Returns the elementwise factorial of a real vector.
    /// </summary>
    /// <param name="operand">A <see cref="DoubleVector"/>.</param>
    /// <returns>The factorial of the vector.</returns>
    protected override BaseArray<DoubleVector> TypedOperation(
      BaseArray<DoubleVector> operand)
    {
      return Operations.CreateRealVector(
        operand.Data.Apply(u => 
        {
          Analytics.Utilities.CheckIntegerArgument(u, Sign);
          Analytics.Utilities.CheckNonnegativeArgument(u, Sign);
          int f = (int)u;
          return Mathematics.Functions.Factorial(f);
        }
      ));
    }
  }
}
