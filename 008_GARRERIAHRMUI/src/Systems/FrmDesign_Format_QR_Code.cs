/*
 * Provides a modal dialog for building a text template by drag and drop. Items dragged from the
 * system-variable list or the table-field list are appended to the end of the text box. A system
 * variable is dragged as its dictionary value with "US_" in front; the drop removes that marker
 * and appends the bare value. Any other string is appended wrapped in angle brackets. Accept
 * copies the text into Result and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Parameters;

namespace GARRERIA.HRMUI.Systems
{
    public class FrmDesign_Format_QR_Code : GARRERIAForm
    {
        private GARRERIAMain _garreriaMain;

        private System.ComponentModel.IContainer components = null;
        private GARRERIAListBox listBox1;
        private GARRERIAListBox listBox2;
        private GARRERIAButton btnAccept;
        private GARRERIAButton btnCanel;
        private GARRERIALabel garreriaLabel1;
        private GARRERIALabel garreriaLabel2;
        private TextBox txtValue;
        private Label label1;

        /// <summary>
        /// Both collections start empty but are replaced by the caller's own instances in the
        /// second constructor, so the lists show the caller's objects, not copies.
        /// </summary>
        private List<string> _listTableField = new List<string>();
        private Dictionary<string, string> _listSystemVariable = new Dictionary<string, string>();

        public string Result = String.Empty;

        /// <summary>
        /// Binds neither list, so both stay empty.
        /// </summary>
        public FrmDesign_Format_QR_Code()
        {
            InitializeComponent();
        }
        public FrmDesign_Format_QR_Code(GARRERIAMain garreriaMain, List<string> listTableField, Dictionary<string, string> listSysVar, string value = "")
        {
            InitializeComponent();
            _garreriaMain = garreriaMain;
            txtValue.Text = value;
            _listTableField = listTableField;
            _listSystemVariable = listSysVar;

            loadSysVar();
            loadTableField();
        }

        private void loadSysVar()
        {
            // A BindingSource over a dictionary yields KeyValuePair items: the list shows each
            // Key, while listBox1_MouseDown reads each item's Value.
            listBox1.DataSource = new BindingSource(_listSystemVariable, null);
            listBox1.DisplayMember = "Key";
            listBox1.ValueMember = "Value";
        }
        private void loadTableField()
        {
            listBox2.DataSource = _listTableField;
        }

        private void listBox2_DragDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void listBox2_MouseDown(object sender, MouseEventArgs e)
        {
            if (listBox2.Items.Count == 0)
            {
                return;
            }
            // IndexFromPoint gives a negative index when the press is below the last item, so
            // clicks on empty space start no drag.
            int index = this.listBox2.IndexFromPoint(e.X, e.Y);
            if (index < 0)
            {
                return;
            }

            string indexStr = this.listBox2.Items[index].ToString();
            // Offers Move, which txtValue_DragOver accepts as Move rather than Copy.
            DragDropEffects dragStatus
                = DoDragDrop(indexStr, DragDropEffects.Move);
        }

        private void txtValue_DragOver(object sender, DragEventArgs e)
        {
            // List box 2 offers Move, so it gets Move; list box 1 offers only Copy, so it falls
            // back to Copy.
            if (e.Data.GetDataPresent(typeof(string)))
                e.Effect = (e.AllowedEffect & DragDropEffects.Move) != 0 ? DragDropEffects.Move : DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void txtValue_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(string)))
                return;

            if (e.Data.GetDataPresent(typeof(string)))
            {
                string droppedText = e.Data.GetData(typeof(string)).ToString();

                // Example: value "Name" arrives as "US_Name" and appends "Name"; table field
                // "Code" appends "<Code>". A table field whose name starts with "US_" takes the
                // first branch too.
                if (droppedText.StartsWith("US_"))
                {
                    // Replace removes every "US_", not only the leading one, so "US_A_US_B"
                    // becomes "A_B".
                    string val = droppedText.Replace("US_", "");
                    // Inserting at Length always appends at the end, whatever the caret position.
                    txtValue.Text = txtValue.Text.Insert(txtValue.Text.Length, val);
                }
                else
                {
                    txtValue.Text = txtValue.Text.Insert(txtValue.Text.Length, "<" + e.Data.GetData(typeof(string)).ToString() + ">");
                }
            }
        }

        private void listBox1_DragDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (listBox1.Items.Count == 0)
            {
                return;
            }
            int index = this.listBox1.IndexFromPoint(e.X, e.Y);
            if (index < 0)
            {
                return;
            }

            // This cast works only because the list is bound to a dictionary in loadSysVar.
            KeyValuePair<string, string> item = (KeyValuePair<string, string>)this.listBox1.Items[index];
            string indexStr = "US_" + item.Value;
            DragDropEffects dragStatus
                = DoDragDrop(indexStr, DragDropEffects.Copy);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Result is set only here, so after Cancel it keeps its previous value.
            Result = txtValue.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCanel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDesign_Format_QR_Code));
            this.listBox1 = new GARRERIAListBox();
            this.listBox2 = new GARRERIAListBox();
            this.btnAccept = new GARRERIAButton();
            this.btnCanel = new GARRERIAButton();
            this.garreriaLabel1 = new GARRERIALabel();
            this.garreriaLabel2 = new GARRERIALabel();
            this.txtValue = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new Point(12, 29);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(200, 264);
            this.listBox1.TabIndex = 0;
            this.listBox1.DragDrop += new DragEventHandler(this.listBox1_DragDrop);
            this.listBox1.MouseDown += new MouseEventHandler(this.listBox1_MouseDown);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new Point(218, 29);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new Size(200, 264);
            this.listBox2.TabIndex = 1;
            this.listBox2.DragDrop += new DragEventHandler(this.listBox2_DragDrop);
            this.listBox2.MouseDown += new MouseEventHandler(this.listBox2_MouseDown);
            // 
            // btnAccept
            // 
            this.btnAccept.Appearance.Options.UseTextOptions = true;
            this.btnAccept.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAccept.HelpText = "";
            this.btnAccept.Image = ((Image)(resources.GetObject("btnAccept.Image")));
            this.btnAccept.Location = new Point(568, 299);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(75, 23);
            this.btnAccept.TabIndex = 3;
            this.btnAccept.Text = "Accept";
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            // 
            // btnCanel
            // 
            this.btnCanel.Appearance.Options.UseTextOptions = true;
            this.btnCanel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCanel.HelpText = "";
            this.btnCanel.Image = ((Image)(resources.GetObject("btnCanel.Image")));
            this.btnCanel.Location = new Point(649, 299);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.Size = new Size(75, 23);
            this.btnCanel.TabIndex = 4;
            this.btnCanel.Text = "Cancel";
            this.btnCanel.Click += new EventHandler(this.btnCanel_Click);
            // 
            // garreriaLabel1
            // 
            this.garreriaLabel1.AutoSize = true;
            this.garreriaLabel1.HelpText = "";
            this.garreriaLabel1.Location = new Point(12, 9);
            this.garreriaLabel1.Name = "garreriaLabel1";
            this.garreriaLabel1.Size = new Size(89, 13);
            this.garreriaLabel1.TabIndex = 5;
            this.garreriaLabel1.Text = "System variables";
            // 
            // garreriaLabel2
            // 
            this.garreriaLabel2.AutoSize = true;
            this.garreriaLabel2.HelpText = "";
            this.garreriaLabel2.Location = new Point(215, 9);
            this.garreriaLabel2.Name = "garreriaLabel2";
            this.garreriaLabel2.Size = new Size(60, 13);
            this.garreriaLabel2.TabIndex = 6;
            this.garreriaLabel2.Text = "Table fields";
            // 
            // txtValue
            // 
            this.txtValue.AllowDrop = true;
            this.txtValue.Location = new Point(424, 29);
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(300, 264);
            this.txtValue.TabIndex = 2;
            this.txtValue.DragDrop += new DragEventHandler(this.txtValue_DragDrop);
            this.txtValue.DragOver += new DragEventHandler(this.txtValue_DragOver);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(421, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(34, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Value";
            // 
            // FrmDesign_Format_QR_Code
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(736, 334);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.garreriaLabel2);
            this.Controls.Add(this.garreriaLabel1);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.listBox1);
            this.Name = "FrmDesign_Format_QR_Code";
            this.Text = "Design QR code format";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
