/*
 * Abstract linear basis whose functions a subclass supplies for a given order; the constructor
 * turns them into the basis and then its expression.
 */
using Analytics.Syntactic;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents linear constructed scalar basis expression.
	/// </summary>
	public abstract class LinearConstructedBasis : LinearScalarBasis
	{

		#region Supporting Methods

		protected abstract string[] Construct(int order);

		#endregion

		#region Constructors

		protected LinearConstructedBasis()
		{
			
		}
		protected LinearConstructedBasis(string[] variables, string coefficient, int order) : base(variables, coefficient, null, null)
		{
			// Runs before any derived constructor body, so Construct must not rely on fields those
			// bodies set.
			string[] functions = Construct(order);
			CreateBasis(functions);
            BuildExpression();
		}

		#endregion

	}
}
