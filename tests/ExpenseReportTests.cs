/*
 * Runs the expense report wizard through WizardDriver on a fresh sandbox company, using a
 * spreadsheet built with Sheet and pressing the wizard's own buttons. Each test then checks either
 * the Bills and BillLines rows the import writes or the messages and the page where the wizard
 * stops. Sheet.Save returns the path that goes into the file box.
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
	public class ExpenseReportTests
	{
		/// <summary>The shipped template, filled in, imported through the wizard as one employee bill.</summary>
		[Fact]
		public void ImportsTheFilledTemplateAsOneEmployeeBill()
		{
			Company company = Sandbox.NewCompany();
			// B3 holds the person's name and each row from 8 holds one expense. Row 8 fills
			// amounts in E and H and row 9 fills one in G, which makes three amounts and so three
			// bill lines. The assertions expect H's 35 on Meals, G's 40 on Fuel with job Fence and
			// flag N (not billable), and E's 120.5 billable from Y in L8.
			string file = new Sheet(Path.Combine(Sandbox.Output, "Templates", "Expense Report.xls"))
				.Set("B3", "Jane Smith")
				.Set("A8", new DateTime(2026, 3, 2)).Set("B8", "Northwind Traders").Set("C8", "Website").Set("D8", "Client visit")
				.Set("E8", 120.5).Set("H8", 35).Set("L8", "Y")
				.Set("A9", new DateTime(2026, 3, 3)).Set("B9", "Contoso Ltd").Set("C9", "Fence").Set("D9", "Site survey")
				.Set("G9", 40).Set("L9", "N")
				.Save();

			WizardDriver wizard = new WizardDriver(new ExpenseReport(new SBAData(company)));
			wizard.Next();
			wizard.Find<TextBox>("txtFile").Text = file;
			wizard.Next();
			Assert.Equal("Jane Smith", wizard.Find<Label>("lblTimesheetName").Text);
			Assert.Equal(Sandbox.Id(company, "Employees", "Jane Smith"), wizard.Find<ComboBox>("cmbEmployee").SelectedValue);
			wizard.Find<ComboBox>("cmbFinancialAccount").SelectedValue = Sandbox.Id(company, "FinancialAccounts", "Checking");
			// The grid is expected to hold one row per filled amount cell, three here, not one per
			// sheet row.
			wizard.Next(4);
			Assert.Equal(3, ((DataTable)wizard.Find<DataGridView>("dataGridView1").DataSource).Rows.Count);
			wizard.Next();
			wizard.Finish();

			Assert.Empty(wizard.Messages);
			DataRow bill = Assert.Single(company.Data.Tables["Bills"].Select());
			Assert.Equal(Sandbox.Id(company, "Employees", "Jane Smith"), bill["Account"]);
			Assert.Equal(Sandbox.Id(company, "FinancialAccounts", "Checking"), bill["FinancialAccount"]);
			// The test never chooses a payment method, so the import is expected to pick the one
			// named Check by itself.
			Assert.Equal(Sandbox.Id(company, "PaymentMethods", "Check"), bill["PaymentMethod"]);
			// 195.5 is 120.5 + 35 + 40, the sum of line SubTotals that Bill.UpdateCheck writes
			// into the Check column.
			Assert.Equal(195.5m, bill["Check"]);
			// Sorting by SubTotal gives the order 35, 40, 120.5, so each index below stands for
			// one known sheet cell.
			DataRow[] lines = company.Data.Tables["BillLines"].Select("", "SubTotal");
			Assert.Equal(new object[] { 35m, 40m, 120.5m }, Array.ConvertAll(lines, l => l["SubTotal"]));
			Assert.Equal(Sandbox.Id(company, "FinancialAccounts", "Meals"), lines[0]["FinancialAccount"]);
			Assert.Equal(Sandbox.Id(company, "FinancialAccounts", "Fuel"), lines[1]["FinancialAccount"]);
			Assert.Equal(Sandbox.Id(company, "Jobs", "Fence"), lines[1]["Job"]);
			Assert.False((bool)lines[1]["IsBillable"]);
			Assert.True((bool)lines[2]["IsBillable"]);
		}

		/// <summary>Leaving the settings page without a file, or with a sheet of another layout, keeps the wizard there.</summary>
		[Fact]
		public void ReportsAMissingFileAndAWrongSheetAndStaysOnTheSettingsPage()
		{
			Company company = Sandbox.NewCompany();
			using (WizardDriver wizard = new WizardDriver(new ExpenseReport(new SBAData(company))))
			{
				// The second press tries to leave the settings page with no file yet. That gives
				// the first expected message and leaves the wizard on that page, so the file box
				// can be filled and the next press can fail on the layout.
				wizard.Next(2);
				wizard.Find<TextBox>("txtFile").Text = new Sheet().Set("A1", "x").Save();
				wizard.Next();
				Assert.Equal(new[] { "An import file must be selected.", "The Excel file is not in the correct format." }, wizard.Messages);
				Assert.False(wizard.Find<Label>("lblTimesheetName").Visible);
			}
		}

		/// <summary>A report whose name matches nobody keeps the wizard on the customer page.</summary>
		[Fact]
		public void StaysOnTheCustomerPageWithoutAPerson()
		{
			Company company = Sandbox.NewCompany();
			// This name matches no employee exactly, unlike the one in the first test, so the
			// wizard has no person to select.
			string file = new Sheet(Path.Combine(Sandbox.Output, "Templates", "Expense Report.xls")).Set("B3", "J. Smith")
				.Set("A8", new DateTime(2026, 3, 2)).Set("B8", "Northwind Traders").Set("C8", "Website").Set("E8", 10).Save();
			using (WizardDriver wizard = new WizardDriver(new ExpenseReport(new SBAData(company))))
			{
				wizard.Next();
				wizard.Find<TextBox>("txtFile").Text = file;
				// Five presses reach the customer page, where the missing person gives the load
				// error and the customer grid stays shown.
				wizard.Next(5);
				Assert.Equal(new[] { "There was an error loading the expense report data." }, wizard.Messages);
				Assert.True(wizard.Find<DataGridView>("customerMapGrid").Visible);
			}
		}
	}
}
