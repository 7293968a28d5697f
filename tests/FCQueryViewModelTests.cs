/*
 * Tests FCQueryViewModel through a small subclass. Dropdown sources should equal the BizDict
 * tables or filtered copies of them. A list property should return the same instance and notify
 * only when given a different one. Request lists should exist before the reset hook runs.
 * QueryCommand's can-execute and execute should go to the subclass's overrides.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xunit;
using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
using ZALRIREN.Framework.Models.CommonModel;

namespace ZALRIREN.Framework.Tests
{
    public class FCQueryViewModelTests
    {
        /// <summary>
        /// A query screen as a plug-in writes one.
        /// </summary>
        private class QueryScreen : FCQueryViewModel
        {
            /// <summary>
            /// Public fields that the tests set or read to steer and watch the overrides.
            /// </summary>
            public bool CanQuery;
            public int QueryCount;
            public bool ListsMadeBeforeReset;

            /// <summary>
            /// Passes null to the base constructor, so these tests run without what it takes.
            /// </summary>
            public QueryScreen() : base(null)
            {
            }

            protected override bool IsNormalEmptyQuery => true;

            protected override bool IsAdvancedEmptyQuery => true;

            protected override bool canQueryExecute() => CanQuery;

            protected override void OnQueryCommand() => QueryCount++;

            protected override void OnResetQueryInfoCommand()
            {
                // The test reads this right after construction, so the reset hook runs inside the
                // constructor. This records whether every request list was already non-null at
                // that point.
                ListsMadeBeforeReset = new object[]
                {
                    PortfolioIdListForReq, TradeRivalListForReq, CounterPartyTraderListForReq, ExecuteUserListForReq,
                    EntrustDirectionForReq, ApprovalStatusForReq, OrderExecuteStatusForReq, MarketNoListForReq,
                    OrderStatusListForReq, InbkQuoteMethodListForReq, SettleDateRuleListForReq, ClearTypeListForReq,
                    QuoteSideListForReq, BusinTypeListForReq
                }.All(list => list != null);
            }
        }

        [Fact]
        public void DropdownSourcesComeFromBizDict()
        {
            var screen = new QueryScreen();

            Assert.Equal(BizDict.ApprovalStatusDict, screen.ApprovalStatusQueryList);
            Assert.Equal(BizDict.OrderExecuteStatusDict, screen.OrderExecuteStatusQueryList);
            Assert.Equal(BizDict.MarketTypeDict, screen.MarketTypeQueryList);
            Assert.Equal(BizDict.BondQuoteMethodDict, screen.QuoteMethodQueryList);
            Assert.Equal(BizDict.BondSettleDateRuleDict, screen.SettleDateRuleQueryList);
            Assert.Equal(BizDict.ClearTypeDict, screen.ClearTypeQueryList);
            Assert.Equal(BizDict.QuoteSideDict, screen.QuoteSideQueryList);
            Assert.Equal(BizDict.BusinTypeDict, screen.BusinTypeQueryList);
        }

        [Fact]
        public void FilteredListsDropTheirExcludedKeys()
        {
            var screen = new QueryScreen();

            // EntrustDirection drops key 0 of BizDict's three entries, leaving 1 and 2.
            // OrderStatus keeps keys 1 to 4 of its six, leaving out 5 and 6.
            Assert.Equal(new[] { 1, 2 }, screen.EntrustDirectionQueryList.Select(q => q.Key));
            Assert.Equal(new[] { 1, 2, 3, 4 }, screen.OrderStatusQueryList.Select(q => q.Key));
        }

        [Fact]
        public void ListIsCachedAndOnlyANewInstanceNotifies()
        {
            var screen = new QueryScreen();
            var changed = new List<string>();
            screen.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            var list = screen.MarketTypeQueryList;
            Assert.Same(list, screen.MarketTypeQueryList);
            // Setting the same instance back raises nothing. Only the new collection below raises
            // one PropertyChanged with the property's name.
            screen.MarketTypeQueryList = list;
            Assert.Empty(changed);
            screen.MarketTypeQueryList = new ObservableCollection<KeyValuePair<int, string>>();
            Assert.Equal(new[] { nameof(FCQueryViewModel.MarketTypeQueryList) }, changed);
        }

        [Fact]
        public void RequestListsAreMadeBeforeTheResetRuns()
        {
            Assert.True(new QueryScreen().ListsMadeBeforeReset);
        }

        [Fact]
        public void QueryCommandDefersToTheScreen()
        {
            var screen = new QueryScreen();

            // CanQuery starts false, so the command stays disabled until the override returns
            // true.
            Assert.False(screen.QueryCommand.CanExecute(null));
            screen.CanQuery = true;
            Assert.True(screen.QueryCommand.CanExecute(null));
            screen.QueryCommand.Execute(null);
            Assert.Equal(1, screen.QueryCount);
        }
    }
}
