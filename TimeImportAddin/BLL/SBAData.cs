/*
 * Wraps a Small Business Accounting company instance so the import can get lookup lists and write
 * time slips. The list methods return DataViews. Some are the instance's own views with a sort or
 * filter applied; others are ItemListDataTable copies that hold a display name and a Guid. The job
 * list and the financial-account list are built once and then cached in fields. AddTimeSlip turns
 * one preview row into a saved time slip by resolving each Guid through the instance's account
 * collections. MapCustomersFromJob fills in missing customer Guids by matching names against the
 * "Customer->Job" names that GetJobAccounts builds.
 */
using System;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;
using System.Data;

namespace TimeImportAddin.BLL
{
	public class SBAData
	{
		private ISmallBusinessInstanceV2 instance = null;
		/// <summary>
		/// An explicit cast to the V2 interface throws InvalidCastException when a non-null
		/// instance does not implement it.
		/// </summary>
		public SBAData(ISmallBusinessInstance v_instance)
		{
			instance = (ISmallBusinessInstanceV2)v_instance;
		}

		public ISmallBusinessInstanceV2 SmallBusinessInstance
		{
			get
			{
				return instance;
			}
		}

		public DataView MyProperty {get;set;}
		
		/// <summary>
		/// When the row has a job, the customer is taken from that job and the row's CustomerId is
		/// ignored. A row with neither a job nor a customer leaves the customer unset. Employee,
		/// item and pay type are read without a null check.
		/// </summary>
		public void AddTimeSlip(PreviewData.PreviewDataTableRow dr)
		{
			ITimeSlip ts = SmallBusinessInstance.CreateTimeSlip();

			ts.Comments = "Created by time slip import.";
			ts.Description = dr.Description;
			if(!dr.IsJobIdNull())
			{
				ts.JobAccount = (IJobAccount)SmallBusinessInstance.JobAccounts.GetByGuid(dr.JobId);
				// GetCustomerGuidbyJobGuid throws an ApplicationException when the job Guid
				// resolves to nothing.
				ts.CustomerAccount = (ICustomerAccount)SmallBusinessInstance.CustomerAccounts.GetByGuid(GetCustomerGuidbyJobGuid(dr.JobId));
			}
			else if(!dr.IsCustomerIdNull())
			{
				ts.CustomerAccount = (ICustomerAccount)SmallBusinessInstance.CustomerAccounts.GetByGuid(dr.CustomerId);
			}
			ts.EmployeeAccount = (IEmployeeAccount)SmallBusinessInstance.EmployeeAccounts.GetByGuid(dr.EmployeeId);
			ts.ItemAccount = (IItemAccount)SmallBusinessInstance.ItemAccounts.GetByGuid(dr.ItemId);
			ts.PayType = (IPayType)SmallBusinessInstance.PayTypes.GetByGuid(dr.PayType);
			ts.Duration = dr.Hours;
			ts.IsBillable = dr.Billable;
			ts.StartDateTime = dr.TimeSlipDateTime;

			((IDocument)ts).Save();
			ts = null;
		}

		/// <summary>
		/// Filled on the first GetJobAccounts call and reused afterwards, so jobs added or
		/// completed later do not show up in this list.
		/// </summary>
		private ItemData.ItemListDataTable m_jobs = null;

		public DataView GetJobAccounts()
		{
			if(m_jobs==null)
			{
				m_jobs = new ItemData.ItemListDataTable();

				DataView jobView = this.SmallBusinessInstance.JobAccounts.DataView;

				foreach(DataRowView lookup in jobView)
				{
					// The view row only supplies the Guid. The account is loaded again as
					// IJobAccountV2 so its status and customer can be read.
					IJobAccountV2 j = (IJobAccountV2)SmallBusinessInstance.JobAccounts.GetByGuid(new Guid(lookup["Guid"].ToString()));
					if(!j.HasBeenDeleted && j.Status != JobStatus.Complete)
					{
						// For example, customer "Acme" with job "Roof" gives "Acme->Roof".
						// MapCustomersFromJob splits on this same separator.
						string displayName = j.Customer.Name + "->" + j.Name;
						m_jobs.AddItemListRow(displayName, j.Guid);
					}
				}
			}

			// The sort is set again on every call, whether or not the table came from the cache.
			m_jobs.DefaultView.Sort = "Name";
			return m_jobs.DefaultView;
		}

		public DataView GetEmployeeAccounts()
		{
			DataView dv = SmallBusinessInstance.EmployeeAccounts.DataView;
			dv.ApplyDefaultSort = true;
			dv.Sort = "Name";
			return dv;
		}

		public DataView GetCustomerAccounts()
		{
			DataView dv = SmallBusinessInstance.CustomerAccounts.DataView;
			dv.Sort = "Name";
			return dv;
		}

		public DataView GetItemAccounts(bool sellOnly)
		{
			DataView dv = SmallBusinessInstance.ItemAccounts.DataView;
			ItemData.ItemListDataTable dt = new ItemData.ItemListDataTable();
			// Only service items pass this filter, which is what lets the cast to
			// IServiceItemAccountV2 below succeed.
			dv.RowFilter = "AccountType='Service Item'";
			foreach(DataRowView itemRow in dv)
			{
				IServiceItemAccountV2 si = (IServiceItemAccountV2)SmallBusinessInstance.ItemAccounts.GetByDataRow(itemRow.Row);
				// With sellOnly false every service item is listed; with it true, only items whose
				// IsPurchased flag is set are kept.
				if(si.IsPurchased || !sellOnly)
				{
					dt.AddItemListRow(si.Name, si.Guid);
				}
			}

			dt.DefaultView.Sort = "Name";
			return dt.DefaultView;
		}

		public DataView GetExpenseAccounts()
		{
			DataView dv = SmallBusinessInstance.FinancialAccounts.DataView;
			dv.RowFilter = "FinancialAccountType='Expense'";
			dv.Sort = "DisplayNumber";
			return dv;
		}

		public DataView GetJobsByCustomer(Guid customer)
		{
			ICustomerAccountV2 ca = (ICustomerAccountV2)SmallBusinessInstance.CustomerAccounts.GetByGuid(customer);
			DataView dv = ca.Jobs;
			// Adds a condition to whatever filter the customer's Jobs view already has, so that
			// completed jobs drop out.
			dv.RowFilter += "AND Status<>'Complete'";
			return dv;
		}

		public DataView GetVendorAccounts()
		{
			DataView dv = SmallBusinessInstance.VendorAccounts.DataView;
			dv.Sort = "Name";
			return dv;
		}

		public DataView GetJobsByCustomer(string customerString)
		{
			// The Guid constructor throws FormatException when the string is not a Guid.
			Guid g = new Guid(customerString);
			return GetJobsByCustomer(g);
		}

		public DataView GetPayTypes()
		{
			return SmallBusinessInstance.PayTypes.DataView;
		}

		public Guid GetCustomerGuidbyJobGuid(Guid job)
		{
			IJobAccountV2 j = (IJobAccountV2)SmallBusinessInstance.JobAccounts.GetByGuid(job);
			if(j!=null)
			{
				return j.Customer.Guid;
			}
			else
			{
				throw new ApplicationException("The indicated job could not be found in the system.");
			}
		}

		/// <summary>
		/// Built once by GetFinancialAccounts and reused on later calls.
		/// </summary>
		private ItemData.ItemListDataTable m_financialAccts = null;

		public DataView GetFinancialAccounts()
		{
			if(m_financialAccts == null)
			{
				m_financialAccts = new ItemData.ItemListDataTable();

				// Four passes over the same view list income accounts first, then liability-credit
				// accounts, then bank assets, then other current assets. The view is left
				// unsorted, so rows keep this grouped order, and accounts of any other type are
				// left out.
				DataView dv = SmallBusinessInstance.FinancialAccounts.DataView;
				foreach(DataRowView accountRow in dv)
				{
					IFinancialAccount account = (IFinancialAccount)SmallBusinessInstance.FinancialAccounts.GetByDataRow(accountRow.Row);
					if(account.AccountType == AccountType.Income)
					{
						m_financialAccts.AddItemListRow(account.Name, account.Guid);
					}
				}

				foreach(DataRowView accountRow in dv)
				{
					IFinancialAccount account = (IFinancialAccount)SmallBusinessInstance.FinancialAccounts.GetByDataRow(accountRow.Row);
					if(account.AccountType == AccountType.LiabilityCredit)
					{
						m_financialAccts.AddItemListRow(account.Name, account.Guid);
					}
				}

				foreach(DataRowView accountRow in dv)
				{
					IFinancialAccount account = (IFinancialAccount)SmallBusinessInstance.FinancialAccounts.GetByDataRow(accountRow.Row);
					if((account.AccountType == AccountType.Asset) && (account.FinancialAccountType == FinancialAccountType.BankType))
					{
						m_financialAccts.AddItemListRow(account.Name, account.Guid);
					}
				}

				foreach(DataRowView accountRow in dv)
				{
					IFinancialAccount account = (IFinancialAccount)SmallBusinessInstance.FinancialAccounts.GetByDataRow(accountRow.Row);
					if((account.AccountType == AccountType.Asset) && (account.FinancialAccountType == FinancialAccountType.OtherCurrentAset))
					{
						m_financialAccts.AddItemListRow(account.Name, account.Guid);
					}
				}
			}

			return m_financialAccts.DefaultView;
		}

		/// <summary>
		/// A name that matches no pay type falls back to the pay type named "Regular".
		/// </summary>
		public Guid GetPayTypeByName(string payName)
		{
			IPayTypeV2 pt = (IPayTypeV2)this.SmallBusinessInstance.PayTypes.GetByName(payName);
			if(pt == null)
			{
				return this.SmallBusinessInstance.PayTypes.GetByName("Regular").Guid;
			}
			else
			{
				return pt.Guid;
			}
		}

		/// <summary>
		/// Rows in customers are changed in place, and only rows that have no Guid are filled. The
		/// first job whose customer part equals the row's name wins, compared case-sensitively. For
		/// example, row "Acme" matches job "Acme-&gt;Roof" and takes that job's customer Guid.
		/// </summary>
		public void MapCustomersFromJob(ItemData.ItemListDataTable jobs, ref ItemData.ItemListDataTable customers)
		{
			foreach(ItemData.ItemListRow dr in customers)
			{
				// Check to see if this record doesn't already exist in SBA (has a guid)
				if(dr.IsGuidNull())
				{
					// loop through our jobs datatable and find the customer based on a custom naming format
					// Customer->Job
					foreach(ItemData.ItemListRow jobDr in jobs)
					{
						if(!jobDr.IsGuidNull())
						{
							
							// Element 0 is the text before the first "->", which is the customer
							// part of the display name.
							string customerName = jobDr.Name.Split(new string[1]{"->"},StringSplitOptions.None)[0];
							if(dr.Name == customerName)
							{
								dr.Guid = GetCustomerGuidbyJobGuid(jobDr.Guid);
								break;
							}
						}
					}
				}
			}
		}
	}
}
