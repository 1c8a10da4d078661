using System;

using Analytics;
using Analytics.Functions;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    public abstract class SimpleFunction<IT, RT> : GenericSimpleFunction<BaseArray<IT>, BaseArray<RT>>
    {
        protected abstract Unary<IT, RT> GetFunc();
        protected abstract Create<RT> GetCreate();

        protected override BaseArray<RT> Func(BaseArray<IT> x)
        {
            return GetCreate()(GetFunc()(x.Data));
        } // Func
    } // SimpleFunction


    public abstract class SimpleScalarReturnFunction<IT, RT> : GenericSimpleFunction<BaseArray<IT>, RT>
    {
        protected abstract Unary<IT, RT> GetFunc();

        protected override RT Func(BaseArray<IT> x)
        {
            return GetFunc()(x.Data);
        } // Func
    } // SimpleScalarReturnFunction


    public abstract class BinaryFunction<IT1, IT2, RT> : GenericBinaryFunction<BaseArray<IT1>, BaseArray<IT2>, BaseArray<RT>>
    {
        protected abstract Binary<IT1, IT2, RT> GetFunc();
        protected abstract Create<RT> GetCreate();

        protected override BaseArray<RT> Func(BaseArray<IT1> x1, BaseArray<IT2> x2)
        {
            return GetCreate()(GetFunc()(x1.Data, x2.Data));
        } // Func
    } // BinaryFunction


    public abstract class BinaryScalar1Function<IT1, IT2, RT> : GenericBinaryFunction<IT1, BaseArray<IT2>, BaseArray<RT>>
    {
        protected abstract Binary<IT1, IT2, RT> GetFunc();
        protected abstract Create<RT> GetCreate();

        protected override BaseArray<RT> Func(IT1 x1, BaseArray<IT2> x2)
        {
            return GetCreate()(GetFunc()(x1, x2.Data));
        } // Func
    } // BinaryScalar1Function


    /// <summary>
    /// Function with two parameters -- both arrays.
    /// </summary>
    /// <typeparam name="PT">An NMath array type -- first parameter.</typeparam>
    /// <typeparam name="AT">An NMath array type -- second parameter.</typeparam>
    /// <typeparam name="RT">An NMath array type -- return type.</typeparam>
    public abstract class ParametricFunction<PT, AT, RT> : GenericParametricFunction<BaseArray<PT>, BaseArray<AT>, BaseArray<RT>>
    {
        protected abstract Binary<PT, AT, RT> GetFunc();
        protected abstract Create<RT> GetCreate();

        protected override BaseArray<RT> Func(BaseArray<PT> p, BaseArray<AT> x)
        {
            return GetCreate()(GetFunc()(p.Data, x.Data));
        } // Func
    } // ParametricFunction


    /// <summary>
    /// Function with two parameters -- scalar and array.
    /// </summary>
    /// <typeparam name="PT">An scalar type -- first parameter.</typeparam>
    /// <typeparam name="AT">An NMath array type -- second parameter.</typeparam>
    /// <typeparam name="RT">An NMath array type -- return type.</typeparam>
    public abstract class ScalarParametricFunction<PT, AT, RT> : GenericParametricFunction<PT, BaseArray<AT>, BaseArray<RT>>
    {
        protected abstract Binary<PT, AT, RT> GetFunc();
        protected abstract Create<RT> GetCreate();

        protected override BaseArray<RT> Func(PT p, BaseArray<AT> x)
        {
            return GetCreate()(GetFunc()(p, x.Data));
        } // Func
    } // ScalarParametricFunction


    public abstract class SimpleRealVectorFunction : SimpleFunction<DoubleVector, DoubleVector>
    {
        protected override Create<DoubleVector> GetCreate()
        {
            return Operations.CreateRealVector;
        } // GetCreate
    } // SimpleRealVectorFunction


    public abstract class ScalarParametricRealVectorFunction : ScalarParametricFunction<Double, DoubleVector, DoubleVector>
    {
        protected override Create<DoubleVector> GetCreate()
        {
            return Operations.CreateRealVector;
        } // GetCreate
    } // ScalarParametricRealVectorFunction


    public abstract class SimpleRealMatrixFunction : SimpleFunction<DoubleMatrix, DoubleMatrix>
    {
        protected override Create<DoubleMatrix> GetCreate()
        {
            return Operations.CreateRealMatrix;
        } // GetCreate
    } // SimpleRealMatrixFunction


    public abstract class ScalarParametricRealMatrixFunction : ScalarParametricFunction<double, DoubleMatrix, DoubleMatrix>
    {
        protected override Create<DoubleMatrix> GetCreate()
        {
            return Operations.CreateRealMatrix;
        } // GetCreate
    } // ScalarParametricRealMatrixFunction
} // namespace NMathAnalytics
