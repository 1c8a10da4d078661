/*
 * Narrows the constructed nonlinear basis to two variables, passed in v1, v2 order with the
 * coefficient names, which are forwarded unchanged.
 */
using Analytics.Syntactic;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents nonlinear constructed 2D scalar basis expression.
	/// </summary>
	public abstract class NonlinearConstructed2DBasis : NonlinearConstructedBasis
	{
		#region Constructors

		protected NonlinearConstructed2DBasis()
		{
		}
		protected NonlinearConstructed2DBasis(string v1, string v2, string[] coefficients) : base(new string[] {v1, v2}, coefficients)
		{
		}
		
		#endregion

	}
}
