/*
 * A list form shows and edits rows of the Pr_Pit_Rate business object, filtered by the type string
 * given to the constructor. The constructor runs InitializeComponent, then LoadData, then
 * ConfigGrid and LoadLayout. LoadData creates the business object on the first call and reloads it
 * on later calls. BindGrid builds the grid from that object's table and sets number, percent and
 * date formats on chosen columns.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using System.Data;
using System.ComponentModel;
using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Pit_Rate : FrmDataEditList
    {
        /// <summary>
        /// The same object as DataObject, typed as Pr_Pit_Rate; while it is null, LoadData treats
        /// the call as the first load.
        /// </summary>
        private Pr_Pit_Rate dtObj;
        private string typeData;
        private IContainer components;

        public FrmPr_Pit_Rate(GARRERIAMain ftsmain, string typedata) : base(ftsmain)
        {
            typeData = string.Empty;
            this.typeData = typedata;
            InitializeComponent();
            // LoadData assigns DataObject here, before the grid and layout steps that follow.
            LoadData();
            // Any nonzero value read from IntConstants turns the footer text on.
            ShowTextFooter = IntConstants.ReadInt(186012) != 0;
            ConfigGrid();
            LoadLayout();
        }

        public override void BindGrid()
        {
            // This system variable value is the format argument for the two columns set right
            // after the first one; the other numeric columns take theirs from IntConstants.
            int currency = IntUnboxer.ToInt32(GARRERIAMain.SystemVars[StringTable.Get(249173)]);
            // The grid must be created before its columns are formatted, and BindData comes last.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.ReadInt(185996));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(445355)), currency);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(445380)), currency);
            grid.SetPercentColumn(DataObject.GetFieldInfo(StringTable.Get(445401)), IntConstants.ReadInt(186000));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(445418)), IntConstants.ReadInt(186004));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(24457)), "", "");
            grid.BindData();
        }
        public override void LoadData()
        {
            if (dtObj == null)
            {
                Pr_Pit_Rate pit_Rate = new GARRERIA.HRMBusiness.PR.Pr_Pit_Rate(GARRERIAMain, this.typeData);
                DataObject = pit_Rate;
                dtObj = PrPitRateCast.Cast(DataObject);
            }
            else
            {
                // A reload keeps the same object but passes it the current typeData first.
                dtObj.TypeData = typeData;
                dtObj.LoadData();
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #region Designer

        /// <summary>
        /// The designer container is disposed only when disposing is true; base.Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The caption and Name both come from the same string table entry.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(186008);
            this.Text = StringTable.Get(445437);
            Name = StringTable.Get(445437);
        }

        #endregion
    }
}
