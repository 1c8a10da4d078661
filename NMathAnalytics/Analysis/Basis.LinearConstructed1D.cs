/*
 * Narrows the constructed linear basis to one variable, wrapped as a one-element array; subclasses
 * still supply Construct.
 */
using Analytics.Syntactic;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents linear constructed 1D scalar basis expression.
	/// </summary>
	public abstract class LinearConstructed1DBasis : LinearConstructedBasis
	{
		#region Constructors

		protected LinearConstructed1DBasis()
		{
		}
		/// <summary>
		/// The body is empty because the base constructor does all the building.
		/// </summary>
		protected LinearConstructed1DBasis(string v, string coefficient, int order) : base(new string[] { v }, coefficient, order)
		{
		}

		#endregion

	}
}
