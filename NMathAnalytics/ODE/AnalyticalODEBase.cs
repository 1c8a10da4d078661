/*
 * Base for an ODE evaluator whose constructor creates a Translator and registers the independent
 * variable at 0.0. Subclasses add their own variables and build formulas. AddConstants records
 * each constant's name in cNames and adds it to the evaluator. Constant returns a variable only
 * for names recorded there.
 */
using System;
using System.Linq;
using Analytics.Variables;

namespace NMathAnalytics.ODE
{
    public abstract class AnalyticalODEBase
    {
        protected BaseTranslator evaluator;
        protected string[] cNames;
        protected string vName;

        protected abstract void AddFunctionVariable();
        protected abstract void BuildEquation();

        protected virtual void AddConstants(Variable[] constants)
        {
            // Reset first so that with null or empty input, Constant returns null for every name.
            cNames = null;

            if (constants == null || constants.Length == 0) return;

            int n = constants.Length;
            cNames = new string[n];

            for (int k = 0; k < n;  k++)
            {
                cNames[k] = constants[k].Name;
                evaluator.Add(constants[k]);
            }
        }


        protected AnalyticalODEBase(string vName)
        {
            this.vName = vName;
            this.evaluator = new NMathAnalytics.Evaluation.Translator();
            this.evaluator.Add(vName, 0.0);
        }

        public Variable Constant(string cName)
        {
            // Lookups go through cNames, so names the evaluator holds but that are not in cNames,
            // such as the independent variable, give null.
            if (cNames == null) return null;
            if (!cNames.Contains(cName)) return null;

            return evaluator.Variables[cName];
        }

        public string VariableName { get { return vName; } }
    }
}
