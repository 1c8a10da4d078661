/*
 * Builds the text of sin(c1*v)*exp(c2*v) for one variable and two coefficient names; both products
 * are formed as Analytics.Expression values, the sine comes from Builder.BuildFunction and the
 * exponential is the Euler symbol raised to c2*v.
 */
using System.Collections.Generic;
using NMathAnalytics.Evaluation;
using Analytics;
using Analytics.Syntactic;


namespace NMathAnalytics.Analysis
{
    /// <summary>
    /// Represents a nonlinear basis each element takes the form of <c>sin(c1*v)Exp(c2*v)</c>.
    /// </summary>
    public sealed class SinExp : NonlinearConstructed1DBasis
    {
        public SinExp(string v, string c1, string c2)
            : base(v, new string[] { c1, c2 })
        {

        }

        protected override string Construct()
        {
            // Null or empty inputs give an empty string.
            if (variables == null || variables.Length == 0 || coefficients == null || coefficients.Length == 0)
                return string.Empty;

            Analytics.Expression v = variables[0];
            Analytics.Expression c1v = coefficients[0] * v;
            Analytics.Expression c2v = coefficients[1] * v;

            // The product c1*v becomes a string and is passed as the only entry in the argument
            // list.
            Analytics.Expression first = Builder.BuildFunction("sin", null, new List<string>(new string[]{c1v}));

            Analytics.Expression second = Analytics.Symbols.EulerString ^ c2v;
            // With v=x, c1=a and c2=b, this reads sin(a*x) times e to the b*x.
            string basis = first * second;
            return basis;
        }
    }
}
