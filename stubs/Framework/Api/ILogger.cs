// Stand-in for the maker's framework API: the host's logger.
using System;

namespace Alnonex.Framework.Api
{
    /// <summary>
    /// Writes errors to the host's log.
    /// </summary>
    public interface ILogger
    {
        void Error(Exception e);
    }
}
