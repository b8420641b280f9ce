namespace SqlDataBaseClass
{
    using System.Configuration;

    /// <summary>
    /// Where the data access layer finds its database, and who is logged in.
    /// </summary>
    public class SQLConnector
    {
        /// <summary>
        /// The user name the caller sets after a successful login.
        /// </summary>
        public static string Currentloginuser;

        /// <summary>
        /// The connection string named CourtsIndexing in the running program's App.config.
        /// </summary>
        public static string GetConnection()
        {
            return ConfigurationManager.ConnectionStrings["CourtsIndexing"].ConnectionString;
        }
    }
}
