/*
 * Abstract base for query screens: it holds the filter state a query form binds to and the
 * commands that run or reset a query. Option lists for the drop-downs are built lazily from
 * BizDict dictionaries on first read, and separate ForReq lists sit beside them. Text, date and
 * nullable-int criteria raise a property change only when the value really changes. Derived
 * classes supply the query itself, its can-execute rule, the reset logic and the two empty-query
 * tests. The constructor gives every ForReq list an empty instance and then runs the reset.
 */
using ZALRIREN.Framework.FCClientInfrastructure.Utility.Extensions;
using ZALRIREN.Framework.Models;
using ZALRIREN.Framework.Models.CommonModel;
using Alnonex.Framework.Api;
using Alnonex.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace ZALRIREN.Framework.FCClientInfrastructure.Wpf
{
    /// <summary>
    /// Every setter here calls OnPropertyChanged from FCViewModelBase with the property's name as a
    /// literal string, so renaming a property means changing that string too.
    /// </summary>
    public abstract class FCQueryViewModel : FCViewModelBase
    {
        #region 查询DataSource

        /// <summary>
        /// 交易组合
        /// </summary>
        private ObservableCollection<BoolComposite<KeyValuePair<int, string>>> _combiUnitsQueryList;
        /// <summary>
        /// The setter compares references: a new collection with the same items still raises the
        /// notification, while assigning the same instance again does not.
        /// </summary>
        public ObservableCollection<BoolComposite<KeyValuePair<int, string>>> CombiUnitsQueryList
        {
            get => _combiUnitsQueryList;
            set
            {
                if (!ReferenceEquals(this._combiUnitsQueryList, value))
                {
                    this._combiUnitsQueryList = value;
                    OnPropertyChanged("CombiUnitsQueryList");
                }
            }
        }

        /// <summary>
        /// This and every other ForReq list starts as an empty list, not null, because the
        /// constructor assigns each one before OnResetQueryInfoCommand runs.
        /// </summary>
        public List<Portfolio> PortfolioIdListForReq { get; set; }

        public List<TradeRival> TradeRivalListForReq { get; set; }

        public List<CounterPartyTrader> CounterPartyTraderListForReq { get; set; }

        public List<SelfTrader> ExecuteUserListForReq { get; set; }

        /// <summary>
        /// HI买卖方向
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _entrustDirectionQueryList;
        public ObservableCollection<KeyValuePair<int, string>> EntrustDirectionQueryList
        {
            get
            {
                // Built on first read and then cached; the ToList copy keeps RemoveAll from
                // touching the BizDict dictionary itself.
                if (_entrustDirectionQueryList == null)
                {
                    List<KeyValuePair<int, string>> temp = BizDict.EntrustDirectionDict.ToList();
                    // Entries with key 0 are left out: if the dictionary holds keys 0, 1 and 2,
                    // the list offers only 1 and 2.
                    temp.RemoveAll(q => q.Key == 0);
                    _entrustDirectionQueryList = temp.ToObservableCollection();
                }
                return _entrustDirectionQueryList;
            }
            set
            {
                // Setting null raises the notification, and the next read then rebuilds the list
                // from BizDict.
                if (!ReferenceEquals(this._entrustDirectionQueryList, value))
                {
                    this._entrustDirectionQueryList = value;
                    OnPropertyChanged("EntrustDirectionQueryList");
                }
            }
        }

        public List<KeyValuePair<int, string>> EntrustDirectionForReq { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime? _endDateCreate;
        /// <summary>
        /// The creation and trade ranges each have a begin and an end property, and no setter
        /// compares begin with end, so an inverted range is stored as given.
        /// </summary>
        public DateTime? EndDateCreate
        {
            get => _endDateCreate;
            set
            {
                // Nullable dates compare by value: null to null counts as equal and raises
                // nothing, while null to a date, or a change in the time part alone, does raise.
                if (this._endDateCreate != value)
                {
                    this._endDateCreate = value;
                    OnPropertyChanged("EndDateCreate");
                }
            }
        }

        /// <summary>
        /// 起始时间
        /// </summary>
        private DateTime? _beginDateCreate;
        public DateTime? BeginDateCreate
        {
            get => _beginDateCreate;
            set
            {
                if (this._beginDateCreate != value)
                {
                    this._beginDateCreate = value;
                    OnPropertyChanged("BeginDateCreate");
                }
            }
        }

        /// <summary>
        /// 交易 - 结束时间
        /// </summary>
        private DateTime? _endDateTrade;
        public DateTime? EndDateTrade
        {
            get { return _endDateTrade; }
            set
            {
                if (this._endDateTrade != value)
                {
                    this._endDateTrade = value;
                    OnPropertyChanged("EndDateTrade");
                }
            }
        }

        /// <summary>
        /// 交易 - 起始时间
        /// </summary>
        private DateTime? _beginDateTrade;
        public DateTime? BeginDateTrade
        {
            get { return _beginDateTrade; }
            set
            {
                if (this._beginDateTrade != value)
                {
                    this._beginDateTrade = value;
                    OnPropertyChanged("BeginDateTrade");
                }
            }
        }

        /// <summary>
        /// 审批状态
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _approvalStatusQueryList;
        public ObservableCollection<KeyValuePair<int, string>> ApprovalStatusQueryList
        {
            get
            {
                // Unlike the direction and order-status lists, this one offers every entry of the
                // dictionary, key 0 included if present.
                if (_approvalStatusQueryList == null)
                {
                    // ToList and then ToObservableCollection build a new collection holding each
                    // pair in the dictionary's enumeration order.
                    _approvalStatusQueryList = BizDict.ApprovalStatusDict.ToList().ToObservableCollection();
                }
                return _approvalStatusQueryList;
            }
            set
            {
                if (!ReferenceEquals(this._approvalStatusQueryList, value))
                {
                    this._approvalStatusQueryList = value;
                    OnPropertyChanged("ApprovalStatusQueryList");
                }
            }
        }

        public List<KeyValuePair<int, string>> ApprovalStatusForReq { get; set; }

        /// <summary>
        /// 指令状态 - OrderExecuteStatus
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _orderExecuteStatusList;
        public ObservableCollection<KeyValuePair<int, string>> OrderExecuteStatusQueryList
        {
            get
            {
                if (_orderExecuteStatusList == null)
                {
                    _orderExecuteStatusList = BizDict.OrderExecuteStatusDict.ToList().ToObservableCollection();
                }
                return _orderExecuteStatusList;
            }
            set
            {
                if (!ReferenceEquals(this._orderExecuteStatusList, value))
                {
                    this._orderExecuteStatusList = value;
                    OnPropertyChanged("OrderExecuteStatusQueryList");
                }
            }
        }

        public List<KeyValuePair<int, string>> OrderExecuteStatusForReq { get; set; }

        /// <summary>
        /// OTC/交易所
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _marketTypeQueryList;
        public ObservableCollection<KeyValuePair<int, string>> MarketTypeQueryList
        {
            get
            {
                if (_marketTypeQueryList == null)
                {
                    // After the setter stores null the getter rebuilds from MarketTypeDict; a
                    // non-null assignment is kept as is and never merged with the dictionary.
                    _marketTypeQueryList = BizDict.MarketTypeDict.ToList().ToObservableCollection();
                }
                return _marketTypeQueryList;
            }
            set
            {
                if (!ReferenceEquals(this._marketTypeQueryList, value))
                {
                    this._marketTypeQueryList = value;
                    OnPropertyChanged("MarketTypeQueryList");
                }
            }
        }

        public List<KeyValuePair<int, string>> MarketNoListForReq { get; set; }

        /// <summary>
        /// 成交编号
        /// </summary>
        private string _quoteConfirmNo;
        /// <summary>
        /// Text criteria are plain strings with no trimming, so leading or trailing spaces are kept
        /// as typed.
        /// </summary>
        public string QuoteConfirmNo
        {
            get => _quoteConfirmNo;
            set
            {
                // String equality is ordinal: setting the same text again raises nothing, but null
                // and an empty string differ and do raise.
                if (_quoteConfirmNo != value)
                {
                    _quoteConfirmNo = value;
                    OnPropertyChanged("QuoteConfirmNo");
                }
            }
        }

        /// <summary>
        /// 报价编号
        /// </summary>
        private string _quoteId;
        public string QuoteId
        {
            get => _quoteId;
            set
            {
                if (_quoteId != value)
                {
                    _quoteId = value;
                    OnPropertyChanged("QuoteId");
                }
            }
        }

        /// <summary>
        /// 交易编号
        /// </summary>
        private string _dealNo;
        public string DealNo
        {
            get => _dealNo;
            set
            {
                if (_dealNo != value)
                {
                    _dealNo = value;
                    OnPropertyChanged("DealNo");
                }
            }
        }

        /// <summary>
        /// 指令编号
        /// </summary>
        private string _orderNo;
        public string OrderNo
        {
            get => _orderNo;
            set
            {
                if (_orderNo != value)
                {
                    _orderNo = value;
                    OnPropertyChanged("OrderNo");
                }
            }
        }

        /// <summary>
        /// 指令状态 - OrderStatus
        /// 去除：6 强行平仓部分成交 and 5 强行平仓完全成交
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _orderStatusQueryList;
        /// <summary>
        /// Bindings that read through the getter see the filtered list, but the setter accepts any
        /// collection, including one that contains 5 and 6.
        /// </summary>
        public ObservableCollection<KeyValuePair<int, string>> OrderStatusQueryList
        {
            get
            {
                if (_orderStatusQueryList == null)
                {
                    List<KeyValuePair<int, string>> temp = BizDict.OrderStatusDict.ToList();
                    // Example: with keys 1 to 6 in the dictionary, the list keeps 1, 2, 3 and 4.
                    temp.RemoveAll(q => q.Key == 6 || q.Key == 5);
                    _orderStatusQueryList = temp.ToObservableCollection();
                }
                return _orderStatusQueryList;
            }
            set
            {
                if (!ReferenceEquals(this._orderStatusQueryList, value))
                {
                    this._orderStatusQueryList = value;
                    OnPropertyChanged("OrderStatusQueryList");
                }
            }
        }

        public List<KeyValuePair<int, string>> OrderStatusListForReq { get; set; }

        /// <summary>
        /// Derived classes say whether the normal or the advanced set of criteria is empty; nothing
        /// in this class reads either value.
        /// </summary>
        protected abstract bool IsNormalEmptyQuery { get; }

        protected abstract bool IsAdvancedEmptyQuery { get; }

        /// <summary>
        /// 报价方式
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _quoteMethodQueryList;
        public ObservableCollection<KeyValuePair<int, string>> QuoteMethodQueryList
        {
            get
            {
                if (_quoteMethodQueryList == null)
                {
                    _quoteMethodQueryList = BizDict.BondQuoteMethodDict.ToList().ToObservableCollection();
                }
                return _quoteMethodQueryList;
            }
            set
            {
                if (!ReferenceEquals(this._quoteMethodQueryList, value))
                {
                    this._quoteMethodQueryList = value;
                    OnPropertyChanged("QuoteMethodQueryList");
                }
            }
        }
        public List<KeyValuePair<int, string>> InbkQuoteMethodListForReq { get; set; }

        /// <summary>
        /// 结算日规则
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _settleDateRuleList;
        public ObservableCollection<KeyValuePair<int, string>> SettleDateRuleQueryList
        {
            get
            {
                if (_settleDateRuleList == null)
                {
                    _settleDateRuleList = BizDict.BondSettleDateRuleDict.ToList().ToObservableCollection();
                }
                return _settleDateRuleList;
            }
            set
            {
                if (!ReferenceEquals(this._settleDateRuleList, value))
                {
                    this._settleDateRuleList = value;
                    OnPropertyChanged("SettleDateRuleQueryList");
                }
            }
        }

        public List<KeyValuePair<int, string>> SettleDateRuleListForReq { get; set; }

        /// <summary>
        /// 清算方式
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _clearTypeQueryList;
        public ObservableCollection<KeyValuePair<int, string>> ClearTypeQueryList
        {
            get
            {
                if (_clearTypeQueryList == null)
                {
                    _clearTypeQueryList = BizDict.ClearTypeDict.ToList().ToObservableCollection();
                }
                return _clearTypeQueryList;
            }
            set
            {
                if (!ReferenceEquals(this._clearTypeQueryList, value))
                {
                    this._clearTypeQueryList = value;
                    OnPropertyChanged("ClearTypeQueryList");
                }
            }
        }

        private BondSummary _selectedBond;
        /// <summary>
        /// 选中的债券[ 为了拿到 债券的 清算方式 ClearType]
        /// </summary>
        public BondSummary SelectedBond
        {
            get => _selectedBond;
            set
            {

                // Reference comparison: a different BondSummary instance with equal data still
                // raises the notification.
                if (!ReferenceEquals(_selectedBond, value))
                {
                    _selectedBond = value;
                    OnPropertyChanged("SelectedBond");
                }
            }
        }

        public List<KeyValuePair<int, string>> ClearTypeListForReq { get; set; }

        /// <summary>
        /// 买卖方向
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _quoteSideQueryList;
        public ObservableCollection<KeyValuePair<int, string>> QuoteSideQueryList
        {
            get
            {
                if (_quoteSideQueryList == null)
                {
                    _quoteSideQueryList = BizDict.QuoteSideDict.ToList().ToObservableCollection();
                }
                return _quoteSideQueryList;
            }
            set
            {
                if (!ReferenceEquals(this._quoteSideQueryList, value))
                {
                    this._quoteSideQueryList = value;
                    OnPropertyChanged("QuoteSideQueryList");
                }
            }
        }
        public List<KeyValuePair<int, string>> QuoteSideListForReq { get; set; }
        /// <summary>
        /// 当次询价发起方
        /// </summary>
        private int? _tradeRivalOrigin;
        /// <summary>
        /// The property name is lower-case and the notification uses the same spelling, so bindings
        /// must match it exactly.
        /// </summary>
        public int? tradeRivalOrigin
        {
            get => _tradeRivalOrigin;
            set
            {
                if (_tradeRivalOrigin != value)
                {
                    _tradeRivalOrigin = value;
                    OnPropertyChanged("tradeRivalOrigin");
                }
            }
        }
        /// <summary>
        /// 当次询价状态
        /// </summary>
        private int? _expireStatus;
        /// <summary>
        /// Nullable int comparison: going from null to 0 raises a notification, while null to null
        /// does not.
        /// </summary>
        public int? expireStatus
        {
            get => _expireStatus;
            set
            {
                if (_expireStatus != value)
                {
                    _expireStatus = value;
                    OnPropertyChanged("expireStatus");
                }
            }
        }
        /// <summary>
        /// 报价方方向
        /// </summary>
        private int? _quoteSide;
        /// <summary>
        /// A single nullable code, separate from QuoteSideListForReq, which can hold several pairs.
        /// </summary>
        public int? quoteSide
        {
            get => _quoteSide;
            set
            {
                if (_quoteSide != value)
                {
                    _quoteSide = value;
                    OnPropertyChanged("quoteSide");
                }
            }
        }

        /// <summary>
        /// 业务类型
        /// </summary>
        private ObservableCollection<KeyValuePair<int, string>> _businTypeList;
        public ObservableCollection<KeyValuePair<int, string>> BusinTypeQueryList
        {
            get
            {
                if (_businTypeList == null)
                {
                    _businTypeList = BizDict.BusinTypeDict.ToList().ToObservableCollection();
                }
                return _businTypeList;
            }
            set
            {
                if (!ReferenceEquals(this._businTypeList, value))
                {
                    this._businTypeList = value;
                    OnPropertyChanged("BusinTypeQueryList");
                }
            }
        }

        public List<KeyValuePair<int, string>> BusinTypeListForReq { get; set; }

        /// <summary>
        /// Starts true, so a new view model begins in normal search mode; the setter raises only
        /// when the value actually flips.
        /// </summary>
        private bool _isNormalSearch = true;

        public bool IsNormalSearch
        {
            get => _isNormalSearch;
            set
            {
                if (_isNormalSearch != value)
                {
                    _isNormalSearch = value;
                    OnPropertyChanged("IsNormalSearch");
                }
            }
        }

        #endregion

        #region Command
        private ICommand _queryCommand;
        public ICommand QueryCommand
        {
            get
            {
                // Created on first read and cached, so every binding gets the same instance;
                // canQueryExecute is passed in as its can-execute test.
                return _queryCommand ?? (_queryCommand = new RelayCommand(OnQueryCommand, canQueryExecute));
            }
        }

        /// <summary>
        /// Derived classes give the rule that enables or disables QueryCommand.
        /// </summary>
        protected abstract bool canQueryExecute();

        /// <summary>
        /// 发起查询操作
        /// </summary>
        protected abstract void OnQueryCommand();

        private ICommand _resetQueryInfoCommand;
        public ICommand ResetQueryInfoCommand
        {
            get
            {
                // Built without a can-execute test, unlike QueryCommand.
                return _resetQueryInfoCommand ?? (_resetQueryInfoCommand = new RelayCommand(OnResetQueryInfoCommand));
            }
        }


        /// <summary>
        /// 重置查询条件
        /// </summary>
        protected abstract void OnResetQueryInfoCommand();

        private ICommand _changeSearchStatusCommand;
        public ICommand ChangeSearchStatusCommand
        {
            get
            {
                return _changeSearchStatusCommand ?? (_changeSearchStatusCommand = new RelayCommand(OnChangeSearchStatusCommand));
            }
        }

        private void OnChangeSearchStatusCommand()
        {
        }
        #endregion

        /// <summary>
        /// Protected so only derived view models can construct it; loggerContext is passed straight
        /// to FCViewModelBase.
        /// </summary>
        protected FCQueryViewModel(ILoggerContext loggerContext) : base(loggerContext)
        {
            // Every ForReq list is assigned before the reset call below. OnResetQueryInfoCommand
            // is abstract, so the derived override runs before the derived constructor body, and
            // an override that clears or fills these lists would otherwise meet null.
            OrderStatusListForReq = new List<KeyValuePair<int, string>>();
            BusinTypeListForReq = new List<KeyValuePair<int, string>>();
            EntrustDirectionForReq = new List<KeyValuePair<int, string>>();
            SettleDateRuleListForReq = new List<KeyValuePair<int, string>>();
            ClearTypeListForReq = new List<KeyValuePair<int, string>>();
            InbkQuoteMethodListForReq = new List<KeyValuePair<int, string>>();
            MarketNoListForReq = new List<KeyValuePair<int, string>>();
            QuoteSideListForReq = new List<KeyValuePair<int, string>>();
            PortfolioIdListForReq = new List<Portfolio>();
            ExecuteUserListForReq = new List<SelfTrader>();
            ApprovalStatusForReq = new List<KeyValuePair<int, string>>();
            TradeRivalListForReq = new List<TradeRival>();
            CounterPartyTraderListForReq = new List<CounterPartyTrader>();
            OrderExecuteStatusForReq = new List<KeyValuePair<int, string>>();

            // Runs the derived reset once at construction so the form starts with its default
            // criteria. Derived field initializers have already run at this point, but fields set
            // in the derived constructor body are still unassigned.
            OnResetQueryInfoCommand();
        }
    }
}
