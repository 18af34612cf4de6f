using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;


using TimeImportAddin.BLL;

namespace TimeImportAddin
{
	partial class TimeImportForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeImportForm));
			this.cmbCustomers = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.wizard1 = new BSC.Controls.Wizard();
			this.mappingPage = new BSC.Controls.WizardPage();
			this.jobMapGrid = new System.Windows.Forms.DataGridView();
			this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.JobId = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.settingsPage = new BSC.Controls.WizardPage();
			this.btnFile = new System.Windows.Forms.Button();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.cmbDefaultItemType = new System.Windows.Forms.ComboBox();
			this.cmbEmployee = new System.Windows.Forms.ComboBox();
			this.importType = new BSC.Controls.WizardPage();
			this.welcomePage = new BSC.Controls.WizardPage();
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbEmployee = new System.Windows.Forms.RadioButton();
			this.rbVendor = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbIgnoreNonBillable = new System.Windows.Forms.RadioButton();
			this.rbOverrideNonBillable = new System.Windows.Forms.RadioButton();
			this.rbKeepNonBillable = new System.Windows.Forms.RadioButton();
			this.wizard1.SuspendLayout();
			this.mappingPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.jobMapGrid)).BeginInit();
			this.settingsPage.SuspendLayout();
			this.importType.SuspendLayout();
			this.confirmPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbCustomers
			// 
			this.cmbCustomers.DisplayMember = "Name";
			resources.ApplyResources(this.cmbCustomers, "cmbCustomers");
			this.cmbCustomers.Name = "cmbCustomers";
			this.cmbCustomers.ValueMember = "Guid";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// wizard1
			// 
			this.wizard1.Controls.Add(this.importType);
			this.wizard1.Controls.Add(this.settingsPage);
			this.wizard1.Controls.Add(this.welcomePage);
			this.wizard1.Controls.Add(this.finishPage);
			this.wizard1.Controls.Add(this.confirmPage);
			this.wizard1.Controls.Add(this.mappingPage);
			this.wizard1.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizard1.HeaderImage")));
			resources.ApplyResources(this.wizard1, "wizard1");
			this.wizard1.Name = "wizard1";
			this.wizard1.Pages.AddRange(new BSC.Controls.WizardPage[] {
            this.welcomePage,
            this.importType,
            this.settingsPage,
            this.mappingPage,
            this.confirmPage,
            this.finishPage});
			this.wizard1.WelcomeImage = ((System.Drawing.Image)(resources.GetObject("wizard1.WelcomeImage")));
			this.wizard1.BeforeSwitchPages += new BSC.Controls.Wizard.BeforeSwitchPagesEventHandler(this.wizard1_BeforeSwitchPages);
			// 
			// mappingPage
			// 
			this.mappingPage.Controls.Add(this.jobMapGrid);
			this.mappingPage.Controls.Add(this.label1);
			this.mappingPage.Controls.Add(this.cmbCustomers);
			this.mappingPage.Description = "Map file entries to the accounting job settings.";
			resources.ApplyResources(this.mappingPage, "mappingPage");
			this.mappingPage.Name = "mappingPage";
			this.mappingPage.Title = "Job Mapping";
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
			// settingsPage
			// 
			this.settingsPage.Controls.Add(this.btnFile);
			this.settingsPage.Controls.Add(this.txtFile);
			this.settingsPage.Controls.Add(this.label4);
			this.settingsPage.Controls.Add(this.label3);
			this.settingsPage.Controls.Add(this.lblEmployee);
			this.settingsPage.Controls.Add(this.cmbDefaultItemType);
			this.settingsPage.Controls.Add(this.cmbEmployee);
			this.settingsPage.Description = "Basic import settings for employee and file path.";
			resources.ApplyResources(this.settingsPage, "settingsPage");
			this.settingsPage.Name = "settingsPage";
			this.settingsPage.Title = "Basic Settings";
			this.settingsPage.Layout += new System.Windows.Forms.LayoutEventHandler(this.settingsPage_Layout);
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
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// lblEmployee
			// 
			resources.ApplyResources(this.lblEmployee, "lblEmployee");
			this.lblEmployee.Name = "lblEmployee";
			// 
			// cmbDefaultItemType
			// 
			this.cmbDefaultItemType.DisplayMember = "Name";
			this.cmbDefaultItemType.FormattingEnabled = true;
			resources.ApplyResources(this.cmbDefaultItemType, "cmbDefaultItemType");
			this.cmbDefaultItemType.Name = "cmbDefaultItemType";
			this.cmbDefaultItemType.ValueMember = "Guid";
			// 
			// cmbEmployee
			// 
			this.cmbEmployee.DisplayMember = "Name";
			this.cmbEmployee.FormattingEnabled = true;
			resources.ApplyResources(this.cmbEmployee, "cmbEmployee");
			this.cmbEmployee.Name = "cmbEmployee";
			this.cmbEmployee.ValueMember = "Guid";
			// 
			// importType
			// 
			this.importType.Controls.Add(this.groupBox2);
			this.importType.Controls.Add(this.groupBox1);
			this.importType.Description = "Is this a vendor or employee time report?";
			resources.ApplyResources(this.importType, "importType");
			this.importType.Name = "importType";
			this.importType.Title = "Timesheet Report Type";
			// 
			// welcomePage
			// 
			this.welcomePage.Description = "Welcome to the time import wizard";
			resources.ApplyResources(this.welcomePage, "welcomePage");
			this.welcomePage.Name = "welcomePage";
			this.welcomePage.Style = BSC.Controls.WizardPageStyle.Welcome;
			this.welcomePage.Title = "Time Import Wizard";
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
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbEmployee);
			this.groupBox1.Controls.Add(this.rbVendor);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// rbEmployee
			// 
			resources.ApplyResources(this.rbEmployee, "rbEmployee");
			this.rbEmployee.Name = "rbEmployee";
			this.rbEmployee.TabStop = true;
			this.rbEmployee.UseVisualStyleBackColor = true;
			this.rbEmployee.CheckedChanged += new System.EventHandler(this.rbEmployee_CheckedChanged);
			// 
			// rbVendor
			// 
			resources.ApplyResources(this.rbVendor, "rbVendor");
			this.rbVendor.Name = "rbVendor";
			this.rbVendor.TabStop = true;
			this.rbVendor.UseVisualStyleBackColor = true;
			this.rbVendor.CheckedChanged += new System.EventHandler(this.rbVendor_CheckedChanged);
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
			// rbIgnoreNonBillable
			// 
			resources.ApplyResources(this.rbIgnoreNonBillable, "rbIgnoreNonBillable");
			this.rbIgnoreNonBillable.Name = "rbIgnoreNonBillable";
			this.rbIgnoreNonBillable.TabStop = true;
			this.rbIgnoreNonBillable.UseVisualStyleBackColor = true;
			// 
			// rbOverrideNonBillable
			// 
			resources.ApplyResources(this.rbOverrideNonBillable, "rbOverrideNonBillable");
			this.rbOverrideNonBillable.Name = "rbOverrideNonBillable";
			this.rbOverrideNonBillable.TabStop = true;
			this.rbOverrideNonBillable.UseVisualStyleBackColor = true;
			// 
			// rbKeepNonBillable
			// 
			resources.ApplyResources(this.rbKeepNonBillable, "rbKeepNonBillable");
			this.rbKeepNonBillable.Name = "rbKeepNonBillable";
			this.rbKeepNonBillable.TabStop = true;
			this.rbKeepNonBillable.UseVisualStyleBackColor = true;
			// 
			// TimeImportForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizard1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TimeImportForm";
			this.Load += new System.EventHandler(this.TimeImportForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TimeImportForm_FormClosed);
			this.wizard1.ResumeLayout(false);
			this.mappingPage.ResumeLayout(false);
			this.mappingPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.jobMapGrid)).EndInit();
			this.settingsPage.ResumeLayout(false);
			this.settingsPage.PerformLayout();
			this.importType.ResumeLayout(false);
			this.confirmPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.ComboBox cmbCustomers;
		private System.Windows.Forms.Label label1;
		private BSC.Controls.Wizard wizard1;
		private BSC.Controls.WizardPage settingsPage;
		private System.Windows.Forms.Button btnFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblEmployee;
		private System.Windows.Forms.ComboBox cmbDefaultItemType;
		private System.Windows.Forms.ComboBox cmbEmployee;
		private BSC.Controls.WizardPage welcomePage;
		private BSC.Controls.WizardPage mappingPage;
		private BSC.Controls.WizardPage confirmPage;
		private BSC.Controls.WizardPage finishPage;
		private System.Windows.Forms.DataGridViewTextBoxColumn timeSlipDateTimeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewComboBoxColumn comboCustomerId;
		private System.Windows.Forms.DataGridViewComboBoxColumn jobIdDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewComboBoxColumn itemIdDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewComboBoxColumn payTypeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn hoursDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Billable;
		private System.Windows.Forms.DataGridView jobMapGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
		private System.Windows.Forms.DataGridViewComboBoxColumn JobId;
		private System.Windows.Forms.DataGridView dataGridView1;
		internal BLL.SBAData smallBusinessInstance;
		private BLL.QuickbooksImport _import;
		private BSC.Controls.WizardPage importType;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbEmployee;
		private System.Windows.Forms.RadioButton rbVendor;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbKeepNonBillable;
		private System.Windows.Forms.RadioButton rbOverrideNonBillable;
		private System.Windows.Forms.RadioButton rbIgnoreNonBillable;
	}
}
