using CenterSpace.NMath.Core;

namespace NMathAnalytics
{
    public abstract class Base : NMathFunctions
    {
    } // Base
} // namespace NMathAnalytics
