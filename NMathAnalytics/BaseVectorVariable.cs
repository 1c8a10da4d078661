using System;

using Analytics;
using Analytics.Variables;
using Analytics.Syntactic;

namespace NMathAnalytics
{
    /// <summary>
    /// Handles simulation variables whose values are vectors with NMath generic data type T.
    /// </summary>
    public abstract class BaseVectorVariable<T> : BaseArrayVariable<T>
        where T : class
    {
        #region Static and Inherited Methods

        protected override int GetIndexCount()
        {
            return 1;
        } // GetIndexCount

        protected override bool GetSlicingImplemented()
        {
            return false;
        } // GetSlicingImplemented
        #endregion

        #region Constructors
        public BaseVectorVariable(string aName, BaseArray<T> value)
            : base(aName, value)
        {
        } // constructor
        #endregion
    } // class BaseVectorVariable
} // namespace NMathAnalytics
