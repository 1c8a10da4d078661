using System;
using Analytics.Syntactic;

namespace NMathAnalytics.Evaluation
{
   /// <summary>
   /// This class implements a <see cref="BaseTranslator"/> to provide support for
   /// all NMath Premium types.
   /// </summary>
   public class Translator : BaseTranslator
   {
      #region Constructors

      static Translator()
      {
         // anytime this assembly is loaded, make sure syntax analysis
         // knows about complex literals.
         Parser.RegisterLiteralEvaluator(Literals.IsComplex, Literals.EvaluateComplex);
      }

      #endregion Constructors

      /// <summary>
      /// Registers all operators with the current list of operators
      /// (<c>this.operations</c>).  This method instantiates
      /// a registrator object and calls <c>registrator.Register()</c>.
      /// <para>User classes should override this method to add their
      /// own operators.</para><seealso cref="Registrator"/>
      /// </summary>
      protected virtual void RegisterOperators()
      {
         Registrator registrator = new RealOperatorRegistrator();
         registrator.Register(operations);
         registrator = new ComplexOperatorRegistrator();
         registrator.Register(operations);
      }

      /// <summary>
      /// Registers all functions with the current list of operators (
      /// <c>this.operations</c>).  This method instantiates
      /// a registrator object and calls <c>registrator.Register()</c>.
      /// <para>User classes should override this method to add their
      /// own functions.</para><seealso cref="Registrator"/>
      /// </summary>
      protected virtual void RegisterFunctions()
      {
         Registrator registrator = new RealFunctionRegistrator();
         registrator.Register(operations);
         registrator = new ComplexFunctionRegistrator();
         registrator.Register(operations);
      }

      /// <summary>
      /// Calls base method and then registers the built-in operators
      /// </summary>
      protected override void RecreateOperations()
      {
         base.RecreateOperations();
         RegisterOperators();
         RegisterFunctions();
      }
   }

} // end of namespace NMathAnalytics.Evaluation
