/*
 * Turns the preview rows built by QuickbooksImport into a single vendor bill, using employeeGuid
 * as the vendor account's GUID. The bill takes the vendor's first address and first phone and its
 * payment term, then gets one item line per preview row before one Save. Missing-column exceptions
 * pass through unchanged, while any other failure is wrapped as InvalidExcelFormatException.
 */
using System;

using Microsoft.BusinessSolutions.SmallBusinessAccounting;
using Excel = Microsoft.Office.Interop.Excel;

namespace TimeImportAddin.BLL
{
    public class VendorQuickbooksImport : QuickbooksImport
    {
        public VendorQuickbooksImport(SBAData sba)
            : base(sba)
        {

        }

        public override void ImportTime()
        {
            try
            {
                IVendorBill bill = data.SmallBusinessInstance.CreateVendorBill(false, false);

                bill.VendorAccount = (IVendorAccount)data.SmallBusinessInstance.VendorAccounts.GetByGuid(employeeGuid);

                // Only the first address is used when the vendor has several; with none, both
                // address fields are left unset here.
                if (bill.VendorAccount.CustomerVendorAddresses.Count > 0)
                {
                    ICustomerVendorAddress address = (ICustomerVendorAddress)bill.VendorAccount.CustomerVendorAddresses.ChildList[0];
                    bill.VendorAddress = address;
                    bill.BillingAddress = address; // copy the vendor address to the billing address
                }

                if (bill.VendorAccount.CustomerVendorPhones.Count > 0)
                {
                    IPhoneV2 phone = (IPhoneV2)bill.VendorAccount.CustomerVendorPhones.ChildList[0];
                    bill.PhoneNumber = phone.PhoneNumber;
                }

                bill.PaymentTerm = bill.VendorAccount.PaymentTerm;

                // Without a payment term the bill is due on the day of import.
                if (bill.PaymentTerm != null)
                {
                    bill.DueDate = bill.PaymentTerm.CalculateDueDate(DateTime.Now);
                }
                else
                {
                    bill.DueDate = DateTime.Now;
                }

                for (int i = 0; i < PreviewDataTable.Count; i++)
                {
                    IItemLineV2 line = (IItemLineV2)bill.CreateVendorBillLine(DocumentLineType.ItemLine);

                    // load job account based on guid
                    if (!PreviewDataTable[i].IsJobIdNull())
                    {
                        // Rows without a job leave the line's job account unset.
                        line.JobAccount = (IJobAccount)data.SmallBusinessInstance.JobAccounts.GetByGuid(PreviewDataTable[i].JobId);
                    }

                    line.LineItem = (IItemAccount)data.SmallBusinessInstance.ItemAccounts.GetByGuid(PreviewDataTable[i].ItemId);

                    // A slip with description Setup becomes the short date in the current culture,
                    // a dash, then Setup.
                    line.Description = PreviewDataTable[i].TimeSlipDateTime.ToShortDateString() + "-" + PreviewDataTable[i].Description;

                    // The flag already reflects the billable treatment applied when the preview
                    // was built.
                    line.IsBillable = PreviewDataTable[i].Billable;

                    line.Quantity = PreviewDataTable[i].Hours;
                }

                // Save runs once, after every line has been created, so all rows land on the one
                // bill.
                bill.Save();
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
