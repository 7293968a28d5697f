/*
 * Checks that FCViewModelBase's load and unload commands set and clear IsLoaded, and that
 * LoadingStatusList and BusyStatusList each hold ten entries.
 */
using Xunit;
using ZALRIREN.Framework.FCClientInfrastructure.Wpf;

namespace ZALRIREN.Framework.Tests
{
    public class FCViewModelBaseTests
    {
        [Fact]
        public void LoadAndUnloadCommandsSetAndClearIsLoaded()
        {
            var vm = new FCViewModelBase(null);

            vm.LoadCommand.Execute(null);
            Assert.True(vm.IsLoaded);
            vm.UnLoadCommand.Execute(null);
            Assert.False(vm.IsLoaded);
            Assert.Equal(10, vm.LoadingStatusList.Count);
            Assert.Equal(10, vm.BusyStatusList.Count);
        }
    }
}
