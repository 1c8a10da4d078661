/*
 * Keeps one Type object for each real and complex scalar, vector and matrix data type. The static
 * constructor fills them once, so callers can compare or dispatch on these types without repeating
 * typeof.
 */
using System;

using ComplexValue = CenterSpace.NMath.Core.DoubleComplex;

namespace NMathAnalytics
{
    public static class Types
    {
        public static readonly Type RealType;
        public static readonly Type RealVectorType;
        public static readonly Type ComplexType;
        public static readonly Type ComplexVectorType;
        public static readonly Type RealMatrixType;
        public static readonly Type ComplexMatrixType;

        static Types()
        {
            #region Datatypes
            RealType = typeof(Double);
            RealVectorType = typeof(RealVector);
            // ComplexValue is the alias for NMath's DoubleComplex declared above.
            ComplexType = typeof(ComplexValue);
            ComplexVectorType = typeof(ComplexVector);
            RealMatrixType = typeof(RealMatrix);
            ComplexMatrixType = typeof(ComplexMatrix);
            #endregion
        } // constructor
    } // Types
} // namespace NMathAnalytics
