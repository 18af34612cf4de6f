// Stand-in for the accounting program's window (the host is not rebuilt here): it opens a company,
// loads each add-in driver registered in it, builds a menu from the driver's XML and hands each
// click to DoAction. An action ID given on the command line runs once the window is shown.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;

class SbaHost : Form
{
	[STAThread]
	static void Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: SbaHost <company.sbc> [actionID]");
			return;
		}
		Application.Run(new SbaHost(new Company(args[0]), args.Length > 1 ? args[1] : null));
	}

	private SbaHost(Company company, string action)
	{
		Text = (string)company.Data.Tables["Company"].Rows[0]["Name"];
		ClientSize = new System.Drawing.Size(480, 240);
		MenuStrip menu = new MenuStrip();
		Dictionary<string, ToolStripItem> items = new Dictionary<string, ToolStripItem>();
		foreach (DataRow driverRow in company.Data.Tables["Drivers"].Rows)
		{
			Assembly assembly = Assembly.LoadFrom((string)driverRow["AssemblyPath"]);
			// An assembly asked for by name that is not in the host's folder is found in the add-in's own.
			string addInFolder = Path.GetDirectoryName(assembly.Location);
			AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
			{
				string path = Path.Combine(addInFolder, new AssemblyName(e.Name).Name + ".dll");
				return File.Exists(path) ? Assembly.LoadFrom(path) : null;
			};
			IDriverFactoryV2 factory = (IDriverFactoryV2)Activator.CreateInstance(assembly.GetType((string)driverRow["FactoryType"]), true);
			IUIAddInDriver driver = factory.LoadUIAddInDriver((Guid)driverRow["DriverGuid"]);
			if (driver == null)
				continue;
			XmlDocument xml = new XmlDocument();
			xml.LoadXml(driver.GetXMLUIInfo());
			foreach (XmlElement menuElement in xml.SelectNodes("//Menu"))
			{
				ToolStripMenuItem top = new ToolStripMenuItem(menuElement.GetAttribute("Caption"));
				foreach (XmlElement item in menuElement.SelectNodes("Item"))
				{
					string id = item.GetAttribute("ID");
					items[id] = top.DropDownItems.Add(item.GetAttribute("Caption"), null, delegate { driver.DoAction(id, null, company, null, this); });
				}
				menu.Items.Add(top);
			}
		}
		Controls.Add(menu);
		MainMenuStrip = menu;
		if (action != null)
			Shown += delegate { items[action].PerformClick(); };
	}
}
