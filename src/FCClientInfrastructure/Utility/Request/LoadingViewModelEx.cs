/*
 * Runs work on a thread-pool task while a view model shows busy state. The public Busy methods
 * build a setter that flips the chosen LoadingStatusList and BusyStatusList entries. The private
 * helpers then turn that state on, run the work in the background, and on the application
 * dispatcher turn it off and call the completion callback. Exceptions from the work are logged,
 * not rethrown, and the service variant turns them into an error response.
 */
using Alnonex.Framework.Utility;
using System;
using System.Windows;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.BaseControls;
using ZALRIREN.Framework.ThemeManagement;

using Task=System.Threading.Tasks.Task;
using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
using ZALRIREN.Framework.Models;
using ZALRIREN.Framework.DataCenter;

namespace ZALRIREN.Framework.FCClientInfrastructure.Utility.Request
{
    public static class LoadingViewModelEx
    {
        /// <summary>
        /// When func is null nothing happens: no busy state is set and completeAction is never
        /// called. A negative index skips that list, and any other index must fall inside the list,
        /// which holds ten entries in FCViewModelBase.
        /// </summary>
        public static void BusyAndServiceExecute(this FCViewModelBase vm,
           IDataCenterContext dataCenterContext,
            int loadingIndex,
            Func<IDataCenterContext, ServerResponse> func,
            Action<ServerResponse> completeAction,
            int busyIndex = -1)
        {
            if (func != null)
            {
                Action<bool> setBusy = (x) =>
                {
                    if (loadingIndex >= 0)
                    {
                        vm.LoadingStatusList[loadingIndex].IsBusy = x;
                    }
                    if (busyIndex >= 0)
                    {
                        vm.BusyStatusList[busyIndex].IsBusy = x;
                    }
                };
                AsyncServiceExecute(vm, dataCenterContext, func, setBusy, completeAction);
            }
        }

        /// <summary>
        /// Unlike the service variant, this runs even with a null action, so busy state still
        /// toggles and completeAction still fires.
        /// </summary>
        public static void BusyAndAsyncExecute(this FCViewModelBase vm,
          int loadingIndex,
          Action action,
          Action completeAction,
          int busyIndex = -1)
        {
            Action<bool> setBusy = (x) =>
            {
                if (loadingIndex >= 0)
                {
                    vm.LoadingStatusList[loadingIndex].IsBusy = x;
                }
                if (busyIndex >= 0)
                {
                    vm.BusyStatusList[busyIndex].IsBusy = x;
                }
            };
            AsyncExecute(vm, action, setBusy, completeAction);
        }

        /// <summary>
        /// 异步执行
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="action"></param>
        /// <param name="loadingExecute"></param>
        /// <param name="completeAction"></param>
        private static void AsyncExecute(
            FCViewModelBase vm,
            Action action, Action<bool> loadingExecute, Action completeAction)
        {
            // Set on the calling thread before the task starts, so the busy state is visible
            // before any background work begins.
            loadingExecute?.Invoke(true);

            Task.Factory.StartNew(() =>
            {
                try
                {
                    //执行传入函数
                    action?.Invoke();
                }
                catch (Exception e)
                {
                    vm.LoggerContext.DefaultLogger.Error(e);
                }
            }).ContinueWith(tk =>
            {
                // Switches back to the UI thread before clearing busy flags and calling the
                // callback, because both touch bound view-model state.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    loadingExecute?.Invoke(false);
                    completeAction?.Invoke();
                });
            });
        }

        /// <summary>
        /// 异步执行服务
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="dataCenterContext">服务执行上下文</param>
        /// <param name="func">执行函数</param>
        /// <param name="loadingExecute"></param>
        /// <param name="completeAction"></param>
        private static void AsyncServiceExecute(
            FCViewModelBase vm,
            IDataCenterContext dataCenterContext, Func<IDataCenterContext, ServerResponse> func,
            Action<bool> loadingExecute, Action<ServerResponse> completeAction)
        {
            loadingExecute?.Invoke(true);

            var task = Task.Factory.StartNew(() =>
            {
                try
                {
                    return func?.Invoke(dataCenterContext);
                }
                catch (Exception e)
                {
                    vm.LoggerContext.DefaultLogger.Error(e);
                    // A failure comes back as a response with error_code "-1" and the exception
                    // message, so completeAction receives errors in the same shape as server
                    // replies.
                    return new ServerResponse
                    {
                        error_code = "-1",
                        error_info = e.Message
                    };
                }
            });
            task.ContinueWith(tk =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    loadingExecute?.Invoke(false);
                    // Reading task.Result neither blocks nor throws here: the continuation runs
                    // only after completion, and the body never lets an exception escape.
                    completeAction?.Invoke(task.Result);
                });
            });
        }

        public static void HandleException(this FCViewModelBase vm,
            int busyIndex,
            IDataCenterContext dataCenterContext,
            Exception error)
        {
            vm.LoggerContext.DefaultLogger.Error(error);
            // busyIndex selects from LoadingStatusList, and unlike the Busy methods a negative
            // value is not skipped.
            if (vm.LoadingStatusList[busyIndex].IsBusy)
            {
                vm.LoadingStatusList[busyIndex].IsBusy = false;
            }
            ZalrirenMessageBox.Show(error,@"未处理异常");
        }
    }
}
