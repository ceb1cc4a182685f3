/*
 * Shows a dialog for creating several items from the node selected in the caller's tree. It reads
 * and writes its settings through a shared DataMultiply object. The constructor picks the layout
 * from the selected node's image index and, when the 8-bit flag is set, snaps the address values
 * to multiples of 8. Load copies DataMultiply into the controls. Apply, reached from OK or from
 * Enter in any input field, copies the controls back, sets DialogResult.OK and closes. Cancel
 * closes without writing anything back.
 */
namespace IxviRa {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Ralmerio.CompOPC;

    public class FormMultiplyItems : Form {
         /// <summary>
         /// The caller's tree. Its SelectedNode decides the layout and supplies the base text and
         /// item path, so a node must be selected before the form is built or loaded.
         /// </summary>
         TreeView treeView;
         ToolStripStatusLabel StatusLabelInfo;
        Ralmerio.CompOPC.CompMDB m_compMDB;
        DataMultiply m_DataMultiply;
        bool m_bWithKey;
        bool m_bIsRalmerioLimit8Bits;
        
        /// <summary>
        /// The numeric ranges set here replace the designer's defaults, so they must be set before
        /// Load assigns the stored values. NumericUpDown throws if Value falls outside
        /// Minimum..Maximum.
        /// </summary>
        public FormMultiplyItems(ref Ralmerio.CompOPC.CompMDB i_compMDB ,
                        ref TreeView i_treeView ,
                        ref ToolStripStatusLabel i_StatusLabelInfo ,
                        ref DataMultiply i_DataMultiply ,
                        bool i_bWithKey, bool i_bIsRalmerioLimit8Bits) {
            this.InitializeComponent();
            this.SetupIcons();
            m_compMDB			= i_compMDB;
            this.treeView		= i_treeView;
            this.StatusLabelInfo	= i_StatusLabelInfo;
            m_DataMultiply		= i_DataMultiply;
            m_bWithKey          = i_bWithKey;
            m_bIsRalmerioLimit8Bits = i_bIsRalmerioLimit8Bits;

            panelItemSetting.Visible = true;
            // A channel node shows the address panel and hides the subtree option. Any other node
            // hides the address panel, moves the name panel into its place, and shrinks the group
            // box and the form by the panel's height.
            if(treeView.SelectedNode.ImageIndex == (int)ImgList_TreeView.AIOChOff){
                chbxSubtree.Visible = false;
                if(treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template2FoldersRoot || treeView.SelectedNode.Parent.ImageIndex == (int)ImgList_TreeView.Template2FolderClose){
                    numUD_FirstAddr.Maximum = 65535;
                    numUD_FirstAddr.Minimum = 0;
                }
                else {
                    numUD_FirstAddr.Maximum = 65535;
                    numUD_FirstAddr.Minimum = 0;
                }
            }
            else {
                chbxSubtree.Visible = true;
                panelItemSetting.Visible = false;
                panelName.Location = panelItemSetting.Location;
                gbxSetting.Height -= panelItemSetting.Size.Height;
                this.Height = this.Height - panelItemSetting.Size.Height;
                // Only the minimum is lowered here, so Maximum keeps the designer's 65536.
                numUD_FirstAddr.Minimum = 0;
            }
            // Alignment runs before Load, so the controls first show values that are already
            // multiples of 8. For example, FirstAddr 13 becomes 13 - 5 = 8. AddrIncrement is
            // forced to 8 and stays 8 after rounding.
            if(m_bIsRalmerioLimit8Bits) {
                numUD_FirstAddr.Increment = 8;
                numUD_AddrIncrement.Increment = 8;
                m_DataMultiply.AddrIncrement = 8;
                m_DataMultiply.FirstAddr = m_DataMultiply.FirstAddr - (m_DataMultiply.FirstAddr%8);
                m_DataMultiply.AddrIncrement = m_DataMultiply.AddrIncrement - (m_DataMultiply.AddrIncrement%8);
            }
        }

        void FormMultiplyItems_Load(object sender, EventArgs e) {
            RefreshConfiguration();
        }
        
        /// <summary>
        /// Assigning numUD_FirstAddr and numUD_AddrIncrement here also raises their ValueChanged
        /// handlers, which apply the 8-bit rounding again.
        /// </summary>
        void RefreshConfiguration() {
            numUD_FirstNum.Value   = m_DataMultiply.FirstNum;
            numUD_NumItems.Value   = m_DataMultiply.NumItems;
            numUD_NumPlace.Value 		= m_DataMultiply.NumPlace;
            numUD_FirstAddr.Value		= m_DataMultiply.FirstAddr;
            numUD_AddrIncrement.Value 	= m_DataMultiply.AddrIncrement;
            chbxSubtree.Checked		    = m_DataMultiply.bSubTree;
            txtBasicText.Text		    = treeView.SelectedNode.Text;
            // The path uses the tree's PathSeparator and is prefixed with two backslashes.
            txtItemName.Text		    = @"\\" + treeView.SelectedNode.FullPath;
        }
        
        void btnOK_Click(object sender, System.EventArgs e) {
            Apply();
        }
        
        /// <summary>
        /// DialogResult is set before Close so that ShowDialog returns OK on the Enter-key path as
        /// well, where no button supplies it.
        /// </summary>
        void Apply(){
            m_DataMultiply.FirstNum     = (int)numUD_FirstNum.Value;
            m_DataMultiply.NumItems     = (int)numUD_NumItems.Value;
            m_DataMultiply.NumPlace     = (int)numUD_NumPlace.Value;
            m_DataMultiply.FirstAddr    = (int)numUD_FirstAddr.Value;
            m_DataMultiply.AddrIncrement= (int)numUD_AddrIncrement.Value;
            m_DataMultiply.bSubTree     = chbxSubtree.Checked;
            m_DataMultiply.strBasicText = txtBasicText.Text;
            this.DialogResult           = DialogResult.OK;
		    this.Close();
        }
        
        /// <summary>
        /// Lets Enter in any numeric or text field commit the dialog just as the OK button does.
        /// </summary>
        void ctlKeyPressEnterApply(KeyPressEventArgs e){
            if(e.KeyChar == (char)Keys.Enter) {
                Apply();
            } 
        }
        
        void numUD_KeyPress(object sender, KeyPressEventArgs e) {
            ctlKeyPressEnterApply(e);
        }

        void txt_KeyPress(object sender, KeyPressEventArgs e) {
            ctlKeyPressEnterApply(e);
        }
        
        /// <summary>
        /// Rounds down to a multiple of 8, so a typed 20 becomes 16. Setting Value raises this
        /// event again, but the value is then already aligned, so nothing changes the second time.
        /// </summary>
        void numUD_FirstAddr_ValueChanged(object sender, System.EventArgs e) {
            if(m_bIsRalmerioLimit8Bits) {
                numUD_FirstAddr.Value = numUD_FirstAddr.Value -(numUD_FirstAddr.Value%8);
            }
        }

        void numUD_AddrIncrement_ValueChanged(object sender, System.EventArgs e) {
            if(m_bIsRalmerioLimit8Bits) {
                numUD_AddrIncrement.Value = numUD_AddrIncrement.Value - (numUD_AddrIncrement.Value%8);
            }
        }

        /// <summary>
        /// Builds the window icon from the bitmap's icon handle. The bitmap is disposed when the
        /// using block ends.
        /// </summary>
        void SetupIcons() {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(IxviRa.Properties.Resources.p32_mutiply))
                this.Icon = Icon.FromHandle(bitmap.GetHicon());
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private System.Windows.Forms.Label labFirstNum;
        private System.Windows.Forms.Label labNumPlace;
        private System.Windows.Forms.Label labNumItems;
        private System.Windows.Forms.Label labBasicText;
        private System.Windows.Forms.Label labItemName;
        private System.Windows.Forms.GroupBox gbxSetting;
        private System.Windows.Forms.TextBox txtBasicText;
        private System.Windows.Forms.NumericUpDown numUD_NumItems;
        private System.Windows.Forms.NumericUpDown numUD_NumPlace;
        private System.Windows.Forms.NumericUpDown numUD_FirstNum;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.NumericUpDown numUD_AddrIncrement;
        private System.Windows.Forms.NumericUpDown numUD_FirstAddr;
        private System.Windows.Forms.Label labAddrIncrement;
        private System.Windows.Forms.Label labFirstAddr;
        private System.Windows.Forms.CheckBox chbxSubtree;
        private System.Windows.Forms.Panel panelName;
        private System.Windows.Forms.Panel panelItemSetting;
        
        /// <summary>
        /// Designer layout. The address ranges it sets (1..65536) are overridden by the
        /// constructor.
        /// </summary>
        private void InitializeComponent() {
            this.labFirstNum = new System.Windows.Forms.Label();
            this.labNumPlace = new System.Windows.Forms.Label();
            this.labNumItems = new System.Windows.Forms.Label();
            this.labBasicText = new System.Windows.Forms.Label();
            this.labItemName = new System.Windows.Forms.Label();
            this.gbxSetting = new System.Windows.Forms.GroupBox();
            this.panelName = new System.Windows.Forms.Panel();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.chbxSubtree = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtBasicText = new System.Windows.Forms.TextBox();
            this.numUD_NumItems = new System.Windows.Forms.NumericUpDown();
            this.numUD_NumPlace = new System.Windows.Forms.NumericUpDown();
            this.numUD_FirstNum = new System.Windows.Forms.NumericUpDown();
            this.panelItemSetting = new System.Windows.Forms.Panel();
            this.labFirstAddr = new System.Windows.Forms.Label();
            this.labAddrIncrement = new System.Windows.Forms.Label();
            this.numUD_FirstAddr = new System.Windows.Forms.NumericUpDown();
            this.numUD_AddrIncrement = new System.Windows.Forms.NumericUpDown();
            this.gbxSetting.SuspendLayout();
            this.panelName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_NumItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_NumPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FirstNum)).BeginInit();
            this.panelItemSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FirstAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_AddrIncrement)).BeginInit();
            this.SuspendLayout();
            // 
            // labFirstNum
            // 
            this.labFirstNum.AutoSize = true;
            this.labFirstNum.Location = new System.Drawing.Point(6, 18);
            this.labFirstNum.Name = "labFirstNum";
            this.labFirstNum.Size = new System.Drawing.Size(69, 12);
            this.labFirstNum.TabIndex = 0;
            this.labFirstNum.Text = "First Number:";
            // 
            // labNumPlace
            // 
            this.labNumPlace.AutoSize = true;
            this.labNumPlace.Location = new System.Drawing.Point(6, 54);
            this.labNumPlace.Name = "labNumPlace";
            this.labNumPlace.Size = new System.Drawing.Size(79, 12);
            this.labNumPlace.TabIndex = 0;
            this.labNumPlace.Text = "Numeric Places:";
            // 
            // labNumItems
            // 
            this.labNumItems.AutoSize = true;
            this.labNumItems.Location = new System.Drawing.Point(6, 90);
            this.labNumItems.Name = "labNumItems";
            this.labNumItems.Size = new System.Drawing.Size(87, 12);
            this.labNumItems.TabIndex = 0;
            this.labNumItems.Text = "Number of Items:";
            // 
            // labBasicText
            // 
            this.labBasicText.AutoSize = true;
            this.labBasicText.Location = new System.Drawing.Point(6, 126);
            this.labBasicText.Name = "labBasicText";
            this.labBasicText.Size = new System.Drawing.Size(54, 12);
            this.labBasicText.TabIndex = 0;
            this.labBasicText.Text = "Base Text:";
            // 
            // labItemName
            // 
            this.labItemName.AutoSize = true;
            this.labItemName.Location = new System.Drawing.Point(5, 12);
            this.labItemName.Name = "labItemName";
            this.labItemName.Size = new System.Drawing.Size(59, 12);
            this.labItemName.TabIndex = 0;
            this.labItemName.Text = "Item Name:";
            // 
            // gbxSetting
            // 
            this.gbxSetting.Controls.Add(this.panelName);
            this.gbxSetting.Controls.Add(this.chbxSubtree);
            this.gbxSetting.Controls.Add(this.btnCancel);
            this.gbxSetting.Controls.Add(this.btnOK);
            this.gbxSetting.Controls.Add(this.txtBasicText);
            this.gbxSetting.Controls.Add(this.numUD_NumItems);
            this.gbxSetting.Controls.Add(this.numUD_NumPlace);
            this.gbxSetting.Controls.Add(this.numUD_FirstNum);
            this.gbxSetting.Controls.Add(this.labFirstNum);
            this.gbxSetting.Controls.Add(this.labNumPlace);
            this.gbxSetting.Controls.Add(this.labBasicText);
            this.gbxSetting.Controls.Add(this.labNumItems);
            this.gbxSetting.Controls.Add(this.panelItemSetting);
            this.gbxSetting.Location = new System.Drawing.Point(6, 6);
            this.gbxSetting.Name = "gbxSetting";
            this.gbxSetting.Size = new System.Drawing.Size(417, 339);
            this.gbxSetting.TabIndex = 1;
            this.gbxSetting.TabStop = false;
            this.gbxSetting.Text = "Setting";
            // 
            // panelName
            // 
            this.panelName.Controls.Add(this.labItemName);
            this.panelName.Controls.Add(this.txtItemName);
            this.panelName.Location = new System.Drawing.Point(1, 226);
            this.panelName.Name = "panelName";
            this.panelName.Size = new System.Drawing.Size(406, 101);
            this.panelName.TabIndex = 4;
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(7, 27);
            this.txtItemName.Multiline = true;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.ReadOnly = true;
            this.txtItemName.Size = new System.Drawing.Size(397, 70);
            this.txtItemName.TabIndex = 2;
            // 
            // chbxSubtree
            // 
            this.chbxSubtree.AutoSize = true;
            this.chbxSubtree.Checked = true;
            this.chbxSubtree.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbxSubtree.Location = new System.Drawing.Point(306, 94);
            this.chbxSubtree.Name = "chbxSubtree";
            this.chbxSubtree.Size = new System.Drawing.Size(95, 16);
            this.chbxSubtree.TabIndex = 3;
            this.chbxSubtree.Text = "Include subtree";
            this.chbxSubtree.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(306, 54);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 29);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(306, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 29);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtBasicText
            // 
            this.txtBasicText.Location = new System.Drawing.Point(106, 124);
            this.txtBasicText.Name = "txtBasicText";
            this.txtBasicText.Size = new System.Drawing.Size(170, 22);
            this.txtBasicText.TabIndex = 2;
            this.txtBasicText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // numUD_NumItems
            // 
            this.numUD_NumItems.Location = new System.Drawing.Point(106, 88);
            this.numUD_NumItems.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numUD_NumItems.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_NumItems.Name = "numUD_NumItems";
            this.numUD_NumItems.Size = new System.Drawing.Size(170, 22);
            this.numUD_NumItems.TabIndex = 1;
            this.numUD_NumItems.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_NumItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // numUD_NumPlace
            // 
            this.numUD_NumPlace.Location = new System.Drawing.Point(106, 52);
            this.numUD_NumPlace.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numUD_NumPlace.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_NumPlace.Name = "numUD_NumPlace";
            this.numUD_NumPlace.Size = new System.Drawing.Size(170, 22);
            this.numUD_NumPlace.TabIndex = 1;
            this.numUD_NumPlace.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_NumPlace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // numUD_FirstNum
            // 
            this.numUD_FirstNum.Location = new System.Drawing.Point(106, 16);
            this.numUD_FirstNum.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numUD_FirstNum.Name = "numUD_FirstNum";
            this.numUD_FirstNum.Size = new System.Drawing.Size(170, 22);
            this.numUD_FirstNum.TabIndex = 1;
            this.numUD_FirstNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // panelItemSetting
            // 
            this.panelItemSetting.Controls.Add(this.labFirstAddr);
            this.panelItemSetting.Controls.Add(this.labAddrIncrement);
            this.panelItemSetting.Controls.Add(this.numUD_FirstAddr);
            this.panelItemSetting.Controls.Add(this.numUD_AddrIncrement);
            this.panelItemSetting.Location = new System.Drawing.Point(1, 152);
            this.panelItemSetting.Name = "panelItemSetting";
            this.panelItemSetting.Size = new System.Drawing.Size(406, 73);
            this.panelItemSetting.TabIndex = 5;
            // 
            // labFirstAddr
            // 
            this.labFirstAddr.AutoSize = true;
            this.labFirstAddr.Location = new System.Drawing.Point(5, 12);
            this.labFirstAddr.Name = "labFirstAddr";
            this.labFirstAddr.Size = new System.Drawing.Size(68, 12);
            this.labFirstAddr.TabIndex = 0;
            this.labFirstAddr.Text = "First Address:";
            // 
            // labAddrIncrement
            // 
            this.labAddrIncrement.AutoSize = true;
            this.labAddrIncrement.Location = new System.Drawing.Point(5, 48);
            this.labAddrIncrement.Name = "labAddrIncrement";
            this.labAddrIncrement.Size = new System.Drawing.Size(95, 12);
            this.labAddrIncrement.TabIndex = 0;
            this.labAddrIncrement.Text = "Address Increment:";
            // 
            // numUD_FirstAddr
            // 
            this.numUD_FirstAddr.Location = new System.Drawing.Point(105, 10);
            this.numUD_FirstAddr.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numUD_FirstAddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_FirstAddr.Name = "numUD_FirstAddr";
            this.numUD_FirstAddr.Size = new System.Drawing.Size(170, 22);
            this.numUD_FirstAddr.TabIndex = 1;
            this.numUD_FirstAddr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_FirstAddr.ValueChanged += new System.EventHandler(this.numUD_FirstAddr_ValueChanged);
            this.numUD_FirstAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // numUD_AddrIncrement
            // 
            this.numUD_AddrIncrement.Location = new System.Drawing.Point(105, 46);
            this.numUD_AddrIncrement.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_AddrIncrement.Name = "numUD_AddrIncrement";
            this.numUD_AddrIncrement.Size = new System.Drawing.Size(170, 22);
            this.numUD_AddrIncrement.TabIndex = 1;
            this.numUD_AddrIncrement.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_AddrIncrement.ValueChanged += new System.EventHandler(this.numUD_AddrIncrement_ValueChanged);
            this.numUD_AddrIncrement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // FormMultiplyItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 349);
            this.Controls.Add(this.gbxSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMultiplyItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multiply Items";
            this.Load += new System.EventHandler(this.FormMultiplyItems_Load);
            this.gbxSetting.ResumeLayout(false);
            this.gbxSetting.PerformLayout();
            this.panelName.ResumeLayout(false);
            this.panelName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_NumItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_NumPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FirstNum)).EndInit();
            this.panelItemSetting.ResumeLayout(false);
            this.panelItemSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FirstAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_AddrIncrement)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
