namespace ZALRIREN.Framework.Models
{
    /// <summary>
    /// 交易组合
    /// </summary>
    public class Portfolio
    {
    }
}
