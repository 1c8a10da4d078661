using System;
using NMathAnalytics.Evaluation;
using CenterSpace.NMath.Core;
using Analytics;
using Analytics.Formulae;
using Analytics.Variables;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents a one-variable function defined by an analytical expression.
	/// </summary>
	public class AnalyticalUnivariableFunction : OneVariableFunction
	{
		/// <summary>
		/// Basis expression. This member shall be protected.
		/// </summary>
		protected Basis basis;
		/// <summary>
		/// Derivative expression. This member shall be protected.
		/// </summary>
		protected string dfunction;
		/// <summary>
		/// Derivative formula. This member shall be protected.
		/// </summary>
		protected Formula dformula;

		protected virtual double F(double v)
		{
			return basis.F(new DoubleVector(new double[] { v}), null);
		}
		/// <summary>
		/// Calculates the derivative exprssion. This member shall be protected.
		/// </summary>
		protected virtual void CalculateDerivative()
		{
			try
			{
				dfunction = basis.Evaluator.Derivative(basis.Expression, basis.Variables[0]);
				dformula = basis.Evaluator.BuildFormula(dfunction);
			}
			catch (Exception)
			{}
		}
		/// <summary>
		/// Assigns data to the base OneVariableFunction class.
		/// </summary>
		protected virtual void AssignFunctionData()
		{
			function_ = F;
		}
		/// <summary>
		/// Constructs a function defined by the given expression and the list of constants.
		/// </summary>
		/// <param name="vName">Variable name.</param>
		/// <param name="F">Expression.</param>
		/// <param name="constants">Array of constant (mapped) variables.</param>
		public AnalyticalUnivariableFunction(string vName, string F, Variable[] constants)
		{
			basis = new NonlinearScalarBasis(new string[] { vName }, null, constants, F);
			CalculateDerivative();
			AssignFunctionData();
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
		/// Gets the derivative expression.
		/// </summary>
		public string DerivativeExpression
		{
			get {
				return dfunction;
			}
		}

        #region Overrides of Function

        public override double Differentiate(double x)
        {
            if (dformula == null)
                return base.Differentiate(x);
            Variable vv = basis.Evaluator.Variables[basis.Variables[0]];
            vv.Value = x;
            return (double)dformula.Calculate();
        }

        #endregion
        
	}
}
