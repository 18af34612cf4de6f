/*
 * Reads a weekly timesheet exported to Excel in a fixed layout and turns it into preview time
 * entries. The constructor fixes the layout: data rows start at row 9 and hold customer, job,
 * item, pay type, billable flag and seven daily hours columns. LoadExcel takes the employee name
 * from the header and fills three name-to-Guid maps (customer->job, customer, item) by matching
 * names against the accounting data. LoadPreviewData must run after it, since it looks every row's
 * names up in those maps while building one preview row per day with hours above zero. Both stop
 * at the first row whose column A reads total, and both report unexpected failures as an invalid
 * format.
 */
namespace TimeImportAddin.BLL
{
    using System;
    using System.Data;
    using Excel = Microsoft.Office.Interop.Excel;

    internal class ExportedTimesheet : TimesheetImport
    {
        
        public ExportedTimesheet(SBAData sba) : 
                base(sba)
        {
            // Rows above 9 are header: LoadExcel reads the employee name from row 2 and
            // LoadPreviewData reads the week's date range from row 4.
            startRow = 9;
            dateColumn = 1;
            jobColumn = 3;
            descriptionColumn = 2;
            // Column numbers are 1-based worksheet columns, and they also key dataRanges, so each
            // entry below pairs a column with a range name.
            hoursColumn = 9;
            billableColumn = 8;
            customerColumn = 4;
            itemColumn = 5;
            payColumn = 7;
            // The date column gets an empty name, and the hours name is a template whose XXX
            // LoadPreviewData replaces with the day number, so day 3 reads Col_HoursDay3.
            dataRanges[dateColumn] = "";
            dataRanges[jobColumn] = "Col_JobAccount";
            dataRanges[descriptionColumn] = "Col_Description";
            dataRanges[hoursColumn] = "Col_HoursDayXXX";
            dataRanges[billableColumn] = "Col_IsBillable";
            dataRanges[customerColumn] = "Col_CustomerAccount";
            dataRanges[itemColumn] = "Col_ItemAccount";
            dataRanges[payColumn] = "Col_PayType";
        }

        
        public override void LoadExcel()
        {
            try
            {
                // Column A is taken as a whole-column range so that each row's first cell can be
                // tested for the total marker that ends the data.
                Excel.Range firstColumn = ((Excel._Worksheet)Worksheet).get_Range("$A:$A", _missing);
                // Row 2, column A must hold text with a dash before the employee name; with no
                // dash the index fails and the error surfaces as an invalid format. Only the first
                // dash splits, so a hyphenated name stays whole.
                string weekString = ((Excel.Range)Worksheet.Rows.Cells[2, 1]).Text.ToString();
                string[] splitWeekString = weekString.Split(new string[] { "-" }, 2, StringSplitOptions.None);
                EmployeeName = splitWeekString[1].Trim();
                // The accounting job, item and customer lists are fetched once here and then
                // searched for every sheet row.
                DataView JobAccounts = data.GetJobAccounts();
                DataView ItemAccounts = data.GetItemAccounts(false);
                DataView CustomerAccounts = data.GetCustomerAccounts();
                // The bound is the row count of all of column A, so reading stops early only at a
                // row whose column A is total, compared in lower case.
                for (int rowCounter = startRow; rowCounter < firstColumn.Rows.Count; rowCounter++)
                {
                    if(((Excel.Range)firstColumn.Rows.Cells[rowCounter,1]).Text.ToString().ToLower()=="total")
                    {
                        break;
                    }

                    if (TimeImportAddinClass.DemoMode)
                    {
                        if (rowCounter>3)
                        {
                            break;
                        }
                    }

                    // Jobs are keyed by customer and job together, as in CustA->Job1, so one job
                    // name under two customers gives two entries; LoadPreviewData builds the key
                    // the same way.
                    string JobName=GetCellText(rowCounter,customerColumn)+"->"+GetCellText(rowCounter,jobColumn);
                    // Each name is added once, and later rows with the same name reuse the
                    // existing entry.
                    if(JobListTable.FindByName(JobName)==null)
                    {
                        ItemData.ItemListRow row=JobListTable.NewItemListRow();
                        row.Name=JobName;
                        // DataView.Find searches the view's sort key and returns -1 when nothing
                        // matches; the entry is then added with a null Guid, so an unmatched name
                        // is still present in the map.
                        if(JobAccounts.Find(JobName)!=-1)
                        {
                            row.Guid=(Guid)JobAccounts[JobAccounts.Find(JobName)]["Guid"];
                        }
                        JobListTable.AddItemListRow(row);
                    }
                    string CustomerName=GetCellText(rowCounter,customerColumn);
                    if(CustomerMap.FindByName(CustomerName)==null)
                    {
                        ItemData.ItemListRow row=CustomerMap.NewItemListRow();
                        row.Name=CustomerName;
                        if(CustomerAccounts.Find(CustomerName)!=-1)
                        {
                            row.Guid=(Guid)CustomerAccounts[CustomerAccounts.Find(CustomerName)]["Guid"];
                        }
                        CustomerMap.AddItemListRow(row);
                    }
                    string ItemName=GetCellText(rowCounter,itemColumn);
                    if(ItemListMap.FindByName(ItemName)==null)
                    {
                        ItemData.ItemListRow row=ItemListMap.NewItemListRow();
                        row.Name=ItemName;
                        if(ItemAccounts.Find(ItemName)!=-1)
                        {
                            row.Guid=(Guid)ItemAccounts[ItemAccounts.Find(ItemName)]["Guid"];
                        }
                        ItemListMap.AddItemListRow(row);
                    }
                }
            }
            catch (RequiredColumnNotFound)
            {
                // The two column errors are rethrown unchanged so callers still see their specific
                // types instead of the invalid-format wrapper.
                throw;
            }
            catch (RequiredColumnMissingData)
            {
                throw;
            }
            catch (Exception Ex)
            {
                // Any other failure, such as an index or conversion error while reading cells, is
                // passed to InvalidExcelFormatException.
                throw new InvalidExcelFormatException(Ex);
            }
        }

        public override void LoadPreviewData()
        {
            // Clearing first makes each call rebuild the preview from the sheet instead of
            // appending to rows from an earlier call.
            PreviewDataTable.Clear();
            try
            {
                Excel.Range firstColumn = ((Excel._Worksheet)Worksheet).get_Range("$A:$A", _missing);
                // Row 4, column A holds the week range; the text before the first "to" is parsed
                // as the date of day 1, using the current culture's date format.
                string[] dateString = ((Excel.Range)Worksheet.Rows.Cells[4, 1]).Text.ToString().Split(new string[] { "to" }, StringSplitOptions.None);
                DateTime timeSlipDate = Convert.ToDateTime(dateString[0].Trim());
                for (int rowCounter = startRow; rowCounter < firstColumn.Rows.Count; rowCounter++)
                {
                       if(((Excel.Range)firstColumn.Rows.Cells[rowCounter,1]).Text.ToString().ToLower()=="total")
                    {
                        break;
                    }

                    // The same rows as LoadExcel, demo limit included.
                    if (TimeImportAddinClass.DemoMode && rowCounter>3)
                    {
                        break;
                    }

                    bool billable = false;
                    // Only a billable cell that reads exactly 0 marks the row non-billable; any
                    // other value counts as billable.
                    if (this.GetCellValue(rowCounter, billableColumn) == "0")
                    {
                        billable = false;
                    }
                    else
                    {
                        billable = true;
                    }
                    // Override marks every row billable; Keep keeps the sheet's flag but still
                    // brings in non-billable rows. With any other setting non-billable rows are
                    // skipped.
                    if (this.billableTreatment == BillableTreatment.Override)
                    {
                        billable = true;
                    }
                    if (billable || (this.billableTreatment == BillableTreatment.Keep))
                    {
                        // Days 1 to 7 map both to the seven hours columns and to dates counted
                        // from the week's start.
                        for (int day = 1; day <= 7; day++)
                        {
                            string hoursColumnString = dataRanges[hoursColumn].Replace("XXX", day.ToString());
                            // An empty hours cell is a day not worked. A non-numeric one makes this
                            // conversion throw, which aborts the whole preview as an invalid format.
                            string hoursText = this.GetCellText(rowCounter, hoursColumnString, true);
                            decimal hours = hoursText == "" ? 0 : Convert.ToDecimal(hoursText);
                            // Each day with positive hours becomes its own preview row, so a sheet
                            // row with hours on three days yields three rows, and zero or negative
                            // hours yield none.
                            if (hours > 0)
                            {
                                PreviewData.PreviewDataTableRow newRow = PreviewDataTable.NewPreviewDataTableRow();
                                newRow.Description = this.GetCellText(rowCounter, descriptionColumn);
                                string jobName = this.GetCellText(rowCounter,customerColumn)+"->"+this.GetCellText(rowCounter,jobColumn);
                                // This lookup relies on LoadExcel having added the key; a name it
                                // never saw makes FindByName return null and this call throw,
                                // which is reported as an invalid format.
                                if (!JobListTable.FindByName(jobName).IsGuidNull())
                                {
                                    // A matched job supplies both ids, with the customer taken
                                    // from the job; only when the job is unmatched is the customer
                                    // looked up by name, and if neither matches, both ids stay
                                    // unset.
                                    newRow.JobId = JobListTable.FindByName(jobName).Guid;
                                    newRow.CustomerId = data.GetCustomerGuidbyJobGuid(newRow.JobId);
                                }
                                else if(!CustomerMap.FindByName(this.GetCellText(rowCounter,customerColumn)).IsGuidNull())
                                {
                                    newRow.CustomerId=CustomerMap.FindByName(this.GetCellText(rowCounter,customerColumn)).Guid;
                                }
                                newRow.EmployeeId = employeeGuid;
                                // An unmatched item has a null Guid and leaves the row's item
                                // empty, to be picked in the preview.
                                if (!ItemListMap.FindByName(this.GetCellText(rowCounter, itemColumn)).IsGuidNull())
                                {
                                    newRow.ItemId = ItemListMap.FindByName(this.GetCellText(rowCounter, itemColumn)).Guid;
                                }
                                newRow.PayType = data.GetPayTypeByName(this.GetCellText(rowCounter, payColumn));
                                newRow.Hours = hours;
                                // Day 1 is the start date itself, so day 3 falls two days after
                                // it.
                                newRow.TimeSlipDateTime = timeSlipDate.AddDays(day - 1);
                                // Under Override this is true even when the cell read 0; under
                                // Keep a row whose cell read 0 comes through with false.
                                newRow.Billable = billable;
                                PreviewDataTable.AddPreviewDataTableRow(newRow);
                            }
                           
                        }
                    }
                }
            }
            catch (RequiredColumnNotFound)
            {
                // Error handling is the same as in LoadExcel.
                throw;
            }
            catch (RequiredColumnMissingData)
            {
                throw;
            }
            catch (Exception Ex)
            {
                throw new InvalidExcelFormatException(Ex);
            }
        }

    }
}
