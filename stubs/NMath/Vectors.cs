// Stand-in for CenterSpace NMath (not available here): written from this library's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CenterSpace.NMath.Core
{
    public class DoubleVector
    {
        internal readonly double[] data;

        public DoubleVector() : this(0)
        {
        }

        public DoubleVector(int n)
        {
            data = new double[n];
        }

        public DoubleVector(int n, double x) : this(n)
        {
            Array.Fill(data, x);
        }

        public DoubleVector(double[] values)
        {
            data = (double[])values.Clone();
        }

        public int Length => data.Length;

        public double this[int i]
        {
            get => data[i];
            set => data[i] = value;
        }

        public DoubleVector Apply(Func<double, double> f) => new DoubleVector(Array.ConvertAll(data, f.Invoke));

        public DoubleVector Apply(Func<double, double, double> f, DoubleVector y) =>
            new DoubleVector(Elementwise.Zip(data, y.data, f, Length == y.Length));

        public DoubleVector Reverse() => new DoubleVector(Enumerable.Reverse(data).ToArray());

        public double TwoNorm() => Math.Sqrt(data.Sum(v => v * v));

        public override string ToString() => Elementwise.Format(data);

        public static DoubleVector operator -(DoubleVector a) => a.Apply(x => -x);
        public static DoubleVector operator +(DoubleVector a, DoubleVector b) => a.Apply((x, y) => x + y, b);
        public static DoubleVector operator +(DoubleVector a, double s) => a.Apply(x => x + s);
        public static DoubleVector operator +(double s, DoubleVector a) => a.Apply(x => s + x);
        public static DoubleVector operator -(DoubleVector a, DoubleVector b) => a.Apply((x, y) => x - y, b);
        public static DoubleVector operator -(DoubleVector a, double s) => a.Apply(x => x - s);
        public static DoubleVector operator -(double s, DoubleVector a) => a.Apply(x => s - x);
        public static DoubleVector operator *(DoubleVector a, DoubleVector b) => a.Apply((x, y) => x * y, b);
        public static DoubleVector operator *(DoubleVector a, double s) => a.Apply(x => x * s);
        public static DoubleVector operator *(double s, DoubleVector a) => a.Apply(x => s * x);
        public static DoubleVector operator /(DoubleVector a, DoubleVector b) => a.Apply((x, y) => x / y, b);
        public static DoubleVector operator /(DoubleVector a, double s) => a.Apply(x => x / s);
        public static DoubleVector operator /(double s, DoubleVector a) => a.Apply(x => s / x);
        public static DoubleComplexVector operator *(DoubleComplex s, DoubleVector a) => s * (DoubleComplexVector)a;
        public static DoubleComplexVector operator *(DoubleVector a, DoubleComplex s) => (DoubleComplexVector)a * s;
    }

    public class DoubleComplexVector
    {
        internal readonly DoubleComplex[] data;

        public DoubleComplexVector(int n, DoubleComplex c) : this(new DoubleComplex[n])
        {
            Array.Fill(data, c);
        }

        internal DoubleComplexVector(DoubleComplex[] values)
        {
            data = values;
        }

        public int Length => data.Length;

        public DoubleComplex this[int i]
        {
            get => data[i];
            set => data[i] = value;
        }

        public DoubleComplexVector Apply(Func<DoubleComplex, DoubleComplex> f) =>
            new DoubleComplexVector(Array.ConvertAll(data, f.Invoke));

        public DoubleComplexVector Apply(Func<DoubleComplex, DoubleComplex, DoubleComplex> f, DoubleComplexVector y) =>
            new DoubleComplexVector(Elementwise.Zip(data, y.data, f, Length == y.Length));

        public DoubleComplexVector Reverse() => new DoubleComplexVector(Enumerable.Reverse(data).ToArray());

        public double TwoNorm() => Math.Sqrt(data.Sum(c => c.Real * c.Real + c.Imag * c.Imag));

        public override string ToString() => Elementwise.Format(data);

        public static explicit operator DoubleComplexVector(DoubleVector x) =>
            new DoubleComplexVector(Array.ConvertAll(x.data, v => new DoubleComplex(v, 0.0)));

        public static DoubleComplexVector operator -(DoubleComplexVector a) => a.Apply(x => new DoubleComplex(-x.Real, -x.Imag));
        public static DoubleComplexVector operator +(DoubleComplexVector a, DoubleComplexVector b) => a.Apply((x, y) => x + y, b);
        public static DoubleComplexVector operator +(DoubleComplexVector a, DoubleComplex s) => a.Apply(x => x + s);
        public static DoubleComplexVector operator +(DoubleComplex s, DoubleComplexVector a) => a.Apply(x => s + x);
        public static DoubleComplexVector operator -(DoubleComplexVector a, DoubleComplexVector b) => a.Apply((x, y) => x - y, b);
        public static DoubleComplexVector operator -(DoubleComplexVector a, DoubleComplex s) => a.Apply(x => x - s);
        public static DoubleComplexVector operator -(DoubleComplex s, DoubleComplexVector a) => a.Apply(x => s - x);
        public static DoubleComplexVector operator *(DoubleComplexVector a, DoubleComplexVector b) => a.Apply((x, y) => x * y, b);
        public static DoubleComplexVector operator *(DoubleComplexVector a, DoubleComplex s) => a.Apply(x => x * s);
        public static DoubleComplexVector operator *(DoubleComplex s, DoubleComplexVector a) => a.Apply(x => s * x);
        public static DoubleComplexVector operator /(DoubleComplexVector a, DoubleComplexVector b) => a.Apply((x, y) => x / y, b);
        public static DoubleComplexVector operator /(DoubleComplexVector a, DoubleComplex s) => a.Apply(x => x / s);
        public static DoubleComplexVector operator /(DoubleComplex s, DoubleComplexVector a) => a.Apply(x => s / x);
        public static DoubleComplexVector operator /(DoubleComplexVector a, DoubleVector b) => a / (DoubleComplexVector)b;
    }

    // Element-wise work shared by the four array types (matrices are kept row by row in one array).
    internal static class Elementwise
    {
        public static R[] Zip<A, B, R>(A[] a, B[] b, Func<A, B, R> f, bool sameShape)
        {
            // Arrays of different lengths throw a plain ArgumentException in this stub, unlike
            // NMath, whose vector operators throw its own MismatchedSizeException for vectors of
            // different lengths.
            if (!sameShape)
            {
                throw new ArgumentException("The arrays differ in size.");
            }

            var result = new R[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                result[i] = f(a[i], b[i]);
            }
            return result;
        }

        public static T[] Build<T>(int rows, int cols, Func<int, int, T> f)
        {
            var result = new T[rows * cols];
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    result[i * cols + j] = f(i, j);
                }
            }
            return result;
        }

        public static int Index(int i, int j, int rows, int cols)
        {
            if (i < 0 || i >= rows || j < 0 || j >= cols)
            {
                throw new IndexOutOfRangeException();
            }
            return i * cols + j;
        }

        public static string Format<T>(IEnumerable<T> items) =>
            "[" + string.Join(" ", items.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture))) + "]";
    }
}
