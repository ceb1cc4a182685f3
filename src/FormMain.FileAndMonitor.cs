/*
 * Provides the main form's database file commands and its live OPC DA monitor. SaveFile copies
 * either a template or the open Access database to a path the user picks, connects to the copy and
 * rebuilds the tree. GetRegistryKey and SetRegistryKey read and write string values under
 * HKEY_LOCAL_MACHINE. To monitor, SetMonitor calls MonitorStart, which turns the selected tree
 * node's channels into list rows and tags, connects to a local OPC DA server, creates a
 * subscription (DoCreate) and adds one item per tag (DoAddItems). OnDataChange and ReadMointorTag
 * both format results through GetStrQuality into those rows. MonitorStop undoes the setup in
 * reverse: items, then subscription, then server.
 */
using OpcCom;
using Opc;
using Opc.Da;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Management;
using System.Security.Permissions;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ralmerio.WinCtlLib;
using Ralmerio.CompOPC;

namespace IxviRa
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Save database file
        /// </summary>
        /// <param name="bIsNew"></param>
        private void SaveFile(bool bIsNew)
        {
            // Failures outside the inner copy block, such as from the dialog or FileInfo, end here
            // in one error box; the method never rethrows.
            try
            {
                // Source file that gets copied: the template for a new file, or the connected
                // database for Save As.
                string strPathS;
                // Destination chosen in the dialog, which becomes the new connection.
                string strPathT;
                SaveFileDialog dlgSaveFile = new SaveFileDialog();

                // A new database is made by copying a template file stored beside the executable,
                // then opening the copy.
                if (bIsNew)
                {
                    /*新檔必需讀檔開啟,否則無法存檔*/
                    dlgSaveFile.Title = "Save As MS Access Database";
                    // Suggested name is the project name plus "_Temp"; the dialog supplies the
                    // .mdb extension from the filter.
                    dlgSaveFile.FileName = UtInfo.ServerProjName + "_Temp";
                    strPathS = System.Windows.Forms.Application.StartupPath + "\\" + UtInfo.rk_NewDbValueName;

                    FileInfo fRoot = new FileInfo(strPathS);
                    // Without the template there is nothing to copy, so the method stops before
                    // showing the dialog.
                    if (!fRoot.Exists)
                    {
                        string msg = "New file template does not exist!";
                        string caption = "Error";
                        MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        /*OPC檔案不存在*/
                        return;
                    }
                }
                else
                {
                    // An empty m_strOPC_ActiveDbEdit is taken as no database being open, so Save
                    // As has no source.
                    if (m_strOPC_ActiveDbEdit == "")
                    {
                        string msg = "The current database is empty.";
                        string caption = "Information";
                        MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        /*無開啟的OPC檔案*/
                        return;
                    }
                    // The source and the default file name are the same path, so accepting the
                    // dialog unchanged leads to the same-path error below.
                    strPathS = m_compMDB.PathDatabase;
                    dlgSaveFile.FileName = m_compMDB.PathDatabase;
                }

                dlgSaveFile.Filter = "Microsoft Access Databases (*.mdb)|*.mdb";
                dlgSaveFile.RestoreDirectory = true;
                // Cancel leaves the connection, tree and monitor untouched.
                if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                {
                    /*existing database*/
                    strPathT = dlgSaveFile.FileName;
                    // Paths are compared as exact strings, not as resolved files.
                    if (strPathS != strPathT)
                    {
                        try
                        {
                            // Repaints the form after the dialog closes, before the blocking copy
                            // runs on the UI thread.
                            this.Update();
                            // Overwrite is allowed because the save dialog has already asked about
                            // replacing an existing file.
                            File.Copy(strPathS, strPathT, true);
                            this.Cursor = Cursors.WaitCursor;

                            /*開啟目前的OPC檔案*/
                            if (m_compMDB.SetConnection(strPathT, UtInfo.DataBaseGUID, UtInfo.ServerGUID, UtInfo.DatabasePassword))
                            {
                                // Both views are cleared before RefreshTreeView so no nodes or
                                // rows from the previous database remain.
                                treeView.Nodes.Clear();
                                listView.Clear();
                                RefreshTreeView();
                                // The active path comes from the connection component rather than
                                // the dialog, so it matches whatever SetConnection opened.
                                m_strOPC_ActiveDbEdit = m_compMDB.PathDatabase;

                                // Monitoring becomes available but is stopped: SetMonitor(false)
                                // closes any session built on the old database and collapses the
                                // monitor panel.
                                toolMonitor.Enabled = true;
                                toolMonitor.Checked = false;
                                SetMonitor(false);

                                /*完成存檔*/
                                toolSaveAs.Enabled = true;
                                // The menu item mirrors the toolbar button's state.
                                saveAsToolStripMenuItem.Enabled = toolSaveAs.Enabled;
                            }
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            // The wait cursor may already be set when the exception is raised, so
                            // it is reset before the message.
                            this.Cursor = Cursors.Default;
                            string msg = ex.Message;
                            string caption = "Error";
                            MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            /*寫檔時產生異常錯誤*/
                            return;
                        }
                    }
                    else
                    {
                        // Reached when the chosen path equals the source path.
                        string msg = "Can't save file " + strPathT + ": The destination flie is the same as the source file!";
                        string caption = "Error";
                        MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        /*source三destination*/
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                /*開啟database檔時產生異常錯誤*/
            }
        }

        /// <summary>
        /// Menu and toolbar "new" both call SaveFile(true).
        /// </summary>
        private void newToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveFile(true);
        }

        /// <summary>
        /// Same as the menu command: copy the template and open the copy.
        /// </summary>
        private void toolNewFile_Click(object sender, EventArgs e)
        {
            SaveFile(true);
        }


        /// <summary>
        /// get registry key value
        /// </summary>
        /// <param name="keyName"></param>
        /// <param name="keyValueName"></param>
        /// <param name="o_keyValue"></param>
        /// <returns></returns>
        private bool GetRegistryKey(string keyName, string keyValueName, out string o_keyValue)
        {
            // Preset so the out value is assigned on every path, including a missing key and an
            // exception.
            o_keyValue = "";
            try
            {
                // Opened read-only; no write access is requested.
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName, false);
                // A missing key gives false with an empty value, and no message box.
                if (regKey == null)
                    return false;
                else
                    using (regKey) o_keyValue = (string)regKey.GetValue(keyValueName, "");
                // True is also returned when the key exists but the value name does not, because
                // GetValue then yields the "" default. A value stored as a non-string kind fails
                // the cast and is reported by the catch.
                return true;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                /*讀取登錄檔時發生異常錯誤*/
                return false;
            }
        }

        /// <summary>
        /// set registry key value
        /// </summary>
        /// <param name="keyName"></param>
        /// <param name="keyValueName"></param>
        /// <param name="i_keyValue"></param>
        /// <returns></returns>
        private bool SetRegistryKey(string keyName, string keyValueName, string i_keyValue)
        {
            try
            {
                // Opened writable; errors such as lacking rights throw and are reported by the
                // catch below.
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName, true);
                if (regKey == null)
                {
                    // A missing key is created, its handle closed at once, and the key reopened,
                    // so both branches write through a handle from OpenSubKey; the
                    // null-conditional covers a null return from CreateSubKey.
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyName)?.Close();
                    regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName, true);
                    // If the key still cannot be opened after creation, false is returned without
                    // a message.
                    if (regKey != null)
                        using (regKey) regKey.SetValue(keyValueName, i_keyValue);
                    else
                        return false;
                }
                else
                    using (regKey) regKey.SetValue(keyValueName, i_keyValue);

                // True means SetValue completed; the key handle is disposed by the using in either
                // branch.
                return true;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                /*寫入登錄檔時發生異常錯誤*/
                return false;
            }
        }

        /// <summary>
        /// Releasing the mouse on the left/right splitter moves focus to the tree view if it does
        /// not already have it.
        /// </summary>
        private void splitContainerLR_MouseUp(object sender, MouseEventArgs e)
        {
            if (!treeView.Focused)
                treeView.Focus();
        }

        /// <summary>
        /// Releasing the mouse on the upper/lower splitter moves focus to the lower panel if it
        /// does not already have it.
        /// </summary>
        private void splitContainerUD_MouseUp(object sender, MouseEventArgs e)
        {
            if (!splitContainerUD.Panel2.Focused)
                splitContainerUD.Panel2.Focus();
        }

        /// <summary>
        /// The current Checked state picks the direction; SetMonitor then sets Checked itself on
        /// success.
        /// </summary>
        private void toolMonitor_Click(object sender, EventArgs e)
        {
            if (toolMonitor.Checked)
            {
                SetMonitor(false);
            }
            else
            {
                SetMonitor(true);
            }
        }

        /// <summary>
        /// Stopping always unchecks the button and collapses the monitor panel, even when
        /// MonitorStop reports failure, since its return value is ignored. Starting needs
        /// CheckActiveDatabase(false) and MonitorStart to succeed; otherwise the button and panel
        /// stay as they were.
        /// </summary>
        private void SetMonitor(bool bStart)
        {
            try
            {
                if (!bStart)
                {
                    MonitorStop();
                    toolMonitor.Checked = false;
                    splitContainerMainMonitor.Panel2Collapsed = true;
                }
                else
                {
                    /*啟動測試*/
                    if (CheckActiveDatabase(false))
                        if (MonitorStart())
                        {
                            toolMonitor.Checked = true;
                            splitContainerMainMonitor.Panel2Collapsed = false;
                        }
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// Calls MonitorStop first, so at most one server connection exists. The rows and
        /// m_strTreeTags are rebuilt from the tree node selected at this moment. With no tags, true
        /// is returned and no server is contacted, so the panel opens with no live data.
        /// </summary>
        private bool MonitorStart()
        {
            try
            {
                MonitorStop();
                RefreshListViewMointor();

                // m_strTreeTags is null when the selected node is neither a closed folder nor a
                // device, and empty when such a node has no matching channel children.
                if (m_strTreeTags == null) return true;
                else if (m_strTreeTags.Length <= 0) return true;

                // The wait cursor covers only the server connect; if Connect throws, the catch
                // resets it.
                this.Cursor = Cursors.WaitCursor;

                // Address of the DA server named by UtInfo.MonitorServer on the local machine.
                URL url = new URL("opcda://localhost/" + UtInfo.MonitorServer);
                m_Server = new Opc.Da.Server(new OpcCom.Factory(), url);
                // Connects with null credentials.
                m_Server.Connect(new ConnectData(null, null));

                this.Cursor = Cursors.Default;

                // DoCreate and DoAddItems report their own errors and do not throw, so this method
                // can return true with no subscription or items; the null check below covers the
                // first case.
                DoCreate();
                DoAddItems();

                if (m_subscription != null)
                {
                    // A new subscription is created on each start and UndoCreate disposes the old
                    // one, so each subscription gets this handler once.
                    m_subscription.DataChanged += new Opc.Da.DataChangedEventHandler(OnDataChange);
                    // Registers the subscription handle that OnDataChange uses for lookup;
                    // UndoCreate drops it again. Each row list starts empty.
                    m_items_H.Add(m_subscription.ClientHandle, new ArrayList());
                }
                // True means the connect succeeded; subscription or item errors were already shown
                // by the helpers.
                return true;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The order matters: items are removed before their subscription is cancelled, and both
        /// before the server disconnects. With no server the call does nothing and returns true.
        /// </summary>
        private bool MonitorStop()
        {
            try
            {
                // release server.
                if (m_Server != null)
                {
                    UndoAddItems();
                    UndoCreate();

                    // Disconnect is skipped when the link is already down; the server is still
                    // disposed and cleared so the next start builds a fresh one.
                    if (m_Server.IsConnected)
                        m_Server.Disconnect();
                    m_Server.Dispose();
                    m_Server = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }



        /// <summary>
        /// Called when the data changes on a subscription.
        /// </summary>
        private void OnDataChange(object subscriptionHandle, object requestHandle, Opc.Da.ItemValueResult[] values)
        {
            // The callback can arrive on a worker thread; BeginInvoke posts the same arguments to
            // the UI thread and returns at once, so list view rows are changed only on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Opc.Da.DataChangedEventHandler(OnDataChange), subscriptionHandle, requestHandle, values);
                return;
            }

            try
            {
                // The key is the subscription client handle registered in MonitorStart; a null
                // list ends the call.
                ArrayList items = (ArrayList)m_items_H[subscriptionHandle];
                if (items == null) return;
                // Rows held in this subscription's list are greyed before the new values are
                // applied.
                foreach (ListViewItem item in items)
                {
                    if (item.ForeColor != Color.Gray)
                        item.ForeColor = Color.Gray;
                }
                // A callback without values is treated as a keep-alive and goes to OnKeepAlive
                // instead of the rows.
                if (values == null || values.Length == 0)
                {
                    OnKeepAlive(subscriptionHandle);
                    return;
                }
                // Subscribers to UpdateEvent get the raw results before the rows are updated.
                if (UpdateEvent != null)
                    UpdateEvent(subscriptionHandle, values);

                // Values without a client handle are skipped. Rows are matched by comparing the
                // first column with the item name, and only the first match is updated: three
                // values over fifty rows cost up to 150 comparisons.
                foreach (Opc.Da.ItemValueResult value in values)
                {
                    if (value.ClientHandle != null)
                    {
                        foreach (ListViewItem item in listViewMointor.Items)
                        {
                            if (item.SubItems[0].Text == value.ItemName)
                            {
                                string strTime, strValue, strQuality, strSubQuality, strLimit;
                                GetStrQuality(value, out strValue, out strTime, out strQuality, out strSubQuality, out strLimit);
                                item.SubItems[1].Text = strValue;
                                // The raw value is kept in the Tag so the hex menu can reformat
                                // the column later without a new read.
                                item.SubItems[1].Tag = value.Value;
                                item.SubItems[2].Text = strTime;
                                item.SubItems[3].Text = strQuality;
                                item.SubItems[4].Text = strSubQuality;
                                item.SubItems[5].Text = strLimit;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Turns one read result into the five display strings used by the monitor rows. In hex
        /// mode Convert.ToInt32 is applied first: 255 shows as "000000FFh" and -1 as "FFFFFFFFh",
        /// while a fractional number is rounded and a non-numeric value throws to the caller.
        /// </summary>
        private void GetStrQuality(Opc.Da.ItemValueResult value, out string strValue, out string strTimesamp, out string strQuality, out string strSubQuality, out string strLimit)
        {
            Opc.Da.qualityBits qBits;
            Opc.Da.limitBits lBits;

            qBits = value.Quality.QualityBits;
            lBits = value.Quality.LimitBits;

            if (value.Value != null)
            {
                if (hexToolStripMenuItem.Checked)
                {
                    int iValue = System.Convert.ToInt32(value.Value);
                    strValue = iValue.ToString("X8") + "h";
                }
                else
                {
                    strValue = value.Value.ToString();
                }
            }
            else
            {
                // A result without a value shows "???" in both display modes.
                strValue = "???";
            }

            // Shown with the current culture's date and time format.
            strTimesamp = value.Timestamp.ToString();
            strQuality = "Good";
            strSubQuality = "Not-specific";
            strLimit = "Not Limited";

            // The sub-quality is the enum name with its family prefix cut off by length (4 for
            // good, 9 for uncertain, 3 for bad), so good_localOverride becomes "_localOverride"
            // and keeps the underscore.
            if (qBits == Opc.Da.qualityBits.good || qBits == Opc.Da.qualityBits.good_localOverride)
            {
                strQuality = "Good";
                if (qBits != Opc.Da.qualityBits.good)
                {
                    strSubQuality = qBits.ToString();
                    strSubQuality = strSubQuality.Substring(4);
                }
                else
                {
                    strSubQuality = "Not-specific";
                }
            }
            else if (qBits == Opc.Da.qualityBits.uncertain
               || qBits == Opc.Da.qualityBits.uncertain_lastUsableValue
               || qBits == Opc.Da.qualityBits.uncertain_sensorNotAccurate
               || qBits == Opc.Da.qualityBits.uncertain_EUExceeded
               || qBits == Opc.Da.qualityBits.uncertain_subNormal
               )
            {
                strQuality = "Uncertain";
                if (qBits != Opc.Da.qualityBits.uncertain)
                {
                    strSubQuality = qBits.ToString();
                    strSubQuality = strSubQuality.Substring(9);
                }
                else
                {
                    strSubQuality = "Not-specific";
                }
            }
            else if (qBits == Opc.Da.qualityBits.bad
               || qBits == Opc.Da.qualityBits.bad_configurationError
               || qBits == Opc.Da.qualityBits.bad_outOfService
               || qBits == Opc.Da.qualityBits.bad_deviceFailure
               || qBits == Opc.Da.qualityBits.bad_lastKnownValue
               || qBits == Opc.Da.qualityBits.bad_commFailure
               || qBits == Opc.Da.qualityBits.bad_sensorFailure
               || qBits == Opc.Da.qualityBits.bad_notConnected
               || qBits == Opc.Da.qualityBits.bad_waitingForInitialInput)
            {
                strQuality = "Bad";
                if (qBits != Opc.Da.qualityBits.bad)
                {
                    strSubQuality = qBits.ToString();
                    strSubQuality = strSubQuality.Substring(3);
                }
                else
                {
                    strSubQuality = "Not-specific";
                }

            }
            else
            {
                // Any quality bits outside the three listed families show "???".
                strQuality = "???";
                strSubQuality = "Not-specific";
            }


            // The limit bits must equal one value exactly; each match returns at once, and
            // anything else falls through to "Not Limited".
            if (lBits == Opc.Da.limitBits.constant)
            {
                strLimit = "Constant";
                return;
            }

            if (lBits == Opc.Da.limitBits.high)
            {
                strLimit = "High";
                return;
            }

            if (lBits == Opc.Da.limitBits.low)
            {
                strLimit = "Low";
                return;
            }

            strLimit = "Not Limited";
        }

        /// <summary>
        /// On a keep-alive, UpdateEvent gets a text line (current time, a tab, a fixed message) in
        /// place of value results.
        /// </summary>
        private void OnKeepAlive(object subscription)
        {
            if (UpdateEvent != null)
            {
                string keepAliveText = "";
                keepAliveText += Opc.Convert.ToString(System.DateTime.Now);
                keepAliveText += "\t";
                keepAliveText += "Keep alive callback received.";
                UpdateEvent(subscription, keepAliveText);
            }
        }

        /// <summary>
        /// Builds an active subscription named UtInfo.UtName with the configured update rate in
        /// milliseconds, no keep-alive and no deadband. A fresh GUID string is its client handle,
        /// and MonitorStart uses that handle as the key for its row list. On failure m_subscription
        /// keeps its previous value, which MonitorStop has already set to null.
        /// </summary>
        private void DoCreate()
        {
            try
            {
                Opc.Da.SubscriptionState state = new Opc.Da.SubscriptionState();
                state.ClientHandle = null;
                state.ServerHandle = null;
                state.Name = UtInfo.UtName;
                state.Active = true;
                // The update rate is set in milliseconds, the rate set in Options.
                state.UpdateRate = m_iMonitorUpdateRate;
                state.KeepAlive = 0;
                state.Deadband = 0;
                state.Locale = "";
                state.ClientHandle = System.Guid.NewGuid().ToString();
                this.m_subscription = (Opc.Da.Subscription)m_Server.CreateSubscription(state);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// Whether or not cancelling succeeds, the finally drops the row-list entry, disposes the
        /// subscription and clears the field, so a later MonitorStart starts from a clean state.
        /// </summary>
        private void UndoCreate()
        {
            try
            {
                this.m_Server.CancelSubscription(m_subscription);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (this.m_subscription != null)
                {
                    m_items_H.Remove(this.m_subscription.ClientHandle);
                    this.m_subscription.Dispose();
                }

                this.m_subscription = null;
            }
        }

        /// <summary>
        /// Each item gets its own GUID client handle before it is added. The results are stored in
        /// m_Items, and ReadMointorTag indexes them by list row, so they must keep the order of
        /// m_strTreeTags.
        /// </summary>
        private void DoAddItems()
        {
            try
            {
                // create the items.
                Opc.Da.Item[] items = GetItems();

                for (int ii = 0; ii < items.Length; ii++)
                {
                    items[ii].ClientHandle = System.Guid.NewGuid().ToString();
                }

                this.m_Items = this.m_subscription.AddItems(items);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// m_Items is cleared even if removal fails, so ReadMointorTag stops reading once
        /// monitoring ends.
        /// </summary>
        private void UndoAddItems()
        {
            try
            {
                this.m_subscription.RemoveItems(m_Items);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_Items = null;
            }
        }

        /// <summary>
        /// Makes one item per tag in tag order. Every optional setting is marked unspecified, so
        /// the server's defaults apply. Callers must ensure m_strTreeTags is not null; MonitorStart
        /// checks this before DoAddItems runs.
        /// </summary>
        public Opc.Da.Item[] GetItems()
        {
            /*取得方法*/
            ArrayList items = new ArrayList();
            for (int ii = 0; ii < m_strTreeTags.Length; ii++)
            {
                Opc.Da.Item item = new Opc.Da.Item();
                item.ItemName = m_strTreeTags[ii];/*項目名稱*/
                item.ReqType = null;/*強制的資料類型*/
                item.MaxAge = 0;/*最大時間值*/
                item.MaxAgeSpecified = false;
                item.Active = false;/*項目是否啟動*/
                item.ActiveSpecified = false;
                item.Deadband = 0f;/*死區百分比,只適用于類比型的資料*/
                item.DeadbandSpecified = false;
                item.SamplingRate = 0;/*取樣速率上*/
                item.SamplingRateSpecified = false;
                item.EnableBuffering = false;/*是否支援緩存*/
                item.EnableBufferingSpecified = false;
                items.Add(item);
            }
            return (Opc.Da.Item[])items.ToArray(typeof(Opc.Da.Item));
        }


        /// <summary>
        /// Needs a selected node; with none, the property access throws, and MonitorStart's catch
        /// reports it. Only direct children are scanned, not deeper levels, and only those with the
        /// AIOChOff icon are taken. Any other selected node yields null.
        /// </summary>
        private void GetTreeNodeTags(out string[] strTreeTags)
        {
            ArrayList tagList = new ArrayList();
            strTreeTags = null;

            /*找尋tag*/
            if ((treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.FolderClose) ||
                (treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.Devices))
            {

                for (int idx = 0; idx < treeView.SelectedNode.Nodes.Count; idx++)
                {
                    if (treeView.SelectedNode.Nodes[idx].ImageIndex == (int)ImgList_TreeView.AIOChOff)
                    {
                        tagList.Add(GetTreeNodeTagString(treeView.SelectedNode.Nodes[idx].FullPath));
                    }
                }
                strTreeTags = (string[])tagList.ToArray(typeof(string));
            }

            return;
        }

        /// <summary>
        /// Drops the first path segment and joins the rest with dots: "Root\Port1\Dev1\Tag1"
        /// becomes "Port1.Dev1.Tag1". A path with no backslash is returned unchanged, because
        /// IndexOf gives -1 and the substring starts at 0.
        /// </summary>
        private string GetTreeNodeTagString(string strPath)
        {
            string[] strMemonemic;

            string strReturn = strPath.Substring(strPath.IndexOf("\\") + 1);

            strMemonemic = strReturn.Split('\\');
            strReturn = "";
            for (int idx = 0; idx < strMemonemic.Length; idx++)
            {
                strReturn += strMemonemic[idx];
                if (idx != (strMemonemic.Length - 1))
                    strReturn += ".";
            }
            return strReturn;
        }


        /// <summary>
        /// Row ii is built for tag ii, with columns for name, value, time, quality, sub-quality and
        /// limit, all starting as "NA". This index match is what ReadMointorTag and m_Items depend
        /// on.
        /// </summary>
        private void RefreshListViewMointor()
        {
            GetTreeNodeTags(out m_strTreeTags);
            listViewMointor.Items.Clear();

            if (m_strTreeTags == null) return;

            // read all of the items.
            for (int ii = 0; ii < m_strTreeTags.Length; ii++)
            {
                /*資料標籤*/
                listViewMointor.Items.Add(m_strTreeTags[ii]);
                /*資料值*/
                listViewMointor.Items[ii].SubItems.Add("NA");
                /*時間戳記*/
                listViewMointor.Items[ii].SubItems.Add("NA");
                /*品質*/
                listViewMointor.Items[ii].SubItems.Add("NA");
                /*子品質*/
                listViewMointor.Items[ii].SubItems.Add("NA");
                /*極限*/
                listViewMointor.Items[ii].SubItems.Add("NA");
                listViewMointor.Items[ii].Checked = false;
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A one-element array lets FormOptions return the edited rate in element 0.
            int[] iMonitorUpdateRate = new int[] { m_iMonitorUpdateRate };
            FormOptions dlg = new FormOptions(ref iMonitorUpdateRate, m_bStartAsNtService);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The new rate is applied to any live subscription first, and the field changes
                // only if that works; with no subscription it always works, and the stored rate is
                // used by the next DoCreate.
                if (this.ModifyMonitorUpdateRate(iMonitorUpdateRate[0]))
                {
                    m_iMonitorUpdateRate = iMonitorUpdateRate[0];
                }
                else
                {
                    string msg = "Failed to modify monitor update rate!";
                    string caption = "Error";
                    MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                /*設定成Service模式*/
                if (m_bStartAsNtService != dlg.m_bStartAsNtService)
                {
                    /*先關閉資料*/
                    if (toolMonitor.Checked)
                    {
                        // Monitoring is stopped before the service setting changes.
                        SetMonitor(false);
                    }

                    /*改變設定*/
                    if (SetAsNtServiceMode(dlg.m_bStartAsNtService))
                    {
                        // The stored flag is updated only after SetAsNtServiceMode succeeds.
                        m_bStartAsNtService = dlg.m_bStartAsNtService;
                        if (m_bStartAsNtService)
                        {
                            MessageBox.Show(UtInfo.ServerProjName + " server has been configured to run as a service.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(UtInfo.ServerProjName + " server has been configured to run as normal mode.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to configure the service setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            dlg = null;
        }

        /// <summary>
        /// Changes only the update rate on a copy of the current state. The mask argument is parsed
        /// from hex text and equals 65535. Any exception gives false with no message; the caller
        /// shows the error.
        /// </summary>
        private bool ModifyMonitorUpdateRate(int i_iMonitorUpdateRate)
        {
            try
            {
                if (m_subscription != null)
                {
                    /*變成可允許最低延遲時間*/
                    Opc.Da.SubscriptionState state = (Opc.Da.SubscriptionState)m_subscription.State.Clone();
                    state.UpdateRate = i_iMonitorUpdateRate;
                    m_subscription.ModifyState(System.Convert.ToInt32("0xFFFF", 16), state);
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        /*About App*/
        private void aboutApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally; the dialog is not disposed here.
            FormAboutApplication dlg = new FormAboutApplication();
            dlg.ShowDialog();
            dlg = null;
        }

        private void listViewMointor_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Checking a row reads its tag once; unchecking resets its columns to "NA".
            ReadMointorTag(e.Item.Index);
        }
        /// <summary>
        /// Works only while items and a server exist. It uses the row index to pick the item in
        /// m_Items and sets that item's client handle to its name before a synchronous one-item
        /// Read. Exceptions from Read or GetStrQuality are not caught here.
        /// </summary>
        private void ReadMointorTag(int idxTarget)
        {
            Opc.Da.ItemValueResult[] results = null;
            if (this.m_Items != null && m_Server != null)
            {
                if (listViewMointor.Items[idxTarget].Checked)
                {
                    Opc.Da.Item[] items = new Opc.Da.Item[1];
                    items[0] = m_Items[idxTarget];
                    items[0].ClientHandle = items[0].ItemName;

                    results = m_Server.Read(items);
                    string strTime, strValue, strQuality, strSubQuality, strLimit;
                    GetStrQuality(results[0], out strValue, out strTime, out strQuality, out strSubQuality, out strLimit);
                    listViewMointor.Items[idxTarget].SubItems[1].Text = strValue;
                    listViewMointor.Items[idxTarget].SubItems[2].Text = strTime;
                    listViewMointor.Items[idxTarget].SubItems[3].Text = strQuality;
                    listViewMointor.Items[idxTarget].SubItems[4].Text = strSubQuality;
                    listViewMointor.Items[idxTarget].SubItems[5].Text = strLimit;
                    return;
                }

                // Unchecked rows show "NA" in every value column; the Tag keeps whatever value it
                // held before.
                listViewMointor.Items[idxTarget].SubItems[1].Text = "NA";
                listViewMointor.Items[idxTarget].SubItems[2].Text = "NA";
                listViewMointor.Items[idxTarget].SubItems[3].Text = "NA";
                listViewMointor.Items[idxTarget].SubItems[4].Text = "NA";
                listViewMointor.Items[idxTarget].SubItems[5].Text = "NA";
            }
        }

        private void adjustListviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adjusts the columns of listView, not the monitor list.
            UIclass.AdjustColumns(ref listView);
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // ShowRegister may set m_bWithKey; the functions are then enabled or disabled from the
            // result.
            ShowRegister();
            if (m_bWithKey == false)
            {
                MessageBox.Show("The License Key was not found! The advanced function will be disable!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            EnableAllFunction(m_bWithKey);

        }

        /// <summary>
        /// With a key, only the license information is shown. Without one, the register dialog
        /// runs, and OK stores the registration, sets m_bWithKey, disables the active-database menu
        /// item and removes the demo marker from the title.
        /// </summary>
        private void ShowRegister()
        {
            if (m_bWithKey == true)
            {
                /*查詢授權資料*/
                DlgRSARegisterInfo dlg = new DlgRSARegisterInfo(UtInfo.ServerProjName, m_strUser, m_bWithKey);
                dlg.ShowDialog();
                dlg.Dispose();
                dlg = null;
            }
            else
            {
                DlgRSARegister dlg = new DlgRSARegister(UtInfo.ServerProjName);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    /*登錄key使用授權功能*/
                    Registration = dlg.Registration;
                    UserMail = dlg.UserMail;
                    m_bWithKey = true;
                    this.setActiveDatabaseToolStripMenuItem.Enabled = false;
                    if (this.Text.IndexOf(DEMO_STR) != -1)
                    {
                        // Removes DEMO_STR.Length characters from the start of the title, so the
                        // marker is treated as a prefix wherever IndexOf found it.
                        this.Text = this.Text.Remove(0, DEMO_STR.Length);
                    }

                    MessageBox.Show("Setup license key done!\nThank you for choosing IxviRa Server."
                        , "Information"
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                dlg.Dispose();
                dlg = null;
            }
        }

        /// <summary>
        /// Returns true for every node type.
        /// </summary>
        private bool CheckDemoFcn(ImgList_TreeView iType)
        {
            return true;
        }

        /// <summary>
        /// Returns true in every case.
        /// </summary>
        private bool CheckDemoFcn()
        {
            return true;
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the main form through the normal close path.
            this.Close();
        }
        private void setActiveDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes true, where SetMonitor passes false.
            CheckActiveDatabase(true);
        }

        /*開啟設定Treeview命令列按鈕*/
        private void treeView_Enter(object sender, EventArgs e)
        {
            // The flag directs Delete at the tree; SetupToolButton then sets the ribbon buttons
            // for the tree.
            m_bDelForTreeview = true;
            SetupToolButton();
        }

        /*關閉設定Treeview命令列按鈕*/
        private void listView_Enter(object sender, EventArgs e)
        {
            // While the list has focus, only Delete stays enabled, and the flag directs it at the
            // list.
            m_bDelForTreeview = false;
            ribbonbtn_Port.Enabled = false;
            ribbonbtn_Device.Enabled = false;
            ribbonbtn_Folder.Enabled = false;
            ribbonbtn_DataItem.Enabled = false;
            ribbonbtn_Conversion.Enabled = false;
            ribbonbtn_Simulation.Enabled = false;
            ribbonbtn_LimitAlarm.Enabled = false;
            ribbonbtn_DigitalAlarm.Enabled = false;
            ribbonbtn_Delete.Enabled = true;
        }

        /// <summary>
        /// Runs over every monitor row using the menu item's current Checked state.
        /// </summary>
        private void hexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in listViewMointor.Items)
                {
                    // Rows that have not received a value yet have no raw value, so they show "???"
                    // in either mode. Otherwise each mode shows the value as GetStrQuality does: a
                    // value that is no number fails in hex as it does there, with a message box.
                    if (item.SubItems[1].Tag != null)
                    {
                        if (hexToolStripMenuItem.Checked)
                        {
                            int iValue = System.Convert.ToInt32(item.SubItems[1].Tag);
                            item.SubItems[1].Text = iValue.ToString("X8") + "h";
                        }
                        else
                        {
                            item.SubItems[1].Text = item.SubItems[1].Tag.ToString();
                        }
                    }
                    else
                    {
                        item.SubItems[1].Text = "???";
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                string caption = "Error";
                // An exception stops the loop, so rows after the failing one keep their old
                // format.
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
