/*
 * Wraps NMath complex math as named functions of the Analytics formula engine. Each class derives
 * from a generic base whose type arguments state the argument type, any parameter types and the
 * result type. Each class then overrides Func to compute the value and GetName to give the name
 * formulas use. Re, Im, abs and arg return double, so they leave the complex domain, while the
 * rest stay complex. The last two classes build complex vectors and matrices filled with one
 * value, from integer sizes.
 */
using Analytics.Functions;
using CenterSpace.NMath.Core;
using System;

namespace NMathAnalytics.Evaluation
{
    public class ComplexRe :
        GenericSimpleFunction<DoubleComplex, double>
    {
        /// <summary>
        /// Only the real part is kept, so 3+4i gives 3.
        /// </summary>
        protected override double Func(DoubleComplex x)
        {
            return x.Real;
        }

        protected override string GetName()
        {
            return "Re";
        }
    }

    public class ComplexIm :
        GenericSimpleFunction<DoubleComplex, double>
    {
        protected override double Func(DoubleComplex x)
        {
            return x.Imag;
        }

        protected override string GetName()
        {
            return "Im";
        }
    }

    public class ComplexAbs :
        GenericSimpleFunction<DoubleComplex, double>
    {
        protected override double Func(DoubleComplex x)
        {
            return DoubleComplex.Norm(x);
        }

        protected override string GetName()
        {
            return "abs";
        }
    }

    public class ComplexSqrt :
        GenericSimpleFunction<DoubleComplex, DoubleComplex>
    {
        protected override DoubleComplex Func(DoubleComplex x)
        {
            return NMathFunctions.Sqrt(x);
        }

        protected override string GetName()
        {
            return "sqrt";
        }
    }

	public class ComplexConj :
		GenericSimpleFunction<DoubleComplex, DoubleComplex>
	{
		protected override DoubleComplex Func (DoubleComplex x)
		{
			return NMathFunctions.Conj(x);
		}

		protected override string GetName ()
		{
			return "conj";
		}
	}

	public class ComplexArg :
		GenericSimpleFunction<DoubleComplex, double>
	{
		protected override double Func (DoubleComplex x)
		{
			// DoubleComplex.Arg gives the angle of x in radians, e.g. i gives π/2.
			return DoubleComplex.Arg(x);
		}

		protected override string GetName ()
		{
			return "arg";
		}
	}

    public class ComplexExp :
		GenericSimpleFunction<DoubleComplex, DoubleComplex>
    {
        protected override DoubleComplex Func(DoubleComplex x)
        {
            return NMathFunctions.Exp(x);
        }

        protected override string GetName()
        {
            // The name is read from Analytics.Symbols.Exponent rather than written here, so it
            // follows that symbol.
            return Analytics.Symbols.Exponent;
        }
    }

	public class ComplexSin : 
		GenericSimpleFunction<DoubleComplex, DoubleComplex>
	{
		protected override DoubleComplex Func (DoubleComplex x)
		{
			return NMathFunctions.Sin(x);
		}

		protected override string GetName ()
		{
			return "sin";
		}
	}

	public class ComplexCos : 
		GenericSimpleFunction<DoubleComplex, DoubleComplex>
	{
		protected override DoubleComplex Func (DoubleComplex x)
		{
			return NMathFunctions.Cos(x);
		}

		protected override string GetName ()
		{
			return "cos";
		}
	}

	public class ComplexTan : 
		GenericSimpleFunction<DoubleComplex, DoubleComplex>
	{
		protected override DoubleComplex Func (DoubleComplex x)
		{
			return NMathFunctions.Tan(x);
		}

		protected override string GetName ()
		{
			return "tan";
		}
	}

	public class ComplexSinH :
		GenericSimpleFunction<DoubleComplex, DoubleComplex>
    {
        protected override DoubleComplex Func(DoubleComplex x)
        {
            return NMathFunctions.Sinh(x);
        }

        protected override string GetName()
        {
            return "sinh";
        }
    }

    public class ComplexCosH :
        GenericSimpleFunction<DoubleComplex, DoubleComplex>
    {
        protected override DoubleComplex Func(DoubleComplex x)
        {
            return NMathFunctions.Cosh(x);
        }

        protected override string GetName()
        {
            return "cosh";
        }
    }

    public class ComplexTanH :
        GenericSimpleFunction<DoubleComplex, DoubleComplex>
    {
        protected override DoubleComplex Func(DoubleComplex x)
        {
            return NMathFunctions.Tanh(x);
        }

        protected override string GetName()
        {
            return "tanh";
        }
    }

    public class ComplexArctan :
        GenericSimpleFunction<DoubleComplex, DoubleComplex>
    {
        protected override DoubleComplex Func(DoubleComplex x)
        {
            return NMathFunctions.Atan(x);
        }

        protected override string GetName()
        {
            return "arctan";
        }
    }

	public class ComplexLg :
		GenericSimpleFunction<DoubleComplex, DoubleComplex>
	{
		protected override DoubleComplex Func (DoubleComplex x)
		{
			// Change of base: ln x over the real ln 10, e.g. x = 100 gives 4.605 / 2.303 = 2; the
			// divisor is a double, so a DoubleComplex is scaled by a real.
			return NMathFunctions.Log(x) / NMathFunctions.Log(10d);
		}

		protected override string GetName ()
		{
			return "lg";
		}
	}

	public class ComplexLb :
		GenericSimpleFunction<DoubleComplex, DoubleComplex>
	{
		protected override DoubleComplex Func (DoubleComplex x)
		{
			// Same change of base with ln 2: x = 8 gives 2.079 / 0.693 = 3.
			return NMathFunctions.Log(x) / NMathFunctions.Log(2d);
		}

		protected override string GetName ()
		{
			return "lb";
		}
	}

	public class ComplexLn : 
		GenericSimpleFunction<DoubleComplex, DoubleComplex>
	{
		protected override DoubleComplex Func (DoubleComplex x)
		{
			return NMathFunctions.Log(x);
		}

		protected override string GetName ()
		{
			return "ln";
		}
	}

	/// <summary>
	/// The base is the parameter p and the argument is x; the result is ln x / ln p with both
	/// logarithms complex, e.g. p = 2, x = 8 gives 3.
	/// </summary>
	public class ComplexLog : 
	GenericParametricFunction<DoubleComplex, DoubleComplex, DoubleComplex>
	{
		protected override DoubleComplex Func (DoubleComplex p, DoubleComplex x)
		{
			return NMathFunctions.Log(x) / NMathFunctions.Log(p);
		}

		protected override string GetName ()
		{
			return "log";
		}
	}

    /// <summary>
    /// Shares the name log with ComplexLog and ComplexRealLog; the three differ only in which of
    /// base and argument is real, as their generic type arguments state.
    /// </summary>
    public class RealComplexLog :
    GenericParametricFunction<double, DoubleComplex, DoubleComplex>
    {
        protected override DoubleComplex Func(double p, DoubleComplex x)
        {
            // p is a double here, so ln p is a real logarithm and only the argument is taken in
            // the complex domain.
            return NMathFunctions.Log(x) / NMathFunctions.Log(p);
        }

        protected override string GetName()
        {
            return "log";
        }
    }

    public class ComplexRealLog :
    GenericParametricFunction<DoubleComplex, double, DoubleComplex>
    {
        protected override DoubleComplex Func(DoubleComplex p, double x)
        {
            // The real argument is widened to x + 0i before the logarithm, so a negative x such as
            // -1 gets the complex value iπ before the division by the complex ln p.
            return NMathFunctions.Log(new DoubleComplex(x, 0)) / NMathFunctions.Log(p);
        }

        protected override string GetName()
        {
            return "log";
        }
    }

    // Multivariate function creators.
    public class ComplexVectorCreate :
        GenericParametricFunction<double, DoubleComplex, BaseArray<DoubleComplexVector>>
    {
        /// <summary>
        /// p is the length and x is the value put in every element.
        /// </summary>
        protected override BaseArray<DoubleComplexVector> Func(double p, DoubleComplex x)
        {
            // The check runs before the (int) cast because that cast truncates toward zero and
            // would turn 2.5 into 2.
            Analytics.Utilities.CheckIntegerArgument(p, Name);
            int size = (int)p;
            // Every element starts as x: p = 3, x = 1+2i gives [1+2i, 1+2i, 1+2i].
            DoubleComplexVector v = new DoubleComplexVector(size, x);
            // Wrapped as ComplexVector so the result has the BaseArray<DoubleComplexVector> type
            // the base class declares.
            return new ComplexVector(v);
        }

        protected override string GetName()
        {
            return "Vector";
        }
    }

    public class ComplexMatrixCreate :
        GenericBiparametricFunction<double, double, DoubleComplex, BaseArray<DoubleComplexMatrix>>
    {
        protected override string GetName()
        {
            return "Matrix";
        }

        /// <summary>
        /// p1 is the row count, p2 is the column count, and x fills every entry: p1 = 2, p2 = 3
        /// gives a 2-by-3 matrix of x.
        /// </summary>
        protected override BaseArray<DoubleComplexMatrix> Func(double p1, double p2, DoubleComplex x)
        {
            // Both sizes are checked before their casts, for the same truncation reason as in
            // ComplexVectorCreate.
            Analytics.Utilities.CheckIntegerArgument(p1, Name);
            Analytics.Utilities.CheckIntegerArgument(p2, Name);
            int rows = (int)p1;
            int columns = (int)p2;
            DoubleComplexMatrix m = new DoubleComplexMatrix(rows, columns, x);
            return new ComplexMatrix(m);
        }
    }
}
