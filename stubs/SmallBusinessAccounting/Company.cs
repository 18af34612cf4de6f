// Stand-in for the accounting program's company (the host is not rebuilt here): a company file
// (.sbc) holds a DataSet written as XML with its schema; the lists read its tables, and saving a
// document or registering a driver writes its rows back into the file.
using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace Microsoft.BusinessSolutions.SmallBusinessAccounting
{
	public class Company : ISmallBusinessInstanceV2
	{
		private readonly string path;

		public Company(string path)
		{
			this.path = path;
			Data = new DataSet();
			Data.ReadXml(path, XmlReadMode.ReadSchema);
		}

		/// <summary>The company's tables, as the host's own windows read them.</summary>
		public DataSet Data { get; private set; }

		private DataRow Info { get { return Data.Tables["Company"].Rows[0]; } }

		public string Locale { get { return (string)Info["Locale"]; } }

		public DatabaseVersionInformation GetDatabaseVersionInformation()
		{
			return new DatabaseVersionInformation((int)Info["MajorVersion"]);
		}

		public RegistrationHandler RegistrationHandler { get { return new RegistrationHandler(); } }

		public EntityList JobAccounts { get { return new EntityList(this, "Jobs"); } }
		public EntityList CustomerAccounts { get { return new EntityList(this, "Customers"); } }
		public EntityList EmployeeAccounts { get { return new EntityList(this, "Employees"); } }
		public EntityList VendorAccounts { get { return new EntityList(this, "Vendors"); } }
		public EntityList ItemAccounts { get { return new EntityList(this, "Items"); } }
		public EntityList FinancialAccounts { get { return new EntityList(this, "FinancialAccounts"); } }
		public EntityList PayTypes { get { return new EntityList(this, "PayTypes"); } }
		public EntityList PaymentMethods { get { return new EntityList(this, "PaymentMethods"); } }

		public ITimeSlip CreateTimeSlip() { return new TimeSlip(this); }

		// The add-in passes false for these options; the stand-in has no such variants.
		public IVendorBill CreateVendorBill(bool option1, bool option2) { return new Bill(this, "Vendor"); }
		public IEmployeeBillV2 CreateEmployeeBill(bool option) { return new Bill(this, "Employee"); }

		internal void Write()
		{
			Data.WriteXml(path, XmlWriteMode.WriteSchema);
		}

		internal static object IdOf(IBaseMasterEntity entity)
		{
			return entity == null ? (object)DBNull.Value : entity.Guid;
		}
	}

	public class DatabaseVersionInformation
	{
		public DatabaseVersionInformation(int majorVersion) { MajorVersion = majorVersion; }
		public int MajorVersion { get; private set; }
	}

	/// <summary>Records in a company the drivers that an add-in assembly declares.</summary>
	public class RegistrationHandler
	{
		public void RegisterAssembly(Assembly assembly, ISmallBusinessInstance instance, bool replaceExisting)
		{
			Company company = (Company)instance;
			DataTable drivers = company.Data.Tables["Drivers"];
			foreach (Type type in assembly.GetTypes())
			{
				if (type.IsAbstract || !typeof(IDriverRegistrationFactoryV2).IsAssignableFrom(type))
					continue;
				IDriverRegistrationFactoryV2 factory = (IDriverRegistrationFactoryV2)Activator.CreateInstance(type, true);
				foreach (IDriverInfo info in factory.GetDriverInfos(instance))
				{
					DataRow[] existing = drivers.Select("DriverGuid = '" + info.DriverGuid + "'");
					if (existing.Length > 0 && !replaceExisting)
						continue;
					foreach (DataRow row in existing)
						row.Delete();
					drivers.Rows.Add(assembly.Location, type.FullName, info.DriverGuid, info.AddinName, info.Description);
				}
			}
			drivers.AcceptChanges();
			company.Write();
		}

		public void UnregisterAssembly(Assembly assembly, ISmallBusinessInstance instance)
		{
			Company company = (Company)instance;
			DataTable drivers = company.Data.Tables["Drivers"];
			foreach (DataRow row in drivers.Select())
			{
				if (assembly.GetType((string)row["FactoryType"]) != null)
					row.Delete();
			}
			drivers.AcceptChanges();
			company.Write();
		}
	}

	/// <summary>One of the company's lists (customers, jobs, items, ...) over its table.</summary>
	public class EntityList
	{
		private readonly Company company;
		private readonly DataTable table;

		internal EntityList(Company company, string tableName)
		{
			this.company = company;
			table = company.Data.Tables[tableName];
		}

		/// <summary>A new view of the list's table at each read.</summary>
		public DataView DataView { get { return new DataView(table); } }

		public IBaseMasterEntity GetByGuid(Guid guid)
		{
			foreach (DataRow row in table.Rows)
			{
				if ((Guid)row["Guid"] == guid)
					return new Entity(company, row);
			}
			return null;
		}

		public IBaseMasterEntity GetByDataRow(DataRow row) { return new Entity(company, row); }

		public IBaseMasterEntity GetByName(string name)
		{
			foreach (DataRow row in table.Rows)
			{
				if ((string)row["Name"] == name)
					return new Entity(company, row);
			}
			return null;
		}
	}

	/// <summary>One row of a list, read through whichever account interface the caller uses.</summary>
	internal class Entity : ICustomerAccountV2, IJobAccountV2, IEmployeeAccount, IVendorAccount, IServiceItemAccountV2, IFinancialAccount, IPayTypeV2
	{
		private readonly Company company;
		private readonly DataRow row;

		internal Entity(Company company, DataRow row)
		{
			this.company = company;
			this.row = row;
		}

		public Guid Guid { get { return (Guid)row["Guid"]; } }
		public string Name { get { return (string)row["Name"]; } }

		public DataView Jobs
		{
			get { return new DataView(company.Data.Tables["Jobs"]) { RowFilter = "Customer = '" + Guid + "'" }; }
		}

		public bool HasBeenDeleted { get { return (bool)row["HasBeenDeleted"]; } }
		public JobStatus Status { get { return (JobStatus)Enum.Parse(typeof(JobStatus), (string)row["Status"]); } }
		public ICustomerAccount Customer { get { return (ICustomerAccount)company.CustomerAccounts.GetByGuid((Guid)row["Customer"]); } }

		public IChildCollection EmployeeAddresses { get { return new ChildCollection(row["Address"], text => new Address(text)); } }
		public IChildCollection CustomerVendorAddresses { get { return new ChildCollection(row["Address"], text => new Address(text)); } }
		public IChildCollection CustomerVendorPhones { get { return new ChildCollection(row["Phone"], text => new Phone(text)); } }

		public IPaymentTerm PaymentTerm
		{
			get { return row.IsNull("PaymentTermDays") ? null : new PaymentTerm((int)row["PaymentTermDays"]); }
		}

		public bool IsPurchased { get { return (bool)row["IsPurchased"]; } }
		public AccountType AccountType { get { return (AccountType)Enum.Parse(typeof(AccountType), (string)row["AccountType"]); } }

		public FinancialAccountType FinancialAccountType
		{
			get { return (FinancialAccountType)Enum.Parse(typeof(FinancialAccountType), (string)row["FinancialAccountType"]); }
		}
	}

	/// <summary>An account's addresses or phones: the stand-in keeps at most one of each.</summary>
	internal class ChildCollection : IChildCollection
	{
		private readonly ArrayList children = new ArrayList();

		internal ChildCollection(object value, Func<string, object> create)
		{
			if (value is string)
				children.Add(create((string)value));
		}

		public int Count { get { return children.Count; } }
		public IList ChildList { get { return children; } }
	}

	internal class Address : ICustomerVendorAddress, IEmployeeAddress
	{
		internal Address(string text) { Text = text; }
		internal string Text { get; private set; }
	}

	internal class Phone : IPhoneV2
	{
		internal Phone(string number) { PhoneNumber = number; }
		public string PhoneNumber { get; private set; }
	}

	internal class PaymentTerm : IPaymentTerm
	{
		private readonly int days;
		internal PaymentTerm(int days) { this.days = days; }
		public DateTime CalculateDueDate(DateTime documentDate) { return documentDate.Date.AddDays(days); }
	}
}
