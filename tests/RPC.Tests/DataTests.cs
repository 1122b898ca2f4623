/*
 * Tests of staticData against the database that site.Fresh(false) prepares. They check start
 * settings, failure on a missing file, update-not-insert when a site is saved again, and that
 * Jet-style SQL with #date# literals, + and Delete * runs and sorts correctly.
 */
using System.Data;
using System.IO;
using Xunit;

namespace RPC.Tests
{
    [Collection("site")]
    public class DataTests
    {
        readonly Site site;
        public DataTests(Site site) { this.site = site; }

        [Fact]
        public void StartOpensTheDatabaseBesideTheProgramAndReadsItsSettings()
        {
            site.Fresh(false);
            Assert.Equal("prn;prt;plt", staticData.GetStartValue("FileListName"));
            Assert.Equal("0", staticData.GetStartValue("AutoLookLock"));
        }

        [Fact]
        public void StartFailsWhenTheDatabaseIsMissing()
        {
            // Fresh returns the folder the database sits in.
            string dir = site.Fresh(false);
            File.Delete(dir + "/DBLIB/RPC.mdb");
            // The Jet string keeps backslashes as the program writes it; the connection turns them
            // into slashes and fails on the missing file.
            Assert.False(staticData.StartConn("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dir + "\\DBLIB\\RPC.mdb"));
            Assert.NotEqual("", staticData.LastErrorString);
        }

        [Fact]
        public void SavingASiteTwiceUpdatesItsOneRow()
        {
            site.Fresh(false);
            Assert.True(staticData.SaveFtpInMDB("s1", "ftp://a/", "u1", "p1", "s1.belvenix"));
            // The password with a quote must be stored as typed, not break the statement.
            Assert.True(staticData.SaveFtpInMDB("s1", "ftp://b/", "u2", "p'2", "s1.belvenix"));
            DataTable dt = staticData.Rt("Select * from FtpLIB");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("ftp://b/", dt.Rows[0]["furl"]);
            Assert.Equal("p'2", dt.Rows[0]["fpass"]);
        }

        [Fact]
        public void JetDatesAndDeleteStarRunAndDatesSortAsDates()
        {
            site.Fresh(false);
            // The main window writes #date# in the current culture's format.
            string later = new System.DateTime(2027, 2, 1, 9, 0, 0).ToString();
            // In a month/day culture, the text of 12/1/2026 would sort after 2/1/2027, but both
            // are stored as yyyy-MM-dd text, so f1 sorts first.
            string earlier = new System.DateTime(2026, 12, 1, 9, 0, 0).ToString();
            Assert.True(staticData.RunSql("insert into filelib (fid,fname,FILE,fuser,fdate) values ('f2','b.prn','x','u',#" + later + "#)"), staticData.LastErrorString);
            // The + and #1# sit inside quotes, so they must stay literal and not turn into || or a
            // date.
            Assert.True(staticData.RunSql("insert into filelib (fid,fname,FILE,fuser,fdate) values ('f1','a+#1#.prn','x','u',#" + earlier + "#)"), staticData.LastErrorString);
            DataTable dt = staticData.Rt("Select * from FileLib where FILE<>'' and updateok<>1 and fuser='u' order by fdate");
            Assert.Equal(new[] { "f1", "f2" }, new[] { dt.Rows[0]["fid"].ToString(), dt.Rows[1]["fid"].ToString() });
            Assert.Equal("a+#1#.prn", dt.Rows[0]["fname"]);
            Assert.True(staticData.RunSql("Delete * from FileLIB where fid='f1'"));
            // Rk gives an empty string when no row matches.
            Assert.Equal("", staticData.Rk("Select * from FileLib where fid='f1'", "fid"));
            Assert.Equal("f2", staticData.Rk("Select * from FileLib where fid='f2'", "fid"));
        }
    }
}
