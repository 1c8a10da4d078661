using System;

using Analytics;
using Analytics.Variables;

namespace NMathAnalytics
{
    /// <summary>
    /// Handles simulation variables whose values are NMath arrays of generic type T.
    /// </summary>
    public abstract class BaseArrayVariable<T> : IndexedVariable
        where T : class
    {
        protected BaseArray<T> data;

        #region Static and Inherited Methods

        /// <summary>
        /// Get default variable value.
        /// </summary>
        public override object Default()
        {
            return null;
        } // Default

        protected override object GetValue()
        {
            return data;
        } // GetValue

        protected override void SetValue(object value)
        {
            if (value != null)
            {
                Type expectedType = typeof(BaseArray<T>);
                Type valueType = value.GetType();

                if (!Analytics.Utilities.TypeCompatible(expectedType, valueType))
                    throw new VariableValueTypeException(expectedType, valueType);
            }

            data = value as BaseArray<T>;
        } // SetValue

        protected virtual string DataTypeToString()
        {
            if (data == null)
                return Symbols.NullValue;

            else
                return data.ItemType;
        } // DataTypeToString

        protected override string ValueToString()
        {
            return Analytics.Utilities.SafeToString(data);
        } // ValueToString
        #endregion

        #region Properties

        /// <summary>
        /// The value of the variable as string.
        /// </summary>
        public string ValueString
        {
            get { return ValueToString(); }
        } // ValueString

        /// <summary>
        /// The type of the variable as string.
        /// </summary>
        public string TypeString
        {
            get { return TypeToString(); }
        } // TypeString
        #endregion

        #region Constructors
        public BaseArrayVariable(string aName, BaseArray<T> value)
            : base(aName, value)
        {
        } // constructor
        #endregion
    } // class BaseArrayVariable
} // namespace NMathAnalytics
