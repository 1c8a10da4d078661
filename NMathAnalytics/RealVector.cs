using System.Collections.Generic;

using Analytics;
using Analytics.Syntactic;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Wraps DoubleVector in Analytics type.
    /// </summary>
    public class RealVector : BaseArray<DoubleVector>
    {
        #region Static and Inherited Methods

        public static implicit operator RealVector(DoubleVector value)
        {
            if (value == null)
                return null;

            else
                return new RealVector(value);
        } // implicit operator RealVector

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
                args.Add(Data.Length.ToString());

            return Builder.BuildArrayIndexes(args);
        }
        #endregion

        #region Constructors
        public RealVector(DoubleVector value)
            : base(value)
        {
        } // constructor
        #endregion
    } // class RealVector
} // namespace NMathAnalytics
