/*
 * Declares three named choices, Keep, Override and Ignore, for billable handling.
 */
namespace TimeImportAddin.BLL
{
    public enum BillableTreatment { Keep, Override, Ignore }
}
