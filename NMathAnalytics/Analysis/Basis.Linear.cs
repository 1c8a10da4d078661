/*
 * Fixes linearity as Linear and treats the coefficients as one vector, so a linear basis is named
 * by a single coefficient array, which the constructor wraps into a one-element array for Basis.
 */
using System;
using Analytics;
using CenterSpace.NMath.Core;
using Analytics.Variables;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
    /// <summary>
    /// Represents linear basis expressions.
    /// </summary>
    public abstract class LinearBasis : Basis
    {
        #region Supporting Methods

        protected sealed override Mathematics.LinearityType GetLinearity()
        {
            return Mathematics.LinearityType.Linear;
        }
        protected override Mathematics.ValueType GetCoefficientType()
        {
            return Mathematics.ValueType.Vector;
        }

        #endregion

        #region Constructors

        protected LinearBasis()
        {
        }
        protected LinearBasis(string[] variables, string coefficient, Variable[] parameters, string[] functions) : base(variables, new string[] { coefficient}, parameters, functions)
        {
        }

        #endregion

        #region Indexer

        /// <summary>
        /// Assigns the variable values, then evaluates only the basis function at index; a null or
        /// empty vValues keeps the values assigned earlier.
        /// </summary>
        public double this[int index, DoubleVector vValues]
        {
            get {
                AssignVariableValues(vValues);
                return (double)fformula[index].Calculate();
            }
        }

        #endregion

    }
}
