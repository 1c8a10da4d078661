/*
 * Stores a name, a delegate taking a PT parameter and an AT argument, and a result-wrapping
 * delegate, each returned unchanged by one of the three overrides.
 */
namespace NMathAnalytics
{
  public class RuntimeParametricFunction<PT,AT,RT> : ParametricFunction<PT,AT,RT>
  {
    protected string name;

    protected Binary<PT,AT,RT> pfunc;

    protected Create<RT> rcreate;

    protected override string GetName()
    {
      return name;
    }

    protected override Binary<PT,AT,RT> GetFunc()
    {
      return pfunc;
    }

    protected override Create<RT> GetCreate()
    {
      return rcreate;
    }

    public RuntimeParametricFunction(string aName,Binary<PT,AT,RT> f,Create<RT> create)
    {
      name = aName;

      pfunc = f;

      rcreate = create;
    }
  }
}
