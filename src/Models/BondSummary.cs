namespace ZALRIREN.Framework.Models
{
    /// <summary>
    /// 债券
    /// </summary>
    public class BondSummary
    {
    }
}
