using System.Collections.Generic;

namespace ZALRIREN.Framework.Models.CommonModel
{
    /// <summary>
    /// 业务字典
    /// </summary>
    public static class BizDict
    {
        /// <summary>
        /// 买卖方向
        /// </summary>
        public static Dictionary<int, string> EntrustDirectionDict { get; } = new Dictionary<int, string>
        {
            { 0, "全部" }, { 1, "买入" }, { 2, "卖出" }
        };

        /// <summary>
        /// 审批状态
        /// </summary>
        public static Dictionary<int, string> ApprovalStatusDict { get; } = new Dictionary<int, string>
        {
            { 0, "未审批" }, { 1, "审批中" }, { 2, "审批通过" }, { 3, "审批拒绝" }
        };

        /// <summary>
        /// 指令执行状态
        /// </summary>
        public static Dictionary<int, string> OrderExecuteStatusDict { get; } = new Dictionary<int, string>
        {
            { 1, "未执行" }, { 2, "执行中" }, { 3, "已执行" }, { 4, "已撤销" }
        };

        /// <summary>
        /// 市场类型
        /// </summary>
        public static Dictionary<int, string> MarketTypeDict { get; } = new Dictionary<int, string>
        {
            { 1, "OTC" }, { 2, "交易所" }
        };

        /// <summary>
        /// 指令状态
        /// </summary>
        public static Dictionary<int, string> OrderStatusDict { get; } = new Dictionary<int, string>
        {
            { 1, "未成交" }, { 2, "部分成交" }, { 3, "全部成交" }, { 4, "已撤单" }, { 5, "强行平仓完全成交" }, { 6, "强行平仓部分成交" }
        };

        /// <summary>
        /// 报价方式
        /// </summary>
        public static Dictionary<int, string> BondQuoteMethodDict { get; } = new Dictionary<int, string>
        {
            { 1, "对话报价" }, { 2, "点击成交" }, { 3, "请求报价" }
        };

        /// <summary>
        /// 结算日规则
        /// </summary>
        public static Dictionary<int, string> BondSettleDateRuleDict { get; } = new Dictionary<int, string>
        {
            { 0, "T+0" }, { 1, "T+1" }
        };

        /// <summary>
        /// 清算方式
        /// </summary>
        public static Dictionary<int, string> ClearTypeDict { get; } = new Dictionary<int, string>
        {
            { 1, "全额清算" }, { 2, "净额清算" }
        };

        /// <summary>
        /// 报价方方向
        /// </summary>
        public static Dictionary<int, string> QuoteSideDict { get; } = new Dictionary<int, string>
        {
            { 1, "买入" }, { 2, "卖出" }
        };

        /// <summary>
        /// 业务类型
        /// </summary>
        public static Dictionary<int, string> BusinTypeDict { get; } = new Dictionary<int, string>
        {
            { 1, "现券买卖" }, { 2, "质押式回购" }, { 3, "买断式回购" }
        };
    }
}
