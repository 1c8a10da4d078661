/*
 * Narrows the constructed linear basis to two variables, passed in v1, v2 order as the variable
 * array; subclasses still supply Construct.
 */
using Analytics.Syntactic;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents linear constructed 2D scalar basis expression.
	/// </summary>
	public abstract class LinearConstructed2DBasis : LinearConstructedBasis
	{
		#region Constructors

		protected LinearConstructed2DBasis()
		{
		}
		/// <summary>
		/// Building finishes before this empty body runs.
		/// </summary>
		protected LinearConstructed2DBasis(string v1, string v2, string coefficient, int order) : base(new string[] {v1, v2}, coefficient, order)
		{
		}
		
		#endregion

	}
}
