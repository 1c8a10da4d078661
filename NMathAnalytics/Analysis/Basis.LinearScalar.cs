/*
 * Combines scalar basis functions into one weighted sum, where term i is item i of the coefficient
 * array times basis function i. Order is the number of basis functions and dimension is the number
 * of variable names. F evaluates every compiled function at the given variables and takes the dot
 * product with the coefficient values.
 */
using System;
using System.Collections.Generic;
using Analytics;
using CenterSpace.NMath.Core;
using Analytics.Variables;
using Analytics.Syntactic;

namespace NMathAnalytics.Analysis
{
    /// <summary>
    /// Represents linear expression in the form y = a1*f1[x] + ... + an*fn[x]
    /// </summary>
    public class LinearScalarBasis : LinearBasis
    {
        #region Supporting Methods

        protected override int GetOrder()
        {
            return Analytics.Utilities.SafeArrayLength(fbasis);
        }
        protected override int GetDimension()
        {
            return Analytics.Utilities.SafeArrayLength(variables);
        }
        protected override Mathematics.ValueType GetVariableType()
        {
            return Mathematics.ValueType.Scalar;
        }
        /// <summary>
        /// Resets the expression first, so an empty basis yields an empty string. For functions 1
        /// and x with coefficient array c, the terms are c item 0 times 1 and c item 1 times x,
        /// joined with the add operator.
        /// </summary>
        protected override void BuildExpression()
        {
            expression = String.Empty;
            int n = Analytics.Utilities.SafeArrayLength(fbasis);
            if (n == 0) return;
            string C = coefficients[0];
            List<BaseExpression> l = new List<BaseExpression>();
            for (int i = 0; i < n; i++)
            {
                BaseExpression bx = BaseExpression.Build(fbasis[i]);
                string a = Builder.BuildArrayItem(C, new List<string>() { i.ToString() });
                BaseExpression ba = BaseExpression.Build(a);
                l.Add(ProductExpression.MakeProduct(ba, bx));
            }
            BaseExpression x = BinaryOperationsExpression.MakeBinary(l, Analytics.Utilities.GetOperatorSign(OperatorType.Add));
            expression = x.Reconstruct();
        }
        
        #endregion

        #region Constructors
        
        protected LinearScalarBasis()
        {
        }
        /// <summary>
        /// Constructs a linear scalar basis from the given arguments.
        /// </summary>
        /// <param name="variables">Array of variables x1, x2, ... xn.</param>
        /// <param name="coefficient">Name of the coefficient array.</param>
        /// <param name="parameters">Array of parameters (constants).</param>
        /// <param name="functions">Array of basis functions.</param>
        public LinearScalarBasis(string[] variables, string coefficient, Variable[] parameters, string[] functions)
            : base(variables, coefficient, parameters, functions)
        {
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// The coefficients are also assigned into the translator, but the sum itself is computed
        /// here numerically, so cValues needs one entry per basis function for the dot product.
        /// </summary>
        public override double F(DoubleVector  vValues, DoubleVector  cValues)
        {
            AssignVariableValues(vValues);
            AssignCoefficientValues(cValues);
            int n = Analytics.Utilities.SafeArrayLength(fformula);
            DoubleVector basis = new DoubleVector(n, 0.0);
            for (int i = 0; i < n; i++) basis[i] = (double)fformula[i].Calculate();
            return NMathFunctions.Dot(cValues, basis);
        }

        #endregion

    }
}
