// Stand-in for CenterSpace NMath (not available here): written from this library's calls.
using System;
using System.Linq;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;

namespace CenterSpace.NMath.Core
{
    /// <summary>
    /// This stub's NormType defines only OneNorm, whereas NMath's NormType also offers
    /// InfinityNorm.
    /// </summary>
    public enum NormType
    {
        OneNorm
    }

    public class NMathFunctions
    {
        // Scalars
        public static double Log(double x) => Math.Log(x);
        public static double Pow(double x, double y) => Math.Pow(x, y);
        public static DoubleComplex Pow(DoubleComplex x, DoubleComplex y) => DoubleComplex.From(Complex.Pow(x.ToComplex(), y.ToComplex()));
        public static double Abs(DoubleComplex x) => DoubleComplex.Norm(x);
        public static DoubleComplex Conj(DoubleComplex x) => new DoubleComplex(x.Real, -x.Imag);
        public static DoubleComplex Sqrt(DoubleComplex x) => Via(Complex.Sqrt, x);
        public static DoubleComplex Exp(DoubleComplex x) => Via(Complex.Exp, x);
        public static DoubleComplex Log(DoubleComplex x) => Via(Complex.Log, x);
        public static DoubleComplex Sin(DoubleComplex x) => Via(Complex.Sin, x);
        public static DoubleComplex Cos(DoubleComplex x) => Via(Complex.Cos, x);
        public static DoubleComplex Tan(DoubleComplex x) => Via(Complex.Tan, x);
        public static DoubleComplex Sinh(DoubleComplex x) => Via(Complex.Sinh, x);
        public static DoubleComplex Cosh(DoubleComplex x) => Via(Complex.Cosh, x);
        public static DoubleComplex Tanh(DoubleComplex x) => Via(Complex.Tanh, x);
        public static DoubleComplex Atan(DoubleComplex x) => Via(Complex.Atan, x);

        // Element by element
        public static DoubleVector Sin(DoubleVector x) => x.Apply(Math.Sin);
        public static DoubleMatrix Sin(DoubleMatrix x) => x.Apply(Math.Sin);
        public static DoubleComplexVector Sin(DoubleComplexVector x) => x.Apply(Sin);
        public static DoubleComplexMatrix Sin(DoubleComplexMatrix x) => x.Apply(Sin);
        public static DoubleVector Cos(DoubleVector x) => x.Apply(Math.Cos);
        public static DoubleMatrix Cos(DoubleMatrix x) => x.Apply(Math.Cos);
        public static DoubleComplexVector Cos(DoubleComplexVector x) => x.Apply(Cos);
        public static DoubleComplexMatrix Cos(DoubleComplexMatrix x) => x.Apply(Cos);
        public static DoubleVector Tan(DoubleVector x) => x.Apply(Math.Tan);
        public static DoubleMatrix Tan(DoubleMatrix x) => x.Apply(Math.Tan);
        public static DoubleComplexVector Tan(DoubleComplexVector x) => x.Apply(Tan);
        public static DoubleComplexMatrix Tan(DoubleComplexMatrix x) => x.Apply(Tan);
        public static DoubleVector Sinh(DoubleVector x) => x.Apply(Math.Sinh);
        public static DoubleMatrix Sinh(DoubleMatrix x) => x.Apply(Math.Sinh);
        public static DoubleComplexVector Sinh(DoubleComplexVector x) => x.Apply(Sinh);
        public static DoubleComplexMatrix Sinh(DoubleComplexMatrix x) => x.Apply(Sinh);
        public static DoubleVector Cosh(DoubleVector x) => x.Apply(Math.Cosh);
        public static DoubleMatrix Cosh(DoubleMatrix x) => x.Apply(Math.Cosh);
        public static DoubleComplexVector Cosh(DoubleComplexVector x) => x.Apply(Cosh);
        public static DoubleComplexMatrix Cosh(DoubleComplexMatrix x) => x.Apply(Cosh);
        public static DoubleVector Tanh(DoubleVector x) => x.Apply(Math.Tanh);
        public static DoubleMatrix Tanh(DoubleMatrix x) => x.Apply(Math.Tanh);
        public static DoubleComplexVector Tanh(DoubleComplexVector x) => x.Apply(Tanh);
        public static DoubleComplexMatrix Tanh(DoubleComplexMatrix x) => x.Apply(Tanh);
        public static DoubleVector Atan(DoubleVector x) => x.Apply(Math.Atan);
        public static DoubleMatrix Atan(DoubleMatrix x) => x.Apply(Math.Atan);
        public static DoubleComplexVector Atan(DoubleComplexVector x) => x.Apply(Atan);
        public static DoubleVector Exp(DoubleVector x) => x.Apply(Math.Exp);
        public static DoubleMatrix Exp(DoubleMatrix x) => x.Apply(Math.Exp);
        public static DoubleComplexVector Exp(DoubleComplexVector x) => x.Apply(Exp);
        public static DoubleComplexMatrix Exp(DoubleComplexMatrix x) => x.Apply(Exp);
        public static DoubleVector Log(DoubleVector x) => x.Apply(Math.Log);
        public static DoubleMatrix Log(DoubleMatrix x) => x.Apply(Math.Log);
        public static DoubleComplexVector Log(DoubleComplexVector x) => x.Apply(Log);
        public static DoubleComplexMatrix Log(DoubleComplexMatrix x) => x.Apply(Log);
        public static DoubleVector Sqrt(DoubleVector x) => x.Apply(Math.Sqrt);
        public static DoubleMatrix Sqrt(DoubleMatrix x) => x.Apply(Math.Sqrt);
        public static DoubleComplexVector Sqrt(DoubleComplexVector x) => x.Apply(Sqrt);
        public static DoubleComplexMatrix Sqrt(DoubleComplexMatrix x) => x.Apply(Sqrt);
        public static DoubleComplexVector Conj(DoubleComplexVector x) => x.Apply(Conj);
        public static DoubleComplexMatrix Conj(DoubleComplexMatrix x) => x.Apply(Conj);
        public static DoubleVector Asin(DoubleVector x) => x.Apply(Math.Asin);
        public static DoubleMatrix Asin(DoubleMatrix x) => x.Apply(Math.Asin);
        public static DoubleVector Acos(DoubleVector x) => x.Apply(Math.Acos);
        public static DoubleMatrix Acos(DoubleMatrix x) => x.Apply(Math.Acos);
        public static DoubleVector Log10(DoubleVector x) => x.Apply(Math.Log10);
        public static DoubleMatrix Log10(DoubleMatrix x) => x.Apply(Math.Log10);
        public static DoubleVector Abs(DoubleVector x) => x.Apply(Math.Abs);
        public static DoubleMatrix Abs(DoubleMatrix x) => x.Apply(Math.Abs);
        public static DoubleVector Ceil(DoubleVector x) => x.Apply(Math.Ceiling);
        public static DoubleMatrix Ceil(DoubleMatrix x) => x.Apply(Math.Ceiling);
        public static DoubleVector Floor(DoubleVector x) => x.Apply(Math.Floor);
        public static DoubleMatrix Floor(DoubleMatrix x) => x.Apply(Math.Floor);
        public static DoubleVector Round(DoubleVector x, int decimals) => x.Apply(Rounding(decimals));
        public static DoubleMatrix Round(DoubleMatrix x, int decimals) => x.Apply(Rounding(decimals));

        // Complex to real, element by element
        public static DoubleVector Abs(DoubleComplexVector x) => Part(x, DoubleComplex.Norm);
        public static DoubleMatrix Abs(DoubleComplexMatrix x) => Part(x, DoubleComplex.Norm);
        public static DoubleVector Arg(DoubleComplexVector x) => Part(x, DoubleComplex.Arg);
        public static DoubleMatrix Arg(DoubleComplexMatrix x) => Part(x, DoubleComplex.Arg);
        public static DoubleVector Real(DoubleComplexVector x) => Part(x, c => c.Real);
        public static DoubleMatrix Real(DoubleComplexMatrix x) => Part(x, c => c.Real);
        public static DoubleVector Imag(DoubleComplexVector x) => Part(x, c => c.Imag);
        public static DoubleMatrix Imag(DoubleComplexMatrix x) => Part(x, c => c.Imag);

        // Reductions: a vector gives a scalar, a matrix one value per column
        public static double Sum(DoubleVector x) => x.data.Sum();
        public static DoubleComplex Sum(DoubleComplexVector x) => x.data.Aggregate(new DoubleComplex(), (s, c) => s + c);
        public static DoubleVector Sum(DoubleMatrix a) => PerColumn(a, Sum);
        public static DoubleComplexVector Sum(DoubleComplexMatrix a) =>
            new DoubleComplexVector(Elementwise.Build(1, a.Cols, (_, j) => Sum(a.Col(j))));
        public static double Product(DoubleVector x) => x.data.Aggregate(1.0, (p, v) => p * v);
        public static DoubleComplex Product(DoubleComplexVector x) => x.data.Aggregate(new DoubleComplex(1.0, 0.0), (p, c) => p * c);
        public static double MinValue(DoubleVector x) => x.data.Min();
        public static DoubleVector MinValue(DoubleMatrix a) => PerColumn(a, MinValue);
        public static double MaxValue(DoubleVector x) => x.data.Max();
        public static DoubleVector MaxValue(DoubleMatrix a) => PerColumn(a, MaxValue);
        public static double Mean(DoubleVector x) => x.data.Average();
        public static DoubleVector Mean(DoubleMatrix a) => PerColumn(a, Mean);
        public static DoubleVector Median(DoubleMatrix a) => PerColumn(a, Median);
        public static DoubleVector Variance(DoubleMatrix a) => PerColumn(a, Variance);

        public static double Median(DoubleVector x)
        {
            double[] s = Sort(x).data;
            int n = s.Length;
            if (n == 0)
            {
                throw new InvalidOperationException("The vector is empty.");
            }
            return n % 2 == 1 ? s[n / 2] : (s[n / 2 - 1] + s[n / 2]) / 2.0;
        }

        public static double Variance(DoubleVector x)
        {
            double mean = Mean(x);
            return x.data.Sum(v => (v - mean) * (v - mean)) / x.Length;
        }

        // Vectors
        public static DoubleVector Sort(DoubleVector x)
        {
            var sorted = new DoubleVector(x.data);
            Array.Sort(sorted.data);
            return sorted;
        }

        public static double Dot(DoubleVector x, DoubleVector y) => Sum(x * y);
        public static DoubleComplex Dot(DoubleComplexVector x, DoubleComplexVector y) => Sum(x * y);

        public static DoubleVector Cross(DoubleVector x, DoubleVector y)
        {
            if (x.Length != 3 || y.Length != 3)
            {
                throw new ArgumentException("The cross product needs two vectors of length 3.");
            }
            return new DoubleVector(new[] { x[1] * y[2] - x[2] * y[1], x[2] * y[0] - x[0] * y[2], x[0] * y[1] - x[1] * y[0] });
        }

        public static DoubleMatrix OuterProduct(DoubleVector x, DoubleVector y) =>
            new DoubleMatrix(x.Length, y.Length, Elementwise.Build(x.Length, y.Length, (i, j) => x[i] * y[j]));

        public static DoubleComplexMatrix OuterProduct(DoubleComplexVector x, DoubleComplexVector y) =>
            new DoubleComplexMatrix(x.Length, y.Length, Elementwise.Build(x.Length, y.Length, (i, j) => x[i] * y[j]));

        public static DoubleVector DoubleRandomVector(int n, double a, double b) => new DoubleVector(n).Apply(_ => Uniform(a, b));
        public static DoubleMatrix DoubleRandomMatrix(int m, int n, double a, double b) =>
            new DoubleMatrix(m, n, 0.0).Apply(_ => Uniform(a, b));

        // Matrices (the linear algebra is MathNet.Numerics' work)
        public static double Trace(DoubleMatrix a) => Enumerable.Range(0, Math.Min(a.Rows, a.Cols)).Sum(i => a[i, i]);
        public static DoubleComplex Trace(DoubleComplexMatrix a) =>
            Enumerable.Range(0, Math.Min(a.Rows, a.Cols)).Aggregate(new DoubleComplex(), (s, i) => s + a[i, i]);
        public static DoubleMatrix Transpose(DoubleMatrix a) =>
            new DoubleMatrix(a.Cols, a.Rows, Elementwise.Build(a.Cols, a.Rows, (i, j) => a[j, i]));
        public static DoubleComplexMatrix Transpose(DoubleComplexMatrix a) =>
            new DoubleComplexMatrix(a.Cols, a.Rows, Elementwise.Build(a.Cols, a.Rows, (i, j) => a[j, i]));
        public static DoubleMatrix Product(DoubleMatrix a, DoubleMatrix b) => FromMathNet(ToMathNet(a) * ToMathNet(b));
        public static DoubleComplexMatrix Product(DoubleComplexMatrix a, DoubleComplexMatrix b) => FromMathNet(ToMathNet(a) * ToMathNet(b));
        public static DoubleMatrix Inverse(DoubleMatrix a) => FromMathNet(ToMathNet(a).Inverse());
        public static DoubleComplexMatrix Inverse(DoubleComplexMatrix a) => FromMathNet(ToMathNet(a).Inverse());
        public static DoubleMatrix PseudoInverse(DoubleMatrix a) => FromMathNet(ToMathNet(a).PseudoInverse());
        public static DoubleComplexMatrix PseudoInverse(DoubleComplexMatrix a) => FromMathNet(ToMathNet(a).PseudoInverse());
        public static double Determinant(DoubleMatrix a) => ToMathNet(a).Determinant();
        public static DoubleComplex Determinant(DoubleComplexMatrix a) => DoubleComplex.From(ToMathNet(a).Determinant());
        /// <summary>
        /// The norm argument is ignored here, so both overloads always use the one-norm, whereas
        /// NMath computes the condition number in the norm it is passed.
        /// </summary>
        public static double ConditionNumber(DoubleMatrix a, NormType norm) => OneNormCondition(ToMathNet(a));
        public static double ConditionNumber(DoubleComplexMatrix a, NormType norm) => OneNormCondition(ToMathNet(a));

        private static DoubleComplex Via(Func<Complex, Complex> f, DoubleComplex x) => DoubleComplex.From(f(x.ToComplex()));

        private static Func<double, double> Rounding(int decimals) => v => Math.Round(v, decimals, MidpointRounding.AwayFromZero);

        private static DoubleVector Part(DoubleComplexVector x, Converter<DoubleComplex, double> f) =>
            new DoubleVector(Array.ConvertAll(x.data, f));

        private static DoubleMatrix Part(DoubleComplexMatrix x, Converter<DoubleComplex, double> f) =>
            new DoubleMatrix(x.Rows, x.Cols, Array.ConvertAll(x.data, f));

        private static DoubleVector PerColumn(DoubleMatrix a, Func<DoubleVector, double> f) =>
            new DoubleVector(Elementwise.Build(1, a.Cols, (_, j) => f(a.Col(j))));

        private static double Uniform(double a, double b) => a + (b - a) * Random.Shared.NextDouble();

        private static Matrix<double> ToMathNet(DoubleMatrix a) => Matrix<double>.Build.Dense(a.Rows, a.Cols, (i, j) => a[i, j]);

        private static Matrix<Complex> ToMathNet(DoubleComplexMatrix a) =>
            Matrix<Complex>.Build.Dense(a.Rows, a.Cols, (i, j) => a[i, j].ToComplex());

        private static DoubleMatrix FromMathNet(Matrix<double> m) => new DoubleMatrix(m.RowCount, m.ColumnCount, m.ToRowMajorArray());

        private static DoubleComplexMatrix FromMathNet(Matrix<Complex> m) =>
            new DoubleComplexMatrix(m.RowCount, m.ColumnCount, Array.ConvertAll(m.ToRowMajorArray(), DoubleComplex.From));

        // ‖A‖₁·‖A⁻¹‖₁ with the one-norm (largest absolute column sum), the only NormType called.
        private static double OneNormCondition<T>(Matrix<T> m) where T : struct, IEquatable<T>, IFormattable =>
            m.L1Norm() * m.Inverse().L1Norm();
    }
}
