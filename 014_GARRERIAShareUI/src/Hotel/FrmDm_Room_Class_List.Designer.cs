using System;
using System.Windows.Forms;
namespace GARRERIA.ShareUI.Hotel
{
    public class FrmDm_Room_Class_List : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Room_Class_List()
        {
            InitializeComponent();
        }
        #region "*** MODULE CODE ***"

        public FrmDm_Room_Class_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain):base(ftsmain,"DM_ROOM_CLASS")
        {
            InitializeComponent();         
            BindGrid();
            ConfigGrid();
            ConfigAction();           
            LoadLayout();
        }

        public FrmDm_Room_Class_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, Boolean alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            InitializeComponent();
            
            BindGrid();
            ConfigGrid();
            ConfigAction();            
            LoadLayout();
        }

        #endregion "*** MODULE CODE ***"

        #region "*** CODE LIBRARY ***"

        public override void LoadData()
        {
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Room_Class(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Room_Class(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("ROOM_CLASS_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ROOM_CLASS_NAME"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PAX"), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }


        public override void GetfrmDataEditDetail(Boolean isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Room_Class_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        public override System.Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        #endregion "*** CODE LIBRARY ***"

        #region "*** AUTO GEN CODE ***"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Room_Class_List";
            this.Name = "FrmDm_Room_Class_List";

        }

        #endregion
        #endregion "***  AUTO GEN CODE  ***"
    }
}
