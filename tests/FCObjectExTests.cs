/*
 * Checks FCObjectEx.New on a nested type. Properties should take their DefaultValue, and a
 * UseReflectCreate property should get a built object. A property with both attributes should
 * still end up non-null, and a get-only property should keep its initializer.
 */
using System.ComponentModel;
using Xunit;
using ZALRIREN.Framework.FCClientInfrastructure.Utility.Extensions;
using ZALRIREN.Framework.Models.Attibutes;

namespace ZALRIREN.Framework.Tests
{
    public class FCObjectExTests
    {
        public class Bond
        {
            [DefaultValue("CNY")]
            public string Currency { get; set; }
        }

        public class Order
        {
            [DefaultValue(5)]
            public int Count { get; set; }

            [UseReflectCreate]
            public Bond Bond { get; set; }

            /// <summary>
            /// Carries a null default and UseReflectCreate together, so the second test can check
            /// which one wins.
            /// </summary>
            [DefaultValue(null)]
            [UseReflectCreate]
            public Bond SettleBond { get; set; }

            /// <summary>
            /// Get-only, so the test expects "fixed" to stay despite the DefaultValue.
            /// </summary>
            [DefaultValue("changed")]
            public string Source { get; } = "fixed";
        }

        [Fact]
        public void NewBuildsDefaultsAndNestedObjects()
        {
            var order = (Order)FCObjectEx.New(typeof(Order));

            Assert.Equal(5, order.Count);
            // Currency is read through the nested Bond, so this also checks that the built object
            // gets its own defaults.
            Assert.Equal("CNY", order.Bond.Currency);
        }

        [Fact]
        public void NewLetsTheNestedObjectWinAndLeavesReadOnlyPropertiesAlone()
        {
            var order = (Order)FCObjectEx.New(typeof(Order));

            Assert.NotNull(order.SettleBond);
            Assert.Equal("fixed", order.Source);
        }
    }
}
