/*
 * Supplies the test fixtures. Sandbox finds folders and hands each caller a private copy of the
 * sample company. Sheet writes .xls workbooks with NPOI and saves each one to its own temporary
 * folder.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

// The wizards share one WinForms message loop, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimeImportAddin.Tests
{
	/// <summary>A copy of the sample company, a temporary folder, and the built add-in's folder.</summary>
	static class Sandbox
	{
		public static string Output { get { return AppDomain.CurrentDomain.BaseDirectory; } }

		public static string Repo
		{
			get
			{
				DirectoryInfo dir = new DirectoryInfo(Output);
				// Climbs from the output folder to the first ancestor holding stubs, so tests must
				// run from a build folder inside the repository.
				while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
					dir = dir.Parent;
				return dir.FullName;
			}
		}

		public static string NewFolder()
		{
			// A new GUID per call means no two calls share a folder.
			string path = Path.Combine(Path.GetTempPath(), "tia-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		public static Company NewCompany()
		{
			string file = Path.Combine(NewFolder(), "Sample Company.sbc");
			// Tests work on this copy, so imports never change the stub file.
			File.Copy(Path.Combine(Repo, "stubs", "Sample Company.sbc"), file);
			return new Company(file);
		}

		public static Guid Id(Company company, string table, string name)
		{
			// Takes the first row with that name; a name missing from the table throws.
			return (Guid)company.Data.Tables[table].Select("Name = '" + name + "'")[0]["Guid"];
		}
	}

	/// <summary>An .xls workbook written with NPOI: cells by address, names by area.</summary>
	class Sheet
	{
		private readonly IWorkbook book;
		private readonly ISheet sheet;

		public Sheet(string template = null)
		{
			if (template == null)
			{
				book = new HSSFWorkbook();
				sheet = book.CreateSheet("Sheet1");
			}
			else
			{
				using (FileStream stream = File.OpenRead(template))
					book = new HSSFWorkbook(stream);
				sheet = book.GetSheetAt(0);
			}
		}

		public Sheet Set(string address, object value)
		{
			NPOI.SS.Util.CellReference at = new NPOI.SS.Util.CellReference(address);
			// Existing rows and cells are reused so a template's content is not replaced.
			IRow row = sheet.GetRow(at.Row) ?? sheet.CreateRow(at.Row);
			ICell cell = row.GetCell(at.Col) ?? row.CreateCell(at.Col);
			if (value is DateTime)
			{
				cell.SetCellValue((DateTime)value);
				ICellStyle style = book.CreateCellStyle();
				style.DataFormat = book.CreateDataFormat().GetFormat("m/d/yyyy");
				cell.CellStyle = style;
			}
			else if (value is string)
				cell.SetCellValue((string)value);
			else
				cell.SetCellValue(Convert.ToDouble(value));
			return this;
		}

		public Sheet Name(string name, string area)
		{
			IName defined = book.CreateName();
			defined.NameName = name;
			// Qualified with the quoted sheet name, e.g. 'Sheet1'!$B:$B.
			defined.RefersToFormula = "'" + sheet.SheetName + "'!" + area;
			return this;
		}

		public string Save()
		{
			// A fresh folder per save lets every file be named sheet.xls.
			string file = Path.Combine(Sandbox.NewFolder(), "sheet.xls");
			using (FileStream stream = File.Create(file))
				book.Write(stream);
			return file;
		}
	}
}
