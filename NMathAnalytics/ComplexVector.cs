using System.Collections.Generic;

using Analytics;
using Analytics.Syntactic;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Wraps DoubleComplexVector in analytics type.
    /// </summary>
    public class ComplexVector : BaseArray<DoubleComplexVector>
    {
        #region Static and Inherited Methods
        public static implicit operator ComplexVector(DoubleComplexVector value)
        {
            if (value == null)
                return null;

            else
                return new ComplexVector(value);
        } // implicit operator ComplexVector

        /// <summary>
        /// The type of each element in the array.
        /// </summary>
        protected override string GetItemType()
        {
            return "Complex";
        }

        protected override string GetSize()
        {
            List<string> args = new List<string>();

            if (Data == null)
                args.Add(Symbols.NullValue);

            else
                args.Add(Data.Length.ToString());

            return Builder.BuildArrayIndexes(args);
        }
        #endregion

        #region Constructors
        public ComplexVector(DoubleComplexVector value)
            : base(value)
        {
        } // constructor
        #endregion
    } // class ComplexVector
} // namespace NMathAnalytics
