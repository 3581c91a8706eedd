using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.StartUp;

public static class ImportExcel
{
	private static bool _excelFileIsClosed;

	private static bool _userAbort;

	public static Tuple<IOmessages, DataTable> ReadAsDataTableXlsx(string fileName)
	{
		// This must be called on the UI thread, because the captured scheduler is used later to
		// close the progress dialog.
		TaskScheduler importScheduler = TaskScheduler.FromCurrentSynchronizationContext();

		DataTable dataTable = new DataTable();
		var nRows = 0;
		// The file is opened exclusively and then closed again. If any other process holds it
		// open, this fails and the import reports an open error.
		_excelFileIsClosed = TryToCloseFile(fileName);
		_userAbort = false;
		if (_excelFileIsClosed == true)
		{
			using (var document = SpreadsheetDocument.Open(fileName, true))
			{
				var workbookPart = document.WorkbookPart;
				//Load first sheet.
				string relId = workbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().First().Id;
				var sheetPart = (WorksheetPart)workbookPart.GetPartById(relId);
				//Get rows.
				var sheetData = sheetPart.Worksheet.GetFirstChild<SheetData>();
				// Descendants also counts nested rows. This count only sizes the progress dialog
				// and decides whether anything is imported.
				nRows = sheetData.Descendants<Row>().Count();
				document.Dispose();
			}
		}

		if (_excelFileIsClosed == true)
		{

			// A sheet with no rows is reported as FILE_NOT_EXCEL, and no dialog is shown.
			if (nRows > 0)
			{
				Task.Factory.StartNew(() =>
				{
					// The flag is reset on entry and set only after Show returns, so only a
					// cancel of this call before the task runs suppresses the import.
					if (!_userAbort)
					{
						try
						{
							using (var document = SpreadsheetDocument.Open(fileName, true))
							{
								var workbookPart = document.WorkbookPart;
								//Load first sheet.
								var sheet = workbookPart.Workbook.Descendants<Sheet>().First();
								var sheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
								var sheetData = sheetPart.Worksheet.Elements<SheetData>().First();

								List<List<string>> totalRows = new List<List<string>>();

								int maxCol = 0;
								//for each row
								foreach (var r in sheetData.Elements<Row>())
								{
									string value = null;
									// RowIndex is 1-based and rows absent from the XML are
									// skipped. Empty rows of the current width are inserted so
									// list position matches sheet row, e.g. a row with RowIndex 4
									// after row 1 adds two padding rows.
									while (totalRows.Count < r.RowIndex - 1)
									{
										//while not equals current row counter
										List<string> emptyRow = new List<string>();
										for (int i = 0; i < maxCol; i++)
										{
											emptyRow.Add("");
										}

										totalRows.Add(emptyRow);
									}
									var rowValues = new List<string>();
									foreach (Cell c in r.Elements<Cell>())
									{
										if (c != null)
										{
											value = c.InnerText;
											if (c.DataType != null)
											{
												switch (c.DataType.Value)
												{
													case CellValues.SharedString:
														// For shared strings, look up the value in the shared strings table.
														var stringTable = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();

														// If the shared string table is missing, something 's wrong.
														// Just return the index that is in the cell.
														// Otherwise, look up the correct text in the table.
														if (stringTable != null)
														{
															// The cell text is the position in the shared string
															// table. It is parsed as an int and replaced by the
															// text at that position.
															value = stringTable.SharedStringTable.ElementAt(int.Parse(value)).InnerText;
														}
														break;
													case CellValues.Boolean:
														// Boolean cells store "0" or "1". Any value other
														// than "0" becomes TRUE.
														if (value == "0")
														{
															value = "FALSE";
														}
														else
														{
															value = "TRUE";
														}
														break;
												}
											}
										}

										var columnIndex = ColumnIndex(c);
										while (rowValues.Count < columnIndex)
                                        {
											rowValues.Add("");
										}
										rowValues.Add(StringTools.RemoveEscapeCharacters(value));
									}
									// The row is appended, and the widest row seen so far is
									// carried forward as the column count.
									maxCol = AddRow(rowValues, totalRows, maxCol);
									// The dialog advances one step per stored row, matching the
									// nRows it was sized with.
									MessageProgress.Step();
								}
								// The first collected row becomes the column names, so header
								// cells must be distinct and non-null.
								dataTable = ConvertListListStringToDataTable(totalRows, maxCol);
							}
						}
						catch (Exception ex)
						{
							ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "ReadAsDataTableXlsx(string fileName)", ex.Message, null);
							dataTable = null;
						}
					}
				}).ContinueWith(prevTask =>
				{
					// Waiting on the finished task rethrows its exception, if any, inside this
					// continuation.
					prevTask.Wait();
					// Hide is posted to the scheduler captured at entry, so the dialog is closed
					// on the thread that showed it.
					Task.Factory.StartNew(() =>
					{
						MessageProgress.Hide();
					}, CancellationToken.None, TaskCreationOptions.None, importScheduler);
				});
			}
			else
            {
				return new Tuple<IOmessages, DataTable>(IOmessages.FILE_NOT_EXCEL, null);
			}

		}
		else
        {
			return new Tuple<IOmessages, DataTable>(IOmessages.IO_ERROR_OPEN_FILE, null);
		}
		// The dialog is shown after the background task has been started, so reading runs while
		// Show blocks. The result is returned only after the dialog closes, which happens through
		// the Hide call queued on this thread's scheduler.
		_userAbort = MessageProgress.Show(nRows) == DialogResult.Cancel;
		if (_userAbort == true)
		{
			return new Tuple<IOmessages, DataTable>(IOmessages.USER_ABORT, null);
		}
		return new Tuple<IOmessages, DataTable>(dataTable == null ? IOmessages.IO_ERROR_READ_FILE : IOmessages.PROCESS_COMPLETED, dataTable);
	}

	public static Tuple<IOmessages, DataTable> ReadAsDataTableXls(string fileName)
	{
		TaskScheduler importScheduler = TaskScheduler.FromCurrentSynchronizationContext();

		// The workbook is loaded once here and then reused by the background task, after the file
		// stream is already closed.
		NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
		DataTable dataTable = new DataTable();
		var nRows = 0;
		_excelFileIsClosed = TryToCloseFile(fileName);
		_userAbort = false;
		if (_excelFileIsClosed == true)
		{
			using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(file);
				hssfworkbook.GetSheetName(0);

				//get the first sheet
				var sheet = hssfworkbook.GetSheetAt(0); 
				nRows = sheet.PhysicalNumberOfRows;
			}
		}

		if (_excelFileIsClosed == true && nRows > 0)
		{
			Task.Factory.StartNew(() =>
			{
				if (!_userAbort)
				{
					try
					{
						hssfworkbook.GetSheetName(0);
						//get the first sheet

						var sheet = hssfworkbook.GetSheetAt(0);
						var sheetData = sheet.Cast<NPOI.SS.UserModel.IRow>();
						List<List<string>> totalRows = new List<List<string>>();

						int maxCol = 0;
						int rowIndex = 0;

						foreach (var r in sheetData)
						{

							List<string> rowValues = new List<string>();

							// A row without cells never runs this loop, so rows are not padded for
							// it and rowIndex falls behind RowNum.
							foreach (var c in r.Cells)
							{
								var strValue = c.ToString();
								// NPOI RowNum is 0-based, so rowIndex counts list positions
								// directly. Missing rows are padded before the first cell of the
								// next row is stored.
								while (rowIndex != r.RowNum)
								{
									List<string> emptyRow = new List<string>();
									for (int i = 0; i < maxCol; i++)
									{
										emptyRow.Add("");
									}
									totalRows.Add(emptyRow);
									rowIndex += 1;
								}

								int columnIndex = c.ColumnIndex;
								while (rowValues.Count < columnIndex)
								{
									rowValues.Add("");
								}
								rowValues.Add(StringTools.RemoveEscapeCharacters(strValue));
							}
							maxCol = AddRow(rowValues, totalRows, maxCol);
							rowIndex += 1;
						}
						dataTable = ConvertListListStringToDataTable(totalRows, maxCol);
					}
					catch (Exception ex)
					{
						ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "ReadAsDataTableXls(string fileName)", ex.Message, ex);
						dataTable = null;
						
						// The dialog is hidden here as well, and the continuation hides it again
						// after this task returns.
						MessageProgress.Hide();
						return;
					}
				}
			}).ContinueWith(prevTask =>
			{
				prevTask.Wait();
				Task.Factory.StartNew(() =>
				{
					MessageProgress.Hide();
				}, CancellationToken.None, TaskCreationOptions.None, importScheduler);
			});
		}

		else if (_excelFileIsClosed != true)
		{
			return new Tuple<IOmessages, DataTable>(IOmessages.IO_ERROR_OPEN_FILE, null);
		}

		// When this is reached, either the file was locked (already returned) or the row count was
		// zero.
		if (nRows==0)
        {
			return new Tuple<IOmessages, DataTable>(IOmessages.FILE_NOT_EXCEL, null);

		}

		_userAbort = MessageProgress.Show(nRows) == DialogResult.Cancel;
		if (_userAbort == true)
		{
			return new Tuple<IOmessages, DataTable>(IOmessages.USER_ABORT, null);
		}
		return new Tuple<IOmessages, DataTable>(dataTable == null ? IOmessages.IO_ERROR_READ_FILE : IOmessages.PROCESS_COMPLETED, dataTable);
	
	}

	/// <summary>
	/// Despite the name, this only tests whether the file can be opened exclusively for read and
	/// write. Any exception counts as "in use".
	/// </summary>
	private static bool TryToCloseFile(string fileName)
	{
		FileStream fileStream = null;
		try
		{
			fileStream = File.Open(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
			fileStream.Close();
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	/// <summary>
	/// Every row is padded to maxCol, and the table gets maxCol columns: the header row names the
	/// first ones.
	/// </summary>
	private static DataTable ConvertListListStringToDataTable(List<List<string>> totalRows, int maxCol)
	{
		var data = new DataTable();
		// An empty list throws here, since ElementAt(0) needs at least one row.
		foreach (string column in totalRows.ElementAt(0))
		{
			data.Columns.Add(column);
		}
		while (data.Columns.Count < maxCol)
			data.Columns.Add();

		foreach (var r in totalRows)
		{
			while (r.Count < maxCol)
				r.Add("");
			data.Rows.Add(r.ToArray());
		}
		return data;
	}

	/// <summary>
	/// Column position from the letters of the cell reference, so "A5" gives 0, "C5" gives 2 and
	/// "AB5" 27.
	/// </summary>
	private static int ColumnIndex(Cell cell)
	{
		return cell.CellReference.ToString().TakeWhile(char.IsLetter).Aggregate(0, (n, l) => n * 26 + l - 64) - 1;
	}

	/// <summary>
	/// Returns the larger of maxCol and this row's width.
	/// </summary>
	private static int AddRow(List<string> rowValues, List<List<string>> totalRows, int maxCol)
	{
		if (rowValues.Count > maxCol)
		{
			maxCol = rowValues.Count;
		}
		totalRows.Add(rowValues);
		return maxCol;
	}
	/// <summary>
	/// Reads the XLSX file.
	/// </summary>
	/// <param name="fileName">Name of the file.</param>
	internal static Tuple< IOmessages, DataTable> ReadAsDataTableXlsxNoTask(string fileName)
	{
		DataTable dataTable = new DataTable();
		var nRows = 0;
		_excelFileIsClosed = TryToCloseFile(fileName);
		_userAbort = false;
		if (_excelFileIsClosed == true)
		{
			using (var document = SpreadsheetDocument.Open(fileName, true))
			{
				var workbookPart = document.WorkbookPart;
				//Load first sheet.
				string relId = workbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>().First().Id;
				var sheetPart = (WorksheetPart)workbookPart.GetPartById(relId);
				//Get rows.
				var sheetData = sheetPart.Worksheet.GetFirstChild<SheetData>();
				nRows = sheetData.Descendants<Row>().Count();
				document.Dispose();
			}
		}

		// A locked file and an empty sheet both return IO_ERROR_OPEN_FILE here.
		if (_excelFileIsClosed == true && nRows > 0)
		{

			// The shared abort flag is reset on entry, so a cancelled dialog of an earlier import
			// does not stop this one.
			if (!_userAbort)
			{
				try
				{
					using (var document = SpreadsheetDocument.Open(fileName, true))
					{
						var workbookPart = document.WorkbookPart;
						//Load first sheet.
						var sheet = workbookPart.Workbook.Descendants<Sheet>().First();
						var sheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
						var sheetData = sheetPart.Worksheet.Elements<SheetData>().First();
						
						List<List<string>> totalRows = new List<List<string>>();

						int maxCol = 0;
						//for each row
						foreach (var r in sheetData.Elements<Row>())
						{
							string value = null;
							while (totalRows.Count < r.RowIndex - 1)
							{
								//while not equals current row counter
								List<string> emptyRow = new List<string>();
								for (int i = 0; i < maxCol; i++)
								{
									emptyRow.Add("");
								}

								totalRows.Add(emptyRow);
							}
							var rowValues = new List<string>();
							foreach (Cell c in r.Elements<Cell>())
							{
								if (c != null)
								{
									value = c.InnerText;
									if (c.DataType != null)
									{
										switch (c.DataType.Value)
										{
											case CellValues.SharedString:
												// For shared strings, look up the value in the shared strings table.
												var stringTable = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();

												// If the shared string table is missing, something 's wrong.
												// Just return the index that is in the cell.
												// Otherwise, look up the correct text in the table.
												if (stringTable != null)
												{
													value = stringTable.SharedStringTable.ElementAt(int.Parse(value)).InnerText;
												}
												break;
											case CellValues.Boolean:
												if (value == "0")
												{
													value = "FALSE";
												}
												else
												{
													value = "TRUE";
												}
												break;
										}
									}
								}

								var columnIndex = ColumnIndex(c);
								while (rowValues.Count < columnIndex)
								{
									rowValues.Add("");
								}
								rowValues.Add(StringTools.RemoveEscapeCharacters(value));
							}
							maxCol = AddRow(rowValues, totalRows, maxCol);
						}
						dataTable = ConvertListListStringToDataTable(totalRows, maxCol);
					}
				}
				catch (Exception ex)
				{
					ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "ReadAsDataTableXlsx(string fileName)", ex.Message, null);
					return new Tuple<IOmessages, DataTable>(IOmessages.IO_ERROR_READ_FILE, null);
				}
				return new Tuple<IOmessages, DataTable>(IOmessages.PROCESS_COMPLETED, dataTable);
			}		
		}
		else
		{
			return new Tuple<IOmessages, DataTable>(IOmessages.IO_ERROR_OPEN_FILE, null);
		}
		return new Tuple<IOmessages, DataTable>(IOmessages.GENERIC_ERROR, null);
	}

	/// <summary>
	/// Reads the XLS file.
	/// </summary>
	/// <param name="fileName">Name of the file.</param>
	internal static Tuple<IOmessages, DataTable> ReadAsDataTableXlsNoTask(string fileName)
	{
		var nRows = 0;
		_excelFileIsClosed = TryToCloseFile(fileName);
		if (_excelFileIsClosed != true)
		{
			return new Tuple<IOmessages, DataTable>(IOmessages.IO_ERROR_OPEN_FILE, null);
		}
		try
		{
			NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook;
			using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(file);
			}
			var sheet = hssfworkbook.GetSheetAt(0);
			nRows = sheet.PhysicalNumberOfRows;
			if (nRows == 0)
			{
				return new Tuple<IOmessages, DataTable>(IOmessages.FILE_NOT_EXCEL, null);
			}
			List<List<string>> totalRows = new List<List<string>>();
			int maxCol = 0;
			int rowIndex = 0;
			foreach (var r in sheet.Cast<NPOI.SS.UserModel.IRow>())
			{
				List<string> rowValues = new List<string>();
				foreach (var c in r.Cells)
				{
					while (rowIndex != r.RowNum)
					{
						List<string> emptyRow = new List<string>();
						for (int i = 0; i < maxCol; i++)
						{
							emptyRow.Add("");
						}
						totalRows.Add(emptyRow);
						rowIndex += 1;
					}
					while (rowValues.Count < c.ColumnIndex)
					{
						rowValues.Add("");
					}
					rowValues.Add(StringTools.RemoveEscapeCharacters(c.ToString()));
				}
				maxCol = AddRow(rowValues, totalRows, maxCol);
				rowIndex += 1;
			}
			return new Tuple<IOmessages, DataTable>(IOmessages.PROCESS_COMPLETED, ConvertListListStringToDataTable(totalRows, maxCol));
		}
		catch (Exception ex)
		{
			ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "ReadAsDataTableXls(string fileName)", ex.Message, ex);
			return new Tuple<IOmessages, DataTable>(IOmessages.IO_ERROR_READ_FILE, null);
		}
	}

}
