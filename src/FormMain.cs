/*
 * Main window of an editor for OPC server configuration databases. It connects to a database
 * through CompMDB, keeps two paths: the database the run-time server loads (stored in the
 * registry) and the one being edited. It also checks a registration key through a native library.
 * The constructor shows a splash screen on a background thread, builds the UI and reads the device
 * ID and active-database path. FormMain_Load verifies the license, connects and enables ribbon
 * commands to match, then closes the splash. FormMain_FormClosed stops monitoring, releases child
 * forms and offers to make the edited database the active one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Ralmerio.CompOPC;
using Opc;
using Opc.Da;
using System.Management;
using System.Security;
using System.ServiceProcess;
using System.Text;
using System.Runtime.InteropServices;
namespace IxviRa
{
    public partial class FormMain : Form
    {
        #region FormMain Var / Init
        FormPorts formPorts;
        FormDevices formDevices;
        FormFolders formFolders;
        FormDataItems formDataItems;
        FormConversions formConversions;
        FormSimulations formSimulations;

        // template
        FormTemplateFoldersRoot formTemplateFoldersRoot;
        FormTemplateFolders formTemplateFolders;
        FormDeviceParameters formDeviceParameters;

        // alarm
        FormAlarmDigital formAlarmDigital;
        FormAlarmLimit formAlarmLimit;
        /// <summary>
        /// Starts at -1, set in the constructor, meaning no tree node image index has been recorded
        /// yet.
        /// </summary>
        int m_preTreeNodeImageIndex;

        /// <summary>
        /// Database component created in the constructor; FormMain_Load connects it to the active
        /// database, and it is set to null when the form closes.
        /// </summary>
        Ralmerio.CompOPC.CompMDB m_compMDB = null;

        private int m_ListColumnLen;
        private System.Windows.Forms.TreeNode m_OldSelectNode;
        private DataMultiply m_DataMultiply = null;

        /// <summary>
        /// Window caption, built in FormMain_Load from UtInfo.UtName and prefixed with DEMO_STR
        /// when no license key was verified.
        /// </summary>
        private string m_MainTitle;
        /// <summary>
        /// Path of the database the run-time server loads, read from the registry in the
        /// constructor and written back only by CheckActiveDatabase; an empty string means none is
        /// set.
        /// </summary>
        private string m_strOPC_ActiveDbCurrent;
        /// <summary>
        /// Path of the database open for editing; it stays empty until a connection succeeds.
        /// CheckActiveDatabase compares it with the active path to decide whether to ask the user.
        /// </summary>
        private string m_strOPC_ActiveDbEdit;
        /// <summary>
        /// Becomes true only when VerifyLicenseKey returns 0 in LoadRegistry; it controls the demo
        /// caption, the registration prompt and the warning shown on load.
        /// </summary>
        private bool   m_bWithKey;
        private bool   m_bDelForTreeview;

        private Opc.Da.Server m_Server;
        private Opc.Da.Subscription m_subscription;
        private Opc.Da.Item[] m_Items;
        private string[] m_strTreeTags;
        private string m_strDeviceID;
        private string m_strUser;
        private int m_iMonitorUpdateRate;
        /// <summary>
        /// Set once in the constructor from IsNtServiceMode.
        /// </summary>
        private bool m_bStartAsNtService;
        /// <summary>
        /// Backing field of the Registration property, holding the registration key text read from
        /// or written to the registry.
        /// </summary>
        private string m_szRegistration;

        private System.Collections.Hashtable m_subscriptions = new System.Collections.Hashtable();
        private System.Collections.Hashtable m_items_H = new System.Collections.Hashtable();

        public event UpdateEvent_EventHandler UpdateEvent;


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelInfo;
        private System.Windows.Forms.ImageList imgListTreeView;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelObjNum;
        private System.Windows.Forms.ContextMenuStrip ctxtMenu_TreeView;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nothingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem folderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem conversionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simulationSignalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpleTemplateFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parameterizedTemplateFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem template1FolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem template2FolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiplyItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip ctxtMenu_ListView;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limitAlarmDefinitionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalAlarmDefinitionToolStripMenuItem;
        private System.Windows.Forms.ImageList imgList_OPCtype;
        private System.Windows.Forms.ToolStripMenuItem adjustListviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ContextMenuStrip ctxMenu_Monitor;
        private System.Windows.Forms.ToolStripMenuItem hexToolStripMenuItem;
        private System.Windows.Forms.RibbonTab ribbonTab1;
        private System.Windows.Forms.RibbonPanel ribbonPanel_File;
        private System.Windows.Forms.RibbonButton toolNew;
        private System.Windows.Forms.RibbonButton toolOpen;
        private System.Windows.Forms.RibbonPanel ribbonPanel_Tools;
        private System.Windows.Forms.RibbonButton toolSaveAs;
        private System.Windows.Forms.RibbonTab ribbonTab2;
        private System.Windows.Forms.RibbonButton multiplyToolStripMenuItem;
        private System.Windows.Forms.RibbonButton toolMonitor;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem1;
        private System.Windows.Forms.RibbonDescriptionMenuItem ribbonDescriptionMenuItem1;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuItem2;
        private System.Windows.Forms.RibbonOrbMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.RibbonPanel ribbonPanel_Options;
        private System.Windows.Forms.RibbonButton setActiveDatabaseToolStripMenuItem;
        private System.Windows.Forms.RibbonButton ribbonbtn_Setting;
        private System.Windows.Forms.RibbonPanel ribbonPanel_AddItem;
        private System.Windows.Forms.RibbonButton ribbonbtn_Port;
        private System.Windows.Forms.RibbonButton ribbonbtn_Device;
        private System.Windows.Forms.RibbonButton ribbonbtn_Folder;
        private System.Windows.Forms.RibbonButton ribbonbtn_DataItem;
        private System.Windows.Forms.RibbonButton ribbonbtn_Conversion;
        private System.Windows.Forms.RibbonButton ribbonbtn_Simulation;
        private System.Windows.Forms.RibbonButton ribbonbtn_LimitAlarm;
        private System.Windows.Forms.RibbonButton ribbonbtn_DigitalAlarm;
        private System.Windows.Forms.RibbonButton ribbonbtn_Delete;
        private System.Windows.Forms.RibbonPanel ribbonPanel_Help;
        private System.Windows.Forms.RibbonButton registerToolStripMenuItem;
        private System.Windows.Forms.RibbonButton aboutApplicationToolStripMenuItem;
        private System.Windows.Forms.Ribbon ribbon1;
        private System.Windows.Forms.SplitContainer splitContainerMainMonitor;
        private System.Windows.Forms.SplitContainer splitContainerLR;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.SplitContainer splitContainerUD;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ListView listViewMointor;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ImageList imageList_g16;
        private System.Windows.Forms.ImageList imageList_p16;
        private System.Windows.Forms.RibbonPanel ribbonPanel_Exit;
        private System.Windows.Forms.RibbonButton exitToolStripMenuItem;
        private System.Windows.Forms.RibbonButton toolCsvExport;
        private System.Windows.Forms.RibbonButton toolCsvImport;
        private System.Windows.Forms.RibbonButton rbtnCsvExportAll;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator3;
        private System.Windows.Forms.RibbonButton rbtnCsvExportConversions;
        private System.Windows.Forms.RibbonButton rbtnCsvExportSimulations;
        private System.Windows.Forms.RibbonButton rbtnCsvExportLimitAlarms;
        private System.Windows.Forms.RibbonButton rbtnCsvExportDigitalAlarms;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator4;
        private System.Windows.Forms.RibbonButton rbtnCsvExportDevices;
        private System.Windows.Forms.RibbonButton rbtnCsvExportFolders;
        private System.Windows.Forms.RibbonButton rbtnCsvExportDataItems;
        private System.Windows.Forms.RibbonButton rbtnCsvImportAll;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator1;
        private System.Windows.Forms.RibbonButton rbtnCsvImportConversions;
        private System.Windows.Forms.RibbonButton rbtnCsvImportSimulations;
        private System.Windows.Forms.RibbonButton rbtnCsvImportLimitAlarms;
        private System.Windows.Forms.RibbonButton rbtnCsvImportDigitalAlarms;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator2;
        private System.Windows.Forms.RibbonButton rbtnCsvImportDevices;
        private System.Windows.Forms.RibbonButton rbtnCsvImportFolders;
        private System.Windows.Forms.RibbonButton rbtnCsvImportDataItems;
        private System.Windows.Forms.RibbonButton rbtnCsvExportPorts;
        private System.Windows.Forms.RibbonButton rbtnCsvImportPorts;

        /// <summary>
        /// The first two native entry points use the Cdecl calling convention; the other two use
        /// the default platform convention.
        /// </summary>
        [DllImport("flktdll32.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getHardDriveComputerID();
        [DllImport("flktdll32.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetMACaddress();
        /// <summary>
        /// Writes an ANSI string into the caller's StringBuilder, so the caller must give it room
        /// first, as the constructor does with a capacity of 50.
        /// </summary>
        [DllImport("flktdll32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetFatekID")]
        public static extern void GetFatekID(StringBuilder strID);      // only support ASCII (CharSet.Ansi)
        /// <summary>
        /// Strings are marshaled as Unicode; LoadRegistry treats a return of 0 as a valid key and
        /// then reads the user text written into cUser.
        /// </summary>
        [DllImport("flktdll32.dll", CharSet = CharSet.Unicode)]
        public static extern int VerifyLicenseKey(string cLicenseFile, string cCompany, string cProduct,
            StringBuilder cUser); 

        /// <summary>
        /// Order matters here: the splash starts first, the designer controls exist before
        /// SetupIcons and the ribbon theme touch them, and the active-database path is read before
        /// FormMain_Load decides whether to connect.
        /// </summary>
        public FormMain()
        {
            // show splash screen
            this.Hide(); // make sure main form is not visible
            // The splash runs on its own thread so it can paint while the UI thread builds the
            // form; FormMain_Load closes it with SplashScreen.CloseSplashScreen.
            Thread SplashThread = new Thread(new ThreadStart(SplashScreen.ShowSplashScreen));
            SplashThread.IsBackground = true; // terminate the splash thread when the main thread is terminated
            SplashThread.Start();

            InitializeComponent();
            SetupIcons();

            // The capacity of 50 is the buffer size the native call writes the device ID into.
            StringBuilder DeviceID = new StringBuilder(50);
            GetFatekID(DeviceID);
            m_strDeviceID = DeviceID.ToString();

            (this.ribbon1.Renderer as RibbonProfessionalRenderer).ColorTable = new MyCoolThemeSkin();
            // Repaints the ribbon so the color table assigned just above is used.
            this.ribbon1.Refresh();
            // Builds the window icon from the main image in imgList_OPCtype by converting that
            // bitmap to an icon handle.
            this.Icon = Icon.FromHandle(new Bitmap(imgList_OPCtype.Images[IMAGE_OPC_MainICO]).GetHicon());

            m_DataMultiply = new DataMultiply();
            m_preTreeNodeImageIndex = -1;
            m_strOPC_ActiveDbCurrent = "";
            m_strOPC_ActiveDbEdit = "";
            m_bWithKey = false;
            // The empty assignment above is replaced by the out value; FormMain_Load later tries
            // to connect only if this path is not empty.
            GetRegistryKey(UtInfo.rk_ActiveDbKeyName, UtInfo.rk_ActiveDbValueName, out m_strOPC_ActiveDbCurrent);
            m_compMDB = new CompMDB();
            m_ListColumnLen = 100;
            // The monitor pane starts hidden, so only the tree and list area is shown.
            this.splitContainerMainMonitor.Panel2Collapsed = true;

            // The monitor update rate starts at 1000.
            m_iMonitorUpdateRate = 1000;
            m_bStartAsNtService = IsNtServiceMode();
            m_bDelForTreeview = true;
        }

        /// <summary>
        /// Picks a random named color. Next(1, 150) yields 1 to 149, and that value is cast to
        /// KnownColor. A null generator is replaced by one seeded with the current millisecond.
        /// </summary>
        Color GetRandomColor(Random r)
        {
            if (r == null)
                r = new System.Random(DateTime.Now.Millisecond);
            return System.Drawing.Color.FromKnownColor((System.Drawing.KnownColor)r.Next(1, 150));
        }

        /// <summary>
        /// Draws sample ribbon images: 255 numbered rounded squares placed in a RibbonButtonList,
        /// and 30 strips of four color swatches placed in a second list. Both lists are held only
        /// in local variables.
        /// </summary>
        void InitLists()
        {
            System.Drawing.Image[] images = new Image[255];

            RibbonProfessionalRenderer renderer = new RibbonProfessionalRenderer();
            this.BackColor = renderer.ColorTable.RibbonBackground;
            Random r = new Random();
            using (System.Drawing.Drawing2D.GraphicsPath gp = RibbonProfessionalRenderer.RoundRectangle(new Rectangle(3, 3, 26, 26), 4))
            using (System.Drawing.Drawing2D.GraphicsPath gp2 = RibbonProfessionalRenderer.RoundRectangle(new Rectangle(0, 0, 32, 32), 4))
            {
                //HATCH NUMBERS
                for (int i = 0; i < images.Length; i++)
                {
                    Bitmap bmp = new Bitmap(32, 32);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        // 255 / images.Length is integer division, 255 / 255 = 1, so the green
                        // channel equals i; for example i = 10 gives (255, 10, 0), shading from
                        // red toward orange-yellow.
                        using (SolidBrush sb = new SolidBrush(Color.FromArgb(255, i * (255 / images.Length), 0)))
                            g.FillPath(sb, gp);

                        using (Pen p4px = new Pen(Color.White, 3))
                            g.DrawPath(p4px, gp);

                        g.DrawPath(Pens.Wheat, gp);

                        // Labels are i + 1, so the squares read 1 to 255.
                        g.DrawString(System.Convert.ToString(i + 1), this.Font, Brushes.White, new Point(10, 10));

                    }
                    images[i] = bmp;
                    RibbonButton b = new RibbonButton();
                    b.Image = bmp;
                }
            }

            //BUTTON LIST
            RibbonButtonList rList = new RibbonButtonList();

            for (int i = 0; i < images.Length; i++)
            {
                RibbonButton b = new RibbonButton();
                b.Image = images[i];
                rList.Buttons.Add(b);
            }
            //DATA SHEET
            RibbonButton[] buttons = new RibbonButton[30];
            int ImageWidth = 16;
            int Columns = 4;
            int ColumnSpanning = 2;
            for (int i = 0; i < buttons.Length; i++)
            {
                // With 16-pixel swatches, 2 pixels of spacing and 4 columns, each strip is (16 +
                // 2) * 4 = 72 pixels wide and 17 high.
                Bitmap bmp = new Bitmap((ImageWidth + ColumnSpanning) * Columns, ImageWidth + 1);


                string[] names = new string[Columns];
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    for (int x = 0; x < Columns; x++)
                    {
                        // Uses the shared generator r, which is never null here, so GetRandomColor
                        // does not reseed; the swatches start at x = 0, 18, 36 and 54.
                        Color c = GetRandomColor(r);
                        names[x] = c.Name;
                        using (SolidBrush sb = new SolidBrush(c))
                            g.FillRectangle(sb, new Rectangle(x * (ImageWidth + ColumnSpanning), 0, ImageWidth, ImageWidth));
                        g.DrawRectangle(Pens.Gray, new Rectangle(x * (ImageWidth + ColumnSpanning), 0, ImageWidth, ImageWidth));
                    }
                }


                //Image, ColumnSpanning, ImageWidth, Columns
                buttons[i] = new RibbonButton(bmp);
                // The button text lists the four color names in drawing order, separated by
                // commas.
                buttons[i].Text = string.Join(", ", names);
                buttons[i].MaxSizeMode = RibbonElementSizeMode.Medium;
                buttons[i].MinSizeMode = RibbonElementSizeMode.Medium;
            }

            RibbonButtonList dataList = new RibbonButtonList(buttons);
            dataList.FlowToBottom = false;
            dataList.ItemsSizeInDropwDownMode = new Size(1, 10);

        }
        #endregion

        ///<summary>
        /// FormMain registry management
        ///<summary>
        private string Registration
        {
            // The setter writes the registry first and updates the field only if that write
            // succeeds, so the field never holds a value the registry rejected.
            get { return m_szRegistration; }
            set
            {
                if (SetRegistryKey(UtInfo.rk_ConfigDbKeyName, UtInfo.rk_Registration, value))
                    m_szRegistration = value;
            }
        }

        private string UserMail
        {
            get { return m_strUser; }
            set
            {
                // Same rule as Registration: the field changes only after a successful registry
                // write.
                if (SetRegistryKey(UtInfo.rk_ConfigDbKeyName, UtInfo.rk_RegistrationUser, value))
                    m_strUser = value;
            }
        }

        ///<summary>
        /// Form message
        ///<summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            // Any exception during loading disables the whole form and shows its message.
            try
            {
                LoadRegistry();
                m_MainTitle = UtInfo.UtName;
                // Without a verified key, the caption gets the DEMO_STR prefix.
                if (!m_bWithKey)
                    m_MainTitle = DEMO_STR + m_MainTitle;
                this.Text = m_MainTitle;
                if (m_strOPC_ActiveDbCurrent != "")
                {
                    // The connection uses the database and server GUIDs and password from UtInfo;
                    // on success the edited database becomes the same as the active one, so
                    // closing does not ask to change it.
                    if (m_compMDB.SetConnection(m_strOPC_ActiveDbCurrent, UtInfo.DataBaseGUID, UtInfo.ServerGUID, UtInfo.DatabasePassword))
                    {
                        m_strOPC_ActiveDbEdit = m_strOPC_ActiveDbCurrent;
                        // The tree is filled only after the connection succeeds.
                        RefreshTreeView();
                        this.toolMonitor.Enabled = true;
                        this.toolSaveAs.Enabled = true;
                        this.multiplyToolStripMenuItem.Enabled = true;
                        // The Save As menu entry always mirrors the Save As button.
                        this.saveAsToolStripMenuItem.Enabled = this.toolSaveAs.Enabled;
                    }
                    else
                    {
                        // A failed connection disables the commands that need an open database,
                        // but leaves the add-item buttons as they are.
                        this.toolMonitor.Enabled = false;
                        this.toolSaveAs.Enabled = false;
                        this.multiplyToolStripMenuItem.Enabled = false;
                        this.saveAsToolStripMenuItem.Enabled = this.toolSaveAs.Enabled;
                    }
                }
                else
                {
                    // With no active database at all, the add-item and delete buttons are also
                    // disabled, since there is nothing to edit.
                    this.toolMonitor.Enabled = false;
                    this.toolSaveAs.Enabled = false;
                    this.multiplyToolStripMenuItem.Enabled = false;
                    this.saveAsToolStripMenuItem.Enabled = this.toolSaveAs.Enabled;

                    this.ribbonbtn_Port.Enabled = false;
                    this.ribbonbtn_Device.Enabled = false;
                    this.ribbonbtn_Folder.Enabled = false;
                    this.ribbonbtn_DataItem.Enabled = false;
                    this.ribbonbtn_Conversion.Enabled = false;
                    this.ribbonbtn_Simulation.Enabled = false;
                    this.ribbonbtn_LimitAlarm.Enabled = false;
                    this.ribbonbtn_DigitalAlarm.Enabled = false;
                    this.ribbonbtn_Delete.Enabled = false;
                }

                // The splash is closed and the main window activated before any registration
                // dialog below is shown.
                SplashScreen.CloseSplashScreen();
                Activate();
                // In demo mode the registration dialog opens first, and the warning message
                // follows after it is dismissed.
                if (!m_bWithKey)
                    ShowRegister();

                if (!m_bWithKey)
                    MessageBox.Show(this, "The License Key was not found!" +
                        "\nThe advanced functions will be disable!" +
                        "\nPlease contact with Northwind (http://www.northwind.example/).",
                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Runs last, after the database-based enabling above, and gets the license state.
                EnableAllFunction(m_bWithKey);
            }
            catch (Exception ex)
            {
                this.Enabled = false;

                String msg = ex.Message;
                String Title = "Exception";
                MessageBox.Show(msg, Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void EnableAllFunction(bool bEnable)
        {
        }
        /// <summary>
        /// Stops monitoring before releasing the child forms. Then it drops the database and
        /// multiply objects and calls CheckActiveDatabase(false), which can still ask whether to
        /// make the edited database active but shows no informational messages.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                MonitorStop();
                ReleaseAllFormResource();      // just in case user close this form directly

                if (m_compMDB != null)
                {
                    m_compMDB = null;
                }
                if (m_DataMultiply != null)
                {
                    m_DataMultiply = null;
                }
                // remind user to enable active database
                CheckActiveDatabase(false);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Reads the registration key from the registry and verifies it. If the value cannot be
        /// read, Registration and UserMail are set to empty strings, which also writes them back to
        /// the registry.
        /// </summary>
        private void LoadRegistry()
        {
            string szReg, szUser;

            if (GetRegistryKey(UtInfo.rk_ConfigDbKeyName, UtInfo.rk_Registration, out szReg))
            {
                // load registration information
                m_szRegistration = szReg;
                // Assigned to the field directly, not through UserMail, so no registry write
                // happens here.
                m_strUser = "";
                StringBuilder Company = new StringBuilder(50);
                // retry 100 times
                int iRetry = 100;
                // Post-decrement makes this loop run at most 100 times, from iRetry = 100 down to
                // 1. It stops at the first return of 0; if all calls fail, m_bWithKey stays false.
                while ((iRetry--) > 0)
                {
                    int iCode = VerifyLicenseKey(m_szRegistration, "Fatek", UtInfo.ServerProjName, Company);
                    if (iCode == 0)
                    {
                        // registed
                        m_strUser = Company.ToString();
                        m_bWithKey = true;
                        break;
                    }
                }
            }
            else
            {
                // These go through the properties, so empty strings are written to the registry
                // and the fields change only if each write succeeds.
                Registration = "";
                UserMail = "";
            }
        }

        /// <summary>
        /// Returns true when the edited database ends up as the active one. With IsUser false, only
        /// the confirmation prompt can appear.
        /// </summary>
        private bool CheckActiveDatabase(bool IsUser)
        {
            String Msg, MsgTitle;

            try
            {
                // Case one: an edited database differs from the active one. Answering Yes writes
                // the registry, and the active path is updated only if that write succeeds.
                // Answering No returns false.
                if (m_strOPC_ActiveDbEdit != "" && m_strOPC_ActiveDbEdit != m_strOPC_ActiveDbCurrent)
                {
                    Msg = "Current active database is: " + m_strOPC_ActiveDbCurrent +
                        ".\nActive database is the database that the server will load when started." +
                        "\n\nCurrently edited database is: " + m_strOPC_ActiveDbEdit +
                        ".\n\nDo you want to set the current edited database as active database?";
                    MsgTitle = "Active database confirmation dialog";
                    if (MessageBox.Show(Msg, MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (SetRegistryKey(UtInfo.rk_ActiveDbKeyName, UtInfo.rk_ActiveDbValueName, m_strOPC_ActiveDbEdit))
                            m_strOPC_ActiveDbCurrent = m_strOPC_ActiveDbEdit;
                        else
                        {
                            Msg = "Failed to set registry key!";
                            MsgTitle = "Error";
                            MessageBox.Show(Msg, MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        return true;
                    }
                    return false;
                }
                else if (m_strOPC_ActiveDbCurrent == "")
                {
                    // Case two: no active database and nothing edited that differs; the message
                    // appears only when the user asked.
                    if (IsUser == true)
                        MessageBox.Show("Please new or open a file first!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    // Case three: the edited path equals the active one or is empty while an
                    // active path exists. This counts as already active and returns true.
                    if (IsUser == true)
                        MessageBox.Show("The current edited file is set active for run-time server!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
