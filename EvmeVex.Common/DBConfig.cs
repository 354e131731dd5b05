using System.Configuration;

namespace EvmeVex.Common
{
    /// <summary>
    /// Connection strings read from the application configuration.
    /// </summary>
    public class DBConfig
    {
        /// <summary>
        /// Read once, when the class is first used; a missing "AccessConnectionString" entry makes
        /// the indexer return null and ToString throw.
        /// </summary>
        public static readonly string AccessStr =
            ConfigurationManager.ConnectionStrings["AccessConnectionString"].ToString();

        /// <summary>
        /// Config changes after startup are not seen until the application restarts.
        /// </summary>
        public static readonly string SqlStr =
            ConfigurationManager.ConnectionStrings["SQLConnectionString"].ToString();

    }

}
