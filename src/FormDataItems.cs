/*
 * Edits the settings of one data item, held in the shared DataSetOPC of a CompMDB, from a form
 * tied to the main window's tree view and status label. Each constructor reads the selected tree
 * node: SetDataItemsType picks the item kind, then InitialControl puts "<Not Assigned>" into the
 * lookup combos and hides the panels this form does not use. On load, RefreshComboBox appends the
 * lookup names, then InitialConfiguration runs for a new item and RefreshConfiguration for a
 * stored one. m_bRefreshConfiguration blocks IsModifiedState while controls are filled, so Apply
 * and Reset turn on only when it is called with true outside a refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Ralmerio.WinCtlLib;
using Ralmerio.CompOPC;

namespace IxviRa
{
	/// <summary>
	/// Summary description for FormDataItems.
	/// </summary>
    public partial class FormDataItems : System.Windows.Forms.Form
	{
		/// <summary>
		/// Row ID of the edited item in its kind's table; the constructor without an ID sets it to
		/// -1 for an item not yet stored.
		/// </summary>
		private int m_ID;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelInfo;
		private CompMDB m_compMDB;
		/// <summary>
		/// True only inside RefreshConfiguration, so that IsModifiedState ignores calls made while
		/// the stored values are written into the controls.
		/// </summary>
		private bool m_bRefreshConfiguration;
		/// <summary>
		/// A DataItemsType value that picks the table and the address controls;
		/// RefreshConfiguration compares it with &lt;, so it depends on the enum order.
		/// </summary>
		private int m_iIsDataItemsType;
		private bool m_IsNew;
		private TreeNode m_inTreeNode;
		/// <summary>
		/// Set to true only by IsModifiedState and cleared only at the start of
		/// RefreshConfiguration and by the constructors.
		/// </summary>
		private bool m_bIsModified;
        public bool m_bIsRalmerioLimit8Bits;
        public event UpdateRibbonEventHandler UpdateRibbon;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Opens a stored item by its row ID. The ref parameters are only copied into fields here.
		/// InitializeComponent must run first, because the lines after it use the controls it
		/// creates.
		/// </summary>
		public FormDataItems(ref CompMDB i_compMDB,ref System.Windows.Forms.TreeView i_treeView,ref System.Windows.Forms.ToolStripStatusLabel i_StatusLabelInfo,int i_ID)
		{
			InitializeComponent();
            m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			m_ID = i_ID;
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = false;
			m_bIsModified = false;
			m_bIsRalmerioLimit8Bits = false;
			numUDStartAddr.Minimum = 0;
			SetDataItemsType();
			InitialControl();
		}

		/// <summary>
		/// Opens a new item: m_ID stays -1, and the load step runs InitialConfiguration instead of
		/// reading a row.
		/// </summary>
		public FormDataItems(ref CompMDB i_compMDB,ref System.Windows.Forms.TreeView i_treeView,ref System.Windows.Forms.ToolStripStatusLabel i_StatusLabelInfo)
		{
			InitializeComponent();
            m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			m_ID = -1;
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = true;
			m_bIsModified = false;
			numUDStartAddr.Minimum = 0;
			SetDataItemsType();
			InitialControl();
		}

		/// <summary>
		/// Sets the item kind, and with it the table the item lives in; both constructors and
		/// SetCurrencyManagerPos call it.
		/// </summary>
		private void SetDataItemsType()
		{
			// Hidden by default. Only the two second-template kinds show it, because their stored
			// address is an offset.
			labStartAddrOff.Visible = false;
			// The item kind comes from the image index of the selected node's parent, so the tree
			// must have a selected node with a parent when this form is built. An index matching
			// none of these leaves the field unchanged (0 when the form is built).
			if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Devices)
			{
				m_iIsDataItemsType = (int)DataItemsType.DataItemsRoot;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.FolderClose)
			{
				m_iIsDataItemsType = (int)DataItemsType.DataItems;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template1FoldersRoot)
			{ 
				m_iIsDataItemsType = (int)DataItemsType.Template1DataItemsRoot;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template1FolderClose)
			{
				m_iIsDataItemsType = (int)DataItemsType.Template1DataItems;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template2FoldersRoot)
			{
				m_iIsDataItemsType = (int)DataItemsType.Template2DataItemsRoot;
				labStartAddrOff.Visible = true;
				numUDStartAddr.Minimum=0;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template2FolderClose)
			{
				m_iIsDataItemsType = (int)DataItemsType.Template2DataItems;
				labStartAddrOff.Visible = true;
				numUDStartAddr.Minimum=0;
			}
		}

		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.CheckBox chbxSimulate;

		private System.Windows.Forms.ComboBox cbxSignal;

        /// <summary>
        /// Index 0 of each lookup combo must be "&lt;Not Assigned&gt;" before RefreshComboBox
        /// appends table names; ComboIndexOf's +1 shift depends on it. The two alarm combos get the
        /// entry here but are not given a selected index.
        /// </summary>
        private void InitialControl() 
		{
			//control
			cbxSignal.Items.Add("<Not Assigned>");
			cbxConversion.Items.Add("<Not Assigned>");
			cbxSignal.SelectedIndex = 0;
			cbxConversion.SelectedIndex = 0;
			cbxLimitAlarm.Items.Add("<Not Assigned>");
			cbxDigitalAlarm.Items.Add("<Not Assigned>");
			//hyde non-used
			chbxVector.Visible = false;
			gbxVector.Visible = false;
			chbxBit.Visible = false;
			chbxVector.Visible = false;
			gbxBit.Visible = false;
			gbxDataLength.Visible = false;
			gbxVector.Visible = false;
			locationTypeGroupBox.Visible = false;
			modbusTypeGroupBox.Visible = false;
			numUDStartAddr.Visible = false;
			labStartAddrOff.Visible = false;
			labStartAddr.Visible = false;
			chbxManual.Visible = false;
			gbxManual.Visible = false;
			chbxAlarm.Visible = true;
			gbxAlarm.Visible = true;
			gbxFatekType.Visible = true;
			CompMDB.SetCbx_SupportDateType(ref cbxFatekType);
		}

		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.GroupBox gbxSimulation;
		private System.Windows.Forms.GroupBox gbxManual;
		private System.Windows.Forms.CheckBox chbxManual;
		private System.Windows.Forms.TextBox txtManual;
		private System.Windows.Forms.GroupBox conversionGroupBox;
		private System.Windows.Forms.CheckBox chbxConversion;
		private System.Windows.Forms.ComboBox cbxConversion;
		private System.Windows.Forms.NumericUpDown numUDStartAddr;
		private System.Windows.Forms.GroupBox locationTypeGroupBox;
		private System.Windows.Forms.RadioButton radio4X;
		private System.Windows.Forms.RadioButton radio3X;
		private System.Windows.Forms.RadioButton radio1X;
		private System.Windows.Forms.RadioButton radio0X;
		private System.Windows.Forms.GroupBox modbusTypeGroupBox;
		private System.Windows.Forms.RadioButton radioSTRING;
		private System.Windows.Forms.RadioButton radioREAL;
		private System.Windows.Forms.RadioButton radioDINT;
		private System.Windows.Forms.RadioButton radioUDINT;
		private System.Windows.Forms.RadioButton radioINT;
		private System.Windows.Forms.RadioButton radioUINT;
		private System.Windows.Forms.RadioButton radioBOOL;
		private System.Windows.Forms.Label labStartAddrOff;
		private System.Windows.Forms.GroupBox gbxAlarm;
		private System.Windows.Forms.ComboBox cbxDigitalAlarm;
		private System.Windows.Forms.ComboBox cbxLimitAlarm;
		private System.Windows.Forms.TextBox txtMessPrefix;
		private System.Windows.Forms.CheckBox chbxAlarm;
		private System.Windows.Forms.CheckBox chbxBit;
		private System.Windows.Forms.GroupBox gbxVector;
		private System.Windows.Forms.CheckBox chbxVector;
		private System.Windows.Forms.GroupBox gbxBit;
		private System.Windows.Forms.NumericUpDown numUD_Bit;
		private System.Windows.Forms.NumericUpDown numUD_Count;
		private System.Windows.Forms.NumericUpDown numUD_DataLength;
		private System.Windows.Forms.NumericUpDown numUD_Vector;
		private System.Windows.Forms.GroupBox gbxDataLength;
		private System.Windows.Forms.Label labStartAddr;
		private System.Windows.Forms.GroupBox gbxFatekType;
		private System.Windows.Forms.ComboBox cbxFatekType;
		private System.Windows.Forms.ComboBox cbxFatekRegister;
		private System.Windows.Forms.Label labFatekAddress;
		private System.Windows.Forms.Label labFatekType;
		private System.Windows.Forms.Label labFatekModule;
		private System.Windows.Forms.NumericUpDown numRegisterAddress;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.TextBox txtSymbolName;

		/// <summary>
		/// RefreshComboBox must run before the configuration step, so that the indices set from
		/// ComboIndexOf land on filled items. Any exception raised in these steps is shown in a
		/// message box, and the form stays open with whatever the controls already hold.
		/// </summary>
		private void FormDataItems_Load(object sender, System.EventArgs e)
		{
			// Runs outside the try, so an exception from it is not caught by this handler.
			SetupIcons();
			try
			{
				RefreshComboBox();
				if (m_IsNew)
				{
					InitialConfiguration();
				}
				else
				{
					RefreshConfiguration();
				}
			}
			catch(Exception ex)
			{
				string errorMessage = ex.Message;
				string caption = "Exception";
				MessageBox.Show(errorMessage,caption,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Appends names in row order, so combo index k maps to table row k - 1, which is the
		/// mapping ComboIndexOf uses.
		/// </summary>
		private void RefreshComboBox()
		{
			//signals
			int i;
			DataSetOPC.SimulationSignalsDataTable signals = m_compMDB.dataSet.SimulationSignals;
			for (i=0;i<signals.Rows.Count;i++)
			{
				cbxSignal.Items.Add(signals[i].Name);
			}
			//conversions
			DataSetOPC.ConversionsDataTable conversions = m_compMDB.dataSet.Conversions;
			for (i=0;i<conversions.Rows.Count;i++)
			{
				cbxConversion.Items.Add(conversions[i].Name);
			}
			//limit alarm definitions
			DataSetOPC.LimitAlarmDefinitionsDataTable limitAlarms = m_compMDB.dataSet.LimitAlarmDefinitions;
			for (i=0;i<limitAlarms.Rows.Count;i++)
			{
				cbxLimitAlarm.Items.Add(limitAlarms[i].Name);
			}
			//digital alarm definitions
			DataSetOPC.DigitalAlarmDefinitionsDataTable digitalAlarms = m_compMDB.dataSet.DigitalAlarmDefinitions;
			for (i=0;i<digitalAlarms.Rows.Count;i++)
			{
				cbxDigitalAlarm.Items.Add(digitalAlarms[i].Name);
			}
		}

		/// <summary>
		/// Loads the stored row of the item's table into the controls. The six tables share the
		/// column order of IdxCol_DataItems; the second template keeps its StartingAddressOffset in
		/// the StartingAddress place.
		/// </summary>
		private void RefreshConfiguration()
		{
			m_bIsModified = false;
			m_bRefreshConfiguration = true;

			DataTable dt;
			if (m_iIsDataItemsType == (int)DataItemsType.DataItemsRoot) dt = m_compMDB.dataSet.DataItemsRoot;
			else if (m_iIsDataItemsType == (int)DataItemsType.DataItems) dt = m_compMDB.dataSet.DataItems;
			else if (m_iIsDataItemsType == (int)DataItemsType.Template1DataItemsRoot) dt = m_compMDB.dataSet.Template1DataItemsRoot;
			else if (m_iIsDataItemsType == (int)DataItemsType.Template1DataItems) dt = m_compMDB.dataSet.Template1DataItems;
			else if (m_iIsDataItemsType == (int)DataItemsType.Template2DataItemsRoot) dt = m_compMDB.dataSet.Template2DataItemsRoot;
			else dt = m_compMDB.dataSet.Template2DataItems;
			// The filter compares ID with a quoted literal, for example "ID = '12'". Zero matches
			// or more than one both lead to the failure branch.
			DataRow[] dr = dt.Select("ID = '" + m_ID.ToString() + "'");
			if (dr.Length == 1)
			{
				DataRow drow = dr[0];
				txtName.Text = (string)drow[(int)IdxCol_DataItems.Name];
				// A null column shows as empty text.
				txtDescription.Text = drow[(int)IdxCol_DataItems.Description].ToString();
				// These unboxing casts need non-null int columns. A DBNull throws
				// InvalidCastException, which Load catches, while a call from
				// SetCurrencyManagerPos passes it on to its caller.
				int iLocType = (int)drow[(int)IdxCol_DataItems.LocationType];
				int iAddr = (int)drow[(int)IdxCol_DataItems.StartingAddress];
				int iModbusType = (int)drow[(int)IdxCol_DataItems.ModbusType];
				// The two non-template kinds keep their address as a register type, a register and
				// a register address, not as a raw Modbus location.
				if (m_iIsDataItemsType < (int)DataItemsType.Template1DataItemsRoot)
				{
					int iRegister, iType, iRegAddr;
					// The inverse of GetRalmerioLocationInfo. The type is set first because it
					// refills the register list; the register then sets the address step.
					CompMDB.GetRalmerioRegisterInfo(iLocType, iAddr, iModbusType, out iRegister, out iType, out iRegAddr);
					cbxFatekType.SelectedIndex = iType;
					cbxFatekRegister.SelectedIndex = iRegister;
					numRegisterAddress.Value = iRegAddr;
				}
				else
				{
					// The location is set before the type, because 0X or 1X forces BOOL.
					if (iLocType == (int)DataItemLocationTypeEnum.Coil) radio0X.Checked = true;
					else if (iLocType == (int)DataItemLocationTypeEnum.Discrete) radio1X.Checked = true;
					else if (iLocType == (int)DataItemLocationTypeEnum.Input) radio3X.Checked = true;
					else radio4X.Checked = true;
					// Any type value not listed, UInt16 included, falls through to the UINT
					// button.
					if (iModbusType == (int)DataItemModbusTypeEnum.Bool) radioBOOL.Checked = true;
					else if (iModbusType == (int)DataItemModbusTypeEnum.Int16) radioINT.Checked = true;
					else if (iModbusType == (int)DataItemModbusTypeEnum.Int32) radioDINT.Checked = true;
					else if (iModbusType == (int)DataItemModbusTypeEnum.UInt32) radioUDINT.Checked = true;
					else if (iModbusType == (int)DataItemModbusTypeEnum.Float) radioREAL.Checked = true;
					else if (iModbusType == (int)DataItemModbusTypeEnum.String) radioSTRING.Checked = true;
					else radioUINT.Checked = true;
					// NumericUpDown throws ArgumentOutOfRangeException if the stored address lies
					// outside its Minimum to Maximum range.
					numUDStartAddr.Value = iAddr;
				}
				chbxSimulate.Checked = (bool)drow[(int)IdxCol_DataItems.Simulate];
				// If the stored signal ID is on the third SimulationSignals row, ComboIndexOf
				// returns 3, which selects that row's name after "<Not Assigned>".
				cbxSignal.SelectedIndex = ComboIndexOf(m_compMDB.dataSet.SimulationSignals, drow[(int)IdxCol_DataItems.SimulationSignal]);
				chbxManual.Checked = (bool)drow[(int)IdxCol_DataItems.Manual];
				txtManual.Text = drow[(int)IdxCol_DataItems.ManualValue].ToString();
				chbxConversion.Checked = (bool)drow[(int)IdxCol_DataItems.UseConversion];
				cbxConversion.SelectedIndex = ComboIndexOf(m_compMDB.dataSet.Conversions, drow[(int)IdxCol_DataItems.Conversion]);
				chbxAlarm.Checked = (bool)drow[(int)IdxCol_DataItems.GenerateAlarms];
				txtMessPrefix.Text = drow[(int)IdxCol_DataItems.MessagePrefix].ToString();
				cbxLimitAlarm.SelectedIndex = ComboIndexOf(m_compMDB.dataSet.LimitAlarmDefinitions, drow[(int)IdxCol_DataItems.LimitAlarmDefinition]);
				cbxDigitalAlarm.SelectedIndex = ComboIndexOf(m_compMDB.dataSet.DigitalAlarmDefinitions, drow[(int)IdxCol_DataItems.DigitalAlarmDefinition]);
				chbxBit.Checked = (bool)drow[(int)IdxCol_DataItems.BitField];
				numUD_Bit.Value = (int)drow[(int)IdxCol_DataItems.BitNumber];
				numUD_Count.Value = (int)drow[(int)IdxCol_DataItems.BitCount];
				numUD_DataLength.Value = (int)drow[(int)IdxCol_DataItems.DataLength];
				chbxVector.Checked = (bool)drow[(int)IdxCol_DataItems.Vector];
				numUD_Vector.Value = (int)drow[(int)IdxCol_DataItems.VectorNumElements];
			}
			else
			{
				// On failure the controls keep the values of the item shown before.
				StatusLabelInfo.Text = "Failed to refresh configuration! .";
			}

			// The flag must be cleared before this call, or IsModifiedState would ignore it and
			// leave Apply and Reset in their earlier state.
			m_bRefreshConfiguration = false;
			IsModifiedState(false);
		}

		/// <summary>
		/// Combo index k shows table row k - 1, so a stored ID gives its row position + 1, and a
		/// null or unknown ID gives 0, "<Not Assigned>".
		/// </summary>
		private static int ComboIndexOf(DataTable dt, object id)
		{
			// Compares with object.Equals on boxed values, so the stored ID must have the same
			// type as the column. A DBNull id matches no row and yields 0. For example, id 7 on
			// row index 2 gives 3.
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				if (dt.Rows[i]["ID"].Equals(id)) return i + 1;
			}
			return 0;
		}

		/// <summary>
		/// Points the panel at another item and reloads the controls from it. FormMain reuses the
		/// panel for items under devices and under folders, so the kind is set again from the
		/// newly selected node.
		/// </summary>
		public void SetCurrencyManagerPos(int i_ID)
		{
			m_ID = i_ID;
			m_inTreeNode = treeView.SelectedNode;
			SetDataItemsType();
			// No try around this call, so any exception from the refresh reaches the caller.
			RefreshConfiguration();
		}

		/// <summary>
		/// Outside a refresh, Apply and Reset follow the argument. A call with false does not clear
		/// m_bIsModified; only RefreshConfiguration does.
		/// </summary>
		private void IsModifiedState(bool i_bModified)
		{
			if (!m_bRefreshConfiguration)
			{
				btnApply.Enabled = i_bModified;
				btnReset.Enabled = i_bModified;
				if (i_bModified) m_bIsModified = true;
			}
		}
	}
}
