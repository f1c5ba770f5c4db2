using System.Windows.Forms;
namespace GARRERIA.ShareUI.Hotel
{
    public class FrmDm_Room_Class_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Room_Class_EditList()
        {
            InitializeComponent();
        }
        #region "*** MODULE CODE ***"

        public FrmDm_Room_Class_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain):base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();           
        }
        #endregion "*** MODULE CODE ***"

        #region "*** CODE LIBRARY ***"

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

        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Room_Class(GARRERIAMain);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void SetTextFooter()
        {
            string tmp = grid.CurrentColumnName.ToUpper();
            string tmp1 = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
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
            this.Text = "FrmDm_Room_Class_EditList";
            this.Name = "FrmDm_Room_Class_EditList";

        }

        #endregion
        #endregion "***  AUTO GEN CODE  ***"
    }
}
