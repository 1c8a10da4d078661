using System;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    public class ComplexVectorVariable : BaseVectorVariable<DoubleComplexVector>
    {
        #region Static and Inherited Methods
        protected override Type GetBaseType()
        {
            return Types.ComplexType;
        } // GetBaseType

        /// <summary>
        /// Get the type of the item at the given indexes.
        /// </summary>
        public override Type GetItemType(int[] indexes)
        {
            return Types.ComplexType;
        } // GetItemType

        public override object GetItemValue(int[] indexes)
        {
            return data.Data[indexes[0]];
        } // GetItemValue

        /// <summary>
        /// Get the CLR Type of this variable.
        /// </summary>
        protected override Type GetValueType()
        {
            return Types.ComplexVectorType;
        } // GetValueType
        #endregion

        #region Constructors
        public ComplexVectorVariable(string aName, ComplexVector value)
            : base(aName, value)
        {
        } // constructor

        public ComplexVectorVariable(string aName, DoubleComplexVector value)
            : this(aName, (ComplexVector)value)
        {
        } // constructor
        #endregion
    } // class ComplexVectorVariable
} // namespace NMathAnalytics
