/*
 * Reads an expense-report worksheet in two passes and turns it into one employee bill in SBA.
 * LoadExcel walks the rows of the ExpenseData range and collects each distinct "Customer->Job"
 * name and customer name into JobListTable and CustomerMap, filling in the SBA Guid wherever an
 * account of exactly that name exists. LoadPreviewData walks the same rows again and adds one
 * preview row for every non-blank amount among seven category columns. ImportTime then writes
 * every preview row as a line of a single bill and saves it. LoadExcel must run before
 * LoadPreviewData, because the second pass looks up each row's names in the tables the first pass
 * filled. The category Guids, financialAccountId and employeeGuid must be set before the later
 * steps.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Windows.Forms;

using Microsoft.Office.Interop.Excel;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;



namespace TimeImportAddin.BLL
{
    /// <summary>
    /// Fixes the column layout of the expense template and adds seven amount categories to the
    /// columns that ImportBase already knows.
    /// </summary>
    class ExpenseReportImport:ImportBase
    {
        /// <summary>
        /// Column offsets passed to GetCellText and GetCellValue, one per expense category; the
        /// constructor sets them to 5 through 11.
        /// </summary>
        protected int hotelColumn;
        protected int transportColumn;
        protected int fuelColumn;
        protected int mealsColumn;
        protected int phoneColumn;
        protected int entertainmentColumn;
        protected int miscColumn;

        /// <summary>
        /// Account Guid for each category, copied into a preview row's ItemId and later looked up
        /// as that line's financial account. Each stays Guid.Empty until a caller assigns it.
        /// </summary>
        public Guid hotelGuid = Guid.Empty;
        public Guid transportGuid = Guid.Empty;
        public Guid fuelGuid = Guid.Empty;
        public Guid mealsGuid = Guid.Empty;
        public Guid phoneGuid = Guid.Empty;
        public Guid entertainmentGuid = Guid.Empty;
        public Guid miscGuid = Guid.Empty;


        /// <summary>
        /// Financial account the whole bill is assigned to in ImportTime.
        /// </summary>
        public Guid financialAccountId = Guid.Empty;
        
        public ExpenseReportImport(SBAData sba):base(sba)
        {
            // Layout of the template: date, customer, job and description come first, the seven
            // categories sit in columns 5 to 11, and the Y/N billable flag is in column 12.
            startRow = 1;
            dateColumn = 1;
            jobColumn = 3;
            descriptionColumn = 4;
            billableColumn = 12;
            customerColumn = 2;
            hotelColumn = 5;
            transportColumn = 6;
            fuelColumn = 7;
            mealsColumn = 8;
            phoneColumn = 9;
            entertainmentColumn = 10;
            miscColumn = 11;

            // Labels each used column by its offset in dataRanges.
            dataRanges[dateColumn] = "Date";
            dataRanges[jobColumn] = "Job";
            dataRanges[descriptionColumn] = "Description";
            // hoursColumn is not assigned in this constructor, so this entry uses whatever value
            // the base class gave it.
            dataRanges[hoursColumn] = "Hours";
            dataRanges[billableColumn] = "Billable";
            dataRanges[customerColumn] = "Customer";
            dataRanges[hotelColumn] = "Hotel";
            dataRanges[transportColumn] = "Transport";
            dataRanges[fuelColumn] = "Fuel";
            dataRanges[mealsColumn] = "Meals";
            dataRanges[phoneColumn] = "Phone";
            dataRanges[entertainmentColumn] = "Entertainment";
            dataRanges[miscColumn] = "Misc.";
        }

        /// <summary>
        /// The LoadExcel method loads the jobs and employees from the spreadsheet
        /// and adds them to the JobMap list.
        /// Later the user can map these jobs to actual jobs in SBA
        /// </summary>
        public override void LoadExcel()
        {
            // Runs the base class load before the named ranges are read from Worksheet.
            base.LoadExcel();
            try
            {
                // The workbook must define the named ranges "ExpenseData" and "EmployeeName". If
                // either is missing, get_Range throws, and the general catch below wraps that in
                // InvalidExcelFormatException.
                Range expenseData = Worksheet.get_Range("ExpenseData", _missing);
                EmployeeName = Worksheet.get_Range("EmployeeName", _missing).Text.ToString();

                //load the list of jobs from the timesheet into the datatable
                DataView jobview = data.GetJobAccounts();
                //get the list of item accounts
                data.GetItemAccounts(false);
                //get the customer list
                DataView customerview = data.GetCustomerAccounts();



                // Because the test is row < Rows.Count, the last row of the range is never read.
                // For example, a 20-row range with startRow 1 reads rows 1 to 19. In demo mode
                // only rows 1 to 3 are read.
                for (int row = startRow; row < expenseData.Rows.Count; row++)
                {
                    //in demo mode only do a few rows.
                    if (TimeImportAddinClass.DemoMode && row > 3)
                        break;
                    //hit the end of the data
                    if (GetCellText(row, dateColumn).ToLower() == "total" || 
                        GetCellText(row, dateColumn).ToLower() == "")
                    {
                        break;
                    }

                    //load the job data into the joblist
                    // Jobs are keyed as "Customer->Job", for example "Acme->Audit". The same job
                    // name under two customers therefore gives two separate entries.
                    string jobName = GetCellText(row, customerColumn) +
                        "->" + GetCellText(row, jobColumn);
                    // Only the first row with a given name adds an entry, so JobListTable holds
                    // each name once.
                    if (JobListTable.FindByName(jobName) == null)
                    {
                        ItemData.ItemListRow job = JobListTable.NewItemListRow();
                        job.Name = jobName;
                        
                        // DataView.Find searches on the view's sort key, so this match depends on
                        // GetJobAccounts returning a view sorted by job name. Where no SBA job
                        // carries the exact composite name, the Guid is left unset and shows up as
                        // IsGuidNull later.
                        if (jobview.Find(jobName) != -1)
                        {
                            job.Guid = (Guid)jobview[jobview.Find(jobName)]["Guid"];
                        }
                        JobListTable.AddItemListRow(job);
                    }

                    //load the customer data
                    string customerName = GetCellText(row, customerColumn);
                    // Customers are keyed by the bare customer cell text, separately from the
                    // composite job key.
                    if (CustomerMap.FindByName(customerName) == null)
                    {
                        ItemData.ItemListRow customer = CustomerMap.NewItemListRow();
                        customer.Name = customerName;
                        if (customerview.Find(customerName) != -1)
                        {
                            // Same name lookup as for jobs, against the sorted customer view.
                            customer.Guid = (Guid)customerview[customerview.Find(customerName)]["Guid"];
                        }
                        CustomerMap.AddItemListRow(customer);
                    }                    

                }
            }
            catch (RequiredColumnNotFound)
            { throw; }
            catch (RequiredColumnMissingData)
            { throw; }
            catch (Exception ex)
            { throw new InvalidExcelFormatException(ex); }
        
        }

        /// <summary>
        /// The LoadPreviewData method loads the time data from the spreadsheet
        /// and populates the PreviewData table for display to the user
        /// </summary>
        public override void LoadPreviewData()
        {
            base.LoadPreviewData();
            try
            {
                //clear the preview datatable
                PreviewDataTable.Clear();

                Range expenseData = Worksheet.get_Range("ExpenseData", _missing);
                // The loop bounds, the demo limit and the end-of-data test must stay in step with
                // LoadExcel, so both methods read the same rows.
                for (int row = startRow; row < expenseData.Rows.Count; row++)
                {
                    //in demo mode only do a few rows.
                    if (TimeImportAddinClass.DemoMode && row > 3)
                        break;
                    //hit the end of the data
                    if (GetCellText(row, dateColumn).ToLower() == "total" ||
                        GetCellText(row, dateColumn).ToLower() == "")
                    {
                        break;
                    }

                    // Ids that stay Guid.Empty mean no mapping was found; they are still written
                    // to the preview row.
                    Guid jobId = Guid.Empty;
                    Guid customerId = Guid.Empty;
                    bool billable = false;


                    string jobName = GetCellText(row, customerColumn) + "->" +
                        GetCellText(row, jobColumn);

                    //load job
                    if (!JobListTable.FindByName(jobName).IsGuidNull())
                    {
                        jobId = JobListTable.FindByName(jobName).Guid;
                        customerId = data.GetCustomerGuidbyJobGuid(jobId);
                    }
                    else if (!CustomerMap.FindByName(GetCellText(row, customerColumn)).IsGuidNull())
                    {
                        customerId = CustomerMap.FindByName(GetCellText(row, customerColumn)).Guid;
                    }

                    //load description
                    string description = GetCellText(row, descriptionColumn);

                    //load the date
                    DateTime date = Convert.ToDateTime(GetCellText(row, dateColumn));

                    // Only "Y" or "YES", in any case, marks the row billable; anything else,
                    // including a blank cell, is not billable.
                    if (GetCellText(row, billableColumn).ToUpper() == "Y" || GetCellText(row, billableColumn).ToUpper() == "YES")
                        billable = true;
                    else
                        billable = false;

                    //first check if the expense report contains these accounts:

                    //hotel
                    if (GetCellText(row, hotelColumn).Trim() != "" )
                    {
                            PreviewData.PreviewDataTableRow expenseRow = PreviewDataTable.NewPreviewDataTableRow();

                            expenseRow.Description = description;
                            expenseRow.JobId = jobId;
                            expenseRow.CustomerId = customerId;

                            // employeeGuid is inherited state and must be set before this runs; it
                            // is also the employee the bill is raised for in ImportTime.
                            expenseRow.EmployeeId = employeeGuid;

                            expenseRow.ItemId = hotelGuid;

                            // The amount goes into the Hours column; ImportTime reads it back as
                            // the line's SubTotal. A value Convert.ToDecimal cannot convert throws
                            // and is reported as InvalidExcelFormatException.
                            expenseRow.Hours = Convert.ToDecimal(GetCellValue(row, hotelColumn));
                            expenseRow.TimeSlipDateTime = date;
                            expenseRow.Billable = billable;

                            PreviewDataTable.AddPreviewDataTableRow(expenseRow);
                    }

                    //transport
                    if (GetCellText(row, transportColumn).Trim() != "")
                    {
                        PreviewData.PreviewDataTableRow expenseRow = PreviewDataTable.NewPreviewDataTableRow();

                        expenseRow.Description = description;
                        expenseRow.JobId = jobId;
                        expenseRow.CustomerId = customerId;

                        expenseRow.EmployeeId = employeeGuid;

                        expenseRow.ItemId = transportGuid;

                        expenseRow.Hours = Convert.ToDecimal(GetCellValue(row, transportColumn));
                        expenseRow.TimeSlipDateTime = date;
                        expenseRow.Billable = billable;
                        PreviewDataTable.AddPreviewDataTableRow(expenseRow);
                    }

                    //Fuel
                    if (GetCellText(row, fuelColumn).Trim() != "")
                    {
                        PreviewData.PreviewDataTableRow expenseRow = PreviewDataTable.NewPreviewDataTableRow();

                        expenseRow.Description = description;
                        expenseRow.JobId = jobId;
                        expenseRow.CustomerId = customerId;

                        expenseRow.EmployeeId = employeeGuid;

                        expenseRow.ItemId = fuelGuid;

                        expenseRow.Hours = Convert.ToDecimal(GetCellValue(row, fuelColumn));
                        expenseRow.Billable = billable;
                        expenseRow.TimeSlipDateTime = date;
                        PreviewDataTable.AddPreviewDataTableRow(expenseRow);
                    }

                    //meals
                    if (GetCellText(row, mealsColumn).Trim() != "")
                    {
                        PreviewData.PreviewDataTableRow expenseRow = PreviewDataTable.NewPreviewDataTableRow();

                        expenseRow.Description = description;
                        expenseRow.JobId = jobId;
                        expenseRow.CustomerId = customerId;

                        expenseRow.EmployeeId = employeeGuid;

                        expenseRow.ItemId = mealsGuid;

                        expenseRow.Hours = Convert.ToDecimal(GetCellValue(row, mealsColumn));
                        expenseRow.TimeSlipDateTime = date;
                        expenseRow.Billable = billable;
                        PreviewDataTable.AddPreviewDataTableRow(expenseRow);
                    }

                    //telephone
                    if (GetCellText(row, phoneColumn).Trim() != "")
                    {
                        PreviewData.PreviewDataTableRow expenseRow = PreviewDataTable.NewPreviewDataTableRow();

                        expenseRow.Description = description;
                        expenseRow.JobId = jobId;
                        expenseRow.CustomerId = customerId;

                        expenseRow.EmployeeId = employeeGuid;

                        expenseRow.ItemId = phoneGuid;

                        expenseRow.Hours = Convert.ToDecimal(GetCellValue(row, phoneColumn));
                        expenseRow.TimeSlipDateTime = date;
                        expenseRow.Billable = billable;
                        PreviewDataTable.AddPreviewDataTableRow(expenseRow);
                    }

                    //Entertainment
                    if (GetCellText(row, entertainmentColumn).Trim() != "")
                    {
                        PreviewData.PreviewDataTableRow expenseRow = PreviewDataTable.NewPreviewDataTableRow();

                        expenseRow.Description = description;
                        expenseRow.JobId = jobId;
                        expenseRow.CustomerId = customerId;

                        expenseRow.EmployeeId = employeeGuid;

                        expenseRow.ItemId = entertainmentGuid;

                        expenseRow.Hours = Convert.ToDecimal(GetCellValue(row, entertainmentColumn));
                        expenseRow.TimeSlipDateTime = date;
                        expenseRow.Billable = billable;
                        PreviewDataTable.AddPreviewDataTableRow(expenseRow);
                    }

                    //misc
                    if (GetCellText(row, miscColumn).Trim() != "")
                    {
                        PreviewData.PreviewDataTableRow expenseRow = PreviewDataTable.NewPreviewDataTableRow();

                        expenseRow.Description = description;
                        expenseRow.JobId = jobId;
                        expenseRow.CustomerId = customerId;

                        expenseRow.EmployeeId = employeeGuid;

                        expenseRow.ItemId = miscGuid;

                        expenseRow.Hours = Convert.ToDecimal(GetCellValue(row, miscColumn));
                        expenseRow.TimeSlipDateTime = date;
                        expenseRow.Billable = billable;
                        PreviewDataTable.AddPreviewDataTableRow(expenseRow);
                    }

                }
            }
            catch (RequiredColumnNotFound)
            { throw; }
            catch (RequiredColumnMissingData)
            { throw; }
            catch (Exception ex)
            { throw new InvalidExcelFormatException(ex); }

        }

        /// <summary>
        /// Builds one employee bill for employeeGuid out of all current preview rows and saves it.
        /// Errors are shown in a message box rather than thrown, so the caller receives no signal
        /// that the import failed.
        /// </summary>
        public override void ImportTime()
        {
            try
            {
                //now we create an expense report.
                IEmployeeBillV2 expenseDoc = data.SmallBusinessInstance.CreateEmployeeBill(false);
                // The employee account serves as both EmployeeAccount and Employee on the bill.
                expenseDoc.EmployeeAccount =
                    (IEmployeeAccount)data.SmallBusinessInstance.EmployeeAccounts.GetByGuid(employeeGuid);

                expenseDoc.Employee = expenseDoc.EmployeeAccount;
                // Due 30 days from the moment of import, including the current time of day.
                expenseDoc.DueDate = DateTime.Now.AddDays(30);
                expenseDoc.FinancialAccount =
                    (IFinancialAccount)data.SmallBusinessInstance.FinancialAccounts.GetByGuid(financialAccountId);
                // The payment method is looked up by the fixed name "Check", so a payment method
                // of exactly that name must exist in the company data.
                expenseDoc.PaymentMethod =
                    data.SmallBusinessInstance.PaymentMethods.GetByName("Check");

                //billing address
                if (expenseDoc.Employee.EmployeeAddresses.Count > 0)
                {
                    IEmployeeAddress supAddr = (IEmployeeAddress)expenseDoc.Employee.EmployeeAddresses.ChildList[0];
                    expenseDoc.BillingAddress = supAddr;
                }


                //items
                for (int i = 0; i < this.PreviewDataTable.Count; i++)        
                {

                    IExpenseLineV2 line =
                        (IExpenseLineV2)expenseDoc.CreateEmployeeBillLine(DocumentLineType.Item);

                    // A job account is attached only when the row has a JobId.
                    if (!PreviewDataTable[i].IsJobIdNull())
                    {
                        line.JobAccount =
                            (IJobAccount)data.SmallBusinessInstance.JobAccounts.GetByGuid(PreviewDataTable[i].JobId);
                    }
                    line.Description = PreviewDataTable[i].Description;
                    // ItemId, the category Guid, is looked up as a financial account, so the
                    // category Guid fields must hold financial account Guids.
                    line.FinancialAccount =
                        (IFinancialAccount)data.SmallBusinessInstance.FinancialAccounts.GetByGuid(PreviewDataTable[i].ItemId);
                    line.IsBillable = PreviewDataTable[i].Billable;
                    // Quantity 1 with SubTotal equal to the amount makes each line total equal to
                    // the cell. For example, Meals 42.50 gives a line of 1 × 42.50.
                    line.Quantity = 1;
                    line.SubTotal = PreviewDataTable[i].Hours;                   
                }

                // UpdateCheck is called only after the bill with all its lines has been saved.
                expenseDoc.Save();
                expenseDoc.UpdateCheck();
               
            }
            catch (Exception ex)
            {
                // Any failure, whether a lookup, a cast or the save, ends here; only the message
                // text is shown.
                MessageBox.Show(ex.Message);
            }
        }

    }
}
