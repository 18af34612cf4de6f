using System;
using System.ComponentModel;
using System.Collections;
using System.Configuration.Install;
using System.Windows.Forms;
using System.Reflection;

// Plugins
using System.IO;
using Microsoft.BusinessSolutions.SmallBusinessAccounting;
using Microsoft.BusinessSolutions.SmallBusinessAccounting.Loader;

namespace CustomActions
{
	/// <summary>
	/// Custom Action for installing the MOA 2007 Addin
	/// </summary>	
	[RunInstaller(true)]
	public class RegisterAccountingAddin : Installer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region Constants
		/// <summary>
		/// Full name of the Accounting loader assembly
		/// </summary>
		private const string loaderFULLNAME = "Loader, Version=2.0.5201.0, Culture=neutral,  PublicKeyToken=31bf3856ad364e35";

		/// <summary>
		/// Full name of the loader class in the loader assembly
		/// </summary>
		private const string loaderCLASSNAME = "Microsoft.BusinessSolutions.SmallBusinessAccounting.Loader.Loader";
		#endregion		

		/// <summary>
		/// Installer constructor
		/// </summary>
		public RegisterAccountingAddin()
			: base()
		{
			//This call is required by the Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Handles the install action and registers the plugin with Accounting.
		/// </summary>
		/// <param name="savedState"></param>
		public override void Commit(IDictionary savedState)
		{
			base.Commit(savedState);

			bool error = false;
			ISmallBusinessInstance instSBAppObjects;

			// Get the instance of SBAppObjects for each SBC file
			try
			{
				// Locate the Loader.Loader class in the GAC
				Assembly loaderAssembly = Assembly.Load(loaderFULLNAME);
				// The as cast gives null if the type cannot be created as an ILoader. Every company
				// call below then throws into the inner catch, and the partial-failure message is
				// shown.
				ILoader loader = loaderAssembly.CreateInstance(loaderCLASSNAME) as ILoader;

				// Load the plugin assembly
				string assemblyPath = Context.Parameters["Path"];
				// Path comes from the installer context parameters. A missing parameter, or a loader
				// or plugin assembly that cannot be loaded, goes to the outer catch.
				Assembly pluginAssembly = Assembly.LoadFrom(assemblyPath);

				// Only *.sbc files directly inside Documents\Small Business Accounting\Companies
				// are found. A missing folder goes to the outer catch. An empty folder registers
				// nothing and shows no message.
				string[] sbcFileNames = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "Small Business Accounting" + Path.DirectorySeparatorChar + "Companies" + Path.DirectorySeparatorChar, "*.sbc");

				for (int i = 0; i < sbcFileNames.Length; i++)
				{
					// Each company has its own try, so one failure does not stop the rest. The
					// flag records only that some company failed, not which one.
					try
					{
						instSBAppObjects = loader.GetSbaObjects(sbcFileNames[i]).SmallBusinessInstance as ISmallBusinessInstance;
						instSBAppObjects.RegistrationHandler.RegisterAssembly(pluginAssembly, instSBAppObjects, true);
					}
					catch (Exception)
					{
						error = true;
					}
					finally
					{
						instSBAppObjects = null;
					}
				}

				if (error)
				{
					MessageBox.Show("The addin could not be automatically installed in all companies.  It will need to be manually installed in some companies using the utilities menu in Microsoft Office Accounting.");
				}
			}
			catch (Exception)
			{
				MessageBox.Show("The addin cannot be automatically registered.  It will need to be manually installed using the utilities menu in Microsoft Office Accounting.");
			}
		}

		/// <summary>
		/// Handles the uninstall action and unregisters the plugin with Accounting.
		/// </summary>
		/// <param name="savedState"></param>
		public override void Uninstall(IDictionary savedState)
		{
			bool error = false;

			base.Uninstall(savedState);

			ISmallBusinessInstance instSBAppObjects;

			// Get the instance of SBAppObjects for each SBC file
			try
			{
				// Locate the Loader.Loader class in the GAC
				Assembly loaderAssembly = Assembly.Load(loaderFULLNAME);
				ILoader loader = loaderAssembly.CreateInstance(loaderCLASSNAME) as ILoader;

				// Load the plugin assembly
				string assemblyPath = Context.Parameters["Path"];
				// As in Commit, a missing Path parameter or a load failure goes to the outer catch.
				Assembly pluginAssembly = Assembly.LoadFrom(assemblyPath);

				// Must match the folder and pattern used in Commit, or companies registered there
				// are not unregistered here.
				string[] sbcFileNames = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "Small Business Accounting" + Path.DirectorySeparatorChar + "Companies" + Path.DirectorySeparatorChar, "*.sbc");

				for (int i = 0; i < sbcFileNames.Length; i++)
				{
					try
					{
						instSBAppObjects = loader.GetSbaObjects(sbcFileNames[i]).SmallBusinessInstance as ISmallBusinessInstance;
						instSBAppObjects.RegistrationHandler.UnregisterAssembly(pluginAssembly, instSBAppObjects);
					}
					catch (Exception)
					{
						error = true;
					}
					finally
					{
						instSBAppObjects = null;
					}
				}

				if (error)
				{
					MessageBox.Show("The addin could not be automatically removed from all companies.  It will need to be manually removed from some companies using the utilities menu in Microsoft Office Accounting.");
				}
			}
			catch (Exception)
			{
				MessageBox.Show("The addin cannot be automatically removed.  It will need to be manually removed using the utilities menu in Microsoft Office Accounting.");
			}
		}
	}
}
