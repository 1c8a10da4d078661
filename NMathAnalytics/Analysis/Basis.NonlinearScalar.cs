/*
 * A nonlinear basis over scalar variables: each variable name is one scalar, so the dimension is
 * the number of names, and zero when the array is null.
 */
using System;
using Analytics;
using CenterSpace.NMath.Core;
using Analytics.Variables;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
    /// <summary>
    /// Represents nonlinear scalar basis expression.
    /// </summary>
    public class NonlinearScalarBasis : NonlinearBasis
    {
        #region Supporting Methods

        protected override int GetDimension()
        {
            return Analytics.Utilities.SafeArrayLength(variables);
        }
        protected override Mathematics.ValueType GetVariableType()
        {
            return Mathematics.ValueType.Scalar;
        }
        
        #endregion

        #region Constructors

        protected NonlinearScalarBasis()
        {
        }
        /// <summary>
        /// Passes its arguments through unchanged; Basis compiles the single function and stores it
        /// as the expression.
        /// </summary>
        public NonlinearScalarBasis(string[] variables, string[] coefficients, Variable[] parameters, string function) : base(variables, coefficients, parameters, function)
        {
        }
		
        #endregion

	}
}
