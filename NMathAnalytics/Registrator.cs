/*
 * Fills an OperationSet with operators and named functions built from NMath delegates. Each helper
 * adds exactly one entry to target.Operators or target.Functions. The operator helpers wrap the
 * delegate in a lambda: operands arriving as BaseArray wrappers are unwrapped through Data, the
 * raw NMath operation runs, and the create delegate rewraps the result. The function helpers pass
 * the delegates unchanged to runtime function classes. Subclasses put their registrations in
 * Register.
 */
using System;

using Analytics;
using Analytics.Functions;
using Analytics.Operators;
using NRTE;

using CenterSpace.NMath.Core;
using ValueType = Mathematics.ValueType;

namespace NMathAnalytics
{
    public abstract class Registrator
    {
        /// <summary>
        /// Subclasses add their operators and functions to the given set here.
        /// </summary>
        public abstract void Register(OperationSet target);

        public static void RegisterOperator(Type oClass, OperationSet target)
        {
            // Builds an instance of the given class through ClassFinder and adds it as an
            // operator; RegisterFunction does the same for functions.
            target.Operators.Add(ClassFinder.InstantiateClass(oClass) as Operator);
        } // RegisterOperator

        public static void RegisterFunction(Type fClass, OperationSet target)
        {
            target.Functions.Add(ClassFinder.InstantiateClass(fClass) as Function);
        } // RegisterFunction

        public static void RegisterUnary<IT, RT>(OperatorType t,
            Unary<IT, RT> operation, Create<RT> create, OperationSet target)
        {
            GenericUnaryOperation<BaseArray<IT>, BaseArray<RT>> uOp;
            // The lambda unwraps the operand's Data, applies the NMath operation and passes the
            // raw result to create, so the registered operator both takes and returns BaseArray
            // wrappers.
            uOp = (x) => { return create(operation(x.Data)); };
            var genOp = new GenericRuntimeUnaryOperator<BaseArray<IT>, BaseArray<RT>>(t, uOp);
            target.Operators.Add(genOp);
        } // RegisterUnary

        public static void RegisterUnaryScalarReturn<IT, RT>(OperatorType t,
            Unary<IT, RT> operation, OperationSet target)
        {
            GenericUnaryOperation<BaseArray<IT>, RT> uOp;
            // There is no create step: the raw RT result is returned as is, so this operator's
            // result is not a BaseArray wrapper.
            uOp = (x) => { return operation(x.Data); };
            var genOp = new GenericRuntimeUnaryOperator<BaseArray<IT>, RT>(t, uOp);
            target.Operators.Add(genOp);
        } // RegisterUnaryScalarReturn

        public static void RegisterBinary<IT1, IT2, RT>(OperatorType t,
            Binary<IT1, IT2, RT> operation, Create<RT> create, OperationSet target)
        {
            // Both operands are unwrapped before operation runs, and its result is rewrapped by
            // create.
            var op = new GenericBinaryOperation<BaseArray<IT1>, BaseArray<IT2>, BaseArray<RT>>(
                (x, y) => { return create(operation(x.Data, y.Data)); });
            var bOp = new GenericRuntimeBinaryOperator<BaseArray<IT1>, BaseArray<IT2>, BaseArray<RT>>(t, op);
            target.Operators.Add(bOp);
        } // RegisterBinary

        public static void RegisterBinary1Scalar<IT1, IT2, RT>(OperatorType t,
            Binary<IT1, IT2, RT> operation, Create<RT> create, OperationSet target)
        {
            // Only the second operand is a wrapper. The first arrives as a raw IT1 value and is
            // passed straight through.
            var op = new GenericBinaryOperation<IT1, BaseArray<IT2>, BaseArray<RT>>(
                (x, y) => { return create(operation(x, y.Data)); });
            var bOp = new GenericRuntimeBinaryOperator<IT1, BaseArray<IT2>, BaseArray<RT>>(t, op);
            target.Operators.Add(bOp);
        } // RegisterBinary1Scalar

        public static void RegisterBinary2Scalar<IT1, IT2, RT>(OperatorType t,
            Binary<IT1, IT2, RT> operation, Create<RT> create, OperationSet target)
        {
            // This mirrors the previous case: the first operand is unwrapped, and the second, a
            // raw IT2, is passed as is.
            var op = new GenericBinaryOperation<BaseArray<IT1>, IT2, BaseArray<RT>>(
                (x, y) => { return create(operation(x.Data, y)); });
            var bOp = new GenericRuntimeBinaryOperator<BaseArray<IT1>, IT2, BaseArray<RT>>(t, op);
            target.Operators.Add(bOp);
        } // RegisterBinary2Scalar

        public static void RegisterSimple<IT, RT>(string aName, 
            Unary<IT, RT> func, Create<RT> create, OperationSet target)
        {
            // Unlike the operator helpers, the function helpers register under aName and hand func
            // and create unchanged to the runtime function class.
            target.Functions.Add(new RuntimeSimpleFunction<IT, RT>(aName, func, create));
        } // RegisterSimple

        public static void RegisterSimpleScalarReturn<IT, RT>(string aName,
            Unary<IT, RT> func, OperationSet target)
        {
            target.Functions.Add(new RuntimeScalarReturnFunction<IT, RT>(aName, func));
        } // RegisterSimpleScalarReturn

        public static void RegisterBinary<IT1, IT2, RT>(string aName,
            Binary<IT1, IT2, RT> func, Create<RT> create, OperationSet target)
        {
            // Overload of the operator RegisterBinary, chosen by a string name instead of an
            // OperatorType, so it registers a named function.
            target.Functions.Add(new RuntimeBinaryFunction<IT1, IT2, RT>(aName, func, create));
        } // RegisterBinary

        public static void RegisterBinaryScalar1<IT1, IT2, RT>(string aName,
            Binary<IT1, IT2, RT> func, Create<RT> create, OperationSet target)
        {
            target.Functions.Add(new RuntimeBinaryScalar1Function<IT1, IT2, RT>(aName, func, create));
        } // RegisterBinaryScalar1
        
        public static void RegisterParametric<PT, AT, RT>(string aName, 
            Binary<PT, AT, RT> func, Create<RT> create, OperationSet target)
        {
            // The parametric variants take the parameter of type PT first and the argument of type
            // AT second. The scalar form below differs only in the runtime class it creates.
            target.Functions.Add(new RuntimeParametricFunction<PT, AT, RT>(aName, func, create));
        } // RegisterParametric

        public static void RegisterScalarParametric<PT, AT, RT>(string aName, 
            Binary<PT, AT, RT> func, Create<RT> create, OperationSet target)
        {
            target.Functions.Add(new RuntimeScalarParametricFunction<PT, AT, RT>(aName, func, create));
        } // RegisterScalarParametric
    } // class Registrator
} // namespace NMathAnalytics
