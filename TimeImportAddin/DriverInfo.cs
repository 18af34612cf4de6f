/*
 * Holds the values that describe one add-in driver and exposes them through the accounting SDK's
 * IDriverInfo interface. The constructor copies its nine arguments into private fields, and each
 * read-only property returns one of them unchanged. No value is checked or transformed. The
 * AppliedTypes array is stored by reference, so later changes to the caller's array show through
 * the property.
 */
using System;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;

namespace TimeImportAddin
{
	public class DriverInfo : IDriverInfo
	{
		private string instAddInName;
		private Type[] instAppliedTypes;
		private string instDescription;
		private Guid instDriverGuid;
		private string instDriverTypeFullName;
		private Guid instOwnerGuid;
		private DriverType instDriverType;
		private string instMethodName;
		private bool instIsForPayingBills;

		/// <summary>
		/// The parameters come in a different order from the fields and properties; for example,
		/// driverType is third and methodName is last, so positional callers must follow this
		/// signature.
		/// </summary>
		public DriverInfo(string addInName, string description, DriverType driverType, Guid driverGuid, string driverInstanceTypeFullName, Guid ownerGuid, Type[] appliedTypes, bool isForPayingBills, string methodName)
		{
			this.instAddInName = addInName;
			this.instDescription = description;
			this.instDriverType = driverType;
			this.instDriverGuid = driverGuid;
			this.instDriverTypeFullName = driverInstanceTypeFullName;
			this.instOwnerGuid = ownerGuid;
			this.instAppliedTypes = appliedTypes;
			this.instIsForPayingBills = isForPayingBills;
			this.instMethodName = methodName;
		}

		public string AddinName
		{
			get { return instAddInName; }
		}

		public Type[] AppliedTypes
		{
			get { return instAppliedTypes; }
		}

		public string Description
		{
			get { return instDescription; }
		}

		public Guid DriverGuid
		{
			get { return instDriverGuid; }
		}

		public string DriverInstanceTypeFullName
		{
			get { return instDriverTypeFullName; }
		}

		public DriverType DriverType
		{
			get { return this.instDriverType; }
		}

		public bool IsForPayingBills
		{
			get { return instIsForPayingBills; }
		}

		public string MethodName
		{
			get { return instMethodName; }
		}

		public Guid OwnerGuid
		{
			get { return instOwnerGuid; }
		}
	}
}
