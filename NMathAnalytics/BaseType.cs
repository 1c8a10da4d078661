namespace NMathAnalytics
{
    /// <summary>
    /// Represents the basic CLR types from which all NMathAnalytics types are derived.
    /// </summary>
    public abstract class BaseType
    {
    } // BaseType
} // namespace NMathAnalytics
