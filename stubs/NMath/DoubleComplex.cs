// Stand-in for CenterSpace NMath (not available here): written from this library's calls.
using System;
using System.Globalization;
using System.Numerics;

namespace CenterSpace.NMath.Core
{
    public readonly struct DoubleComplex
    {
        public DoubleComplex(double real, double imag)
        {
            Real = real;
            Imag = imag;
        }

        public double Real { get; }

        public double Imag { get; }

        public static double Norm(DoubleComplex c) => Complex.Abs(c.ToComplex());

        public static double Arg(DoubleComplex c) => Math.Atan2(c.Imag, c.Real);

        public static implicit operator DoubleComplex(double x) => new DoubleComplex(x, 0.0);

        public static DoubleComplex operator +(DoubleComplex a, DoubleComplex b) => new DoubleComplex(a.Real + b.Real, a.Imag + b.Imag);

        public static DoubleComplex operator -(DoubleComplex a, DoubleComplex b) => new DoubleComplex(a.Real - b.Real, a.Imag - b.Imag);

        public static DoubleComplex operator *(DoubleComplex a, DoubleComplex b) => From(a.ToComplex() * b.ToComplex());

        public static DoubleComplex operator /(DoubleComplex a, DoubleComplex b) => From(a.ToComplex() / b.ToComplex());

        public override string ToString()
        {
            string sign = Imag < 0.0 ? "-" : "+";
            return Real.ToString(CultureInfo.InvariantCulture) + sign + Math.Abs(Imag).ToString(CultureInfo.InvariantCulture) + "i";
        }

        internal Complex ToComplex() => new Complex(Real, Imag);

        internal static DoubleComplex From(Complex c) => new DoubleComplex(c.Real, c.Imaginary);
    }
}
