/*
 * Collects the function names used by the evaluation code and the two hooks that let the parser
 * recognise complex literals; Translator's static constructor registers IsComplex and
 * EvaluateComplex with Parser. Both hooks parse with the current culture, so the decimal separator
 * a literal needs follows the machine's settings.
 */
using System;
using System.Globalization;

using CenterSpace.NMath.Core;


using Analytics;
using Analytics.Functions;


namespace NMathAnalytics.Evaluation

{
  public static class Literals {
    public static readonly char ZeroIndex = Analytics.Symbols.SubscriptDigits[0];
    public static readonly char OneIndex = Analytics.Symbols.SubscriptDigits[1];

    public static readonly string LogarithmIndex = "log";

    /// <summary>
    /// These names are picked by position from Analytics.Symbols.GreekLetterrs, so they depend on
    /// that string's order.
    /// </summary>
    public static readonly string BetaName = Analytics.Symbols.GreekLetterrs[1].ToString();
    public static readonly string GammaName = Analytics.Symbols.GreekLetterrs[2].ToString();
    public static readonly string GammaLowerName = Analytics.Symbols.GreekLetterrs[26].ToString();
    public static readonly string DigammaName = Analytics.Symbols.GreekLetterrs[46].ToString();

    public static readonly string ErrorName = "erf";
    public static readonly string ErrorComplementaryName = "erfc";
    public static readonly string ErrorInverseName = "erf_1";

    public static readonly string BesselIName = "I";
    public static readonly string BesselJName = "J";
    public static readonly string BesselKName = "K";
    public static readonly string BesselYName = "Y";

    /// <summary>
    /// Each Bessel name is the letter followed by the subscript digit character, e.g. J followed by
    /// ZeroIndex.
    /// </summary>
    public static readonly string BesselI0Name = BesselIName + ZeroIndex;
    public static readonly string BesselJ0Name = BesselJName + ZeroIndex;
    public static readonly string BesselK0Name = BesselKName + ZeroIndex;
    public static readonly string BesselY0Name = BesselYName + ZeroIndex;

    public static readonly string BesselI1Name = BesselIName + OneIndex;
    public static readonly string BesselJ1Name = BesselJName + OneIndex;
    public static readonly string BesselK1Name = BesselKName + OneIndex;
    public static readonly string BesselY1Name = BesselYName + OneIndex;

    public static bool IsComplex(string literal) {
      DoubleComplex c;
      return Utilities.IsComplex(literal, CultureInfo.CurrentCulture, out c);
    }

    public static object EvaluateComplex(string literal, out Type t) {
      t = null;
      object result = null;

      DoubleComplex c;
      // When the literal does not parse, both the return value and t stay null.
      if (Utilities.IsComplex(literal, CultureInfo.CurrentCulture, out c)) {
        result = c;
        t = Types.ComplexType;
      }

      return result;
    }
  }
}
