using System;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Drawing;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.ShareUI.Hotel{
    public class FrmDm_Floor_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        #region Contructor

        /// <summary>
        /// 
        /// </summary>
        public FrmDm_Floor_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="main"></param>
        public FrmDm_Floor_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
          
        }
        #endregion

        #region Methods
        /// <summary>
        /// 
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                           
           grid.SetTextColumn(DataObject.GetFieldInfo("FLOOR_ID"), true);
           grid.SetTextColumn(DataObject.GetFieldInfo("FLOOR_NAME"), false);
           grid.SetComboMultiColumn(DataObject.GetFieldInfo("BUILDING_ID"), DataObject.DataSet.Tables["DM_BUILDING"], "BUILDING_NAME", "BUILDING_ID", Base.Controls.ComboComType.NameOnly, true);
           grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
           grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
           grid.BindData();
                
        }

        /// <summary>
        /// 
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Dm_Floor(GARRERIAMain);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// 
        /// </summary>
        public override void SetTextFooter()
        {
            var colName = grid.CurrentColumnName.ToUpper();
            var value = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);  
        }

        #endregion

        #region Designer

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Floor_EditList";
            this.Name = "FrmDm_Floor_EditList";
        }

        #endregion

    }
}
