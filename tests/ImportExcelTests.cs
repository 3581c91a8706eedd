using System.IO;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.StartUp;
using NPOI.HSSF.UserModel;
using Xunit;

namespace GartetixXui.Tests
{
    public class ImportExcelTests
    {
        [Fact]
        public void XlsWithoutTaskReadsSheetIntoTable()
        {
            string lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xls");
            var lBook = new HSSFWorkbook();
            var lSheet = lBook.CreateSheet("Trades");
            var lHeader = lSheet.CreateRow(0);
            lHeader.CreateCell(0).SetCellValue("Postbox");
            lHeader.CreateCell(1).SetCellValue("Name");
            lHeader.CreateCell(2).SetCellValue("Trade");
            var lRow = lSheet.CreateRow(2);
            lRow.CreateCell(0).SetCellValue("4711");
            lRow.CreateCell(2).SetCellValue("Electric");
            using (var lStream = File.Create(lFile))
            {
                lBook.Write(lStream);
            }

            var lResult = ImportExcel.ReadAsDataTableXlsNoTask(lFile);

            Assert.Equal(IOmessages.PROCESS_COMPLETED, lResult.Item1);
            Assert.Equal(3, lResult.Item2.Rows.Count);
            Assert.Equal("4711", lResult.Item2.Rows[2][0]);
            Assert.Equal("Electric", lResult.Item2.Rows[2][2]);
        }
    }
}
