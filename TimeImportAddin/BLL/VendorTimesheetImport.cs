/*
 * Turns the preview rows held by TimesheetImport into one saved vendor bill, reading the selected
 * employee Guid as a vendor account. The header takes the vendor's first address for both vendor
 * and billing address, its first phone number and its payment term. Each preview row then becomes
 * one item line carrying job, item, a dated description, the billable flag and hours as quantity.
 */
namespace TimeImportAddin.BLL
{

    using Microsoft.BusinessSolutions.SmallBusinessAccounting;
    using System;

    
    public class VendorTimesheetImport : TimesheetImport
    {
        
        public VendorTimesheetImport(SBAData sba) : 
                base(sba)
        {
        }

        
        public override void ImportTime()
        {
            try
            {
                IVendorBill document = this.data.SmallBusinessInstance.CreateVendorBill(false, false);
                // The account is fetched by employeeGuid and cast to IVendorAccount, so that Guid
                // must belong to a vendor for the header to fill.
                document.VendorAccount = (IVendorAccount)this.data.SmallBusinessInstance.VendorAccounts.GetByGuid(this.employeeGuid);
                if (document.VendorAccount.CustomerVendorAddresses.Count > 0)
                {
                    ICustomerVendorAddress address = (ICustomerVendorAddress)document.VendorAccount.CustomerVendorAddresses.ChildList[0];
                    document.VendorAddress = address;
                    document.BillingAddress = address;
                }
                if (document.VendorAccount.CustomerVendorPhones.Count > 0)
                {
                    IPhoneV2 phone = (IPhoneV2)document.VendorAccount.CustomerVendorPhones.ChildList[0];
                    document.PhoneNumber = phone.PhoneNumber;
                }
                document.PaymentTerm = document.VendorAccount.PaymentTerm;
                if (document.PaymentTerm != null)
                {
                    // The due date follows the vendor's payment term from today, falling back to
                    // today when no term is set.
                    document.DueDate = document.PaymentTerm.CalculateDueDate(System.DateTime.Now);
                }
                else
                {
                    document.DueDate = System.DateTime.Now;
                }
                // Lines follow the preview table's order, and a row without a job id gets a line
                // with no job.
                for (int rowCounter = 0; rowCounter < this.PreviewDataTable.Count; rowCounter++)
                {
                    IItemLineV2 line = (IItemLineV2)document.CreateVendorBillLine(DocumentLineType.ItemLine);
                    if (!this.PreviewDataTable[rowCounter].IsJobIdNull())
                    {
                        line.JobAccount = (IJobAccount)this.data.SmallBusinessInstance.JobAccounts.GetByGuid(this.PreviewDataTable[rowCounter].JobId);
                    }
                    // ItemId has no null check, so every preview row must have an item chosen
                    // before this runs.
                    line.LineItem = (IItemAccount)this.data.SmallBusinessInstance.ItemAccounts.GetByGuid(this.PreviewDataTable[rowCounter].ItemId);
                    line.Description = this.PreviewDataTable[rowCounter].TimeSlipDateTime.ToShortDateString() + "-" + this.PreviewDataTable[rowCounter].Description;
                    line.IsBillable = this.PreviewDataTable[rowCounter].Billable;
                    line.Quantity = this.PreviewDataTable[rowCounter].Hours;
                }
                // Lines are added to this one document and it is saved once, after the loop.
                document.Save();
            }
            catch (RequiredColumnNotFound)
            {
                throw;
            }
            catch (RequiredColumnMissingData)
            {
                throw;
            }
            catch (System.Exception Ex)
            {
                // Failures from the accounting calls are wrapped in InvalidExcelFormatException
                // too, the same way as sheet-reading errors.
                throw new InvalidExcelFormatException(Ex);
            }
        }
    }
}
