// Stand-in for the ANALYTICS formula engine (not available here): written from this library's calls.
using System;
using System.Globalization;

namespace Analytics.Variables
{
    public abstract class Variable
    {
        private readonly string name;
        private object value;

        protected Variable(string aName, object aValue)
        {
            name = aName;
            Value = aValue ?? Default();
        }

        public abstract object Default();

        protected abstract Type GetValueType();

        protected virtual object GetValue()
        {
            return value;
        }

        protected virtual void SetValue(object aValue)
        {
            value = aValue;
        }

        protected virtual string ValueToString()
        {
            return Utilities.SafeToString(Value);
        }

        protected virtual string TypeToString()
        {
            return GetValueType().Name;
        }

        public string Name
        {
            get { return name; }
        }

        public object Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        public Type ValueType
        {
            get { return GetValueType(); }
        }

        public override string ToString()
        {
            return Name + Symbols.AssignementOperator + ValueToString();
        }
    }

    public abstract class ScalarVariable : Variable
    {
        protected ScalarVariable(string aName, object aValue)
            : base(aName, aValue)
        {
        }
    }

    public class RealVariable : ScalarVariable
    {
        public RealVariable(string aName)
            : this(aName, 0.0)
        {
        }

        public RealVariable(string aName, double aValue)
            : base(aName, aValue)
        {
        }

        public override object Default()
        {
            return 0.0;
        }

        protected override Type GetValueType()
        {
            return typeof(double);
        }

        protected override void SetValue(object aValue)
        {
            base.SetValue(Convert.ToDouble(aValue, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// A variable whose items are reached by indexes; an empty index position reaches it as -1.
    /// </summary>
    public abstract class IndexedVariable : Variable
    {
        protected IndexedVariable(string aName, object aValue)
            : base(aName, aValue)
        {
        }

        protected abstract int GetIndexCount();

        protected abstract bool GetSlicingImplemented();

        protected abstract Type GetBaseType();

        public abstract Type GetItemType(int[] indexes);

        public abstract object GetItemValue(int[] indexes);

        public Type BaseType
        {
            get { return GetBaseType(); }
        }

        internal int IndexCount
        {
            get { return GetIndexCount(); }
        }

        internal bool SlicingImplemented
        {
            get { return GetSlicingImplemented(); }
        }
    }
}
