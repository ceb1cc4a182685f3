using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Ralmerio.WinCtlLib;
using Ralmerio.CompOPC;

namespace IxviRa
{
	public delegate void UpdateRibbonEventHandler();

	/// <summary>
	/// Summary description for FormDataItems.
	/// </summary>
    public partial class FormDataItems : System.Windows.Forms.Form
	{
		private int m_ID;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabelInfo;
		private CompMDB m_compMDB;
		private bool m_bRefreshConfiguration;
		private int m_iIsDataItemsType;
		private bool m_IsNew;
		private TreeNode m_inTreeNode;
		private bool m_bIsModified;
        public bool m_bIsRalmerioLimit8Bits;
        public event UpdateRibbonEventHandler UpdateRibbon;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Opens an existing data item for editing; i_ID identifies the stored item.
		/// </summary>
		public FormDataItems(ref CompMDB i_compMDB,ref System.Windows.Forms.TreeView i_treeView,ref System.Windows.Forms.ToolStripStatusLabel i_StatusLabelInfo,int i_ID)
		{
			InitializeComponent();
            m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			m_ID = i_ID;
			// Keeps the node that was selected when the dialog opened, even if the tree selection
			// changes later.
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = false;
			m_bIsModified = false;
			m_bIsRalmerioLimit8Bits = false;
			numUDStartAddr.Minimum = 0;
			labStartAddrOff.Visible = false;
			// The item kind comes from the image index of the selected node's parent, so the tree
			// must have a selected node with a parent when this form is built. An index matching
			// none of these leaves the field at its default 0, the same as simulation signal.
			if (treeView.SelectedNode.Parent.ImageIndex == 3)
			{   
				//simulation signal
				m_iIsDataItemsType = 0;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 4)
			{ 
				//conversion
				m_iIsDataItemsType = 1;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 15)
			{ 
				//browsed items
				m_iIsDataItemsType = 2;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 17)
			{ 
				//defined items
				m_iIsDataItemsType = 3;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 16)
			{
				//Ralmerio Modbus
				m_iIsDataItemsType = 4;
				labStartAddrOff.Visible = true;
				numUDStartAddr.Minimum=0;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 19)
			{
				//Ralmerio TCP Modbus
				m_iIsDataItemsType = 5;
				labStartAddrOff.Visible = true;
				numUDStartAddr.Minimum=0;
			}
			InitialControl();
		}

		public FormDataItems(ref CompMDB i_compMDB,ref System.Windows.Forms.TreeView i_treeView,ref System.Windows.Forms.ToolStripStatusLabel i_StatusLabelInfo)
		{
			InitializeComponent();
            m_compMDB = i_compMDB;
			treeView = i_treeView;
			StatusLabelInfo = i_StatusLabelInfo;
			// -1 stands for no stored row; together with m_IsNew it makes the load handler call
			// InitialConfiguration instead of RefreshConfiguration.
			m_ID = -1;
			m_inTreeNode = treeView.SelectedNode;
			m_IsNew = true;
			m_bIsModified = false;
			numUDStartAddr.Minimum = 0;
			labStartAddrOff.Visible = false;
			// Same image-index mapping as the editing constructor; keep the two in step.
			if (treeView.SelectedNode.Parent.ImageIndex == 3)
			{  //simulation signal
				m_iIsDataItemsType = 0;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 4)
			{ //conversion
				m_iIsDataItemsType = 1;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 15)
			{ 
				//browsed items
				m_iIsDataItemsType = 2;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 17)
			{ //defined items
				m_iIsDataItemsType = 3;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 16)
			{
				//Ralmerio Modbus
				m_iIsDataItemsType = 4;
				labStartAddrOff.Visible = true;
				numUDStartAddr.Minimum=0;
			}
			else if (treeView.SelectedNode.Parent.ImageIndex == 19)
			{
				//Ralmerio TCP Modbus
				m_iIsDataItemsType = 5;
				labStartAddrOff.Visible = true;
				numUDStartAddr.Minimum=0;
			}
			
			InitialControl();
		}

		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.CheckBox chbxSimulate;

		private System.Windows.Forms.ComboBox cbxSignal;

        /// <summary>
        /// Runs last in both constructors, after the item kind is set, and sets the base visibility
        /// of every option group.
        /// </summary>
        private void InitialControl() 
		{
			//control
			cbxSignal.Items.Add("<Not Assigned>");
			cbxConversion.Items.Add("<Not Assigned>");
			// Index 0 is valid only because the placeholder was just added; the alarm lists get
			// their placeholder but no selection here.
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
			gbxRalmerioType.Visible = true;
			// Fills the controller data type list through the shared helper rather than from this
			// form's tables.
			CompMDB.SetCbx_SupportDateType(ref cbxRalmerioType);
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
		private System.Windows.Forms.GroupBox gbxRalmerioType;
		private System.Windows.Forms.ComboBox cbxRalmerioType;
		private System.Windows.Forms.ComboBox cbxRalmerioRegister;
		private System.Windows.Forms.Label labRalmerioAddress;
		private System.Windows.Forms.Label labRalmerioType;
		private System.Windows.Forms.Label labRalmerioModule;
		private System.Windows.Forms.NumericUpDown numRegisterAddress;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.TextBox txtSymbolName;

		private void FormDataItems_Load(object sender, System.EventArgs e)
		{
			// Called outside the try block, so a failure here is not reported by the message box
			// below.
			SetupIcons();
			try
			{
				// Lists are filled first so every stored name is present before the configuration
				// methods run.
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

		private void RefreshComboBox()
		{
			//signals
			int i;
			DataSetOPC.SimulationSignalsDataTable dtTmpTable1 = m_compMDB.dataSet.SimulationSignals;
			// Names are added in table row order, which keeps the index offset of one against the
			// rows.
			for (i=0;i<dtTmpTable1.Rows.Count;i++)
			{
				DataSetOPC.SimulationSignalsRow rowTmp = dtTmpTable1[i];
				cbxSignal.Items.Add(rowTmp.Name);
			}
			//conversions
			DataSetOPC.ConversionsDataTable dtTmpTable2 = m_compMDB.dataSet.Conversions;
			for (i=0;i<dtTmpTable2.Rows.Count;i++)
			{
				DataSetOPC.ConversionsRow rowTmp = dtTmpTable2[i];
				cbxConversion.Items.Add(rowTmp.Name);
			}
			//limit alarm definitions
			DataSetOPC.LimitAlarmDefinitionsDataTable dtTmpTable3 = m_compMDB.dataSet.LimitAlarmDefinitions;
			for (i=0;i<dtTmpTable3.Rows.Count;i++)
			{
				DataSetOPC.LimitAlarmDefinitionsRow rowTmp = dtTmpTable3[i];
				cbxLimitAlarm.Items.Add(rowTmp.Name);
			}
			//digital alarm definitions
			DataSetOPC.DigitalAlarmDefinitionsDataTable dtTmpTable4 = m_compMDB.dataSet.DigitalAlarmDefinitions;
			for (i=0;i<dtTmpTable4.Rows.Count;i++)
			{
				DataSetOPC.DigitalAlarmDefinitionsRow rowTmp = dtTmpTable4[i];
				cbxDigitalAlarm.Items.Add(rowTmp.Name);
			}
		}
	}
}
