// Stand-in for the accounting program's documents (the host is not rebuilt here): saving one
// writes its rows into the company's tables and the company file.
using System;
using System.Collections.Generic;
using System.Data;

namespace Microsoft.BusinessSolutions.SmallBusinessAccounting
{
	internal class TimeSlip : ITimeSlip
	{
		private readonly Company company;

		internal TimeSlip(Company company) { this.company = company; }

		public string Comments { get; set; }
		public string Description { get; set; }
		public IJobAccount JobAccount { get; set; }
		public ICustomerAccount CustomerAccount { get; set; }
		public IEmployeeAccount EmployeeAccount { get; set; }
		public IItemAccount ItemAccount { get; set; }
		public IPayType PayType { get; set; }
		public decimal Duration { get; set; }
		public bool IsBillable { get; set; }
		public DateTime StartDateTime { get; set; }

		public void Save()
		{
			company.Data.Tables["TimeSlips"].Rows.Add(Guid.NewGuid(), StartDateTime, Company.IdOf(EmployeeAccount),
				Company.IdOf(CustomerAccount), Company.IdOf(JobAccount), Company.IdOf(ItemAccount), Company.IdOf(PayType),
				Duration, IsBillable, Description, Comments);
			company.Write();
		}
	}

	/// <summary>A vendor bill or an employee bill, with its lines.</summary>
	internal class Bill : IVendorBill, IEmployeeBillV2
	{
		private readonly Company company;
		private readonly string kind;
		private readonly List<Line> lines = new List<Line>();
		private DataRow saved;

		internal Bill(Company company, string kind)
		{
			this.company = company;
			this.kind = kind;
		}

		public IVendorAccount VendorAccount { get; set; }
		public IEmployeeAccount EmployeeAccount { get; set; }
		public IEmployeeAccount Employee { get; set; }
		public IAddress VendorAddress { get; set; }
		public IAddress BillingAddress { get; set; }
		public string PhoneNumber { get; set; }
		public IPaymentTerm PaymentTerm { get; set; }
		public DateTime DueDate { get; set; }
		public IFinancialAccount FinancialAccount { get; set; }
		public IBaseMasterEntity PaymentMethod { get; set; }

		public IDocumentLine CreateVendorBillLine(DocumentLineType lineType) { return AddLine(); }
		public IDocumentLine CreateEmployeeBillLine(DocumentLineType lineType) { return AddLine(); }

		private Line AddLine()
		{
			Line line = new Line();
			lines.Add(line);
			return line;
		}

		public void Save()
		{
			DataTable bills = company.Data.Tables["Bills"];
			DataTable billLines = company.Data.Tables["BillLines"];
			if (saved != null)
			{
				foreach (DataRow old in billLines.Select("Bill = '" + saved["Guid"] + "'"))
					old.Delete();
				saved.Delete();
			}
			Guid id = Guid.NewGuid();
			object account = Company.IdOf(kind == "Vendor" ? (IBaseMasterEntity)VendorAccount : EmployeeAccount);
			saved = bills.Rows.Add(id, kind, account, TextOf(VendorAddress), TextOf(BillingAddress), PhoneNumber, DueDate,
				Company.IdOf(FinancialAccount), Company.IdOf(PaymentMethod), DBNull.Value);
			foreach (Line line in lines)
			{
				billLines.Rows.Add(id, Company.IdOf(line.JobAccount), Company.IdOf(line.LineItem), Company.IdOf(line.FinancialAccount),
					line.Description, line.IsBillable, line.Quantity, line.SubTotal);
			}
			company.Data.AcceptChanges();
			company.Write();
		}

		/// <summary>Sets the amount of the check that pays the saved bill to the sum of its lines.</summary>
		public void UpdateCheck()
		{
			if (saved == null)
				throw new InvalidOperationException("The bill must be saved before its check is updated.");
			decimal total = 0;
			foreach (Line line in lines)
				total += line.SubTotal;
			saved["Check"] = total;
			company.Write();
		}

		private static object TextOf(IAddress address)
		{
			Address known = address as Address;
			return known == null ? (object)DBNull.Value : known.Text;
		}
	}

	internal class Line : IItemLineV2, IExpenseLineV2
	{
		public IJobAccount JobAccount { get; set; }
		public IItemAccount LineItem { get; set; }
		public IFinancialAccount FinancialAccount { get; set; }
		public string Description { get; set; }
		public bool IsBillable { get; set; }
		public decimal Quantity { get; set; }
		public decimal SubTotal { get; set; }
	}
}
