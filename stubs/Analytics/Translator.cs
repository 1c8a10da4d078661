// Stand-in for the ANALYTICS formula engine (not available here): written from this library's calls.
using System;
using System.Collections.Generic;
using System.Linq;

using Analytics.Formulae;
using Analytics.Functions;
using Analytics.Operators;
using Analytics.Syntactic;
using Analytics.Variables;

namespace Analytics
{
    /// <summary>
    /// The operators and functions a translator resolves formulas against.
    /// </summary>
    public class OperationSet
    {
        public readonly List<Operator> Operators = new List<Operator>();
        public readonly List<Function> Functions = new List<Function>();

        internal Operator FindOperator(OperatorType type, params Type[] types)
        {
            Operator found = Match(Operators.Where(o => o.OperatorType == type), o => o.OperandTypes, types);
            if (found == null)
                throw new InvalidOperationException("No operator " + Utilities.GetOperatorSign(type) + " for " + Names(types) + ".");
            return found;
        }

        internal Function FindFunction(string name, Type[] parameterTypes, Type[] argumentTypes)
        {
            Function found = Match(
                Functions.Where(f => f.Name == name && f.ParameterTypes.Length == parameterTypes.Length),
                f => f.ParameterTypes.Concat(f.ArgumentTypes).ToArray(), parameterTypes.Concat(argumentTypes).ToArray());
            if (found == null)
                throw new InvalidOperationException("No function " + name + " for " + Names(parameterTypes.Concat(argumentTypes)) + ".");
            return found;
        }

        /// <summary>
        /// The candidate whose signature equals the types, else the first one compatible with them.
        /// </summary>
        private static T Match<T>(IEnumerable<T> candidates, Func<T, Type[]> signature, Type[] types) where T : class
        {
            List<T> compatible = candidates.Where(c => signature(c).Length == types.Length &&
                signature(c).Zip(types, Utilities.TypeCompatible).All(b => b)).ToList();
            return compatible.FirstOrDefault(c => signature(c).SequenceEqual(types)) ?? compatible.FirstOrDefault();
        }

        private static string Names(IEnumerable<Type> types)
        {
            return "(" + String.Join(", ", types.Select(t => t.Name)) + ")";
        }
    }

    /// <summary>
    /// Holds variables and operations, builds formulas and symbolic derivatives.
    /// </summary>
    public class Translator
    {
        protected OperationSet operations;
        private readonly Dictionary<string, Variable> variables = new Dictionary<string, Variable>();

        public Translator()
        {
            RecreateOperations();
        }

        /// <summary>
        /// Fills the built-in real scalar operators and functions.
        /// </summary>
        protected virtual void RecreateOperations()
        {
            operations = new OperationSet();
            List<Operator> o = operations.Operators;
            o.Add(new GenericRuntimeBinaryOperator<double, double, double>(OperatorType.Add, (a, b) => a + b));
            o.Add(new GenericRuntimeBinaryOperator<double, double, double>(OperatorType.Subtract, (a, b) => a - b));
            o.Add(new GenericRuntimeBinaryOperator<double, double, double>(OperatorType.Multiply, (a, b) => a * b));
            o.Add(new GenericRuntimeBinaryOperator<double, double, double>(OperatorType.Divide, (a, b) => a / b));
            o.Add(new GenericRuntimeBinaryOperator<double, double, double>(OperatorType.Power, Math.Pow));
            o.Add(new GenericRuntimeBinaryOperator<double, double, bool>(OperatorType.Approximately,
                (a, b) => Math.Abs(a - b) <= Constants.RealEqualityPrecision));
            o.Add(new GenericRuntimeUnaryOperator<double, double>(OperatorType.Negative, a => -a));
            o.Add(new GenericRuntimeUnaryOperator<double, double>(OperatorType.Root, Math.Sqrt));
            o.Add(new GenericRuntimeUnaryOperator<double, double>(OperatorType.Absolute, Math.Abs));
            o.Add(new GenericRuntimeUnaryOperator<double, double>(OperatorType.Factorial, a =>
            {
                Utilities.CheckIntegerArgument(a, "!");
                Utilities.CheckNonnegativeArgument(a, "!");
                return Mathematics.Functions.Factorial((int)a);
            }));

            var functions = new Dictionary<string, Func<double, double>>
            {
                { "sin", Math.Sin }, { "cos", Math.Cos }, { "tan", Math.Tan },
                { "sinh", Math.Sinh }, { "cosh", Math.Cosh }, { "tanh", Math.Tanh },
                { "arcsin", Math.Asin }, { "arccos", Math.Acos }, { "arctan", Math.Atan },
                { Symbols.Exponent, Math.Exp }, { "ln", Math.Log }, { "lg", Math.Log10 }, { "lb", Math.Log2 },
                { "sqrt", Math.Sqrt }, { "abs", Math.Abs }, { "ceil", Math.Ceiling }, { "floor", Math.Floor },
                { "round", x => Math.Round(x, MidpointRounding.AwayFromZero) }, { "sign", x => Math.Sign(x) }
            };
            foreach (KeyValuePair<string, Func<double, double>> f in functions)
                operations.Functions.Add(new RealFunction(f.Key, f.Value));
            operations.Functions.Add(new RealLogarithm());
        }

        public void Add(Variable v)
        {
            variables[v.Name] = v;
        }

        public void Add(string name, double value)
        {
            Add(new RealVariable(name, value));
        }

        public Dictionary<string, Variable> Variables
        {
            get { return variables; }
        }

        internal OperationSet Operations
        {
            get { return operations; }
        }

        /// <summary>
        /// Resolves every operator and call of the text against the variables and operations.
        /// </summary>
        public Formula BuildFormula(string text)
        {
            var resolved = BaseExpression.Build(text).Resolve(this);
            return new Formula(resolved.Type, resolved.Value);
        }

        /// <summary>
        /// The symbolic derivative of the text with respect to the named variable, lightly simplified.
        /// </summary>
        public string Derivative(string text, string name)
        {
            return BaseExpression.Build(text).Derive(name).Reconstruct();
        }

        private sealed class RealFunction : GenericSimpleFunction<double, double>
        {
            private readonly string name;
            private readonly Func<double, double> f;

            public RealFunction(string name, Func<double, double> f)
            {
                this.name = name;
                this.f = f;
            }

            protected override string GetName()
            {
                return name;
            }

            protected override double Func(double x)
            {
                return f(x);
            }
        }

        private sealed class RealLogarithm : GenericParametricFunction<double, double, double>
        {
            protected override string GetName()
            {
                return "log";
            }

            protected override double Func(double b, double x)
            {
                return Math.Log(x) / Math.Log(b);
            }
        }
    }

    /// <summary>
    /// Formula text that combines with * + ^, adding brackets only where precedence needs them.
    /// </summary>
    public class Expression
    {
        private readonly BaseExpression tree;

        private Expression(BaseExpression tree)
        {
            this.tree = tree;
        }

        public static implicit operator Expression(string text)
        {
            return new Expression(BaseExpression.Build(text));
        }

        public static implicit operator string(Expression e)
        {
            return e.tree.Reconstruct();
        }

        public static Expression operator +(Expression a, Expression b)
        {
            return new Expression(new BinaryOperationsExpression(OperatorType.Add, a.tree, b.tree));
        }

        public static Expression operator *(Expression a, Expression b)
        {
            return new Expression(new BinaryOperationsExpression(OperatorType.Multiply, a.tree, b.tree));
        }

        public static Expression operator ^(Expression a, Expression b)
        {
            return new Expression(new BinaryOperationsExpression(OperatorType.Power, a.tree, b.tree));
        }

        public override string ToString()
        {
            return this;
        }
    }
}

namespace Analytics.Formulae
{
    public class Formula
    {
        private readonly Type resultType;
        private readonly Func<object> calculate;

        internal Formula(Type resultType, Func<object> calculate)
        {
            this.resultType = resultType;
            this.calculate = calculate;
        }

        /// <summary>
        /// The type the formula was resolved to.
        /// </summary>
        public Type ResultType
        {
            get { return resultType; }
        }

        /// <summary>
        /// Evaluates the formula with the variables' current values.
        /// </summary>
        public object Calculate()
        {
            return calculate();
        }
    }
}
