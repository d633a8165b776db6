// Stand-in for the maker's Storm.DAO.CommonFactory (framework): opens a database connection (MySqlConnector,
// MariaDB/MySQL connection string from App.config).
using System;

namespace Storm.DAO
{
    public partial class CommonFactory
    {
        /// <summary>An open connection, or null when it cannot be opened (the error is logged).</summary>
        public static CommonInterface CreateInstance(CommonData kind, string connectionString)
        {
            try
            {
                return new CommonInterface(connectionString);
            }
            catch (Exception ex)
            {
                AT.Logging.Log.Error(typeof(CommonFactory), "Database connection failed (" + kind + ")", ex);
                return null;
            }
        }
    }
}
