using CenterSpace.NMath.Core;
using Mathematics;
using Analytics;
using Analytics.Operators;

namespace NMathAnalytics.Evaluation
{
  /// <summary>
  /// The elementwise factorial of a real matrix.
  /// </summary>
  public class RealMatrixFactorial : GenericFactorialOperator<BaseArray<DoubleMatrix>, 
    BaseArray<DoubleMatrix>>
  {
    /// <summary>
    /// Returns the elementwise factorial of a real matrix.
    /// </summary>
    /// <param name="operand">A <see cref="DoubleMatrix"/>.</param>
    /// <returns>The factorial of the matrix.</returns>
    protected override BaseArray<DoubleMatrix> TypedOperation(
      BaseArray<DoubleMatrix> operand)
    {
      return Operations.CreateRealMatrix(
        operand.Data.Apply(v => 
        {
          Analytics.Utilities.CheckIntegerArgument(v, Sign);
          Analytics.Utilities.CheckNonnegativeArgument(v, Sign);
          int f = (int)v;
          return Mathematics.Functions.Factorial(f);
        }
      ));
    }
  }
}
