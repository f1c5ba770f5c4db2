/*
 * Shows the salary group dictionary (HR_GROUP_SALARY) as a grid list built on FrmDataList. Each
 * constructor runs InitializeComponent, BindGrid, ConfigGrid and LoadLayout in that order. The
 * selector constructor also runs ConfigAction and ends with LoadData, so it must store its filter
 * before that call. LoadData chooses how the data object is built from the edit mode. BindGrid
 * then reads the flags for each column from ConfigList.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
	public class FrmDm_Hr_Group_Salary_List : FrmDataList
	{
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Filter passed to Dm_Hr_Group_Salary in EDITDIC mode; it stays empty unless the selector
        /// constructor sets it.
        /// </summary>
        private string condition = string.Empty;

        public FrmDm_Hr_Group_Salary_List()
        {
            InitializeComponent();
        }

        public FrmDm_Hr_Group_Salary_List(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, HRMBusiness.Systems.DictionaryTable.HR_GROUP_SALARY)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.LoadLayout();

        }

        /// <summary>
        /// The base still receives the caller's condition unchanged; only the local copy used by
        /// LoadData is changed.
        /// </summary>
        public FrmDm_Hr_Group_Salary_List(Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, HRMBusiness.Systems.DictionaryTable.HR_GROUP_SALARY, condition, val, allowempty)
        {
            // string.Equals here is an exact, case-sensitive match. "DELETED='N'" becomes empty,
            // but "deleted='N'" or "DELETED = 'N'" is kept as given.
            if (string.Equals(condition, "DELETED='N'"))
            {
                this.condition = string.Empty;
            }
            else
            {
                this.condition = condition;
            }


            // The condition field is set before LoadData runs at the end of this constructor,
            // which reads it.
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            this.LoadLayout();
            LoadData();

        }

        /// <summary>
        /// After the base layout is applied, the toolbar's New and Edit buttons are hidden in every
        /// mode.
        /// </summary>
        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        public override void LoadData()
        {
            // Only EDITDIC mode passes the shared DataSet and the local condition; any other mode
            // builds the object from the main object alone.
            if (Mode == Base.Systems.GARRERIA.FTSEDITMODE.EDITDIC)
                DataObject = new HRMBusiness.HR.Dm_Hr_Group_Salary(GARRERIAMain, DataSet, condition);
            else
                DataObject = new HRMBusiness.HR.Dm_Hr_Group_Salary(GARRERIAMain);
        }

        public override void BindGrid()
        {

            // The grid must be created on the data object's table before any column is configured,
            // and BindData runs last.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Visibility and read-only for each text column come from ConfigList entries keyed
            // "EditDic_HR_Group_Salary+" plus the field name.
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.CODE), ConfigList.isvisible["EditDic_HR_Group_Salary+CODE"], ConfigList.isreadonly["EditDic_HR_Group_Salary+CODE"]);
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.NAME), ConfigList.isvisible["EditDic_HR_Group_Salary+NAME"], ConfigList.isreadonly["EditDic_HR_Group_Salary+NAME"]);
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.NAMEE), ConfigList.isvisible["EditDic_HR_Group_Salary+NAMEE"], ConfigList.isreadonly["EditDic_HR_Group_Salary+NAMEE"]);
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.NOTE), ConfigList.isvisible["EditDic_HR_Group_Salary+NOTE"], ConfigList.isreadonly["EditDic_HR_Group_Salary+NOTE"]);
            // STANDARDWORK and KPILEVEL take a fixed true argument instead of ConfigList flags.
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.STANDARDWORK), true);
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.ISADI), ConfigList.isvisible["EditDic_HR_Group_Salary+ISADI"], ConfigList.isreadonly["EditDic_HR_Group_Salary+ISADI"]);


            // StartDate and EndDate are passed by column name, not through GetFieldInfo as the
            // other columns are.
            ModifiyFormatDateFromDB("StartDate");
            ModifiyFormatDateFromDB("EndDate");
            grid.SetDateColumn(DataObject.GetFieldInfo(DictionaryFields.LOGEDDATE), "", "");


            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.DELETED), ConfigList.isvisible["EditDic_HR_Group_Salary+DELETED"], ConfigList.isreadonly["EditDic_HR_Group_Salary+DELETED"]);
            grid.SetNumberColumn(DataObject.GetFieldInfo("KPILEVEL"), true);

            grid.SetMemoColumn(DataObject.GetFieldInfo(DictionaryFields.NOTE), 50, true, false, true);

            grid.BindData();
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Left empty, so a request to open the editor from this list does nothing.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {

        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(378, 461);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(381, 467);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(218, 62);
            this.palRight.Size = new System.Drawing.Size(55, 343);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(215, 62);
            // 
            // FrmDm_Hr_Group_Salary_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 413);
            this.Name = "FrmDm_Hr_Group_Salary_List";
            this.Text = "FrmGradeList";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// InitializeComponent in this class never assigns components, so it stays null here and
        /// only base.Dispose does work.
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

    }
}
