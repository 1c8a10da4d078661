// Stand-in for the ANALYTICS formula engine (not available here): written from this library's calls.
using System;

namespace Analytics.Operators
{
    public delegate RT GenericUnaryOperation<T, RT>(T operand);

    public delegate RT GenericBinaryOperation<T1, T2, RT>(T1 operand1, T2 operand2);

    /// <summary>
    /// An operator of the formula syntax for given operand types.
    /// </summary>
    public abstract class Operator
    {
        protected abstract OperatorType GetOperatorType();

        protected abstract Type GetReturnType();

        internal abstract Type[] OperandTypes { get; }

        internal abstract object Calculate(object[] operands);

        public OperatorType OperatorType
        {
            get { return GetOperatorType(); }
        }

        public Type ReturnType
        {
            get { return GetReturnType(); }
        }

        public string Sign
        {
            get { return Utilities.GetOperatorSign(OperatorType); }
        }
    }

    public abstract class UnaryOperator : Operator
    {
        protected abstract Type GetOperandType();

        protected abstract object Operation(object operand);

        internal override Type[] OperandTypes
        {
            get { return new Type[] { GetOperandType() }; }
        }

        internal override object Calculate(object[] operands)
        {
            return Operation(operands[0]);
        }
    }

    public abstract class BinaryOperator : Operator
    {
        protected abstract Type GetOperand1Type();

        protected abstract Type GetOperand2Type();

        protected abstract object Operation(object operand1, object operand2);

        internal override Type[] OperandTypes
        {
            get { return new Type[] { GetOperand1Type(), GetOperand2Type() }; }
        }

        internal override object Calculate(object[] operands)
        {
            return Operation(operands[0], operands[1]);
        }
    }

    public abstract class PowerOperator : BinaryOperator
    {
        protected override OperatorType GetOperatorType()
        {
            return OperatorType.Power;
        }
    }

    public abstract class TildeOperator : UnaryOperator
    {
        protected override OperatorType GetOperatorType()
        {
            return OperatorType.Conjugate;
        }
    }

    public abstract class AbsoluteOperator : UnaryOperator
    {
        protected override OperatorType GetOperatorType()
        {
            return OperatorType.Absolute;
        }
    }

    public abstract class GenericUnaryOperator<T, RT> : UnaryOperator
    {
        protected abstract RT TypedOperation(T operand);

        protected override Type GetOperandType()
        {
            return typeof(T);
        }

        protected override Type GetReturnType()
        {
            return typeof(RT);
        }

        protected override object Operation(object operand)
        {
            return TypedOperation((T)operand);
        }
    }

    public abstract class GenericBinaryOperator<T1, T2, RT> : BinaryOperator
    {
        protected abstract RT TypedOperation(T1 operand1, T2 operand2);

        protected override Type GetOperand1Type()
        {
            return typeof(T1);
        }

        protected override Type GetOperand2Type()
        {
            return typeof(T2);
        }

        protected override Type GetReturnType()
        {
            return typeof(RT);
        }

        protected override object Operation(object operand1, object operand2)
        {
            return TypedOperation((T1)operand1, (T2)operand2);
        }
    }

    public abstract class GenericSquareRootOperator<T, RT> : GenericUnaryOperator<T, RT>
    {
        protected override OperatorType GetOperatorType()
        {
            return OperatorType.Root;
        }
    }

    public abstract class GenericFactorialOperator<T, RT> : GenericUnaryOperator<T, RT>
    {
        protected override OperatorType GetOperatorType()
        {
            return OperatorType.Factorial;
        }
    }

    public abstract class GenericApproximatelyOperator<T1, T2> : GenericBinaryOperator<T1, T2, bool>
    {
        protected override OperatorType GetOperatorType()
        {
            return OperatorType.Approximately;
        }
    }

    public abstract class GenericDotOperator<T1, T2, RT> : GenericBinaryOperator<T1, T2, RT>
    {
        protected override OperatorType GetOperatorType()
        {
            return OperatorType.DotProduct;
        }
    }

    public class GenericRuntimeUnaryOperator<T, RT> : GenericUnaryOperator<T, RT>
    {
        private readonly OperatorType type;
        private readonly GenericUnaryOperation<T, RT> operation;

        public GenericRuntimeUnaryOperator(OperatorType type, GenericUnaryOperation<T, RT> operation)
        {
            this.type = type;
            this.operation = operation;
        }

        protected override OperatorType GetOperatorType()
        {
            return type;
        }

        protected override RT TypedOperation(T operand)
        {
            return operation(operand);
        }
    }

    public class GenericRuntimeBinaryOperator<T1, T2, RT> : GenericBinaryOperator<T1, T2, RT>
    {
        private readonly OperatorType type;
        private readonly GenericBinaryOperation<T1, T2, RT> operation;

        public GenericRuntimeBinaryOperator(OperatorType type, GenericBinaryOperation<T1, T2, RT> operation)
        {
            this.type = type;
            this.operation = operation;
        }

        protected override OperatorType GetOperatorType()
        {
            return type;
        }

        protected override RT TypedOperation(T1 operand1, T2 operand2)
        {
            return operation(operand1, operand2);
        }
    }
}
