using System;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Handles simulation variables whose values are vectors with real elements.
    /// </summary>
    public class RealVectorVariable : BaseVectorVariable<DoubleVector>
    {
        #region Static and Inherited Methods

        protected override Type GetBaseType()
        {
            return Types.RealType;
        } // GetBaseType

        /// <summary>
        /// Get the type of the item at the given indexes.
        /// </summary>
        public override Type GetItemType(int[] indexes)
        {
            return Types.RealType;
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
            return Types.RealVectorType;
        } // GetValueType
        #endregion

        #region Constructors
        public RealVectorVariable(string aName, RealVector value)
            : base(aName, value)
        {
        } // constructor

        public RealVectorVariable(string aName, DoubleVector value)
            : this(aName, (RealVector)value)
        {
        } // constructor
        #endregion
    } // class RealVectorVariable
} // namespace NMathAnalytics
