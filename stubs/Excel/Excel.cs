// Stand-in for the spreadsheet program's interop assembly (the program itself cannot be had):
// only the members the add-in calls. The workbook is read with NPOI; ranges are addressed by the
// workbook's defined names or by A1 addresses, and cells are indexed from a range's first cell.
using System;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
	public class Application
	{
		public Application() { Workbooks = new Workbooks(); }

		public Workbooks Workbooks { get; private set; }

		/// <summary>Nothing stays open: each workbook is read into memory when it is opened.</summary>
		public void Quit() { }
	}

	public class Workbooks
	{
		public Workbook Open(string Filename)
		{
			using (FileStream stream = File.OpenRead(Filename))
				return new Workbook(WorkbookFactory.Create(stream));
		}
	}

	public class Workbook
	{
		private readonly IWorkbook book;

		internal Workbook(IWorkbook book)
		{
			this.book = book;
			Worksheets = new Sheets(book);
		}

		public Sheets Worksheets { get; private set; }

		/// <summary>The file is never written back, so closing only lets the workbook go.</summary>
		public void Close(bool SaveChanges)
		{
			book.Close();
		}
	}

	public class Sheets
	{
		private readonly IWorkbook book;

		internal Sheets(IWorkbook book) { this.book = book; }

		/// <summary>Sheets are counted from 1.</summary>
		public Worksheet this[int index] { get { return new Worksheet(book, book.GetSheetAt(index - 1)); } }
	}

	public interface _Worksheet
	{
		Range get_Range(object Cell1, object Cell2);
		Range Rows { get; }
	}

	public class Worksheet : _Worksheet
	{
		private static readonly Regex address = new Regex(@"^\$?[A-Z]{1,3}(\$?\d+(:\$?[A-Z]{1,3}\$?\d+)?|:\$?[A-Z]{1,3})$", RegexOptions.IgnoreCase);
		private readonly IWorkbook book;
		private readonly ISheet sheet;
		private readonly DataFormatter formatter = new DataFormatter();
		private readonly IFormulaEvaluator evaluator;

		internal Worksheet(IWorkbook book, ISheet sheet)
		{
			this.book = book;
			this.sheet = sheet;
			evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
		}

		/// <summary>The range a defined name of the workbook stands for, or an A1 address such as "B3" or "$A:$A".</summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			string reference = Cell1.ToString();
			IName name = book.GetName(reference);
			// A name's area is read without its sheet, which NPOI needs for whole columns.
			if (name != null)
				reference = name.RefersToFormula.Substring(name.RefersToFormula.LastIndexOf('!') + 1);
			else if (!address.IsMatch(reference))
				throw new ArgumentException("The workbook defines no range named " + reference + ".");
			AreaReference area = new AreaReference(reference);
			return new Range(this, area.FirstCell.Row, area.FirstCell.Col, area.LastCell.Row, area.LastCell.Col, false);
		}

		public Range Rows
		{
			get
			{
				SpreadsheetVersion version = book is HSSFWorkbook ? SpreadsheetVersion.EXCEL97 : SpreadsheetVersion.EXCEL2007;
				return new Range(this, 0, 0, version.LastRowIndex, version.LastColumnIndex, true);
			}
		}

		private ICell CellAt(int row, int column)
		{
			IRow cells = sheet.GetRow(row);
			return cells == null ? null : cells.GetCell(column);
		}

		/// <summary>The cell as the sheet shows it.</summary>
		internal string TextOf(int row, int column)
		{
			ICell cell = CellAt(row, column);
			return cell == null ? "" : formatter.FormatCellValue(cell, evaluator);
		}

		/// <summary>The cell's raw value: a number (dates too), text, a boolean, or null when empty.</summary>
		internal object ValueOf(int row, int column)
		{
			ICell cell = CellAt(row, column);
			if (cell == null)
				return null;
			CellType type = cell.CellType;
			if (type == CellType.Formula)
			{
				CellValue value = evaluator.Evaluate(cell);
				type = value.CellType;
				if (type == CellType.Numeric) return value.NumberValue;
				if (type == CellType.String) return value.StringValue;
				if (type == CellType.Boolean) return value.BooleanValue;
				return null;
			}
			if (type == CellType.Numeric) return cell.NumericCellValue;
			if (type == CellType.String) return cell.StringCellValue;
			if (type == CellType.Boolean) return cell.BooleanCellValue;
			return null;
		}
	}

	public class Range
	{
		private readonly Worksheet sheet;
		private readonly int firstRow, firstColumn, lastRow, lastColumn;
		private readonly bool rows;

		internal Range(Worksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn, bool rows)
		{
			this.sheet = sheet;
			this.firstRow = firstRow;
			this.firstColumn = firstColumn;
			this.lastRow = lastRow;
			this.lastColumn = lastColumn;
			this.rows = rows;
		}

		public Range Rows { get { return new Range(sheet, firstRow, firstColumn, lastRow, lastColumn, true); } }
		public Range Cells { get { return new Range(sheet, firstRow, firstColumn, lastRow, lastColumn, false); } }

		/// <summary>The number of rows of a Rows range, of cells otherwise.</summary>
		public int Count
		{
			get { return (lastRow - firstRow + 1) * (rows ? 1 : lastColumn - firstColumn + 1); }
		}

		/// <summary>The cell at a row and column counted from 1 at the range's first cell.</summary>
		public Range this[int row, int column]
		{
			get
			{
				int r = firstRow + row - 1, c = firstColumn + column - 1;
				return new Range(sheet, r, c, r, c, false);
			}
		}

		public object Text { get { return sheet.TextOf(firstRow, firstColumn); } }
		public object Value2 { get { return sheet.ValueOf(firstRow, firstColumn); } }
	}
}
