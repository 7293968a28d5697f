namespace ZALRIREN.Framework.Models
{
    /// <summary>
    /// 本方交易员
    /// </summary>
    public class SelfTrader
    {
    }
}
