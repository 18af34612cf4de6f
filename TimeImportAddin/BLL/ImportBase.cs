using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace TimeImportAddin.BLL
{
	/// <summary>
	/// Base of every spreadsheet import: opens the workbook, holds the name maps the wizard's grids
	/// edit and the preview rows, and by default writes each preview row as a time slip.
	/// </summary>
	public class ImportBase : IDisposable
	{
		protected SBAData data;

		// 1-based layout of the sheet; each import sets the columns it reads.
		protected int startRow;
		protected int dateColumn;
		protected int jobColumn;
		protected int descriptionColumn;
		protected int hoursColumn;
		protected int billableColumn;
		protected int customerColumn;
		protected int itemColumn;
		protected int payColumn;

		/// <summary>
		/// Column number to the name the workbook defines for that column.
		/// </summary>
		protected Dictionary<int, string> dataRanges = new Dictionary<int, string>();

		protected object _missing = System.Reflection.Missing.Value;

		private Excel.Application excelApp;
		private Excel.Workbook workbook;

		protected Excel.Worksheet Worksheet;
		public string ExcelFile;
		public string EmployeeName;
		public Guid employeeGuid;
		public Guid payGuid;
		public BillableTreatment billableTreatment;

		public ItemData.ItemListDataTable JobListTable = new ItemData.ItemListDataTable();
		public ItemData.ItemListDataTable CustomerMap = new ItemData.ItemListDataTable();
		public ItemData.ItemListDataTable ItemListMap = new ItemData.ItemListDataTable();
		public PreviewData.PreviewDataTableDataTable PreviewDataTable = new PreviewData.PreviewDataTableDataTable();

		public ImportBase(SBAData sba)
		{
			data = sba;
		}

		/// <summary>
		/// Lets the user pick the spreadsheet; ExcelFile is left as it was when the dialog is
		/// cancelled.
		/// </summary>
		public void SetExcelFile()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					ExcelFile = dialog.FileName;
				}
			}
		}

		/// <summary>
		/// Opens ExcelFile, takes its first sheet and reads the names to map.
		/// </summary>
		public void OpenExcel()
		{
			Dispose();
			excelApp = new Excel.Application();
			workbook = excelApp.Workbooks.Open(ExcelFile);
			Worksheet = workbook.Worksheets[1];
			LoadExcel();
		}

		/// <summary>
		/// Empties the name maps, so a second file does not keep the first one's names.
		/// </summary>
		public virtual void LoadExcel()
		{
			JobListTable.Clear();
			CustomerMap.Clear();
			ItemListMap.Clear();
		}

		/// <summary>
		/// Customers left unmapped take the customer of a mapped job of the same
		/// "Customer->Job" name.
		/// </summary>
		public virtual void LoadPreviewData()
		{
			data.MapCustomersFromJob(JobListTable, ref CustomerMap);
		}

		/// <summary>
		/// Writes one time slip per preview row.
		/// </summary>
		public virtual void ImportTime()
		{
			for (int i = 0; i < PreviewDataTable.Count; i++)
			{
				data.AddTimeSlip(PreviewDataTable[i]);
			}
		}

		/// <summary>
		/// Closes the workbook without saving and quits the spreadsheet application.
		/// </summary>
		public void Dispose()
		{
			if (workbook != null)
			{
				workbook.Close(false);
				workbook = null;
			}
			if (excelApp != null)
			{
				excelApp.Quit();
				excelApp = null;
			}
		}

		protected string GetCellText(int row, int column)
		{
			return GetCellText(row, dataRanges[column], false);
		}

		protected string GetCellValue(int row, int column)
		{
			return GetCellText(row, dataRanges[column], true);
		}

		/// <summary>
		/// Cell <paramref name="row"/> (from 1) of the range the workbook defines under
		/// <paramref name="rangeName"/>: its raw value as text when <paramref name="value"/> is
		/// true, its displayed text otherwise, and "" when empty.
		/// </summary>
		protected string GetCellText(int row, string rangeName, bool value)
		{
			Excel.Range range;
			try
			{
				range = Worksheet.get_Range(rangeName, _missing);
			}
			catch (Exception ex)
			{
				throw new RequiredColumnNotFound(rangeName, ex);
			}

			Excel.Range cell = range.Cells[row, 1];
			object content = value ? cell.Value2 : cell.Text;
			return content == null ? "" : content.ToString();
		}
	}
}
