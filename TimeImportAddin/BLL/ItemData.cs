using System;
using System.Collections;
using System.Data;

namespace TimeImportAddin.BLL
{
	/// <summary>
	/// Typed table of names read from a spreadsheet, each mapped to an accounting record's Guid
	/// (null until it is matched or picked in a mapping grid).
	/// </summary>
	public class ItemData
	{
		public class ItemListDataTable : DataTable, IEnumerable
		{
			public ItemListDataTable() : base("ItemList")
			{
				DataColumn name = Columns.Add("Name", typeof(string));
				Columns.Add("Guid", typeof(Guid));
				PrimaryKey = new DataColumn[] { name };
			}

			public ItemListRow FindByName(string Name)
			{
				return (ItemListRow)Rows.Find(Name);
			}

			public ItemListRow NewItemListRow()
			{
				return (ItemListRow)NewRow();
			}

			public void AddItemListRow(ItemListRow row)
			{
				Rows.Add(row);
			}

			public ItemListRow AddItemListRow(string Name, Guid Guid)
			{
				ItemListRow row = NewItemListRow();
				row.Name = Name;
				row.Guid = Guid;
				AddItemListRow(row);
				return row;
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(ItemListRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ItemListRow(builder);
			}
		}

		public class ItemListRow : DataRow
		{
			internal ItemListRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Name
			{
				get { return (string)this["Name"]; }
				set { this["Name"] = value; }
			}

			/// <summary>
			/// Reading a null Guid throws, as a generated typed row does; check IsGuidNull first.
			/// </summary>
			public Guid Guid
			{
				get
				{
					try
					{
						return (Guid)this["Guid"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("The value for column 'Guid' in table 'ItemList' is DBNull.", e);
					}
				}
				set { this["Guid"] = value; }
			}

			public bool IsGuidNull()
			{
				return IsNull("Guid");
			}
		}
	}
}
