// Stand-in for the setup program: in a real install, Windows Installer runs the custom action.
// install writes InstallPath as a setup does, puts the sample company in the Companies folder when
// it holds none, and commits RegisterAccountingAddin; uninstall runs its Uninstall.
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using CustomActions;
using Microsoft.Win32;

class SetupHost
{
	private const string pathKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Talnorio Software & Consulting, LLC\Time Import Addin";

	static int Main(string[] args)
	{
		if (args.Length != 2 || (args[0] != "install" && args[0] != "uninstall"))
		{
			Console.Error.WriteLine("usage: SetupHost install|uninstall <path of TimeImportAddin.dll>");
			return 2;
		}
		string addin = Path.GetFullPath(args[1]);
		RegisterAccountingAddin action = new RegisterAccountingAddin();
		// What an installer's /Path= parameter gives; Mono's InstallContext keeps the slash in the
		// key when it parses a command line, so the parameter is set directly.
		action.Context = new InstallContext();
		action.Context.Parameters["Path"] = addin;
		IDictionary state = new Hashtable();
		if (args[0] == "uninstall")
		{
			action.Uninstall(state);
			return 0;
		}

		Registry.SetValue(pathKey, "InstallPath", Path.GetDirectoryName(addin));
		string companies = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Small Business Accounting", "Companies");
		Directory.CreateDirectory(companies);
		if (Directory.GetFiles(companies, "*.sbc").Length == 0)
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample Company.sbc"), Path.Combine(companies, "Sample Company.sbc"));
		action.Install(state);
		action.Commit(state);
		return 0;
	}
}
