/*
 * Checks Tool's database-backed helpers against a private copy of GaoKao.db. The constructor swaps
 * DbHelperSQLite's static connection string to the copy. Dispose restores the old string and
 * deletes the folder, so writes by one test never reach the shipped file or the next test.
 */
using System;
using System.IO;
using Maticsoft.DBUtility;
using Xunit;

namespace GaoKao.Tests
{
    /// <summary>
    /// Each test runs on a copy of GaoKao.db in a temp folder.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// The connection string is saved before the constructor changes it, so Dispose can restore
        /// it.
        /// </summary>
        private readonly string defaultConnection = DbHelperSQLite.connectionString;

        public DatabaseTests()
        {
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GaoKao.db"), Path.Combine(folder, "GaoKao.db"));
            DbHelperSQLite.connectionString = "Data Source=" + Path.Combine(folder, "GaoKao.db");
        }

        public void Dispose()
        {
            DbHelperSQLite.connectionString = defaultConnection;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AboutUs_LinkUs_ReadRowOne()
        {
            Assert.Equal("关于我们", Tool.AboutUs());
            Assert.Equal("联系我们", Tool.LinkUs());
        }

        [Fact]
        public void SetBSkin_IsReadBackByGetSkin_GetBlackReadsBlackImg()
        {
            // The apostrophe checks that text holding a single quote is written and read back
            // unchanged.
            new Tool().SetBSkin("it's blue");
            Assert.Equal("it's blue", Tool.GetSkin());
            DbHelperSQLite.ExecuteSql("update t_Config set BlackImg='black.png' where MySoft=1");
            Assert.Equal("black.png", Tool.GetBlack());
        }

        [Fact]
        public void GeMeiRi_GivesZeroWhenEmpty_ElseAStoredSentence()
        {
            // An empty t_MeiRi gives the text "0", not an empty string.
            Assert.Equal("0", Tool.GeMeiRi());
            DbHelperSQLite.ExecuteSql("insert into t_MeiRi (Content) values (' one '), ('two')");
            // The stored ' one ' is expected back as "one", so the sentence comes back trimmed.
            Assert.Contains(Tool.GeMeiRi(), new[] { "one", "two" });
        }
    }
}
