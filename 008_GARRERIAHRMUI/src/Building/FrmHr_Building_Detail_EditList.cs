/*
 * Shows the detail rows that belong to one building key in an editable grid. The constructor that
 * takes a key stores it, then calls LoadData, ConfigGrid and LoadLayout in that order. LoadData
 * builds the Hr_Building_Detail data object on its first call; later calls reuse that object,
 * reset its key and reload it. BindGrid maps each field to a text, date, number or combo column,
 * and LayoutGrid moves two columns forward after the base layout. Lookup form types are resolved
 * by table name through a shared helper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Detail_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Key of the building whose detail rows are shown; it is set only by the constructor that
        /// takes a key.
        /// </summary>
        private string _pr_key;
        /// <summary>
        /// Typed reference to the same object as DataObject, kept so that a reload can set Pr_key
        /// on it.
        /// </summary>
        private Hr_Building_Detail hr_Building;

        /// <summary>
        /// Runs only the designer setup, so no key is stored and no data is loaded.
        /// </summary>
        public FrmHr_Building_Detail_EditList()
        {
            InitializeComponent();
        }
        public FrmHr_Building_Detail_EditList(GARRERIAMain ftsmain, string mpr_key)
            : base(ftsmain, false)
        {
            InitializeComponent();
            _pr_key = mpr_key;            
            ShowTextFooter = true;
            // DataObject is assigned only in LoadData, so LoadData runs before the grid is
            // configured.
            LoadData();
            ConfigGrid();
            LoadLayout();
        }
        public override void LoadData()
        {
            if (hr_Building != null)
            {
                // The key is set again before the reload, so the existing object fetches rows for
                // the current _pr_key.
                hr_Building.Pr_key = _pr_key;
                hr_Building.LoadData();
            }
            else
            {
                // The first call creates the data object with _pr_key, which loads only its rows.
                DataObject = new Hr_Building_Detail(GARRERIAMain, _pr_key);
                hr_Building = (Hr_Building_Detail)DataObject;
            }


        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Building_Detail._pr_key), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Building_Detail._pr_des), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Building_Detail._ma_dv), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Building_Detail._date_ins), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Building_Detail._user_ins), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Building_Detail._is_internal), 75);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Building_Detail._date_upd), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Building_Detail._width), 75);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Building_Detail._note), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Building_Detail._user_upd), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Building_Detail._ten_tat), false, false);
            // Element id is shown as a name-only combo whose choices come from the
            // Hr_ElementOfBuilding table held in the same DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Building_Detail._element_id), DataObject.DataSet.Tables[Hr_ElementOfBuilding._tableName], Hr_ElementOfBuilding._pr_des, Hr_Building_Detail._element_id, Base.Controls.ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Building_Detail._size_khu_vuc), 75);

            // Data is bound only after every column above has been defined.
            grid.BindData();

        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // After the base layout, unit code and insert date are moved to visible positions 1
            // and 2.
            grid.ViewGrid.Columns[Hr_Building_Detail._ma_dv].VisibleIndex = 1;
            grid.ViewGrid.Columns[Hr_Building_Detail._date_ins].VisibleIndex = 2;            

        }
        /// <summary>
        /// Each table name is passed to GetTypeDic, which returns the list form type for that
        /// table.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

    }
}
