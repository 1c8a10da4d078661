/*
 * Holds a name, a two-input delegate and a result-wrapping delegate, all set once by the
 * constructor and handed back unchanged by the base class's overrides.
 */
namespace NMathAnalytics
{
  public delegate RT Binary<IT1,IT2,RT>(IT1 x1,IT2 x2);

  public class RuntimeBinaryFunction<IT1,IT2,RT> : BinaryFunction<IT1,IT2,RT>
  {
    protected string name;

    protected Binary<IT1,IT2,RT> bfunc;

    protected Create<RT> rcreate;

    protected override string GetName()
    {
      return name;
    }

    protected override Binary<IT1,IT2,RT> GetFunc()
    {
      return bfunc;
    }

    protected override Create<RT> GetCreate()
    {
      return rcreate;
    }

    /// <summary>
    /// No argument is checked, so a null delegate is stored and returned as is.
    /// </summary>
    public RuntimeBinaryFunction(string aName, Binary<IT1,IT2,RT> f,Create<RT> create)
    {
      name = aName;

      bfunc = f;

      rcreate = create;
    }
  }
}
