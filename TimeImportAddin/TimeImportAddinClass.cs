/*
 * Connects the add-in to the accounting host. GetXMLUIInfo hands the host the UI definition
 * embedded in the assembly, and DoAction receives the action ID of whichever registered UI item
 * was used. DoAction opens the matching import form modally, or launches an Excel template or the
 * help file found under the install path in the registry. License state is read once from the same
 * registry key into static fields shared by DemoMode and LicenseCode. The import classes read
 * DemoMode to cap how many rows they process.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;


using Microsoft.BusinessSolutions.SmallBusinessAccounting;
using TimeImportAddin.BLL;

namespace TimeImportAddin
{
    internal class TimeImportAddinClass : IUIAddInDriver
    {
        /// <summary>
        /// Registry key holding the LicenseKey and InstallPath values read below.
        /// </summary>
        private const string pathKey =
            @"HKEY_LOCAL_MACHINE\SOFTWARE\Talnorio Software & Consulting, LLC\Time Import Addin";

        /// <summary>
        /// Fixed identifier exposed to other code in this assembly.
        /// </summary>
        internal static Guid Guid = new Guid("32F22168-F3D8-43ee-9294-E15684A31D36");

        internal static bool ShouldBeRegistered(int currentVersion, string currentCulture)
        {
            //The requiredRuntimeVersion and requiredRuntimeCulture fields declared below
            //have be used to indicate the version of the run-time and culture required for
            //this add-in.  This function is called by SBA to determine if the current environment
            //meets those needs.  This function returns true if and only if they are met.
            if ((string.IsNullOrEmpty(requiredRuntimeCulture) || requiredRuntimeCulture == currentCulture) && currentVersion >= requiredRuntimeVersion)
                return true;

            return false;
        }

        private static int requiredRuntimeVersion = 2;
        private static string requiredRuntimeCulture = "";

        /// <summary>
        /// Shared cache for DemoMode and LicenseCode. Whichever property is read first loads the
        /// registry and sets licenseChecked, after which both return the cached values for the life
        /// of the process.
        /// </summary>
        private static bool licenseChecked = false;
        private static bool demoMode = true;
        private static string licenseKey = "";

        public static bool DemoMode
        {
            get
            {
                if (licenseChecked == false)
                {
                    try
                    {
                        // Demo mode is on only when the stored value is exactly "DEMO", compared
                        // case-sensitively.
                        string keyTest = Registry.GetValue(pathKey, "LicenseKey", "") as string;
                        licenseKey = keyTest;
                        if (licenseKey == "DEMO")
                        {
                            demoMode = true;
                        }
                        else
                        {
                            demoMode = false;
                        }
                        licenseChecked = true;
                    }
                    catch (Exception ex)
                    {
                        demoMode = true;

                    }
                }
                return demoMode;


            }
        }
        public static string LicenseCode
        {
            get
            {
                // Same load as in DemoMode, so reading either property first fills both cached
                // values.
                if (licenseChecked == false)
                {
                    try
                    {
                        string keyTest = Registry.GetValue(pathKey, "LicenseKey", "") as string;
                        licenseKey = keyTest;
                        if (licenseKey == "DEMO")
                        {
                            demoMode = true;
                        }
                        else
                        {
                            demoMode = false;
                        }
                        licenseChecked = true;
                    }
                    catch (Exception ex)
                    {
                        // On a registry failure the code reports "DEMO" but leaves licenseChecked
                        // false, so the next read retries.
                        licenseKey = "DEMO";
                    }
                }
                return licenseKey;


            }
        }

        #region Required Members

        //This method will be called every time an action happens on the UI that is registered
        //in this class.  
        public void DoAction(string ID, Microsoft.BusinessSolutions.SmallBusinessAccounting.IBaseMasterEntity entity, Microsoft.BusinessSolutions.SmallBusinessAccounting.ISmallBusinessInstance instance, object formsFactory, System.Windows.Forms.IWin32Window owner)
        {
            // An empty ID or a missing instance makes the call return silently, with no message.
            if (string.IsNullOrEmpty(ID))
                return;

            if (instance == null)
            {
                return;
            }

            SBAData sba = new SBAData(instance);

            try
            {
                string path;

                // IDs are matched exactly and case-sensitively; an unknown ID shows "Not
                // supported".
                switch (ID)
                {
                    case "Import_Time":
                        // Each form gets its own SBAData over the host instance and is shown
                        // modally, so DoAction does not return until the dialog closes; the form
                        // is then disposed.
                        TimeImportForm fImportTime = new TimeImportForm(new SBAData(instance));
                        fImportTime.ShowDialog();
                        fImportTime.Dispose();
                        fImportTime = null;
                        break;
                    case "Import_Time_Excel":
                        TimesheetTimeImportForm fImportTimesheet =
                            new TimesheetTimeImportForm(new SBAData(instance), false);
                        fImportTimesheet.ShowDialog();
                        fImportTimesheet.Dispose();
                        fImportTimesheet = null;
                        break;
                    case "Import_Time_Exported":
                        TimesheetTimeImportForm fImportTimesheetImport =
                            new TimesheetTimeImportForm(new SBAData(instance), true);
                        fImportTimesheetImport.ShowDialog();
                        fImportTimesheetImport.Dispose();
                        fImportTimesheetImport = null;
                        break;
                    case "Blank_Expense_Report":
                        // The template path is built from InstallPath and wrapped in quotes so
                        // that the spaces in the path stay a single argument to excel.exe.
                        path = Microsoft.Win32.Registry.GetValue(pathKey, "InstallPath", "") as string;
                        path = "\"" + path + "\\Templates\\Expense Report.xls\"";
                        System.Diagnostics.Process.Start("excel.exe", path);
                        break;
                    case "Import_Expense_Report":
                        ExpenseReport fExpense = new ExpenseReport(new SBAData(instance));
                        fExpense.ShowDialog();
                        fExpense.Dispose();
                        fExpense = null;
                        break;
                    case "Create_Excel_Time_Sheet":
                        path = Microsoft.Win32.Registry.GetValue(pathKey, "InstallPath", "") as string;
                        path = "\"" + path + "\\Templates\\timecard.xls\"";
                        System.Diagnostics.Process.Start("excel.exe", path);
                        break;
                    case "About":
                        AboutBox fAbout = new AboutBox();
                        fAbout.ShowDialog();
                        fAbout.Dispose();
                        fAbout = null;
                        break;
                    case "Help":
                        path = Microsoft.Win32.Registry.GetValue(pathKey, "InstallPath", "") as string;
                        path = "\"" + path + "\\Help\\Time Management Help.chm\"";
                        // Only the file path is passed, so the help file opens with whatever
                        // program is associated with it rather than a named executable.
                        System.Diagnostics.Process.Start(path);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show("Not supported");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from any form or launch are caught here and shown; nothing propagates to
                // the host.
                System.Windows.Forms.MessageBox.Show("An unexpected error occured.  The error message was: " + ex.Message);
            }
        }

        //Called first to get the UI definition from this Class Library.    
        public string GetXMLUIInfo()
        {
            // The resource must be embedded under exactly this name, the default namespace plus
            // file name; otherwise GetManifestResourceStream returns null and the StreamReader
            // constructor throws.
            Assembly assem = Assembly.GetExecutingAssembly();
            StreamReader reader = new StreamReader(assem.GetManifestResourceStream(
              "TimeImportAddin.TimeImportAddinXml.txt"));
            string xml = reader.ReadToEnd();
            reader.Close();

            return xml;
        }


        #endregion
    }
}
