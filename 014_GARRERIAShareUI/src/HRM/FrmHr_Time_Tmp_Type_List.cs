/*
 * Shows a list grid of Hr_Time_Tmp_Type records inside the shared FrmDataList framework and opens
 * a detail editor for a chosen row. LoadData sets DataObject, BindGrid builds the grid's columns
 * from that object's field info, and LayoutGrid reorders columns after the base layout. The
 * main-window constructor requires DataObject to be set before BindGrid runs.
 */
using GARRERIA.ShareBusiness.Common;
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;
using System.Reflection;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmHr_Time_Tmp_Type_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmHr_Time_Tmp_Type_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base form gets the name that Utils.Get_Name returns for this form's own type.
        /// </summary>
        public FrmHr_Time_Tmp_Type_List(GARRERIAMain ftsmain)
            : base(ftsmain, Utils.Get_Name(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType))
        {
            // Controls must exist first; BindGrid then reads DataObject, and ConfigGrid and
            // LoadLayout run only after the columns are created.
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// In SELECT mode the data object is built over this form's DataSet and TableName; in any
        /// other mode it gets only the main window.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                DataObject = new Hr_Time_Tmp_Type(GARRERIAMain, DataSet, TableName);
            else
                DataObject = new Hr_Time_Tmp_Type(GARRERIAMain);
        }

        public override void BindGrid()
        {
            // The grid is created over the data object's DataSet, DataTable and TableName, and all
            // columns are added before BindData is called.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Utils.Get_Name(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Utils.Get_Name(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Utils.Get_Name(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Utils.Get_Name(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Utils.Get_Name(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Utils.Get_Name(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)));

            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form receives this list as its owner together with the row id, the isnew
            // flag and the current Condition.
            frmDataEditDetail = new FrmHr_Time_Tmp_Type_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // Editor type lookup is handed off entirely to Common.GetTypeDic, keyed by table name.
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void LayoutGrid()
        {
            // The base layout runs first so the visible indexes set below are not overwritten by
            // it.
            base.LayoutGrid();
            grid.ViewGrid.Columns[Utils.Get_Name(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)].VisibleIndex = 0;
            grid.ViewGrid.Columns[Utils.Get_Name(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)].VisibleIndex = 1;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components stays null unless the designer adds container components, so the
                // check avoids a null call.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(900, 25);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(900, 517);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(517, 900);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 517);
            this.palBottom.Size = new System.Drawing.Size(900, 25);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(325, 4);
            this.palRight.Size = new System.Drawing.Size(0, 513);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(325, 0);
            this.splitRight.Size = new System.Drawing.Size(3, 517);
            // 
            // FrmHr_Time_Tmp_Type_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(900, 542);
            this.Name = "FrmHr_Time_Tmp_Type_List";
            this.Text = "FrmHr_Time_Tmp_Type_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
