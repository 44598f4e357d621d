using System.Collections.Generic;
using System.IO;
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
        [Theory]
        [InlineData("ST,GS,+   0.9985  kg", "OK", "1,000")]
        [InlineData("ST,GS,+   1.001  kg", "NG", "1,001")]
        public void OnlyAnUnderweightWithinHalfAGramAUnitCountsAsThePlan(string scaleLine, string verdict, string actual)
        {
            Ui.Run(() => Ui.Weighting(scan =>
            {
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
                Ui.Scan("ITEM999");
                Assert.Equal("", item.Text);
                Ui.Scan("ITEM002");
                Assert.Equal("ITEM002", item.Text);
            }));
        }

        [Fact]
        public void AQuantityThatIsNotANumberIsCleared()
        {
            Ui.Run(() => Ui.Weighting(scan =>
            {
                Ui.Scan("ITEM002");
                Ui.Scan("4X");
                Assert.Equal("ITEM002", Ui.Find<TextBox>(scan, "tbxItem").Text);
                Assert.Equal("", Ui.Find<TextBox>(scan, "tbxQty").Text);
                Assert.Equal("", Ui.Find<TextBox>(scan, "tbxWeightPlan").Text);
                Assert.False(Form_Login.IsContinue);
            }));
        }

        [Fact]
        public void AScaleSLineWithOnePlusIsReadInKilograms()
        {
            Ui.Run(() => Ui.Weighting(scan =>
            {
                Assert.Equal("OK", Ui.Weigh(scan, "S +   1.250kgX", "ITEM001", "5"));
                Assert.Equal("1,250", Ui.Find<TextBox>(scan, "tbxWeightAct").Text);
            }));
        }
    }

    public class CsvTests
    {
        [Fact]
        public void WriterQuotesOnlyFieldsWithACommaOrAQuote()
        {
            string path = Path.GetTempFileName();
            using (var writer = new CsvWriter(path))
            {
                writer.WriteRow(new List<string> { "a,b", "say \"hi\"", "plain" });
            }
            Assert.Equal("\"a,b\",\"say \"\"hi\"\"\",plain", File.ReadAllText(path).Trim());
        }

        [Fact]
        public void ReaderReadsBackAWrittenRowAndStripsQuotes()
        {
            string path = Path.GetTempFileName();
            using (var writer = new CsvWriter(path))
            {
                writer.WriteRow(new List<string> { "127", "0", "0", "1", "" });
            }
            File.AppendAllText(path, "\"x\",'y'\n");
            using (var reader = new CsvReader(path))
            {
                Assert.Equal(new[] { "127", "0", "0", "1", "" }, reader.ReadRow());
                Assert.Equal(new[] { "x", "y" }, reader.ReadRow());
                Assert.Null(reader.ReadRow());
            }
        }
    }

    public class SqliteDbTests
    {
        [Fact]
        public void ScanDataInsertedThroughTheDeviceSQLiteIsCountedAndKeptAsTyped()
        {
            int handle = SqliteDb.openDB(Path.GetTempFileName());
            Assert.Equal(0, Bt.FileLib.SQLite.btSQLiteExecute(handle, new StringBuilder(
                "create table ProductMatching (WorkDate, WorkTime, PartsNo, LocationCode, UserID, Status, model, serialatproduct)")));
            foreach (string partsNo in new[] { "M100", "M'200" })
            {
                var data = new ProductMatching { WorkDate = "13/12/2026", PartsNo = partsNo, LocationCode = "A012", UserID = "U001", Status = "OK" };
                Assert.Equal(0, Bt.FileLib.SQLite.btSQLiteExecute(handle, AddAccess.Instant.getAddScanData(data)));
            }

            Assert.Equal("2", GetAccess.Instant.getreport());
            var rows = new List<string[]>();
            SqliteDb.query("select WorkTime, PartsNo from ProductMatching order by PartsNo", ref rows);
            Assert.Equal(new[] { "M'200", "M100" }, new[] { rows[0][1], rows[1][1] });
            Assert.Matches(new Regex(@"^\d\d:\d\d:\d\d$"), rows[0][0]);
        }
    }
}
