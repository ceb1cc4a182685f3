/*
 * Fills the main window's list view and picks the detail panel each time a tree node is selected,
 * choosing what to show only from the node's image index. Root kinds list every row of one or two
 * tables in m_compMDB.dataSet and collapse Panel2 of splitContainerUD. Port, device, folder and
 * template-folder kinds list the children matched by the node's Tag ID and also show a detail
 * form. Leaf kinds show only a detail form positioned on the node's ID, and New kinds build a
 * fresh form with no ID. Headers persist across selections of one kind, so the method reads
 * m_preTreeNodeImageIndex before its branches and updates it only after them, then refreshes the
 * tool buttons and column widths.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using Ralmerio.WinCtlLib;
using Ralmerio.CompOPC;

namespace IxviRa
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Takes the selected TreeNode itself, not event arguments. Its ImageIndex picks exactly
        /// one branch, and an index matching no branch changes only the status labels, the panels
        /// touched at the top and the final column fit. For port, device, folder, template-folder
        /// and leaf kinds, Tag must hold a boxed int ID: those branches cast it with (int), which
        /// throws on any other type. Branches that list children also insert Tag.ToString() into
        /// DataTable.Select filters.
        /// </summary>
        private void treeViewAfterSelect(TreeNode e)
        {
            // Counts the tree node's direct child nodes, not the rows added to the list below. The
            // two numbers can differ, for example when the list shows data items that are not
            // child nodes in the tree.
            this.StatusLabelObjNum.Text = e.Nodes.Count.ToString() + " Object(s)";
            // Reset on every selection, before any branch runs. The detail forms receive
            // StatusLabelInfo by ref, so text they write later replaces this.
            this.StatusLabelInfo.Text = "Ready";
            // Switching to another node kind empties both columns and items and calls
            // ReleaseAllFormResource. Reselecting a node of the same kind keeps the columns, which
            // is why several branches add headers only when the kind changed; the others clear
            // the headers before adding them, as they also run again for the same kind.
            if (m_preTreeNodeImageIndex != e.ImageIndex)
            {
                listView.Clear();
                // Runs only on a kind change and before any branch reads the cached form fields,
                // so each branch's null test below sees whatever state this call leaves.
                ReleaseAllFormResource();

            }

            // MonitorStart is called on every selection while the monitor panel is expanded, even
            // when the same kind is selected again. It is skipped entirely while Panel2 is
            // collapsed.
            if (splitContainerMainMonitor.Panel2Collapsed == false)
            {
                // for treeview switch
                MonitorStart();

            }

            // Kinds are told apart only by image index, so every index here must stay in step
            // with the images given to tree nodes of that kind.
            if (e.ImageIndex == (int)ImgList_TreeView.AddrSpaceRoot)
            {
                // serials
                this.splitContainerUD.Panel1Collapsed = false;
                // Root listing: Panel1 stays open and Panel2 is collapsed. No detail form is
                // created or repositioned in this branch.
                this.splitContainerUD.Panel2Collapsed = true;
                // Every port row is listed; nothing here filters by the node's Tag.
                Ralmerio.CompOPC.DataSetOPC.PortsDataTable tb = m_compMDB.dataSet.Ports;
                // Example: this branch adds eight headers per call, so selecting the root twice
                // without this clear would leave sixteen.
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("Simulate", m_ListColumnLen);
                this.listView.Columns.Add("File Name", m_ListColumnLen);
                this.listView.Columns.Add("Baud Rate", m_ListColumnLen);
                this.listView.Columns.Add("Byte Size", m_ListColumnLen);
                this.listView.Columns.Add("Parity Checking", m_ListColumnLen);
                this.listView.Columns.Add("Parity Scheme", m_ListColumnLen);
                this.listView.Columns.Add("Stop Bits", m_ListColumnLen);
                this.listView.Items.Clear();
                // Items[i] addresses the item just added only because Items was emptied first and
                // each row adds exactly one item. Subitems must follow the order of the eight
                // headers above, or values land under the wrong heading.
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.PortsRow dr = (Ralmerio.CompOPC.DataSetOPC.PortsRow)tb.Rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Ports);
                    // The item's Tag keeps the row's ID, the same kind of value the selected tree
                    // node carries in its Tag.
                    this.listView.Items[i].Tag = dr.ID;
                    // The Yes/No, parity-scheme and stop-bit texts come from m_compMDB helpers, so
                    // the list uses the wording those helpers produce. Baud rate and byte size are
                    // shown with plain ToString.
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    this.listView.Items[i].SubItems.Add(dr.FileName);
                    this.listView.Items[i].SubItems.Add(dr.BaudRate.ToString());
                    this.listView.Items[i].SubItems.Add(dr.ByteSize.ToString());
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_YesNo(dr.ParityChecking));
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_ParityScheme(dr.ParityScheme));
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_StopBits(dr.StopBits));

                }

            }
            else if (e.ImageIndex == (int)ImgList_TreeView.Ports)
            {
                // port
                this.splitContainerUD.Panel1Collapsed = false;
                // Both panels stay open: Panel1 lists this port's devices and Panel2 hosts
                // formPorts.
                this.splitContainerUD.Panel2Collapsed = false;

                Ralmerio.CompOPC.DataSetOPC.DevicesDataTable tb = m_compMDB.dataSet.Devices;

                // Headers are added only on a kind change, when the listView.Clear at the top has
                // already emptied the columns. Selecting another port keeps the nine existing
                // headers, so this block must not run a second time for the same kind.
                if (e.ImageIndex != m_preTreeNodeImageIndex)
                {
                    this.listView.Columns.Add("Name", m_ListColumnLen);
                    this.listView.Columns.Add("Simulate", m_ListColumnLen);
                    this.listView.Columns.Add("Station No.", m_ListColumnLen);
                    this.listView.Columns.Add("Read Timeout", m_ListColumnLen);
                    this.listView.Columns.Add("Write Timeout", m_ListColumnLen);
                    this.listView.Columns.Add("Timeouts to Suspend", m_ListColumnLen);
                    this.listView.Columns.Add("Suspend Period", m_ListColumnLen);
                    this.listView.Columns.Add("Simple Template", m_ListColumnLen);
                    this.listView.Columns.Add("Parameterized Template", m_ListColumnLen);

                }

                this.listView.Items.Clear();
                // Matches devices whose ParentID equals the port node's Tag, compared as text. For
                // a node tagged 7 the filter reads ParentID = '7'. No match leaves the list empty,
                // and the form handling below still runs.
                DataRow[] rows = tb.Select("ParentID = '" + e.Tag.ToString() + "'");

                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.DevicesRow dr = (Ralmerio.CompOPC.DataSetOPC.DevicesRow)rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Devices);
                    this.listView.Items[i].Tag = dr.ID;
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    // The Station No. column shows the row's Address value.
                    this.listView.Items[i].SubItems.Add(dr.Address.ToString());
                    this.listView.Items[i].SubItems.Add(dr.ReadTimeout.ToString());
                    this.listView.Items[i].SubItems.Add(dr.WriteTimeout.ToString());
                    this.listView.Items[i].SubItems.Add(dr.TimeoutsToSuspend.ToString());
                    this.listView.Items[i].SubItems.Add(dr.SuspendPeriod.ToString());
                    // When both flags are set, the simple template wins. The chosen root's name
                    // goes into its own template column and an empty string into the other one.
                    if (dr.UseTemplateSimple)
                    {
                        // The root is looked up by ID in Template1FoldersRoot, and only the first
                        // returned row, templateRoots[0], is read.
                        DataRow[] templateRoots = m_compMDB.dataSet.Template1FoldersRoot.Select("ID = '" + dr.TemplateIDSimple.ToString() + "'");
                        if (templateRoots.Length > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootRow templateRoot = (Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootRow)templateRoots[0];
                            this.listView.Items[i].SubItems.Add(templateRoot.Name);
                            this.listView.Items[i].SubItems.Add("");
                        }

                    }
                    else if (dr.UseTemplateParam)
                    {
                        // Parameterized templates are looked up in Template2FoldersRoot by
                        // TemplateIDParam. Their name fills the second template column, after an
                        // empty first one.
                        DataRow[] templateRoots = m_compMDB.dataSet.Template2FoldersRoot.Select("ID = '" + dr.TemplateIDParam.ToString() + "'");
                        if (templateRoots.Length > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootRow templateRoot = (Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootRow)templateRoots[0];
                            this.listView.Items[i].SubItems.Add("");
                            this.listView.Items[i].SubItems.Add(templateRoot.Name);
                        }

                    }
                    else
                    {
                        // With neither flag set, both template columns get empty strings, so the
                        // row has eight subitems after its name and fills all nine headers.
                        this.listView.Items[i].SubItems.Add("");
                        this.listView.Items[i].SubItems.Add("");

                    }
                }

                // formPorts is built once with the port's ID and placed by SetOnActiveArea. While
                // the field is not null, later port selections only move its currency manager to
                // the new ID instead of building another form.
                if (formPorts == null)
                {
                    formPorts = new FormPorts(ref this.m_compMDB, ref this.treeView, ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formPorts;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formPorts.SetCurrencyManagerPos((int)e.Tag);
                }

                // Column widths are refit on every port selection. The final refit at the end of
                // the method may run again when fewer than 10 items are listed.
                UIclass.AdjustColumns(ref this.listView);
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.Devices)
            {
                // devices
                this.splitContainerUD.Panel1Collapsed = false;
                this.splitContainerUD.Panel2Collapsed = false;
                // The same seven headers serve the FolderClose kind. They are added only on a kind
                // change, when the columns have just been emptied.
                if (e.ImageIndex != m_preTreeNodeImageIndex)
                {
                    this.listView.Columns.Add("Name", m_ListColumnLen);
                    this.listView.Columns.Add("Simulate", m_ListColumnLen);
                    this.listView.Columns.Add("Simple Template", m_ListColumnLen);
                    this.listView.Columns.Add("Parameterized Template", m_ListColumnLen);
                    this.listView.Columns.Add("Symbol", m_ListColumnLen);
                    this.listView.Columns.Add("Register Address", m_ListColumnLen);
                    this.listView.Columns.Add("Data Type", m_ListColumnLen);

                }

                this.listView.Items.Clear();
                Ralmerio.CompOPC.DataSetOPC.FoldersDataTable tb = m_compMDB.dataSet.Folders;

                // Folders whose ParentID is this device's ID are fetched. Rows that carry a
                // RecursiveParentID are skipped here; the FolderClose branch lists them under the
                // folder named by that ID.
                DataRow[] rows = tb.Select("ParentID = '" + e.Tag.ToString() + "'");
                // roof counts the folder items actually added, so it ends as the list index of the
                // first data item. Example: three folder rows of which one has a RecursiveParentID
                // give roof = 2, and data items then land at indices 2, 3 and so on.
                int roof = 0;
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.FoldersRow dr = (Ralmerio.CompOPC.DataSetOPC.FoldersRow)rows[i];
                    if (dr.IsRecursiveParentIDNull())
                    {
                        // Only rows passing the test are added, which is why roof, not i, indexes
                        // the new item.
                        this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.FolderClose);
                        this.listView.Items[roof].Tag = dr.ID;
                        this.listView.Items[roof].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                        // Template names are resolved the same way as for devices: simple first,
                        // then parameterized, and only the first matching root is read.
                        if (dr.UseTemplateSimple)
                        {
                            DataRow[] templateRoots = m_compMDB.dataSet.Template1FoldersRoot.Select("ID = '" + dr.TemplateIDSimple.ToString() + "'");
                            if (templateRoots.Length > 0)
                            {
                                Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootRow templateRoot = (Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootRow)templateRoots[0];
                                this.listView.Items[roof].SubItems.Add(templateRoot.Name);
                                this.listView.Items[roof].SubItems.Add("");
                            }

                        }
                        else if (dr.UseTemplateParam)
                        {
                            DataRow[] templateRoots = m_compMDB.dataSet.Template2FoldersRoot.Select("ID = '" + dr.TemplateIDParam.ToString() + "'");
                            if (templateRoots.Length > 0)
                            {
                                Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootRow templateRoot = (Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootRow)templateRoots[0];
                                this.listView.Items[roof].SubItems.Add("");
                                this.listView.Items[roof].SubItems.Add(templateRoot.Name);
                            }

                        }


                        // Symbol, Register Address and Data Type are left empty for folders; only
                        // the data items below fill them.
                        this.listView.Items[roof].SubItems.Add("");
                        this.listView.Items[roof].SubItems.Add("");
                        this.listView.Items[roof].SubItems.Add("");
                        roof++;
                    }
                }

                // A device's own data items come from DataItemsRoot, not DataItems, matched by
                // ParentID against the device's ID.
                Ralmerio.CompOPC.DataSetOPC.DataItemsRootDataTable tb2 = m_compMDB.dataSet.DataItemsRoot;
                rows = tb2.Select("ParentID = '" + e.Tag.ToString() + "'");
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.DataItemsRootRow dr = (Ralmerio.CompOPC.DataSetOPC.DataItemsRootRow)rows[i];
                    // Every data item is shown with the AIOChOff image, whatever its data type.
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.AIOChOff);
                    // Data items follow the folders, so item i sits at index i + roof. Example:
                    // with roof = 2, the first data item is Items[2].
                    this.listView.Items[i + roof].Tag = dr.ID;
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    // Both template columns are blank for data items. LocationType is rendered
                    // together with ModbusType, and its text goes under the Symbol header.
                    this.listView.Items[i + roof].SubItems.Add("");
                    this.listView.Items[i + roof].SubItems.Add("");
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_LocationType(dr.LocationType, dr.ModbusType));
                    this.listView.Items[i + roof].SubItems.Add(dr.StartingAddress.ToString());
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_ModbusType(dr.ModbusType));
                }

                // formDevices is cached in the same way as formPorts: it is built with the
                // device's ID only while the field is null, and otherwise only repositioned.
                if (formDevices == null)
                {
                    formDevices = new FormDevices(ref this.m_compMDB, ref this.treeView, ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formDevices;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formDevices.SetCurrencyManagerPos((int)e.Tag);
                }

                // Refit after the list is filled, so widths reflect both folders and data items.
                UIclass.AdjustColumns(ref this.listView);
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.FolderClose)
            {
                // folders
                this.splitContainerUD.Panel1Collapsed = false;
                this.splitContainerUD.Panel2Collapsed = false;
                // Headers are identical to the Devices branch, but they are still added here on a
                // kind change, because a different image index emptied the columns at the top.
                if (e.ImageIndex != m_preTreeNodeImageIndex)
                {
                    this.listView.Columns.Add("Name", m_ListColumnLen);
                    this.listView.Columns.Add("Simulate", m_ListColumnLen);
                    this.listView.Columns.Add("Simple Template", m_ListColumnLen);
                    this.listView.Columns.Add("Parameterized Template", m_ListColumnLen);
                    this.listView.Columns.Add("Symbol", m_ListColumnLen);
                    this.listView.Columns.Add("Register Address", m_ListColumnLen);
                    this.listView.Columns.Add("Data Type", m_ListColumnLen);

                }

                this.listView.Items.Clear();
                Ralmerio.CompOPC.DataSetOPC.FoldersDataTable tb = m_compMDB.dataSet.Folders;

                // Subfolders are matched by RecursiveParentID equal to this folder's ID, and every
                // match is listed. That lets roof be set to the row count up front: with two
                // subfolders, data items start at index 2.
                DataRow[] rows = tb.Select("RecursiveParentID = '" + e.Tag.ToString() + "'");
                int roof = rows.Length;
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.FoldersRow dr = (Ralmerio.CompOPC.DataSetOPC.FoldersRow)rows[i];
                    // Subfolders reuse the FolderClose image, so selecting one enters this same
                    // branch again with its own ID.
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.FolderClose);
                    this.listView.Items[i].Tag = dr.ID;
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    if (dr.UseTemplateSimple)
                    {
                        DataRow[] templateRoots = m_compMDB.dataSet.Template1FoldersRoot.Select("ID = '" + dr.TemplateIDSimple.ToString() + "'");
                        if (templateRoots.Length > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootRow templateRoot = (Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootRow)templateRoots[0];
                            this.listView.Items[i].SubItems.Add(templateRoot.Name);
                            this.listView.Items[i].SubItems.Add("");
                        }

                    }
                    else if (dr.UseTemplateParam)
                    {
                        DataRow[] templateRoots = m_compMDB.dataSet.Template2FoldersRoot.Select("ID = '" + dr.TemplateIDParam.ToString() + "'");
                        if (templateRoots.Length > 0)
                        {
                            Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootRow templateRoot = (Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootRow)templateRoots[0];
                            this.listView.Items[i].SubItems.Add("");
                            this.listView.Items[i].SubItems.Add(templateRoot.Name);
                        }

                    }


                    // The last three columns stay empty for folders, as in the Devices branch.
                    this.listView.Items[i].SubItems.Add("");
                    this.listView.Items[i].SubItems.Add("");
                    this.listView.Items[i].SubItems.Add("");
                }

                Ralmerio.CompOPC.DataSetOPC.DataItemsDataTable tb2 = m_compMDB.dataSet.DataItems;
                // A folder's data items come from DataItems rather than DataItemsRoot, matched by
                // ParentID against the folder's ID.
                rows = tb2.Select("ParentID = '" + e.Tag.ToString() + "'");
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.DataItemsRow dr = (Ralmerio.CompOPC.DataSetOPC.DataItemsRow)rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.AIOChOff);
                    this.listView.Items[i + roof].Tag = dr.ID;
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    this.listView.Items[i + roof].SubItems.Add("");
                    this.listView.Items[i + roof].SubItems.Add("");
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_LocationType(dr.LocationType, dr.ModbusType));
                    this.listView.Items[i + roof].SubItems.Add(dr.StartingAddress.ToString());
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_ModbusType(dr.ModbusType));
                }

                // formFolders is created once with the folder's ID and afterwards only
                // repositioned through SetCurrencyManagerPos.
                if (formFolders == null)
                {
                    formFolders = new FormFolders(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formFolders;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formFolders.SetCurrencyManagerPos((int)e.Tag);
                }

                UIclass.AdjustColumns(ref this.listView);
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.AIOChOff || e.ImageIndex == (int)ImgList_TreeView.DIOChOff)
            {
                // data items
                this.splitContainerUD.Panel1Collapsed = true;
                // Only Panel2 is shown. This branch neither clears nor adds list items or columns,
                // so the list keeps its contents unless the kind change at the top emptied it.
                this.splitContainerUD.Panel2Collapsed = false;
                // Analog and digital channel images both open formDataItems, which is created with
                // the item's ID the first time and repositioned afterwards.
                if (formDataItems == null)
                {
                    formDataItems = new FormDataItems(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formDataItems;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formDataItems.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.ConversionsRoot)
            {
                // conversion
                this.splitContainerUD.Panel1Collapsed = false;
                // Root listing: Panel1 only, rebuilt on every call with nine headers.
                this.splitContainerUD.Panel2Collapsed = true;
                // Every conversion is listed; a single conversion node is handled as kind Conversions.
                Ralmerio.CompOPC.DataSetOPC.ConversionsDataTable tb = m_compMDB.dataSet.Conversions;
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("Type", m_ListColumnLen);
                this.listView.Columns.Add("Low EU", m_ListColumnLen);
                this.listView.Columns.Add("High EU", m_ListColumnLen);
                this.listView.Columns.Add("Low IR", m_ListColumnLen);
                this.listView.Columns.Add("High IR", m_ListColumnLen);
                this.listView.Columns.Add("Clamping", m_ListColumnLen);
                this.listView.Columns.Add("Low Clamp", m_ListColumnLen);
                this.listView.Columns.Add("High Clamp", m_ListColumnLen);
                this.listView.Items.Clear();
                // All conversions are listed. The type and clamping texts come from static CompMDB
                // helpers, while the numeric limits use ToString in header order.
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.ConversionsRow dr = (Ralmerio.CompOPC.DataSetOPC.ConversionsRow)tb.Rows[i];
                    // Listed conversions carry the Conversions image, the kind handled by the leaf
                    // branch below.
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Conversions);
                    this.listView.Items[i].Tag = dr.ID;
                    this.listView.Items[i].SubItems.Add(CompMDB.GetString_ConversionsType(dr.Type));
                    this.listView.Items[i].SubItems.Add(dr.LowEU.ToString());
                    this.listView.Items[i].SubItems.Add(dr.HighEU.ToString());
                    this.listView.Items[i].SubItems.Add(dr.LowIR.ToString());
                    this.listView.Items[i].SubItems.Add(dr.HighIR.ToString());
                    this.listView.Items[i].SubItems.Add(CompMDB.GetString_ConversionsClamp(dr.Clamping));
                    this.listView.Items[i].SubItems.Add(dr.LowClamp.ToString());
                    this.listView.Items[i].SubItems.Add(dr.HighClamp.ToString());
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.Conversions)
            {
                // conversion
                this.splitContainerUD.Panel1Collapsed = true;
                // Leaf kind: the list is hidden and only formConversions is shown, positioned on
                // the node's ID.
                this.splitContainerUD.Panel2Collapsed = false;
                // The form is built once; later conversion selections only move its currency
                // manager to the new ID.
                if (formConversions == null)
                {
                    formConversions = new FormConversions(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formConversions;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formConversions.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.SimulationRoot)
            {
                // simulations
                this.splitContainerUD.Panel1Collapsed = false;
                // Root listing of every simulation signal, with eight headers rebuilt on each
                // call.
                this.splitContainerUD.Panel2Collapsed = true;
                Ralmerio.CompOPC.DataSetOPC.SimulationSignalsDataTable tb = m_compMDB.dataSet.SimulationSignals;
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("Type", m_ListColumnLen);
                this.listView.Columns.Add("Amplitude", m_ListColumnLen);
                this.listView.Columns.Add("Number of steps", m_ListColumnLen);
                this.listView.Columns.Add("Period", m_ListColumnLen);
                this.listView.Columns.Add("Phase", m_ListColumnLen);
                this.listView.Columns.Add("Position", m_ListColumnLen);
                this.listView.Columns.Add("Ratio", m_ListColumnLen);
                this.listView.Items.Clear();
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow dr = (Ralmerio.CompOPC.DataSetOPC.SimulationSignalsRow)tb.Rows[i];
                    // Items carry the Simulation image, which the leaf branch below maps to
                    // formSimulations.
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Simulation);
                    this.listView.Items[i].Tag = dr.ID;
                    // The type text comes from the static CompMDB helper. Amplitude, steps,
                    // period, phase, position and ratio follow in header order.
                    this.listView.Items[i].SubItems.Add(CompMDB.GetString_SimulationType(dr.Type));
                    this.listView.Items[i].SubItems.Add(dr.Amplitude.ToString());
                    this.listView.Items[i].SubItems.Add(dr.NumSteps.ToString());
                    this.listView.Items[i].SubItems.Add(dr.Period.ToString());
                    this.listView.Items[i].SubItems.Add(dr.Phase.ToString());
                    this.listView.Items[i].SubItems.Add(dr.Position.ToString());
                    this.listView.Items[i].SubItems.Add(dr.Ratio.ToString());
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.Simulation)
            {
                // simulations
                this.splitContainerUD.Panel1Collapsed = true;
                // Leaf kind: only Panel2 is shown, and the shared formSimulations is created or
                // repositioned on the node's ID.
                this.splitContainerUD.Panel2Collapsed = false;
                if (formSimulations == null)
                {
                    formSimulations = new FormSimulations(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formSimulations;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formSimulations.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.TemplatesRoot)
            {
                // templatefoldersroots
                this.splitContainerUD.Panel1Collapsed = false;
                // Root listing with a single Name column three times m_ListColumnLen wide.
                this.splitContainerUD.Panel2Collapsed = true;
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen * 3);
                Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootDataTable tb = m_compMDB.dataSet.Template1FoldersRoot;
                Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootDataTable tb2 = m_compMDB.dataSet.Template2FoldersRoot;
                this.listView.Items.Clear();
                // Simple template roots come first with image Template1FoldersRoot and parameterized
                // ones follow with Template2FoldersRoot, the same kinds the branches below handle.
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootRow dr = (Ralmerio.CompOPC.DataSetOPC.Template1FoldersRootRow)tb.Rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Template1FoldersRoot);
                    // Simple roots take indices 0 to tb.Rows.Count - 1, because Items was just
                    // cleared.
                    this.listView.Items[i].Tag = dr.ID;
                }
                for (int i = 0; i < tb2.Rows.Count; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootRow dr = (Ralmerio.CompOPC.DataSetOPC.Template2FoldersRootRow)tb2.Rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Template2FoldersRoot);
                    // Parameterized roots follow the simple ones. Example: with 3 simple roots,
                    // the first parameterized root is Items[3], hence i + tb.Rows.Count.
                    this.listView.Items[i + tb.Rows.Count].Tag = dr.ID;
                }

            }
            else if (e.ImageIndex == (int)ImgList_TreeView.Template1FoldersRoot)
            {
                // templatefolders
                this.splitContainerUD.Panel1Collapsed = false;
                // Both panels stay open, as for the address-space Ports kind: the list shows the
                // template's contents and Panel2 hosts formTemplateFoldersRoot.
                this.splitContainerUD.Panel2Collapsed = false;

                // Five headers are added only on a kind change. Switching between the two
                // template-root kinds changes the image index, so it also clears and rebuilds
                // them.
                if (e.ImageIndex != m_preTreeNodeImageIndex)
                {
                    this.listView.Columns.Add("Name", m_ListColumnLen);
                    this.listView.Columns.Add("Simulate", m_ListColumnLen);
                    this.listView.Columns.Add("Locatoin Type", m_ListColumnLen);
                    this.listView.Columns.Add("Starting Address", m_ListColumnLen);
                    this.listView.Columns.Add("Modbus Type", m_ListColumnLen);
                }

                this.listView.Items.Clear();
                Ralmerio.CompOPC.DataSetOPC.Template1FoldersDataTable tb = m_compMDB.dataSet.Template1Folders;

                // Template folders are matched by ParentID against this template root's ID. As
                // with devices, only rows without a RecursiveParentID are listed.
                DataRow[] rows = tb.Select("ParentID = '" + e.Tag.ToString() + "'");
                // roof counts the folder items actually added. Example: four matches of which one
                // is nested give roof = 3, and template data items start at index 3.
                int roof = 0;
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow dr = (Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow)rows[i];
                    if (dr.IsRecursiveParentIDNull())
                    {
                        // Top-level template folders use Template1FolderClose, the kind handled
                        // further down. Their three data-item columns are left empty.
                        this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Template1FolderClose);
                        this.listView.Items[roof].Tag = dr.ID;
                        this.listView.Items[roof].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                        this.listView.Items[roof].SubItems.Add("");
                        this.listView.Items[roof].SubItems.Add("");
                        this.listView.Items[roof].SubItems.Add("");
                        roof++;
                    }
                }

                // Template data items directly under the root come from Template1DataItemsRoot and
                // are appended after the folders at i + roof.
                Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRootDataTable tb2 = m_compMDB.dataSet.Template1DataItemsRoot;
                rows = tb2.Select("ParentID = '" + e.Tag.ToString() + "'");
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRootRow dr = (Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRootRow)rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.AIOChOff);
                    this.listView.Items[i + roof].Tag = dr.ID;
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    // Location type is rendered from both LocationType and ModbusType, then the
                    // starting address and the Modbus type text follow, matching the headers.
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_LocationType(dr.LocationType, dr.ModbusType));
                    this.listView.Items[i + roof].SubItems.Add(dr.StartingAddress.ToString());
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_ModbusType(dr.ModbusType));
                }

                // Kinds Template1FoldersRoot and Template2FoldersRoot share one panel,
                // formTemplateFoldersRoot, so whichever branch runs later repositions the panel the
                // other created.
                if (formTemplateFoldersRoot == null)
                {
                    formTemplateFoldersRoot = new FormTemplateFoldersRoot(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formTemplateFoldersRoot;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formTemplateFoldersRoot.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.Template2FoldersRoot)
            {
                // templatefolders
                this.splitContainerUD.Panel1Collapsed = false;
                this.splitContainerUD.Panel2Collapsed = false;
                if (e.ImageIndex != m_preTreeNodeImageIndex)
                {
                    // The fourth header reads Starting Address Offset here, because parameterized
                    // template items store an offset rather than an address.
                    this.listView.Columns.Add("Name", m_ListColumnLen);
                    this.listView.Columns.Add("Simulate", m_ListColumnLen);
                    this.listView.Columns.Add("Locatoin Type", m_ListColumnLen);
                    this.listView.Columns.Add("Starting Address Offset", m_ListColumnLen);
                    this.listView.Columns.Add("Modbus Type", m_ListColumnLen);

                }

                this.listView.Items.Clear();
                Ralmerio.CompOPC.DataSetOPC.Template2FoldersDataTable tb = m_compMDB.dataSet.Template2Folders;

                // Same top-level folder filtering as the simple template root, but against
                // Template2Folders.
                DataRow[] rows = tb.Select("ParentID = '" + e.Tag.ToString() + "'");
                int roof = 0;
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow dr = (Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow)rows[i];
                    if (dr.IsRecursiveParentIDNull())
                    {
                        this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Template2FolderClose);
                        this.listView.Items[roof].Tag = dr.ID;
                        this.listView.Items[roof].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                        this.listView.Items[roof].SubItems.Add("");
                        this.listView.Items[roof].SubItems.Add("");
                        this.listView.Items[roof].SubItems.Add("");
                        roof++;
                    }
                }

                Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRootDataTable tb2 = m_compMDB.dataSet.Template2DataItemsRoot;
                rows = tb2.Select("ParentID = '" + e.Tag.ToString() + "'");
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRootRow dr = (Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRootRow)rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.AIOChOff);
                    this.listView.Items[i + roof].Tag = dr.ID;
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_LocationType(dr.LocationType, dr.ModbusType));
                    // StartingAddressOffset is used where the simple templates show
                    // StartingAddress.
                    this.listView.Items[i + roof].SubItems.Add(dr.StartingAddressOffset.ToString());
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_ModbusType(dr.ModbusType));
                }

                // The field tested is formTemplateFoldersRoot, the same one the simple root branch
                // uses.
                if (formTemplateFoldersRoot == null)
                {
                    formTemplateFoldersRoot = new FormTemplateFoldersRoot(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formTemplateFoldersRoot;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formTemplateFoldersRoot.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.Template1FolderClose)
            {
                // templatefolders
                this.splitContainerUD.Panel1Collapsed = false;
                this.splitContainerUD.Panel2Collapsed = false;
                // Headers are added only on a kind change, when the top of the method has emptied
                // the columns.
                if (e.ImageIndex != m_preTreeNodeImageIndex)
                {
                    this.listView.Columns.Add("Name", m_ListColumnLen);
                    this.listView.Columns.Add("Simulate", m_ListColumnLen);
                    this.listView.Columns.Add("Locatoin Type", m_ListColumnLen);
                    this.listView.Columns.Add("Starting Address", m_ListColumnLen);
                    this.listView.Columns.Add("Modbus Type", m_ListColumnLen);

                }

                this.listView.Items.Clear();
                Ralmerio.CompOPC.DataSetOPC.Template1FoldersDataTable tb = m_compMDB.dataSet.Template1Folders;

                // Subfolders of a template folder are matched by RecursiveParentID and all are
                // listed, so roof equals the match count. Example: two subfolders put the first
                // data item at Items[2].
                DataRow[] rows = tb.Select("RecursiveParentID = '" + e.Tag.ToString() + "'");
                int roof = rows.Length;
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow dr = (Ralmerio.CompOPC.DataSetOPC.Template1FoldersRow)rows[i];
                    // Subfolders reuse Template1FolderClose, so drilling down re-enters this
                    // branch with the subfolder's ID.
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Template1FolderClose);
                    this.listView.Items[i].Tag = dr.ID;
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    this.listView.Items[i].SubItems.Add("");
                    this.listView.Items[i].SubItems.Add("");
                    this.listView.Items[i].SubItems.Add("");
                }

                Ralmerio.CompOPC.DataSetOPC.Template1DataItemsDataTable tb2 = m_compMDB.dataSet.Template1DataItems;
                // Data items inside a template folder come from Template1DataItems by ParentID,
                // not from the root table.
                rows = tb2.Select("ParentID = '" + e.Tag.ToString() + "'");
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRow dr = (Ralmerio.CompOPC.DataSetOPC.Template1DataItemsRow)rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.AIOChOff);
                    this.listView.Items[i + roof].Tag = dr.ID;
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_LocationType(dr.LocationType, dr.ModbusType));
                    this.listView.Items[i + roof].SubItems.Add(dr.StartingAddress.ToString());
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_ModbusType(dr.ModbusType));
                }

                // Kinds Template1FolderClose and Template2FolderClose share formTemplateFolders in
                // the same way that the two template roots share the root panel.
                if (formTemplateFolders == null)
                {
                    formTemplateFolders = new FormTemplateFolders(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formTemplateFolders;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formTemplateFolders.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.Template2FolderClose)
            {
                // templatefolders
                this.splitContainerUD.Panel1Collapsed = false;
                this.splitContainerUD.Panel2Collapsed = false;
                // Same header rule as the simple template folder branch, with Starting Address
                // Offset as the fourth header.
                if (e.ImageIndex != m_preTreeNodeImageIndex)
                {
                    this.listView.Columns.Add("Name", m_ListColumnLen);
                    this.listView.Columns.Add("Simulate", m_ListColumnLen);
                    this.listView.Columns.Add("Locatoin Type", m_ListColumnLen);
                    this.listView.Columns.Add("Starting Address Offset", m_ListColumnLen);
                    this.listView.Columns.Add("Modbus Type", m_ListColumnLen);
                }

                this.listView.Items.Clear();
                Ralmerio.CompOPC.DataSetOPC.Template2FoldersDataTable tb = m_compMDB.dataSet.Template2Folders;

                // Subfolders are found by RecursiveParentID in Template2Folders, and the data
                // items below are appended at i + roof.
                DataRow[] rows = tb.Select("RecursiveParentID = '" + e.Tag.ToString() + "'");
                int roof = rows.Length;
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow dr = (Ralmerio.CompOPC.DataSetOPC.Template2FoldersRow)rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.Template2FolderClose);
                    this.listView.Items[i].Tag = dr.ID;
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    this.listView.Items[i].SubItems.Add("");
                    this.listView.Items[i].SubItems.Add("");
                    this.listView.Items[i].SubItems.Add("");
                }

                Ralmerio.CompOPC.DataSetOPC.Template2DataItemsDataTable tb2 = m_compMDB.dataSet.Template2DataItems;
                rows = tb2.Select("ParentID = '" + e.Tag.ToString() + "'");
                for (int i = 0; i < rows.Length; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRow dr = (Ralmerio.CompOPC.DataSetOPC.Template2DataItemsRow)rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.AIOChOff);
                    this.listView.Items[i + roof].Tag = dr.ID;
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_YesNo(dr.Simulate));
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_LocationType(dr.LocationType, dr.ModbusType));
                    this.listView.Items[i + roof].SubItems.Add(dr.StartingAddressOffset.ToString());
                    this.listView.Items[i + roof].SubItems.Add(m_compMDB.GetString_ModbusType(dr.ModbusType));
                }

                // Uses the same formTemplateFolders field as the simple template folder branch, so
                // whichever branch runs later repositions the form the other created.
                if (formTemplateFolders == null)
                {
                    formTemplateFolders = new FormTemplateFolders(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formTemplateFolders;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formTemplateFolders.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewPort)
            {
                // ports new
                this.splitContainerUD.Panel1Collapsed = false;
                // Both panels stay open. The list is emptied and given the same nine headers the
                // Ports branch uses for devices.
                this.splitContainerUD.Panel2Collapsed = false;
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("Simulate", m_ListColumnLen);
                this.listView.Columns.Add("Station No.", m_ListColumnLen);
                this.listView.Columns.Add("Read Timeout", m_ListColumnLen);
                this.listView.Columns.Add("Write Timeout", m_ListColumnLen);
                this.listView.Columns.Add("Timeouts to Suspend", m_ListColumnLen);
                this.listView.Columns.Add("Suspend Period", m_ListColumnLen);
                this.listView.Columns.Add("Simple Template", m_ListColumnLen);
                this.listView.Columns.Add("Parameterized Template", m_ListColumnLen);
                this.listView.Items.Clear();
                // A fresh formPorts without an ID is always built, replacing any cached one. A
                // later port selection therefore repositions this form rather than building
                // another.
                this.formPorts = new FormPorts(ref this.m_compMDB, ref this.treeView,
                   ref this.StatusLabelInfo);
                // The form's UpdateRibbon event is wired to SetupToolButton, the same method
                // called on a kind change at the end.
                this.formPorts.UpdateRibbon += new UpdateRibbonEventHandler(this.SetupToolButton);
                System.Windows.Forms.Form panel = this.formPorts;
                SetOnActiveArea(ref panel);
                // Focus_txtName is called only after SetOnActiveArea has placed the form.
                this.formPorts.Focus_txtName();

            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewDevice)
            {
                // devices new
                this.splitContainerUD.Panel1Collapsed = false;
                this.splitContainerUD.Panel2Collapsed = false;
                // Seven headers in the same count and order as the Devices branch, with different
                // titles for the last three. They are rebuilt on every call.
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("Simulate", m_ListColumnLen);
                this.listView.Columns.Add("Simple Template", m_ListColumnLen);
                this.listView.Columns.Add("Parameterized Template", m_ListColumnLen);
                this.listView.Columns.Add("Locatoin Type", m_ListColumnLen);
                this.listView.Columns.Add("Starting Address", m_ListColumnLen);
                this.listView.Columns.Add("Modbus Type", m_ListColumnLen);
                this.listView.Items.Clear();
                // Always replaces formDevices with a new form that has no ID, and wires its
                // UpdateRibbon to SetupToolButton.
                this.formDevices = new FormDevices(ref this.m_compMDB, ref this.treeView,
                   ref this.StatusLabelInfo);
                this.formDevices.UpdateRibbon += new UpdateRibbonEventHandler(this.SetupToolButton);
                System.Windows.Forms.Form panel = this.formDevices; SetOnActiveArea(ref panel);
                this.formDevices.Focus_txtName();
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewFolder)
            {
                // folders new
                this.splitContainerUD.Panel1Collapsed = false;
                this.splitContainerUD.Panel2Collapsed = false;
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("Simulate", m_ListColumnLen);
                this.listView.Columns.Add("Simple Template", m_ListColumnLen);
                this.listView.Columns.Add("Parameterized Template", m_ListColumnLen);
                this.listView.Columns.Add("Locatoin Type", m_ListColumnLen);
                this.listView.Columns.Add("Starting Address", m_ListColumnLen);
                this.listView.Columns.Add("Modbus Type", m_ListColumnLen);
                this.listView.Items.Clear();
                // Same pattern as the new device branch: headers rebuilt, items cleared, and a
                // fresh formFolders without an ID replaces any cached one.
                this.formFolders = new FormFolders(ref this.m_compMDB, ref this.treeView,
                   ref this.StatusLabelInfo);
                this.formFolders.UpdateRibbon += new UpdateRibbonEventHandler(this.SetupToolButton);
                System.Windows.Forms.Form panel = this.formFolders; SetOnActiveArea(ref panel);
                this.formFolders.Focus_txtName();
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewDataItem)
            {
                // data items new
                this.splitContainerUD.Panel1Collapsed = false;
                this.splitContainerUD.Panel2Collapsed = false;
                // The list is left untouched here. Only a fresh formDataItems without an ID is
                // built, wired to SetupToolButton and placed.
                this.formDataItems = new FormDataItems(ref this.m_compMDB, ref this.treeView,
                   ref this.StatusLabelInfo);
                this.formDataItems.UpdateRibbon += new UpdateRibbonEventHandler(this.SetupToolButton);
                System.Windows.Forms.Form panel = this.formDataItems; SetOnActiveArea(ref panel);
                this.formDataItems.Focus_txtName();
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewConversion)
            {
                // conversions new
                this.splitContainerUD.Panel1Collapsed = true;
                // The list is hidden and a fresh formConversions without an ID replaces any cached
                // one.
                this.splitContainerUD.Panel2Collapsed = false;
                this.formConversions = new FormConversions(ref this.m_compMDB, ref this.treeView,
                   ref this.StatusLabelInfo);
                this.formConversions.UpdateRibbon += new UpdateRibbonEventHandler(this.SetupToolButton);
                System.Windows.Forms.Form panel = this.formConversions; SetOnActiveArea(ref panel);
                this.formConversions.Focus_txtName();
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewSimulationSignal)
            {
                // simulations new
                this.splitContainerUD.Panel1Collapsed = true;
                this.splitContainerUD.Panel2Collapsed = false;
                // A fresh formSimulations without an ID is built, and its UpdateRibbon is wired
                // before it is placed and focused.
                this.formSimulations = new FormSimulations(ref this.m_compMDB, ref this.treeView, ref this.StatusLabelInfo);
                this.formSimulations.UpdateRibbon += new UpdateRibbonEventHandler(this.SetupToolButton);
                System.Windows.Forms.Form panel = this.formSimulations; SetOnActiveArea(ref panel);
                this.formSimulations.Focus_txtName();
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewTemplate1Root || e.ImageIndex == (int)ImgList_TreeView.NewTemplate2Root)
            {
                // template folders root new
                this.splitContainerUD.Panel1Collapsed = true;
                // Both New template-root kinds share formTemplateFoldersRoot. Headers are rebuilt
                // even though Panel1 is collapsed.
                this.splitContainerUD.Panel2Collapsed = false;
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("Simulate", m_ListColumnLen);
                this.listView.Columns.Add("Locatoin Type", m_ListColumnLen);
                this.listView.Columns.Add("Starting Address", m_ListColumnLen);
                this.listView.Columns.Add("Modbus Type", m_ListColumnLen); this.formTemplateFoldersRoot = new FormTemplateFoldersRoot(ref this.m_compMDB, ref this.treeView, ref this.StatusLabelInfo);
                System.Windows.Forms.Form panel = this.formTemplateFoldersRoot; SetOnActiveArea(ref panel);
                this.formTemplateFoldersRoot.Focus_txtName();
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewTemplate1Folder || e.ImageIndex == (int)ImgList_TreeView.NewTemplate2Folder)
            {
                // template folder new
                this.splitContainerUD.Panel1Collapsed = true;
                // Both New template-folder kinds share formTemplateFolders, which is replaced by a
                // fresh form without an ID.
                this.splitContainerUD.Panel2Collapsed = false;
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("Simulate", m_ListColumnLen);
                this.listView.Columns.Add("Locatoin Type", m_ListColumnLen);
                this.listView.Columns.Add("Starting Address", m_ListColumnLen);
                this.listView.Columns.Add("Modbus Type", m_ListColumnLen); this.formTemplateFolders = new FormTemplateFolders(ref this.m_compMDB, ref this.treeView, ref this.StatusLabelInfo);
                System.Windows.Forms.Form panel = this.formTemplateFolders; SetOnActiveArea(ref panel);
                this.formTemplateFolders.Focus_txtName();
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.DeviceParametersRoot)
            {
                // device parameters
                this.splitContainerUD.Panel1Collapsed = false;
                // Root listing of every device-parameter set, Panel1 only, with nine headers
                // rebuilt on each call.
                this.splitContainerUD.Panel2Collapsed = true;
                Ralmerio.CompOPC.DataSetOPC.DeviceParametersDataTable tb = m_compMDB.dataSet.DeviceParameters;

                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("Write 0xxxx Max", m_ListColumnLen);
                this.listView.Columns.Add("Write 4xxxx Max", m_ListColumnLen);
                this.listView.Columns.Add("Read 0xxxx Max", m_ListColumnLen);
                this.listView.Columns.Add("Read 4xxxx Max", m_ListColumnLen);
                this.listView.Columns.Add("Read 3xxxx Max", m_ListColumnLen);
                this.listView.Columns.Add("Read 2xxxx Max", m_ListColumnLen);
                this.listView.Columns.Add("Word Swap", m_ListColumnLen);
                this.listView.Columns.Add("Swap Bits", m_ListColumnLen);
                this.listView.Items.Clear();
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.DeviceParametersRow dr = (Ralmerio.CompOPC.DataSetOPC.DeviceParametersRow)tb.Rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.DeviceParameters);
                    this.listView.Items[i].Tag = dr.ID;
                    // Numeric limits go in header order: write coils, write registers, read coils,
                    // read holding registers, read input registers, read input status. Word Swap
                    // and Swap Bits follow as Yes/No texts.
                    this.listView.Items[i].SubItems.Add(dr.ForceMultipleCoils_MaxCoils.ToString());
                    this.listView.Items[i].SubItems.Add(dr.LoadMultipleRegisters_MaxRegisters.ToString());
                    this.listView.Items[i].SubItems.Add(dr.ReadCoilStatus_MaxCoils.ToString());
                    this.listView.Items[i].SubItems.Add(dr.ReadHoldingRegisters_MaxRegisters.ToString());
                    this.listView.Items[i].SubItems.Add(dr.ReadInputRegisters_MaxRegisters.ToString());
                    this.listView.Items[i].SubItems.Add(dr.ReadInputStatus_MaxInputs.ToString());
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_YesNo(dr.WordSwap));
                    this.listView.Items[i].SubItems.Add(m_compMDB.GetString_YesNo(dr.SwapBits));
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.AlarmRoot)
            {
                // alarm
                this.splitContainerUD.Panel1Collapsed = false;
                // Limit and digital alarm definitions share one list under six headers, with limit
                // alarms first.
                this.splitContainerUD.Panel2Collapsed = true;
                Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsDataTable tb = m_compMDB.dataSet.LimitAlarmDefinitions;
                Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsDataTable tb2 = m_compMDB.dataSet.DigitalAlarmDefinitions;
                this.listView.Columns.Clear();
                this.listView.Columns.Add("Name", m_ListColumnLen);
                this.listView.Columns.Add("HiHi Val.", m_ListColumnLen);
                this.listView.Columns.Add("Hi Val.", m_ListColumnLen);
                this.listView.Columns.Add("Lo Val.", m_ListColumnLen);
                this.listView.Columns.Add("LoLo Val.", m_ListColumnLen);
                this.listView.Columns.Add("Dig. Value", m_ListColumnLen);
                this.listView.Items.Clear();
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow dr = (Ralmerio.CompOPC.DataSetOPC.LimitAlarmDefinitionsRow)tb.Rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.AlarmLimit);
                    // Limit alarms take indices 0 to tb.Rows.Count - 1, since Items was just
                    // cleared.
                    this.listView.Items[i].Tag = dr.ID;
                    this.listView.Items[i].SubItems.Add(dr.HiHiValue.ToString());
                    this.listView.Items[i].SubItems.Add(dr.HiValue.ToString());
                    this.listView.Items[i].SubItems.Add(dr.LoValue.ToString());
                    this.listView.Items[i].SubItems.Add(dr.LoLoValue.ToString());
                    // Dig. Value stays empty for limit alarms.
                    this.listView.Items[i].SubItems.Add("");
                }

                for (int i = 0; i < tb2.Rows.Count; i++)
                {
                    Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow dr = (Ralmerio.CompOPC.DataSetOPC.DigitalAlarmDefinitionsRow)tb2.Rows[i];
                    this.listView.Items.Add(dr.Name, (int)ImgList_TreeView.AlarmDigital);
                    // Digital alarms follow the limit alarms. Example: with 4 limit alarms, the
                    // first digital alarm is Items[4]. Its four limit columns stay empty and only
                    // the alarm value is filled.
                    this.listView.Items[i + tb.Rows.Count].Tag = dr.ID;
                    this.listView.Items[i + tb.Rows.Count].SubItems.Add("");
                    this.listView.Items[i + tb.Rows.Count].SubItems.Add("");
                    this.listView.Items[i + tb.Rows.Count].SubItems.Add("");
                    this.listView.Items[i + tb.Rows.Count].SubItems.Add("");
                    this.listView.Items[i + tb.Rows.Count].SubItems.Add(m_compMDB.GetString_AlarmValue(dr.AlarmValue));
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.DeviceParameters)
            {
                // device parameters
                this.splitContainerUD.Panel1Collapsed = true;
                // Leaf kind: only formDeviceParameters is shown, created with the node's ID or
                // repositioned on it.
                this.splitContainerUD.Panel2Collapsed = false;
                if (formDeviceParameters == null)
                {
                    formDeviceParameters = new FormDeviceParameters(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formDeviceParameters;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formDeviceParameters.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.AlarmDigital)
            {
                // digital alarm
                this.splitContainerUD.Panel1Collapsed = true;
                // Leaf kind for digital alarms: formAlarmDigital is built once and afterwards only
                // repositioned.
                this.splitContainerUD.Panel2Collapsed = false;
                if (formAlarmDigital == null)
                {
                    formAlarmDigital = new FormAlarmDigital(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formAlarmDigital;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formAlarmDigital.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.AlarmLimit)
            {
                // limit alarm
                this.splitContainerUD.Panel1Collapsed = true;
                // Leaf kind for limit alarms, cached in the same way in formAlarmLimit.
                this.splitContainerUD.Panel2Collapsed = false;
                if (formAlarmLimit == null)
                {
                    formAlarmLimit = new FormAlarmLimit(ref this.m_compMDB, ref this.treeView,
                    ref this.StatusLabelInfo, (int)e.Tag);
                    System.Windows.Forms.Form panel = this.formAlarmLimit;
                    SetOnActiveArea(ref panel);
                }
                else
                {
                    // only set the current postion
                    this.formAlarmLimit.SetCurrencyManagerPos((int)e.Tag);
                }
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewDeviceParameters)
            {
                // device parameters new
                this.splitContainerUD.Panel1Collapsed = true;
                this.splitContainerUD.Panel2Collapsed = false;
                // A fresh formDeviceParameters without an ID replaces any cached one. No
                // UpdateRibbon handler is attached in this branch.
                this.formDeviceParameters = new FormDeviceParameters(ref this.m_compMDB, ref this.treeView,
                   ref this.StatusLabelInfo);
                System.Windows.Forms.Form panel = this.formDeviceParameters; SetOnActiveArea(ref panel);
                this.formDeviceParameters.Focus_txtName();
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewAlarmLimit)
            {
                // alarm limit new
                this.splitContainerUD.Panel1Collapsed = true;
                this.splitContainerUD.Panel2Collapsed = false;
                // A fresh formAlarmLimit without an ID is built, placed and given focus on its
                // name box.
                this.formAlarmLimit = new FormAlarmLimit(ref this.m_compMDB, ref this.treeView,
                   ref this.StatusLabelInfo);
                System.Windows.Forms.Form panel = this.formAlarmLimit; SetOnActiveArea(ref panel);
                this.formAlarmLimit.Focus_txtName();
            }
            else if (e.ImageIndex == (int)ImgList_TreeView.NewAlarmDigital)
            {
                // alarm digital new
                this.splitContainerUD.Panel1Collapsed = true;
                this.splitContainerUD.Panel2Collapsed = false;
                // A fresh formAlarmDigital without an ID replaces any cached one before it is
                // placed and focused.
                this.formAlarmDigital = new FormAlarmDigital(ref this.m_compMDB, ref this.treeView,
                   ref this.StatusLabelInfo);
                System.Windows.Forms.Form panel = this.formAlarmDigital; SetOnActiveArea(ref panel);
                this.formAlarmDigital.Focus_txtName();
            }

            // m_preTreeNodeImageIndex is updated only after the branches have run, because they
            // compare against the previous kind to decide whether to add headers. Updating it
            // earlier would make those tests false on a real kind change and leave the
            // just-emptied list without columns.
            if (e.ImageIndex != m_preTreeNodeImageIndex)
            {
                // for treeview switch
                m_preTreeNodeImageIndex = e.ImageIndex;
                // SetupToolButton runs only when the kind changes, so selecting another node of
                // the same kind keeps the current tool buttons.
                SetupToolButton();

            }

            // Kinds Ports, Devices and FolderClose have already refit their columns. Every other
            // kind is refit only when fewer than 10 items are listed, which includes an empty list.
            if (this.listView.Items.Count < 10)
            {
                // Example: with 25 conversions listed, this refit is skipped and the columns keep
                // the m_ListColumnLen widths set above.
                UIclass.AdjustColumns(ref this.listView);
            }
        }

    }
}
