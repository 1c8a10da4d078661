// Stand-in for CenterSpace NMath (not available here): written from this library's calls.
using System;
using System.Linq;

namespace CenterSpace.NMath.Core
{
    public class DoubleMatrix
    {
        internal readonly double[] data;

        public DoubleMatrix(int m, int n, double x) : this(m, n, new double[m * n])
        {
            Array.Fill(data, x);
        }

        internal DoubleMatrix(int m, int n, double[] values)
        {
            Rows = m;
            Cols = n;
            data = values;
        }

        public int Rows { get; }

        public int Cols { get; }

        public double this[int i, int j]
        {
            get => data[Elementwise.Index(i, j, Rows, Cols)];
            set => data[Elementwise.Index(i, j, Rows, Cols)] = value;
        }

        public DoubleVector Row(int i) => new DoubleVector(Elementwise.Build(1, Cols, (_, j) => this[i, j]));

        public DoubleVector Col(int j) => new DoubleVector(Elementwise.Build(Rows, 1, (i, _) => this[i, j]));

        public DoubleMatrix Apply(Func<double, double> f) => new DoubleMatrix(Rows, Cols, Array.ConvertAll(data, f.Invoke));

        public DoubleMatrix Apply(Func<double, double, double> f, DoubleMatrix b) =>
            new DoubleMatrix(Rows, Cols, Elementwise.Zip(data, b.data, f, Rows == b.Rows && Cols == b.Cols));

        public double FrobeniusNorm() => new DoubleVector(data).TwoNorm();

        public override string ToString() => Elementwise.Format(Enumerable.Range(0, Rows).Select(Row));

        public static DoubleMatrix operator -(DoubleMatrix a) => a.Apply(x => -x);
        public static DoubleMatrix operator +(DoubleMatrix a, DoubleMatrix b) => a.Apply((x, y) => x + y, b);
        public static DoubleMatrix operator +(DoubleMatrix a, double s) => a.Apply(x => x + s);
        public static DoubleMatrix operator +(double s, DoubleMatrix a) => a.Apply(x => s + x);
        public static DoubleMatrix operator -(DoubleMatrix a, DoubleMatrix b) => a.Apply((x, y) => x - y, b);
        public static DoubleMatrix operator -(DoubleMatrix a, double s) => a.Apply(x => x - s);
        public static DoubleMatrix operator -(double s, DoubleMatrix a) => a.Apply(x => s - x);
        public static DoubleMatrix operator *(DoubleMatrix a, DoubleMatrix b) => a.Apply((x, y) => x * y, b);
        public static DoubleMatrix operator *(DoubleMatrix a, double s) => a.Apply(x => x * s);
        public static DoubleMatrix operator *(double s, DoubleMatrix a) => a.Apply(x => s * x);
        public static DoubleMatrix operator /(DoubleMatrix a, DoubleMatrix b) => a.Apply((x, y) => x / y, b);
        public static DoubleMatrix operator /(DoubleMatrix a, double s) => a.Apply(x => x / s);
        public static DoubleMatrix operator /(double s, DoubleMatrix a) => a.Apply(x => s / x);
    }

    public class DoubleComplexMatrix
    {
        internal readonly DoubleComplex[] data;

        public DoubleComplexMatrix(int m, int n, DoubleComplex c) : this(m, n, new DoubleComplex[m * n])
        {
            Array.Fill(data, c);
        }

        internal DoubleComplexMatrix(int m, int n, DoubleComplex[] values)
        {
            Rows = m;
            Cols = n;
            data = values;
        }

        public int Rows { get; }

        public int Cols { get; }

        public DoubleComplex this[int i, int j]
        {
            get => data[Elementwise.Index(i, j, Rows, Cols)];
            set => data[Elementwise.Index(i, j, Rows, Cols)] = value;
        }

        public DoubleComplexVector Row(int i) => new DoubleComplexVector(Elementwise.Build(1, Cols, (_, j) => this[i, j]));

        public DoubleComplexVector Col(int j) => new DoubleComplexVector(Elementwise.Build(Rows, 1, (i, _) => this[i, j]));

        public DoubleComplexMatrix Apply(Func<DoubleComplex, DoubleComplex> f) =>
            new DoubleComplexMatrix(Rows, Cols, Array.ConvertAll(data, f.Invoke));

        public DoubleComplexMatrix Apply(Func<DoubleComplex, DoubleComplex, DoubleComplex> f, DoubleComplexMatrix b) =>
            new DoubleComplexMatrix(Rows, Cols, Elementwise.Zip(data, b.data, f, Rows == b.Rows && Cols == b.Cols));

        public double FrobeniusNorm() => new DoubleComplexVector(data).TwoNorm();

        public override string ToString() => Elementwise.Format(Enumerable.Range(0, Rows).Select(Row));

        public static explicit operator DoubleComplexMatrix(DoubleMatrix a) =>
            new DoubleComplexMatrix(a.Rows, a.Cols, Array.ConvertAll(a.data, v => new DoubleComplex(v, 0.0)));

        public static DoubleComplexMatrix operator -(DoubleComplexMatrix a) => a.Apply(x => new DoubleComplex(-x.Real, -x.Imag));
        public static DoubleComplexMatrix operator +(DoubleComplexMatrix a, DoubleComplexMatrix b) => a.Apply((x, y) => x + y, b);
        public static DoubleComplexMatrix operator +(DoubleComplexMatrix a, DoubleComplex s) => a.Apply(x => x + s);
        public static DoubleComplexMatrix operator +(DoubleComplex s, DoubleComplexMatrix a) => a.Apply(x => s + x);
        public static DoubleComplexMatrix operator -(DoubleComplexMatrix a, DoubleComplexMatrix b) => a.Apply((x, y) => x - y, b);
        public static DoubleComplexMatrix operator -(DoubleComplexMatrix a, DoubleComplex s) => a.Apply(x => x - s);
        public static DoubleComplexMatrix operator -(DoubleComplex s, DoubleComplexMatrix a) => a.Apply(x => s - x);
        public static DoubleComplexMatrix operator *(DoubleComplexMatrix a, DoubleComplexMatrix b) => a.Apply((x, y) => x * y, b);
        public static DoubleComplexMatrix operator *(DoubleComplexMatrix a, DoubleComplex s) => a.Apply(x => x * s);
        public static DoubleComplexMatrix operator *(DoubleComplex s, DoubleComplexMatrix a) => a.Apply(x => s * x);
        public static DoubleComplexMatrix operator /(DoubleComplexMatrix a, DoubleComplexMatrix b) => a.Apply((x, y) => x / y, b);
        public static DoubleComplexMatrix operator /(DoubleComplexMatrix a, DoubleComplex s) => a.Apply(x => x / s);
        public static DoubleComplexMatrix operator /(DoubleComplex s, DoubleComplexMatrix a) => a.Apply(x => s / x);
        public static DoubleComplexMatrix operator /(DoubleComplexMatrix a, DoubleMatrix b) => a / (DoubleComplexMatrix)b;
    }
}
