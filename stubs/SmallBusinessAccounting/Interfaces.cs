// Stand-in for the accounting program's SDK (the host is not rebuilt here): the interfaces and
// enums that the add-in and the setup's custom action call, and nothing more.
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Microsoft.BusinessSolutions.SmallBusinessAccounting
{
	public enum JobStatus { Active, Complete }
	public enum AccountType { Income, LiabilityCredit, Asset, Expense }
	public enum FinancialAccountType { BankType, OtherCurrentAset, Expense }
	public enum DocumentLineType { Item, ItemLine }
	public enum DriverType { AddInDriver }

	public interface ISmallBusinessInstance
	{
		string Locale { get; }
		DatabaseVersionInformation GetDatabaseVersionInformation();
		RegistrationHandler RegistrationHandler { get; }
	}

	public interface ISmallBusinessInstanceV2 : ISmallBusinessInstance
	{
		ITimeSlip CreateTimeSlip();
		IVendorBill CreateVendorBill(bool option1, bool option2);
		IEmployeeBillV2 CreateEmployeeBill(bool option);
		EntityList JobAccounts { get; }
		EntityList CustomerAccounts { get; }
		EntityList EmployeeAccounts { get; }
		EntityList VendorAccounts { get; }
		EntityList ItemAccounts { get; }
		EntityList FinancialAccounts { get; }
		EntityList PayTypes { get; }
		EntityList PaymentMethods { get; }
	}

	public interface IBaseMasterEntity
	{
		Guid Guid { get; }
		string Name { get; }
	}

	public interface ICustomerAccount : IBaseMasterEntity { }
	public interface ICustomerAccountV2 : ICustomerAccount { DataView Jobs { get; } }
	public interface IJobAccount : IBaseMasterEntity { }

	public interface IJobAccountV2 : IJobAccount
	{
		bool HasBeenDeleted { get; }
		JobStatus Status { get; }
		ICustomerAccount Customer { get; }
	}

	public interface IEmployeeAccount : IBaseMasterEntity { IChildCollection EmployeeAddresses { get; } }

	public interface IVendorAccount : IBaseMasterEntity
	{
		IChildCollection CustomerVendorAddresses { get; }
		IChildCollection CustomerVendorPhones { get; }
		IPaymentTerm PaymentTerm { get; }
	}

	public interface IItemAccount : IBaseMasterEntity { }
	public interface IServiceItemAccountV2 : IItemAccount { bool IsPurchased { get; } }

	public interface IFinancialAccount : IBaseMasterEntity
	{
		AccountType AccountType { get; }
		FinancialAccountType FinancialAccountType { get; }
	}

	public interface IPayType : IBaseMasterEntity { }
	public interface IPayTypeV2 : IPayType { }

	public interface IChildCollection
	{
		int Count { get; }
		IList ChildList { get; }
	}

	public interface IAddress { }
	public interface ICustomerVendorAddress : IAddress { }
	public interface IEmployeeAddress : IAddress { }
	public interface IPhoneV2 { string PhoneNumber { get; } }
	public interface IPaymentTerm { DateTime CalculateDueDate(DateTime documentDate); }

	public interface IDocument { void Save(); }

	public interface ITimeSlip : IDocument
	{
		string Comments { get; set; }
		string Description { get; set; }
		IJobAccount JobAccount { get; set; }
		ICustomerAccount CustomerAccount { get; set; }
		IEmployeeAccount EmployeeAccount { get; set; }
		IItemAccount ItemAccount { get; set; }
		IPayType PayType { get; set; }
		decimal Duration { get; set; }
		bool IsBillable { get; set; }
		DateTime StartDateTime { get; set; }
	}

	public interface IVendorBill : IDocument
	{
		IVendorAccount VendorAccount { get; set; }
		IAddress VendorAddress { get; set; }
		IAddress BillingAddress { get; set; }
		string PhoneNumber { get; set; }
		IPaymentTerm PaymentTerm { get; set; }
		DateTime DueDate { get; set; }
		IDocumentLine CreateVendorBillLine(DocumentLineType lineType);
	}

	public interface IEmployeeBillV2 : IDocument
	{
		IEmployeeAccount EmployeeAccount { get; set; }
		IEmployeeAccount Employee { get; set; }
		DateTime DueDate { get; set; }
		IFinancialAccount FinancialAccount { get; set; }
		IBaseMasterEntity PaymentMethod { get; set; }
		IAddress BillingAddress { get; set; }
		IDocumentLine CreateEmployeeBillLine(DocumentLineType lineType);
		void UpdateCheck();
	}

	public interface IDocumentLine
	{
		IJobAccount JobAccount { get; set; }
		string Description { get; set; }
		bool IsBillable { get; set; }
		decimal Quantity { get; set; }
	}

	public interface IItemLineV2 : IDocumentLine { IItemAccount LineItem { get; set; } }

	public interface IExpenseLineV2 : IDocumentLine
	{
		IFinancialAccount FinancialAccount { get; set; }
		decimal SubTotal { get; set; }
	}

	public interface IDriverInfo
	{
		string AddinName { get; }
		Type[] AppliedTypes { get; }
		string Description { get; }
		Guid DriverGuid { get; }
		string DriverInstanceTypeFullName { get; }
		DriverType DriverType { get; }
		bool IsForPayingBills { get; }
		string MethodName { get; }
		Guid OwnerGuid { get; }
	}

	public interface IDriverRegistrationFactoryV2 { ICollection GetDriverInfos(ISmallBusinessInstance instance); }

	public interface IDriverFactoryV2
	{
		ISmallBusinessApplicationOnlineBanking LoadOnlineBankingDriver(Guid driverGuid);
		IPaymentMethodDriver LoadPaymentMethodDriver(Guid driverGuid, IDocument ownerDocument);
		ISdkAddInDriver LoadSdkAddInDriver(Guid driverGuid, IBaseMasterEntity ownerEntity);
		IUIAddInDriver LoadUIAddInDriver(Guid driverGuid);
		ISbaECommerceDriverV2 LoadECommerceDriver(Guid driverGuid, ISmallBusinessInstanceV2 instance);
		IPaymentDriverV2 LoadPaymentDriver(Guid driverGuid, object contextObject, ISmallBusinessInstanceV2 instance);
		IReportAddInDriverV2 LoadReportAddInDriver(Guid driverGuid, ISmallBusinessInstanceV2 instance);
	}

	public interface IUIAddInDriver
	{
		void DoAction(string ID, IBaseMasterEntity entity, ISmallBusinessInstance instance, object formsFactory, IWin32Window owner);
		string GetXMLUIInfo();
	}

	// Driver kinds the add-in names only as return types.
	public interface ISmallBusinessApplicationOnlineBanking { }
	public interface IPaymentMethodDriver { }
	public interface ISdkAddInDriver { }
	public interface ISbaECommerceDriverV2 { }
	public interface IPaymentDriverV2 { }
	public interface IReportAddInDriverV2 { }
}
