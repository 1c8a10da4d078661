// Stand-in for CenterSpace NMath (not available here): written from this library's calls.
using System;

namespace CenterSpace.NMath.Core
{
    public class OneVariableFunction
    {
        protected Func<double, double> function_;

        public double Evaluate(double x) => function_(x);

        public virtual double Differentiate(double x) => Numeric.Derivative(Evaluate, x);
    }

    public abstract class DoubleFunctional
    {
        private readonly int dimension;

        protected DoubleFunctional(int n)
        {
            dimension = n;
        }

        public abstract double Evaluate(DoubleVector x);

        public virtual void Gradient(DoubleVector x, DoubleVector grad) => Numeric.Gradient(Evaluate, x, grad, dimension);
    }

    public abstract class DoubleParameterizedFunction
    {
        public abstract double Evaluate(DoubleVector parameters, double x);

        public virtual void GradientWithRespectToParams(DoubleVector parameters, double x, ref DoubleVector grad)
        {
            if (grad == null || grad.Length != parameters.Length)
            {
                grad = new DoubleVector(parameters.Length);
            }
            Numeric.Gradient(p => Evaluate(p, x), parameters, grad, parameters.Length);
        }
    }

    // Central differences, with a step scaled to the point.
    internal static class Numeric
    {
        public static double Derivative(Func<double, double> f, double x)
        {
            double h = 1e-5 * Math.Max(1.0, Math.Abs(x));
            return (f(x + h) - f(x - h)) / (2.0 * h);
        }

        public static void Gradient(Func<DoubleVector, double> f, DoubleVector x, DoubleVector grad, int n)
        {
            var point = new DoubleVector(x.data);
            for (int i = 0; i < n; i++)
            {
                grad[i] = Derivative(t =>
                {
                    point[i] = t;
                    return f(point);
                }, x[i]);
                point[i] = x[i];
            }
        }
    }
}
