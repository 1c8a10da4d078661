 using System;
using NMathAnalytics.Evaluation;
using CenterSpace.NMath.Core;
using Analytics;
using Analytics.Formulae;
using Analytics.Variables;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents a multi-variable functional defined by an analytical expression.
	/// </summary>
	public class AnalyticalMultivariableFunctional : DoubleFunctional
	{
		/// <summary>
		/// Basis expression. This member shall be protected.
		/// </summary>
		protected Basis basis;
		/// <summary>
		/// Array of gradient expressions. This member shall be protected.
		/// </summary>
		protected string[] dfunction;
		/// <summary>
		/// Array of gradient formulas. This member shall be protected.
		/// </summary>
		protected Formula[] dformula;

		/// <summary>
		/// Calculates the gradient exprssion. This member shall be protected.
		/// </summary>
		protected virtual void CalculateDerivative()
		{
			try
			{
				int n = basis.Dimension;
				dfunction = new string[n];
				dformula = new Formula[n];
				string F = basis.Expression;
				for (int i = 0; i < n; i++)
				{
					dfunction[i] = basis.Evaluator.Derivative(F, basis.Variables[i]);
					dformula[i] = basis.Evaluator.BuildFormula(dfunction[i]);
				}
			}
			catch (Exception)
			{
				dfunction = null;
				dformula = null;
			}
		}

		#region Overrides of DoubleFunctional

		public override double Evaluate(DoubleVector x)
		{
			return basis.F(x, null);
		}
		
		public override void Gradient(DoubleVector x, DoubleVector grad)
		{
			if (dformula == null) {
				base.Gradient(x, grad);
				return;
			}
			int n = basis.Dimension;
			BaseTranslator.AssignScalarVariableValues(basis.Evaluator, x, basis.Variables);
			for (int i = 0; i < n; i++)
			grad[i] = (double)dformula[i].Calculate();
		}
		
		#endregion

		/// <summary>
		/// Constructs a functional defined by the given expression and the list of constants.
		/// </summary>
		/// <param name="vNames">Array of variable names.</param>
		/// <param name="F">Expression.</param>
		/// <param name="constants">Array of constant (mapped) variables.</param>
		public AnalyticalMultivariableFunctional(string[] vNames, string F, Variable[] constants)
			: base(vNames.Length)
		{
			basis = new NonlinearScalarBasis(vNames, null, constants, F);
			CalculateDerivative();
		}
		/// <summary>
		/// Gets a coefficient associated with the given variable.
		/// </summary>
		/// <param name="cName">Name of the constant.</param>
		/// <returns>Variable associated with the name.</returns>
		public Variable Constant(string cName)
		{
			return basis.Parameter(cName);
		}

		/// <summary>
		/// Gets array of gradient expressions.
		/// </summary>
		public string[] GradientExpression
		{
			get {
				return dfunction;
			}
		}

	}
}
