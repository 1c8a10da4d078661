/*
 * Exposes a matrix variable that takes two indexes, with access to one element, a whole row or a
 * whole column, on top of the array variable base. The concrete matrix type is left to subclasses.
 * A negative index in one position selects the whole row or column named by the other index, and a
 * single index selects a row. GetItemType and GetItemValue read the wrapped data and hand off to
 * the abstract GetSlicedType, GetRow, GetColumn and GetBaseValue hooks.
 */
using System;

using Analytics;
using Analytics.Variables;
using Analytics.Syntactic;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Handles simulation variables whose values are matrices of NMath generic type T with double elements.
    /// </summary>
    public abstract class BaseMatrixVariable<T> : BaseArrayVariable<T>
        where T : class
    {
        /// <summary>
        /// Type reported for a whole row or column; subclasses return their vector type here.
        /// </summary>
        protected abstract Type GetSlicedType();
        protected abstract object GetRow(int index);
        protected abstract object GetColumn(int index);
        protected abstract object GetBaseValue(int[] indexes);

        #region Static and Inherited Methods
        protected override int GetIndexCount()
        {
            return 2;
        } // GetIndexCount

        protected override bool GetSlicingImplemented()
        {
            return true;  // Provide slice access
        } // GetSlicingImplemented

        public override Type GetItemType(int[] indexes)
        {
            // With no wrapped value, the element type is reported whatever the indexes are.
            if (data == null)
                return BaseType;

            else if (indexes.Length == 1 || indexes[1] < 0)
            {   // return row
                return GetSlicedType();
            }
            else if (indexes[0] < 0)
            {  // return column
                return GetSlicedType();
            }
            else  // return value
                return BaseType;
        } // GetItemType

        public override object GetItemValue(int[] indexes)
        {
            // Null is returned both when no wrapper is set and when the wrapper holds no matrix.
            if (data == null || data.Data == null)
                return null;

            else
            {
                object value = null;

                if (indexes.Length == 1 || indexes[1] < 0)
                {   // return row
                    value = GetRow(indexes[0]);
                }

                // This is checked after the row test. So [-1, 3] gives column 3, [2, -1] gives row
                // 2, and [2, 3] falls through to the single element.
                if (indexes[0] < 0)
                {  // return column
                    value = GetColumn(indexes[1]);
                }

                // A null slice result falls back to reading the single element at the two indexes.
                if (value != null)
                {
                    return value;
                }
                else
                {
                    // return value
                    return GetBaseValue(indexes);
                }
            }
        } // GetItemValue
        #endregion

        #region Constructors
        public BaseMatrixVariable(string aName, BaseArray<T> value)
            : base(aName, value)
        {
        } // constructor
        #endregion
    } // class BaseMatrixVariable
} // namespace NMathAnalytics
