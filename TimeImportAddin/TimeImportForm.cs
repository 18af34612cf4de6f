using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

using Excel = Microsoft.Office.Interop.Excel;


using TimeImportAddin.BLL;

namespace TimeImportAddin
{
	public partial class TimeImportForm : Form
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="sbaObjects">open SBAData object</param>
		public TimeImportForm(SBAData sbaObjects)
		{
			this.smallBusinessInstance = sbaObjects;

			// InitializeComponent must run before anything touches cmbCustomers, because the
			// control fields are created there.
			TimeImportForm_Initialize();

			cmbCustomers.DataSource = smallBusinessInstance.GetCustomerAccounts();

		}

		internal void TimeImportForm_Initialize() {
			InitializeComponent();
		}

		private void TimeImportForm_Load(object sender, EventArgs e)
		{
			rbVendor.Checked = true;
			rbIgnoreNonBillable.Checked = true;
		}

		private void TimeImportForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// _import stays null if the form closes before the user has gone forward from the
			// import type page.
			if (_import != null) { _import.Dispose(); }
		}

		/// <summary>
		/// The file button is on the settings page, which comes after the import type page, so
		/// _import already exists by the time it can be clicked.
		/// </summary>
		private void btnFile_Click(object sender, System.EventArgs e)
		{
			_import.SetExcelFile();
			txtFile.Text = _import.ExcelFile;
		}

		/// <summary>
		/// The main logic driver for the wizard.  This handles loading
		/// all of the data for each screen from peachtree and validates
		/// the completeness before allowing the next screen to be shown.
		/// </summary>
		/// <param name="sender">wizard object</param>
		/// <param name="e">wizard event args</param>
		private void wizard1_BeforeSwitchPages(object sender, BSC.Controls.Wizard.BeforeSwitchPagesEventArgs e)
		{
			// Each block below is keyed on the page being left and runs only when moving forward,
			// so going back reruns nothing.
			BSC.Controls.WizardPage oldPage = wizard1.Pages[e.OldIndex];

			try
			{
				// Load up the basic screens with the selected values
				// and create the QuickbooksImport object
				#region importtype
				if (oldPage == importType && e.NewIndex > e.OldIndex)
				{
					// An earlier import object lets go of its workbook before it is replaced.
					if (_import != null) { _import.Dispose(); }

					if (rbEmployee.Checked)
					{
						lblEmployee.Text = "Employee";
						cmbEmployee.DataSource = smallBusinessInstance.GetEmployeeAccounts();
						// Leaving the import type page forward always builds a new import object,
						// replacing any earlier one.
						_import = new QuickbooksImport(smallBusinessInstance);
					}

					if (rbVendor.Checked)
					{
						lblEmployee.Text = "Vendor";
						cmbEmployee.DataSource = smallBusinessInstance.GetVendorAccounts();
						_import = new VendorQuickbooksImport(smallBusinessInstance);
					}

					jobMapGrid.DataSource = _import.JobListTable;

					// The item list depends on whether this is a vendor or employee import.
					cmbDefaultItemType.DataSource = smallBusinessInstance.GetItemAccounts(rbVendor.Checked);

					// get jobs accounts
					((DataGridViewComboBoxColumn)jobMapGrid.Columns["JobId"]).DataSource = smallBusinessInstance.GetJobAccounts();
					((DataGridViewComboBoxColumn)jobMapGrid.Columns["JobId"]).DisplayMember = "Name";
					((DataGridViewComboBoxColumn)jobMapGrid.Columns["JobId"]).ValueMember = "Guid";

					// get customer accounts
					((DataGridViewComboBoxColumn)dataGridView1.Columns["comboCustomerId"]).DataSource = smallBusinessInstance.GetCustomerAccounts();
					((DataGridViewComboBoxColumn)dataGridView1.Columns["comboCustomerId"]).DisplayMember = "Name";
					((DataGridViewComboBoxColumn)dataGridView1.Columns["comboCustomerId"]).ValueMember = "Guid";

					// This must be set before binding, otherwise the grid would add a column for
					// every table field next to the designer columns.
					dataGridView1.AutoGenerateColumns = false;
					dataGridView1.DataSource = _import.PreviewDataTable;

					// get job accounts
					((DataGridViewComboBoxColumn)dataGridView1.Columns["jobIdDataGridViewTextBoxColumn"]).DataSource = smallBusinessInstance.GetJobAccounts();
					((DataGridViewComboBoxColumn)dataGridView1.Columns["jobIdDataGridViewTextBoxColumn"]).DisplayMember = "Name";
					((DataGridViewComboBoxColumn)dataGridView1.Columns["jobIdDataGridViewTextBoxColumn"]).ValueMember = "Guid";

					// get pay types
					((DataGridViewComboBoxColumn)dataGridView1.Columns["payTypeDataGridViewTextBoxColumn"]).DataSource = smallBusinessInstance.GetPayTypes();
					((DataGridViewComboBoxColumn)dataGridView1.Columns["payTypeDataGridViewTextBoxColumn"]).DisplayMember = "Name";
					((DataGridViewComboBoxColumn)dataGridView1.Columns["payTypeDataGridViewTextBoxColumn"]).ValueMember = "Guid";

					((DataGridViewComboBoxColumn)dataGridView1.Columns["itemIdDataGridViewTextBoxColumn"]).DataSource = smallBusinessInstance.GetItemAccounts(rbVendor.Checked);
					((DataGridViewComboBoxColumn)dataGridView1.Columns["itemIdDataGridViewTextBoxColumn"]).DisplayMember = "Name";
					((DataGridViewComboBoxColumn)dataGridView1.Columns["itemIdDataGridViewTextBoxColumn"]).ValueMember = "Guid";
				}
				#endregion

				// The basic settings have been completed.
				// Now we have to check the validity of
				// the file and open it
				#region settings page
				if (oldPage == settingsPage && e.NewIndex > e.OldIndex)
				{
					if (string.IsNullOrEmpty(txtFile.Text))
					{
						MessageBox.Show("An import file must be selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// Cancelling keeps the wizard on the settings page.
						e.Cancel = true;
						return;
					}

					Cursor = Cursors.WaitCursor;
					try
					{
						// The path is taken from the text box, so a typed path is used as well as
						// one picked in the dialog.
						_import.ExcelFile = txtFile.Text;
						_import.OpenExcel();
					}
					catch (System.Exception ex)
					{
						e.Cancel = true;
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					finally
					{
						Cursor = Cursors.Default;
					}
				}
				#endregion

				// Now that we have the file and it all loaded up
				// we need to set the defaults from the settings screen
				// and load up the time slip data for the confirmation page
				#region mapping page
				if (oldPage == mappingPage && e.NewIndex > e.OldIndex)
				{
					try
					{
						Cursor = Cursors.WaitCursor;

						// SelectedValue is the Guid given by ValueMember. With nothing selected
						// this throws, and the catch below shows a message and keeps the wizard
						// on this page.
						_import.itemGuid = new Guid(cmbDefaultItemType.SelectedValue.ToString());
						_import.payGuid = smallBusinessInstance.GetPayTypeByName("Regular");
						_import.employeeGuid = new Guid(cmbEmployee.SelectedValue.ToString());
						_import.customerGuid = new Guid(cmbCustomers.SelectedValue.ToString());

						// These radio buttons share one group box, so only one of these branches
						// applies.
						if (rbKeepNonBillable.Checked)
						{
							_import.billableTreatment = BillableTreatment.Keep;
						}
						if (rbOverrideNonBillable.Checked)
						{
							_import.billableTreatment = BillableTreatment.Override;
						}
						if (rbIgnoreNonBillable.Checked)
						{
							_import.billableTreatment = BillableTreatment.Ignore;
						}

						_import.LoadPreviewData();
					}
					catch (System.Exception)
					{
						e.Cancel = true;
						MessageBox.Show("There was an error loading the timesheet data.");
					}
					finally
					{
						Cursor = Cursors.Default;
					}
				}
				#endregion

				if (oldPage == confirmPage && e.NewIndex > e.OldIndex)
				{
					Cursor = Cursors.WaitCursor;
					_import.ImportTime();
					Cursor = Cursors.Default;

				}
			}
			catch (System.Exception)
			{
				// This only catches unexpected errors.  Normal error
				// conditions are already handled above.
				MessageBox.Show("An unexpected error has occured during the import.");
				// Closing the form raises FormClosed, which disposes the import.
				Close();
			}
		}

		private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{

		}

		private void jobMapGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{

		}

		private void settingsPage_Layout(object sender, LayoutEventArgs e)
		{

		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{

		}

		private void rbVendor_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires on uncheck, so any change of report type resets the
			// billable choice.
			rbIgnoreNonBillable.Checked = true;
		}

		private void rbEmployee_CheckedChanged(object sender, EventArgs e)
		{
			rbKeepNonBillable.Checked = true;
		}
	}



}
