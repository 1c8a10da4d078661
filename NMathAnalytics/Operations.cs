using System;

using Analytics;
using Analytics.Operators;

using CenterSpace.NMath.Core;
using NMathAnalytics;
using ValueType = Mathematics.ValueType;

namespace NMathAnalytics
{
    public static class Operations
    {
        private static _NoClass usageLimiter = new _NoClass_2(100);

        #region NMathAnalytics primives
        /// <summary>
        /// NMath operation to preserve cast between NMath and NMathAnalytics
        /// </summary>
        public static RealVector CreateRealVector(DoubleVector a)
        {
            usageLimiter.HelloWorld();

            return new RealVector(a);  // preserves type
        }

        /// <summary>
        /// NMath operation to preserve cast between NMath and NMathAnalytics
        /// </summary>
        public static ComplexVector CreateComplexVector(DoubleComplexVector a)
        {
            usageLimiter.HelloWorld();

            return new ComplexVector(a);  // preserves type
        }

        /// <summary>
        /// NMath operation to preserve cast between NMath and NMathAnalytics
        /// </summary>
        public static RealMatrix CreateRealMatrix(DoubleMatrix a)
        {
            usageLimiter.HelloWorld();

            return new RealMatrix(a);  // preserves type
        }

        /// <summary>
        /// NMath operation to preserve cast between NMath and NMathAnalytics
        /// </summary>
        public static ComplexMatrix CreateComplexMatrix(DoubleComplexMatrix a)
        {
            usageLimiter.HelloWorld();

            return new ComplexMatrix(a);  // preserves type
        }
        #endregion
    } // class Operations
} // namespace NMathAnalytics
