using System;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents a basis function f[x] = c1 * e^(c2 * x)
	/// </summary>
	public sealed class NonlinearExponent : NonlinearConstructed1DBasis
	{
		#region Supporting Methods

		protected override string Construct()
		{
			if (variables == null || variables.Length == 0 || coefficients == null || coefficients.Length == 0) return String.Empty;
			Expression v = variables[0];
			Expression c1 = coefficients[0];
			Expression c2x = coefficients[1]*v;
			return c1*(Symbols.EulerString^c2x);
		}

		#endregion

		#region Constructors
		
		/// <summary>
		/// Constructs an exponential basis from the given arguments.
		/// </summary>
		/// <param name="v">Variable's name.</param>
		/// <param name="c1">First coefficient's name.</param>
		/// <param name="c2">Second coefficient's name.</param>
		public NonlinearExponent(string v, string c1, string c2) : base(v, new string[] { c1, c2})
		{
		}
		
		#endregion
	}
}
