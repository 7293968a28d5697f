namespace ZALRIREN.Framework.Models
{
    /// <summary>
    /// 交易对手
    /// </summary>
    public class TradeRival
    {
    }
}
