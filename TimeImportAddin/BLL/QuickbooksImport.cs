/*
 * Reads time-slip rows from a fixed worksheet layout and turns them into a job list and preview
 * rows for import. LoadExcel runs first and registers each job name it finds in the job list.
 * LoadPreviewData then reads the same rows again and looks each job up to attach its GUID and
 * customer. Both loops stop at the first row whose first column has text, or after four rows in
 * demo mode. Any failure while reading is rethrown as an InvalidExcelFormatException.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

using System.Windows.Forms;

using Microsoft.BusinessSolutions.SmallBusinessAccounting;


namespace TimeImportAddin.BLL
{
    public class QuickbooksImport : ImportBase
    {
        /// <summary>
        /// Not set in this class; its value is copied onto every preview row as the item.
        /// </summary>
        public Guid itemGuid;
        /// <summary>
        /// Fallback customer for rows whose job entry has no GUID.
        /// </summary>
        public Guid customerGuid;

        public QuickbooksImport(SBAData sba)
            : base(sba)
        {
            // Excel cell indices are 1-based: data starts at row 7, and column 1 is left free as
            // the stop marker that both loops check.
            startRow = 7;
            dateColumn = 2;
            jobColumn = 3;
            descriptionColumn = 4;
            hoursColumn = 5;
            billableColumn = 6;
        }

        public override void LoadExcel()
        {
            base.LoadExcel();

            try
            {
                for (int r = startRow; r < Worksheet.Rows.Count; r++)
                {
                    // With startRow 7, demo mode breaks once r reaches 11, so only rows 7 to 10
                    // are read.
                    if ((TimeImportAddinClass.DemoMode && r > 3 + startRow) || (Worksheet.Rows.Cells[r, 1].Text.ToString() != ""))
                    {
                        break;
                    }

                    string job = Worksheet.Rows.Cells[r, jobColumn].Text.ToString();

                    // Only names not yet listed are added, so a job repeated in the sheet yields
                    // one entry; entries added here are given no GUID.
                    if (JobListTable.FindByName(job) == null)
                    {
                        ItemData.ItemListRow jobrow = JobListTable.NewItemListRow();
                        jobrow.Name = job;
                        JobListTable.AddItemListRow(jobrow);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InvalidExcelFormatException(ex);
            }
        }

        public override void LoadPreviewData()
        {
            base.LoadPreviewData();

            // Clearing first means a repeated call rebuilds the preview instead of appending
            // duplicates.
            PreviewDataTable.Clear();

            try
            {
                for (int r = startRow; r < Worksheet.Rows.Count; r++)
                {
                    // The same rows as LoadExcel, demo limit included.
                    if ((TimeImportAddinClass.DemoMode && r > 3 + startRow) || (Worksheet.Rows.Cells[r, 1].Text.ToString() != ""))
                    {
                        break;
                    }

                    bool billable = false;

                    // Only "yes" in any case counts as billable.
                    if (Worksheet.Rows.Cells[r, billableColumn].Text.ToString().ToUpper() == "YES")
                    {
                        billable = true;
                    }
                    else
                    {
                        billable = false;
                    }

                    // Override marks every row billable, Keep keeps non-billable rows with their
                    // flag, and under any other treatment non-billable rows are skipped.
                    if (billableTreatment == BillableTreatment.Override)
                    {
                        billable = true;
                    }

                    if (billable || billableTreatment == BillableTreatment.Keep)
                    {
                        PreviewData.PreviewDataTableRow previewdata = PreviewDataTable.NewPreviewDataTableRow();

                        previewdata.Billable = billable;

                        previewdata.Description = Worksheet.Rows.Cells[r, descriptionColumn].Text.ToString();

                        string job = Worksheet.Rows.Cells[r, jobColumn].Text.ToString();

                        // A job with a GUID supplies both the job and its customer; a job added by
                        // LoadExcel without one leaves JobId unset and falls back to customerGuid.
                        if (!JobListTable.FindByName(job).IsGuidNull())
                        {
                            previewdata.JobId = JobListTable.FindByName(job).Guid;

                            previewdata.CustomerId = data.GetCustomerGuidbyJobGuid(previewdata.JobId);
                        }
                        else
                        {
                            previewdata.CustomerId = customerGuid;
                        }

                        previewdata.EmployeeId = employeeGuid;
                        previewdata.ItemId = itemGuid;
                        previewdata.PayType = payGuid;

                        // Hours or a date that cannot be converted throws and becomes a format
                        // exception.
                        previewdata.Hours = Convert.ToDecimal(Worksheet.Rows.Cells[r, hoursColumn].Text.ToString());

                        previewdata.TimeSlipDateTime = Convert.ToDateTime(Worksheet.Rows.Cells[r, dateColumn].Text.ToString());

                        PreviewDataTable.AddPreviewDataTableRow(previewdata);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InvalidExcelFormatException(ex);
            }
        }
    }
}
