// Stand-in for the ANALYTICS formula engine (not available here): written from this library's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Analytics.Functions;
using Analytics.Operators;
using Analytics.Variables;

namespace Analytics.Syntactic
{
    public delegate object LiteralEvaluator(string literal, out Type type);

    public static class Parser
    {
        private static Func<string, bool> literalChecker = text => false;
        private static LiteralEvaluator literalEvaluator;

        /// <summary>
        /// The checker is asked about operand tokens that are no number or known name, and about the text
        /// of a formula, a ( ) or | | group and a call argument; the evaluator gives the literal's value and type.
        /// </summary>
        public static void RegisterLiteralEvaluator(Func<string, bool> checker, LiteralEvaluator evaluator)
        {
            literalChecker = checker;
            literalEvaluator = evaluator;
        }

        internal static bool IsLiteral(string text)
        {
            return literalChecker(text);
        }

        internal static object EvaluateLiteral(string text, out Type type)
        {
            return literalEvaluator(text, out type);
        }

        public static bool IsReal(string value, CultureInfo culture, ref double x)
        {
            double v;
            bool isReal = Double.TryParse(value, NumberStyles.Float, culture, out v);
            if (isReal)
                x = v;
            return isReal;
        }

        /// <summary>
        /// True when the sign at the index belongs to the exponent of a number, as in 1e-3.
        /// </summary>
        public static bool IsExponentSign(string value, int index)
        {
            return index >= 2 && (value[index] == '+' || value[index] == '-') &&
                   char.ToLowerInvariant(value[index - 1]) == 'e' &&
                   (char.IsDigit(value[index - 2]) || value[index - 2] == '.');
        }

        internal static BaseExpression Parse(string text)
        {
            return new Reader(text).ReadAll();
        }

        /// <summary>
        /// Recursive descent over the syntax, loosest first: ≈, + -, * / ·, prefix, ^, postfix, operands.
        /// </summary>
        private sealed class Reader
        {
            private static readonly Dictionary<char, OperatorType> prefixes = new Dictionary<char, OperatorType>
            {
                { '-', OperatorType.Negative }, { '√', OperatorType.Root }, { '∑', OperatorType.Sum },
                { '∏', OperatorType.Product }, { 'Δ', OperatorType.Determinant }, { '~', OperatorType.Conjugate }
            };

            private readonly string text;
            private int pos;

            public Reader(string text)
            {
                this.text = text ?? String.Empty;
            }

            public BaseExpression ReadAll()
            {
                BaseExpression e = ReadBinary(0);
                Skip();
                if (pos < text.Length)
                    throw Error("unexpected '" + text[pos] + "'");
                return Checked(0, e);
            }

            private BaseExpression ReadBinary(int level)
            {
                if (level == BaseExpression.PrefixLevel)
                    return ReadPrefix();
                BaseExpression left = ReadBinary(level + 1);
                OperatorType type;
                while (BinaryOperationsExpression.TryGetType(Peek().ToString(), out type) &&
                       BinaryOperationsExpression.Level(type) == level)
                {
                    pos++;
                    left = new BinaryOperationsExpression(type, left, ReadBinary(level + 1));
                }
                return left;
            }

            private BaseExpression ReadPrefix()
            {
                OperatorType type;
                if (prefixes.TryGetValue(Peek(), out type))
                {
                    pos++;
                    return new UnaryExpression(type, ReadPrefix());
                }
                BaseExpression e = ReadPostfix();
                if (!At('^'))
                    return e;
                pos++;
                return new BinaryOperationsExpression(OperatorType.Power, e, ReadPrefix());
            }

            private BaseExpression ReadPostfix()
            {
                BaseExpression e = ReadOperand();
                while (At('!') || At('\''))
                    e = new UnaryExpression(text[pos++] == '!' ? OperatorType.Factorial : OperatorType.Transpose, e);
                return e;
            }

            private BaseExpression ReadOperand()
            {
                if (At('(') || At('|'))
                {
                    bool absolute = text[pos++] == '|';
                    List<BaseExpression> group = ReadList(absolute ? '|' : ')');
                    if (group.Count != 1)
                        throw Error("one expression expected in a group");
                    return absolute ? new UnaryExpression(OperatorType.Absolute, group[0]) : group[0];
                }
                int start = pos;
                if (At('.') || (pos < text.Length && char.IsDigit(text[pos])))
                    ReadNumber();
                while (pos < text.Length && IsNameChar(text[pos]))
                    pos++;
                if (pos == start)
                    throw Error(pos < text.Length ? "unexpected '" + text[pos] + "'" : "operand expected");
                string name = text.Substring(start, pos - start);
                if (At('['))
                    return new IndexExpression(name, ReadIndexes());
                List<BaseExpression> parameters = new List<BaseExpression>();
                if (At('{'))
                {
                    pos++;
                    parameters = ReadList('}');
                    if (!At('('))
                        throw Error("'(' expected");
                }
                if (!At('('))
                    return new LiteralExpression(name);
                pos++;
                return new FunctionExpression(name, parameters, ReadList(')'));
            }

            private void ReadNumber()
            {
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                    pos++;
                int e = pos;
                if (e < text.Length && char.ToLowerInvariant(text[e]) == 'e')
                {
                    e++;
                    if (e < text.Length && (text[e] == '+' || text[e] == '-'))
                        e++;
                    if (e < text.Length && char.IsDigit(text[e]))
                    {
                        pos = e;
                        while (pos < text.Length && char.IsDigit(text[pos]))
                            pos++;
                    }
                }
            }

            /// <summary>
            /// Reads expressions separated by commas up to the closing sign; each one whose text the
            /// literal checker accepts becomes one literal.
            /// </summary>
            private List<BaseExpression> ReadList(char close)
            {
                List<BaseExpression> items = new List<BaseExpression>();
                if (close != '|' && At(close))
                {
                    pos++;
                    return items;
                }
                while (true)
                {
                    int start = pos;
                    BaseExpression e = ReadBinary(0);
                    items.Add(Checked(start, e));
                    if (At(','))
                    {
                        pos++;
                        continue;
                    }
                    if (!At(close))
                        throw Error("'" + close + "' expected");
                    pos++;
                    return items;
                }
            }

            private int[] ReadIndexes()
            {
                List<int> indexes = new List<int>();
                do
                {
                    pos++;
                    Skip();
                    int start = pos;
                    while (pos < text.Length && char.IsDigit(text[pos]))
                        pos++;
                    indexes.Add(pos > start ? Int32.Parse(text.Substring(start, pos - start), CultureInfo.InvariantCulture) : -1);
                } while (At(','));
                if (!At(']'))
                    throw Error("']' expected");
                pos++;
                return indexes.ToArray();
            }

            private BaseExpression Checked(int start, BaseExpression e)
            {
                string span = text.Substring(start, pos - start).Trim();
                return !(e is LiteralExpression) && IsLiteral(span) ? new LiteralExpression(span) : e;
            }

            private static bool IsNameChar(char c)
            {
                return (char.IsLetterOrDigit(c) || c == '_' || Symbols.SubscriptDigits.IndexOf(c) >= 0) && c != 'Δ';
            }

            private void Skip()
            {
                while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                    pos++;
            }

            /// <summary>
            /// The next sign after white space, or '\0' at the end.
            /// </summary>
            private char Peek()
            {
                Skip();
                return pos < text.Length ? text[pos] : '\0';
            }

            private bool At(char c)
            {
                return Peek() == c;
            }

            private FormatException Error(string message)
            {
                return new FormatException("Syntax error at " + pos + " in '" + text + "': " + message + ".");
            }
        }
    }

    public static class Builder
    {
        public static string BuildArrayIndexes(List<string> indexes)
        {
            return "[" + String.Join(",", indexes) + "]";
        }

        public static string BuildArrayItem(string name, List<string> indexes)
        {
            return name + BuildArrayIndexes(indexes);
        }

        public static string BuildFunction(string name, List<string> parameters, List<string> arguments)
        {
            string p = parameters == null || parameters.Count == 0 ? String.Empty : "{" + String.Join(",", parameters) + "}";
            return name + p + "(" + String.Join(",", arguments) + ")";
        }
    }

    /// <summary>
    /// A node of the expression tree that formulas, derivatives and builders share.
    /// </summary>
    public abstract class BaseExpression
    {
        internal const int AdditiveLevel = 1, PrefixLevel = 3, PowerLevel = 4, PostfixLevel = 5, OperandLevel = 6;

        /// <summary>
        /// How tightly the node binds: 0 for ≈ up to 6 for an operand.
        /// </summary>
        internal abstract int Precedence { get; }

        public abstract string Reconstruct();

        public virtual BaseExpression Simplify()
        {
            return this;
        }

        internal abstract BaseExpression Derive(string name);

        internal abstract (Type Type, Func<object> Value) Resolve(Translator translator);

        internal virtual bool TryNumber(out double value)
        {
            value = 0;
            return false;
        }

        /// <summary>
        /// The text of the node, in brackets when it binds looser than the given level.
        /// </summary>
        internal string Operand(int level)
        {
            return Precedence < level ? "(" + Reconstruct() + ")" : Reconstruct();
        }

        public override string ToString()
        {
            return Reconstruct();
        }

        public static BaseExpression Build(string text)
        {
            return Parser.Parse(text);
        }

        /// <summary>
        /// Joins the operands with the operators between them, left to right, under the given prefix sign.
        /// </summary>
        public static BaseExpression CreateBinaryExpression(string sign, BinaryOperationType type,
            List<string> operators, List<BaseExpression> operands)
        {
            BaseExpression e = operands[0];
            OperatorType t;
            for (int i = 1; i < operands.Count; i++)
            {
                if (!BinaryOperationsExpression.TryGetType(operators[i - 1], out t))
                    throw new ArgumentException("Unknown operator " + operators[i - 1]);
                e = new BinaryOperationsExpression(t, e, operands[i]);
            }
            return String.IsNullOrEmpty(sign) ? e : BuildPrefix(sign, e);
        }

        private static BaseExpression BuildPrefix(string sign, BaseExpression e)
        {
            return Build(sign + e.Operand(PrefixLevel));
        }

        internal static BaseExpression Number(double value)
        {
            return new LiteralExpression(value.ToString("R", CultureInfo.InvariantCulture));
        }

        internal bool IsNumber(double value)
        {
            double x;
            return TryNumber(out x) && x == value;
        }

        internal static BaseExpression Call(string name, params BaseExpression[] arguments)
        {
            return new FunctionExpression(name, new List<BaseExpression>(), arguments.ToList());
        }

        /// <summary>
        /// The binary node with numbers folded and 0 and 1 operands left out.
        /// </summary>
        internal static BaseExpression Combine(OperatorType type, BaseExpression a, BaseExpression b)
        {
            double x, y;
            bool isX = a.TryNumber(out x), isY = b.TryNumber(out y);
            switch (type)
            {
                case OperatorType.Add:
                    if (isX && isY) return Number(x + y);
                    if (isX && x == 0) return b;
                    if (isY && y == 0) return a;
                    break;
                case OperatorType.Subtract:
                    if (isX && isY) return Number(x - y);
                    if (isY && y == 0) return a;
                    if (isX && x == 0) return Negate(b);
                    break;
                case OperatorType.Multiply:
                    if (isX && isY) return Number(x * y);
                    if ((isX && x == 0) || (isY && y == 0)) return Number(0);
                    if (isX && x == 1) return b;
                    if (isY && y == 1) return a;
                    break;
                case OperatorType.Divide:
                    if (isX && isY && y != 0) return Number(x / y);
                    if (isX && x == 0) return Number(0);
                    if (isY && y == 1) return a;
                    break;
                case OperatorType.Power:
                    if (isX && isY) return Number(Math.Pow(x, y));
                    if (isY && y == 0) return Number(1);
                    if (isY && y == 1) return a;
                    break;
            }
            return new BinaryOperationsExpression(type, a, b);
        }

        internal static BaseExpression Negate(BaseExpression a)
        {
            double x;
            UnaryExpression u = a as UnaryExpression;
            if (a.TryNumber(out x))
                return Number(-x);
            if (u != null && u.Type == OperatorType.Negative)
                return u.Argument;
            return new UnaryExpression(OperatorType.Negative, a);
        }
    }

    /// <summary>
    /// A number, a name, a constant or a literal the registered checker accepts.
    /// </summary>
    public class LiteralExpression : BaseExpression
    {
        private readonly string text;

        public LiteralExpression(string text)
        {
            this.text = text;
        }

        internal override int Precedence
        {
            get
            {
                double x;
                if (TryNumber(out x))
                    return text.StartsWith("-") ? PrefixLevel : OperandLevel;
                return text.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.') ? OperandLevel : AdditiveLevel;
            }
        }

        public override string Reconstruct()
        {
            return text;
        }

        internal override bool TryNumber(out double value)
        {
            value = 0;
            return text.Length > 0 && (char.IsDigit(text[0]) || text[0] == '.' || text[0] == '-') &&
                   Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        internal override BaseExpression Derive(string name)
        {
            return Number(text == name ? 1 : 0);
        }

        internal override (Type Type, Func<object> Value) Resolve(Translator translator)
        {
            double x;
            Variable v;
            object value = null;
            Type type = typeof(double);
            if (TryNumber(out x))
                value = x;
            else if (translator.Variables.TryGetValue(text, out v))
                return (v.ValueType, () => v.Value);
            else if (text == "Pi")
                value = Math.PI;
            else if (text == Symbols.EulerString)
                value = Math.E;
            else if (Parser.IsLiteral(text))
                value = Parser.EvaluateLiteral(text, out type);
            else
                throw new ArgumentException("Unknown name or literal '" + text + "'.");
            return (type, () => value);
        }
    }

    /// <summary>
    /// An item or slice of an indexed variable: v[0], M[1,0], M[1], M[,1].
    /// </summary>
    public class IndexExpression : BaseExpression
    {
        private readonly string name;
        private readonly int[] indexes;

        public IndexExpression(string name, int[] indexes)
        {
            this.name = name;
            this.indexes = indexes;
        }

        internal override int Precedence
        {
            get { return OperandLevel; }
        }

        public override string Reconstruct()
        {
            return Builder.BuildArrayItem(name, indexes.Select(i => i < 0 ? String.Empty : i.ToString(CultureInfo.InvariantCulture)).ToList());
        }

        internal override BaseExpression Derive(string name)
        {
            if (this.name == name)
                throw new NotSupportedException("No derivative with respect to the indexed variable " + name + ".");
            return Number(0);
        }

        internal override (Type Type, Func<object> Value) Resolve(Translator translator)
        {
            Variable found;
            translator.Variables.TryGetValue(name, out found);
            IndexedVariable v = found as IndexedVariable;
            if (v == null)
                throw new ArgumentException(name + " is not an indexed variable.");
            if (indexes.Length > v.IndexCount || (!v.SlicingImplemented && indexes.Contains(-1)))
                throw new ArgumentException("Wrong indexes " + Reconstruct() + ".");
            return (v.GetItemType(indexes), () => v.GetItemValue(indexes));
        }
    }

    /// <summary>
    /// A call name{parameters}(arguments).
    /// </summary>
    public class FunctionExpression : BaseExpression
    {
        private static readonly Dictionary<string, Func<BaseExpression, BaseExpression>> derivatives =
            new Dictionary<string, Func<BaseExpression, BaseExpression>>
            {
                { "sin", u => Call("cos", u) },
                { "cos", u => Negate(Call("sin", u)) },
                { "tan", u => Reciprocal(Combine(OperatorType.Power, Call("cos", u), Number(2))) },
                { "sinh", u => Call("cosh", u) },
                { "cosh", u => Call("sinh", u) },
                { "tanh", u => Reciprocal(Combine(OperatorType.Power, Call("cosh", u), Number(2))) },
                { "arcsin", u => Reciprocal(Call("sqrt", Combine(OperatorType.Subtract, Number(1), Combine(OperatorType.Power, u, Number(2))))) },
                { "arccos", u => Negate(derivatives["arcsin"](u)) },
                { "arctan", u => Reciprocal(Combine(OperatorType.Add, Number(1), Combine(OperatorType.Power, u, Number(2)))) },
                { Symbols.Exponent, u => Call(Symbols.Exponent, u) },
                { "ln", u => Reciprocal(u) },
                { "lg", u => LogarithmDerivative(u, Number(10)) },
                { "lb", u => LogarithmDerivative(u, Number(2)) },
                { "sqrt", u => Reciprocal(Combine(OperatorType.Multiply, Number(2), Call("sqrt", u))) }
            };

        private readonly string name;
        private readonly List<BaseExpression> parameters;
        private readonly List<BaseExpression> arguments;

        public FunctionExpression(string name, List<BaseExpression> parameters, List<BaseExpression> arguments)
        {
            this.name = name;
            this.parameters = parameters;
            this.arguments = arguments;
        }

        internal override int Precedence
        {
            get { return OperandLevel; }
        }

        private static BaseExpression Reciprocal(BaseExpression e)
        {
            return Combine(OperatorType.Divide, Number(1), e);
        }

        /// <summary>
        /// d/du of the logarithm of u to the base b: 1/(u*ln(b)).
        /// </summary>
        private static BaseExpression LogarithmDerivative(BaseExpression u, BaseExpression b)
        {
            return Reciprocal(Combine(OperatorType.Multiply, u, Call("ln", b)));
        }

        public override string Reconstruct()
        {
            return Builder.BuildFunction(name, parameters.Select(p => p.Reconstruct()).ToList(),
                arguments.Select(a => a.Reconstruct()).ToList());
        }

        public override BaseExpression Simplify()
        {
            return new FunctionExpression(name, parameters.Select(p => p.Simplify()).ToList(),
                arguments.Select(a => a.Simplify()).ToList());
        }

        internal override BaseExpression Derive(string variable)
        {
            Func<BaseExpression, BaseExpression> derivative;
            BaseExpression outer;
            if (arguments.Count != 1)
                throw new NotSupportedException("No derivative of " + Reconstruct() + ".");
            BaseExpression u = arguments[0];
            if (parameters.Count == 0 && derivatives.TryGetValue(name, out derivative))
                outer = derivative(u);
            else if (parameters.Count == 1 && name == "log" && parameters[0].Derive(variable).IsNumber(0))
                outer = LogarithmDerivative(u, parameters[0]);
            else
                throw new NotSupportedException("No derivative of " + Reconstruct() + ".");
            return Combine(OperatorType.Multiply, outer, u.Derive(variable));
        }

        internal override (Type Type, Func<object> Value) Resolve(Translator translator)
        {
            var p = parameters.Select(e => e.Resolve(translator)).ToArray();
            var a = arguments.Select(e => e.Resolve(translator)).ToArray();
            Function f = translator.Operations.FindFunction(name, p.Select(r => r.Type).ToArray(), a.Select(r => r.Type).ToArray());
            return (f.ReturnType, () => f.Calculate(p.Select(r => r.Value()).ToArray(), a.Select(r => r.Value()).ToArray()));
        }
    }

    /// <summary>
    /// A prefix or postfix operator, or an absolute value |a|.
    /// </summary>
    public class UnaryExpression : BaseExpression
    {
        private readonly OperatorType type;
        private readonly BaseExpression argument;

        public UnaryExpression(OperatorType type, BaseExpression argument)
        {
            this.type = type;
            this.argument = argument;
        }

        internal OperatorType Type
        {
            get { return type; }
        }

        internal BaseExpression Argument
        {
            get { return argument; }
        }

        private bool IsPostfix
        {
            get { return type == OperatorType.Factorial || type == OperatorType.Transpose; }
        }

        internal override int Precedence
        {
            get { return type == OperatorType.Absolute ? OperandLevel : IsPostfix ? PostfixLevel : PrefixLevel; }
        }

        public override string Reconstruct()
        {
            string sign = Utilities.GetOperatorSign(type);
            if (type == OperatorType.Absolute)
                return sign + argument.Reconstruct() + sign;
            return IsPostfix ? argument.Operand(PostfixLevel) + sign : sign + argument.Operand(PrefixLevel);
        }

        public override BaseExpression Simplify()
        {
            BaseExpression a = argument.Simplify();
            return type == OperatorType.Negative ? Negate(a) : new UnaryExpression(type, a);
        }

        internal override BaseExpression Derive(string name)
        {
            if (type == OperatorType.Negative)
                return Negate(argument.Derive(name));
            if (type == OperatorType.Root)
                return Combine(OperatorType.Divide, argument.Derive(name), Combine(OperatorType.Multiply, Number(2), this));
            throw new NotSupportedException("No derivative of " + Reconstruct() + ".");
        }

        internal override (Type Type, Func<object> Value) Resolve(Translator translator)
        {
            var a = argument.Resolve(translator);
            Operator op = translator.Operations.FindOperator(type, a.Type);
            return (op.ReturnType, () => op.Calculate(new object[] { a.Value() }));
        }
    }

    /// <summary>
    /// A binary operator between two operands.
    /// </summary>
    public class BinaryOperationsExpression : BaseExpression
    {
        private static readonly OperatorType[] binaries =
        {
            OperatorType.Approximately, OperatorType.Add, OperatorType.Subtract, OperatorType.Multiply,
            OperatorType.Divide, OperatorType.DotProduct, OperatorType.Power
        };

        private readonly OperatorType type;
        private readonly BaseExpression left;
        private readonly BaseExpression right;

        public BinaryOperationsExpression(OperatorType type, BaseExpression left, BaseExpression right)
        {
            this.type = type;
            this.left = left;
            this.right = right;
        }

        internal static bool TryGetType(string sign, out OperatorType type)
        {
            type = binaries.FirstOrDefault(t => Utilities.GetOperatorSign(t) == sign);
            return Utilities.GetOperatorSign(type) == sign;
        }

        internal static int Level(OperatorType type)
        {
            switch (type)
            {
                case OperatorType.Approximately: return 0;
                case OperatorType.Add:
                case OperatorType.Subtract: return AdditiveLevel;
                case OperatorType.Power: return PowerLevel;
                default: return AdditiveLevel + 1;
            }
        }

        /// <summary>
        /// Joins the operands left to right with the operator of the sign.
        /// </summary>
        public static BaseExpression MakeBinary(List<BaseExpression> operands, string sign)
        {
            return CreateBinaryExpression(Symbols.NotDefinedSign, default(BinaryOperationType),
                Enumerable.Repeat(sign, operands.Count - 1).ToList(), operands);
        }

        internal override int Precedence
        {
            get { return Level(type); }
        }

        public override string Reconstruct()
        {
            int level = Precedence;
            BinaryOperationsExpression r = right as BinaryOperationsExpression;
            bool associative = r != null && r.type == type && (type == OperatorType.Add || type == OperatorType.Multiply);
            if (type == OperatorType.Power)
                return left.Operand(level + 1) + Utilities.GetOperatorSign(type) + right.Operand(level);
            return left.Operand(level) + Utilities.GetOperatorSign(type) + right.Operand(associative ? level : level + 1);
        }

        public override BaseExpression Simplify()
        {
            return Combine(type, left.Simplify(), right.Simplify());
        }

        internal override BaseExpression Derive(string name)
        {
            BaseExpression dl = left.Derive(name), dr = right.Derive(name);
            switch (type)
            {
                case OperatorType.Add:
                case OperatorType.Subtract:
                    return Combine(type, dl, dr);
                case OperatorType.Multiply:
                    return Combine(OperatorType.Add, Combine(OperatorType.Multiply, dl, right), Combine(OperatorType.Multiply, left, dr));
                case OperatorType.Divide:
                    return Combine(OperatorType.Divide,
                        Combine(OperatorType.Subtract, Combine(OperatorType.Multiply, dl, right), Combine(OperatorType.Multiply, left, dr)),
                        Combine(OperatorType.Power, right, Number(2)));
                case OperatorType.Power:
                    if (dr.IsNumber(0))
                        return Combine(OperatorType.Multiply, Combine(OperatorType.Multiply, right,
                            Combine(OperatorType.Power, left, Combine(OperatorType.Subtract, right, Number(1)))), dl);
                    if (dl.IsNumber(0))
                        return Combine(OperatorType.Multiply, left.Reconstruct() == Symbols.EulerString ? this :
                            Combine(OperatorType.Multiply, this, Call("ln", left)), dr);
                    return Combine(OperatorType.Multiply, this, Combine(OperatorType.Add, Combine(OperatorType.Multiply, dr, Call("ln", left)),
                        Combine(OperatorType.Divide, Combine(OperatorType.Multiply, right, dl), left)));
                default:
                    throw new NotSupportedException("No derivative of " + Reconstruct() + ".");
            }
        }

        internal override (Type Type, Func<object> Value) Resolve(Translator translator)
        {
            var l = left.Resolve(translator);
            var r = right.Resolve(translator);
            Operator op = translator.Operations.FindOperator(type, l.Type, r.Type);
            return (op.ReturnType, () => op.Calculate(new object[] { l.Value(), r.Value() }));
        }
    }

    public static class ProductExpression
    {
        public static BaseExpression MakeProduct(BaseExpression a, BaseExpression b)
        {
            return new BinaryOperationsExpression(OperatorType.Multiply, a, b);
        }
    }
}
