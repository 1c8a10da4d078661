using System;
using System.Globalization;

using Analytics;
using Analytics.Formulae;
using Analytics.Syntactic;

using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    /// <summary>
    /// Common temporary place holder for static utilities.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// The character used to denote imaginary units.
        /// </summary>
        public static readonly char ImaginarySymbol = 'i';
        
        /// <summary>
        /// The character used to denote positive units.
        /// </summary>
        public static readonly char PlusSymbol = '+';

        /// <summary>
        /// The character used to denote negative units.
        /// </summary>
        public static readonly char MinusSymbol = '-';

        /// <summary>
        /// The character used to denote a unit of any kind.
        /// </summary>
        public static readonly char UnitSymbol = '1';


        #region Static utilities
        #region NMath specifics

        #region Complex data types
        /// <summary>
        /// Determine if the given string represents a complex number.
        /// </summary>
        /// <param name="value">The string to test.</param>
        /// <param name="culture">Culture information.</param>
        /// <param name="x">Returns the complex value from the string.</param>
        /// <returns>True if the string represents a complex number.</returns>
        public static bool IsComplex(string value, CultureInfo culture, out DoubleComplex x)
        {
            x = new DoubleComplex(0, 0);

            // need at least one character
            bool isComplex = !String.IsNullOrEmpty(value);

            if (isComplex)
            {   // -- the imaginary symbol alone represents the unit
                if (value.Length == 1)
                {   // -- the imaginary symbol represents i (the exponent is 1)
                    isComplex = value[0] == ImaginarySymbol;

                    if (isComplex)
                    {   // -- set i in the given reference
                        x = new DoubleComplex(0, 1);
                    }
                }
                else
                {   // -- string of more than one character, must end with the imaginary symbol
                    char beforeImaginary = value[value.Length - 2];

                    isComplex =  value[value.Length - 1] == ImaginarySymbol &&
                                 (char.IsDigit(beforeImaginary) || beforeImaginary == PlusSymbol || beforeImaginary == MinusSymbol);

                    if (isComplex)
                    {   // look for the plus/minus sign separating the real and imaginary parts
                        char[] signs = { PlusSymbol, MinusSymbol };
                        int separatorIndex = value.LastIndexOfAny(signs); /* the later sign separates */

                        // -- still not found ? maybe there's exponent notation in the real part
                        if (separatorIndex > 0 && Parser.IsExponentSign(value, separatorIndex))
                        {
                            int exponentSignIndex = separatorIndex;

                            // restart the search before the exponent sign, the later sign separates
                            separatorIndex = value.LastIndexOfAny(signs, exponentSignIndex-1, exponentSignIndex);
                        }

                        string realPart = String.Empty;
                        string imaginaryPart = String.Empty;

                        // -- found a valid position of the separating sign
                        if (separatorIndex > 0)
                        {   // -- split the number
                            realPart = value.Substring(0, separatorIndex);
                            imaginaryPart = value.Substring(separatorIndex, value.Length - separatorIndex - 1);
                        }
                        else
                        {  // -- only the imaginary part is defined
                            imaginaryPart = value.Substring(0, value.Length - 1);
                        }

                        if (imaginaryPart == PlusSymbol.ToString() || imaginaryPart == MinusSymbol.ToString())
                        {
                            imaginaryPart += UnitSymbol;
                        }

                        Double real = 0.0, imaginary = 0.0;

                        // -- prepare for isReal call below
                        imaginaryPart = imaginaryPart.Trim();
                        imaginaryPart = imaginaryPart.Replace(" ", "");

                        realPart = realPart.Trim();

                        isComplex = Parser.IsReal(imaginaryPart, culture, ref imaginary);

                        if (isComplex)
                        {
                            // -- an empty string means real part is zero
                            if (!String.IsNullOrEmpty(realPart))
                            {
                                isComplex = Parser.IsReal(realPart, culture, ref real);
                            }

                            if (isComplex)
                            {   // -- set the number
                                x = new DoubleComplex(real, imaginary);
                            }
                        }
                    }
                } // else string at least 2 chars = no more type check
            }

            return isComplex;
        }  // IsComplex

        #endregion
        #endregion

        #endregion
    } // class Utilities
} // namespace NMathAnalytics
