/*
 * A typed DataTable of pending entries: the constructor fixes nine columns, and Count and the
 * indexer give typed access to rows. The NewRowFromBuilder override makes every row a
 * PreviewDataTableRow, so the casts hold. A row is made with NewPreviewDataTableRow, filled
 * through its typed properties and then added with AddPreviewDataTableRow; until it is added it
 * stays detached and is not counted.
 */
using System;
using System.Data;

namespace TimeImportAddin.BLL
{
	/// <summary>
	/// Typed table of the entries an import is about to write, shown on the confirm page; the
	/// grids bind its column names.
	/// </summary>
	public class PreviewData
	{
		public class PreviewDataTableDataTable : DataTable
		{
			public PreviewDataTableDataTable() : base("PreviewDataTable")
			{
				// These names are the strings the row properties index by, so a rename must change
				// both.
				Columns.Add("TimeSlipDateTime", typeof(DateTime));
				Columns.Add("CustomerId", typeof(Guid));
				Columns.Add("JobId", typeof(Guid));
				Columns.Add("ItemId", typeof(Guid));
				Columns.Add("Description", typeof(string));
				Columns.Add("PayType", typeof(Guid));
				Columns.Add("Hours", typeof(decimal));
				Columns.Add("Billable", typeof(bool));
				Columns.Add("EmployeeId", typeof(Guid));
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			/// <summary>
			/// Throws IndexOutOfRangeException for an index outside 0 to Count-1.
			/// </summary>
			public PreviewDataTableRow this[int index]
			{
				get { return (PreviewDataTableRow)Rows[index]; }
			}

			public PreviewDataTableRow NewPreviewDataTableRow()
			{
				// NewRow calls NewRowFromBuilder, so this cast succeeds; the returned row is
				// detached until it is added.
				return (PreviewDataTableRow)NewRow();
			}

			public void AddPreviewDataTableRow(PreviewDataTableRow row)
			{
				Rows.Add(row);
			}

			protected override Type GetRowType()
			{
				return typeof(PreviewDataTableRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PreviewDataTableRow(builder);
			}
		}

		public class PreviewDataTableRow : DataRow
		{
			internal PreviewDataTableRow(DataRowBuilder builder) : base(builder)
			{
			}

			public DateTime TimeSlipDateTime
			{
				get { return (DateTime)this["TimeSlipDateTime"]; }
				set { this["TimeSlipDateTime"] = value; }
			}

			/// <summary>
			/// As with every getter here, a DBNull value makes the cast throw InvalidCastException,
			/// so test IsCustomerIdNull first.
			/// </summary>
			public Guid CustomerId
			{
				get { return (Guid)this["CustomerId"]; }
				set { this["CustomerId"] = value; }
			}

			public Guid JobId
			{
				get { return (Guid)this["JobId"]; }
				set { this["JobId"] = value; }
			}

			public Guid ItemId
			{
				get { return (Guid)this["ItemId"]; }
				set { this["ItemId"] = value; }
			}

			public string Description
			{
				get { return (string)this["Description"]; }
				set { this["Description"] = value; }
			}

			public Guid PayType
			{
				get { return (Guid)this["PayType"]; }
				set { this["PayType"] = value; }
			}

			public decimal Hours
			{
				get { return (decimal)this["Hours"]; }
				set { this["Hours"] = value; }
			}

			public bool Billable
			{
				get { return (bool)this["Billable"]; }
				set { this["Billable"] = value; }
			}

			public Guid EmployeeId
			{
				get { return (Guid)this["EmployeeId"]; }
				set { this["EmployeeId"] = value; }
			}

			public bool IsCustomerIdNull()
			{
				return IsNull("CustomerId");
			}

			/// <summary>
			/// Check this before reading JobId, whose getter throws on DBNull.
			/// </summary>
			public bool IsJobIdNull()
			{
				return IsNull("JobId");
			}
		}
	}
}
