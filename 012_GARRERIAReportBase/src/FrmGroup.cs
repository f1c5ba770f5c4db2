/*
 * Shows a modal dialog that edits up to five grouping levels of a report, held in the report's
 * Group_Field and Group_Table arrays. Each level k (0 to 4) is one row of controls: chkGroup(k+1),
 * cmbGroup(k+1) and Category_00(k+1)_Con_2. The report-taking constructor builds the controls,
 * then LoadValue fills the combos from the database and preselects them from the arrays, then the
 * saved layout is applied. OK runs SaveValue, which writes every slot of both arrays back. Cancel
 * closes without writing.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ReportBase;

public class FrmGroup : FrmBaseForm
{
    /// <summary>
    /// Shared state between LoadValue and SaveValue. Both read or write Group_Field and Group_Table
    /// at indexes 0 to 4, so each array needs at least five elements.
    /// </summary>
    private GARRERIAReport report;

    private IContainer components = null;

    /// <summary>
    /// Lookup-table combo for level 5. The Category_00n_Con_2 fields follow the same pattern for
    /// level n, and SaveValue copies its ID into Group_Table[n-1].
    /// </summary>
    private GARRERIASingleComboCom Category_005_Con_2;

    /// <summary>
    /// Field combo for level 5. The cmbGroupn fields follow the same pattern, and SaveValue copies
    /// the selected ID into Group_Field[n-1].
    /// </summary>
    private GARRERIASingleComboCom cmbGroup5;

    /// <summary>
    /// Enables level 5. If unchecked, SaveValue stores an empty string for both the field and the
    /// table of that level, whatever the combos show.
    /// </summary>
    private CheckEdit chkGroup5;

    private GARRERIASingleComboCom Category_004_Con_2;

    private GARRERIASingleComboCom cmbGroup4;

    private CheckEdit chkGroup4;

    private GARRERIASingleComboCom Category_003_Con_2;

    private GARRERIASingleComboCom cmbGroup3;

    private CheckEdit chkGroup3;

    private GARRERIASingleComboCom Category_002_Con_2;

    private GARRERIASingleComboCom cmbGroup2;

    private CheckEdit chkGroup2;

    private GARRERIASingleComboCom Category_001_Con_2;

    private GARRERIASingleComboCom cmbGroup1;

    private CheckEdit chkGroup1;

    private GARRERIAButton btnCancel;

    private GARRERIAButton btnOK;

    /// <summary>
    /// Builds only the controls. The report field stays null and LoadValue is not run.
    /// </summary>
    public FrmGroup()
    {
        InitializeComponent();
    }

    public FrmGroup(GARRERIAReport report, GARRERIAMain ftsmain)
        : base(ftsmain, false)
    {
        // The report is assigned first because LoadValue reads it. InitializeComponent must run
        // before LoadValue because LoadValue adds items to controls created there.
        this.report = report;
        InitializeComponent();
        LoadValue();
        base.LoadLayout();
    }

    /// <summary>
    /// Fills all ten combos and preselects them from the report. Field options come from
    /// Table_GroupField rows for this report, and table options come from every row of [Table].
    /// </summary>
    private void LoadValue()
    {
        // Report_ID is bound as a parameter rather than concatenated into the SQL. The Order By
        // clause sets the order in which field options appear in every combo.
        string sqlStatement = "Select * From Table_GroupField Where Report_ID = " + base.GARRERIAMain.BuildParameterName("Report_ID") + " Order By Table_Column_ID";
        DataTable groupFieldTable = null;
        System.Data.Common.DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStatement);
        base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Report_ID", DbType.Object, report.Report_ID);
        groupFieldTable = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "HistoryFoundGroupField");
        foreach (DataRow groupFieldRow in groupFieldTable.Rows)
        {
            // The same field list goes into all five field combos, so any level can pick any
            // field. Each item's ID is the Table_Column_ID as a string, which is the value
            // compared against and written to Group_Field. The returned indexes are not used.
            int group1Index = cmbGroup1.ComboBox.Properties.Items.Add(new ObjectInfo(groupFieldRow["Table_Column_ID"].ToString(), base.GARRERIAMain.ResourceManager.GetFieldDisplayName(report.Report_ID, groupFieldRow["Table_Column_ID"])));
            int group2Index = cmbGroup2.ComboBox.Properties.Items.Add(new ObjectInfo(groupFieldRow["Table_Column_ID"].ToString(), base.GARRERIAMain.ResourceManager.GetFieldDisplayName(report.Report_ID, groupFieldRow["Table_Column_ID"])));
            int group3Index = cmbGroup3.ComboBox.Properties.Items.Add(new ObjectInfo(groupFieldRow["Table_Column_ID"].ToString(), base.GARRERIAMain.ResourceManager.GetFieldDisplayName(report.Report_ID, groupFieldRow["Table_Column_ID"])));
            int group4Index = cmbGroup4.ComboBox.Properties.Items.Add(new ObjectInfo(groupFieldRow["Table_Column_ID"].ToString(), base.GARRERIAMain.ResourceManager.GetFieldDisplayName(report.Report_ID, groupFieldRow["Table_Column_ID"])));
            int group5Index = cmbGroup5.ComboBox.Properties.Items.Add(new ObjectInfo(groupFieldRow["Table_Column_ID"].ToString(), base.GARRERIAMain.ResourceManager.GetFieldDisplayName(report.Report_ID, groupFieldRow["Table_Column_ID"])));
        }
        // An empty string marks an unused level, so its checkbox is cleared. Otherwise the box is
        // checked and a linear search selects the item whose ID equals the stored value. If no
        // item matches, the box is checked but no index is set here.
        if (report.Group_Field[0] != string.Empty)
        {
            chkGroup1.Checked = true;
            for (int i = 0; i < cmbGroup1.ComboBox.Properties.Items.Count; i++)
            {
                if (((ObjectInfo)cmbGroup1.ComboBox.Properties.Items[i]).ID == report.Group_Field[0])
                {
                    cmbGroup1.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
        else
        {
            chkGroup1.Checked = false;
        }
        if (report.Group_Field[1] != string.Empty)
        {
            chkGroup2.Checked = true;
            for (int j = 0; j < cmbGroup2.ComboBox.Properties.Items.Count; j++)
            {
                if (((ObjectInfo)cmbGroup2.ComboBox.Properties.Items[j]).ID == report.Group_Field[1])
                {
                    cmbGroup2.ComboBox.SelectedIndex = j;
                    break;
                }
            }
        }
        else
        {
            chkGroup2.Checked = false;
        }
        if (report.Group_Field[2] != string.Empty)
        {
            chkGroup3.Checked = true;
            for (int k = 0; k < cmbGroup3.ComboBox.Properties.Items.Count; k++)
            {
                if (((ObjectInfo)cmbGroup3.ComboBox.Properties.Items[k]).ID == report.Group_Field[2])
                {
                    cmbGroup3.ComboBox.SelectedIndex = k;
                    break;
                }
            }
        }
        else
        {
            chkGroup3.Checked = false;
        }
        if (report.Group_Field[3] != string.Empty)
        {
            chkGroup4.Checked = true;
            for (int l = 0; l < cmbGroup4.ComboBox.Properties.Items.Count; l++)
            {
                if (((ObjectInfo)cmbGroup4.ComboBox.Properties.Items[l]).ID == report.Group_Field[3])
                {
                    cmbGroup4.ComboBox.SelectedIndex = l;
                    break;
                }
            }
        }
        else
        {
            chkGroup4.Checked = false;
        }
        if (report.Group_Field[4] != string.Empty)
        {
            chkGroup5.Checked = true;
            for (int m = 0; m < cmbGroup5.ComboBox.Properties.Items.Count; m++)
            {
                if (((ObjectInfo)cmbGroup5.ComboBox.Properties.Items[m]).ID == report.Group_Field[4])
                {
                    cmbGroup5.ComboBox.SelectedIndex = m;
                    break;
                }
            }
        }
        else
        {
            chkGroup5.Checked = false;
        }
        // The field table is no longer needed once the combos hold copies of its values.
        Functions.ClearTable(groupFieldTable);
        // Table is bracketed because it is a reserved word in SQL.
        string sqlStatement2 = "Select * From [Table] Order By Table_ID";
        DataTable lookupTableList = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStatement2), "Table");
        // A blank item with an empty ID is put at index 0 of every table combo before the real
        // tables. This lets an empty Group_Table entry match and be selected, and lets the user
        // pick no table. For example, Group_Table[0] = "" selects index 0.
        Category_001_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(string.Empty, string.Empty));
        Category_002_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(string.Empty, string.Empty));
        Category_003_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(string.Empty, string.Empty));
        Category_004_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(string.Empty, string.Empty));
        Category_005_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(string.Empty, string.Empty));
        foreach (DataRow lookupTableRow in lookupTableList.Rows)
        {
            // The ID is the Table_ID as a string, which is the value matched against and saved to
            // Group_Table. The display text comes from TableManager.
            int table1Index = Category_001_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(lookupTableRow["Table_ID"].ToString(), base.GARRERIAMain.TableManager.GetTableMessage(lookupTableRow["Table_ID"].ToString())));
            int table2Index = Category_002_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(lookupTableRow["Table_ID"].ToString(), base.GARRERIAMain.TableManager.GetTableMessage(lookupTableRow["Table_ID"].ToString())));
            int table3Index = Category_003_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(lookupTableRow["Table_ID"].ToString(), base.GARRERIAMain.TableManager.GetTableMessage(lookupTableRow["Table_ID"].ToString())));
            int table4Index = Category_004_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(lookupTableRow["Table_ID"].ToString(), base.GARRERIAMain.TableManager.GetTableMessage(lookupTableRow["Table_ID"].ToString())));
            int table5Index = Category_005_Con_2.ComboBox.Properties.Items.Add(new ObjectInfo(lookupTableRow["Table_ID"].ToString(), base.GARRERIAMain.TableManager.GetTableMessage(lookupTableRow["Table_ID"].ToString())));
        }
        // Table preselection does not depend on the level's checkbox or on Group_Field. Each combo
        // is matched only against its own Group_Table slot.
        for (int n = 0; n < Category_001_Con_2.ComboBox.Properties.Items.Count; n++)
        {
            if (((ObjectInfo)Category_001_Con_2.ComboBox.Properties.Items[n]).ID == report.Group_Table[0])
            {
                Category_001_Con_2.ComboBox.SelectedIndex = n;
                break;
            }
        }
        for (int itemIndex = 0; itemIndex < Category_002_Con_2.ComboBox.Properties.Items.Count; itemIndex++)
        {
            if (((ObjectInfo)Category_002_Con_2.ComboBox.Properties.Items[itemIndex]).ID == report.Group_Table[1])
            {
                Category_002_Con_2.ComboBox.SelectedIndex = itemIndex;
                break;
            }
        }
        for (int itemIndex = 0; itemIndex < Category_003_Con_2.ComboBox.Properties.Items.Count; itemIndex++)
        {
            if (((ObjectInfo)Category_003_Con_2.ComboBox.Properties.Items[itemIndex]).ID == report.Group_Table[2])
            {
                Category_003_Con_2.ComboBox.SelectedIndex = itemIndex;
                break;
            }
        }
        for (int itemIndex = 0; itemIndex < Category_004_Con_2.ComboBox.Properties.Items.Count; itemIndex++)
        {
            if (((ObjectInfo)Category_004_Con_2.ComboBox.Properties.Items[itemIndex]).ID == report.Group_Table[3])
            {
                Category_004_Con_2.ComboBox.SelectedIndex = itemIndex;
                break;
            }
        }
        for (int itemIndex = 0; itemIndex < Category_005_Con_2.ComboBox.Properties.Items.Count; itemIndex++)
        {
            if (((ObjectInfo)Category_005_Con_2.ComboBox.Properties.Items[itemIndex]).ID == report.Group_Table[4])
            {
                Category_005_Con_2.ComboBox.SelectedIndex = itemIndex;
                break;
            }
        }
        // Released after the table combos have been filled from it.
        Functions.ClearTable(lookupTableList);
    }

    /// <summary>
    /// Writes every slot of Group_Field and Group_Table from the controls. A field is stored only
    /// when its row is checked and an item is selected; otherwise the slot becomes an empty string,
    /// which LoadValue later reads as unchecked.
    /// </summary>
    private void SaveValue()
    {
        if (chkGroup1.Checked && cmbGroup1.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Field[0] = ((ObjectInfo)cmbGroup1.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Field[0] = string.Empty;
        }
        if (chkGroup2.Checked && cmbGroup2.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Field[1] = ((ObjectInfo)cmbGroup2.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Field[1] = string.Empty;
        }
        if (chkGroup3.Checked && cmbGroup3.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Field[2] = ((ObjectInfo)cmbGroup3.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Field[2] = string.Empty;
        }
        if (chkGroup4.Checked && cmbGroup4.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Field[3] = ((ObjectInfo)cmbGroup4.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Field[3] = string.Empty;
        }
        if (chkGroup5.Checked && cmbGroup5.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Field[4] = ((ObjectInfo)cmbGroup5.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Field[4] = string.Empty;
        }
        // Each table slot depends on the same row checkbox but not on the field selection. A
        // checked row with a table chosen and no field saves a table with an empty field. Choosing
        // the blank item saves an empty string.
        if (chkGroup1.Checked && Category_001_Con_2.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Table[0] = ((ObjectInfo)Category_001_Con_2.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Table[0] = string.Empty;
        }
        if (chkGroup2.Checked && Category_002_Con_2.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Table[1] = ((ObjectInfo)Category_002_Con_2.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Table[1] = string.Empty;
        }
        if (chkGroup3.Checked && Category_003_Con_2.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Table[2] = ((ObjectInfo)Category_003_Con_2.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Table[2] = string.Empty;
        }
        if (chkGroup4.Checked && Category_004_Con_2.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Table[3] = ((ObjectInfo)Category_004_Con_2.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Table[3] = string.Empty;
        }
        if (chkGroup5.Checked && Category_005_Con_2.ComboBox.SelectedIndex >= 0)
        {
            report.Group_Table[4] = ((ObjectInfo)Category_005_Con_2.ComboBox.SelectedItem).ID;
        }
        else
        {
            report.Group_Table[4] = string.Empty;
        }
    }

    /// <summary>
    /// SaveValue runs before DialogResult is set, so the report already holds the new values when
    /// the caller sees OK.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
        SaveValue();
        base.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        // Nothing is written, and LoadValue never changes the report, so the arrays keep their
        // values from before the dialog.
        base.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Disposes the designer container before the base form's own cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places the controls. groupBox is inherited from the base form and hosts every
    /// control here. The BeginInit and SuspendLayout calls at the start are paired with the EndInit
    /// and ResumeLayout calls at the end, so the properties are applied in one batch. The button
    /// Click handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        Category_005_Con_2 = new GARRERIASingleComboCom();
        cmbGroup5 = new GARRERIASingleComboCom();
        chkGroup5 = new CheckEdit();
        Category_004_Con_2 = new GARRERIASingleComboCom();
        cmbGroup4 = new GARRERIASingleComboCom();
        chkGroup4 = new CheckEdit();
        Category_003_Con_2 = new GARRERIASingleComboCom();
        cmbGroup3 = new GARRERIASingleComboCom();
        chkGroup3 = new CheckEdit();
        Category_002_Con_2 = new GARRERIASingleComboCom();
        cmbGroup2 = new GARRERIASingleComboCom();
        chkGroup2 = new CheckEdit();
        Category_001_Con_2 = new GARRERIASingleComboCom();
        cmbGroup1 = new GARRERIASingleComboCom();
        chkGroup1 = new CheckEdit();
        btnCancel = new GARRERIAButton();
        btnOK = new GARRERIAButton();
        ((ISupportInitialize)groupBox).BeginInit();
        groupBox.SuspendLayout();
        ((ISupportInitialize)chkGroup5.Properties).BeginInit();
        ((ISupportInitialize)chkGroup4.Properties).BeginInit();
        ((ISupportInitialize)chkGroup3.Properties).BeginInit();
        ((ISupportInitialize)chkGroup2.Properties).BeginInit();
        ((ISupportInitialize)chkGroup1.Properties).BeginInit();
        SuspendLayout();
        groupBox.BlankWidth = 160;
        groupBox.Controls.Add(btnCancel);
        groupBox.Controls.Add(btnOK);
        groupBox.Controls.Add(Category_005_Con_2);
        groupBox.Controls.Add(cmbGroup5);
        groupBox.Controls.Add(chkGroup5);
        groupBox.Controls.Add(Category_004_Con_2);
        groupBox.Controls.Add(cmbGroup4);
        groupBox.Controls.Add(chkGroup4);
        groupBox.Controls.Add(Category_003_Con_2);
        groupBox.Controls.Add(cmbGroup3);
        groupBox.Controls.Add(chkGroup3);
        groupBox.Controls.Add(Category_002_Con_2);
        groupBox.Controls.Add(cmbGroup2);
        groupBox.Controls.Add(chkGroup2);
        groupBox.Controls.Add(Category_001_Con_2);
        groupBox.Controls.Add(cmbGroup1);
        groupBox.Controls.Add(chkGroup1);
        groupBox.Dock = DockStyle.Fill;
        groupBox.Location = new System.Drawing.Point(0, 0);
        groupBox.Size = new System.Drawing.Size(326, 271);
        Category_005_Con_2.HelpText = "";
        Category_005_Con_2.LabelLength = 60;
        Category_005_Con_2.LabelText = "";
        Category_005_Con_2.Location = new System.Drawing.Point(124, 289 - 30);
        Category_005_Con_2.Name = "Category_005_Con_2";
        Category_005_Con_2.Size = new System.Drawing.Size(180, 23);
        Category_005_Con_2.TabIndex = 79;
        cmbGroup5.HelpText = "";
        cmbGroup5.LabelLength = 60;
        cmbGroup5.LabelText = "資料類別";
        cmbGroup5.Location = new System.Drawing.Point(124, 229);
        cmbGroup5.Name = "cmbGroup5";
        cmbGroup5.Size = new System.Drawing.Size(180, 23);
        cmbGroup5.TabIndex = 78;
        cmbGroup5.Text = "資料類別";
        chkGroup5.Location = new System.Drawing.Point(88, 229);
        chkGroup5.Name = "chkGroup5";
        chkGroup5.Properties.Caption = "";
        chkGroup5.Size = new System.Drawing.Size(24, 21);
        chkGroup5.TabIndex = 77;
        Category_004_Con_2.HelpText = "";
        Category_004_Con_2.LabelLength = 60;
        Category_004_Con_2.LabelText = "";
        Category_004_Con_2.Location = new System.Drawing.Point(124, 199);
        Category_004_Con_2.Name = "Category_004_Con_2";
        Category_004_Con_2.Size = new System.Drawing.Size(180, 23);
        Category_004_Con_2.TabIndex = 76;
        cmbGroup4.HelpText = "";
        cmbGroup4.LabelLength = 60;
        cmbGroup4.LabelText = "資料類別";
        cmbGroup4.Location = new System.Drawing.Point(124, 169);
        cmbGroup4.Name = "cmbGroup4";
        cmbGroup4.Size = new System.Drawing.Size(180, 23);
        cmbGroup4.TabIndex = 75;
        cmbGroup4.Text = "資料類別";
        chkGroup4.Location = new System.Drawing.Point(88, 169);
        chkGroup4.Name = "chkGroup4";
        chkGroup4.Properties.Caption = "";
        chkGroup4.Size = new System.Drawing.Size(24, 21);
        chkGroup4.TabIndex = 74;
        Category_003_Con_2.HelpText = "";
        Category_003_Con_2.LabelLength = 60;
        Category_003_Con_2.LabelText = "";
        Category_003_Con_2.Location = new System.Drawing.Point(124, 139);
        Category_003_Con_2.Name = "Category_003_Con_2";
        Category_003_Con_2.Size = new System.Drawing.Size(180, 23);
        Category_003_Con_2.TabIndex = 73;
        cmbGroup3.HelpText = "";
        cmbGroup3.LabelLength = 60;
        cmbGroup3.LabelText = "資料類別";
        cmbGroup3.Location = new System.Drawing.Point(124, 109);
        cmbGroup3.Name = "cmbGroup3";
        cmbGroup3.Size = new System.Drawing.Size(180, 23);
        cmbGroup3.TabIndex = 72;
        cmbGroup3.Text = "資料類別";
        chkGroup3.Location = new System.Drawing.Point(88, 109);
        chkGroup3.Name = "chkGroup3";
        chkGroup3.Properties.Caption = "";
        chkGroup3.Size = new System.Drawing.Size(24, 21);
        chkGroup3.TabIndex = 71;
        Category_002_Con_2.HelpText = "";
        Category_002_Con_2.LabelLength = 60;
        Category_002_Con_2.LabelText = "";
        Category_002_Con_2.Location = new System.Drawing.Point(124, 79);
        Category_002_Con_2.Name = "Category_002_Con_2";
        Category_002_Con_2.Size = new System.Drawing.Size(180, 23);
        Category_002_Con_2.TabIndex = 70;
        cmbGroup2.HelpText = "";
        cmbGroup2.LabelLength = 60;
        cmbGroup2.LabelText = "資料類別";
        cmbGroup2.Location = new System.Drawing.Point(124, 49);
        cmbGroup2.Name = "cmbGroup2";
        cmbGroup2.Size = new System.Drawing.Size(180, 23);
        cmbGroup2.TabIndex = 69;
        cmbGroup2.Text = "資料類別";
        chkGroup2.Location = new System.Drawing.Point(88, 49);
        chkGroup2.Name = "chkGroup2";
        chkGroup2.Properties.Caption = "";
        chkGroup2.Size = new System.Drawing.Size(24, 21);
        chkGroup2.TabIndex = 68;
        Category_001_Con_2.HelpText = "";
        Category_001_Con_2.LabelLength = 60;
        Category_001_Con_2.LabelText = "";
        Category_001_Con_2.Location = new System.Drawing.Point(124, 19 + 30);
        Category_001_Con_2.Name = "Category_001_Con_2";
        Category_001_Con_2.Size = new System.Drawing.Size(180, 23);
        Category_001_Con_2.TabIndex = 67;
        cmbGroup1.HelpText = "";
        cmbGroup1.LabelLength = 60;
        cmbGroup1.LabelText = "資料類別";
        cmbGroup1.Location = new System.Drawing.Point(124, 19);
        cmbGroup1.Name = "cmbGroup1";
        cmbGroup1.Size = new System.Drawing.Size(180, 23);
        cmbGroup1.TabIndex = 66;
        cmbGroup1.Text = "資料類別";
        chkGroup1.Location = new System.Drawing.Point(88, 19);
        chkGroup1.Name = "chkGroup1";
        chkGroup1.Properties.Caption = "";
        chkGroup1.Size = new System.Drawing.Size(24, 21);
        chkGroup1.TabIndex = 65;
        btnCancel.HelpText = "";
        btnCancel.Location = new System.Drawing.Point(236, 299);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(64, 24);
        btnCancel.TabIndex = 2;
        btnCancel.Text = "取消(&C)";
        btnCancel.Click += new EventHandler(btnCancel_Click);
        btnOK.HelpText = "";
        btnOK.Location = new System.Drawing.Point(160, 299);
        btnOK.Name = "btnOK";
        btnOK.Size = new System.Drawing.Size(64, 24);
        btnOK.TabIndex = 1;
        btnOK.Text = "確定(&O)";
        btnOK.Click += new EventHandler(btnOK_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(326, 331);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "FrmGroup";
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "自訂 3/4";
        ((ISupportInitialize)groupBox).EndInit();
        groupBox.ResumeLayout(false);
        ((ISupportInitialize)chkGroup5.Properties).EndInit();
        ((ISupportInitialize)chkGroup4.Properties).EndInit();
        ((ISupportInitialize)chkGroup3.Properties).EndInit();
        ((ISupportInitialize)chkGroup2.Properties).EndInit();
        ((ISupportInitialize)chkGroup1.Properties).EndInit();
        base.ResumeLayout(false);
    }
}
