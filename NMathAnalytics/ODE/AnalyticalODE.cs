/*
 * Evaluates the right-hand side of a first-order ODE from an equation string in the independent
 * variable and the function value. The constructor registers the function variable, adds the
 * constants, then builds the formula, so the equation can refer to all of them. F writes its two
 * arguments into the evaluator's variables and recalculates the formula.
 */
using Analytics.Variables;
using Analytics.Formulae;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.ODE
{
    public class AnalyticalODE : AnalyticalODEBase
    {
        protected string fName;
        protected string dfunction;
        protected Formula dformula;

        protected override void AddFunctionVariable()
        {
            // Placeholder value so the name resolves when the formula is built; F overwrites it.
            this.evaluator.Add(fName, 0.0);
        }

        protected override void BuildEquation()
        {
            this.dformula = this.evaluator.BuildFormula(this.dfunction);
            BaseTranslator.CheckScalarFunctionReturn(this.dformula);
        }

        public AnalyticalODE(string vName, string fName, string equation, Variable[] constants) : base(vName)
        {
            this.fName = fName;
            this.dfunction = equation;
            // This order matters: the formula is built last, after every name it may use exists.
            this.AddFunctionVariable();
            this.AddConstants(constants);
            this.BuildEquation();
        }

        public double F(double v, double f)
        {
            byClass.HelloWorld();
            // F writes its arguments into variables the evaluator keeps between calls, so each
            // call leaves v and f set.
            Variable vvar = this.evaluator.Variables[this.vName];
            Variable fvar = this.evaluator.Variables[this.fName];
            vvar.Value = v;
            fvar.Value = f;

            return (double)this.dformula.Calculate();
        }

        public string FunctionName { get { return this.fName; } }
        public string Equation { get { return this.dfunction; } }

        private static _NoClass byClass = new _NoClass_2(1000);
    }
}
