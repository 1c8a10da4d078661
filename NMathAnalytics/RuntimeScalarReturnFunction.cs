/*
 * Declares the shared delegate types and a wrapper that stores a name and a one-argument delegate;
 * unlike the sibling wrappers, it supplies no Create delegate.
 */
namespace NMathAnalytics
{
  /// <summary>
  /// Wraps one value of T as a BaseArray&lt;T&gt;; the other wrappers return one from GetCreate.
  /// </summary>
  public delegate BaseArray<T> Create<T>(T a);
  public delegate RT Unary<IT,RT>(IT x);

  public class RuntimeScalarReturnFunction<IT,RT> : SimpleScalarReturnFunction<IT,RT>
  {
    protected string name;

    protected Unary<IT,RT> ufunc;

    protected override string GetName()
    {
      return name;
    }

    protected override Unary<IT,RT> GetFunc()
    {
      return ufunc;
    }

    public RuntimeScalarReturnFunction(string aName, Unary<IT,RT> f)
    {
      name = aName;

      ufunc = f;
    }
  }
}
