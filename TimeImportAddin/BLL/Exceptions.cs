/*
 * Defines three exception types for an Excel import that fails: the file has the wrong format
 * overall, a required column is absent, or a required column has no data. Each type derives from
 * ApplicationException and sets a fixed message, adding the column name where there is one. Every
 * type has a second constructor that also keeps the exception that caused it.
 */
using System;

namespace TimeImportAddin.BLL
{
	class InvalidExcelFormatException : ApplicationException
	{
		public InvalidExcelFormatException()
			: base("The Excel file is not in the correct format.")
		{
		}

		public InvalidExcelFormatException(Exception innerException)
			: base("The Excel file is not in the correct format.",innerException)
		{
		}

	}

	class RequiredColumnNotFound : ApplicationException
	{
		public RequiredColumnNotFound(string missingColumn)
			: base("A required column is missing: " + missingColumn)
		{
		}

		public RequiredColumnNotFound(string missingColumn, Exception innerException)
			: base("A required column is missing: " + missingColumn, innerException)
		{
		}

	}

	class RequiredColumnMissingData : ApplicationException
	{
		public RequiredColumnMissingData(string missingColumn)
			: base("A required column has no data: " + missingColumn)
		{
		}
		public RequiredColumnMissingData(string missingColumn, Exception innerException)
			: base("A required column has no data: " + missingColumn, innerException)
		{
		}

	}
}
