// Stand-in for the maker's framework API: the logger context that the host hands in.
namespace Alnonex.Framework.Api
{
    /// <summary>
    /// Gives a view model the host's logger.
    /// </summary>
    public interface ILoggerContext
    {
        ILogger DefaultLogger { get; }
    }
}
