/*
 * Tests three behaviours: a counting limit object that allows its given number of calls and then
 * throws; the BaseTranslator helpers that create, assign and type-check Translator variables as
 * scalars or a vector; and the helpers' refusal of other value types and wrong name counts.
 */
using System;

using CenterSpace.NMath.Core;
using NMathAnalytics.Evaluation;
using Xunit;

using ValueType = Mathematics.ValueType;

namespace NMathAnalytics.Tests
{
    public class RulesTests
    {
        [Fact]
        public void DemoLimitRefusesTheCallPastItsCount()
        {
            // Built with a count of 2, so the first two calls pass and the third must throw.
            _NoClass limit = new _NoClass_2(2);
            limit.HelloWorld();
            limit.HelloWorld();
            ArithmeticException e = Assert.Throws<ArithmeticException>(() => limit.HelloWorld());
            Assert.Equal("DEMO License expired - restart your system", e.Message);
        }

        [Fact]
        public void TranslatorHelpersCreateAssignAndCheckByValueType()
        {
            Translator t = new Translator();
            BaseTranslator.CreateVariables(t, new string[] { "x", "y" }, ValueType.Scalar);
            BaseTranslator.CreateVariables(t, new string[] { "X" }, ValueType.Vector);
            // Scalar assignment spreads the vector over the names in order, giving x=1 and y=2,
            // while the Vector case binds the whole (3,4) to X.
            BaseTranslator.AssignVariableValues(t, Given.Vector(1, 2), new string[] { "x", "y" }, ValueType.Scalar);
            BaseTranslator.AssignVariableValues(t, Given.Vector(3, 4), new string[] { "X" }, ValueType.Vector);
            // The result 9 only works out if X[1] is 4, so indexing starts at zero: 1+2*4 = 9.
            Assert.Equal(9.0, t.Calculate("x+y*X[1]"));

            BaseTranslator.CheckFunctionReturn(t.BuildFormula("x*y"), ValueType.Scalar);
            BaseTranslator.CheckFunctionReturn(t.BuildFormula("X"), ValueType.Vector);
            // The check passes when the formula's result matches the requested type and throws
            // ArgumentException on a mismatch in either direction.
            Assert.Throws<ArgumentException>(() => BaseTranslator.CheckFunctionReturn(t.BuildFormula("X"), ValueType.Scalar));
            Assert.Throws<ArgumentException>(() => BaseTranslator.CheckFunctionReturn(t.BuildFormula("x"), ValueType.Vector));
        }

        [Fact]
        public void TranslatorHelpersRefuseOtherValueTypesAndNameCounts()
        {
            Translator t = new Translator();
            // A cast value that is neither Scalar nor Vector, which every helper must refuse.
            ValueType other = (ValueType)2;
            Assert.Throws<ArgumentException>(() => BaseTranslator.CreateVariables(t, new string[] { "x" }, other));
            Assert.Throws<ArgumentException>(() => BaseTranslator.AssignVariableValues(t, Given.Vector(1), new string[] { "x" }, other));
            Assert.Throws<ArgumentException>(() => BaseTranslator.CheckFunctionReturn(t.BuildFormula("1"), other));
            // An empty name list is refused even for scalars.
            Assert.Throws<ArgumentException>(() => BaseTranslator.CreateVariables(t, new string[0], ValueType.Scalar));
            // Two names for a single vector fail, and the count problem comes back as the inner
            // exception.
            ArgumentException e = Assert.Throws<ArgumentException>(() => BaseTranslator.CreateVariables(t, new string[] { "X", "Y" }, ValueType.Vector));
            Assert.IsType<Analytics.ArgumentCountException>(e.InnerException);
        }
    }
}
