/*
 * Runs the time import wizards, TimeImportForm and both modes of TimesheetTimeImportForm, through
 * WizardDriver against a sandbox company. Each test checks the time slips or bills written into
 * the company's tables. TimeReport builds the sheet for TimeImportForm, and ImportTimeReport takes
 * it through every page to Finish for an employee or a vendor, so those two tests differ only in
 * the person, item and expected rows. The time sheet tests get their sheets from helpers of
 * ImportRuleTests. Tests that expect the wizard to stop check the message shown and which grid
 * stays visible.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;
using TimeImportAddin.BLL;
using Xunit;

namespace TimeImportAddin.Tests
{
	/// <summary>The time wizards, started as DoAction starts them and moved with their own buttons.</summary>
	public class FormTests
	{
		/// <summary>
		/// xUnit creates a new instance of the class for each test, so every test starts from a
		/// company of its own.
		/// </summary>
		private readonly Company company = Sandbox.NewCompany();

		/// <summary>A time report: entries from row 7 with column A blank, a Total row after them.</summary>
		private static string TimeReport()
		{
			// Row 7 is billable with 2.5 hours on Website and row 8 is not billable with 1 hour on
			// Misc. The assertions rely on these two durations to tell the rows apart.
			return new Sheet()
				.Set("B7", new DateTime(2026, 3, 2)).Set("C7", "Website").Set("D7", "Design review").Set("E7", 2.5).Set("F7", "Yes")
				.Set("B8", new DateTime(2026, 3, 3)).Set("C8", "Misc").Set("D8", "Filing").Set("E8", 1).Set("F8", "No")
				.Set("A9", "Total").Save();
		}

		/// <summary>
		/// person is looked up by name in the sandbox table named by table and chosen in
		/// cmbEmployee, which takes vendors as well as employees. item becomes the default item and
		/// vendor picks rbVendor over rbEmployee. rbKeepNonBillable is set so that the non-billable
		/// row is imported too; the employee test counts it.
		/// </summary>
		private WizardDriver ImportTimeReport(string person, string table, string item, bool vendor)
		{
			WizardDriver wizard = new WizardDriver(new TimeImportForm(new SBAData(company)));
			wizard.Next();
			wizard.Find<RadioButton>(vendor ? "rbVendor" : "rbEmployee").Checked = true;
			wizard.Find<RadioButton>("rbKeepNonBillable").Checked = true;
			wizard.Next();
			wizard.Find<TextBox>("txtFile").Text = TimeReport();
			wizard.Find<ComboBox>("cmbEmployee").SelectedValue = Sandbox.Id(company, table, person);
			wizard.Find<ComboBox>("cmbDefaultItemType").SelectedValue = Sandbox.Id(company, "Items", item);
			wizard.Next();
			// Only Website is mapped to a job and Misc is left unmapped. The customer chosen in
			// cmbCustomers is the one the employee test expects on the Misc slip.
			ItemData.ItemListDataTable jobs = (ItemData.ItemListDataTable)wizard.Find<DataGridView>("jobMapGrid").DataSource;
			jobs.FindByName("Website").Guid = Sandbox.Id(company, "Jobs", "Website");
			wizard.Find<ComboBox>("cmbCustomers").SelectedValue = Sandbox.Id(company, "Customers", "Contoso Ltd");
			wizard.Next(2);
			wizard.Finish();
			Assert.Empty(wizard.Messages);
			return wizard;
		}

		[Fact]
		public void TimeReportForAnEmployeeBecomesTimeSlips()
		{
			ImportTimeReport("Jane Smith", "Employees", "Design", false);
			// Sorted by Duration, index 0 is the 1-hour Misc row and index 1 the 2.5-hour Website
			// row. The Website slip is expected to carry its job's customer rather than the one
			// chosen in cmbCustomers, which goes to the row left without a job.
			DataRow[] slips = company.Data.Tables["TimeSlips"].Select("", "Duration");
			Assert.Equal(new object[] { 1m, 2.5m }, Array.ConvertAll(slips, s => s["Duration"]));
			Assert.Equal(Sandbox.Id(company, "Customers", "Contoso Ltd"), slips[0]["Customer"]);
			Assert.False((bool)slips[0]["IsBillable"]);
			Assert.Equal(Sandbox.Id(company, "Jobs", "Website"), slips[1]["Job"]);
			Assert.Equal(Sandbox.Id(company, "Customers", "Northwind Traders"), slips[1]["Customer"]);
			Assert.Equal(Sandbox.Id(company, "Employees", "Jane Smith"), slips[1]["Employee"]);
			Assert.Equal(Sandbox.Id(company, "Items", "Design"), slips[1]["Item"]);
			Assert.Equal(new DateTime(2026, 3, 2), slips[1]["StartDateTime"]);
		}

		[Fact]
		public void TimeReportForAVendorBecomesOneBill()
		{
			ImportTimeReport("Blue Sky Contractors", "Vendors", "Subcontract Labor", true);
			// Both rows are expected on a single bill as lines, with a due date on the day the
			// test runs.
			DataRow bill = Assert.Single(company.Data.Tables["Bills"].Select());
			Assert.Equal(Sandbox.Id(company, "Vendors", "Blue Sky Contractors"), bill["Account"]);
			Assert.Equal(DateTime.Today, ((DateTime)bill["DueDate"]).Date);
			// Sorted by Quantity, lines[1] is the 2.5-hour Website row. The hours go into Quantity
			// and the default item chosen in the helper is expected on that line.
			DataRow[] lines = company.Data.Tables["BillLines"].Select("", "Quantity");
			Assert.Equal(new object[] { 1m, 2.5m }, Array.ConvertAll(lines, l => l["Quantity"]));
			Assert.Equal(Sandbox.Id(company, "Items", "Subcontract Labor"), lines[1]["Item"]);
		}

		[Fact]
		public void TimeReportStaysOnTheMappingPageUntilItsCustomerIsChosen()
		{
			using (WizardDriver wizard = new WizardDriver(new TimeImportForm(new SBAData(company))))
			{
				wizard.Next(2);
				wizard.Find<TextBox>("txtFile").Text = TimeReport();
				wizard.Next();
				// SelectedIndex -1 clears any customer selection, so the unmapped Misc row has no
				// customer. No person or default item is chosen in this test, yet the wizard is
				// expected to reach the mapping page and stop there.
				wizard.Find<ComboBox>("cmbCustomers").SelectedIndex = -1;
				wizard.Next();
				Assert.Equal(new[] { "There was an error loading the timesheet data." }, wizard.Messages);
				Assert.True(wizard.Find<DataGridView>("jobMapGrid").Visible);
			}
		}

		[Fact]
		public void ExcelTimeSheetForAnEmployeeBecomesTimeSlips()
		{
			// false gives the mode these tests call the Excel time sheet; the exported tests pass
			// true.
			WizardDriver wizard = new WizardDriver(new TimesheetTimeImportForm(new SBAData(company), false));
			wizard.Next(2);
			// Each row is customer, job, item and pay type, then two numbers. The second number
			// becomes the slip's Duration (8 and 3).
			wizard.Find<TextBox>("txtFile").Text = ImportRuleTests.TimeCard(
				new object[] { "Northwind Traders", "Website", "Consulting", "Regular", 1, 8 },
				new object[] { "Fabrikam Inc", "Cabling", "Install", "Overtime", 1, 3 });
			wizard.Next();
			// The label shows the name the card carries, and the assertions later expect that
			// employee on the slips.
			Assert.Equal("Jane Smith", wizard.Find<Label>("lblTimesheetName").Text);
			wizard.Next();
			((ItemData.ItemListDataTable)wizard.Find<DataGridView>("workItemView").DataSource).FindByName("Install").Guid = Sandbox.Id(company, "Items", "Design");
			wizard.Next(4);
			wizard.Finish();

			Assert.Empty(wizard.Messages);
			// Sorted by Duration: the 3-hour overtime row comes first and the 8-hour Website row
			// second.
			DataRow[] slips = company.Data.Tables["TimeSlips"].Select("", "Duration");
			Assert.Equal(new object[] { 3m, 8m }, Array.ConvertAll(slips, s => s["Duration"]));
			Assert.Equal(Sandbox.Id(company, "Customers", "Fabrikam Inc"), slips[0]["Customer"]);
			Assert.Equal(Sandbox.Id(company, "Items", "Design"), slips[0]["Item"]);
			Assert.Equal(Sandbox.Id(company, "PayTypes", "Overtime"), slips[0]["PayType"]);
			Assert.Equal(Sandbox.Id(company, "Jobs", "Website"), slips[1]["Job"]);
			Assert.Equal(Sandbox.Id(company, "Employees", "Jane Smith"), slips[1]["Employee"]);
		}

		[Fact]
		public void ExportedTimeSheetForAVendorBecomesOneBill()
		{
			WizardDriver wizard = new WizardDriver(new TimesheetTimeImportForm(new SBAData(company), true));
			wizard.Next();
			wizard.Find<RadioButton>("rbVendor").Checked = true;
			wizard.Next();
			// The row's values are customer, job, the text Posts, item and pay type, then 1 and
			// seven day amounts. Only the two 8s are non-zero, so two lines are expected and the
			// zero days give none.
			wizard.Find<TextBox>("txtFile").Text = ImportRuleTests.ExportedWeek("Acme Consulting",
				new object[] { "Contoso Ltd", "Fence", "Posts", "Subcontract Labor", "Regular", 1, 8, 8, 0, 0, 0, 0, 0 });
			wizard.Next(6);
			wizard.Finish();

			Assert.Empty(wizard.Messages);
			DataRow bill = Assert.Single(company.Data.Tables["Bills"].Select());
			Assert.Equal(Sandbox.Id(company, "Vendors", "Acme Consulting"), bill["Account"]);
			DataRow[] lines = company.Data.Tables["BillLines"].Select("", "Description");
			// Each line is expected to be described as its day's short date, a hyphen and Posts.
			// Building the date with ToShortDateString keeps the assertion valid under any
			// culture.
			Assert.Equal(new[] { new DateTime(2026, 3, 2).ToShortDateString() + "-Posts", new DateTime(2026, 3, 3).ToShortDateString() + "-Posts" },
				Array.ConvertAll(lines, l => (string)l["Description"]));
			Assert.Equal(Sandbox.Id(company, "Jobs", "Fence"), lines[0]["Job"]);
		}

		/// <summary>A sheet's name that matches nobody keeps the wizard on the customer page until a person is chosen.</summary>
		[Fact]
		public void ExportedTimeSheetWaitsForAnUnmatchedPerson()
		{
			using (WizardDriver wizard = new WizardDriver(new TimesheetTimeImportForm(new SBAData(company), true)))
			{
				wizard.Next(2);
				// The name passed here matches no employee, so loading fails on the customer page
				// until cmbEmployee is set by hand. Only one day is non-zero, which gives the
				// single 8-hour slip asserted below.
				wizard.Find<TextBox>("txtFile").Text = ImportRuleTests.ExportedWeek("J. Smith",
					new object[] { "Contoso Ltd", "Fence", "Posts", "Consulting", "Regular", 1, 8, 0, 0, 0, 0, 0, 0 });
				wizard.Next(5);
				Assert.Equal(new[] { "There was an error loading the timesheet data." }, wizard.Messages);
				Assert.True(wizard.Find<DataGridView>("customerMapGrid").Visible);
				wizard.Find<ComboBox>("cmbEmployee").SelectedValue = Sandbox.Id(company, "Employees", "Jane Smith");
				wizard.Next(2);
				wizard.Finish();
			}

			DataRow slip = Assert.Single(company.Data.Tables["TimeSlips"].Select());
			Assert.Equal(Sandbox.Id(company, "Employees", "Jane Smith"), slip["Employee"]);
			Assert.Equal(8m, slip["Duration"]);
		}
	}
}
