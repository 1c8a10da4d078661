/*
 * Treats the whole basis as one nonlinear function of the variables and scalar coefficients; its
 * text is stored as the single basis function and also serves as the expression.
 */
using System;
using Analytics;
using CenterSpace.NMath.Core;
using Analytics.Variables;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
    /// <summary>
    /// Represents nonlinear basis expression.
    /// </summary>
    public abstract class NonlinearBasis : Basis
    {
        #region Supporting Methods

        protected sealed override Mathematics.LinearityType GetLinearity()
        {
            return Mathematics.LinearityType.NonLinear;
        }
        /// <summary>
        /// Order counts the coefficient names, since there is only one function to count.
        /// </summary>
        protected override int GetOrder()
        {
            return Analytics.Utilities.SafeArrayLength(coefficients);
        }
        protected override Mathematics.ValueType GetCoefficientType()
        {
            return Mathematics.ValueType.Scalar;
        }
        protected override void BuildExpression()
        {
            expression = fbasis[0];
        }
        
        #endregion

        #region Constructors

        protected NonlinearBasis()
        {
        }
        protected NonlinearBasis(string[] variables, string[] coefficients, Variable[] parameters, string function) : base(variables, coefficients, parameters, new string[] { function })
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both variables and coefficients are assigned into the translator before the single
        /// formula is evaluated, because the coefficients appear inside it.
        /// </summary>
        public override double F(DoubleVector  vValues, DoubleVector  cValues)
        {
            AssignVariableValues(vValues);
            AssignCoefficientValues(cValues);
            return (double)fformula[0].Calculate();
        }

        #endregion

    }
}
