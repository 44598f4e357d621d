/*
 * These tests drive the program's screens and its CSV and SQLite helpers. Each UI test runs inside
 * Ui.Run on the single UI thread, logs in afresh through Ui.Weighting or Ui.LogIn, and feeds
 * barcodes and scale lines as the devices would. Ui.Start rewrites the device files before every
 * login, so each test begins with the same users, settings and master items.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CsvReadWrite;
using SCAN.Data.DataAccess;
using SCAN.Data.DataModel;
using SCAN.lib;
using Xunit;

namespace SCAN.Tests
{
    /// <summary>
    /// The weighing verdict's branches on the Weighting screen.
    /// </summary>
    public class WeighingVerdictTests
    {
        /// <summary>
        /// The plan is 4 units × 0.25 kg (ITEM001 in Master.csv) = 1.000 kg. A reading of 0.9985 is
        /// 1.5 g under and passes, shown as "1,000". A reading of 1.001 is 1 g over and fails.
        /// </summary>
        [Theory]
        [InlineData("ST,GS,+   0.9985  kg", "OK", "1,000")]
        [InlineData("ST,GS,+   1.001  kg", "NG", "1,001")]
        public void OnlyAnUnderweightWithinHalfAGramAUnitCountsAsThePlan(string scaleLine, string verdict, string actual)
        {
            Ui.Run(() => Ui.Weighting(scan =>
            {
                // Weigh scans the item and quantity and has the scale send its line a second
                // later. It returns the label text once the label is filled.
                Assert.Equal(verdict, Ui.Weigh(scan, scaleLine, "ITEM001", "4"));
                Assert.Equal(actual, Ui.Find<TextBox>(scan, "tbxWeightAct").Text);
            }));
        }

        [Fact]
        public void AnUnknownItemStaysEmpty()
        {
            Ui.Run(() => Ui.Weighting(scan =>
            {
                TextBox item = Ui.Find<TextBox>(scan, "tbxItem");
                // ITEM999 is not in Master.csv, so the box stays empty. The following ITEM002 scan
                // shows that the screen still accepts a known item afterwards.
                Ui.Scan("ITEM999");
                Assert.Equal("", item.Text);
                Ui.Scan("ITEM002");
                Assert.Equal("ITEM002", item.Text);
            }));
        }

        /// <summary>
        /// "4X" does not parse as a number. 99999999999 has 11 digits, more than Int32.MaxValue
        /// (2,147,483,647).
        /// </summary>
        [Theory]
        [InlineData("4X")]
        [InlineData("99999999999")]
        public void AQuantityThatIsNotANumberOrTooLargeIsCleared(string qty)
        {
            Ui.Run(() => Ui.Weighting(scan =>
            {
                Ui.Scan("ITEM002");
                Ui.Scan(qty);
                Assert.Equal("ITEM002", Ui.Find<TextBox>(scan, "tbxItem").Text);
                Assert.Equal("", Ui.Find<TextBox>(scan, "tbxQty").Text);
                Assert.Equal("", Ui.Find<TextBox>(scan, "tbxWeightPlan").Text);
                // Ui.Start sets this flag to false, and a rejected quantity must not set it.
                Assert.False(Form_Login.IsContinue);
            }));
        }

        [Fact]
        public void AScaleLineThatCannotBeReadClosesTheListenerAndTheNextWeightingListensAgain()
        {
            Ui.Run(() =>
            {
                Ui.Weighting(scan =>
                {
                    // The print form is captured before anything is scanned, so the wait below can
                    // watch that same instance close.
                    Form printForm = Form_Menu.frmB;
                    Ui.Scan("ITEM001");
                    Ui.Scan("4");
                    // The minus sign makes the line unreadable. A delay of 0 sends it at once,
                    // with no concurrent scans.
                    Ui.Send("ST,GS,-   0.010  kg", 0);
                    Ui.Until(() => printForm.IsDisposed);
                });
                // The socket kept here is the one the failed read closed. The second weighting
                // must bind a different socket before it can weigh.
                Socket closed = Form_WeightDataToPrintB.listener;
                Ui.Weighting(scan =>
                {
                    Ui.Until(() => Form_WeightDataToPrintB.listener != closed && Form_WeightDataToPrintB.listener.IsBound);
                    Assert.Equal("OK", Ui.Weigh(scan, "ST,GS,+   0.999  kg", "ITEM001", "4"));
                });
            });
        }

        [Fact]
        public void AScaleSLineWithOnePlusIsReadInKilograms()
        {
            Ui.Run(() => Ui.Weighting(scan =>
            {
                // This is a second line format without the "ST,GS," prefix. The plan is 5 × 0.25 =
                // 1.250 kg, so the reading matches exactly.
                Assert.Equal("OK", Ui.Weigh(scan, "S +   1.250kgX", "ITEM001", "5"));
                Assert.Equal("1,250", Ui.Find<TextBox>(scan, "tbxWeightAct").Text);
            }));
        }
    }

    public class CsvTests
    {
        [Fact]
        public void WriterQuotesOnlyFieldsWithACommaAQuoteOrALineBreak()
        {
            string path = Path.GetTempFileName();
            using (var writer = new CsvWriter(path) { NewLine = "\r\n" })
            {
                writer.WriteRow(new List<string> { "a,b", "say \"hi\"", "plain", "two\nlines" });
            }
            // Embedded quotes are doubled and the raw line break stays inside the quotes. Trim
            // drops the row's trailing "\r\n".
            Assert.Equal("\"a,b\",\"say \"\"hi\"\"\",plain,\"two\nlines\"", File.ReadAllText(path).Trim());
        }

        [Fact]
        public void ReaderReadsBackAWrittenRowAndStripsQuotes()
        {
            string path = Path.GetTempFileName();
            using (var writer = new CsvWriter(path))
            {
                writer.WriteRow(new List<string> { "127", "0", "0", "1", "" });
            }
            // This row, with no header handling, uses both double and single quotes, and the
            // reader strips both kinds.
            File.AppendAllText(path, "\"x\",'y'\n");
            using (var reader = new CsvReader(path))
            {
                Assert.Equal(new[] { "127", "0", "0", "1", "" }, reader.ReadRow());
                Assert.Equal(new[] { "x", "y" }, reader.ReadRow());
                // The empty last field survives the round trip, and the end of the file yields
                // null rather than an empty row.
                Assert.Null(reader.ReadRow());
            }
            // The reader also takes in-memory text, and the final line "c" is read even without a
            // trailing newline.
            using (var reader = new CsvReader(new StringBuilder("a,b\nc")))
            {
                Assert.Equal("a|b", string.Join("|", reader.ReadRow()));
                Assert.Equal("c", string.Join("|", reader.ReadRow()));
            }
        }

        [Fact]
        public void ReadLineKeepsABlankLineAndReadsOnToTheEnd()
        {
            var stream = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes("a\n\nb")));
            Assert.Equal("a", stream.ReadLine("\n"));
            // A blank line comes back as "" rather than being skipped, and null appears only after
            // the unterminated last line.
            Assert.Equal("", stream.ReadLine("\n"));
            Assert.Equal("b", stream.ReadLine("\n"));
            Assert.Null(stream.ReadLine("\n"));
        }
    }

    public class SqliteDbTests
    {
        [Fact]
        public void ScanDataInsertedThroughTheDeviceSQLiteIsCountedAndKeptAsTyped()
        {
            int handle = SqliteDb.openDB(Path.GetTempFileName());
            // A result of 0 from btSQLiteExecute is treated as success.
            Assert.Equal(0, Bt.FileLib.SQLite.btSQLiteExecute(handle, new StringBuilder(
                "create table ProductMatching (WorkDate, WorkTime, PartsNo, LocationCode, UserID, Status, model, serialatproduct)")));
            foreach (string partsNo in new[] { "M100", "M'200" })
            {
                // WorkTime is left unset, yet the query below expects a hh:mm:ss value in it. The
                // apostrophe in "M'200" must be stored unchanged.
                var data = new ProductMatching { WorkDate = "13/12/2026", PartsNo = partsNo, LocationCode = "A012", UserID = "U001", Status = "OK" };
                Assert.Equal(0, Bt.FileLib.SQLite.btSQLiteExecute(handle, AddAccess.Instant.getAddScanData(data)));
            }

            Assert.Equal("2", GetAccess.Instant.getreport());
            var rows = new List<string[]>();
            SqliteDb.query("select WorkTime, PartsNo from ProductMatching order by PartsNo", ref rows);
            // "M'200" sorts first because an apostrophe (0x27) precedes "1" (0x31).
            Assert.Equal(new[] { "M'200", "M100" }, new[] { rows[0][1], rows[1][1] });
            Assert.Matches(new Regex(@"^\d\d:\d\d:\d\d$"), rows[0][0]);
        }
    }

    public class MatchingTests
    {
        [Fact]
        public void MatchingOpenedForAKnownPartRecordsOkForItsMasterLocation()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                // In this added master line the third field is a location code rather than a unit
                // weight.
                File.AppendAllText(Ui.Device + "in/Master.csv", "3,M100,A012\n");
                // Deleting the database file makes the table below the only ProductMatching the
                // screen can write into.
                File.Delete(Ui.Device + "HT_WeightDataToPrint.db");
                var rows = new List<string[]>();
                SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                SqliteDb.query("create table ProductMatching (WorkDate, WorkTime, PartsNo, LocationCode, UserID, Status)", ref rows);

                var matching = new Form_Matching("M100", "B999");
                matching.Show();
                Ui.Scan("A012");
                // The row is checked only after leaving through Main Menu, and exactly one row
                // must exist.
                Ui.Find<Button>(matching, "btnMainMenu").PerformClick();
                SqliteDb.query("select PartsNo, LocationCode, Status from ProductMatching", ref rows);
                Assert.Equal(new[] { "M100", "A012", "OK" }, Assert.Single(rows));
            });
        }
    }
}
