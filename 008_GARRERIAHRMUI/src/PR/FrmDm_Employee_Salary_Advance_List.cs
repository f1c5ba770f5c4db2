/*
 * Shows employee salary advance records in a grid, with a tree list whose rows link to grid rows
 * through id fields, and opens edit forms for new or existing records. The constructor that takes
 * a main window sets the link fields first. It then binds and configures the tree list and grid,
 * loads the layout and calls LoadData last. LoadData creates the Dm_Employee_Salary_Advance data
 * object on its first call and only reloads it on later calls. objEmployee_Salary_Advance holds a
 * typed reference to that same object, so the click handlers can refresh the list after a dialog
 * closes.
 */
namespace GARRERIA.HRMUI.PR
{
        using System;
        using System.Windows.Forms;
        using GARRERIA.Base.Classes;
        using GARRERIA.Base.Controls;
        using GARRERIA.Base.Forms;
        using GARRERIA.Base.Systems;
        using GARRERIA.HRMBusiness.PR;
        using Resources;
        using StringTable = Resources.StringTable;

        public partial class FrmDm_Employee_Salary_Advance_List : FrmDataList
        {
                /// <summary>
                /// Typed reference to the object held in DataObject. Only LoadData assigns it, so
                /// it stays null until LoadData has run at least once.
                /// </summary>
                private Dm_Employee_Salary_Advance objEmployee_Salary_Advance = null;

                /// <summary>
                /// Only builds the controls: no link fields, bindings or data are set up, so a form
                /// made this way shows no records.
                /// </summary>
                public FrmDm_Employee_Salary_Advance_List()
                {
                        InitializeComponent();
                }

                public FrmDm_Employee_Salary_Advance_List(GARRERIAMain ftsmain)
                        : base(ftsmain, StringTable.Get(148094))
                {
                        InitializeComponent();
                        // Tree and grid are joined on the same id field, and ParentRelGridIdField
                        // names the parent column. These are the same names BindTreeList passes to
                        // CreateTreeList as the key and parent fields.
                        this.RelTreeListIdField = StringTable.Get(3162);
                        this.RelGridIdField = StringTable.Get(3162);
                        this.ParentRelGridIdField = StringTable.Get(10391);
                        this.ShowTreeList = IntConstants.ReadInt(117672) != 0;
                        this.BindTreeList();
                        this.BindGrid();
                        this.ConfigGrid();
                        this.ConfigTreeList();
                        this.LoadLayout();
                        this.LoadData();
                }

                #region Method

                public override void LoadData()
                {
                        // In this mode the object wraps the form's existing DataSet and table
                        // instead of loading its own, and objEmployee_Salary_Advance also
                        // refers to it.
                        if ((int)this.Mode == IntConstants.ReadInt(117328))
                        {
                                this.DataObject = new Dm_Employee_Salary_Advance(this.GARRERIAMain, this.DataSet, this.TableName);
                                objEmployee_Salary_Advance = ((Dm_Employee_Salary_Advance)(this.DataObject));
                        }
                        else
                        {
                                if (this.DataObject == null)
                                {
                                        // Outside that mode, the first call builds a standalone
                                        // object, passing a flag read from the constant table.
                                        // Later calls keep that object and ask it to reload
                                        // instead of replacing it.
                                        this.DataObject = new Dm_Employee_Salary_Advance(this.GARRERIAMain, IntConstants.ReadInt(117332) != 0);
                                        objEmployee_Salary_Advance = ((Dm_Employee_Salary_Advance)(this.DataObject));
                                }
                                else
                                {
                                        ((Dm_Employee_Salary_Advance)(objEmployee_Salary_Advance)).LoadData();
                                }
                        }
                }

                public override void BindGrid()
                {
                        // CreateGrid has to run before the column setup calls. Each Set*Column
                        // call looks up one field by name through GetFieldInfo and sets how that
                        // column is shown. BindData comes last, once all columns are defined.
                        this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
                        this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.ReadInt(117336) != 0, IntConstants.ReadInt(117340) != 0);
                        this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.ReadInt(117344) != 0, IntConstants.ReadInt(117348) != 0);
                        this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(4639)), "", "");
                        this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(4662)), "", "");
                        this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(376613)), IntConstants.ReadInt(117352));
                        this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(376642)), IntConstants.ReadInt(117356));
                        this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(376667)), IntConstants.ReadInt(117360));
                        this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.ReadInt(117364) != 0, IntConstants.ReadInt(117368) != 0);
                        this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(11042)));
                        this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.ReadInt(117372) != 0, IntConstants.ReadInt(117376) != 0);
                        this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(376760)));
                        this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(376787)), IntConstants.ReadInt(117380));
                        // The combo column draws its choices from a second table in the same
                        // DataSet. That lookup is keyed by the same field name as the column
                        // itself.
                        this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(25636)), this.DataObject.DataSet.Tables[StringTable.Get(25844)], StringTable.Get(25881), StringTable.Get(25636), (ComboComType)IntConstants.ReadInt(117384), IntConstants.ReadInt(117388) != 0);
                        this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.ReadInt(117392) != 0, IntConstants.ReadInt(117396) != 0);
                        this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.ReadInt(117400) != 0, IntConstants.ReadInt(117404) != 0);
                        this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.ReadInt(117408) != 0, IntConstants.ReadInt(117412) != 0);
                        this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(376822)), IntConstants.ReadInt(117416));
                        this.grid.BindData();
                }

                public override void BindTreeList()
                {
                        // The tree is built from its own table in the DataSet, with the id field
                        // as node key and the parent id field as parent link.
                        treeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(3119)], StringTable.Get(3162), StringTable.Get(10391));
                        treeList.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.ReadInt(117420) != 0);
                        treeList.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.ReadInt(117424) != 0);
                        treeList.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.ReadInt(117428) != 0);
                        treeList.BindData();
                }

                public override void ConfigTreeList()
                {
                        // Base configuration runs first, so the Editable value set here is the one
                        // that stays in effect.
                        base.ConfigTreeList();
                        this.treeList.OptionsBehavior.Editable = IntConstants.ReadInt(117432) != 0;
                }

                public override void GetfrmDataEditDetail(bool isnew, object id)
                {
                        // The base list calls this with isnew and the record id. The list's
                        // current Condition is passed on to the edit form.
                        this.frmDataEditDetail = new FrmDm_Employee_Salary_Advance_EditDetail(this.GARRERIAMain, this, isnew, IntConstants.ReadInt(117436) != 0, id, this.Condition);
                }

                public override Type GetFrmDicEditList(string tablename)
                {
                        // Maps a dictionary table name to its edit-list form type through the
                        // shared HRM lookup.
                        return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
                }

                public override void LoadLayout(GARRERIAMain ftsmain)
                {
                        // The New button settings are applied after the base layout, so they
                        // replace whatever the base set for that button.
                        base.LoadLayout(ftsmain);
                        this.ToolBar.NewEnable = IntConstants.ReadInt(117440) != 0;
                        this.toolbar.NewVisible = ((DevExpress.XtraBars.BarItemVisibility)(IntConstants.ReadInt(117444)));
                }
                #endregion

                #region Event

                private void btnNew_Click(object sender, System.EventArgs e)
                {
                        // Uses the inherited NewRecord path, the same one the toolbar uses for new
                        // records.
                        this.NewRecord();
                }

                private void btnDetail_Click(object sender, System.EventArgs e)
                {
                        // Opens a different detail form from the one in GetfrmDataEditDetail. It
                        // gets no record id and is shown modally, so this method waits until the
                        // dialog closes.
                        FrmDm_Employee_Salary_Advance_PR_EditDetail frm = new FrmDm_Employee_Salary_Advance_PR_EditDetail(this.GARRERIAMain, this, IntConstants.ReadInt(117448) != 0, IntConstants.ReadInt(117452) != 0, null, this.Condition, IntConstants.ReadInt(117456) != 0);
                        DialogResult d = frm.ShowDialog(this);
                        // Reloads whatever the dialog result was, so changes saved in the dialog
                        // show up in the list.
                        objEmployee_Salary_Advance.LoadData();
                }

                #endregion
        }
}
