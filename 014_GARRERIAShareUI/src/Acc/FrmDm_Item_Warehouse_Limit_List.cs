/*
 * Provides a browse list of the same item and warehouse limit records, which can also run in
 * SELECT mode over a DataSet supplied by the caller. Both full constructors call
 * InitializeComponent, BindGrid, ConfigGrid, ConfigAction and LoadLayout in that order. LoadData
 * picks the business object's constructor according to Mode. Here the item, warehouse and unit
 * columns are combos filled from dictionary tables in the DataSet. Opening a record creates
 * FrmDm_Item_Warehouse_Limit_EditDetail.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using TypeHandles;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Item_Warehouse_Limit_List : FrmDataList
    {
        private IContainer components;
        /// <summary>
        /// Holds the condition passed to the selection constructor; the other constructors leave it
        /// empty.
        /// </summary>
        private string m_Condition_Text = string.Empty;

        public FrmDm_Item_Warehouse_Limit_List()
        {
            InitializeComponent();
        }

        public FrmDm_Item_Warehouse_Limit_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Item_Warehouse_Limit")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// This constructor passes condition, val and allowempty to the base, which uses the fixed
        /// table name.
        /// </summary>
        public FrmDm_Item_Warehouse_Limit_List(GARRERIAMain ftsmain, DataSet ds, string tablename,
            string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Dm_Item_Warehouse_Limit", condition, val, allowempty)
        {
            // For example, "" stores string.Empty and "X" stores "X"; a null condition takes the
            // else branch and stores null.
            if (condition == "")
                m_Condition_Text = string.Empty;
            else
                m_Condition_Text = condition;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            // In SELECT mode the business object wraps the caller's DataSet; otherwise it is built
            // from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Item_Warehouse_Limit(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Item_Warehouse_Limit(GARRERIAMain);
            }
        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.ISDELETED));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IVOUCHERNO), NumberTable.GetInt32(70948) != 0, NumberTable.GetInt32(70952) != 0);
            // Warehouse, item and unit are combos bound to the DM_WAREHOUSE, DM_ITEM_COATING and
            // DM_ITEM_UNIT tables, so those tables must be present in the object's DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.SWAREHOUSE_NUMBER), DataObject.DataSet.Tables["DM_WAREHOUSE"], "SWAREHOUSE_NAME", Dm_Item_Warehouse_Limit.SWAREHOUSE_NUMBER, ComboComType.NameOnly, NumberTable.GetInt32(70960) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.SITEM_NUMBER), DataObject.DataSet.Tables["DM_ITEM_COATING"], "SITEM_NAME", Dm_Item_Warehouse_Limit.SITEM_NUMBER, ComboComType.NameOnly, NumberTable.GetInt32(70968) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.SITEM_UNIT_NUMBER), DataObject.DataSet.Tables["DM_ITEM_UNIT"], "SITEM_UNIT_NAME", Dm_Item_Warehouse_Limit.SITEM_UNIT_NUMBER, ComboComType.NameOnly, NumberTable.GetInt32(70976) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.DSTART_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.DEND_DATE), "", "");
            // Balance columns use the TPSL format, and value columns use TPSTVND.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IMIN_BALANCE), GARRERIAMain.TPSL);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IMAX_BALANCE), GARRERIAMain.TPSL);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IMIN_VALUE), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IMAX_VALUE), GARRERIAMain.TPSTVND);
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form receives this list as its owner, along with the new-record flag, the
            // record id and the base Condition property.
            frmDataEditDetail = new FrmDm_Item_Warehouse_Limit_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            // Maps a table name to its edit-list form type through Common.GetTypeDic.
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, when one exists, before the base form is
            // disposed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(NumberTable.GetSingle(70984), NumberTable.GetSingle(70988));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(NumberTable.GetInt32(70996), NumberTable.GetInt32(71000));
            this.Name = StringTable.GetString(309283);
            this.Text = StringTable.GetString(309283);
            this.ResumeLayout(NumberTable.GetInt32(71004) != 0);
        }
    }
}
