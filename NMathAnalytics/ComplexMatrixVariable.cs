/*
 * Binds the matrix variable base to NMath's DoubleComplexMatrix. Elements report the Complex type,
 * the whole value reports ComplexMatrix, and rows and columns report ComplexVector.
 */
using System;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Handles simulation variables whose values are matrices with complex elements.
    /// </summary>
    public class ComplexMatrixVariable : BaseMatrixVariable<DoubleComplexMatrix>
    {
        #region Static and Inherited Methods
        protected override Type GetBaseType()
        {
            return Types.ComplexType;
        } // GetBaseType

        protected override Type GetValueType()
        {
            return Types.ComplexMatrixType;
        } // GetValueType

        protected override Type GetSlicedType()
        {
            return Types.ComplexVectorType;
        } // GetSlicedType


        protected override object GetRow(int index)
        {
            // Takes the NMath row and converts it to the ComplexVector wrapper, so callers get an
            // analytics value rather than the raw NMath vector.
            return (ComplexVector)data.Data.Row(index);
        } // GetRow

        protected override object GetColumn(int index)
        {
            return (ComplexVector)data.Data.Col(index);
        } // GetColumn

        protected override object GetBaseValue(int[] indexes)
        {
            // The base class reaches this only when neither index is negative; row is indexes[0]
            // and column is indexes[1].
            return data.Data[indexes[0], indexes[1]];
        } // GetBaseValue
        #endregion

        #region Constructors
        public ComplexMatrixVariable(string aName, ComplexMatrix value)
            : base(aName, value)
        {
        } // constructor

        /// <summary>
        /// The implicit conversion defined in ComplexMatrix wraps the raw matrix, and a null matrix
        /// becomes a null wrapper before the main constructor runs.
        /// </summary>
        public ComplexMatrixVariable(string aName, DoubleComplexMatrix value)
            : this(aName, (ComplexMatrix)value)
        {
        } // constructor
        #endregion
    } // class ComplexMatrixVariable
} // namespace NMathAnalytics
