/*
 * Walks the user through importing an expense report workbook, using an ExpenseReportImport object
 * that the form creates, feeds and disposes. The constructor binds every combo box and grid to
 * lists from SBAData or to tables owned by the import. wizard1_BeforeSwitchPages does the work
 * each time a forward move leaves a page: it opens the workbook, stores the expense accounts,
 * loads the preview and finally imports. Settings carry the seven expense accounts from one run to
 * the next. A step that throws cancels the move, or, outside the inner handlers, closes the form.
 */
using System;
using System.Windows.Forms;
using BSC.Controls;
using TimeImportAddin.BLL;
using TimeImportAddin.Properties;

namespace TimeImportAddin
{
    /// <summary>
    /// Wizard that imports an expense report spreadsheet as one employee bill.
    /// </summary>
    public partial class ExpenseReport : System.Windows.Forms.Form
    {
        internal SBAData smallBusinessInstance;
        /// <summary>
        /// Owned by this form: created in the constructor and disposed when the form closes, so
        /// every page works on the same instance.
        /// </summary>
        private ExpenseReportImport _import;

        public ExpenseReport(SBAData sbaObjects)
        {
            smallBusinessInstance = sbaObjects;
            InitializeComponent();

            // There is no type page, so the import object exists from the start and every grid
            // is bound here.
            _import = new ExpenseReportImport(smallBusinessInstance);

            cmbEmployee.DataSource = smallBusinessInstance.GetEmployeeAccounts();
            cmbFinancialAccount.DataSource = smallBusinessInstance.GetFinancialAccounts();

            // Each combo gets its own view, so picking in one does not move the others.
            BindExpenseAccount(cmbHotel, Settings.Default.hotelAccount);
            BindExpenseAccount(cmbTransport, Settings.Default.transportAccount);
            BindExpenseAccount(cmbFuel, Settings.Default.fuelAccount);
            BindExpenseAccount(cmbMeals, Settings.Default.mealsAccount);
            BindExpenseAccount(cmbPhone, Settings.Default.phoneAccount);
            BindExpenseAccount(cmbEntertainment, Settings.Default.entertainmentAccount);
            BindExpenseAccount(cmbMisc, Settings.Default.miscAccount);

            jobMapGrid.DataSource = _import.JobListTable;
            // The JobId column shows job names while the mapping table receives the chosen job's
            // Guid.
            DataGridViewComboBoxColumn colJob = (DataGridViewComboBoxColumn)jobMapGrid.Columns["JobId"];
            colJob.DataSource = smallBusinessInstance.GetJobAccounts();
            colJob.DisplayMember = "Name";
            colJob.ValueMember = "Guid";

            customerMapGrid.DataSource = _import.CustomerMap;
            DataGridViewComboBoxColumn colCust = (DataGridViewComboBoxColumn)customerMapGrid.Columns["customerId"];
            colCust.DataSource = smallBusinessInstance.GetCustomerAccounts();
            colCust.DisplayMember = "Name";
            colCust.ValueMember = "Guid";

            // This must be set before DataSource is assigned; otherwise the grid generates a
            // column for every table column as soon as it is bound.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = _import.PreviewDataTable;
            // Each combo column shows the account's Name but stores its Guid, so the preview table
            // keeps Guids in these columns.
            BindColumn("comboCustomerId", smallBusinessInstance.GetCustomerAccounts());
            BindColumn("jobIdDataGridViewTextBoxColumn", smallBusinessInstance.GetJobAccounts());
            BindColumn("accountIdDataGridViewTextBoxColumn", smallBusinessInstance.GetExpenseAccounts());
        }

        private void BindExpenseAccount(ComboBox combo, string savedAccount)
        {
            combo.DataSource = smallBusinessInstance.GetExpenseAccounts();
            // new Guid throws FormatException when the saved setting is not in Guid form, and the
            // constructor then fails before the form is shown.
            combo.SelectedValue = new Guid(savedAccount);
        }

        private void BindColumn(string name, System.Data.DataView view)
        {
            // The cast throws if the designer's column of that name is not a combo box column.
            DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)dataGridView1.Columns[name];
            col.DataSource = view;
            col.DisplayMember = "Name";
            col.ValueMember = "Guid";
        }

        private void ExpenseReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The import is released even when the wizard is cancelled or closed by the error
            // handler below.
            _import.Dispose();
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            _import.SetExcelFile();
            // The text box is what the settings page reads later, so a path typed by hand is used
            // as well as one picked here.
            txtFile.Text = _import.ExcelFile;
        }

        private void wizard1_BeforeSwitchPages(object sender, BSC.Controls.Wizard.BeforeSwitchPagesEventArgs e)
        {
            WizardPage oldPage = wizard1.Pages[e.OldIndex];

            try
            {
                // Each step runs only on a forward move, so going Back never reopens the workbook
                // or repeats an import.
                if (oldPage == settingsPage && e.NewIndex > e.OldIndex)
                {
                    if (string.IsNullOrEmpty(txtFile.Text))
                    {
                        MessageBox.Show("An import file must be selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        // The path is copied before OpenExcel, so the workbook that is opened is
                        // always the one named in the text box.
                        _import.ExcelFile = txtFile.Text;
                        _import.OpenExcel();
                    }
                    catch (Exception err)
                    {
                        e.Cancel = true;
                        MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }

                    lblTimesheetName.Text = _import.EmployeeName;
                    // FindString matches the first item that starts with the text, ignoring case,
                    // and returns -1 when none does; SelectedIndex -1 leaves no employee selected,
                    // and that is caught when the customer mapping page is left.
                    cmbEmployee.SelectedIndex = cmbEmployee.FindString(lblTimesheetName.Text);
                }

                // The chosen accounts are remembered for the next report.
                if (oldPage == expenseAccountsPage && e.NewIndex > e.OldIndex)
                {
                    // With no selection in a combo, SelectedValue is null and ToString throws; the
                    // outer handler then shows its message and closes the form.
                    Settings.Default.hotelAccount = cmbHotel.SelectedValue.ToString();
                    Settings.Default.transportAccount = cmbTransport.SelectedValue.ToString();
                    Settings.Default.fuelAccount = cmbFuel.SelectedValue.ToString();
                    Settings.Default.mealsAccount = cmbMeals.SelectedValue.ToString();
                    Settings.Default.phoneAccount = cmbPhone.SelectedValue.ToString();
                    Settings.Default.entertainmentAccount = cmbEntertainment.SelectedValue.ToString();
                    Settings.Default.miscAccount = cmbMisc.SelectedValue.ToString();
                    Settings.Default.Save();

                    // The Guids are parsed from the settings just saved, so the import uses
                    // exactly the values that will be offered next time.
                    _import.hotelGuid = new Guid(Settings.Default.hotelAccount);
                    _import.transportGuid = new Guid(Settings.Default.transportAccount);
                    _import.fuelGuid = new Guid(Settings.Default.fuelAccount);
                    _import.mealsGuid = new Guid(Settings.Default.mealsAccount);
                    _import.phoneGuid = new Guid(Settings.Default.phoneAccount);
                    _import.entertainmentGuid = new Guid(Settings.Default.entertainmentAccount);
                    _import.miscGuid = new Guid(Settings.Default.miscAccount);
                }

                if (oldPage == customerMapping && e.NewIndex > e.OldIndex)
                {
                    this.Cursor = Cursors.WaitCursor;

                    try
                    {
                        // With nobody or no account selected this throws, and the wizard stays here.
                        _import.employeeGuid = new Guid(cmbEmployee.SelectedValue.ToString());
                        _import.financialAccountId = new Guid(cmbFinancialAccount.SelectedValue.ToString());
                        // The preview is built only after both Guids are set, because it is the
                        // last step before the confirm page.
                        _import.LoadPreviewData();
                    }
                    catch (Exception)
                    {
                        e.Cancel = true;
                        MessageBox.Show("There was an error loading the expense report data.");
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }

                if (oldPage == confirmPage && e.NewIndex > e.OldIndex)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // There is no inner handler here: a failed import reaches the outer catch,
                    // which reports it and closes the wizard.
                    _import.ImportTime();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("An unexpected error has occured during the import.");
                // Closing raises FormClosed, which disposes the import.
                this.Close();
            }
        }

        /// <summary>
        /// When attached to a grid's DataError event, even an empty handler stops DataGridView from
        /// showing its default error dialog, so a cell value that its combo column cannot match
        /// passes silently.
        /// </summary>
        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
