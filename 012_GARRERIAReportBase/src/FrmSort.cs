/*
 * Lets the user choose up to five sort levels for a report, each with a field and an ascending or
 * descending direction, and writes the choices back into the report object. The constructor builds
 * the controls. InitFrom then loads the report's sortable fields from the database into all five
 * field combos and preselects fields and directions from the report's Sort_Field and
 * Sort_Direction arrays. Those two arrays are the shared state: they are read when the form opens
 * and overwritten in place only when OK is pressed, so Cancel leaves them as they were. Both
 * arrays need at least five entries, since indexes 0 to 4 are read and written.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Rows are numbered 1 to 5 in control names and 0 to 4 in the report arrays, so row n always
    /// maps to index n-1.
    /// </summary>
    public class FrmSort : FrmBaseForm
    {
        #region Define variables

        /// <summary>
        /// Report whose Sort_Field and Sort_Direction arrays this form reads and overwrites; only
        /// the two-argument constructor sets it.
        /// </summary>
        private GARRERIAReport _fr;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOK;
        /// <summary>
        /// Each row n has chkItemn to switch the level on, scmbSortn for the field and scmbDirn for
        /// the direction; they are declared here from row 5 down to row 1.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbDir5;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbSort5;
        private CheckEdit chkItem5;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbDir4;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbSort4;
        private CheckEdit chkItem4;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbDir3;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbSort3;
        private CheckEdit chkItem3;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbDir2;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbSort2;
        private CheckEdit chkItem2;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbDir1;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom scmbSort1;
        private CheckEdit chkItem1;

        #endregion

        /// <summary>
        /// Builds the controls only: _fr stays null and the combos stay empty because InitFrom is
        /// not called.
        /// </summary>
        public FrmSort()
        {
            InitializeComponent();
        }

        public FrmSort(GARRERIAReport report, GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            // Must be set before InitFrom, which reads _fr.Report_ID and both sort arrays.
            _fr = report;

            // Creates the combos and checkboxes that InitFrom fills, so it has to run before
            // InitFrom.
            InitializeComponent();

            InitFrom();

            LoadLayout();
        }

        /// <summary>
        /// Fills the field combos and then the direction combos. A level's checkbox is ticked from
        /// its field entry alone, while its direction combo gets a selection whether the level is
        /// on or off.
        /// </summary>
        private void InitFrom()
        {
            #region Init report sort

            // The report ID goes in as a bound parameter rather than being concatenated into the
            // text; the ORDER BY fixes the order in which fields appear in every combo.
            String strSQL = "SELECT " + Md_Report.Report_SortField + " FROM " + Md_Report.ReportSortField + " WHERE " + Md_Report.Report_ID + " = "
                            + GARRERIAMain.BuildParameterName(Md_Report.Report_ID)
                            + " ORDER BY " + Md_Report.Report_SortField;

            DataTable dt = new DataTable();

            System.Data.Common.DbCommand dC = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Bound as AnsiString; the value is _fr.Report_ID, the same key later passed to the
            // resource manager for display text.
            GARRERIAMain.DbMain.AddInParameter(dC, Md_Report.Report_ID, System.Data.DbType.AnsiString, _fr.Report_ID);
            // An empty result leaves all five field combos empty, so any ticked level ends up with
            // no selection.
            dt = GARRERIAMain.DbMain.LoadDataTable(dC, Md_Report.ReportSortField);

            foreach (DataRow dr in dt.Rows)
            {
                // Each row becomes an ObjectInfo whose ID is the raw field value, matched later
                // against Sort_Field, and whose text comes from the resource manager keyed by
                // report ID and field. All five combos get the same list, so nothing stops one
                // field from being chosen at several levels.
                this.scmbSort1.ComboBox.Properties.Items.Add(new ObjectInfo(dr[Md_Report.Report_SortField].ToString(),
                    GARRERIAMain.ResourceManager.GetFormattedString(_fr.Report_ID, dr[Md_Report.Report_SortField])));
                this.scmbSort2.ComboBox.Properties.Items.Add(new ObjectInfo(dr[Md_Report.Report_SortField].ToString(),
                    GARRERIAMain.ResourceManager.GetFormattedString(_fr.Report_ID, dr[Md_Report.Report_SortField])));
                this.scmbSort3.ComboBox.Properties.Items.Add(new ObjectInfo(dr[Md_Report.Report_SortField].ToString(),
                    GARRERIAMain.ResourceManager.GetFormattedString(_fr.Report_ID, dr[Md_Report.Report_SortField])));
                this.scmbSort4.ComboBox.Properties.Items.Add(new ObjectInfo(dr[Md_Report.Report_SortField].ToString(),
                    GARRERIAMain.ResourceManager.GetFormattedString(_fr.Report_ID, dr[Md_Report.Report_SortField])));
                this.scmbSort5.ComboBox.Properties.Items.Add(new ObjectInfo(dr[Md_Report.Report_SortField].ToString(),
                    GARRERIAMain.ResourceManager.GetFormattedString(_fr.Report_ID, dr[Md_Report.Report_SortField])));
            }

            // A non-empty entry ticks the level, and a linear search selects the item whose ID
            // matches exactly, using ordinal, case-sensitive ==. A null entry also counts as
            // non-empty, because "".Equals(null) is false. Example: Sort_Field[0] = "X" with no
            // item "X" ticks chkItem1 but leaves scmbSort1 at index -1, and OK then writes ""
            // back.
            if (!"".Equals(_fr.Sort_Field[0]))
            {
                this.chkItem1.Checked = true;

                for (int i = 0; i < this.scmbSort1.ComboBox.Properties.Items.Count; i++)
                {
                    if (((ObjectInfo)this.scmbSort1.ComboBox.Properties.Items[i]).ID == _fr.Sort_Field[0])
                    {
                        this.scmbSort1.ComboBox.SelectedIndex = i;
                        // Stops at the first match, so if two items share an ID the earlier one is
                        // selected.
                        break;
                    }
                }
            }
            else
            {
                this.chkItem1.Checked = false;
            }

            // Levels 2 to 5 repeat the level 1 rule for indexes 1 to 4.
            if (!"".Equals(_fr.Sort_Field[1]))
            {
                this.chkItem2.Checked = true;

                for (int i = 0; i < this.scmbSort2.ComboBox.Properties.Items.Count; i++)
                {
                    if (((ObjectInfo)this.scmbSort2.ComboBox.Properties.Items[i]).ID == _fr.Sort_Field[1])
                    {
                        this.scmbSort2.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                this.chkItem2.Checked = false;
            }

            if (!"".Equals(_fr.Sort_Field[2]))
            {
                this.chkItem3.Checked = true;

                for (int i = 0; i < this.scmbSort3.ComboBox.Properties.Items.Count; i++)
                {
                    if (((ObjectInfo)this.scmbSort3.ComboBox.Properties.Items[i]).ID == _fr.Sort_Field[2])
                    {
                        this.scmbSort3.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                this.chkItem3.Checked = false;
            }

            if (!"".Equals(_fr.Sort_Field[3]))
            {
                this.chkItem4.Checked = true;

                for (int i = 0; i < this.scmbSort4.ComboBox.Properties.Items.Count; i++)
                {
                    if (((ObjectInfo)this.scmbSort4.ComboBox.Properties.Items[i]).ID == _fr.Sort_Field[3])
                    {
                        this.scmbSort4.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                this.chkItem4.Checked = false;
            }

            if (!"".Equals(_fr.Sort_Field[4]))
            {
                this.chkItem5.Checked = true;

                for (int i = 0; i < this.scmbSort5.ComboBox.Properties.Items.Count; i++)
                {
                    if (((ObjectInfo)this.scmbSort5.ComboBox.Properties.Items[i]).ID == _fr.Sort_Field[4])
                    {
                        this.scmbSort5.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                this.chkItem5.Checked = false;
            }

            // The combos keep only the strings taken from each row, so the table's rows can be
            // cleared once the lists are built.
            Functions.ClearTable(dt);

            #endregion

            #region Init sort direction

            // Index 0 is ASC and index 1 is DESC; the preselection below depends on this order.
            this.scmbDir1.ComboBox.Properties.Items.Add(new ItemCombobox("ASC", "Ascending"));
            this.scmbDir1.ComboBox.Properties.Items.Add(new ItemCombobox("DESC", "Descending"));

            // Only an exact "DESC" selects descending. Any other value, including "", null or
            // lowercase "desc", falls back to index 0, so a level always shows a direction.
            if (_fr.Sort_Direction[0] == "ASC")
            {
                this.scmbDir1.ComboBox.SelectedIndex = 0;
            }
            else if (_fr.Sort_Direction[0] == "DESC")
            {
                this.scmbDir1.ComboBox.SelectedIndex = 1;
            }
            else
            {
                this.scmbDir1.ComboBox.SelectedIndex = 0;
            }

            // Rows 2 to 5 get the same two items and the same fallback as row 1.
            this.scmbDir2.ComboBox.Properties.Items.Add(new ItemCombobox("ASC", "Ascending"));
            this.scmbDir2.ComboBox.Properties.Items.Add(new ItemCombobox("DESC", "Descending"));

            if (_fr.Sort_Direction[1] == "ASC")
            {
                this.scmbDir2.ComboBox.SelectedIndex = 0;
            }
            else if (_fr.Sort_Direction[1] == "DESC")
            {
                this.scmbDir2.ComboBox.SelectedIndex = 1;
            }
            else
            {
                this.scmbDir2.ComboBox.SelectedIndex = 0;
            }

            this.scmbDir3.ComboBox.Properties.Items.Add(new ItemCombobox("ASC", "Ascending"));
            this.scmbDir3.ComboBox.Properties.Items.Add(new ItemCombobox("DESC", "Descending"));

            if (_fr.Sort_Direction[2] == "ASC")
            {
                this.scmbDir3.ComboBox.SelectedIndex = 0;
            }
            else if (_fr.Sort_Direction[2] == "DESC")
            {
                this.scmbDir3.ComboBox.SelectedIndex = 1;
            }
            else
            {
                this.scmbDir3.ComboBox.SelectedIndex = 0;
            }

            this.scmbDir4.ComboBox.Properties.Items.Add(new ItemCombobox("ASC", "Ascending"));
            this.scmbDir4.ComboBox.Properties.Items.Add(new ItemCombobox("DESC", "Descending"));

            if (_fr.Sort_Direction[3] == "ASC")
            {
                this.scmbDir4.ComboBox.SelectedIndex = 0;
            }
            else if (_fr.Sort_Direction[3] == "DESC")
            {
                this.scmbDir4.ComboBox.SelectedIndex = 1;
            }
            else
            {
                this.scmbDir4.ComboBox.SelectedIndex = 0;
            }

            this.scmbDir5.ComboBox.Properties.Items.Add(new ItemCombobox("ASC", "Ascending"));
            this.scmbDir5.ComboBox.Properties.Items.Add(new ItemCombobox("DESC", "Descending"));

            if (_fr.Sort_Direction[4] == "ASC")
            {
                this.scmbDir5.ComboBox.SelectedIndex = 0;
            }
            else if (_fr.Sort_Direction[4] == "DESC")
            {
                this.scmbDir5.ComboBox.SelectedIndex = 1;
            }
            else
            {
                this.scmbDir5.ComboBox.SelectedIndex = 0;
            }
            #endregion
        }

        /// <summary>
        /// Copies the form state into the five slots of each array. A slot gets the selected item's
        /// ID only when its checkbox is ticked and its combo has a selection; otherwise it gets "".
        /// Field and direction are decided separately, so a ticked row with no field selected still
        /// stores its direction, for example Sort_Field[1] = "" with Sort_Direction[1] = "ASC".
        /// </summary>
        private void CreateSortField()
        {
            //sort field
            if (this.chkItem1.Checked)
            {
                if (this.scmbSort1.ComboBox.SelectedIndex >= 0)
                {
                    // The cast relies on every item in the field combos being an ObjectInfo, as
                    // InitFrom adds them.
                    _fr.Sort_Field[0] = ((ObjectInfo)this.scmbSort1.ComboBox.SelectedItem).ID;
                }
                else
                {
                    _fr.Sort_Field[0] = "";
                }
            }
            else
            {
                _fr.Sort_Field[0] = "";
            }

            if (this.chkItem2.Checked)
            {
                if (this.scmbSort2.ComboBox.SelectedIndex >= 0)
                {
                    _fr.Sort_Field[1] = ((ObjectInfo)this.scmbSort2.ComboBox.SelectedItem).ID;
                }
                else
                {
                    _fr.Sort_Field[1] = "";
                }
            }
            else
            {
                _fr.Sort_Field[1] = "";
            }

            if (this.chkItem3.Checked)
            {
                if (this.scmbSort3.ComboBox.SelectedIndex >= 0)
                {
                    _fr.Sort_Field[2] = ((ObjectInfo)this.scmbSort3.ComboBox.SelectedItem).ID;
                }
                else
                {
                    _fr.Sort_Field[2] = "";
                }
            }
            else
            {
                _fr.Sort_Field[2] = "";
            }

            if (this.chkItem4.Checked)
            {
                if (this.scmbSort4.ComboBox.SelectedIndex >= 0)
                {
                    _fr.Sort_Field[3] = ((ObjectInfo)this.scmbSort4.ComboBox.SelectedItem).ID;
                }
                else
                {
                    _fr.Sort_Field[3] = "";
                }
            }
            else
            {
                _fr.Sort_Field[3] = "";
            }

            if (this.chkItem5.Checked)
            {
                if (this.scmbSort5.ComboBox.SelectedIndex >= 0)
                {
                    _fr.Sort_Field[4] = ((ObjectInfo)this.scmbSort5.ComboBox.SelectedItem).ID;
                }
                else
                {
                    _fr.Sort_Field[4] = "";
                }
            }
            else
            {
                _fr.Sort_Field[4] = "";
            }

            //sort direction
            if (this.chkItem1.Checked)
            {
                if (this.scmbDir1.ComboBox.SelectedIndex >= 0)
                {
                    // Stores the ASC or DESC code held in Id, not the display text.
                    _fr.Sort_Direction[0] = ((ItemCombobox)this.scmbDir1.ComboBox.SelectedItem).Id;
                }
                else
                {
                    _fr.Sort_Direction[0] = "";
                }
            }
            else
            {
                // An unticked level clears its direction too, even though its combo still shows
                // ASC or DESC; on reopening, the "" entry makes that row show ASC.
                _fr.Sort_Direction[0] = "";
            }

            if (this.chkItem2.Checked)
            {
                if (this.scmbDir2.ComboBox.SelectedIndex >= 0)
                {
                    _fr.Sort_Direction[1] = ((ItemCombobox)this.scmbDir2.ComboBox.SelectedItem).Id;
                }
                else
                {
                    _fr.Sort_Direction[1] = "";
                }
            }
            else
            {
                _fr.Sort_Direction[1] = "";
            }

            if (this.chkItem3.Checked)
            {
                if (this.scmbDir3.ComboBox.SelectedIndex >= 0)
                {
                    _fr.Sort_Direction[2] = ((ItemCombobox)this.scmbDir3.ComboBox.SelectedItem).Id;
                }
                else
                {
                    _fr.Sort_Direction[2] = "";
                }
            }
            else
            {
                _fr.Sort_Direction[2] = "";
            }

            if (this.chkItem4.Checked)
            {
                if (this.scmbDir4.ComboBox.SelectedIndex >= 0)
                {
                    _fr.Sort_Direction[3] = ((ItemCombobox)this.scmbDir4.ComboBox.SelectedItem).Id;
                }
                else
                {
                    _fr.Sort_Direction[3] = "";
                }
            }
            else
            {
                _fr.Sort_Direction[3] = "";
            }

            if (this.chkItem5.Checked)
            {
                if (this.scmbDir5.ComboBox.SelectedIndex >= 0)
                {
                    _fr.Sort_Direction[4] = ((ItemCombobox)this.scmbDir5.ComboBox.SelectedItem).Id;
                }
                else
                {
                    _fr.Sort_Direction[4] = "";
                }
            }
            else
            {
                _fr.Sort_Direction[4] = "";
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Writes the arrays before closing, so the caller finds the new values in the report
            // object once the dialog returns OK.
            CreateSortField();
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Leaves the report arrays untouched, since only CreateSortField writes to them.
            this.DialogResult = DialogResult.Cancel;
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base class disposal runs in both cases, after this form's own cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.scmbDir5 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.scmbSort5 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.chkItem5 = new DevExpress.XtraEditors.CheckEdit();
            this.scmbDir4 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.scmbSort4 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.chkItem4 = new DevExpress.XtraEditors.CheckEdit();
            this.scmbDir3 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.scmbSort3 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.chkItem3 = new DevExpress.XtraEditors.CheckEdit();
            this.scmbDir2 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.scmbSort2 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.chkItem2 = new DevExpress.XtraEditors.CheckEdit();
            this.scmbDir1 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.scmbSort1 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.chkItem1 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkItem5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItem4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItem3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItem2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItem1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.chkItem1);
            this.groupBox.Controls.Add(this.scmbSort1);
            this.groupBox.Controls.Add(this.scmbDir1);
            this.groupBox.Controls.Add(this.chkItem2);
            this.groupBox.Controls.Add(this.scmbSort2);
            this.groupBox.Controls.Add(this.scmbDir2);
            this.groupBox.Controls.Add(this.chkItem3);
            this.groupBox.Controls.Add(this.scmbSort3);
            this.groupBox.Controls.Add(this.scmbDir3);
            this.groupBox.Controls.Add(this.chkItem4);
            this.groupBox.Controls.Add(this.scmbSort4);
            this.groupBox.Controls.Add(this.scmbDir4);
            this.groupBox.Controls.Add(this.chkItem5);
            this.groupBox.Controls.Add(this.scmbSort5);
            this.groupBox.Controls.Add(this.scmbDir5);
            this.groupBox.Controls.Add(this.btnOK);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(472, 150);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(88, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(4, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // scmbDir5
            // 
            this.scmbDir5.HelpText = "";
            this.scmbDir5.LabelLength = 20;
            this.scmbDir5.LabelText = "";
            this.scmbDir5.Location = new System.Drawing.Point(344, 104);
            this.scmbDir5.Name = "scmbDir5";
            this.scmbDir5.Size = new System.Drawing.Size(120, 24);
            this.scmbDir5.TabIndex = 14;
            // 
            // scmbSort5
            // 
            this.scmbSort5.HelpText = "";
            this.scmbSort5.LabelLength = 20;
            this.scmbSort5.LabelText = "scmbSort5";
            this.scmbSort5.Location = new System.Drawing.Point(120, 104);
            this.scmbSort5.Name = "scmbSort5";
            this.scmbSort5.Size = new System.Drawing.Size(224, 24);
            this.scmbSort5.TabIndex = 13;
            this.scmbSort5.Text = "scmbSort5";
            // 
            // chkItem5
            // 
            this.chkItem5.Location = new System.Drawing.Point(8, 104);
            this.chkItem5.Name = "chkItem5";
            this.chkItem5.Properties.Caption = "";
            this.chkItem5.Size = new System.Drawing.Size(16, 19);
            this.chkItem5.TabIndex = 12;
            // 
            // scmbDir4
            // 
            this.scmbDir4.HelpText = "";
            this.scmbDir4.LabelLength = 20;
            this.scmbDir4.LabelText = "";
            this.scmbDir4.Location = new System.Drawing.Point(344, 80);
            this.scmbDir4.Name = "scmbDir4";
            this.scmbDir4.Size = new System.Drawing.Size(120, 24);
            this.scmbDir4.TabIndex = 11;
            // 
            // scmbSort4
            // 
            this.scmbSort4.HelpText = "";
            this.scmbSort4.LabelLength = 20;
            this.scmbSort4.LabelText = "scmbSort4";
            this.scmbSort4.Location = new System.Drawing.Point(120, 80);
            this.scmbSort4.Name = "scmbSort4";
            this.scmbSort4.Size = new System.Drawing.Size(224, 24);
            this.scmbSort4.TabIndex = 10;
            this.scmbSort4.Text = "scmbSort4";
            // 
            // chkItem4
            // 
            this.chkItem4.Location = new System.Drawing.Point(8, 80);
            this.chkItem4.Name = "chkItem4";
            this.chkItem4.Properties.Caption = "";
            this.chkItem4.Size = new System.Drawing.Size(16, 19);
            this.chkItem4.TabIndex = 9;
            // 
            // scmbDir3
            // 
            this.scmbDir3.HelpText = "";
            this.scmbDir3.LabelLength = 20;
            this.scmbDir3.LabelText = "";
            this.scmbDir3.Location = new System.Drawing.Point(344, 56);
            this.scmbDir3.Name = "scmbDir3";
            this.scmbDir3.Size = new System.Drawing.Size(120, 24);
            this.scmbDir3.TabIndex = 8;
            // 
            // scmbSort3
            // 
            this.scmbSort3.HelpText = "";
            this.scmbSort3.LabelLength = 20;
            this.scmbSort3.LabelText = "scmbSort3";
            this.scmbSort3.Location = new System.Drawing.Point(120, 56);
            this.scmbSort3.Name = "scmbSort3";
            this.scmbSort3.Size = new System.Drawing.Size(224, 24);
            this.scmbSort3.TabIndex = 7;
            this.scmbSort3.Text = "scmbSort3";
            // 
            // chkItem3
            // 
            this.chkItem3.Location = new System.Drawing.Point(8, 56);
            this.chkItem3.Name = "chkItem3";
            this.chkItem3.Properties.Caption = "";
            this.chkItem3.Size = new System.Drawing.Size(16, 19);
            this.chkItem3.TabIndex = 6;
            // 
            // scmbDir2
            // 
            this.scmbDir2.HelpText = "";
            this.scmbDir2.LabelLength = 20;
            this.scmbDir2.LabelText = "";
            this.scmbDir2.Location = new System.Drawing.Point(344, 32);
            this.scmbDir2.Name = "scmbDir2";
            this.scmbDir2.Size = new System.Drawing.Size(120, 24);
            this.scmbDir2.TabIndex = 5;
            // 
            // scmbSort2
            // 
            this.scmbSort2.HelpText = "";
            this.scmbSort2.LabelLength = 20;
            this.scmbSort2.LabelText = "scmbSort2";
            this.scmbSort2.Location = new System.Drawing.Point(120, 32);
            this.scmbSort2.Name = "scmbSort2";
            this.scmbSort2.Size = new System.Drawing.Size(224, 24);
            this.scmbSort2.TabIndex = 4;
            this.scmbSort2.Text = "scmbSort2";
            // 
            // chkItem2
            // 
            this.chkItem2.Location = new System.Drawing.Point(8, 32);
            this.chkItem2.Name = "chkItem2";
            this.chkItem2.Properties.Caption = "";
            this.chkItem2.Size = new System.Drawing.Size(16, 19);
            this.chkItem2.TabIndex = 3;
            // 
            // scmbDir1
            // 
            this.scmbDir1.HelpText = "";
            this.scmbDir1.LabelLength = 20;
            this.scmbDir1.LabelText = "";
            this.scmbDir1.Location = new System.Drawing.Point(344, 8);
            this.scmbDir1.Name = "scmbDir1";
            this.scmbDir1.Size = new System.Drawing.Size(120, 24);
            this.scmbDir1.TabIndex = 2;
            // 
            // scmbSort1
            // 
            this.scmbSort1.HelpText = "";
            this.scmbSort1.LabelLength = 20;
            this.scmbSort1.LabelText = "scmbSort1";
            this.scmbSort1.Location = new System.Drawing.Point(120, 8);
            this.scmbSort1.Name = "scmbSort1";
            this.scmbSort1.Size = new System.Drawing.Size(224, 24);
            this.scmbSort1.TabIndex = 1;
            this.scmbSort1.Text = "scmbSort1";
            // 
            // chkItem1
            // 
            this.chkItem1.Location = new System.Drawing.Point(8, 8);
            this.chkItem1.Name = "chkItem1";
            this.chkItem1.Properties.Caption = "";
            this.chkItem1.Size = new System.Drawing.Size(16, 19);
            this.chkItem1.TabIndex = 0;
            // 
            // FrmSort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 150);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sort an Report";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkItem5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItem4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItem3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItem2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItem1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
