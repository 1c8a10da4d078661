/*
 * Holds the names of a basis's variables, coefficients and parameters together with its basis
 * function strings. It compiles each function into a Formula through one shared translator that
 * owns all named values. Construction registers variables and coefficients, adds parameters,
 * compiles the functions and then builds the combined expression, in that order. Evaluation
 * assigns values into the translator before calculating formulas. Subclasses decide order,
 * dimension, value types, linearity, and how the expression and F are formed.
 */
using System;
using Analytics;
using CenterSpace.NMath.Core;
using Analytics.Formulae;
using Analytics.Variables;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.Analysis
{
	/// <summary>
	/// Represents general basis expression.
	/// </summary>
	public abstract class Basis
	{

		#region Data Members

		/// <summary>
		/// Function text, kept index for index with fformula.
		/// </summary>
		protected string[] fbasis;

		protected string[] variables;
		protected string[] coefficients;
		protected string[] parameters;
		/// <summary>
		/// Created in the parameterless constructor. Every variable, coefficient and parameter is
		/// registered here, and the values assigned later are what the formulas read.
		/// </summary>
		protected BaseTranslator translator;
		protected string expression;
		protected Formula[] fformula;

		#endregion

		#region Supporting Methods

		protected abstract int GetOrder();
		protected abstract int GetDimension();
		protected abstract Mathematics.ValueType GetVariableType();
		protected abstract Mathematics.ValueType GetCoefficientType();
		protected abstract Mathematics.LinearityType GetLinearity();

		protected abstract void BuildExpression();

		#endregion

		#region Constructors

		protected Basis()
		{
			translator = new NMathAnalytics.Evaluation.Translator();
		}
		protected Basis(string[] variables, string[] coefficients, Variable[] parameters, string[] functions) : this()
		{
			BuildData(variables, coefficients, parameters, functions);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Names are registered before CreateBasis so the compiled formulas can refer to them, and
		/// BuildExpression comes last because it reads fbasis and coefficients. These virtual calls
		/// run before derived constructor bodies.
		/// </summary>
		protected virtual void BuildData(string[] variables, string[] coefficients, Variable[] parameters, string[] functions)
		{
			CreateVariables(variables);
			CreateCoefficients(coefficients);
			AddParameters(parameters);
			CreateBasis(functions);
			BuildExpression();
		}
		protected virtual int GetCount()
		{
			return Analytics.Utilities.SafeArrayLength(fbasis);
		}
		/// <summary>
		/// Null or empty input returns early and keeps the current parameter names. Otherwise the
		/// names array is replaced and each Variable, with its value, is added to the translator.
		/// </summary>
		protected virtual void AddParameters(Variable[] parameters)
		{
			if (parameters == null || parameters.Length == 0) return;
			int n = parameters.Length;
			this.parameters = new string[n];
			for (int i = 0; i < n; i++)
			{
				translator.Add(parameters[i]);
				this.parameters[i] = parameters[i].Name;
			}
		}
		/// <summary>
		/// Clears both arrays first, so null or empty input leaves no basis. A null or empty
		/// function string gets a null formula, and every other formula must pass the scalar-return
		/// check.
		/// </summary>
		protected virtual void CreateBasis(string[] functions)
		{
			fbasis = null;
			fformula = null;
			if (functions == null || functions.Length == 0) return;
			int n = functions.Length;
			fbasis = new string[n];
			fformula = new Formula[n];
			for (int i = 0; i < n; i++)
			{
				fbasis[i] = functions[i];
				if (String.IsNullOrEmpty(fbasis[i])) fformula[i] = null;
				else
				{
					fformula[i] = translator.BuildFormula(fbasis[i]);
					CheckFunctionReturn(fformula[i]);
				}
			}
		}
		protected virtual void CheckFunctionReturn(Formula f)
		{
			BaseTranslator.CheckScalarFunctionReturn(f);
		}
		/// <summary>
		/// The array is stored even when it is null or empty, but only a nonempty array is
		/// registered, typed by GetVariableType.
		/// </summary>
		protected virtual void CreateVariables(string[] variables)
		{
			if (Analytics.Utilities.SafeArrayLength(variables) > 0)
				BaseTranslator.CreateVariables(translator, variables, GetVariableType());
			this.variables = variables;
		}
		protected virtual void CreateCoefficients(string[] coefficients)
		{
			if (Analytics.Utilities.SafeArrayLength(coefficients) > 0)
				BaseTranslator.CreateVariables(translator, coefficients, GetCoefficientType());
			this.coefficients = coefficients;
		}
		/// <summary>
		/// Null or empty values are ignored, so the values assigned by an earlier call stay in
		/// effect.
		/// </summary>
		protected virtual void AssignVariableValues(DoubleVector vValues)
		{
			if (vValues != null && vValues.Length > 0)
				BaseTranslator.AssignVariableValues(translator, vValues, variables, GetVariableType());
		}
		protected virtual void AssignCoefficientValues(DoubleVector cValues)
		{
			if (cValues != null && cValues.Length > 0)
				BaseTranslator.AssignVariableValues(translator, cValues, coefficients, GetCoefficientType());
		}

		public abstract double F(DoubleVector vValues, DoubleVector  cValues);

		#endregion

		#region Properties

		public int Order { get { return GetOrder(); } }
		public int Dimension { get { return GetDimension(); } }
		public int Count { get { return GetCount(); } }
		public Mathematics.ValueType VariableType { get { return GetVariableType(); } }
		public Mathematics.ValueType CoefficientType { get { return GetCoefficientType(); } }
		public Mathematics.LinearityType Linearity { get { return GetLinearity(); } }
		public Formula this[int index]
		{
			get {
				return fformula[index];
			}
		}
		public string BasisFunction(int index)
		{
			return fbasis[index];
		}
		public string[] Variables { get { return variables; } }
		public string[] Coefficients { get { return coefficients; } }
		public string[] Parameters { get { return parameters; } }
		/// <summary>
		/// Returns null when no parameters were added; otherwise looks the name up in the
		/// translator.
		/// </summary>
		public Variable Parameter(string pName)
		{
			if (parameters == null) return null;
			return translator.Variables[pName];
		}
		public string Expression { get { return expression; } }
		public BaseTranslator Evaluator { get { return translator; } }

		#endregion

		#region Output & Print

		/// <summary>
		/// The variable, coefficient, parameter and function sections are printed only when
		/// nonempty; parameters are printed from the translator's Variable objects.
		/// </summary>
		public virtual string Print()
		{
			string s = "Basis (" + Linearity + ", " + VariableType + ")" + Environment.NewLine;
			s += "Order: " + Order + Environment.NewLine;
			s += "Dimension: " + Dimension;
			string L = String.Empty;
			int n = Analytics.Utilities.SafeArrayLength(variables);
			for (int i = 0; i < n; i++) L += variables[i] + " ";
			if (!String.IsNullOrEmpty(L)) s += Environment.NewLine + "Variables: " + L;
			L = String.Empty;
			n = Analytics.Utilities.SafeArrayLength(coefficients);
			for (int i = 0; i < n; i++) L += coefficients[i] + " ";
			if (!String.IsNullOrEmpty(L)) s += Environment.NewLine + "Coefficients: " + L;
			L = String.Empty;
			n = Analytics.Utilities.SafeArrayLength(parameters);
			for (int i = 0; i < n; i++)
			{
				Variable v = translator.Variables[parameters[i]];
				L += Environment.NewLine + v.ToString();
			}
			if (!String.IsNullOrEmpty(L)) s += Environment.NewLine + "Parameters: " + L;
			L = String.Empty;
			n = Analytics.Utilities.SafeArrayLength(fbasis);
			for (int i = 0; i < n; i++) L += Environment.NewLine + fbasis[i];
			if (!String.IsNullOrEmpty(L)) s += Environment.NewLine + "Functions: " + L;
			s += Environment.NewLine + "Expression: " + expression;

			return s;
		}

		#endregion

	}
}
