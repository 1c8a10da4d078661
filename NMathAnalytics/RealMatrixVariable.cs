/*
 * Binds the matrix variable base to NMath's DoubleMatrix. Single elements report the Real type,
 * the whole value reports RealMatrix, and a row or column slice reports RealVector.
 */
using System;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Handles simulation variables whose values are matrices 
    /// with real double elements.
    /// </summary>
    public class RealMatrixVariable : BaseMatrixVariable<DoubleMatrix>
    {
        #region Static and Inherited Methods

        protected override Type GetBaseType()
        {
            return Types.RealType;
        } // GetBaseType

        protected override Type GetValueType()
        {
            return Types.RealMatrixType;
        } // GetValueType


        protected override Type GetSlicedType()
        {
            return Types.RealVectorType;
        } // GetSlicedType


        protected override object GetRow(int index)
        {
            // The NMath row is cast to RealVector so the slice comes back as an analytics value;
            // GetColumn does the same for columns.
            return (RealVector)data.Data.Row(index);
        } // GetRow

        protected override object GetColumn(int index)
        {
            return (RealVector)data.Data.Col(index);
        } // GetColumn

        protected override object GetBaseValue(int[] indexes)
        {
            // Called by the base class only when both indexes are non-negative; the element at row
            // indexes[0], column indexes[1] is returned boxed as a double.
            return data.Data[indexes[0], indexes[1]];
        } // GetBaseValue
        #endregion

        #region Constructors
        public RealMatrixVariable(string aName, RealMatrix value)
            : base(aName, value)
        {
        } // constructor

        /// <summary>
        /// RealMatrix's implicit conversion wraps the raw DoubleMatrix, and a null matrix yields a
        /// null wrapper.
        /// </summary>
        public RealMatrixVariable(string aName, DoubleMatrix value)
            : this(aName, (RealMatrix)value)
        {
        } // constructor
        #endregion
    } // class RealMatrixVariable
} // namespace NMathAnalytics
