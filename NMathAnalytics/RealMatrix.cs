using System.Collections.Generic;

using Analytics;
using Analytics.Syntactic;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Wraps DoubleMatrix in an analytics types.
    /// </summary>
    public class RealMatrix : BaseArray<DoubleMatrix>
    {

        #region Static and Inherited Methods
        public static implicit operator RealMatrix(DoubleMatrix value)
        {
            if (value == null)
                return null;

            else
                return new RealMatrix(value);
        } // implicit operator RealMatrix

        /// <summary>
        /// The type of each element in the array.
        /// </summary>
        protected override string GetItemType()
        {
            return "Real";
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
        public RealMatrix(DoubleMatrix value)
            : base(value)
        {
        } // constructor
        #endregion
    } // class RealMatrix
} // namespace NMathAnalytics
