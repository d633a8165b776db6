// Stand-in for the maker's Storm.DAO.CommonInterface (framework): one open database connection (MySqlConnector):
// statements, queries into a DataTable, and one transaction at a time.
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace Storm.DAO
{
    public partial class CommonInterface
    {
        private readonly MySqlConnection connection;
        private MySqlTransaction transaction;

        public CommonInterface(string connectionString)
        {
            connection = new MySqlConnection(connectionString);
            connection.Open();
        }

        private MySqlCommand Command(string sql, IDictionary<string, object> parameters = null)
        {
            MySqlCommand command = new MySqlCommand(sql, connection, transaction);
            if (parameters != null)
                foreach (KeyValuePair<string, object> pair in parameters)
                    command.Parameters.AddWithValue(pair.Key, pair.Value);
            return command;
        }

        /// <summary>Runs a statement; the number of rows it changed.</summary>
        public int Execute(string sql)
        {
            using (MySqlCommand command = Command(sql))
                return command.ExecuteNonQuery();
        }

        /// <summary>Runs a statement with named parameters ("@p0" -> value).</summary>
        public int Execute(string sql, IDictionary<string, object> parameters)
        {
            using (MySqlCommand command = Command(sql, parameters))
                return command.ExecuteNonQuery();
        }

        /// <summary>The first column of the first row, or null.</summary>
        public object ExecuteScalar(string sql)
        {
            using (MySqlCommand command = Command(sql))
                return command.ExecuteScalar();
        }

        /// <summary>The rows of a query.</summary>
        public DataTable ExeForDtl(string sql)
        {
            return ExeForDtl(sql, null);
        }

        /// <summary>The rows of a query with named parameters ("@p0" -> value).</summary>
        public DataTable ExeForDtl(string sql, IDictionary<string, object> parameters)
        {
            DataTable table = new DataTable();
            using (MySqlCommand command = Command(sql, parameters))
            using (MySqlDataReader reader = command.ExecuteReader())
                table.Load(reader);
            return table;
        }

        public void BeginTrans()
        {
            transaction = connection.BeginTransaction();
        }

        public void CommitTrans()
        {
            transaction.Commit();
            transaction = null;
        }

        public void RollbackTrans()
        {
            transaction.Rollback();
            transaction = null;
        }

        public void Close()
        {
            connection.Close();
        }
    }
}
