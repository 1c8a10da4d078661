/*
 * HelloWorld forwards to PrintHelloWorld, whose override counts calls and throws once the count
 * passes the limit given to the constructor.
 */
using System;

namespace NMathAnalytics
{
    public abstract class _NoClass
    {
        protected abstract void PrintHelloWorld();

        public void HelloWorld() 
        { PrintHelloWorld(); }
    } // class _NoClass

    public class _NoClass_2 : _NoClass
    {
        private int callLimit;
        private int callCount;
        public _NoClass_2(int baseMy)
        {
            callLimit = baseMy;
            callCount = 0;
        }
        protected override void PrintHelloWorld()
        {
            callCount++;
            // With a limit of 2, the third call makes callCount 3 and throws; every later call
            // throws too.
            if (callCount > callLimit)
            {
                throw new ArithmeticException("DEMO License expired - restart your system");
            }
        }
    } // class _NoClass_2
} // namespace NMathAnalytics
