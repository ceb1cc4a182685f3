/*
 * Sets up the main form's toolbar, ribbon and menu images, sends the Delete key in the tree and
 * list views to delete helpers, and controls whether a companion server program runs as a Windows
 * service. IsNtServiceMode asks the Service Control Manager whether a service named
 * UtInfo.rk_ServerName is installed. SetAsNtServiceMode runs the server executable with /service
 * or /regserver. In service mode it then calls ServiceStartModeUpdate, which sets the start mode
 * to Automatic through WMI. The service methods swallow exceptions and report them as false, and
 * AddStringMark appends a trailing comma on request.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.ServiceProcess;
using System.Management;
using System.Runtime;
using System.Windows.Forms;

namespace IxviRa
{
    public partial class FormMain : Form
    {

        // --------------------------------------------------------------------
        private void SetupIcons()
        {
            // Each assignment builds a new Bitmap from the resource image, so the controls do not
            // share one Bitmap instance with each other.
            toolNew.Image = new Bitmap(Properties.Resources.p32_new);
            toolOpen.Image = new Bitmap(Properties.Resources.p32_open);
            toolSaveAs.Image = new Bitmap(Properties.Resources.p32_save);
            toolCsvImport.Image = new Bitmap(Properties.Resources.p32_csv_import);
            toolCsvExport.Image = new Bitmap(Properties.Resources.p32_csv_export);

            // The CSV buttons get a p16 image in SmallImage, in addition to the p32 Image set
            // above.
            toolCsvImport.SmallImage    = new Bitmap(Properties.Resources.p16_csv_import);
            toolCsvExport.SmallImage    = new Bitmap(Properties.Resources.p16_csv_export);
            ribbonbtn_Port.Image = new Bitmap(Properties.Resources.p32_COMPort);
            ribbonbtn_Device.Image = new Bitmap(Properties.Resources.p32_FBsPLC);
            ribbonbtn_Folder.Image = new Bitmap(Properties.Resources.p32_folder);
            ribbonbtn_DataItem.Image = new Bitmap(Properties.Resources.p32_dadaitem);
            ribbonbtn_Conversion.Image = new Bitmap(Properties.Resources.p32_data_scaling);
            // These three ribbon buttons are given only a SmallImage, taken from p16 resources.
            ribbonbtn_Simulation.SmallImage = new Bitmap(Properties.Resources.p16_simulation);
            ribbonbtn_LimitAlarm.SmallImage = new Bitmap(Properties.Resources.p16_limit_alarm);
            ribbonbtn_DigitalAlarm.SmallImage = new Bitmap(Properties.Resources.p16_digital_alarm);
            ribbonbtn_Delete.Image = new Bitmap(Properties.Resources.p32_delete);
            multiplyToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_mutiply);
            toolMonitor.Image = new Bitmap(Properties.Resources.p32_monitor);
            setActiveDatabaseToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_active);
            ribbonbtn_Setting.Image = new Bitmap(Properties.Resources.p32_setteng);
            
            registerToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_license);
            aboutApplicationToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_about);
            ribbonPanel_AddItem.Image = new Bitmap(Properties.Resources.p32_add);
            // --------------------------------------------------------------------
            ribbonPanel_File.Image = new Bitmap(Properties.Resources.p32_new);
            ribbonPanel_Tools.Image = new Bitmap(Properties.Resources.p32_monitor);
            ribbonPanel_Options.Image = new Bitmap(Properties.Resources.p32_setteng);
            ribbonPanel_Help.Image = new Bitmap(Properties.Resources.p32_about);
            exitToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_Exit);




            // --------------------------------------------------------------------

            // --------------------------------------------------------------------
            treeView.ImageList = this.imageList_p16;     // tree view set ImageList
            // The tree and the list share one ImageList, so an image index shows the same icon in
            // both views.
            listView.SmallImageList = this.imageList_p16; // list view set ImageList
            // --------------------------------------------------------------------
            portToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_COMPort);
            deviceToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_FBsPLC);
            folderToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_folder);


            // All template folder menu items reuse the plain folder image.
            template1FolderToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_folder);
            template2FolderToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_folder);
            dataItemToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_dadaitem);
            conversionToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_data_scaling);
            simulationSignalToolStripMenuItem.Image = new Bitmap(Properties.Resources.p16_simulation);

            simpleTemplateFolderToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_folder);
            parameterizedTemplateFolderToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_folder);
            deviceParametersToolStripMenuItem.Image = new Bitmap(Properties.Resources.p32_setteng);

            limitAlarmDefinitionToolStripMenuItem.Image = new Bitmap(Properties.Resources.p16_limit_alarm);
            digitalAlarmDefinitionToolStripMenuItem.Image = new Bitmap(Properties.Resources.p16_digital_alarm);
        }

        #region Delete item key down delete
        /// <summary>
        /// TreeView key down
        /// </summary>
        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {

            // Only the Delete key is acted on. e.Handled is left unset, so the key still reaches
            // default processing.
            if (e.KeyCode == Keys.Delete) //处理DEL按键。
            {
                DeleteOne_TreeView();
            }
        }
        /// <summary>
        /// ListView key down
        /// </summary>
        private void listView_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Delete) //处理DEL按键。
            {
                DeleteOne_ListView();
            }
        }
        #endregion

        bool IsNtServiceMode()
        {
            try
            {
                string serverName = UtInfo.rk_ServerName;
                using (ServiceController srvCtrl = new ServiceController(serverName))
                {
                    // Creating the ServiceController does not contact the Service Control Manager.
                    // Reading ServiceName does, and it throws if no such service is installed; the
                    // catch turns that into false. So true means the service is installed, whether
                    // or not it is running. The name comparison is case-sensitive.
                    if (srvCtrl.ServiceName.Length > 0)
                    {
                        if (srvCtrl.ServiceName == serverName)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        bool SetAsNtServiceMode(bool isNtMode)
        {
            int nRet = 0;

            // Returns true only when the server process exits with code 0. The result of the
            // start-mode update is not used.
            ProcessStartInfo procInfo = new ProcessStartInfo();
            if (isNtMode)
            {
                procInfo.Arguments = "/service";
            }
            else
            {
                procInfo.Arguments = "/regserver";
            }

            // The server executable is expected in this application's startup folder, as "<startup
            // folder>\<ServerProjName>.exe".
            procInfo.FileName = Application.StartupPath + @"\" + UtInfo.ServerProjName + ".exe";
            procInfo.WindowStyle = ProcessWindowStyle.Hidden;
            procInfo.CreateNoWindow = true;
            try
            {
                using (Process proc = Process.Start(procInfo))
                {
                    // Blocks the calling (UI) thread until the server process ends. ExitCode can
                    // only be read after exit, and the service must exist before its start mode
                    // can change.
                    proc.WaitForExit();
                    if (isNtMode)
                    {
                        // The start mode is changed before the exit code is checked, so it is
                        // attempted even if the process exits with a nonzero code.
                        ServiceStartModeUpdate(UtInfo.rk_ServerName, "Automatic");
                    }
                    nRet = proc.ExitCode;
                    if (nRet == 0)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            // Reached on a nonzero exit code, or when Process.Start throws, for example because
            // the executable is missing.
            return false;
        }

        public bool ServiceStartModeUpdate(string serviceName, string startMode)
        {
            // Starts at 1, so a query that matches no service returns false.
            uint returnCode = 1;

            // Escapes backslashes and single quotes for the WQL string literal, and a null name
            // becomes empty. For example, a'b becomes a\'b.
            string safeName = (serviceName ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
            string query = String.Format("SELECT * FROM Win32_Service WHERE Name = '{0}'", safeName);
            ManagementObjectSearcher mosService = new ManagementObjectSearcher(query);
            if (mosService == null)
            {
                return false;
            }
            try
            {
                ManagementObjectCollection srvCollection = mosService.Get();
                // Service names are unique, so normally only one object matches. If several did,
                // the last one's return value would decide the result.
                foreach (ManagementObject srvObject in srvCollection)
                {
                    // Obtain in-parameters for the method                 
                    ManagementBaseObject inParams = srvObject.GetMethodParameters("ChangeStartMode");

                    // Add the input parameters.
                    inParams["startmode"] = startMode;
                    // Execute the method and obtain the return values.                
                    ManagementBaseObject outParams =
                        srvObject.InvokeMethod("ChangeStartMode", inParams, null);

                    // For Win32_Service.ChangeStartMode, a ReturnValue of 0 means success. An
                    // exception during invocation leaves returnCode at its previous value.
                    returnCode = Convert.ToUInt16(outParams.Properties["ReturnValue"].Value);
                }
            }
            catch
            {
            }
            return (returnCode == 0);
        }


        /// <summary>
        /// ("Port1", true) gives "Port1,". With false the string is returned unchanged, and null
        /// with true gives ",".
        /// </summary>
        private string AddStringMark(string str, bool withComma)
        {
            string newStr = "";
            if (withComma)
            {
                newStr = str + ",";
            }
            else
            {
                newStr = str;
            }
            return newStr;
        }
    }
}
