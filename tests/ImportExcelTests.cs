using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.StartUp;
using NPOI.HSSF.UserModel;
using Xunit;

namespace GartetixXui.Tests
{
    /// <summary>Writes a first sheet with the given rows (null = row left out) as .xlsx or .xls.</summary>
    internal static class TestSheet
    {
        public static string Write(string aFile, params string[][] aRows)
        {
            if (aFile.EndsWith(".xls")) WriteXls(aFile, aRows); else WriteXlsx(aFile, aRows);
            return aFile;
        }

        private static void WriteXlsx(string aFile, string[][] aRows)
        {
            using (var lDoc = SpreadsheetDocument.Create(aFile, SpreadsheetDocumentType.Workbook))
            {
                var lBook = lDoc.AddWorkbookPart();
                lBook.Workbook = new Workbook();
                var lStrings = lBook.AddNewPart<SharedStringTablePart>();
                lStrings.SharedStringTable = new SharedStringTable();
                var lSheetPart = lBook.AddNewPart<WorksheetPart>();
                var lData = new SheetData();
                lSheetPart.Worksheet = new Worksheet(lData);
                for (int r = 0; r < aRows.Length; r++)
                {
                    if (aRows[r] == null) continue;
                    var lRow = new Row { RowIndex = (uint)(r + 1) };
                    for (int c = 0; c < aRows[r].Length; c++)
                    {
                        string lRef = (char)('A' + c) + (r + 1).ToString();
                        if (int.TryParse(aRows[r][c], out _))
                        {
                            lRow.Append(new Cell { CellReference = lRef, CellValue = new CellValue(aRows[r][c]) });
                        }
                        else
                        {
                            lStrings.SharedStringTable.Append(new SharedStringItem(new Text(aRows[r][c])));
                            int lIndex = lStrings.SharedStringTable.Count() - 1;
                            lRow.Append(new Cell { CellReference = lRef, DataType = CellValues.SharedString, CellValue = new CellValue(lIndex.ToString()) });
                        }
                    }
                    lData.Append(lRow);
                }
                lBook.Workbook.AppendChild(new Sheets(new Sheet { Id = lBook.GetIdOfPart(lSheetPart), SheetId = 1, Name = "Gewerke" }));
            }
        }

        private static void WriteXls(string aFile, string[][] aRows)
        {
            var lBook = new HSSFWorkbook();
            var lSheet = lBook.CreateSheet("Gewerke");
            for (int r = 0; r < aRows.Length; r++)
            {
                if (aRows[r] == null) continue;
                var lRow = lSheet.CreateRow(r);
                for (int c = 0; c < aRows[r].Length; c++)
                {
                    if (double.TryParse(aRows[r][c], out double lNumber)) lRow.CreateCell(c).SetCellValue(lNumber);
                    else lRow.CreateCell(c).SetCellValue(aRows[r][c]);
                }
            }
            using (var lStream = File.Create(aFile)) lBook.Write(lStream);
        }
    }

    public class ImportExcelTests
    {
        /// <summary>
        /// Posts to this thread's message loop like WindowsFormsSynchronizationContext, which on Mono
        /// serves only the first thread that made one in the process.
        /// </summary>
        private class UiContext : SynchronizationContext
        {
            private readonly System.Windows.Forms.Control _control = new System.Windows.Forms.Control();
            public UiContext() { _control.CreateControl(); }
            public override void Post(SendOrPostCallback d, object state) => _control.BeginInvoke(d, state);
            public override void Send(SendOrPostCallback d, object state) => _control.Invoke(d, state);
        }

        /// <summary>Runs the call on a new UI thread with a Windows Forms synchronization context, as the program does.</summary>
        private static T OnUiThread<T>(Func<T> aCall)
        {
            T lResult = default;
            Exception lError = null;
            var lThread = new Thread(() =>
            {
                try
                {
                    SynchronizationContext.SetSynchronizationContext(new UiContext());
                    lResult = aCall();
                }
                catch (Exception ex) { lError = ex; }
            });
            lThread.SetApartmentState(ApartmentState.STA);
            lThread.Start();
            Assert.True(lThread.Join(TimeSpan.FromSeconds(20)), "the import did not return (progress dialog left open)");
            if (lError != null) throw new Exception("import failed", lError);
            return lResult;
        }

        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xls")]
        public void ReadsFirstSheetThroughProgressDialog(string aExtension)
        {
            string lFile = TestSheet.Write(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + aExtension),
                new[] { "Nummer", "Gewerk", "Notiz" },
                null,
                new[] { "4711", "Elektro" },
                new[] { "12", "Sanitär", "x" });
            bool lDialogShown = false;
            var lDialog = typeof(MessageProgress).GetField("_form", BindingFlags.NonPublic | BindingFlags.Static);
            Func<Tuple<IOmessages, DataTable>> lCall = () =>
            {
                var lTimer = new System.Windows.Forms.Timer { Interval = 1 };
                lTimer.Tick += (s, e) => lDialogShown |= (lDialog.GetValue(null) as Form)?.Visible == true;
                lTimer.Start();
                var lRead = aExtension == ".xls" ? ImportExcel.ReadAsDataTableXls(lFile) : ImportExcel.ReadAsDataTableXlsx(lFile);
                lTimer.Stop();
                return lRead;
            };

            var lResult = OnUiThread(lCall);

            Assert.Equal(IOmessages.PROCESS_COMPLETED, lResult.Item1);
            DataTable lTable = lResult.Item2;
            Assert.Equal(new[] { "Nummer", "Gewerk", "Notiz" }, lTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(4, lTable.Rows.Count);
            Assert.Equal(new object[] { "", "", "" }, lTable.Rows[1].ItemArray);
            Assert.Equal(new object[] { "4711", "Elektro", "" }, lTable.Rows[2].ItemArray);
            Assert.Equal(new object[] { "12", "Sanitär", "x" }, lTable.Rows[3].ItemArray);
            Assert.True(lDialogShown, "no progress dialog was shown");
        }

        [Theory]
        [InlineData(".xlsx", "locked", IOmessages.IO_ERROR_OPEN_FILE)]
        [InlineData(".xls", "locked", IOmessages.IO_ERROR_OPEN_FILE)]
        [InlineData(".xlsx", "missing", IOmessages.IO_ERROR_OPEN_FILE)]
        [InlineData(".xls", "missing", IOmessages.IO_ERROR_OPEN_FILE)]
        [InlineData(".xlsx", "empty", IOmessages.FILE_NOT_EXCEL)]
        [InlineData(".xls", "empty", IOmessages.FILE_NOT_EXCEL)]
        public void UnreadableOrEmptyFileGivesErrorWithoutDialog(string aExtension, string aCase, IOmessages aExpected)
        {
            string lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + aExtension);
            if (aCase != "missing")
            {
                TestSheet.Write(lFile, aCase == "empty" ? new string[0][] : new[] { new[] { "Nummer" }, new[] { "1" } });
            }
            using (aCase == "locked" ? File.Open(lFile, FileMode.Open, FileAccess.Read, FileShare.Read) : null)
            {
                var lResult = OnUiThread(() => aExtension == ".xls" ? ImportExcel.ReadAsDataTableXls(lFile) : ImportExcel.ReadAsDataTableXlsx(lFile));

                Assert.Equal(aExpected, lResult.Item1);
                Assert.Null(lResult.Item2);
            }
        }
    }
}
