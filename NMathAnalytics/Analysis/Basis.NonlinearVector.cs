/*
 * A nonlinear basis over one vector variable, whose length is supplied as dimension rather than
 * counted from names.
 */
using System;
using Analytics;
using CenterSpace.NMath.Core;
using Analytics.Variables;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
    /// <summary>
    /// Represents nonlinear vector basis expression.
    /// </summary>
    public class NonlinearVectorBasis : NonlinearBasis
    {
        #region Data Members

		protected int dimension;

		#endregion

        #region Supporting Methods

		protected override int GetDimension()
        {
            return dimension;
        }
        protected override Mathematics.ValueType GetVariableType()
        {
            return Mathematics.ValueType.Vector;
        }
        
        #endregion

        #region Constructors

        protected NonlinearVectorBasis()
        {
        }
        /// <summary>
        /// The single variable name is wrapped into an array for Basis.
        /// </summary>
        public NonlinearVectorBasis(string variable, int dimension, string[] coefficients, Variable[] parameters, string function)
            : base(new string[] { variable }, coefficients, parameters, function)
        {
			// Assigned only after the base constructor has registered the variable and compiled
			// the function, so dimension is zero during that construction.
			this.dimension = dimension;
        }
		
        #endregion
	}
}
