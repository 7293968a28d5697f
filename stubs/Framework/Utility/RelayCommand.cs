// Stand-in for the maker's RelayCommand: hands on to MvvmLightLibs' WPF RelayCommand.
using System;

namespace Alnonex.Framework.Utility
{
    /// <summary>
    /// A command that runs an action, optionally guarded by a can-execute function.
    /// </summary>
    public class RelayCommand : GalaSoft.MvvmLight.CommandWpf.RelayCommand
    {
        public RelayCommand(Action execute, bool keepTargetAlive = false)
            : base(execute, keepTargetAlive)
        {
        }

        public RelayCommand(Action execute, Func<bool> canExecute)
            : base(execute, canExecute)
        {
        }
    }
}
