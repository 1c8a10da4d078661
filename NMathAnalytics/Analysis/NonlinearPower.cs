/*
 * Builds the text of the power term c1*v^c2 from one variable name and two coefficient names,
 * using Analytics.Expression operators and returning the result as a string.
 */
using System;
using NMathAnalytics.Evaluation;
using Analytics;


namespace NMathAnalytics.Analysis
{
    /// <summary>
    /// Represents a nonlinear power basis each element takes the form of <c>c1*v^c2</c>.
    /// </summary>
    public sealed class NonlinearPower : NonlinearConstructed1DBasis
    {
        public NonlinearPower(string v, string c1, string c2)
            : base(v, new string[] { c1, c2 })
        {

        }

        protected override string Construct()
        {
            // Null or empty variables or coefficients give an empty string.
            if (variables == null || variables.Length == 0 || coefficients == null || coefficients.Length == 0)
                return String.Empty;

            Analytics.Expression v = variables[0];
            Analytics.Expression c1 = coefficients[0];
            Analytics.Expression c2 = coefficients[1];

            // The parentheses make v^c2 bind first, so v=x, c1=a and c2=b give a*x^b rather than
            // (a*x)^b.
            Analytics.Expression basis = c1 * (v ^ c2);
            return basis;
        }
    }
}
