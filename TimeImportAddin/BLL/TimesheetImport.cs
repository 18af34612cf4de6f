/*
 * Reads a timesheet worksheet in two passes built on ImportBase. LoadExcel walks the
 * "TimeCardData" range, reads the employee name, and fills three name-to-Guid maps: jobs keyed as
 * customer and job together, customers, and billing items. Each name is matched against account
 * views from data, and the Guid stays null where no match exists. LoadPreviewData walks the same
 * rows and turns each kept row into a preview row, resolving its ids through those maps, so
 * LoadExcel must run first. Any error other than the two required-column exceptions is rethrown as
 * InvalidExcelFormatException.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace TimeImportAddin.BLL
{
    public class TimesheetImport : ImportBase
    {
        /// <summary>
        /// Sets the sheet layout: data starts at row 8, each field has a fixed column number, and
        /// dataRanges names each of those column numbers.
        /// </summary>
        public TimesheetImport(SBAData sba) : base(sba)
        {
            startRow = 8;
            dateColumn = 1;
            jobColumn = 3;
            descriptionColumn = 2;
            hoursColumn = 9;
            billableColumn = 8;
            customerColumn = 4;
            itemColumn = 5;
            payColumn = 7;
            dataRanges[dateColumn] = "Date";
            dataRanges[jobColumn] = "Job";
            dataRanges[descriptionColumn] = "Description";
            dataRanges[hoursColumn] = "Hours";
            dataRanges[billableColumn] = "Billable";
            dataRanges[customerColumn] = "Customer";
            dataRanges[itemColumn] = "Billing_Item";
            dataRanges[payColumn] = "Pay_Type";
        }

        public override void LoadExcel()
        {
            base.LoadExcel();
            try
            {
                Range timeCardData = Worksheet.get_Range("TimeCardData", _missing);

                EmployeeName = Worksheet.get_Range("EmployeeName", _missing).Text.ToString();

                DataView JobNameDV = data.GetJobAccounts();
                DataView ItemNameDV = data.GetItemAccounts(false);
                DataView CustomerNameDV = data.GetCustomerAccounts();

                //Create Job List
                for (int rowCount = 1; rowCount < timeCardData.Rows.Count; rowCount++)
                {
                    // The loop stops below Rows.Count, so the range's last row is never read.
                    // Before that, the first date cell that is empty or reads "total" in any case
                    // ends the scan. In demo mode, row 4 ends it, so at most rows 1 to 3 are read.
                    if ((TimeImportAddinClass.DemoMode && rowCount > 3) || (GetCellText(rowCount, dateColumn).ToLower() == "total" || GetCellText(rowCount, dateColumn).ToLower() == ""))
                    {
                        break;
                    }
                    // Jobs are keyed by customer and job together; for example, customer "North"
                    // and job "Roof" give "North->Roof". The same job name under two customers
                    // therefore makes two entries.
                    string JobName = GetCellText(rowCount, customerColumn) + "->" + GetCellText(rowCount, jobColumn);
                    // Each name is added only once, and a repeat on a later row is skipped.
                    // DataView.Find searches the view's sort key and returns -1 on no match, which
                    // leaves the new row's Guid null.
                    if (JobListTable.FindByName(JobName) == null)
                    {
                        ItemData.ItemListRow loadedRow = JobListTable.NewItemListRow();
                        loadedRow.Name = JobName;
                        if (JobNameDV.Find(JobName) != -1)
                        {
                            loadedRow.Guid = (Guid)JobNameDV[JobNameDV.Find(JobName)]["Guid"];
                        }
                        JobListTable.AddItemListRow(loadedRow);
                    }

                    string CustomerName = GetCellText(rowCount, customerColumn);
                    if (CustomerMap.FindByName(CustomerName) == null)
                    {
                        ItemData.ItemListRow loadedRow = CustomerMap.NewItemListRow();
                        loadedRow.Name = CustomerName;
                        if (CustomerNameDV.Find(CustomerName) != -1)
                        {
                            loadedRow.Guid = (Guid)CustomerNameDV[CustomerNameDV.Find(CustomerName)]["Guid"];
                        }
                        CustomerMap.AddItemListRow(loadedRow);
                    }

                    string ItemName = GetCellText(rowCount, itemColumn);
                    if (ItemListMap.FindByName(ItemName) == null)
                    {
                        ItemData.ItemListRow loadedRow = ItemListMap.NewItemListRow();
                        loadedRow.Name = ItemName;
                        if (ItemNameDV.Find(ItemName) != -1)
                        {
                            loadedRow.Guid = (Guid)ItemNameDV[ItemNameDV.Find(ItemName)]["Guid"];
                        }
                        ItemListMap.AddItemListRow(loadedRow);
                    }
                }
            }
            catch (RequiredColumnNotFound)
            {
                throw;
            }
            catch (RequiredColumnMissingData)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped with the original as its inner exception. The two
                // required-column exceptions above pass through unchanged.
                throw new InvalidExcelFormatException(ex);
            }
        }

        public override void LoadPreviewData()
        {
            base.LoadPreviewData();
            // The table is cleared so that a repeated call rebuilds the preview instead of
            // appending to it.
            PreviewDataTable.Clear();
            try
            {
                Range timeCardData = Worksheet.get_Range("TimeCardData", _missing);

                for (int rowCount = 1; rowCount < timeCardData.Rows.Count; rowCount++)
                {
                    // The same rows as LoadExcel, demo limit included.
                    if ((TimeImportAddinClass.DemoMode && rowCount > 3) || (GetCellText(rowCount, dateColumn).ToLower() == "total" || GetCellText(rowCount, dateColumn).ToLower() == ""))
                    {
                        break;
                    }

                    bool Billable = false;
                    // Only a cell value of exactly "0" counts as non-billable. Any other value,
                    // including an empty one, is billable.
                    if (GetCellValue(rowCount, billableColumn) == "0")
                    {
                        Billable = false;
                    }
                    else
                    {
                        Billable = true;
                    }

                    // Override marks every row billable, so no row is dropped below.
                    if (billableTreatment == BillableTreatment.Override)
                    {
                        Billable = true;
                    }

                    // Non-billable rows are dropped unless the treatment is Keep, which keeps
                    // them with the cell's own billable flag.
                    if (Billable || (billableTreatment == BillableTreatment.Keep))
                    {
                        PreviewData.PreviewDataTableRow prow = PreviewDataTable.NewPreviewDataTableRow();
                        prow.Description = GetCellText(rowCount, descriptionColumn);
                        string JobName = GetCellText(rowCount, customerColumn) + "->" + GetCellText(rowCount, jobColumn);
                        // This relies on LoadExcel having added the name. Without it, FindByName
                        // returns null and the call throws, which ends up as
                        // InvalidExcelFormatException. A matched job takes its customer from the
                        // job, not from the customer cell. Only an unmatched job falls back to the
                        // customer map, and if both miss, CustomerId stays unset.
                        if (!JobListTable.FindByName(JobName).IsGuidNull())
                        {
                            prow.JobId = JobListTable.FindByName(JobName).Guid;
                            prow.CustomerId = data.GetCustomerGuidbyJobGuid(prow.JobId);
                        }
                        else if (!CustomerMap.FindByName(GetCellText(rowCount, customerColumn)).IsGuidNull())
                        {
                            prow.CustomerId = CustomerMap.FindByName(GetCellText(rowCount, customerColumn)).Guid;
                        }
                        prow.EmployeeId = employeeGuid;

                        // An unmatched item leaves the row's item empty, to be picked in the preview.
                        if (!ItemListMap.FindByName(GetCellText(rowCount, itemColumn)).IsGuidNull())
                        {
                            prow.ItemId = ItemListMap.FindByName(GetCellText(rowCount, itemColumn)).Guid;
                        }

                        prow.PayType = data.GetPayTypeByName(GetCellText(rowCount, payColumn));
                        // Hours and date are parsed from the cell's text. Text that does not parse
                        // throws and is rethrown as InvalidExcelFormatException.
                        prow.Hours = Convert.ToDecimal(GetCellText(rowCount, hoursColumn));
                        prow.TimeSlipDateTime = Convert.ToDateTime(GetCellText(rowCount, dateColumn));
                        // The flag is recorded as computed. Under Keep, a row whose cell is "0"
                        // stays false; under Override, every row is true.
                        prow.Billable = Billable;
                        PreviewDataTable.AddPreviewDataTableRow(prow);
                    }
                }
            }
            catch (RequiredColumnNotFound)
            {
                throw;
            }
            catch (RequiredColumnMissingData)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new InvalidExcelFormatException(ex);
            }
        }
    }
}
