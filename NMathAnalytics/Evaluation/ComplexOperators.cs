/*
 * Defines formula operators for complex operands: power in three mixes of real and complex
 * operands, conjugate (tilde), absolute value, square root, approximate equality and the vector
 * dot product. The first group overrides the untyped Operation and declares operand and return
 * types through Types.ComplexType and Types.RealType. The generic group takes those types from its
 * type arguments and overrides TypedOperation instead. Every body hands the arithmetic to
 * NMathFunctions.
 */
using System;

using Analytics;
using Analytics.Operators;
using CenterSpace.NMath.Core;

namespace NMathAnalytics.Evaluation
{
   #region ComplexPower

   public class ComplexPower : PowerOperator
   {
      protected override System.Type GetOperand1Type() 
      {
         return Types.ComplexType; 
      }

      protected override Type GetOperand2Type() 
      {
         return Types.ComplexType; 
      }

      /// <summary>
      /// The casts unbox object operands, so each must already be a boxed DoubleComplex, as the
      /// declared operand types state; a boxed double would throw InvalidCastException.
      /// </summary>
      protected override object Operation(
       object operand1, object operand2) 
      {
         return NMathFunctions.Pow(
          (DoubleComplex)operand1, (DoubleComplex)operand2); 
      }

      protected override System.Type GetReturnType() 
      {
         return Types.ComplexType;
      }  

   } // end of ComplexPower class

   #endregion ComplexPower

   #region ComplexConjugate

   public class ComplexConjugate : TildeOperator
   {
      protected override System.Type GetOperandType() 
      {
         return Types.ComplexType; 
      }

      protected override object Operation(object operand)
      {
         // Conjugation flips the sign of the imaginary part: 3+4i gives 3-4i.
         return NMathFunctions.Conj(
          (DoubleComplex)operand ); 
      }

      protected override System.Type GetReturnType() 
      {
         return Types.ComplexType;
      }  

   } // end of ComplexConjugate class

   #endregion ComplexConjugate

   #region ComplexAbsoluteOperator

   public class ComplexAbsolute : AbsoluteOperator
   {
      protected override System.Type GetOperandType() 
      {
         return Types.ComplexType; 
      }

      protected override object Operation(object operand)
      {
         // The result is the modulus, a double, which is why GetReturnType gives RealType: |3+4i|
         // = 5.
         return NMathFunctions.Abs( (DoubleComplex)operand ); 
      }

      protected override System.Type GetReturnType() 
      {
         return Types.RealType;
      }  

   } // end of ComplexAbsolute class

   #endregion ComplexAbsoluteOperator

   #region ComplexRealPower

   public class ComplexRealPower : PowerOperator
   {
      protected override System.Type GetOperand1Type() 
      {
         return Types.ComplexType; 
      }

      protected override System.Type GetOperand2Type()
      {
         return Types.RealType; 
      }

      /// <summary>
      /// Complex base and real exponent; the (double) unboxing needs a boxed double exactly, not
      /// another numeric type.
      /// </summary>
      protected override object Operation(object operand1, object operand2) 
      {
         return NMathFunctions.Pow(
          (DoubleComplex)operand1, (double)operand2); 
      }

      protected override System.Type GetReturnType() 
      {
         return Types.ComplexType;
      }  

   } // end of ComplexRealPower class

   #endregion ComplexRealPower

   #region RealComplexPower

   public class RealComplexPower : PowerOperator
   {
      protected override System.Type GetOperand1Type() 
      {
         return Types.RealType; 
      }

      protected override Type GetOperand2Type()
      {
         return Types.ComplexType; 
      }

      protected override object Operation(object operand1, object operand2) 
      {
         // Real base and complex exponent, the mirror of ComplexRealPower.
         return NMathFunctions.Pow(
          (double)operand1, (DoubleComplex)operand2); 
      }

      protected override System.Type GetReturnType() 
      {
         return Types.ComplexType;
      }  

   } // end of RealComplexPower class

   #endregion RealComplexPower

   #region ComplexSquareRootOperator

   public class ComplexSquareRoot :
    GenericSquareRootOperator<DoubleComplex, DoubleComplex>
   {
      protected override DoubleComplex TypedOperation(DoubleComplex operand) 
      {
         // Gives the principal root, e.g. -4 + 0i gives 2i.
         return NMathFunctions.Sqrt(operand); 
      }
   }

   #endregion ComplexSquareRootOperator

   #region ComplexApproximatelyOperator

   public class ComplexApproximatelyOperator :
    GenericApproximatelyOperator<DoubleComplex, DoubleComplex>
   {
      protected override bool TypedOperation(DoubleComplex operand1,
       DoubleComplex operand2) 
      {
         // Compares the distance |a − b| in the complex plane with an absolute tolerance, not a
         // relative one, so 1e6 against 1e6 + 1e-9 is judged by the same bound as 0 against 1e-9.
         return NMathFunctions.Abs(operand1 - operand2)
            <= Constants.RealEqualityPrecision;
      }
   }

   #endregion ComplexApproximatelyOperator

   #region ComplexVectorDot

   public class ComplexVectorDot :
    GenericDotOperator<
      BaseArray<DoubleComplexVector>, BaseArray<DoubleComplexVector>, DoubleComplex>
   {
      protected override DoubleComplex TypedOperation( 
         BaseArray<DoubleComplexVector> operand1, BaseArray<DoubleComplexVector> operand2) 
      {
         // Conjugating operand2 makes the result the sum of a_k·conj(b_k), so v·v of a complex
         // vector is its real squared length: [i]·[i] = i·(−i) = 1.
         return NMathFunctions.Dot(
               operand1.Data, NMathFunctions.Conj( operand2.Data ) );
      }
   }

   #endregion ComplexVectorDot

} // end of namespace NMathAnalytics.Evaluation
