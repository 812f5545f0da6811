// Stand-in for the maker's unpublished Evrifen.Teamcity.Loggers library: writes through the NLog logger it is given.
using NLog;

namespace Evrifen.Teamcity.Loggers
{
    public interface IProviderLogger
    {
        void Info(string message);
    }

    public class TeamcityLogger : IProviderLogger
    {
        private readonly Logger _logger;

        public TeamcityLogger(Logger logger)
        {
            _logger = logger;
        }

        public void Info(string message)
        {
            _logger.Info(message);
        }
    }
}
