/*
 * Lists rooms in an editable grid. LoadData builds a Dm_Room, and BindGrid lays out its columns,
 * with room class and floor shown as drop-downs over the DM_ROOM_CLASS and DM_FLOOR tables.
 * Dictionary form types come from GetTypeDic. The footer text is turned off, and SetTextFooter
 * always clears it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.ShareUI.Hotel
{
    public partial class FrmDm_Room_EditList : FrmDataEditList
    {
        public FrmDm_Room_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Footer text is switched off before the grid is configured and the layout is loaded.
        /// </summary>
        public FrmDm_Room_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
        }

        #region Business

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Only ROOM_ID passes true as the second argument; every other text column passes
            // false.
            grid.SetTextColumn(DataObject.GetFieldInfo("ROOM_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ROOM_NAME"),false );
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_CLASS_ID"), DataObject.DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME", "ROOM_CLASS_ID", ComboComType.IDName, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("FLOOR_ID"), DataObject.DataSet.Tables["DM_FLOOR"], "FLOOR_NAME", "FLOOR_ID", ComboComType.IDName, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE_EXTENSION"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"),false);
            grid.BindData();
        }

        public override void LoadData()
        {
            DataObject = new Dm_Room(this.GARRERIAMain);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        /// <summary>
        /// Reads the current column name and cell value, but always sets the footer to an empty
        /// string whatever the cell holds.
        /// </summary>
        public override void SetTextFooter()
        {
            string column = grid.CurrentColumnName.ToUpper();
            string cellValue = grid.CurrentCellValue.ToString();

            grid.SetTextFooter(string.Empty);
        }
    }
}
