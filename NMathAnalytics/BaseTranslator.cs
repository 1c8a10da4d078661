using System;

using Analytics;
using Analytics.Formulae;
using Analytics.Variables;
using CenterSpace.NMath.Core;
using ValueType = Mathematics.ValueType;

namespace NMathAnalytics
{
    public abstract class BaseTranslator : Translator
    {
        #region Static and Inherited Methods

        public static void CreateScalarVariables(BaseTranslator translator, string[] vNames)
        {
            int nVariables = Analytics.Utilities.SafeArrayLength(vNames);

            if (nVariables == 0)
                throw new ArgumentException("Empty variable names.");

            for (int i = 0; i < nVariables; i++)
            {
                Variable v = new RealVariable(vNames[i]);

                translator.Add(v);
            }
        } // CreateScalarVariables

        public static void CreateVectorVariable(BaseTranslator translator, string[] vNames)
        {
            int nVariables = Analytics.Utilities.SafeArrayLength(vNames);

            if (nVariables != 1)
            {   // thrown exception
                throw new ArgumentException("Vector variable names",
                       new ArgumentCountException(1, nVariables));
            }

            RealVectorVariable v = new RealVectorVariable(vNames[0], new DoubleVector());

            translator.Add(v);
        } // CreateVectorVariable


        /// <summary>
        /// Create variables based on the given names and value type.
        /// </summary>
        /// <param name="translator">A BaseTranslator object.</param>
        /// <param name="vNames">The names of the variables.</param>
        /// <param name="vType">The value type of the variables.</param>
        public static void CreateVariables(BaseTranslator translator, string[] vNames, ValueType vType)
        {
            switch (vType)
            {
                case ValueType.Scalar:
                    CreateScalarVariables(translator, vNames);
                    break;

                case ValueType.Vector:
                    CreateVectorVariable(translator, vNames);
                    break;

                default:
                    throw new ArgumentException(
                        "Unsupported variable value type " + vType.ToString());
            } // switch
        } // CreateVariables

        public static void AssignVectorVariableValues(BaseTranslator translator, DoubleVector vValues, string[] vNames)
        {
            Variable v = translator.Variables[vNames[0]];
            v.Value = new RealVector(vValues);
        } // AssignVectorVariableValues


        public static void AssignScalarVariableValues(BaseTranslator translator, DoubleVector vValues, string[] vNames)
        {
            for (int i = 0, n = vNames.Length; i < n; i++)
            {
                Variable v = translator.Variables[vNames[i]];
                v.Value = vValues[i];
            } // for
        } // AssignScalarVariableValues


        /// <summary>
        /// Assign values stored in a DoubleVector to the variables of the given value type. 
        /// </summary>
        /// <param name="translator">A BaseTranslator object.</param>
        /// <param name="vValues">Variable values stored as DoubleVector.</param>
        /// <param name="vNames">Variable names.</param>
        /// <param name="vType">A ValueType object. 
        /// It can be either ValueType.Scalar or ValueType.Vector.</param>
        /// <remarks>
        /// The values of the DoubleVector object are assinged to variables 
        /// of the given type. If the type is ValueType.Vector the DoubleVector
        /// is assigned to the first named variable, if it is ValueType.Scalar each
        /// named variable receives the value at its position in the DoubleVector.
        /// </remarks>
        public static void AssignVariableValues(BaseTranslator translator, 
            DoubleVector vValues, string[] vNames, ValueType vType)
        {
            switch (vType)
            {
                case ValueType.Scalar:
                    AssignScalarVariableValues(translator, vValues, vNames);
                    break;

                case ValueType.Vector:
                    AssignVectorVariableValues(translator, vValues, vNames);
                    break;

                default:
                    throw new ArgumentException(
                        "Unsupported variable value type " + vType.ToString());
            } // switch
        } // AssignVariableValues


        public static void CheckScalarFunctionReturn(Formula formula)
        {
            Type rType = formula.ResultType;
            
            if (!Analytics.Utilities.TypeCompatible(Types.RealType, rType))
            {
                throw new ArgumentException(
                    "Function must return Real type.",
                    new ArgumentTypeException(Types.RealType, rType));
            } // if -- must return Real
        } // CheckScalarFunctionReturn


        public static void CheckVectorFunctionReturn(Formula f)
        {
            Type rType = f.ResultType;

            if (!Analytics.Utilities.TypeCompatible(Types.RealVectorType, rType))
            {
                throw new ArgumentException(
                    "Function must return Real Vector type.",
                    new ArgumentTypeException(Types.RealVectorType, rType));
            } // if -- must return Real Vector
        } // CheckVectorFunctionReturn


        /// <summary>
        /// Check the given formula return type to make sure that 
        /// it is equivalent to the given return value type.
        /// </summary>
        /// <param name="f">A Formula.</param>
        /// <param name="rType">A ValueType.</param>
        public static void CheckFunctionReturn(Formula f, ValueType rType)
        {
            switch (rType)
            {
                case ValueType.Scalar:
                    CheckScalarFunctionReturn(f);
                    break;

                case ValueType.Vector:
                    CheckVectorFunctionReturn(f);
                    break;


                default:
                    throw new ArgumentException(
                        "Unsupported function return type " + rType.ToString());
            } // switch
        } // CheckFunctionReturn
        #endregion
    } // class BaseTranslator
} // namespace NMathAnalytics
