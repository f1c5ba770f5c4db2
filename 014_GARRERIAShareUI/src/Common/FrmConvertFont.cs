/*
 * Shows a dialog with a checkable list of entries, each holding a table name and a key-field text,
 * and rewrites the text data of the ticked tables in the database. Construction with a
 * GARRERIAMain builds the controls, adds the two list columns and fills the list from an
 * INFORMATION_SCHEMA.COLUMNS query, in that order. The Format 1 and Format 2 buttons both run the
 * conversion. For each ticked entry that has key fields, the whole table is loaded, every string
 * cell goes through a fixed per-character substitution, and the changed rows are written back with
 * an update command built from those key fields. Select-all and clear buttons set the tick on
 * every entry, and the exit button closes the form.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Common
{
    /// <summary>
    /// The list and the two text boxes are the state the handlers share: the conversion reads the
    /// list, and the format buttons clear the text boxes afterwards.
    /// </summary>
    public class FrmConvertFont : FrmBaseForm
    {
        private GARRERIAButton btnExit;
        private GARRERIAGroupBox groupBox1;
        private Label lblNgonNgu;
        private Label lblPheptoan;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Each item carries the table name as its text (sub-item 0) and the key-field text as
        /// sub-item 1; Checked marks which tables the conversion touches.
        /// </summary>
        private GARRERIAListView lstFrom;
        private GARRERIAButton nbtSelectAll;
        private GARRERIAButton nbtUnSelectAll;
        private IContainer components;
        private TextBox txtHienthi;
        private TextBox txtWork;
        private GARRERIAButton ubtFormatColor;
        private GARRERIAButton ubtFormatColor2;

        /// <summary>
        /// Builds the controls only; no columns or items are added, so the list stays empty and a
        /// conversion run loops over nothing.
        /// </summary>
        public FrmConvertFont()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first because it creates lstFrom; AddItemColumn must
        /// precede LoadItemGrid so both columns exist for the text and sub-item each row adds.
        /// </summary>
        public FrmConvertFont(GARRERIAMain efsMain)
            : base(efsMain, true)
        {
            InitializeComponent();
            AddItemColumn();
            LoadItemGrid();
        }

        /// <summary>
        /// Releases the designer container's components when disposing, then lets the base form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void AddItemColumn()
        {
            // The first column is one pixel wide, so the table name in it is barely visible, yet
            // it is the text Start_Format_Color reads as sub-item 0. The second column is 750
            // pixels (0x2ee) wide and shows the key-field text.
            this.lstFrom.Columns.Add("KEY", 1, HorizontalAlignment.Center);
            this.lstFrom.Columns.Add("Column Name", 0x2ee, HorizontalAlignment.Center);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Walks the list in display order and converts ticked tables one after another, each with
        /// its own load and update, so tables finished before an error keep their changes.
        /// </summary>
        private void Start_Format_Color(string formatName)
        {
            // Holds the table being worked on so the catch block can name it.
            string tableName = "";
            try
            {
                for (int i = 0; i < this.lstFrom.Items.Count; i++)
                {
                    if (this.lstFrom.Items[i].Checked)
                    {
                        // A ticked entry with blank key-field text is skipped, since that text is
                        // what the update command is built from.
                        if (this.lstFrom.Items[i].SubItems[1].Text.Trim() != "")
                        {
                            string table = this.lstFrom.Items[i].SubItems[0].Text;
                            tableName = table;
                            string keyFields = this.lstFrom.Items[i].SubItems[1].Text;
                            // Closing brackets in the name are doubled so the name stays one
                            // bracketed identifier: a]b becomes [a]]b].
                            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM [" + table.Replace("]", "]]") + "]");
                            DataSet ds = new DataSet("DS");
                            // The DataTable is filled under the table's own name, which is the key
                            // the next line uses to fetch it back.
                            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, table);
                            DataTable dt = ds.Tables[table];
                            foreach (DataRow dr in dt.Rows)
                            {
                                foreach (DataColumn col in dt.Columns)
                                {
                                    // Only string-typed columns change; numbers, dates and other
                                    // types pass through unmodified.
                                    if (col.DataType == Type.GetType("System.String"))
                                    {
                                        // A DBNull cell reads back as an empty string, converts to
                                        // an empty string and is stored as one, so null text cells
                                        // come out as empty strings.
                                        dr[col.ColumnName] = this.Convert_Del_To_3Byte(dr[col.ColumnName].ToString());
                                    }
                                }
                            }
                            // Only an update command is given (insert and delete are null), which
                            // fits because rows are only modified here. With
                            // UpdateBehavior.Standard no transaction spans the rows, so rows
                            // written before a failure stay written.
                            this.GARRERIAMain.DbMain.UpdateDataSet(ds, table, null, this.GARRERIAMain.DbMain.CreateUpdateCommand(table, dt, keyFields), null, UpdateBehavior.Standard);
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here. After it is handled, the remaining ticked
                // tables are not processed.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                // Shows the name of the table that was in progress when the exception arrived.
                MessageBox.Show(tableName);
            }
        }

        /// <summary>
        /// Builds a new string character by character: a character listed in the switch is replaced
        /// by its two-character code, and any other character is copied as is. Example: "A" (65)
        /// becomes "41", a space (32) becomes "0D", and "4" (52) has no case and stays "4". Several
        /// inputs share a code (2, 18 and 80 all give "02"), so the result cannot be mapped back to
        /// the input.
        /// </summary>
        private string Convert_Del_To_3Byte(string STR)
        {
            string T = "";
            string T_Str = "";
            for (int i = 0; i < STR.Length; i++)
            {
                T_Str = Convert.ToString(STR[i]);
                if ((T_Str != null) && ((T_Str.Length) == 1))
                {
                    switch ((Convert.ToChar(T_Str)))
                    {
                        case (char)(16):
                            T_Str = "10";
                            break;

                        case (char)(14):
                            T_Str = "0E";
                            break;

                        case (char)(18):
                            T_Str = "02";
                            break;

                        case (char)(17):
                            T_Str = "03";
                            break;

                        case (char)(15):
                            T_Str = "04";
                            break;

                        case (char)(1):
                            T_Str = "01";
                            break;

                        case (char)(22):
                            T_Str = "09";
                            break;

                        case (char)(21):
                            T_Str = "0B";
                            break;

                        case (char)(20):
                            T_Str = "14";
                            break;

                        case (char)(23):
                            T_Str = "17";
                            break;

                        case (char)(31):
                            T_Str = "06";
                            break;

                        case (char)(2):
                            T_Str = "02";
                            break;

                        case (char)(34):
                            T_Str = "0A";
                            break;

                        case (char)(35):
                            T_Str = "1F";
                            break;

                        case (char)(33):
                            T_Str = "21";
                            break;

                        case (char)(32):
                            T_Str = "0D";
                            break;

                        case (char)(36):
                            T_Str = "24";
                            break;

                        case (char)(7):
                            T_Str = "07";
                            break;

                        case (char)(0):
                            T_Str = "00";
                            break;

                        case (char)(40):
                            T_Str = "28";
                            break;

                        case (char)(42):
                            T_Str = "2A";
                            break;

                        case (char)(39):
                            T_Str = "27";
                            break;

                        case (char)(37):
                            T_Str = "25";
                            break;

                        case (char)(41):
                            T_Str = "29";
                            break;

                        case (char)(3):
                            T_Str = "06";
                            break;

                        case (char)(45):
                            T_Str = "2D";
                            break;

                        case (char)(44):
                            T_Str = "2C";
                            break;

                        case (char)(43):
                            T_Str = "2B";
                            break;

                        case (char)(46):
                            T_Str = "2E";
                            break;

                        case (char)(47):
                            T_Str = "2F";
                            break;

                        case (char)(53):
                            T_Str = "35";
                            break;

                        case (char)(49):
                            T_Str = "31";
                            break;

                        case (char)(54):
                            T_Str = "36";
                            break;

                        case (char)(48):
                            T_Str = "30";
                            break;

                        case (char)(55):
                            T_Str = "37";
                            break;

                        case (char)(59):
                            T_Str = "3B";
                            break;

                        case (char)(58):
                            T_Str = "3A";
                            break;

                        case (char)(56):
                            T_Str = "38";
                            break;

                        case (char)(60):
                            T_Str = "3C";
                            break;

                        case (char)(61):
                            T_Str = "3D";
                            break;

                        case (char)(4):
                            T_Str = "15";
                            break;

                        case (char)(64):
                            T_Str = "40";
                            break;

                        case (char)(63):
                            T_Str = "3F";
                            break;

                        case (char)(62):
                            T_Str = "3E";
                            break;

                        case (char)(65):
                            T_Str = "41";
                            break;

                        case (char)(66):
                            T_Str = "42";
                            break;

                        case (char)(5):
                            T_Str = "05";
                            break;

                        case (char)(69):
                            T_Str = "45";
                            break;

                        case (char)(68):
                            T_Str = "44";
                            break;

                        case (char)(67):
                            T_Str = "43";
                            break;

                        case (char)(70):
                            T_Str = "46";
                            break;

                        case (char)(71):
                            T_Str = "47";
                            break;

                        case (char)(0x55):
                            T_Str = "11";
                            break;

                        case (char)(0x54):
                            T_Str = "0E";
                            break;

                        case (char)(0x56):
                            T_Str = "17";
                            break;

                        case (char)(0x53):
                            T_Str = "0D";
                            break;

                        case (char)(0x4b):
                            T_Str = "07";
                            break;

                        case (char)(0x4a):
                            T_Str = "13";
                            break;

                        case (char)(0x48):
                            T_Str = "01";
                            break;

                        case (char)(0x4c):
                            T_Str = "08";
                            break;

                        case (char)(0x4d):
                            T_Str = "04";
                            break;

                        case (char)(6):
                            T_Str = "07";
                            break;

                        case (char)(80):
                            T_Str = "02";
                            break;

                        case (char)(0x4f):
                            T_Str = "1F";
                            break;

                        case (char)(0x51):
                            T_Str = "05";
                            break;

                        case (char)(0x4e):
                            T_Str = "14";
                            break;

                        case (char)(0x52):
                            T_Str = "C2";
                            break;

                        // With no matching case, T_Str still holds the original single character,
                        // which is appended unchanged.
                        default:
                            break;
                    }
                }
                // Each step appends its piece, so an input of n characters gives between n and 2n
                // characters. Running the conversion twice changes the text again: "A" gives "41",
                // which then gives "431" because "1" (49) maps to "31".
                T = T + T_Str;
            }
            return T;
        }

        /// <summary>
        /// Builds and lays out the controls and wires each button's Click to its handler.
        /// CheckBoxes on lstFrom provides the Checked flags the loops read. LabelEdit lets the user
        /// edit an item's text, which is the table name the conversion queries.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExit = new GARRERIAButton();
            this.groupBox1 = new GARRERIAGroupBox();
            this.nbtSelectAll = new GARRERIAButton();
            this.nbtUnSelectAll = new GARRERIAButton();
            this.ubtFormatColor = new GARRERIAButton();
            this.ubtFormatColor2 = new GARRERIAButton();
            this.lblNgonNgu = new Label();
            this.txtWork = new TextBox();
            this.lblPheptoan = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtHienthi = new TextBox();
            this.lstFrom = new GARRERIAListView();
            ((ISupportInitialize)this.groupBox).BeginInit();
            ((ISupportInitialize)this.groupBox1).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();

            groupBox.LookAndFeel.SkinName = "DevExpress Style";
            groupBox.NoBorderColor = true;
            groupBox.Size = new Size(0x2e4, 0xc3);

            this.btnExit.Appearance.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.btnExit.Appearance.Options.UseFont = true;
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.HelpText = "";
            this.btnExit.Location = new Point(0x53, 0xcd);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(90, 30);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "&Thoát";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.groupBox1.Appearance.ForeColor = Color.Maroon;
            this.groupBox1.Appearance.Options.UseForeColor = true;
            this.groupBox1.Controls.Add(this.nbtSelectAll);
            this.groupBox1.Controls.Add(this.nbtUnSelectAll);
            this.groupBox1.Controls.Add(this.ubtFormatColor);
            this.groupBox1.Controls.Add(this.ubtFormatColor2);
            this.groupBox1.Controls.Add(this.lblNgonNgu);
            this.groupBox1.Controls.Add(this.txtWork);
            this.groupBox1.Controls.Add(this.lblPheptoan);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtHienthi);
            this.groupBox1.Location = new Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(740, 0xc3);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.Text = "Chuyển đổi Fonts";
            this.nbtSelectAll.Appearance.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.nbtSelectAll.Appearance.Options.UseFont = true;
            this.nbtSelectAll.DialogResult = DialogResult.Cancel;
            this.nbtSelectAll.HelpText = "";
            this.nbtSelectAll.Location = new Point(0x239, 0xcd);
            this.nbtSelectAll.Name = "nbtSelectAll";
            this.nbtSelectAll.Size = new Size(0x79, 30);
            this.nbtSelectAll.TabIndex = 3;
            this.nbtSelectAll.Text = "&Chọn tất cả";
            this.nbtSelectAll.Click += new EventHandler(this.nbtSelectAll_Click);
            this.nbtUnSelectAll.Appearance.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.nbtUnSelectAll.Appearance.Options.UseFont = true;
            this.nbtUnSelectAll.DialogResult = DialogResult.Cancel;
            this.nbtUnSelectAll.HelpText = "";
            this.nbtUnSelectAll.Location = new Point(0x2b4, 0xcd);
            this.nbtUnSelectAll.Name = "nbtUnSelectAll";
            this.nbtUnSelectAll.Size = new Size(0x7b, 30);
            this.nbtUnSelectAll.TabIndex = 4;
            this.nbtUnSelectAll.Text = "&Không chọn";
            this.nbtUnSelectAll.Click += new EventHandler(this.nbtUnSelectAll_Click);
            this.lblNgonNgu.AutoSize = true;
            this.lblNgonNgu.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNgonNgu.ForeColor = Color.Black;
            this.lblNgonNgu.Location = new Point(7, 0x27);
            this.lblNgonNgu.Name = "lblNgonNgu";
            this.lblNgonNgu.Size = new Size(0x63, 0x12);
            this.lblNgonNgu.TabIndex = 0x11;
            this.lblNgonNgu.Text = "Chuyển từ Font:";
            this.lblPheptoan.AutoSize = true;
            this.lblPheptoan.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPheptoan.ForeColor = Color.Black;
            this.lblPheptoan.Location = new Point(0x207, 0x27);
            this.lblPheptoan.Name = "lblPheptoan";
            this.lblPheptoan.Size = new Size(0xa8, 0x1c);
            this.lblPheptoan.TabIndex = 20;
            this.lblPheptoan.Text = "Chuyển đổi FOMAT sang:";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(7, 0x5b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 13);
            this.label1.TabIndex = 18;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x207, 0x5b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 13);
            this.label2.TabIndex = 19;
            this.txtHienthi.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtHienthi.Location = new Point(0xb6, 0x57);
            this.txtHienthi.Name = "txtHienthi";
            this.txtHienthi.Size = new Size(0x28b, 0x1a);
            this.txtHienthi.TabIndex = 3;
            this.txtWork.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtWork.Location = new Point(0xb6, 0x33);
            this.txtWork.Name = "txtWork";
            this.txtWork.Size = new Size(0x24e, 0x1a);
            this.txtWork.TabIndex = 1;
            this.ubtFormatColor.Appearance.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.ubtFormatColor.Appearance.Options.UseFont = true;
            this.ubtFormatColor.HelpText = "";
            this.ubtFormatColor.Location = new Point(630, 0x1f);
            this.ubtFormatColor.Name = "ubtFormatColor";
            this.ubtFormatColor.Size = new Size(0x77, 30);
            this.ubtFormatColor.TabIndex = 0x15;
            this.ubtFormatColor.Text = "Format 1";
            this.ubtFormatColor.Click += new EventHandler(this.ubtFormatColor_Click);
            this.ubtFormatColor2.Appearance.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.ubtFormatColor2.Appearance.Options.UseFont = true;
            this.ubtFormatColor2.HelpText = "";
            this.ubtFormatColor2.Location = new Point(0x196, 0x1f);
            this.ubtFormatColor2.Name = "ubtFormatColor2";
            this.ubtFormatColor2.Size = new Size(0x7d, 30);
            this.ubtFormatColor2.TabIndex = 0x16;
            this.ubtFormatColor2.Text = "Format 2";
            this.ubtFormatColor2.Click += new EventHandler(this.ubtFormatColor2_Click);
            this.lstFrom.BackColor = Color.OldLace;
            this.lstFrom.BorderStyle = BorderStyle.Fixed3D;
            this.lstFrom.CheckBoxes = true;
            this.lstFrom.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lstFrom.FullRowSelect = true;
            this.lstFrom.GridLines = true;
            this.lstFrom.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lstFrom.LabelEdit = true;
            this.lstFrom.Location = new Point(6, 0xe2);
            this.lstFrom.Name = "lstFrom";
            this.lstFrom.ShadeColor = Color.WhiteSmoke;
            this.lstFrom.Size = new Size(740, 0x108);
            this.lstFrom.Sorting = SortOrder.Ascending;
            this.lstFrom.SortOrder = true;
            this.lstFrom.TabIndex = 9;
            this.lstFrom.UseCompatibleStateImageBehavior = false;
            this.lstFrom.View = View.Details;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(750, 0x12f);
            base.ControlBox = false;
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.lstFrom);
            base.Controls.Add(this.groupBox1);
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "FrmConvertFont";
            this.Text = "FrmConvertFont";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            base.Controls.SetChildIndex(this.lstFrom, 0);
            base.Controls.SetChildIndex(this.btnExit, 0);
            base.Controls.SetChildIndex(this.groupBox, 0);
            ((ISupportInitialize)this.groupBox).EndInit();
            ((ISupportInitialize)this.groupBox1).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each result row becomes one list item: its text comes from the row's KEY field and one
        /// sub-item from COLUMN_COMMENT, both trimmed. The list's ascending Sorting setting
        /// reorders items by that text, so the display order follows the item text rather than the
        /// query's ORDER BY.
        /// </summary>
        private void LoadItemGrid()
        {
            foreach (DataRow dr in this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT COLUMN_NAME,COLUMN_COMMENT FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = ? ORDER BY COLUMN_NAME"), "INFORMATION_SCHEMA.COLUMNS").Rows)
            {
                ListViewItem item1 = new ListViewItem(dr["KEY"].ToString().Trim());
                item1.SubItems.Add(dr["COLUMN_COMMENT"].ToString().Trim());
                this.lstFrom.Items.Add(item1);
            }
        }

        /// <summary>
        /// Ticks every item, so the next conversion processes all entries that have key-field text.
        /// </summary>
        private void nbtSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.lstFrom.Items.Count; i++)
            {
                this.lstFrom.Items[i].Checked = true;
            }
        }

        /// <summary>
        /// Clears every tick; a conversion run after this changes nothing.
        /// </summary>
        private void nbtUnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.lstFrom.Items.Count; i++)
            {
                this.lstFrom.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Clears both text boxes and puts focus on txtWork only after Start_Format_Color returns.
        /// A GARRERIAException is handled inside it, but any other exception propagates out and
        /// skips the clearing.
        /// </summary>
        private void ubtFormatColor2_Click(object sender, EventArgs e)
        {
            this.Start_Format_Color("Format 2");
            this.txtHienthi.Text = "";
            this.txtWork.Text = "";
            bool flag1 = this.txtWork.Focus();
        }

        /// <summary>
        /// Does the same as the Format 2 handler apart from the name it passes.
        /// </summary>
        private void ubtFormatColor_Click(object sender, EventArgs e)
        {
            this.Start_Format_Color("Format 1");
            this.txtHienthi.Text = "";
            this.txtWork.Text = "";
            bool flag1 = this.txtWork.Focus();
        }
    }
}
