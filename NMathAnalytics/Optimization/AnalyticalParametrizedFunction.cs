using System;
using System.Linq;
using CenterSpace.NMath.Core;

namespace NMathAnalytics.Optimization {
	public class AnalyticalParametrizedFunction : DoubleParameterizedFunction {
		protected BaseTranslator evaluator;

		protected string[] cNames;

		protected string vName;

		protected string[] pNames;

		protected string function;

		protected Analytics.Formulae.Formula formula;

		protected string[] gfunctions;

		protected Analytics.Formulae.Formula[] gformulae;

		private static _NoClass byClass = new _NoClass_2(5000);

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AnalyticalParametrizedFunction"/> class.
		/// </summary>
		/// <param name="vName">The v name.</param>
		/// <param name="pNames">The p names.</param>
		/// <param name="function">The function.</param>
		/// <param name="constants">The constants.</param>
		public AnalyticalParametrizedFunction(string vName, string[] pNames, string function, Analytics.Variables.Variable[] constants) {
			this.vName = vName;
			this.function = function;
			evaluator = new NMathAnalytics.Evaluation.Translator();
			evaluator.Add(vName, 0d);

			AddConstants(constants);
			AddParameterVariables(pNames);

			BuildEquation();
		}

		#endregion Constructors

		#region Protected Helpers

		/// <summary>
		/// Adds the constants.
		/// </summary>
		/// <param name="constants">The constants.</param>
		protected virtual void AddConstants(Analytics.Variables.Variable[] constants) {
			cNames = null;
			if (constants == null || constants.Length == 0) return;
			int m = constants.Length;
			cNames = new string[m];
			for (int i = 0; i < m; i++) {
				cNames[i] = constants[i].Name;
				evaluator.Add(constants[i]);
			}
		}

		/// <summary>
		/// Adds the parameter variables.
		/// </summary>
		/// <param name="pNames">The parameter names.</param>
		protected virtual void AddParameterVariables(string[] pNames) {
			this.pNames = pNames;
			int m = pNames.Length;
			for (int i = 0; i < m; i++) evaluator.Add(pNames[i], 0d);
		}

		/// <summary>
		/// Builds the equation.
		/// </summary>
		protected virtual void BuildEquation() {
			formula = evaluator.BuildFormula(function);
			BaseTranslator.CheckScalarFunctionReturn(formula);
			try {
				int m = pNames.Length;
				gfunctions = new string[m];
				gformulae = new Analytics.Formulae.Formula[m];
				for (int i = 0; i < m; i++) {
					gfunctions[i] = evaluator.Derivative(function, pNames[i]);
					gformulae[i] = evaluator.BuildFormula(gfunctions[i]);
				}
			}
			catch (Exception) {
				gfunctions = null;
				gformulae = null;
			}
		}

		#endregion Protected Helpers

		#region Public Overrides

		/// <summary>
		/// Evaluates the function at the parameter values, vector parameters, for
		/// x value, double x.
		/// </summary>
		/// <param name="parameters">The function parameters.</param>
		/// <param name="x">The value at which to evaluate the function.</param>
		/// <returns>A real value of f(parameters,x)</returns>
		public override double Evaluate(DoubleVector parameters, double x) {
			byClass.HelloWorld();
			evaluator.Variables[vName].Value = x;
			BaseTranslator.AssignScalarVariableValues(evaluator, parameters, pNames);

			return (double)formula.Calculate();
		}

		/// <summary>
		/// Computes the gradient with respect to the parameters: fills grad
		/// with partial derivatives of f(parameters, x) wrt parameters and returns
		/// a reference to grad.
		/// </summary>
		/// <param name="parameters">The function parameters.</param>
		/// <param name="x">The value at which to evaluate the gradient.</param>
		/// <param name="grad">
		/// The gradient of the function f(parameters, x) with respect to parameters.
		/// </param>
		public override void GradientWithRespectToParams(DoubleVector parameters, double x, ref DoubleVector grad) {
			byClass.HelloWorld();
			if (gformulae == null) {
				base.GradientWithRespectToParams(parameters, x, ref grad);
				return;
			}

			evaluator.Variables[vName].Value = x;
			BaseTranslator.AssignScalarVariableValues(evaluator, parameters, pNames);

			int n = pNames.Length;
			for (int j = 0; j < n; j++) grad[j] = (double)gformulae[j].Calculate();
		}

		#endregion Public Overrides

		#region Public Methods

		/// <summary>
		/// Gets the constant with the specified name, or null if there is none.
		/// </summary>
		/// <param name="cName">Name of the constant.</param>
		public Analytics.Variables.Variable Constant(string cName) {
			if (cNames == null) return null;
			if (!cNames.Contains(cName)) return null;
			return evaluator.Variables[cName];
		}

		#endregion Public Methods

		#region Public Properties

		/// <summary>
		/// Gets the function.
		/// </summary>
		/// <value>The function.</value>
		public string Function {
			get { return function; }
		}

		/// <summary>
		/// Gets the gradient.
		/// </summary>
		/// <value>The gradient.</value>
		public string Gradient {
			get {
				string s = String.Empty;
				if (gfunctions != null) {
					int n = gfunctions.Length;
					for (int j = 0; j < n; j++) {
						if (j > 0) s += Environment.NewLine;
						s += "grad[" + pNames[j] + "]=" + gfunctions[j];
					}
				}
				return s;
			}
		}

		#endregion Public Properties
	}
}
