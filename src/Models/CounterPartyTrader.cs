namespace ZALRIREN.Framework.Models
{
    /// <summary>
    /// 对手方交易员
    /// </summary>
    public class CounterPartyTrader
    {
    }
}
