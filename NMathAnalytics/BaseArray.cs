using System;

using Analytics;
using Analytics.Syntactic;

namespace NMathAnalytics
{
    /// <summary>
    /// Wraps NMath Array classes in CLR types.
    /// </summary>
    public abstract class BaseArray<T> : BaseType
    {
        public T Data;

        #region Static and Inherited Methods

        public static implicit operator T(BaseArray<T> value)
        {
            if (value == null)
                return default(T);

            else
                return value.Data;
        } // implicit operator T

        /// <summary>
        /// Get the value type of an element in the array.
        /// </summary>
        /// <returns>The element type name.</returns>
        protected abstract string GetItemType();

        /// <summary>
        /// Get array size.
        /// </summary>
        protected abstract string GetSize();
        #endregion

        #region Properties

        /// <summary>
        /// The type of each element in the array.
        /// </summary>
        public string ItemType
        {
            get { return GetItemType(); }
        } // ItemType

        /// <summary>
        /// The size of the array as given by its arguments.
        /// </summary>
        public string Size
        {
            get { return GetSize(); }
        } // Size

        /// <summary>
        /// The value of the array as arguments as string.
        /// </summary>
        public string ArrayValue
        {
            get 
            {
                if (Data == null)
                    return Symbols.NullValue;

                else 
                    return ItemType + Size; 
            }
        } // ArrayValue
        #endregion

        #region System.Object implementation

        public override string ToString()
        {
            return ArrayValue + Symbols.AssignementOperator + Analytics.Utilities.SafeToString(Data);
        } // ToString
        #endregion

        #region Constructors
        public BaseArray(T value)
        {
            Data = value;
        } // constructor
        #endregion
    } // class BaseArray
} // namespace NMathAnalytics
