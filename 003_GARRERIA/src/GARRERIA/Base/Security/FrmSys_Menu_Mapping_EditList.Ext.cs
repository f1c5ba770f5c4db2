/*
 * A Windows Forms grid editor for Sys_Menu_Mapping rows, which link menu entries to application
 * functions. The constructors that take the main object set up the grid and saved layout. LoadData
 * swaps in a fresh data object that carries the stored Condition. BindGrid then lays out the grid
 * over that object's dataset, with combo columns for function and menu.
 */
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid;
using DevExpress.Data;

namespace GARRERIA.Base.Security
{
    public class FrmSys_Menu_Mapping_EditList : FrmDataEditList
    {
        public string Condition;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only builds the designer components and skips grid setup and layout loading.
        /// </summary>
        public FrmSys_Menu_Mapping_EditList()
        {
            InitializeComponent();
        }
        public FrmSys_Menu_Mapping_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();

        }
        /// <summary>
        /// The condition goes straight onto the data object and is kept in the Condition field,
        /// so LoadData applies it again when the data is reloaded.
        /// </summary>
        public FrmSys_Menu_Mapping_EditList(GARRERIAMain ftsmain, string condition)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
            Condition = condition;
            ((Sys_Menu_Mapping)DataObject).Condition = condition;
        }
        public override void LoadData()
        {
            this.DataObject = null;
            // A null or empty condition becomes "1=1", which holds for every row. It is written
            // back to the field, so later reloads reuse it.
            if (string.IsNullOrEmpty(Condition))
            {
                Condition = "1=1";
            }
            DataObject = new Sys_Menu_Mapping(GARRERIAMain);
            ((Sys_Menu_Mapping)DataObject).Condition = Condition;
        }
        public override void BindGrid()
        {
            System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> lst = new System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox>();

            // Each function becomes a combo item whose value is its Name and whose shown text is
            // that name localized in the system idiom.
            System.Collections.Generic.List<GARRERIAFunction> functions = Global.GARRERIAFunctionCollection.GetFunctionList(GARRERIAMain);
            foreach (GARRERIAFunction function in functions)
            {
                lst.Add(new GARRERIA.Base.Classes.ItemCombobox(
                    function.Name,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAMain.IdiomSys, function.Name)
                ));
            }

            // The grid is created from the data object first, so the column settings after it
            // apply to that grid before BindData runs.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("FunctionName"), lst);
            // The menu choices come from the Sys_Menu table held in the same dataset as the
            // mapping rows.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MenuID"), DataObject.DataSet.Tables["Sys_Menu"], "ordnum", "MenuID", Controls.ComboComType.Mandatory, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("oid"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("cls"), false, false);
            grid.BindData();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Is null when InitializeComponent has not run.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "";
        }
    }
}
