// Stand-in for the ANALYTICS formula engine (not available here): written from this library's calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Analytics
{
    /// <summary>
    /// The operators of the formula syntax.
    /// </summary>
    public enum OperatorType
    {
        Add, Subtract, Multiply, Divide, Power, DotProduct, Approximately,
        Negative, Root, Absolute, Sum, Product, Determinant, Conjugate, Factorial, Transpose
    }

    public enum BinaryOperationType
    {
        DotProduct
    }

    public static class Symbols
    {
        public static readonly string UnitString = "1";
        public static readonly string EulerString = "E";
        public static readonly string Exponent = "exp";
        public static readonly string NullValue = "null";
        public static readonly string AssignementOperator = "=";
        public static readonly string NotDefinedSign = String.Empty;
        public static readonly string SubscriptDigits = "₀₁₂₃₄₅₆₇₈₉";
        public static readonly string GreekLetterrs = "ΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡΣΤΥΦΧΨΩαβγδεζηθικλμνξοπρστυφχψω";
    }

    public static class Constants
    {
        public static readonly double RealEqualityPrecision = 1e-12;
    }

    public static class Utilities
    {
        private static readonly Dictionary<OperatorType, string> signs = new Dictionary<OperatorType, string>
        {
            { OperatorType.Add, "+" }, { OperatorType.Subtract, "-" }, { OperatorType.Multiply, "*" },
            { OperatorType.Divide, "/" }, { OperatorType.Power, "^" }, { OperatorType.DotProduct, "·" },
            { OperatorType.Approximately, "≈" }, { OperatorType.Negative, "-" }, { OperatorType.Root, "√" },
            { OperatorType.Absolute, "|" }, { OperatorType.Sum, "∑" }, { OperatorType.Product, "∏" },
            { OperatorType.Determinant, "Δ" }, { OperatorType.Conjugate, "~" }, { OperatorType.Factorial, "!" },
            { OperatorType.Transpose, "'" }
        };

        public static string GetOperatorSign(OperatorType type)
        {
            return signs[type];
        }

        public static int SafeArrayLength(Array a)
        {
            return a == null ? 0 : a.Length;
        }

        public static string SafeToString(object value)
        {
            return value == null ? Symbols.NullValue : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True when either type is assignable from the other.
        /// </summary>
        public static bool TypeCompatible(Type t1, Type t2)
        {
            return t1.IsAssignableFrom(t2) || t2.IsAssignableFrom(t1);
        }

        public static void CheckIntegerArgument(double value, string name)
        {
            if (value != Math.Round(value))
                throw new ArgumentException(name + ": " + value.ToString(CultureInfo.InvariantCulture) + " is not an integer.");
        }

        public static void CheckNonnegativeArgument(double value, string name)
        {
            if (value < 0)
                throw new ArgumentException(name + ": " + value.ToString(CultureInfo.InvariantCulture) + " is negative.");
        }
    }

    public class ArgumentCountException : ArgumentException
    {
        public ArgumentCountException(int expected, int actual)
            : base("Expected " + expected + " argument(s), got " + actual + ".")
        {
        }
    }

    public class ArgumentTypeException : ArgumentException
    {
        public ArgumentTypeException(Type expected, Type actual)
            : base("Expected type " + expected + ", got " + actual + ".")
        {
        }
    }

    public class VariableValueTypeException : ArgumentTypeException
    {
        public VariableValueTypeException(Type expected, Type actual)
            : base(expected, actual)
        {
        }
    }
}

namespace Mathematics
{
    public enum ValueType { Scalar, Vector }

    public enum LinearityType { Linear, NonLinear }

    public enum Indexing { Positive, Negative, Mixed }

    public enum Evenness { Even, Odd }

    public static class Functions
    {
        public static double Factorial(int n)
        {
            double f = 1;
            for (int i = 2; i <= n; i++)
                f *= i;
            return f;
        }
    }
}

namespace NRTE
{
    public static class ClassFinder
    {
        public static object InstantiateClass(Type t)
        {
            return Activator.CreateInstance(t);
        }
    }
}
