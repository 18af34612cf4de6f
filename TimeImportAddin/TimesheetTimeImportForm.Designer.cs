namespace TimeImportAddin
{
    partial class TimesheetTimeImportForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimesheetTimeImportForm));
            this.welcomePage = new BSC.Controls.WizardPage();
            this.settingsPage = new BSC.Controls.WizardPage();
            this.btnFile = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.employeeMapping = new BSC.Controls.WizardPage();
            this.cmbEmployee = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTimesheetName = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.finishPage = new BSC.Controls.WizardPage();
            this.confirmPage = new BSC.Controls.WizardPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.timeSlipDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboCustomerId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.jobIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.hoursDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Billable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemMapping = new BSC.Controls.WizardPage();
            this.workItemView = new System.Windows.Forms.DataGridView();
            this.WorkItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.workItem = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.jobmappingPage = new BSC.Controls.WizardPage();
            this.jobMapGrid = new System.Windows.Forms.DataGridView();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.wizard1 = new BSC.Controls.Wizard();
            this.importType = new BSC.Controls.WizardPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbKeepNonBillable = new System.Windows.Forms.RadioButton();
            this.rbOverrideNonBillable = new System.Windows.Forms.RadioButton();
            this.rbIgnoreNonBillable = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbEmployee = new System.Windows.Forms.RadioButton();
            this.rbVendor = new System.Windows.Forms.RadioButton();
            this.customerMapping = new BSC.Controls.WizardPage();
            this.customerMapGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.settingsPage.SuspendLayout();
            this.employeeMapping.SuspendLayout();
            this.confirmPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.itemMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workItemView)).BeginInit();
            this.jobmappingPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jobMapGrid)).BeginInit();
            this.wizard1.SuspendLayout();
            this.importType.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.customerMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customerMapGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // welcomePage
            // 
            this.welcomePage.Description = "Welcome to the time import wizard";
            resources.ApplyResources(this.welcomePage, "welcomePage");
            this.welcomePage.Name = "welcomePage";
            this.welcomePage.Style = BSC.Controls.WizardPageStyle.Welcome;
            this.welcomePage.Title = "Time Import Wizard";
            // 
            // settingsPage
            // 
            this.settingsPage.Controls.Add(this.btnFile);
            this.settingsPage.Controls.Add(this.txtFile);
            this.settingsPage.Controls.Add(this.label4);
            this.settingsPage.Description = "Basic import settings for employee and file path.";
            resources.ApplyResources(this.settingsPage, "settingsPage");
            this.settingsPage.Name = "settingsPage";
            this.settingsPage.Title = "Basic Settings";
            // 
            // btnFile
            // 
            resources.ApplyResources(this.btnFile, "btnFile");
            this.btnFile.Name = "btnFile";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // txtFile
            // 
            resources.ApplyResources(this.txtFile, "txtFile");
            this.txtFile.Name = "txtFile";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // employeeMapping
            // 
            this.employeeMapping.Controls.Add(this.cmbEmployee);
            this.employeeMapping.Controls.Add(this.label3);
            this.employeeMapping.Controls.Add(this.lblTimesheetName);
            this.employeeMapping.Controls.Add(this.lblEmployee);
            this.employeeMapping.Description = "Map the employee name";
            resources.ApplyResources(this.employeeMapping, "employeeMapping");
            this.employeeMapping.Name = "employeeMapping";
            this.employeeMapping.Title = "Employee Name";
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.DisplayMember = "Name";
            this.cmbEmployee.FormattingEnabled = true;
            resources.ApplyResources(this.cmbEmployee, "cmbEmployee");
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.ValueMember = "Guid";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblTimesheetName
            // 
            resources.ApplyResources(this.lblTimesheetName, "lblTimesheetName");
            this.lblTimesheetName.Name = "lblTimesheetName";
            this.lblTimesheetName.Click += new System.EventHandler(this.label3_Click);
            // 
            // lblEmployee
            // 
            resources.ApplyResources(this.lblEmployee, "lblEmployee");
            this.lblEmployee.Name = "lblEmployee";
            // 
            // finishPage
            // 
            this.finishPage.Description = "Time entry import complete.";
            resources.ApplyResources(this.finishPage, "finishPage");
            this.finishPage.Name = "finishPage";
            this.finishPage.Style = BSC.Controls.WizardPageStyle.Finish;
            this.finishPage.Title = "Finish";
            // 
            // confirmPage
            // 
            this.confirmPage.Controls.Add(this.dataGridView1);
            this.confirmPage.Description = "Review and confirm the import entries.";
            resources.ApplyResources(this.confirmPage, "confirmPage");
            this.confirmPage.Name = "confirmPage";
            this.confirmPage.Title = "Confirm Entries";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timeSlipDateTimeDataGridViewTextBoxColumn,
            this.comboCustomerId,
            this.jobIdDataGridViewTextBoxColumn,
            this.itemIdDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.payTypeDataGridViewTextBoxColumn,
            this.hoursDataGridViewTextBoxColumn,
            this.Billable});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // timeSlipDateTimeDataGridViewTextBoxColumn
            // 
            this.timeSlipDateTimeDataGridViewTextBoxColumn.DataPropertyName = "TimeSlipDateTime";
            resources.ApplyResources(this.timeSlipDateTimeDataGridViewTextBoxColumn, "timeSlipDateTimeDataGridViewTextBoxColumn");
            this.timeSlipDateTimeDataGridViewTextBoxColumn.Name = "timeSlipDateTimeDataGridViewTextBoxColumn";
            // 
            // comboCustomerId
            // 
            this.comboCustomerId.DataPropertyName = "CustomerId";
            resources.ApplyResources(this.comboCustomerId, "comboCustomerId");
            this.comboCustomerId.Name = "comboCustomerId";
            this.comboCustomerId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.comboCustomerId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // jobIdDataGridViewTextBoxColumn
            // 
            this.jobIdDataGridViewTextBoxColumn.DataPropertyName = "JobId";
            resources.ApplyResources(this.jobIdDataGridViewTextBoxColumn, "jobIdDataGridViewTextBoxColumn");
            this.jobIdDataGridViewTextBoxColumn.Name = "jobIdDataGridViewTextBoxColumn";
            this.jobIdDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "ItemId";
            resources.ApplyResources(this.itemIdDataGridViewTextBoxColumn, "itemIdDataGridViewTextBoxColumn");
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            this.itemIdDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.itemIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // payTypeDataGridViewTextBoxColumn
            // 
            this.payTypeDataGridViewTextBoxColumn.DataPropertyName = "PayType";
            resources.ApplyResources(this.payTypeDataGridViewTextBoxColumn, "payTypeDataGridViewTextBoxColumn");
            this.payTypeDataGridViewTextBoxColumn.Name = "payTypeDataGridViewTextBoxColumn";
            this.payTypeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // hoursDataGridViewTextBoxColumn
            // 
            this.hoursDataGridViewTextBoxColumn.DataPropertyName = "Hours";
            resources.ApplyResources(this.hoursDataGridViewTextBoxColumn, "hoursDataGridViewTextBoxColumn");
            this.hoursDataGridViewTextBoxColumn.Name = "hoursDataGridViewTextBoxColumn";
            // 
            // Billable
            // 
            this.Billable.DataPropertyName = "Billable";
            resources.ApplyResources(this.Billable, "Billable");
            this.Billable.Name = "Billable";
            // 
            // itemMapping
            // 
            this.itemMapping.Controls.Add(this.workItemView);
            this.itemMapping.Description = "Map the entered work items to those in the system.";
            resources.ApplyResources(this.itemMapping, "itemMapping");
            this.itemMapping.Name = "itemMapping";
            this.itemMapping.Title = "Work Items";
            // 
            // workItemView
            // 
            this.workItemView.AllowUserToAddRows = false;
            this.workItemView.AllowUserToOrderColumns = true;
            this.workItemView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.workItemView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.WorkItemName,
            this.workItem});
            this.workItemView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            resources.ApplyResources(this.workItemView, "workItemView");
            this.workItemView.Name = "workItemView";
            // 
            // WorkItemName
            // 
            this.WorkItemName.DataPropertyName = "Name";
            resources.ApplyResources(this.WorkItemName, "WorkItemName");
            this.WorkItemName.Name = "WorkItemName";
            // 
            // workItem
            // 
            this.workItem.DataPropertyName = "Guid";
            resources.ApplyResources(this.workItem, "workItem");
            this.workItem.Name = "workItem";
            this.workItem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.workItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // jobmappingPage
            // 
            this.jobmappingPage.Controls.Add(this.jobMapGrid);
            this.jobmappingPage.Description = "Map file entries to the accounting job settings.";
            resources.ApplyResources(this.jobmappingPage, "jobmappingPage");
            this.jobmappingPage.Name = "jobmappingPage";
            this.jobmappingPage.Title = "Job Mapping";
            this.jobmappingPage.Layout += new System.Windows.Forms.LayoutEventHandler(this.jobmappingPage_Layout);
            this.jobmappingPage.Enter += new System.EventHandler(this.jobmappingPage_Enter);
            // 
            // jobMapGrid
            // 
            this.jobMapGrid.AllowUserToAddRows = false;
            this.jobMapGrid.AllowUserToDeleteRows = false;
            this.jobMapGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jobMapGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProjectName,
            this.JobId});
            resources.ApplyResources(this.jobMapGrid, "jobMapGrid");
            this.jobMapGrid.Name = "jobMapGrid";
            this.jobMapGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.jobMapGrid_DataError);
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "Name";
            resources.ApplyResources(this.ProjectName, "ProjectName");
            this.ProjectName.Name = "ProjectName";
            // 
            // JobId
            // 
            this.JobId.DataPropertyName = "Guid";
            this.JobId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            resources.ApplyResources(this.JobId, "JobId");
            this.JobId.Name = "JobId";
            // 
            // wizard1
            // 
            this.wizard1.Controls.Add(this.itemMapping);
            this.wizard1.Controls.Add(this.employeeMapping);
            this.wizard1.Controls.Add(this.settingsPage);
            this.wizard1.Controls.Add(this.importType);
            this.wizard1.Controls.Add(this.welcomePage);
            this.wizard1.Controls.Add(this.finishPage);
            this.wizard1.Controls.Add(this.confirmPage);
            this.wizard1.Controls.Add(this.customerMapping);
            this.wizard1.Controls.Add(this.jobmappingPage);
            this.wizard1.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizard1.HeaderImage")));
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Name = "wizard1";
            this.wizard1.Pages.AddRange(new BSC.Controls.WizardPage[] {
            this.welcomePage,
            this.importType,
            this.settingsPage,
            this.employeeMapping,
            this.itemMapping,
            this.jobmappingPage,
            this.customerMapping,
            this.confirmPage,
            this.finishPage});
            this.wizard1.WelcomeImage = ((System.Drawing.Image)(resources.GetObject("wizard1.WelcomeImage")));
            this.wizard1.BeforeSwitchPages += new BSC.Controls.Wizard.BeforeSwitchPagesEventHandler(this.wizard1_BeforeSwitchPages);
            // 
            // importType
            // 
            this.importType.Controls.Add(this.groupBox2);
            this.importType.Controls.Add(this.groupBox1);
            this.importType.Description = "Is this timesheet from an employee or a vendor?";
            resources.ApplyResources(this.importType, "importType");
            this.importType.Name = "importType";
            this.importType.Title = "Timesheet Type";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbKeepNonBillable);
            this.groupBox2.Controls.Add(this.rbOverrideNonBillable);
            this.groupBox2.Controls.Add(this.rbIgnoreNonBillable);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rbKeepNonBillable
            // 
            resources.ApplyResources(this.rbKeepNonBillable, "rbKeepNonBillable");
            this.rbKeepNonBillable.Checked = true;
            this.rbKeepNonBillable.Name = "rbKeepNonBillable";
            this.rbKeepNonBillable.TabStop = true;
            this.rbKeepNonBillable.UseVisualStyleBackColor = true;
            // 
            // rbOverrideNonBillable
            // 
            resources.ApplyResources(this.rbOverrideNonBillable, "rbOverrideNonBillable");
            this.rbOverrideNonBillable.Name = "rbOverrideNonBillable";
            this.rbOverrideNonBillable.UseVisualStyleBackColor = true;
            // 
            // rbIgnoreNonBillable
            // 
            resources.ApplyResources(this.rbIgnoreNonBillable, "rbIgnoreNonBillable");
            this.rbIgnoreNonBillable.Name = "rbIgnoreNonBillable";
            this.rbIgnoreNonBillable.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbEmployee);
            this.groupBox1.Controls.Add(this.rbVendor);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbEmployee
            // 
            resources.ApplyResources(this.rbEmployee, "rbEmployee");
            this.rbEmployee.Checked = true;
            this.rbEmployee.Name = "rbEmployee";
            this.rbEmployee.TabStop = true;
            this.rbEmployee.UseVisualStyleBackColor = true;
            this.rbEmployee.CheckedChanged += new System.EventHandler(this.rbEmployee_CheckedChanged);
            // 
            // rbVendor
            // 
            resources.ApplyResources(this.rbVendor, "rbVendor");
            this.rbVendor.Name = "rbVendor";
            this.rbVendor.UseVisualStyleBackColor = true;
            this.rbVendor.CheckedChanged += new System.EventHandler(this.rbVendor_CheckedChanged);
            // 
            // customerMapping
            // 
            this.customerMapping.Controls.Add(this.customerMapGrid);
            this.customerMapping.Description = "Map time sheet entries to customer accounts.  These may be mapped from the job mapping.";
            resources.ApplyResources(this.customerMapping, "customerMapping");
            this.customerMapping.Name = "customerMapping";
            this.customerMapping.Title = "Customer Mapping";
            this.customerMapping.Layout += new System.Windows.Forms.LayoutEventHandler(this.customerMapping_Layout);
            // 
            // customerMapGrid
            // 
            this.customerMapGrid.AllowUserToAddRows = false;
            this.customerMapGrid.AllowUserToDeleteRows = false;
            this.customerMapGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.customerMapGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.customerId});
            resources.ApplyResources(this.customerMapGrid, "customerMapGrid");
            this.customerMapGrid.Name = "customerMapGrid";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // customerId
            // 
            this.customerId.DataPropertyName = "Guid";
            this.customerId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            resources.ApplyResources(this.customerId, "customerId");
            this.customerId.Name = "customerId";
            // 
            // TimesheetTimeImportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TimesheetTimeImportForm";
            this.Load += new System.EventHandler(this.TimesheetTimeImportForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TimesheetTimeImportForm_FormClosed);
            this.settingsPage.ResumeLayout(false);
            this.settingsPage.PerformLayout();
            this.employeeMapping.ResumeLayout(false);
            this.employeeMapping.PerformLayout();
            this.confirmPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.itemMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workItemView)).EndInit();
            this.jobmappingPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jobMapGrid)).EndInit();
            this.wizard1.ResumeLayout(false);
            this.importType.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.customerMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customerMapGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private BSC.Controls.WizardPage welcomePage;
        private BSC.Controls.WizardPage settingsPage;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Label label4;
        private BSC.Controls.WizardPage employeeMapping;
        private System.Windows.Forms.ComboBox cmbEmployee;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTimesheetName;
        private System.Windows.Forms.Label lblEmployee;
        private BSC.Controls.WizardPage finishPage;
        private BSC.Controls.WizardPage confirmPage;
        private System.Windows.Forms.DataGridView dataGridView1;
        private BSC.Controls.WizardPage itemMapping;
        private BSC.Controls.WizardPage jobmappingPage;
        private System.Windows.Forms.DataGridView jobMapGrid;
        private BSC.Controls.Wizard wizard1;
        private System.Windows.Forms.DataGridView workItemView;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewComboBoxColumn JobId;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkItemName;
        private System.Windows.Forms.DataGridViewComboBoxColumn workItem;
        private BSC.Controls.WizardPage customerMapping;
        private System.Windows.Forms.DataGridView customerMapGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn customerId;
        private System.Windows.Forms.DataGridViewComboBoxColumn comboCustomerId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Billable;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeSlipDateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn jobIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn itemIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn payTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn hoursDataGridViewTextBoxColumn;
        private BSC.Controls.WizardPage importType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbKeepNonBillable;
        private System.Windows.Forms.RadioButton rbOverrideNonBillable;
        private System.Windows.Forms.RadioButton rbIgnoreNonBillable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbEmployee;
        private System.Windows.Forms.RadioButton rbVendor;
    }
}
