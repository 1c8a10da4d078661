/*
 * Holds a name, a one-argument delegate and a Create delegate, all set once by the constructor;
 * the three overrides hand them to SimpleFunction unchanged.
 */
namespace NMathAnalytics
{
  public class RuntimeSimpleFunction<IT,RT> : SimpleFunction<IT,RT>
  {
    protected string name;

    protected Unary<IT,RT> ufunc;

    protected Create<RT> rcreate;

    protected override string GetName()
    {
      return name;
    }

    protected override Unary<IT,RT> GetFunc()
    {
      return ufunc;
    }

    protected override Create<RT> GetCreate()
    {
      return rcreate;
    }

    public RuntimeSimpleFunction(string aName, Unary<IT,RT> f, Create<RT> create)
    {
      name = aName;

      ufunc = f;

      rcreate = create;
    }
  }
}
