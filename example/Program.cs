/*
 * Shows both halves of the library: a Translator evaluates formulas over a real vector variable,
 * then an AnalyticalUnivariableFunction evaluates x^2*sin(x) and its derivative at 1.
 */
using System;

using CenterSpace.NMath.Core;
using NMathAnalytics.Analysis;
using NMathAnalytics.Evaluation;

namespace NMathAnalytics.Example
{
    /// <summary>
    /// Evaluates a vector formula and a function with its symbolic derivative.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Translator translator = new Translator();
            translator.Add(new RealVectorVariable("v", new DoubleVector(new double[] { 1, 2, 3 })));
            Console.WriteLine(translator.Variables["v"]);
            Console.WriteLine("2*v+1 = " + translator.BuildFormula("2*v+1").Calculate());
            Console.WriteLine("v·v = " + translator.BuildFormula("v·v").Calculate());

            AnalyticalUnivariableFunction f = new AnalyticalUnivariableFunction("x", "x^2*sin(x)", null);
            Console.WriteLine("f(x) = x^2*sin(x), f(1) = " + f.Evaluate(1));
            // For x^2*sin(x) the derivative is 2x·sin x + x²·cos x, so f'(1) = 1.683 + 0.540 ≈
            // 2.223.
            Console.WriteLine("f'(x) = " + f.DerivativeExpression + ", f'(1) = " + f.Differentiate(1));
        }
    }
}
