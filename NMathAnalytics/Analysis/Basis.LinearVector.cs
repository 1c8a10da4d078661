/*
 * Represents a linear basis whose first basis function returns a whole vector, so the model is a
 * single dot product of the coefficient vector with that vector. Order and dimension are read from
 * fields rather than counted from arrays.
 */
using System;
using System.Collections.Generic;
using Analytics;
using CenterSpace.NMath.Core;
using Analytics.Formulae;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
    /// <summary>
    /// Represents linear expression in the form y(x) = c1*f1(x) + c2*f2(x) + ...
    /// where fi(x) are vector functions.
    /// </summary>
    public class LinearVectorBasis : LinearBasis
    {
        #region Data Members

        protected int order;
        protected int dimension;

        #endregion

        #region Supporting Methods

        protected override int  GetOrder()
        {
            return order;
        }
        protected override int GetDimension()
        {
            return dimension;
        }
        protected override Mathematics.ValueType GetVariableType()
        {
            return Mathematics.ValueType.Vector;
        }
        /// <summary>
        /// Only coefficients[0] and fbasis[0] are used; both are simplified before they become the
        /// two operands of one dot-product expression.
        /// </summary>
        protected override void BuildExpression()
        {
            BaseExpression ce = BaseExpression.Build(coefficients[0]);
            BaseExpression fe = BaseExpression.Build(fbasis[0]);
            ce.Simplify();
            fe.Simplify();
            List<BaseExpression> le = new List<BaseExpression>(new BaseExpression[] { ce, fe });
            List<string> lo = new List<string>(new string[] { Analytics.Utilities.GetOperatorSign(OperatorType.DotProduct) });
            BaseExpression be = BaseExpression.CreateBinaryExpression(Symbols.NotDefinedSign, BinaryOperationType.DotProduct, lo, le);
            expression = be.Reconstruct();
        }
        
        #endregion

        #region Methods

        protected LinearVectorBasis()
        {
        }
        
        public override double F(DoubleVector  vValues, DoubleVector  cValues)
        {
            AssignVariableValues(vValues);
            AssignCoefficientValues(cValues);
            // The cast requires the first formula to return a RealVector; its data is then dotted
            // with cValues, so the two lengths must agree.
            RealVector fv = (RealVector)fformula[0].Calculate();
            DoubleVector basis = fv.Data;
            return NMathFunctions.Dot(cValues, basis);
        }

        #endregion     
       
    }
}
