/*
 * Builds one vendor bill from the preview rows of an exported timesheet, reusing ExportedTimesheet
 * for reading the sheet and replacing only the import step. The selected employee Guid is looked
 * up as a vendor account, whose first address, first phone and payment term fill the bill header.
 * Each preview row then becomes an item line, and the bill is saved once at the end. Unlike
 * VendorTimesheetImport, errors raised here are not wrapped.
 */
namespace TimeImportAddin.BLL
{
    using System;
    using Excel = Microsoft.Office.Interop.Excel;
    using Microsoft.BusinessSolutions.SmallBusinessAccounting;

    internal class VendorExportedTimesheet : ExportedTimesheet
    {
        
        public VendorExportedTimesheet(SBAData sba) : 
                base(sba)
        {
        }

        
        public override void ImportTime()
        {
            IVendorBill document = this.data.SmallBusinessInstance.CreateVendorBill(false, false);
            // employeeGuid is looked up among vendor accounts, so it has to be a vendor's Guid for
            // the header fields below to be filled.
            document.VendorAccount = (IVendorAccount)this.data.SmallBusinessInstance.VendorAccounts.GetByGuid(this.employeeGuid);
            if (document.VendorAccount.CustomerVendorAddresses.Count > 0)
            {
                // The first stored address serves as both the vendor and the billing address.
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
                // The due date is counted from today by the vendor's payment term, or is today
                // when the vendor has none.
                document.DueDate = document.PaymentTerm.CalculateDueDate(System.DateTime.Now);
            }
            else
            {
                document.DueDate = System.DateTime.Now;
            }
            for (int rowCounter = 0; rowCounter < this.PreviewDataTable.Count; rowCounter++)
            {
                IItemLineV2 line = (IItemLineV2)document.CreateVendorBillLine(DocumentLineType.ItemLine);
                if (!this.PreviewDataTable[rowCounter].IsJobIdNull())
                {
                    line.JobAccount = (IJobAccount)this.data.SmallBusinessInstance.JobAccounts.GetByGuid(this.PreviewDataTable[rowCounter].JobId);
                }
                // ItemId is read without a null check, so every preview row needs an item chosen
                // before import.
                line.LineItem = (IItemAccount)this.data.SmallBusinessInstance.ItemAccounts.GetByGuid(this.PreviewDataTable[rowCounter].ItemId);
                // Each description is the entry's short date, a dash and the sheet text, so the
                // day worked stays visible on the bill.
                line.Description = this.PreviewDataTable[rowCounter].TimeSlipDateTime.ToShortDateString() + "-" + this.PreviewDataTable[rowCounter].Description;
                line.IsBillable = this.PreviewDataTable[rowCounter].Billable;
                line.Quantity = this.PreviewDataTable[rowCounter].Hours;
            }
            // The bill is saved once, after all lines have been added.
            document.Save();
        }
    }
}
