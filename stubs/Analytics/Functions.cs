// Stand-in for the ANALYTICS formula engine (not available here): written from this library's calls.
using System;

namespace Analytics.Functions
{
    /// <summary>
    /// A function of the formula syntax: name{parameters}(arguments).
    /// </summary>
    public abstract class Function
    {
        private readonly Type returnType;
        private readonly Type[] parameterTypes;
        private readonly Type[] argumentTypes;

        protected Function(Type returnType, Type[] parameterTypes, params Type[] argumentTypes)
        {
            this.returnType = returnType;
            this.parameterTypes = parameterTypes;
            this.argumentTypes = argumentTypes;
        }

        protected abstract string GetName();

        internal abstract object Calculate(object[] parameters, object[] arguments);

        public string Name
        {
            get { return GetName(); }
        }

        internal Type ReturnType
        {
            get { return returnType; }
        }

        internal Type[] ParameterTypes
        {
            get { return parameterTypes; }
        }

        internal Type[] ArgumentTypes
        {
            get { return argumentTypes; }
        }
    }

    public abstract class GenericSimpleFunction<AT, RT> : Function
    {
        protected GenericSimpleFunction()
            : base(typeof(RT), Type.EmptyTypes, typeof(AT))
        {
        }

        protected abstract RT Func(AT x);

        internal override object Calculate(object[] parameters, object[] arguments)
        {
            return Func((AT)arguments[0]);
        }
    }

    public abstract class GenericBinaryFunction<AT1, AT2, RT> : Function
    {
        protected GenericBinaryFunction()
            : base(typeof(RT), Type.EmptyTypes, typeof(AT1), typeof(AT2))
        {
        }

        protected abstract RT Func(AT1 x1, AT2 x2);

        internal override object Calculate(object[] parameters, object[] arguments)
        {
            return Func((AT1)arguments[0], (AT2)arguments[1]);
        }
    }

    public abstract class GenericParametricFunction<PT, AT, RT> : Function
    {
        protected GenericParametricFunction()
            : base(typeof(RT), new Type[] { typeof(PT) }, typeof(AT))
        {
        }

        protected abstract RT Func(PT p, AT x);

        internal override object Calculate(object[] parameters, object[] arguments)
        {
            return Func((PT)parameters[0], (AT)arguments[0]);
        }
    }

    public abstract class GenericBiparametricFunction<PT1, PT2, AT, RT> : Function
    {
        protected GenericBiparametricFunction()
            : base(typeof(RT), new Type[] { typeof(PT1), typeof(PT2) }, typeof(AT))
        {
        }

        protected abstract RT Func(PT1 p1, PT2 p2, AT x);

        internal override object Calculate(object[] parameters, object[] arguments)
        {
            return Func((PT1)parameters[0], (PT2)parameters[1], (AT)arguments[0]);
        }
    }

    public abstract class GenericBinaryParametricFunction<PT, AT1, AT2, RT> : Function
    {
        protected GenericBinaryParametricFunction()
            : base(typeof(RT), new Type[] { typeof(PT) }, typeof(AT1), typeof(AT2))
        {
        }

        protected abstract RT Func(PT p, AT1 x1, AT2 x2);

        internal override object Calculate(object[] parameters, object[] arguments)
        {
            return Func((PT)parameters[0], (AT1)arguments[0], (AT2)arguments[1]);
        }
    }

    public abstract class GenericBinaryBiparametricFunction<PT1, PT2, AT1, AT2, RT> : Function
    {
        protected GenericBinaryBiparametricFunction()
            : base(typeof(RT), new Type[] { typeof(PT1), typeof(PT2) }, typeof(AT1), typeof(AT2))
        {
        }

        protected abstract RT Func(PT1 p1, PT2 p2, AT1 x1, AT2 x2);

        internal override object Calculate(object[] parameters, object[] arguments)
        {
            return Func((PT1)parameters[0], (PT2)parameters[1], (AT1)arguments[0], (AT2)arguments[1]);
        }
    }
}
