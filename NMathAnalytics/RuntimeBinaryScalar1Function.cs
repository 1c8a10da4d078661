/*
 * Same storage as RuntimeBinaryFunction but deriving from BinaryScalar1Function: the constructor
 * captures a name and two delegates, and each override returns its field without copying or
 * checks.
 */
namespace NMathAnalytics
{
  public class RuntimeBinaryScalar1Function<IT1,IT2,RT>
               : BinaryScalar1Function<IT1,IT2,RT>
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

    public RuntimeBinaryScalar1Function(string aName, Binary<IT1,IT2,RT> f, Create<RT> create)
    {
      name = aName;

      bfunc = f;

      rcreate = create;
    }
  }
}
