/*
 * Checks login and the user list against users that Db.AddUser inserts directly into the Users
 * table, each name made unique by Db.Run.
 */
namespace Courts_Indexing.Tests
{
    using System.Data;
    using System.Linq;
    using Courts_Indexing.DataAccessLayer;
    using Xunit;

    public class LoginTests
    {
        private readonly DAL_Login dal = new DAL_Login();

        [Fact]
        public void OnlyTheRightPasswordLogsIn()
        {
            string user = "login" + Db.Run;
            Db.AddUser(user, "Secret1");

            Assert.True(dal.validateuser(user, "Secret1"));
            Assert.False(dal.validateuser(user, "wrong"));
            // This password differs from the stored one only in letter case, so the check is
            // case-sensitive.
            Assert.False(dal.validateuser(user, "secret1"));
            Assert.False(dal.validateuser("", "Secret1"));
        }

        [Fact]
        public void UsersListHasEveryUserByNameAndNoPasswords()
        {
            Db.AddUser("b-list" + Db.Run, "x");
            Db.AddUser("a-list" + Db.Run, "y");

            DataTable users = dal.GetUsers().Tables[0];
            string[] names = users.Rows.Cast<DataRow>().Select(r => (string)r["Username"]).ToArray();
            // a-list was added after b-list, so its earlier place shows that the list is sorted by
            // name.
            Assert.True(System.Array.IndexOf(names, "a-list" + Db.Run) < System.Array.IndexOf(names, "b-list" + Db.Run));
            Assert.DoesNotContain("Password", users.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }
    }
}
