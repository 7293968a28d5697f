namespace ZALRIREN.Framework.Models.CommonModel
{
    /// <summary>
    /// A dropdown entry that can be checked.
    /// </summary>
    public class BoolComposite<T>
    {
    }
}
