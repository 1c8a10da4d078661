/*
 * Turns equation strings into formulas over a shared evaluator and evaluates them as an ODE
 * right-hand side. The constructor registers the function variables and constants before
 * BuildEquation parses the equations, so the formulas can refer to them. F writes v and the
 * entries of f into the evaluator's variables, then computes one value per equation. Because
 * values live in the shared evaluator, each call to F overwrites the previous inputs.
 */
using Analytics.Variables;
using Analytics.Formulae;
using CenterSpace.NMath.Core;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.ODE
{
    public class AnalyticalODESystem : AnalyticalODEBase
    {
        protected string[] fNames;
        protected string[] dfunctions;
        protected Formula[] dformulae;

        protected override void AddFunctionVariable()
        {
            for (int n = this.fNames.Length, k = 0; k < n; k++) this.evaluator.Add(fNames[k], 0.0);
        }

        protected override void BuildEquation()
        {
            int n = this.dfunctions.Length;
            this.dformulae = new Formula[n];

            for (int k = 0; k < n; k++)
            {
                // Each formula is checked right after parsing, so a non-scalar equation fails at
                // construction rather than during F.
                this.dformulae[k] = this.evaluator.BuildFormula(this.dfunctions[k]);
                BaseTranslator.CheckScalarFunctionReturn(this.dformulae[k]);
            }
        }

        public AnalyticalODESystem(string vName, string[] fNames, string[] equations, Variable[] constants) : base(vName)
        {
            this.fNames = fNames;
            this.dfunctions = equations;
            // Variables must exist before BuildEquation, so these three calls stay in this order.
            this.AddFunctionVariable();
            this.AddConstants(constants);
            this.BuildEquation();
        }

        public DoubleVector F(double v, DoubleVector f)
        {
            byClass.HelloWorld();
            Variable vvar = this.evaluator.Variables[this.vName];
            vvar.Value = v;

            BaseTranslator.AssignScalarVariableValues(this.evaluator, f, this.fNames);
            int n = this.dfunctions.Length;
            // The result length follows the number of equations, not the number of function names.
            DoubleVector ans = new DoubleVector(n);
            for (int k = 0; k < n; k++) ans[k] = (double)this.dformulae[k].Calculate();
            return ans;
        }

        public string[] FunctionNames { get { return this.fNames; } }
        public string[] Equations { get { return this.dfunctions; } }

        private static _NoClass byClass = new _NoClass_2(1000);
    }
}
