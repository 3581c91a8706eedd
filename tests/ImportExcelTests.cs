/*
 * Checks the Excel readers end to end. TestSheet writes a one-sheet workbook, as .xlsx through the
 * Open XML SDK or as .xls through NPOI, and the tests read it back through ImportExcel on a new
 * STA thread set up by OnUiThread. The dialog readers are watched through MessageProgress's static
 * "_form" field, which is read by reflection from a Windows Forms timer. That timer ticks only
 * while the read keeps the thread's message loop running. Each read returns an IOmessages code
 * plus a DataTable, and the table is null whenever the code is an error.
 */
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
    /// <summary>Writes a first sheet with the given rows (null = row or cell left out) as .xlsx or .xls.</summary>
    internal static class TestSheet
    {
        /// <summary>
        /// Picks the writer by the ending alone: any path not ending in ".xls" is written as .xlsx,
        /// and the path given is returned.
        /// </summary>
        public static string Write(string aFile, params string[][] aRows)
        {
            if (aFile.EndsWith(".xls")) WriteXls(aFile, aRows); else WriteXlsx(aFile, aRows);
            return aFile;
        }

        /// <summary>
        /// Builds the package by hand: a workbook part, a shared string table for text cells, and
        /// one worksheet. Its rows carry explicit 1-based RowIndex values, so a null row leaves a
        /// gap instead of moving later rows up.
        /// </summary>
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
                    // Array entry r becomes sheet row r + 1; the third entry is row 3 even when
                    // the second was skipped.
                    var lRow = new Row { RowIndex = (uint)(r + 1) };
                    for (int c = 0; c < aRows[r].Length; c++)
                    {
                        if (aRows[r][c] == null) continue;
                        // Builds an A1 reference of one or two letters. For c = 27, r = 4: 'A' +
                        // 27/26 - 1 = 'A', then 'A' + 27 % 26 = 'B', giving "AB5". Columns below
                        // 26 get a single letter.
                        string lRef = (c < 26 ? "" : ((char)('A' + c / 26 - 1)).ToString()) + (char)('A' + c % 26) + (r + 1);
                        // Whole numbers become plain numeric cells with no DataType; everything
                        // else, the empty string included, goes through the shared string table.
                        if (int.TryParse(aRows[r][c], out _))
                        {
                            lRow.Append(new Cell { CellReference = lRef, CellValue = new CellValue(aRows[r][c]) });
                        }
                        else
                        {
                            lStrings.SharedStringTable.Append(new SharedStringItem(new Text(aRows[r][c])));
                            // Strings are appended without reuse, so the new item's index is the
                            // child count minus one; two equal strings get two entries.
                            int lIndex = lStrings.SharedStringTable.Count() - 1;
                            lRow.Append(new Cell { CellReference = lRef, DataType = CellValues.SharedString, CellValue = new CellValue(lIndex.ToString()) });
                        }
                    }
                    lData.Append(lRow);
                }
                // The single sheet entry points to the worksheet part by relationship id, which
                // makes it the first and only sheet.
                lBook.Workbook.AppendChild(new Sheets(new Sheet { Id = lBook.GetIdOfPart(lSheetPart), SheetId = 1, Name = "Gewerke" }));
            }
        }

        /// <summary>
        /// Same layout through NPOI's HSSF model, which takes 0-based row and column indexes. Cells
        /// that parse as double are stored as numbers and the rest as text.
        /// </summary>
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
                    if (aRows[r][c] == null) continue;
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
            /// <summary>
            /// The handle is created in the constructor, on the thread that builds the context, so
            /// BeginInvoke and Invoke run callbacks on that thread's message loop.
            /// </summary>
            private readonly System.Windows.Forms.Control _control = new System.Windows.Forms.Control();
            public UiContext() { _control.CreateControl(); }
            public override void Post(SendOrPostCallback d, object state) => _control.BeginInvoke(d, state);
            public override void Send(SendOrPostCallback d, object state) => _control.Invoke(d, state);
        }

        /// <summary>Drops posted calls, so the reading's own Hide does not close the dialog before the cancel.</summary>
        private class NoPostContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { }
        }

        /// <summary>Runs the call on a new UI thread with a Windows Forms synchronization context, as the program does.</summary>
        private static T OnUiThread<T>(Func<T> aCall)
        {
            // Set on the worker thread and read only after Join, so the result and any exception
            // cross threads through these locals.
            T lResult = default;
            Exception lError = null;
            var lThread = new Thread(() =>
            {
                try
                {
                    // Installed before the call, so code inside the read that takes
                    // SynchronizationContext.Current posts back to this thread.
                    SynchronizationContext.SetSynchronizationContext(new UiContext());
                    lResult = aCall();
                }
                catch (Exception ex) { lError = ex; }
            });
            // Windows Forms controls and forms need a single-threaded apartment.
            lThread.SetApartmentState(ApartmentState.STA);
            lThread.Start();
            // The wait is bounded, so a read that never returns fails the test instead of hanging
            // the run.
            Assert.True(lThread.Join(TimeSpan.FromSeconds(20)), "the import did not return (progress dialog left open)");
            // The worker's exception is kept as the inner exception, which keeps its stack trace.
            if (lError != null) throw new Exception("import failed", lError);
            return lResult;
        }

        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xls")]
        public void ReadsFirstSheetThroughProgressDialog(string aExtension)
        {
            // The last row is wider than the header row and has a cell in column AB after a gap.
            object[] Wide(params string[] aCells) => aCells.Concat(Enumerable.Repeat("", 28 - aCells.Length)).ToArray<object>();
            // Only cells 0 and 27 are set; the 26 nulls between them are left out of the file, so
            // the reader has to fill the gap.
            string[] lWide = new string[28];
            lWide[0] = "13";
            lWide[27] = "AB";
            string lFile = TestSheet.Write(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + aExtension),
                new[] { "Nummer", "Gewerk", "Notiz" },
                null,
                new[] { "4711", "Elektro" },
                new[] { "12", "Sanitär", "x" },
                lWide);
            bool lDialogShown = false;
            var lDialog = typeof(MessageProgress).GetField("_form", BindingFlags.NonPublic | BindingFlags.Static);
            Func<Tuple<IOmessages, DataTable>> lCall = () =>
            {
                // A 1 ms interval polls as often as the loop allows; a true flag means the dialog
                // was visible at some point during the read.
                var lTimer = new System.Windows.Forms.Timer { Interval = 1 };
                // The |= keeps the flag once it is set, even after the dialog closes.
                lTimer.Tick += (s, e) => lDialogShown |= (lDialog.GetValue(null) as Form)?.Visible == true;
                lTimer.Start();
                var lRead = aExtension == ".xls" ? ImportExcel.ReadAsDataTableXls(lFile) : ImportExcel.ReadAsDataTableXlsx(lFile);
                lTimer.Stop();
                return lRead;
            };

            var lResult = OnUiThread(lCall);

            Assert.Equal(IOmessages.PROCESS_COMPLETED, lResult.Item1);
            DataTable lTable = lResult.Item2;
            // Only the first three column names come from the header row; the other 25 are not
            // checked.
            Assert.Equal(new[] { "Nummer", "Gewerk", "Notiz" }, lTable.Columns.Cast<DataColumn>().Take(3).Select(c => c.ColumnName));
            Assert.Equal(28, lTable.Columns.Count);
            // Five rows: the header row also comes back as row 0, and the missing sheet row 2
            // stays as the all-empty row 1.
            Assert.Equal(5, lTable.Rows.Count);
            // Cells absent from the file read as empty strings, padded out to all 28 columns.
            Assert.Equal(Wide(), lTable.Rows[1].ItemArray);
            Assert.Equal(Wide("4711", "Elektro"), lTable.Rows[2].ItemArray);
            Assert.Equal(Wide("12", "Sanitär", "x"), lTable.Rows[3].ItemArray);
            // Row 4 holds "13", then 26 empty cells, then "AB" in the 28th column.
            Assert.Equal(Wide("13").Take(27).Append("AB"), lTable.Rows[4].ItemArray);
            Assert.True(lDialogShown, "no progress dialog was shown");

            // The reader without dialog, which the trades import uses, gives the same table.
            var lNoTask = aExtension == ".xls" ? ImportExcel.ReadAsDataTableXlsNoTask(lFile) : ImportExcel.ReadAsDataTableXlsxNoTask(lFile);
            Assert.Equal(IOmessages.PROCESS_COMPLETED, lNoTask.Item1);
            // Compares the cell values row by row, so the two readers must agree on content.
            Assert.Equal(lTable.Rows.Cast<DataRow>().Select(r => r.ItemArray), lNoTask.Item2.Rows.Cast<DataRow>().Select(r => r.ItemArray));
        }

        [Theory]
        [InlineData(".xlsx", "locked", IOmessages.IO_ERROR_OPEN_FILE)]
        [InlineData(".xls", "locked", IOmessages.IO_ERROR_OPEN_FILE)]
        [InlineData(".xlsx", "missing", IOmessages.IO_ERROR_OPEN_FILE)]
        [InlineData(".xls", "missing", IOmessages.IO_ERROR_OPEN_FILE)]
        [InlineData(".xlsx", "empty", IOmessages.FILE_NOT_EXCEL)]
        [InlineData(".xls", "empty", IOmessages.FILE_NOT_EXCEL)]
        [InlineData(".xlsx", "twice", IOmessages.IO_ERROR_READ_FILE)]
        [InlineData(".xls", "twice", IOmessages.IO_ERROR_READ_FILE)]
        public void UnreadableEmptyOrBadFileGivesError(string aExtension, string aCase, IOmessages aExpected)
        {
            string lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + aExtension);
            // The "locked" case writes a valid two-row sheet, so only the lock can cause its
            // error; for "missing" nothing is ever written at the random path.
            if (aCase != "missing")
            {
                // "twice": a header name twice, which the table cannot take.
                TestSheet.Write(lFile, aCase == "empty" ? new string[0][] : aCase == "twice" ? new[] { new[] { "Gewerk", "Gewerk" } } : new[] { new[] { "Nummer" }, new[] { "1" } });
            }
            // In the "locked" case the file is held open with FileShare.Read for the whole read.
            // In the other cases the using gets null, which C# allows, and nothing is disposed.
            using (aCase == "locked" ? File.Open(lFile, FileMode.Open, FileAccess.Read, FileShare.Read) : null)
            {
                var lResult = OnUiThread(() => aExtension == ".xls" ? ImportExcel.ReadAsDataTableXls(lFile) : ImportExcel.ReadAsDataTableXlsx(lFile));

                Assert.Equal(aExpected, lResult.Item1);
                // On every error the table half of the tuple is null.
                Assert.Null(lResult.Item2);
            }
        }

        // A cancelled import stops neither the next one nor a read without dialog.
        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xls")]
        public void CancelledImportLeavesLaterReadsAlone(string aExtension)
        {
            string lFile = TestSheet.Write(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + aExtension), new[] { "Nummer" }, new[] { "1" });
            var lDialog = typeof(MessageProgress).GetField("_form", BindingFlags.NonPublic | BindingFlags.Static);
            Func<Tuple<IOmessages, DataTable>> lRead = () => aExtension == ".xls" ? ImportExcel.ReadAsDataTableXls(lFile) : ImportExcel.ReadAsDataTableXlsx(lFile);
            Func<Tuple<IOmessages, DataTable>> lCancel = () =>
            {
                // Replaces the UiContext that OnUiThread installed on this thread, so the read's
                // posted calls are dropped.
                SynchronizationContext.SetSynchronizationContext(new NoPostContext());
                var lTimer = new System.Windows.Forms.Timer { Interval = 1 };
                lTimer.Tick += (s, e) =>
                {
                    // Watches the same static field as the first test; setting Cancel on the
                    // visible dialog must make the read return USER_ABORT, as checked below.
                    if (lDialog.GetValue(null) is Form lForm && lForm.Visible)
                    {
                        lForm.DialogResult = DialogResult.Cancel;
                    }
                };
                lTimer.Start();
                var lResult = lRead();
                lTimer.Dispose();
                // The cancelled import's reading may still hold the file for a moment.
                SpinWait.SpinUntil(() => { try { File.Open(lFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose(); return true; } catch (IOException) { return false; } }, 5000);
                return lResult;
            };

            // Each cancel and each read runs on its own new STA thread with a fresh UiContext.
            Assert.Equal(IOmessages.USER_ABORT, OnUiThread(lCancel).Item1);
            var lNext = OnUiThread(lRead);
            Assert.Equal(IOmessages.PROCESS_COMPLETED, lNext.Item1);
            // Two rows: the header row and "1".
            Assert.Equal(2, lNext.Item2.Rows.Count);

            Assert.Equal(IOmessages.USER_ABORT, OnUiThread(lCancel).Item1);
            // Runs on the test thread itself, where this code installs no synchronization context.
            var lNoTask = aExtension == ".xls" ? ImportExcel.ReadAsDataTableXlsNoTask(lFile) : ImportExcel.ReadAsDataTableXlsxNoTask(lFile);
            Assert.Equal(IOmessages.PROCESS_COMPLETED, lNoTask.Item1);
        }
    }
}
