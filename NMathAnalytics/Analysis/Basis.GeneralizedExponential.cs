/*
 * Builds a one-dimensional linear basis whose terms are the constant 1 followed by powers
 * eBase^(p*x), where the indexing mode picks the integer exponents p. The constructor stores the
 * base and the indexing mode first and then runs Construct, CreateBasis and BuildExpression in
 * that order. This way the function strings exist before they are compiled and weighted by the
 * coefficients. The three sealed subclasses fix the base at Math.E and differ only in indexing.
 */
using System;
using System.Globalization;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents generalized exponential basis expressions f[x] = Sum_i {c_i*eBase^(xPower*x)}
	/// </summary>
	public class GeneralizedExponential : LinearConstructed1DBasis
	{
		#region Data Members

		protected double exponentBase;
		protected Mathematics.Indexing powerIndexing;

		#endregion

		#region Supporting Methods

		/// <summary>
		/// Construct returns null for order 0, which leaves the basis empty. Otherwise term 0 is
		/// the constant 1 and term i uses exponent i or -i, or under Mixed alternates between them:
		/// for order 5 the exponents are 1, -1, 2, -2.
		/// </summary>
		protected override string[] Construct(int order)
		{
			if (order == 0) return null;
			string[] functions = new string[order];
			// Formatting with the invariant culture keeps a decimal point in the literal whatever
			// the current culture is.
			BaseExpression bx = new LiteralExpression(exponentBase.ToString(CultureInfo.InvariantCulture));
			Expression x = variables[0];
			Expression ebase = bx.Reconstruct();
			for (int i = 0; i < order; i++)
			{
				if (i == 0) functions[i] = Symbols.UnitString;
				else
				{
					int p = i;
					if (powerIndexing == Mathematics.Indexing.Negative) p = -p;
					else if (powerIndexing == Mathematics.Indexing.Mixed)
					{
						p = (i + 1) / 2;
						if (i % 2 == 0) p = -p;
					}
					Expression ep = p.ToString(CultureInfo.InvariantCulture);
					functions[i] = ebase^(ep*x);
				}
			}
			return functions;
		}

		#endregion

		#region Constructors

		public GeneralizedExponential(string v, string coefficient, int order, double eBase, Mathematics.Indexing indexing) : base(v, coefficient, 0)
		{
			exponentBase = eBase;
			powerIndexing = indexing;
			string[] functions = Construct(order);
			CreateBasis(functions);
			BuildExpression();
		}

		#endregion
	}

	/// <summary>
	/// Represents positive exponent basis expression f[x] = Sum_i {c_i*(E^x)^i}
	/// </summary>
	public sealed class ExponentBasis : GeneralizedExponential
	{
		public ExponentBasis(string v, string coefficient, int order) : base(v, coefficient, order, Math.E, Mathematics.Indexing.Positive)
		{
		}
	}
	/// <summary>
	/// Represents negative exponent basis expression f[x] = Sum_i {c_i*(E^x)^(-i)}
	/// </summary>
	public sealed class NegativeExponentBasis : GeneralizedExponential
	{
		public NegativeExponentBasis(string v, string coefficient, int order) : base(v, coefficient, order, Math.E, Mathematics.Indexing.Negative)
		{
		}
	}
	/// <summary>
	/// Represents mixed exponent basis expression with alternating positive and negative powers of E^x
	/// </summary>
	public sealed class MixedExponentBasis : GeneralizedExponential
	{
		public MixedExponentBasis(string v, string coefficient, int order) : base(v, coefficient, order, Math.E, Mathematics.Indexing.Mixed)
		{
		}
	}
    
}
