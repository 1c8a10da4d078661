using System;

using Analytics.Variables;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Handles simulation variables whose values are of NMath class DoubleComplex.
    /// </summary>
    public class ComplexVariable : ScalarVariable  // NOT Pure or Numeric Variable = no Arithmetic calculations
    {
        #region Static and Inherited Methods

        /// <summary>
        /// Get default variable value.
        /// </summary>
        public override object Default()
        {
            return new DoubleComplex(0.0, 0.0);
        } // Default

        protected override Type GetValueType()
        {
            return Types.ComplexType;
        } // GetValueType
        #endregion

        #region Constructors
        public ComplexVariable(string aName, DoubleComplex aValue)
            : base(aName, aValue)
        {
        } // constructor

        #endregion
    } // class ComplexVariable
} // namespace NMathAnalytics
