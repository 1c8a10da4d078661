/*
 * A nonlinear scalar basis whose one function is generated by Construct.
 */
using Analytics.Syntactic;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents nonlinear constructed scalar basis expression.
	/// </summary>
	public abstract class NonlinearConstructedBasis : NonlinearScalarBasis
	{

		#region Supporting Methods

		protected abstract string Construct();

		#endregion

		#region Constructors

		protected NonlinearConstructedBasis()
		{
			
		}
		protected NonlinearConstructedBasis(string[] variables, string[] coefficients) : base(variables, coefficients, null, null)
		{
			// Runs after the base constructor has compiled a null function. Construct sees
			// variables and coefficients, but not fields assigned in derived constructor bodies.
			string[] functions = new string[] { Construct() };
			CreateBasis(functions);
            BuildExpression();
		}

		#endregion

	}
}
