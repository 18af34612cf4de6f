/*
 * Tests the add-in end to end and in process. The end-to-end test runs the built setup and
 * accounting host stubs as Mono processes inside a private home folder, then either reads a host's
 * first output line or polls for its window by title. It needs mono, xdotool and a display, and
 * the stub hosts and the add-in built in the same build subfolder as the tests. The other tests
 * call the setup custom action, the driver registration, the add-in's menu and the about box
 * directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using CustomActions;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;
using Xunit;

namespace TimeImportAddin.Tests
{
	public class HostTests
	{
		/// <summary>
		/// These are the menu item IDs in the order GetXMLUIInfo lists them; the menu test compares
		/// order as well as content.
		/// </summary>
		private static readonly string[] actions = { "Import_Time", "Import_Time_Excel", "Import_Time_Exported", "Import_Expense_Report",
			"Blank_Expense_Report", "Create_Excel_Time_Sheet", "About", "Help" };

		/// <summary>A file in a project's own build folder, as the README starts it (not the tests' folder, which holds every assembly).</summary>
		private static string Built(string project, string file)
		{
			// Removing the tests folder from Output leaves the build subfolder. For example,
			// Output Repo/tests/bin/Debug gives bin/Debug, so Built("TimeImportAddin",
			// "TimeImportAddin.dll") is Repo/TimeImportAddin/bin/Debug/TimeImportAddin.dll. Output
			// must lie under Repo/tests for this to hold.
			string build = Sandbox.Output.Substring(Path.Combine(Sandbox.Repo, "tests").Length).Trim(Path.DirectorySeparatorChar);
			return Path.Combine(Sandbox.Repo, project, build, file);
		}

		/// <summary>Starts a program of the build under Mono with its own home, registry and the spreadsheet stand-in on PATH.</summary>
		private static Process Start(string home, string program, params string[] args)
		{
			// Each argument is wrapped in double quotes so that paths with spaces, such as the
			// Small Business Accounting folder, stay one argument.
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + program + "\" \"" + string.Join("\" \"", args) + "\"");
			// UseShellExecute must be false both for redirecting output and for the environment
			// changes below to apply.
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.EnvironmentVariables["HOME"] = home;
			// MONO_REGISTRY_PATH moves Mono's registry emulation into the home folder, so any
			// registry use stays inside this test's folder.
			info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "registry");
			// ':' is the Unix PATH separator. The stub folder goes first, so its programs are
			// found ahead of any others with the same name.
			info.EnvironmentVariables["PATH"] = Path.Combine(Sandbox.Repo, "stubs", "bin") + ":" + info.EnvironmentVariables["PATH"];
			return Process.Start(info);
		}

		private static void Setup(string home, string verb, string addin)
		{
			Process setup = Start(home, Built("stubs/SetupHost", "SetupHost.exe"), verb, addin);
			// The test waits at most 60 s; a setup that hangs or exits non-zero fails it.
			Assert.True(setup.WaitForExit(60000));
			Assert.Equal(0, setup.ExitCode);
		}

		/// <summary>Whether the process shows a window with this title on the test's display.</summary>
		private static bool Shows(Process process, string title)
		{
			// ^ and $ anchor the name pattern so that only a window with exactly this title
			// counts. --onlyvisible skips windows that are not shown yet, and xdotool exits 0 only
			// when it finds a match.
			Process search = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --pid " + process.Id + " --name \"^" + title + "$\"") { UseShellExecute = false, RedirectStandardOutput = true });
			search.WaitForExit();
			return search.ExitCode == 0;
		}

		[Fact]
		public async Task SetupRegistersTheAddInTheHostOpensItsTemplatesAndWizardsAndUninstallRemovesIt()
		{
			string home = Sandbox.NewFolder();
			string companies = Path.Combine(home, "Small Business Accounting", "Companies");
			Directory.CreateDirectory(companies);
			string books = Path.Combine(companies, "Books.sbc");
			// Setup, host and the test's own Company reads all work on this copy of the sample
			// company.
			File.Copy(Path.Combine(Sandbox.Repo, "stubs", "Sample Company.sbc"), books);
			string addin = Built("TimeImportAddin", "TimeImportAddin.dll");
			string installed = Path.GetDirectoryName(addin);

			Setup(home, "install", addin);
			// Install is expected to add exactly one Drivers row, keyed by the add-in's GUID and
			// pointing at the DLL where it was built. The help file is expected in the same
			// folder.
			DataRow driver = Assert.Single(new Company(books).Data.Tables["Drivers"].Select());
			Assert.Equal(TimeImportAddinClass.Guid, driver["DriverGuid"]);
			Assert.Equal(addin, driver["AssemblyPath"]);
			Assert.True(File.Exists(Path.Combine(installed, "Help", "Time Management Help.chm")));

			foreach (KeyValuePair<string, string> action in new Dictionary<string, string> {
				{ "Create_Excel_Time_Sheet", "timecard.xls" }, { "Blank_Expense_Report", "Expense Report.xls" } })
			{
				Process host = Start(home, Built("stubs/SbaHost", "SbaHost.exe"), books, action.Key);
				Task<string> opened = host.StandardOutput.ReadLineAsync();
				// WhenAny returns the read task only if a line arrived within 60 s. The host is
				// killed in either case before the result is asserted, so a timeout does not leave
				// it running.
				bool answered = await Task.WhenAny(opened, Task.Delay(60000)) == opened;
				host.Kill();
				Assert.True(answered);
				Assert.Equal("excel.exe: opening " + Path.Combine(installed, "Templates", action.Value), await opened);
			}

			// The wizards read their layout resources through an assembly that only the add-in's folder holds.
			foreach (KeyValuePair<string, string> wizard in new Dictionary<string, string> {
				{ "Import_Time", "Import Time Report" }, { "Import_Time_Excel", "Import Excel Time Sheet" }, { "Import_Time_Exported", "Import Excel Time Sheet" } })
			{
				Process host = Start(home, Built("stubs/SbaHost", "SbaHost.exe"), books, wizard.Key);
				bool shown = false;
				// This polls up to 240 times at 250 ms, about 60 s. The sleep sits in the loop's
				// iterator, so it also runs once after the window is found.
				for (int i = 0; i < 240 && !shown; i++, Thread.Sleep(250))
					shown = Shows(host, wizard.Value);
				host.Kill();
				// Waiting after Kill makes sure no host is still running when the next one starts
				// or uninstall runs.
				host.WaitForExit();
				Assert.True(shown, wizard.Key);
			}

			Setup(home, "uninstall", addin);
			// Only this add-in's row existed, so uninstall is expected to leave the Drivers table
			// empty.
			Assert.Empty(new Company(books).Data.Tables["Drivers"].Rows);
		}

		[Fact]
		public void SetupWithoutTheAddInsPathSaysItCannotRegisterOrRemoveIt()
		{
			// An InstallContext built with no arguments has no parameters, so the action gets no
			// add-in path.
			RegisterAccountingAddin action = new RegisterAccountingAddin { Context = new InstallContext() };
			IDictionary state = new Hashtable();
			using (MessageCatcher catcher = new MessageCatcher())
			{
				action.Install(state);
				action.Commit(state);
				action.Uninstall(state);
				// Install, Commit and Uninstall together must give exactly two messages, the first
				// about registering and the second about removing.
				Assert.Equal(2, catcher.Messages.Count);
				Assert.StartsWith("The addin cannot be automatically registered.", catcher.Messages[0]);
				Assert.StartsWith("The addin cannot be automatically removed.", catcher.Messages[1]);
			}
		}

		[Fact]
		public void DriverIsOfferedFromDatabaseVersionTwoAndLoadsOnlyForItsGuid()
		{
			Company company = Sandbox.NewCompany();
			DriverRegistration factory = new DriverRegistration();
			// For the sandbox company as built, a single driver info is offered, naming the add-in
			// class as the type to create.
			IDriverInfo info = (IDriverInfo)Assert.Single(factory.GetDriverInfos(company));
			Assert.Equal(TimeImportAddinClass.Guid, info.DriverGuid);
			Assert.Equal(typeof(TimeImportAddinClass).FullName, info.DriverInstanceTypeFullName);

			// Setting MajorVersion to 1 makes GetDriverInfos offer nothing. LoadUIAddInDriver
			// still returns the add-in for its GUID, so loading does not depend on the version,
			// and any other GUID gives null.
			company.Data.Tables["Company"].Rows[0]["MajorVersion"] = 1;
			Assert.Empty(factory.GetDriverInfos(company));
			Assert.IsType<TimeImportAddinClass>(factory.LoadUIAddInDriver(TimeImportAddinClass.Guid));
			Assert.Null(factory.LoadUIAddInDriver(Guid.NewGuid()));
		}

		[Fact]
		public void MenuNamesEveryActionAndAnyOtherIsNotSupported()
		{
			TimeImportAddinClass addin = new TimeImportAddinClass();
			XmlDocument menu = new XmlDocument();
			menu.LoadXml(addin.GetXMLUIInfo());
			List<string> ids = new List<string>();
			// "//Item" matches Item elements at any depth in document order, so nesting within the
			// menu does not change the compared list.
			foreach (XmlElement item in menu.SelectNodes("//Item"))
				ids.Add(item.GetAttribute("ID"));
			Assert.Equal(actions, ids);

			using (MessageCatcher catcher = new MessageCatcher())
			{
				// An ID not on the menu, with null entity, forms factory and owner, must show only
				// the Not supported message and return without throwing.
				addin.DoAction("Import_Payroll", null, Sandbox.NewCompany(), null, null);
				Assert.Equal(new[] { "Not supported" }, catcher.Messages);
			}
		}

		[Fact]
		public void AboutShowsTheAddInsNameAndVersion()
		{
			Form about = new AboutBox();
			Assert.Equal("TimeImportAddin", about.Controls["lblProductName"].Text);
			// The label is expected to show the assembly version exactly as Version.ToString gives
			// it, after the word Version.
			Assert.Equal("Version " + typeof(AboutBox).Assembly.GetName().Version, about.Controls["lblVersion"].Text);
		}
	}
}
