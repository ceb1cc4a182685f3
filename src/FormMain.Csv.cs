/*
 * Moves the form's OPC configuration tables between the shared m_compMDB dataset and CSV files,
 * one section at a time. Export writes each requested section as a "#Name;" marker line, then the
 * output of rbtnCsvExportFcns, then a blank line. The "All" button writes all eight sections in a
 * fixed order. Import scans a file line by line: GetExportType recognises marker lines,
 * CheckHeader consumes the header row after each marker and reports whether it is the serial or
 * the network variant, and each later row goes through rbtnCsvImportFcns to the matching form's
 * NewOneByString until the next marker. When at least one row is added, the tree view is rebuilt
 * and the node for the imported section is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Ralmerio.WinCtlLib;
using Ralmerio.CompOPC;

namespace IxviRa
{
    public partial class FormMain : Form
    {
        #region Common Private Method

        /// <summary>
        /// Returns the section name from a line that begins with one of the eight known "#Name;"
        /// markers, or an empty string for any other line, so the import loop can tell marker lines
        /// from header and data rows. The name runs from after the '#' to the first ';'. For
        /// "#Devices;" the ';' is at index 8, so Substring(1, 7) gives "Devices".
        /// AddMarkForExportHeader writes this same form on export.
        /// </summary>
        private string GetExportType(string senderText)
        {
            string strType = "";

            // A result of 0 means the line starts with the marker; the same text further along a
            // line does not count, while anything after the ';' is ignored.
            if (senderText.IndexOf("#Data Conversions;") == 0 ||
                senderText.IndexOf("#Simulation Signals;") == 0 ||
                senderText.IndexOf("#Limit Alarms;") == 0 ||                
                senderText.IndexOf("#Digital Alarms;") == 0 ||
                senderText.IndexOf("#Ports;") == 0 ||
                senderText.IndexOf("#Devices;") == 0 ||
                senderText.IndexOf("#Folders;") == 0 ||
                senderText.IndexOf("#Data Items;") == 0)
            {
                strType = senderText.Substring(1, senderText.IndexOf(";") - 1);
            }

            return strType;
        }

        /// <summary>
        /// Compares the first row after a section marker with the expected column headings for that
        /// section and reports through bNetFormat whether it matches the network variant. Each
        /// heading is built by AddStringMark, with true for every column except the last. Returns
        /// false for an unknown section or for a row that starts with neither sample.
        /// </summary>
        private bool CheckHeader(string senderText, string strRead, out bool bNetFormat)
        {
            // Cleared first so every exit, including the early false returns, leaves the out flag
            // defined.
            bNetFormat = false;
            string strComHeaderSample = "", strNetHeaderSample = "";
            string strRecv = strRead;

            if (senderText == "Data Conversions")
            {
                strComHeaderSample = 
                    AddStringMark("Item Location", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Type", true) +
                    AddStringMark("Low EU", true) +
                    AddStringMark("High EU", true) +
                    AddStringMark("Low IR", true) +
                    AddStringMark("High IR", true) +
                    AddStringMark("Clamping", true) +
                    AddStringMark("Low Clamp", true) +
                    AddStringMark("High Clamp", false);
                    // Sections with no network variant use the same text for both samples, so any
                    // matching header sets bNetFormat to true; only the Folders and Data Items
                    // importers take that flag.
                    strNetHeaderSample = strComHeaderSample;
            }
            else if (senderText == "Simulation Signals")
            {
                strComHeaderSample =
                    AddStringMark("Item Location", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Type", true) +
                    AddStringMark("Amplitude", true) +
                    AddStringMark("Number of steps", true) +
                    AddStringMark("Period", true) +
                    AddStringMark("Phase", true) +
                    AddStringMark("Position", true) +
                    AddStringMark("Ratio", false);
                    strNetHeaderSample = strComHeaderSample;
            }
            else if (senderText == "Limit Alarms")
            {
                strComHeaderSample =
                    AddStringMark("Item Location", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Deadband", true) +
                    AddStringMark("Update rate (ms)", true) +
                    AddStringMark("HiHi Val.", true) +
                    AddStringMark("Hi Val.", true) +
                    AddStringMark("Lo Val.", true) +
                    AddStringMark("LoLo Val.", true) +
                    AddStringMark("HiHi Enable", true) +
                    AddStringMark("Hi Enable", true) +
                    AddStringMark("Lo Enable", true) +
                    AddStringMark("LoLo Enable", true) +
                    AddStringMark("HiHi message body", true) +
                    AddStringMark("HiHi Severity", true) +
                    AddStringMark("Hi message body", true) +
                    AddStringMark("Hi Severity", true) +
                    AddStringMark("Lo message body", true) +
                    AddStringMark("Lo Severity", true) +
                    AddStringMark("LoLo message body", true) +
                    AddStringMark("LoLo Severity", true) +
                    AddStringMark("HiHi Req. Ack.", true) +
                    AddStringMark("Hi Req. Ack.", true) +
                    AddStringMark("Lo Req. Ack.", true) +
                    AddStringMark("LoLo Req. Ack.", true) +
                    AddStringMark("RTN Enable", true) +
                    AddStringMark("RTN Message body", false);
                    strNetHeaderSample = strComHeaderSample;
            }            
            else if (senderText == "Digital Alarms")
            {
                strComHeaderSample =
                    AddStringMark("Item Location", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Enable", true) +
                    AddStringMark("Update rate (ms)", true) +
                    AddStringMark("Dig. Value", true) +
                    AddStringMark("Text", true) +
                    AddStringMark("Severity", true) +
                    AddStringMark("Req. Ack.", true) +
                    AddStringMark("RTN Enable", true) +
                    AddStringMark("RTN Message body", false);
                strNetHeaderSample = strComHeaderSample;
            }
            else if (senderText == "Ports")
            {
                strComHeaderSample =                
                    AddStringMark("Item Location (Serial)", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Simulate", true) +
                    AddStringMark("File Name", true) +
                    AddStringMark("Baud Rate", true) +
                    AddStringMark("Byte Size", true) +
                    AddStringMark("Parity Checking", true) +
                    AddStringMark("Parity Scheme", true) +
                    AddStringMark("Stop Bits", false);
                strNetHeaderSample = strComHeaderSample;
            }
            else if (senderText == "Devices")
            {
                strComHeaderSample =                
                    AddStringMark("Item Location (Serial)", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Simulate", true) +
                    AddStringMark("Station No.", true) +
                    AddStringMark("Read Timeout", true) +
                    AddStringMark("Write Timeout", true) +
                    AddStringMark("Timeouts to Suspend", true) +
                    AddStringMark("Suspend Period", true) +
                    AddStringMark("Delay", true) +
                    AddStringMark("IP", true) +
                    AddStringMark("Port", false);
                // For Devices, Folders and Data Items the two variants differ only in the first
                // heading, "Item Location (Serial)" versus "Item Location (Net)".
                strNetHeaderSample =
                    AddStringMark("Item Location (Net)", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Simulate", true) +
                    AddStringMark("Station No.", true) +
                    AddStringMark("Read Timeout", true) +
                    AddStringMark("Write Timeout", true) +
                    AddStringMark("Timeouts to Suspend", true) +
                    AddStringMark("Suspend Period", true) +
                    AddStringMark("Delay", true) +
                    AddStringMark("IP", true) +
                    AddStringMark("Port", false);
            }
            else if (senderText == "Folders")
            {
                strComHeaderSample =
                    AddStringMark("Item Location (Serial)", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Simulate", false);
                    
                    strNetHeaderSample =
                    AddStringMark("Item Location (Net)", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Simulate", false);

            }
            else if (senderText == "Data Items")
            {
                strComHeaderSample =
                    AddStringMark("Item Location (Serial)", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Simulate", true) +
                    AddStringMark("Simulation Signal", true) +
                    AddStringMark("Location Type", true) +
                    AddStringMark("Starting Address", true) +
                    AddStringMark("Data Type", true) +
                    AddStringMark("Use Conversion", true) +
                    AddStringMark("Conversion", true) +
                    AddStringMark("Message Prefix", true) +
                    AddStringMark("Generate Alarms", true) +
                    AddStringMark("Limit Alarm Def.", true) +
                    AddStringMark("Digital Alarm Def.", true) +
                    AddStringMark("Description", false);

                    strNetHeaderSample =
                     AddStringMark("Item Location (Net)", true) +
                    AddStringMark("Name", true) +
                    AddStringMark("Simulate", true) +
                    AddStringMark("Simulation Signal", true) +
                    AddStringMark("Location Type", true) +
                    AddStringMark("Starting Address", true) +
                    AddStringMark("Data Type", true) +
                    AddStringMark("Use Conversion", true) +
                    AddStringMark("Conversion", true) +
                    AddStringMark("Message Prefix", true) +
                    AddStringMark("Generate Alarms", true) +
                    AddStringMark("Limit Alarm Def.", true) +
                    AddStringMark("Digital Alarm Def.", true) +
                    AddStringMark("Description", false);

            }
            else
                return false;

            // This is a prefix test: the row only has to start with one of the samples, so columns
            // after the last expected heading are accepted.
            if (strRecv.IndexOf(strComHeaderSample) != 0 && 
                strRecv.IndexOf(strNetHeaderSample) != 0)
                return false;

            // Checked after the reject test; when both samples are equal this holds for every
            // accepted row.
            if (strRecv.IndexOf(strNetHeaderSample) == 0)
            {
                bNetFormat = true;
            }

            return true;
        }

        /// <summary>
        /// Passes one data row of the current section to the static NewOneByString of the form that
        /// owns that table, which adds the row to m_compMDB. Returns true only when that call
        /// reports success. An unknown section, a rejected row, or any exception thrown while
        /// parsing returns false, so one bad row is skipped without ending the import.
        /// </summary>
        private bool rbtnCsvImportFcns(StreamReader srcReader,
            string senderText, string strRead,
            bool bNetFormat)
        {
            try
            {
                bool bRet = false;
                string strRecv = strRead;

                if (senderText == "Data Conversions")
                {
                    if (FormConversions.NewOneByString(strRecv, ref m_compMDB))
                        bRet = true;
                }
                else if (senderText == "Simulation Signals")
                {
                    if (FormSimulations.NewOneByString(strRecv, ref m_compMDB))
                        bRet = true;
                }
                else if (senderText == "Limit Alarms")
                {
                    if (FormAlarmLimit.NewOneByString(strRecv, ref m_compMDB))
                        bRet = true;
                }
                else if (senderText == "Digital Alarms")
                {
                    if (FormAlarmDigital.NewOneByString(strRecv, ref m_compMDB))
                        bRet = true;
                }
                else if (senderText == "Ports")
                {
                    if (FormPorts.NewOneByString(strRecv, ref m_compMDB))
                        bRet = true;
                }
                else if (senderText == "Devices")
                {
                    if (FormDevices.NewOneByString(strRecv, ref m_compMDB))
                        bRet = true;
                }
                else if (senderText == "Folders")
                {
                    // The Folders importer returns an int instead of a bool, and any result of
                    // zero or above counts as added. Only Folders and Data Items receive
                    // bNetFormat, because only their headers have a distinct network variant.
                    if(FormFolders.NewOneByString(
                        bNetFormat, -1, strRecv, ref m_compMDB) > -1)
                    bRet = true;
                }
                else if (senderText == "Data Items")
                {
                    if (FormDataItems.NewOneByString(
                        bNetFormat, strRecv, ref m_compMDB))
                        bRet = true;
                }

                return bRet;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a folder path by following RecursiveParentID links up to a root folder, placing
        /// two backslashes and each folder name in front of strBasic. With bIncludeBasic false, the
        /// starting folder's own name is left out unless it is itself a root. Example: for C under
        /// B under A (a root), called with false and "", C adds nothing, B gives \\B, and A then
        /// gives \\A\\B. If no row has the parent ID, the path built so far is returned.
        /// </summary>
        private string GetFolder_RecursiveParent(bool bIncludeBasic, Ralmerio.CompOPC.DataSetOPC.FoldersRow i_fRow,
            string strBasic)
        {
            string strRet = strBasic;

            // A null parent ID marks a root folder. Its name is always added and the recursion
            // stops here.
            if (i_fRow.IsRecursiveParentIDNull() == true)
            {
                strRet = "\\\\" + i_fRow.Name + strBasic;
                return strRet;
            }
            else
            {
                if (bIncludeBasic == true)
                {
                    strRet = "\\\\" + i_fRow.Name + strBasic;
                }

                Ralmerio.CompOPC.DataSetOPC.FoldersDataTable fDt = m_compMDB.dataSet.Folders;
                // Each level scans every folder row, so the cost grows with folder depth times the
                // size of the table.
                for (int i = 0; i < fDt.Rows.Count; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.FoldersRow fRow = (Ralmerio.CompOPC.DataSetOPC.FoldersRow)(fDt.Rows[i]);

                    if (fRow.ID == i_fRow.RecursiveParentID)
                    {
                        strRet = GetFolder_RecursiveParent(true, fRow, strRet);
                        break;
                    }
                }
                return strRet;
            }

        }
                        

        #endregion

        #region Ribbon button event
        /// <summary>
        /// Export handler shared by the export ribbon buttons. The button text names the section to
        /// write, or is "All" for every section, and also becomes the suggested file name.
        /// Cancelling the dialog ends the handler without touching any file.
        /// </summary>
        private void rbtnCsvExportFuncs_Click(object sender, EventArgs e)
        {
            RibbonButton senderMenu = (RibbonButton)sender;
            string senderText = senderMenu.Text;
            SaveFileDialog saveCSVDlg = new SaveFileDialog();

            saveCSVDlg.InitialDirectory = @"c:\";
            saveCSVDlg.FileName = senderMenu.Text;
            saveCSVDlg.Filter = "csv files (*.csv)|*.csv";
            saveCSVDlg.FilterIndex = 2;
            saveCSVDlg.RestoreDirectory = true;

            if (saveCSVDlg.ShowDialog() != DialogResult.OK) return;

            string fileName = saveCSVDlg.FileName;
            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                // FileMode.Create overwrites any existing file of the chosen name.
                if (fs == null)
                    fs = new FileStream(fileName, FileMode.Create);

                // Uses the same Encoding.Default that the import handler reads with, so text
                // round-trips when both run on one machine.
                if (sw == null)
                    sw = new StreamWriter(fs, System.Text.Encoding.Default);

                // Import adds rows in file order, so this fixed section order is also the order in
                // which rows are added back by an "All" import. The blank line after each section
                // is skipped by the import loop.
                if (senderText == "All")	//all export
                {
                    senderText = "Data Conversions";
                    sw.WriteLine(AddMarkForExportHeader(senderText));
                    rbtnCsvExportFcns(sw, senderText);
                    sw.WriteLine("");

                    senderText = "Simulation Signals";
                    sw.WriteLine(AddMarkForExportHeader(senderText));
                    rbtnCsvExportFcns(sw, senderText);
                    sw.WriteLine("");

                    senderText = "Limit Alarms";
                    sw.WriteLine(AddMarkForExportHeader(senderText));
                    rbtnCsvExportFcns(sw, senderText);
                    sw.WriteLine("");

                    senderText = "Digital Alarms";
                    sw.WriteLine(AddMarkForExportHeader(senderText));
                    rbtnCsvExportFcns(sw, senderText);
                    sw.WriteLine("");

                    senderText = "Ports";
                    sw.WriteLine(AddMarkForExportHeader(senderText));
                    rbtnCsvExportFcns(sw, senderText);
                    sw.WriteLine("");

                    senderText = "Devices";
                    sw.WriteLine(AddMarkForExportHeader(senderText));
                    rbtnCsvExportFcns(sw, senderText);
                    sw.WriteLine("");

                    senderText = "Folders";
                    sw.WriteLine(AddMarkForExportHeader(senderText));
                    rbtnCsvExportFcns(sw, senderText);
                    sw.WriteLine("");

                    senderText = "Data Items";
                    sw.WriteLine(AddMarkForExportHeader(senderText));
                    rbtnCsvExportFcns(sw, senderText);
                    sw.WriteLine("");
                }
                else
                {
                    // A single section gets the same marker line and trailing blank line, so the
                    // file can be read back by that section's import button or by "All".
                    sw.WriteLine(AddMarkForExportHeader(senderText));
                    rbtnCsvExportFcns(sw, senderText);
                    sw.WriteLine("");
                }


            }
            catch
            {
                // Any failure, including one inside rbtnCsvExportFcns, shows this one message;
                // whatever was already written stays in the file when the writer is closed below.
                System.Windows.Forms.MessageBox.Show(
                    "Failed to export the csv file.", "Export csv file",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // Closing the writer flushes buffered text and also closes fs, so the later
                // fs.Close() acts on an already closed stream and does nothing more.
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }

                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
        }

        /// <summary>
        /// Import handler shared by the import ribbon buttons. "All" takes every known section in
        /// the file. Any other button takes only sections whose name contains its text, and rows of
        /// the other sections are skipped. A file written by one section's export can therefore be
        /// read by that button or by "All".
        /// </summary>
        private void rbtnCsvImportFuncs_Click(object sender, EventArgs e)
        {
            RibbonButton senderMenu = (RibbonButton)sender;
            string senderText = senderMenu.Text;
            OpenFileDialog openCSVDlg = new OpenFileDialog();

            openCSVDlg.InitialDirectory = @"c:\";            
            openCSVDlg.Filter = "csv files (*.csv)|*.csv";
            openCSVDlg.FilterIndex = 2;
            openCSVDlg.RestoreDirectory = true;

            if (openCSVDlg.ShowDialog() != DialogResult.OK) return;

            string fileName = openCSVDlg.FileName;
            FileStream fs = null;
            StreamReader sr = null;

            try
            {
                if (fs == null)
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                if (sr == null)
                    sr = new StreamReader(fs, System.Text.Encoding.Default);

                bool bIsImported = false;
                string strRead;
                bool bNetFormat = false;
                string strCmpExport = "";


                // State carried across lines: strCmpExport holds the section whose rows are being
                // taken, or is empty while rows are ignored, and bNetFormat holds that section's
                // header variant. Rows before the first marker are ignored because strCmpExport
                // starts empty.
                while ((strRead = sr.ReadLine()) != null)
                {
                    if (strRead.Length == 0)
                        continue;


                    // A non-empty result means this line is a marker for one of the eight known
                    // sections; every other line is treated as a data row.
                    string strHeaderType = GetExportType(strRead);
                    if (strHeaderType.Length > 0)
                    {
                        // The section test uses IndexOf, so it is a substring match of the button
                        // text within the section name.
                        if (senderText == "All" || //complete import
                            (senderText != "All" && strHeaderType.IndexOf(senderText) > -1))
                        {
                            strCmpExport = strHeaderType;

                            // The line right after a marker is that section's header row. It is
                            // read here so it never reaches the row importer, and a file that ends
                            // right after a marker simply stops the loop.
                            strRead = sr.ReadLine();
                            if (strRead == null)
                                break;

                            // Only bNetFormat is carried forward; the header row is consumed
                            // whether or not it matches the expected headings.
                            CheckHeader(strCmpExport, strRead, out bNetFormat);
                        }
                        else
						{
                            // Clearing the current section makes the loop skip rows until the next
                            // marker that this button accepts.
                            strCmpExport = "";
						}
                    }
                    else
                    {
                        // A failed row leaves bIsImported unchanged, so the views are rebuilt only
                        // if at least one row anywhere in the file was added.
                        if(strCmpExport.Length > 0 && 
                            rbtnCsvImportFcns(
                            sr, strCmpExport, strRead, bNetFormat))
                                bIsImported = true;
                    }

                }

                if (bIsImported == true)
                {
                    // The list view is cleared and the tree is rebuilt from the dataset between
                    // BeginUpdate and EndUpdate, so the tree is redrawn once after the rebuild.
                    listView.Clear();

                    treeView.BeginUpdate();
                    treeView.Nodes.Clear();
                    RefreshTreeView();

                    // The node indexes assume the top-level order that RefreshTreeView builds.
                    // Both alarm sections select the AlarmDefinitions node. Ports, Devices, Folders,
                    // Data Items and All select the AddrSpace node.
                    if(senderText == "Data Conversions")
                        treeView.SelectedNode = treeView.Nodes[(int)Idx_TreeView.Conversions];
                    else if (senderText == "Simulation Signals")
                        treeView.SelectedNode = treeView.Nodes[(int)Idx_TreeView.SimulationSingals];
                    else if (senderText == "Limit Alarms")
                        treeView.SelectedNode = treeView.Nodes[(int)Idx_TreeView.AlarmDefinitions];
                    else if (senderText == "Digital Alarms")
                        treeView.SelectedNode = treeView.Nodes[(int)Idx_TreeView.AlarmDefinitions];
                    else
                        treeView.SelectedNode = treeView.Nodes[(int)Idx_TreeView.AddrSpace];

                    // Expanding the selected node shows the area that now holds the imported rows.
                    treeView.SelectedNode.Expand();
                    treeView.EndUpdate();
                }

            }
            catch
            {
                // Row errors are caught inside rbtnCsvImportFcns, so this message covers failures
                // to open or read the file and to rebuild the views. Rows added to m_compMDB
                // before such a failure stay there.
                System.Windows.Forms.MessageBox.Show(
                    "Failed to import the csv file.", "Import csv file",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // Closing the reader also closes fs, so the second Close on fs does nothing more.
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }

                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }

        }

        /// <summary>
        /// Wraps a section name as a marker line, so "Ports" becomes "#Ports;", the form
        /// GetExportType recognises when the file is read back.
        /// </summary>
        private string AddMarkForExportHeader(string str)
        {
            return "#" + str + ";";
        }
        #endregion

        /// <summary>
        /// On an explicit dispose, releases the components container before the base Form disposes
        /// itself; when called from a finaliser only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
