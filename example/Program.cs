namespace Courts_Indexing.Example
{
    using System;
    using System.Data;
    using Courts_Indexing.DataAccessLayer;
    using SqlDataBaseClass;

    /// <summary>
    /// Logs in with the user name and password given on the command line, then lists the users.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            DAL_Login dal = new DAL_Login();
            if (args.Length < 2 || !dal.validateuser(args[0], args[1]))
            {
                Console.WriteLine("Login failed");
                return;
            }
            SQLConnector.Currentloginuser = args[0];
            foreach (DataRow row in dal.GetUsers().Tables[0].Rows)
                Console.WriteLine(row["Username"]);
        }
    }
}
