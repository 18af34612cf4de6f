/*
 * A wizard form that imports time entries from a timesheet file, for either an employee or a
 * vendor. When the user moves forward off the type page, BeforeSwitchPages builds one import
 * object from the choice of person type and the exported flag, then binds the mapping and preview
 * grids to that object's tables and to lookup lists from the shared data source. Later forward
 * steps use the same object in a fixed order: open the file, pre-select the person, load the
 * preview with the chosen billable treatment, then import. The import object lives in _import and
 * is disposed when it is replaced or when the form closes.
 */
using System;
using System.Windows.Forms;
using BSC.Controls;
using TimeImportAddin.BLL;
using System.Data;

namespace TimeImportAddin
{
    public partial class TimesheetTimeImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies every lookup list (employee, vendor, job, item, pay type, customer) and is
        /// passed into each import object the wizard builds.
        /// </summary>
        internal SBAData smallBusinessInstance;
        /// <summary>
        /// Chooses between the exported and non-exported import classes for either person type.
        /// </summary>
        private bool m_exported;
        /// <summary>
        /// Null until the user first leaves the type page going forward; btnFile_Click,
        /// customerMapping_Layout and each later step dereference it.
        /// </summary>
        private ImportBase _import;

        /// <summary>
        /// smallBusinessInstance is set before the controls are built, so it is available to any
        /// handler that runs during or after construction.
        /// </summary>
        public TimesheetTimeImportForm(SBAData sbaObjects, bool exported)
        {
            smallBusinessInstance = sbaObjects;
            TimesheetTimeImportForm_Initialize();
            this.m_exported = exported;
        }

        internal void TimesheetTimeImportForm_Initialize()
        {            
            InitializeComponent();            
        }

        private void TimesheetTimeImportForm_Load(System.Object sender, System.EventArgs e)
        {            
        }

        /// <summary>
        /// Releases the import object whichever way the form is closed, including the this.Close()
        /// in the wizard's outer catch.
        /// </summary>
        private void TimesheetTimeImportForm_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (_import != null)
            {
                _import.Dispose();
            }
        }

        private void cmbCustomers_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {            
        }

        /// <summary>
        /// Relies on _import existing, which holds once the type page has been left forward,
        /// because the page list puts importType before settingsPage. The path shown here is
        /// written back to ExcelFile when leaving the settings page, so an edit typed into the box
        /// after browsing is what gets opened.
        /// </summary>
        private void btnFile_Click(System.Object sender, System.EventArgs e)
        {
            _import.SetExcelFile();
            txtFile.Text = _import.ExcelFile;
        }      

        /// <summary>
        /// Each block runs only on a forward move off one specific page, so going back never reruns
        /// a step. Setting e.Cancel keeps the wizard on the current page.
        /// </summary>
        private void wizard1_BeforeSwitchPages(object sender, BSC.Controls.Wizard.BeforeSwitchPagesEventArgs e)
        {
            WizardPage oldPage = wizard1.Pages[e.OldIndex];

            try
            {
                // The import object is built only when leaving the type page forwards, and every
                // later step reads it. Going back and forward again disposes and replaces it, and
                // the grids are rebound to the new object's tables.
                if (oldPage == importType && e.NewIndex > e.OldIndex)
                {
                    // The old object is released before being overwritten, so going back and
                    // forward again does not leave the previous one undisposed.
                    if (_import != null)
                    {
                        _import.Dispose();
                    }

                    // The two type buttons share a group box, so only one of these two blocks
                    // assigns _import.
                    if (rbEmployee.Checked)
                    {
                        lblEmployee.Text = "Employee name from timesheet";
                        cmbEmployee.DataSource = smallBusinessInstance.GetEmployeeAccounts();
                        
                        if (m_exported)
                        {
                            _import = new ExportedTimesheet(smallBusinessInstance);
                        }
                        else
                        {
                            _import = new TimesheetImport(smallBusinessInstance);
                        }
                    }

                    if (rbVendor.Checked)
                    {
                        lblEmployee.Text = "Vendor name from timesheet";
                        cmbEmployee.DataSource = smallBusinessInstance.GetVendorAccounts();

                        if (m_exported)
                        {
                            _import = new VendorExportedTimesheet(smallBusinessInstance);
                        }
                        else
                        {
                            _import = new VendorTimesheetImport(smallBusinessInstance);
                        }
                    }

                    //everything is set up before excel is opened
                    //set up the master files and dependancies here;
                    jobMapGrid.DataSource = _import.JobListTable;

                    // Columns are looked up by their designer Name, not their header text; if a
                    // column is renamed, the cast yields null and the next line throws into the
                    // outer catch.
                    DataGridViewComboBoxColumn colJob = (DataGridViewComboBoxColumn)jobMapGrid.Columns["JobId"];
                    colJob.DataSource = smallBusinessInstance.GetJobAccounts();
                    colJob.DisplayMember = "Name";
                    colJob.ValueMember = "Guid";

                    customerMapGrid.DataSource = _import.CustomerMap;                    

                    workItemView.DataSource = _import.ItemListMap;
                    DataGridViewComboBoxColumn colItem = (DataGridViewComboBoxColumn)workItemView.Columns["workItem"];
                    colItem.DataSource = smallBusinessInstance.GetItemAccounts(false);
                    colItem.DisplayMember = "Name";
                    colItem.ValueMember = "Guid";                                        

                    // Without this, binding the preview table would add a column for each table
                    // field alongside the designer columns, which are bound through
                    // DataPropertyName.
                    dataGridView1.AutoGenerateColumns = false;

                    dataGridView1.DataSource = _import.PreviewDataTable;

                    DataGridViewComboBoxColumn colPreviewJob = (DataGridViewComboBoxColumn)dataGridView1.Columns["jobIdDataGridViewTextBoxColumn"];

                    colPreviewJob.DataSource = smallBusinessInstance.GetJobAccounts();
                    colPreviewJob.DisplayMember = "Name";
                    colPreviewJob.ValueMember = "Guid";

                    DataGridViewComboBoxColumn colPayType = (DataGridViewComboBoxColumn)dataGridView1.Columns["payTypeDataGridViewTextBoxColumn"];
                    colPayType.DataSource = smallBusinessInstance.GetPayTypes();
                    colPayType.DisplayMember = "Name";
                    colPayType.ValueMember = "Guid";

                    DataGridViewComboBoxColumn colPreviewItem = (DataGridViewComboBoxColumn)dataGridView1.Columns["itemIdDataGridViewTextBoxColumn"];
                    colPreviewItem.DataSource = smallBusinessInstance.GetItemAccounts(false);
                    colPreviewItem.DisplayMember = "Name";
                    colPreviewItem.ValueMember = "Guid";

                    
                }
                
                // An empty path or a failed open cancels the move and returns, so the next block
                // reads EmployeeName only after OpenExcel has succeeded.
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
                }

                if (oldPage == settingsPage && e.NewIndex > e.OldIndex)
                {
                    lblTimesheetName.Text = _import.EmployeeName;
                    // FindString returns -1 when no entry starts with the name from the file, and
                    // that leaves the combo with no selection for the user to fill in.
                    cmbEmployee.SelectedIndex = cmbEmployee.FindString(lblTimesheetName.Text);
                }

                if (oldPage == customerMapping && e.NewIndex > e.OldIndex)
                {
                    this.Cursor = Cursors.WaitCursor;

                    try
                    {
                        // The person is read when leaving the customer page, so changes on the
                        // employee page count up to this point. With nobody selected this throws
                        // into the catch below, which keeps the wizard on this page.
                        _import.employeeGuid = new Guid(cmbEmployee.SelectedValue.ToString());

                        //do billable setting
                        if (rbKeepNonBillable.Checked)
                        {
                            // The three billable buttons share a group box and rbKeepNonBillable
                            // starts checked, so exactly one of these assignments takes effect.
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
                    catch (Exception)
                    {
                        e.Cancel = true;
                        MessageBox.Show("There was an error loading the timesheet data.");
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }

                // There is no inner catch here: if ImportTime throws, the cursor reset below is
                // skipped and the outer catch closes the form.
                if (oldPage == confirmPage && e.NewIndex > e.OldIndex)
                {
                    this.Cursor = Cursors.WaitCursor;
                    _import.ImportTime();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception)
            {
                // Catches anything the inner blocks do not, including a failed ImportTime, shows a
                // generic message and ends the wizard.
                MessageBox.Show("An unexpected error has occured during the import.");
                this.Close();
            }
        }

        /// <summary>
        /// An empty handler suppresses the grid's default error dialog, for example when a cell
        /// value is not among the combo column's Guid values.
        /// </summary>
        private void jobMapGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void jobmappingPage_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every layout of the page, re-reading job accounts and rebinding both the mapping
        /// column and the preview job column to the same view.
        /// </summary>
        private void jobmappingPage_Layout(object sender, LayoutEventArgs e)
        {
            DataView dv = smallBusinessInstance.GetJobAccounts();
            if (dv != null)
            {
                DataGridViewComboBoxColumn colJob = (DataGridViewComboBoxColumn)jobMapGrid.Columns["JobId"];
                colJob.DataSource = dv;
                colJob.DisplayMember = "Name";
                colJob.ValueMember = "Guid";

                //now on these columns:               
                DataGridViewComboBoxColumn colPreviewJob = (DataGridViewComboBoxColumn)dataGridView1.Columns["jobIdDataGridViewTextBoxColumn"];
                colPreviewJob.DataSource = dv;
                colPreviewJob.DisplayMember = "Name";
                colPreviewJob.ValueMember = "Guid";
            }
        }

        /// <summary>
        /// Rebinds the customer grid to _import.CustomerMap and points both customer combo columns
        /// at one customer view; it needs _import to be set when the page is laid out.
        /// </summary>
        private void customerMapping_Layout(object sender, LayoutEventArgs e)
        {
            //fill list and set datasource
            DataView dv = smallBusinessInstance.GetCustomerAccounts();
            customerMapGrid.DataSource = _import.CustomerMap;

            if (dv != null)
            {
                DataGridViewComboBoxColumn colCust = (DataGridViewComboBoxColumn)customerMapGrid.Columns["customerId"];
                colCust.DataSource = dv;
                colCust.DisplayMember = "Name";
                colCust.ValueMember = "Guid";                

                DataGridViewComboBoxColumn colPreviewCust = (DataGridViewComboBoxColumn)dataGridView1.Columns["comboCustomerId"];
                colPreviewCust.DataSource = dv;
                colPreviewCust.DisplayMember = "Name";
                colPreviewCust.ValueMember = "Guid";
            }
        }

        /// <summary>
        /// Changing the person type resets the billable choice to Keep; switching fires both this
        /// handler and rbEmployee_CheckedChanged, and both set the same value.
        /// </summary>
        private void rbVendor_CheckedChanged(object sender, EventArgs e)
        {
            rbKeepNonBillable.Checked = true;
        }

        private void rbEmployee_CheckedChanged(object sender, EventArgs e)
        {
            rbKeepNonBillable.Checked = true;
        }
    }
}
