using System.Collections.Generic;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents Fourier basis expression f[x] = Sum_n {(ac_n * Cos[n*2*Pi/L*x]) + (as_n * Sin[n*2*Pi/L*x])}
	/// </summary>
	public class Fourier : LinearConstructed1DBasis
	{
		#region Data Members

		protected double period;
		protected Mathematics.Evenness evenness;

		#endregion

		#region Supporting Methods

		protected override string[] Construct(int order)
		{
			if (order == 0) return null;
			string[] functions = new string[order];
			BaseExpression bx = BaseExpression.Build("2*Pi/" + parameters[0]);
			Expression x = variables[0];
			Expression frequency = bx.Reconstruct();
			for (int i = 0; i < order; i++)
			{
				if (i == 0) functions[i] = Symbols.UnitString;
				else
				{
					string fname = "sin";
					int ip = i;
					if (evenness == Mathematics.Evenness.Even) fname = "cos";
					else if (evenness == Mathematics.Evenness.Odd)
					{
						ip = (i + 1) / 2;
						if (i % 2 == 0) fname = "cos";
					}
					Expression ei = ip.ToString();
					functions[i] = Builder.BuildFunction(fname, null, new List<string>() { frequency * (ei * x) });
				}
			}
			return functions;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs a Fourier expression of the given order.
		/// </summary>
		/// <param name="v">Variable's name.</param>
		/// <param name="coefficient">Name of the coefficient array.</param>
		/// <param name="order">Order of the expression.</param>
		/// <param name="l">Length of the period.</param>
		/// <param name="even">Fourier mode.</param>
		public Fourier(string v, string coefficient, int order, double l, Mathematics.Evenness even) : base(v, coefficient, 0)
		{
			period = l;
			evenness = even;
			Variable lv = new RealVariable("L", period);
			AddParameters(new Variable[] { lv });
			string[] functions = Construct(order);
			CreateBasis(functions);
			BuildExpression();
		}

		#endregion
	}
}
