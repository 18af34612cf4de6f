// Stand-in for the accounting program's loader (the host is not rebuilt here): opens a company
// file for a program outside the host, such as the setup's custom action.
namespace Microsoft.BusinessSolutions.SmallBusinessAccounting.Loader
{
	public interface ILoader
	{
		SbaObjects GetSbaObjects(string companyFile);
	}

	public class SbaObjects
	{
		public SbaObjects(ISmallBusinessInstance instance) { SmallBusinessInstance = instance; }
		public ISmallBusinessInstance SmallBusinessInstance { get; private set; }
	}

	public class Loader : ILoader
	{
		public SbaObjects GetSbaObjects(string companyFile)
		{
			return new SbaObjects(new Company(companyFile));
		}
	}
}
