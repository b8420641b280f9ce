// Stand-in for SqlHelper from Microsoft's Data Access Application Block. No registry serves that
// assembly, and SQL Server, which it talks to, can't be had here: this one runs each stored procedure
// on MariaDB through MySqlConnector. It holds only the members that DAL_Login calls.
namespace Microsoft.ApplicationBlocks.Data
{
    using System.Data;
    using System.Data.SqlClient;
    using MySqlConnector;

    public sealed class SqlHelper
    {
        /// <summary>
        /// Runs the command and returns every result table it gives.
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand command = PrepareCommand(connection, commandType, commandText, commandParameters))
            {
                DataSet ds = new DataSet();
                new MySqlDataAdapter(command).Fill(ds);
                CopyOutputValues(command, commandParameters);
                return ds;
            }
        }

        /// <summary>
        /// Runs the command and returns the number of rows it affected.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand command = PrepareCommand(connection, commandType, commandText, commandParameters))
            {
                int rows = command.ExecuteNonQuery();
                CopyOutputValues(command, commandParameters);
                return rows;
            }
        }

        // Null slots in the array are skipped; every other parameter is sent with its name, value and direction.
        private static MySqlCommand PrepareCommand(MySqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            connection.Open();
            MySqlCommand command = new MySqlCommand(commandText, connection);
            command.CommandType = commandType;
            foreach (SqlParameter p in commandParameters ?? new SqlParameter[0])
            {
                if (p != null)
                    command.Parameters.Add(new MySqlParameter(p.ParameterName, p.Value) { Direction = p.Direction });
            }
            return command;
        }

        private static void CopyOutputValues(MySqlCommand command, SqlParameter[] commandParameters)
        {
            foreach (SqlParameter p in commandParameters ?? new SqlParameter[0])
            {
                if (p != null && p.Direction != ParameterDirection.Input)
                    p.Value = command.Parameters[p.ParameterName].Value;
            }
        }
    }
}
