// The tests share SQLConnector.Currentloginuser and close message boxes by timer, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Courts_Indexing.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using MySqlConnector;
    using SqlDataBaseClass;

    /// <summary>
    /// What the tests do beside DAL_Login: what an administrator adds by hand, and closing the message
    /// boxes that DAL_Login shows on its error paths.
    /// </summary>
    internal static class Db
    {
        /// <summary>Makes the values of each run unique, so that runs don't see each other's records.</summary>
        public static readonly string Run = DateTime.Now.Ticks.ToString();

        public static void Execute(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection(SQLConnector.GetConnection()))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }

        public static void AddUser(string username, string password)
        {
            Execute("INSERT INTO Users (Username, Password) VALUES (@u, @p)", new MySqlParameter("@u", username), new MySqlParameter("@p", password));
        }

        /// <summary>The RecId of each row of the first table.</summary>
        public static int[] RecIds(DataSet ds)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["RecId"]).ToArray();
        }

        /// <summary>Runs the call while a timer closes each form that it opens, and counts them.</summary>
        public static T ClosingMessageBoxes<T>(Func<T> call, out int shown)
        {
            int closed = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    if (Application.OpenForms.Count > 0)
                    {
                        Application.OpenForms[0].Close();
                        closed++;
                    }
                };
                timer.Start();
                T result = call();
                shown = closed;
                return result;
            }
        }
    }
}
