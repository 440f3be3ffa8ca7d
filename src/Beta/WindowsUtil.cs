/*
 * Helpers for per-user folders and ClickOnce desktop shortcuts. GetFileSystemPath returns a folder
 * under a special folder, named after the running application's company and product, and creates
 * it if it is missing. CheckForShortcut passes its arguments to CreateShortcut. CreateShortcut
 * fills blank names from the assembly's company and product attributes, then copies the Start-menu
 * .appref-ms shortcut onto the desktop.
 */
using System;
using System.Windows.Forms;

namespace Beta
{
    class WindowsUtil
    {
        static public string GetFileSystemPath(Environment.SpecialFolder folder)
        {
            // Example: a special folder F with company X and product Y gives F\X\Y.
            String appLocalAppDataCompanyPath = String.Format(@"{0}\{1}\{2}", Environment.GetFolderPath(folder), Application.CompanyName, Application.ProductName);

            // Locking on the shared type object serialises the exists-then-create step among
            // callers in this process that lock the same object.
            lock (typeof(Application))
            {
                if (System.IO.Directory.Exists(appLocalAppDataCompanyPath) == false)
                {
                    System.IO.Directory.CreateDirectory(appLocalAppDataCompanyPath);
                }
            }

            return appLocalAppDataCompanyPath;
        }


        /// <summary>
        /// Both branches create the shortcut; a network-deployed run only writes a trace line
        /// first.
        /// </summary>
        static public void CheckForShortcut(String company, String description, String iconTitle)
        {
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                System.Diagnostics.Trace.WriteLine("CheckForShortcut");
                CreateShortcut(company, description, iconTitle);
            }
            else
            {
                CreateShortcut(company, description, iconTitle);
            }
        }

        static private void CreateShortcut(String company, String description, String iconTitle)
        {
            System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // An empty company is replaced by the assembly's AssemblyCompany value when that
            // attribute is present; otherwise it stays empty and no shortcut is made below.
            if (company == String.Empty)
            {
                if (Attribute.IsDefined(thisAssembly, typeof(System.Reflection.AssemblyCompanyAttribute)))
                {
                    System.Reflection.AssemblyCompanyAttribute companyAttribute = (System.Reflection.AssemblyCompanyAttribute)Attribute.GetCustomAttribute(thisAssembly, typeof(System.Reflection.AssemblyCompanyAttribute));
                    company = companyAttribute.Company;
                }
            }
            if (description == String.Empty)
            {
                if (Attribute.IsDefined(thisAssembly, typeof(System.Reflection.AssemblyProductAttribute)))
                {
                    System.Reflection.AssemblyProductAttribute productAttribute = (System.Reflection.AssemblyProductAttribute)Attribute.GetCustomAttribute(thisAssembly, typeof(System.Reflection.AssemblyProductAttribute));
                    description = productAttribute.Product;
                }
            }
            // When no icon title is given it takes the resolved description.
            if (iconTitle == String.Empty)
            {
                iconTitle = description;
            }
            System.Diagnostics.Trace.WriteLine(String.Format("company = {0}", company));
            System.Diagnostics.Trace.WriteLine(String.Format("description = {0}", description));

            // Both names must be non-empty because they form the shortcut file names.
            if (company != String.Empty && description != String.Empty)
            {
                System.Diagnostics.Trace.WriteLine("create shortcut");

                string desktopShortcutFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/" + description + ".appref-ms";

                // The source is Programs\company\description.appref-ms; the copy overwrites any
                // desktop file of the same name.
                string appListShortcutFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + "/" + company + "/" + description + ".appref-ms";

                try
                {
                    System.IO.File.Copy(appListShortcutFilePath, desktopShortcutFilePath, true);
                }
                catch (Exception ex)
                {
                    // Any copy failure, such as a missing Start-menu entry, is only written to
                    // debug output and not rethrown.
                    System.Diagnostics.Debug.Print(ex.Message);
                }

            }
        }
    }
}
