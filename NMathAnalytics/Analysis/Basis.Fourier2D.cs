using System.Collections.Generic;
using Analytics.Variables;
using Analytics.Formulae;
using Analytics;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents Fourier 2D basis expression:f[xs;ys] = Sum_s Sum_t {(a_st * Cos[s*Pi/L1*xs] + b_st * Sin[s*Pi/L1*xs])*{c_st * Cos[t*Pi/L2*ys] + d_st*Sin[t*Pi/L2*ys]}}
	/// </summary>
	public class Fourier2D : LinearConstructed2DBasis
	{
		#region Data Members

		protected double period1;
		protected double period2;
		protected Mathematics.Evenness evenness1;
		protected Mathematics.Evenness evenness2;

		#endregion

		#region Supporting Methods

		protected override string[] Construct(int order)
		{
			if (order == 0) return null;
			string[] functions = new string[order];
			Expression x = variables[0];
			Expression y = variables[1];
			Expression frequency1 = BaseExpression.Build("2*Pi/" + parameters[0]).Reconstruct();
			Expression frequency2 = BaseExpression.Build("2*Pi/" + parameters[1]).Reconstruct();

			int p = order / 2;
			if (p < 3) p = order;
			Expression[] Ex = new Expression[p];
			Expression[] Ey = new Expression[p];
			Ex[0] = Symbols.UnitString;
			Ey[0] = Symbols.UnitString;
			for (int i = 1; i < p; i++)
			{
				string fx = "sin";
				string fy = "sin";
				int ihx = i;
				int ihy = i;
				if (evenness1 == Mathematics.Evenness.Even) fx = "cos";
				else if (evenness1 == Mathematics.Evenness.Odd)
				{
					ihx = (i + 1) / 2;
					if (i % 2 == 0) fx = "cos";
				}
				if (evenness2 == Mathematics.Evenness.Even) fy = "cos";
				else if (evenness2 == Mathematics.Evenness.Odd)
				{
					ihy = (i + 1) / 2;
					if (i % 2 == 0) fy = "cos";
				}
				Expression ei = ihx.ToString();
				Expression ej = ihy.ToString();
				Ex[i] = Builder.BuildFunction(fx, null, new List<string>() { frequency1 * (ei * x) });
				Ey[i] = Builder.BuildFunction(fy, null, new List<string>() { frequency2 * (ej * y) });
			}
			functions[0] = Symbols.UnitString;
			p = 1;
			for (int i = 1; i < order; i++)
			{
				for (int j = 0; j <= i; j++)
				{
					functions[p] = Ex[i]*Ey[j];
					p++;
					if (p >= order) break;
					if (j != i)
					{
						functions[p] = Ex[j]*Ey[i];
						p++;
						if (p >= order) break;
					}
				}
				if (p >= order) break;
			}
			return functions;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs a Fourier 2D expression of the given order.
		/// </summary>
		/// <param name="v1">First variable's name.</param>
		/// <param name="v2">Second variable's name.</param>
		/// <param name="coefficient">Name of the coefficient array.</param>
		/// <param name="order">Order of the expression.</param>
		/// <param name="l1">Length of the first period.</param>
		/// <param name="l2">Length of the second period.</param>
		/// <param name="even1">Even mode of Expression in first dimension.</param>
		/// <param name="even2">Even mode of Expression in second dimension.</param>
		public Fourier2D(string v1, string v2, string coefficient, int order, double l1, double l2, Mathematics.Evenness even1, Mathematics.Evenness even2) : base(v1, v2, coefficient, 0)
		{
			period1 = l1;
			evenness1 = even1;
			period2 = l2;
			evenness2 = even2;
			Variable lv1 = new RealVariable("L1", period1);
			Variable lv2 = new RealVariable("L2", period2);
			AddParameters(new Variable[] { lv1, lv2 });
			string[] functions = Construct(order);
			CreateBasis(functions);
			BuildExpression();
		}
		#endregion

	}

}
