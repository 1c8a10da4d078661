/*
 * Narrows the constructed nonlinear basis to one variable, wrapped as a one-element array and
 * passed with the coefficient names unchanged.
 */
using Analytics.Syntactic;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents nonlinear constructed 1D scalar basis expression.
	/// </summary>
	public abstract class NonlinearConstructed1DBasis : NonlinearConstructedBasis
	{
		#region Constructors

		protected NonlinearConstructed1DBasis()
		{
		}
		protected NonlinearConstructed1DBasis(string v, string[] coefficients) : base(new string[] { v }, coefficients)
		{
		}

		#endregion

	}
}
