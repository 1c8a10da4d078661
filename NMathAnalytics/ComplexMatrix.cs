using System.Collections.Generic;

using Analytics;
using Analytics.Syntactic;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Wraps DoubleComplexMatrix in analytics type.
    /// </summary>
    public class ComplexMatrix : BaseArray<DoubleComplexMatrix>
    {

        #region Static and Inherited Methods
        public static implicit operator ComplexMatrix(DoubleComplexMatrix value)
        {
            if (value == null)
                return null;

            else
                return new ComplexMatrix(value);
        } // implicit operator ComplexMatrix

        /// <summary>
        /// The value type of each element in the array.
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
            {
                args.Add(Data.Rows.ToString());
                args.Add(Data.Cols.ToString());
            }

            return Builder.BuildArrayIndexes(args);
        }
        #endregion

        #region Constructors
        public ComplexMatrix(DoubleComplexMatrix value)
            : base(value)
        {
        } // constructor
        #endregion
    } // class ComplexMatrix
} // namespace NMathAnalytics
