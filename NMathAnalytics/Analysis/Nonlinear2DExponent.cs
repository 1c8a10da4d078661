/*
 * Builds the text of c1*exp(c2*v1) + c3*exp(c4*v2) from two variable names and four coefficient
 * names, combining Analytics.Expression values and writing each exponential as the Euler symbol
 * raised to a coefficient-variable product.
 */
using NMathAnalytics.Evaluation;
using Analytics;
using Analytics.Syntactic;


namespace NMathAnalytics.Analysis
{
    /// <summary>
    /// Represents a nonlinear 2D exponential basis of the form: <c>c1*exp(c2*v1) + c3*exp(c4*v2)</c>.
    /// </summary>
    public sealed class Nonlinear2DExponent : NonlinearConstructed2DBasis
    {
        /// <summary>
        /// Coefficient order matters: c1 and c2 pair with v1, and c3 and c4 pair with v2, in the
        /// array passed to the base.
        /// </summary>
        public Nonlinear2DExponent(string v1, string v2, string c1, string c2, string c3, string c4)
            : base(v1, v2, new string[] { c1, c2, c3, c4 })
        {
        }

        protected override string Construct()
        {

            // Returns an empty string when the variables or coefficients are null or empty, so no
            // expression is built.
            if (variables == null || variables.Length == 0 || coefficients == null || coefficients.Length == 0)
                return string.Empty;

            Analytics.Expression v1 = variables[0];
            Analytics.Expression c1 = coefficients[0];
            Analytics.Expression c2v1 = coefficients[1] * v1;
           

           
            Analytics.Expression v2 = variables[1];
            Analytics.Expression c3 = coefficients[2];
            Analytics.Expression c4v2 = coefficients[3] * v2;

            // The parentheses are needed because C# gives ^ lower precedence than *; for example,
            // c1=a, c2=b and v1=x give a times e to the b*x.
            Analytics.Expression first = c1 * (Analytics.Symbols.EulerString ^ c2v1);
             Analytics.Expression second =  c3 * (Analytics.Symbols.EulerString ^ c4v2);
            
            // The sum is turned back into a string for the caller.
            string basis = first+second;
            return basis;
        }


    }
}
