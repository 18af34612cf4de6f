/*
 * Checks the import rules of the timesheet, vendor timesheet and exported-week imports against a
 * copy of the sample company. Each test builds an .xls file with the two builders below and opens
 * it through Open. It then sets options such as billableTreatment or employeeGuid, calls
 * LoadPreviewData and, where it imports, reads the TimeSlips or Bills tables back.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;
using TimeImportAddin.BLL;
using Xunit;

namespace TimeImportAddin.Tests
{
	public class ImportRuleTests
	{
		/// <summary>
		/// xUnit creates the class anew for each test, so every test gets its own copied company
		/// and never sees another test's slips or bills.
		/// </summary>
		private readonly Company company = Sandbox.NewCompany();

		/// <summary>The shipped time card with one row per (customer, job, item, pay type, billable, hours).</summary>
		internal static string TimeCard(params object[][] rows)
		{
			// Starts from the shipped template so its named columns already exist; only the
			// employee name and the entry rows are filled in.
			Sheet sheet = new Sheet(Path.Combine(Sandbox.Output, "Templates", "timecard.xls")).Set("B3", "Jane Smith");
			for (int i = 0; i < rows.Length; i++)
			{
				// Entries start at row 8 and at 2 March 2026, so the second entry (i = 1) lands on
				// row 9, dated 3 March and described "Entry 2".
				int r = 8 + i;
				// The customer goes into column D and the job into column C, the reverse of their
				// order in the row arrays.
				sheet.Set("A" + r, new DateTime(2026, 3, 2 + i)).Set("B" + r, "Entry " + (i + 1)).Set("D" + r, rows[i][0]).Set("C" + r, rows[i][1])
					.Set("E" + r, rows[i][2]).Set("G" + r, rows[i][3]).Set("H" + r, rows[i][4]).Set("I" + r, rows[i][5]);
			}
			return sheet.Save();
		}

		/// <summary>An exported week: employee in A2, the week in A4, entries from row 9, hours per day.</summary>
		internal static string ExportedWeek(string person, params object[][] rows)
		{
			Sheet sheet = new Sheet().Set("A2", "Timesheet - " + person).Set("A4", "3/2/2026 to 3/8/2026");
			// Each name covers a whole column from B onward: these six fields, then Col_HoursDay1
			// in H through Col_HoursDay7 in N, so every row array must hold 13 values.
			string[] names = { "Col_CustomerAccount", "Col_JobAccount", "Col_Description", "Col_ItemAccount", "Col_PayType", "Col_IsBillable" };
			for (int c = 0; c < names.Length + 7; c++)
			{
				string column = ((char)('B' + c)).ToString();
				sheet.Name(c < names.Length ? names[c] : "Col_HoursDay" + (c - names.Length + 1), "$" + column + ":$" + column);
				// A null leaves its cell empty instead of writing zero.
				for (int i = 0; i < rows.Length; i++)
					if (rows[i][c] != null)
						sheet.Set(column + (9 + i), rows[i][c]);
			}
			return sheet.Set("A" + (9 + rows.Length), "Total").Save();
		}

		/// <summary>
		/// Generic so the caller keeps the import's own type, with the file already opened and
		/// ready for options and LoadPreviewData.
		/// </summary>
		private T Open<T>(T import, string file) where T : ImportBase
		{
			import.ExcelFile = file;
			import.OpenExcel();
			return import;
		}

		/// <summary>
		/// Both entries differ only in the billable column (1 and 0): Keep passes the flags
		/// through, Override marks both billable, and Ignore drops the non-billable one.
		/// </summary>
		[Theory]
		[InlineData(BillableTreatment.Keep, new[] { true, false })]
		[InlineData(BillableTreatment.Override, new[] { true, true })]
		[InlineData(BillableTreatment.Ignore, new[] { true })]
		public void BillableTreatmentDecidesWhichRowsComeAndTheirFlag(BillableTreatment treatment, bool[] billable)
		{
			TimesheetImport import = Open(new TimesheetImport(new SBAData(company)), TimeCard(
				new object[] { "Northwind Traders", "Website", "Consulting", "Regular", 1, 8 },
				new object[] { "Northwind Traders", "Website", "Consulting", "Regular", 0, 2 }));
			import.billableTreatment = treatment;
			import.LoadPreviewData();
			Assert.Equal(billable, Array.ConvertAll(import.PreviewDataTable.Select(), r => (bool)r["Billable"]));
		}

		[Fact]
		public void MappedJobsDecideTheCustomerAndUnknownPayTypesAreRegular()
		{
			SBAData data = new SBAData(company);
			TimesheetImport import = Open(new TimesheetImport(data), TimeCard(
				new object[] { "Contoso Ltd", "Website", "Design", "Overtime", 1, 3 },
				new object[] { "Contoso Ltd", "Survey", "Design", "Holiday", 1, 5 },
				new object[] { "Walk-in", "Network", "Design", "Regular", 1, 1 }));
			Guid website = Sandbox.Id(company, "Jobs", "Website");
			import.JobListTable.FindByName("Contoso Ltd->Website").Guid = website;
			import.JobListTable.FindByName("Walk-in->Network").Guid = Sandbox.Id(company, "Jobs", "Network");
			import.employeeGuid = Sandbox.Id(company, "Employees", "Jane Smith");
			import.LoadPreviewData();
			import.ImportTime();

			// Sorting by Duration gives the 1-hour Walk-in entry, then the 3-hour Website entry,
			// then the 5-hour Survey entry.
			DataRow[] slips = company.Data.Tables["TimeSlips"].Select("", "Duration");
			Assert.Equal(3, slips.Length);
			// The Walk-in entry is expected to take the customer of its mapped Network job, and
			// the customer map to point Walk-in there too.
			Assert.Equal(Sandbox.Id(company, "Customers", "Fabrikam Inc"), slips[0]["Customer"]);
			Assert.Equal(Sandbox.Id(company, "Customers", "Fabrikam Inc"), import.CustomerMap.FindByName("Walk-in").Guid);
			Assert.Equal(website, slips[1]["Job"]);
			// The sheet says Contoso Ltd, but the mapped Website job's customer is expected
			// instead.
			Assert.Equal(Sandbox.Id(company, "Customers", "Northwind Traders"), slips[1]["Customer"]);
			Assert.Equal(Sandbox.Id(company, "PayTypes", "Overtime"), slips[1]["PayType"]);
			// Survey has no mapped job, so the sheet's customer stays and the Holiday pay type
			// falls back to Regular.
			Assert.Equal(DBNull.Value, slips[2]["Job"]);
			Assert.Equal(Sandbox.Id(company, "Customers", "Contoso Ltd"), slips[2]["Customer"]);
			Assert.Equal(Sandbox.Id(company, "PayTypes", "Regular"), slips[2]["PayType"]);
		}

		[Fact]
		public void SheetsOfAnotherLayoutAreRefusedWithTheirReason()
		{
			string noItems = new Sheet().Set("A1", "3/2/2026").Name("EmployeeName", "$A$1").Name("TimeCardData", "$A$1:$I$2")
				.Name("Date", "$A$1:$A$2").Name("Customer", "$D$1:$D$2").Name("Job", "$C$1:$C$2").Save();
			// The layout is checked when the file is opened; the missing item column is reported
			// as Billing_Item.
			RequiredColumnNotFound missing = Assert.Throws<RequiredColumnNotFound>(() => Open(new TimesheetImport(new SBAData(company)), noItems));
			Assert.Equal("A required column is missing: Billing_Item", missing.Message);

			TimesheetImport import = Open(new TimesheetImport(new SBAData(company)), TimeCard(
				new object[] { "Northwind Traders", "Website", "Consulting", "Regular", 1, "eight" }));
			// Text hours get past opening and are only refused when the preview reads the rows.
			Assert.Throws<InvalidExcelFormatException>(() => import.LoadPreviewData());
		}

		[Fact]
		public void VendorTimesheetBecomesOneBillWithALinePerRow()
		{
			VendorTimesheetImport import = Open(new VendorTimesheetImport(new SBAData(company)), TimeCard(
				new object[] { "Northwind Traders", "Website", "Subcontract Labor", "Regular", 1, 8 },
				new object[] { "Contoso Ltd", "Fence", "Subcontract Labor", "Regular", 0, 6 }));
			import.employeeGuid = Sandbox.Id(company, "Vendors", "Acme Consulting");
			import.billableTreatment = BillableTreatment.Keep;
			import.LoadPreviewData();
			import.ImportTime();

			DataRow bill = Assert.Single(company.Data.Tables["Bills"].Select());
			Assert.Equal("Vendor", bill["Kind"]);
			Assert.Equal("300 Main Street, Rivertown", bill["VendorAddress"]);
			Assert.Equal("555-0100", bill["Phone"]);
			Assert.Equal(DateTime.Today.AddDays(30), bill["DueDate"]);
			// Sorting by Quantity puts the 6-hour Contoso entry first, so lines[0] is the second
			// sheet row. Its description joins the short date of 3 March and "Entry 2" with a
			// hyphen.
			DataRow[] lines = company.Data.Tables["BillLines"].Select("", "Quantity");
			Assert.Equal(new object[] { 6m, 8m }, Array.ConvertAll(lines, l => l["Quantity"]));
			Assert.Equal(new DateTime(2026, 3, 3).ToShortDateString() + "-Entry 2", lines[0]["Description"]);
			Assert.Equal(Sandbox.Id(company, "Jobs", "Fence"), lines[0]["Job"]);
		}

		/// <summary>Days left empty are days not worked; an item with no match is left for the preview.</summary>
		[Fact]
		public void ExportedWeekGivesOneRowPerDayWithHours()
		{
			ExportedTimesheet import = Open(new ExportedTimesheet(new SBAData(company)), ExportedWeek("Jane Smith-Jones",
				new object[] { "Northwind Traders", "Website", "Build", "Consulting", "Regular", 1, 8, 0, 4, null, null, null, null },
				new object[] { "Contoso Ltd", "Fence", "Posts", "Gardening", "Regular", 1, null, null, null, null, null, 2, null }));
			// The name is expected without the "Timesheet - " prefix, and the hyphen inside it
			// survives.
			Assert.Equal("Jane Smith-Jones", import.EmployeeName);
			import.LoadPreviewData();
			// Day n of the week is n + 1 March: 8 hours on day 1 gives 2 March, 4 on day 3 gives 4
			// March and 2 on day 6 gives 7 March. The zero on day 2 yields no row, just like the
			// empty days.
			Assert.Equal(new[] { new DateTime(2026, 3, 2), new DateTime(2026, 3, 4), new DateTime(2026, 3, 7) },
				Array.ConvertAll(import.PreviewDataTable.Select(), r => (DateTime)r["TimeSlipDateTime"]));
			Assert.Equal(new object[] { 8m, 4m, 2m }, Array.ConvertAll(import.PreviewDataTable.Select(), r => r["Hours"]));
			// The third row is the Gardening entry, whose item is expected to stay unmatched.
			Assert.Equal(DBNull.Value, import.PreviewDataTable[2]["ItemId"]);
		}
	}
}
