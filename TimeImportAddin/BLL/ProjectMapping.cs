/*
 * Holds a project name paired with an accounting job id kept as a string, both set by the
 * constructor; the properties exposing them are protected, so outside code can build a pair but
 * cannot read it back.
 */
namespace TimeImportAddin.BLL
{
   using Microsoft.BusinessSolutions.SmallBusinessAccounting;

    internal class ProjectMapping
    {
        
        private string _ProjectName;

        
        private string _accountingJobId;

        
        public ProjectMapping(string name, string jobid)
        {
            this._ProjectName = name;
            this._accountingJobId = jobid;
        }

        
        protected string ProjectName
        {
            get
            {
                return this._ProjectName;
            }
            set
            {
                this._ProjectName = value;
            }
        }

        
        protected string JobId
        {
            get
            {
                return this._accountingJobId;
            }
            set
            {
                this._accountingJobId = value;
            }
        }
    }
}
