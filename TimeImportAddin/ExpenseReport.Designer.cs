namespace TimeImportAddin
{
    partial class ExpenseReport
    {
        private System.ComponentModel.IContainer components = null;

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
            this.wizard1 = new BSC.Controls.Wizard();
            this.welcomePage = new BSC.Controls.WizardPage();
            this.settingsPage = new BSC.Controls.WizardPage();
            this.employeeMapping = new BSC.Controls.WizardPage();
            this.expenseAccountsPage = new BSC.Controls.WizardPage();
            this.jobmappingPage = new BSC.Controls.WizardPage();
            this.customerMapping = new BSC.Controls.WizardPage();
            this.confirmPage = new BSC.Controls.WizardPage();
            this.finishPage = new BSC.Controls.WizardPage();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTimesheetName = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cmbEmployee = new System.Windows.Forms.ComboBox();
            this.lblFinancialAccount = new System.Windows.Forms.Label();
            this.cmbFinancialAccount = new System.Windows.Forms.ComboBox();
            this.lblHotel = new System.Windows.Forms.Label();
            this.cmbHotel = new System.Windows.Forms.ComboBox();
            this.lblTransport = new System.Windows.Forms.Label();
            this.cmbTransport = new System.Windows.Forms.ComboBox();
            this.lblFuel = new System.Windows.Forms.Label();
            this.cmbFuel = new System.Windows.Forms.ComboBox();
            this.lblMeals = new System.Windows.Forms.Label();
            this.cmbMeals = new System.Windows.Forms.ComboBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.cmbPhone = new System.Windows.Forms.ComboBox();
            this.lblEntertainment = new System.Windows.Forms.Label();
            this.cmbEntertainment = new System.Windows.Forms.ComboBox();
            this.lblMisc = new System.Windows.Forms.Label();
            this.cmbMisc = new System.Windows.Forms.ComboBox();
            this.jobMapGrid = new System.Windows.Forms.DataGridView();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.customerMapGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.timeSlipDateTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboCustomerId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.jobIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.accountIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Billable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wizard1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.Controls.Add(this.welcomePage);
            this.wizard1.Controls.Add(this.settingsPage);
            this.wizard1.Controls.Add(this.employeeMapping);
            this.wizard1.Controls.Add(this.expenseAccountsPage);
            this.wizard1.Controls.Add(this.jobmappingPage);
            this.wizard1.Controls.Add(this.customerMapping);
            this.wizard1.Controls.Add(this.confirmPage);
            this.wizard1.Controls.Add(this.finishPage);
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.Name = "wizard1";
            this.wizard1.Pages.AddRange(new BSC.Controls.WizardPage[] {
            this.welcomePage,
            this.settingsPage,
            this.employeeMapping,
            this.expenseAccountsPage,
            this.jobmappingPage,
            this.customerMapping,
            this.confirmPage,
            this.finishPage});
            this.wizard1.BeforeSwitchPages += new BSC.Controls.Wizard.BeforeSwitchPagesEventHandler(this.wizard1_BeforeSwitchPages);
            // 
            // welcomePage
            // 
            this.welcomePage.Description = "Welcome to the expense report import wizard";
            this.welcomePage.Name = "welcomePage";
            this.welcomePage.Style = BSC.Controls.WizardPageStyle.Welcome;
            this.welcomePage.Title = "Expense Report Import Wizard";
            // 
            // settingsPage
            // 
            this.settingsPage.Controls.Add(this.label4);
            this.settingsPage.Controls.Add(this.txtFile);
            this.settingsPage.Controls.Add(this.btnFile);
            this.settingsPage.Description = "Choose the expense report file to import.";
            this.settingsPage.Name = "settingsPage";
            this.settingsPage.Title = "Basic Settings";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 16);
            this.label4.Text = "Expense report file:";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(12, 40);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(470, 20);
            this.txtFile.TabIndex = 0;
            // 
            // btnFile
            // 
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            this.btnFile.Location = new System.Drawing.Point(492, 38);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(96, 24);
            this.btnFile.TabIndex = 1;
            this.btnFile.Text = "Browse...";
            // 
            // employeeMapping
            // 
            this.employeeMapping.Controls.Add(this.label3);
            this.employeeMapping.Controls.Add(this.lblTimesheetName);
            this.employeeMapping.Controls.Add(this.lblEmployee);
            this.employeeMapping.Controls.Add(this.cmbEmployee);
            this.employeeMapping.Controls.Add(this.lblFinancialAccount);
            this.employeeMapping.Controls.Add(this.cmbFinancialAccount);
            this.employeeMapping.Description = "Map the employee name and choose the account that pays the expenses.";
            this.employeeMapping.Name = "employeeMapping";
            this.employeeMapping.Title = "Employee Name";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 16);
            this.label3.Text = "Employee name from expense report:";
            // 
            // lblTimesheetName
            // 
            this.lblTimesheetName.Location = new System.Drawing.Point(24, 40);
            this.lblTimesheetName.Name = "lblTimesheetName";
            this.lblTimesheetName.Size = new System.Drawing.Size(300, 16);
            // 
            // lblEmployee
            // 
            this.lblEmployee.Location = new System.Drawing.Point(12, 72);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(300, 16);
            this.lblEmployee.Text = "Employee";
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.DisplayMember = "Name";
            this.cmbEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmployee.ValueMember = "Guid";
            this.cmbEmployee.Location = new System.Drawing.Point(24, 92);
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.Size = new System.Drawing.Size(300, 21);
            this.cmbEmployee.TabIndex = 0;
            // 
            // lblFinancialAccount
            // 
            this.lblFinancialAccount.Location = new System.Drawing.Point(12, 124);
            this.lblFinancialAccount.Name = "lblFinancialAccount";
            this.lblFinancialAccount.Size = new System.Drawing.Size(300, 16);
            this.lblFinancialAccount.Text = "Pay from account";
            // 
            // cmbFinancialAccount
            // 
            this.cmbFinancialAccount.DisplayMember = "Name";
            this.cmbFinancialAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinancialAccount.ValueMember = "Guid";
            this.cmbFinancialAccount.Location = new System.Drawing.Point(24, 144);
            this.cmbFinancialAccount.Name = "cmbFinancialAccount";
            this.cmbFinancialAccount.Size = new System.Drawing.Size(300, 21);
            this.cmbFinancialAccount.TabIndex = 1;
            // 
            // expenseAccountsPage
            // 
            this.expenseAccountsPage.Controls.Add(this.lblHotel);
            this.expenseAccountsPage.Controls.Add(this.cmbHotel);
            this.expenseAccountsPage.Controls.Add(this.lblTransport);
            this.expenseAccountsPage.Controls.Add(this.cmbTransport);
            this.expenseAccountsPage.Controls.Add(this.lblFuel);
            this.expenseAccountsPage.Controls.Add(this.cmbFuel);
            this.expenseAccountsPage.Controls.Add(this.lblMeals);
            this.expenseAccountsPage.Controls.Add(this.cmbMeals);
            this.expenseAccountsPage.Controls.Add(this.lblPhone);
            this.expenseAccountsPage.Controls.Add(this.cmbPhone);
            this.expenseAccountsPage.Controls.Add(this.lblEntertainment);
            this.expenseAccountsPage.Controls.Add(this.cmbEntertainment);
            this.expenseAccountsPage.Controls.Add(this.lblMisc);
            this.expenseAccountsPage.Controls.Add(this.cmbMisc);
            this.expenseAccountsPage.Description = "Choose the account each kind of expense is posted to.";
            this.expenseAccountsPage.Name = "expenseAccountsPage";
            this.expenseAccountsPage.Title = "Expense Accounts";
            // 
            // lblHotel
            // 
            this.lblHotel.Location = new System.Drawing.Point(12, 20);
            this.lblHotel.Name = "lblHotel";
            this.lblHotel.Size = new System.Drawing.Size(130, 16);
            this.lblHotel.Text = "Hotel";
            // 
            // cmbHotel
            // 
            this.cmbHotel.DisplayMember = "Name";
            this.cmbHotel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHotel.ValueMember = "Guid";
            this.cmbHotel.Location = new System.Drawing.Point(150, 16);
            this.cmbHotel.Name = "cmbHotel";
            this.cmbHotel.Size = new System.Drawing.Size(320, 21);
            this.cmbHotel.TabIndex = 0;
            // 
            // lblTransport
            // 
            this.lblTransport.Location = new System.Drawing.Point(12, 52);
            this.lblTransport.Name = "lblTransport";
            this.lblTransport.Size = new System.Drawing.Size(130, 16);
            this.lblTransport.Text = "Transport";
            // 
            // cmbTransport
            // 
            this.cmbTransport.DisplayMember = "Name";
            this.cmbTransport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransport.ValueMember = "Guid";
            this.cmbTransport.Location = new System.Drawing.Point(150, 48);
            this.cmbTransport.Name = "cmbTransport";
            this.cmbTransport.Size = new System.Drawing.Size(320, 21);
            this.cmbTransport.TabIndex = 1;
            // 
            // lblFuel
            // 
            this.lblFuel.Location = new System.Drawing.Point(12, 84);
            this.lblFuel.Name = "lblFuel";
            this.lblFuel.Size = new System.Drawing.Size(130, 16);
            this.lblFuel.Text = "Fuel";
            // 
            // cmbFuel
            // 
            this.cmbFuel.DisplayMember = "Name";
            this.cmbFuel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFuel.ValueMember = "Guid";
            this.cmbFuel.Location = new System.Drawing.Point(150, 80);
            this.cmbFuel.Name = "cmbFuel";
            this.cmbFuel.Size = new System.Drawing.Size(320, 21);
            this.cmbFuel.TabIndex = 2;
            // 
            // lblMeals
            // 
            this.lblMeals.Location = new System.Drawing.Point(12, 116);
            this.lblMeals.Name = "lblMeals";
            this.lblMeals.Size = new System.Drawing.Size(130, 16);
            this.lblMeals.Text = "Meals";
            // 
            // cmbMeals
            // 
            this.cmbMeals.DisplayMember = "Name";
            this.cmbMeals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeals.ValueMember = "Guid";
            this.cmbMeals.Location = new System.Drawing.Point(150, 112);
            this.cmbMeals.Name = "cmbMeals";
            this.cmbMeals.Size = new System.Drawing.Size(320, 21);
            this.cmbMeals.TabIndex = 3;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(12, 148);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(130, 16);
            this.lblPhone.Text = "Phone";
            // 
            // cmbPhone
            // 
            this.cmbPhone.DisplayMember = "Name";
            this.cmbPhone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone.ValueMember = "Guid";
            this.cmbPhone.Location = new System.Drawing.Point(150, 144);
            this.cmbPhone.Name = "cmbPhone";
            this.cmbPhone.Size = new System.Drawing.Size(320, 21);
            this.cmbPhone.TabIndex = 4;
            // 
            // lblEntertainment
            // 
            this.lblEntertainment.Location = new System.Drawing.Point(12, 180);
            this.lblEntertainment.Name = "lblEntertainment";
            this.lblEntertainment.Size = new System.Drawing.Size(130, 16);
            this.lblEntertainment.Text = "Entertainment";
            // 
            // cmbEntertainment
            // 
            this.cmbEntertainment.DisplayMember = "Name";
            this.cmbEntertainment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntertainment.ValueMember = "Guid";
            this.cmbEntertainment.Location = new System.Drawing.Point(150, 176);
            this.cmbEntertainment.Name = "cmbEntertainment";
            this.cmbEntertainment.Size = new System.Drawing.Size(320, 21);
            this.cmbEntertainment.TabIndex = 5;
            // 
            // lblMisc
            // 
            this.lblMisc.Location = new System.Drawing.Point(12, 212);
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Size = new System.Drawing.Size(130, 16);
            this.lblMisc.Text = "Miscellaneous";
            // 
            // cmbMisc
            // 
            this.cmbMisc.DisplayMember = "Name";
            this.cmbMisc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMisc.ValueMember = "Guid";
            this.cmbMisc.Location = new System.Drawing.Point(150, 208);
            this.cmbMisc.Name = "cmbMisc";
            this.cmbMisc.Size = new System.Drawing.Size(320, 21);
            this.cmbMisc.TabIndex = 6;
            // 
            // jobmappingPage
            // 
            this.jobmappingPage.Controls.Add(this.jobMapGrid);
            this.jobmappingPage.Description = "Map expense report entries to the accounting jobs.";
            this.jobmappingPage.Name = "jobmappingPage";
            this.jobmappingPage.Title = "Job Mapping";
            // 
            // jobMapGrid
            // 
            this.jobMapGrid.AllowUserToAddRows = false;
            this.jobMapGrid.AllowUserToDeleteRows = false;
            this.jobMapGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jobMapGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jobMapGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProjectName,
            this.JobId});
            this.jobMapGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jobMapGrid.Name = "jobMapGrid";
            this.jobMapGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "Name";
            this.ProjectName.HeaderText = "Customer->Job in the expense report";
            this.ProjectName.Name = "ProjectName";
            // 
            // JobId
            // 
            this.JobId.DataPropertyName = "Guid";
            this.JobId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.JobId.HeaderText = "Job";
            this.JobId.Name = "JobId";
            // 
            // customerMapping
            // 
            this.customerMapping.Controls.Add(this.customerMapGrid);
            this.customerMapping.Description = "Map expense report entries to customer accounts.  These may be mapped from the job mapping.";
            this.customerMapping.Name = "customerMapping";
            this.customerMapping.Title = "Customer Mapping";
            // 
            // customerMapGrid
            // 
            this.customerMapGrid.AllowUserToAddRows = false;
            this.customerMapGrid.AllowUserToDeleteRows = false;
            this.customerMapGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.customerMapGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.customerMapGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.customerId});
            this.customerMapGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerMapGrid.Name = "customerMapGrid";
            this.customerMapGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.HeaderText = "Customer in the expense report";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // customerId
            // 
            this.customerId.DataPropertyName = "Guid";
            this.customerId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.customerId.HeaderText = "Customer";
            this.customerId.Name = "customerId";
            // 
            // confirmPage
            // 
            this.confirmPage.Controls.Add(this.dataGridView1);
            this.confirmPage.Description = "Review and confirm the expense lines.";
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
            this.accountIdDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.amountDataGridViewTextBoxColumn,
            this.Billable});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // timeSlipDateTimeDataGridViewTextBoxColumn
            // 
            this.timeSlipDateTimeDataGridViewTextBoxColumn.DataPropertyName = "TimeSlipDateTime";
            this.timeSlipDateTimeDataGridViewTextBoxColumn.HeaderText = "Date";
            this.timeSlipDateTimeDataGridViewTextBoxColumn.Name = "timeSlipDateTimeDataGridViewTextBoxColumn";
            // 
            // comboCustomerId
            // 
            this.comboCustomerId.DataPropertyName = "CustomerId";
            this.comboCustomerId.HeaderText = "Customer";
            this.comboCustomerId.Name = "comboCustomerId";
            // 
            // jobIdDataGridViewTextBoxColumn
            // 
            this.jobIdDataGridViewTextBoxColumn.DataPropertyName = "JobId";
            this.jobIdDataGridViewTextBoxColumn.HeaderText = "Job";
            this.jobIdDataGridViewTextBoxColumn.Name = "jobIdDataGridViewTextBoxColumn";
            // 
            // accountIdDataGridViewTextBoxColumn
            // 
            this.accountIdDataGridViewTextBoxColumn.DataPropertyName = "ItemId";
            this.accountIdDataGridViewTextBoxColumn.HeaderText = "Expense Account";
            this.accountIdDataGridViewTextBoxColumn.Name = "accountIdDataGridViewTextBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // amountDataGridViewTextBoxColumn
            // 
            this.amountDataGridViewTextBoxColumn.DataPropertyName = "Hours";
            this.amountDataGridViewTextBoxColumn.HeaderText = "Amount";
            this.amountDataGridViewTextBoxColumn.Name = "amountDataGridViewTextBoxColumn";
            // 
            // Billable
            // 
            this.Billable.DataPropertyName = "Billable";
            this.Billable.HeaderText = "Billable";
            this.Billable.Name = "Billable";
            // 
            // finishPage
            // 
            this.finishPage.Description = "Expense report import complete.";
            this.finishPage.Name = "finishPage";
            this.finishPage.Style = BSC.Controls.WizardPageStyle.Finish;
            this.finishPage.Title = "Finish";
            // 
            // ExpenseReport
            // 
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ExpenseReport";
            this.Text = "Import Expense Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExpenseReport_FormClosed);
            this.wizard1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private BSC.Controls.Wizard wizard1;
        private BSC.Controls.WizardPage welcomePage;
        private BSC.Controls.WizardPage settingsPage;
        private BSC.Controls.WizardPage employeeMapping;
        private BSC.Controls.WizardPage expenseAccountsPage;
        private BSC.Controls.WizardPage jobmappingPage;
        private BSC.Controls.WizardPage customerMapping;
        private BSC.Controls.WizardPage confirmPage;
        private BSC.Controls.WizardPage finishPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTimesheetName;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.ComboBox cmbEmployee;
        private System.Windows.Forms.Label lblFinancialAccount;
        private System.Windows.Forms.ComboBox cmbFinancialAccount;
        private System.Windows.Forms.Label lblHotel;
        private System.Windows.Forms.ComboBox cmbHotel;
        private System.Windows.Forms.Label lblTransport;
        private System.Windows.Forms.ComboBox cmbTransport;
        private System.Windows.Forms.Label lblFuel;
        private System.Windows.Forms.ComboBox cmbFuel;
        private System.Windows.Forms.Label lblMeals;
        private System.Windows.Forms.ComboBox cmbMeals;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.ComboBox cmbPhone;
        private System.Windows.Forms.Label lblEntertainment;
        private System.Windows.Forms.ComboBox cmbEntertainment;
        private System.Windows.Forms.Label lblMisc;
        private System.Windows.Forms.ComboBox cmbMisc;
        private System.Windows.Forms.DataGridView jobMapGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewComboBoxColumn JobId;
        private System.Windows.Forms.DataGridView customerMapGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn customerId;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeSlipDateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn comboCustomerId;
        private System.Windows.Forms.DataGridViewComboBoxColumn jobIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn accountIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Billable;
    }
}
