/*
 * Counterpart of RuntimeParametricFunction for the ScalarParametricFunction base: the constructor
 * captures the name, the parameter-argument delegate and the result creator, and each getter
 * returns its field unchecked.
 */
namespace NMathAnalytics
{
  public class RuntimeScalarParametricFunction<PT,AT,RT>
               : ScalarParametricFunction<PT,AT,RT>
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

    public RuntimeScalarParametricFunction(string aName,Binary<PT,AT,RT> f,Create<RT> create)
    {
      name = aName;

      pfunc = f;

      rcreate = create;
    }
  }
}
