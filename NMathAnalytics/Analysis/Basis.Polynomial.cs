using System.Globalization;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents 1D polynomial basis expression f[x] = Sum_i {c_i*x^i} or negative polynomial f[x] = Sum_i {c_i*x^-i}.
	/// </summary>
	public class Polynomial : LinearConstructed1DBasis
	{
		#region Data Members

		protected Mathematics.Indexing powerIndexing;

		#endregion

		#region Supporting Methods

		protected override string[] Construct(int order)
		{
			if (order == 0) return null;
			string[] functions = new string[order];
			Expression x = variables[0];
			for (int i = 0; i < order; i++)
			{
				if (i == 0) functions[i] = Symbols.UnitString;
				else
				{
					int j = i;
					if (powerIndexing == Mathematics.Indexing.Negative) j = -j;
					else if (powerIndexing == Mathematics.Indexing.Mixed)
					{
						j = (i + 1) / 2;
						if (i % 2 == 0) j = -j;
					}
					Expression ep = j.ToString(CultureInfo.InvariantCulture);
					functions[i] = x^ep;
				}
			}
			return functions;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs a polynomial of the given order.
		/// </summary>
		/// <param name="v">Variable's name.</param>
		/// <param name="order">Order of the expression.</param>
		/// <param name="indexing">Indexing type: positive, negative, or mixed.</param>
		public Polynomial(string v, string coefficient, int order, Mathematics.Indexing indexing) : base(v, coefficient, 0)
		{
			powerIndexing = indexing;
			string[] functions = Construct(order);
			CreateBasis(functions);
			BuildExpression();
		}

		#endregion
	}
}
