namespace GARRERIA.ShareUI.HRM
{
    #region << using list >>

    using Base.Classes;
    using Base.Controls;
    using Base.Systems;
    using DevExpress.XtraGrid.Columns;
    using GARRERIA.ShareBusiness.HR;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// List form for education levels. Each row shows code, name, description, sort order and
    /// status, and add or edit opens FrmDm_Education_EditDetail.
    /// </summary>
    public class FrmDm_Education_List : GARRERIA.Base.Forms.FrmDataList
    {
        private IContainer components;

        #region << Form Controls >>

        #endregion

        public FrmDm_Education_List()
        {
            InitializeComponent();
        }

        #region << Form List Constructor >>

        /// <summary>
        /// This constructor never assigns DataObject, but BindGrid reads it, so it must already be
        /// set when BindGrid runs. The grid is bound before ConfigGrid and LoadLayout act on it.
        /// </summary>
        public FrmDm_Education_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_EDUCATION")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.LoadLayout();
        }
        #endregion

        #region << Load data >>
        public override void LoadData()
        {
            // In View mode the business object is built on this form's own DataSet and TableName.
            // In every other mode it is built from GARRERIAMain alone.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                DataObject = new Dm_Education(GARRERIAMain, this.DataSet, TableName);
            }
            else
            {
                DataObject = new Dm_Education(GARRERIAMain);
            }
        }
        #endregion

        #region << Grid Controls >>

        /// <summary>
        /// Tạo cấu trúc grid và thêm event cho list form nếu cần thiết
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Education.FieldName.educode), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Education.FieldName.eduname), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Education.FieldName.edudescription), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Education.FieldName.edusortorder), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Dm_Education.FieldName.edustatus));
            grid.BindData();
        }
        #endregion

        #region << Grid event >>
        /// <summary>
        /// Tạo cấu trúc Add/Edit cho Detail Form
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form is always opened with SaveandClose set to true, and it receives this
            // list's Condition unchanged.
            frmDataEditDetail = new FrmDm_Education_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        #endregion

        #region << Form Event >>
        /// <summary>
        /// Lấy Type của Form Add/Edit cho Detail Form, phục vụ chức năng mở tab bên EDS
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

        #region << Layout controls >>

        /// <summary>
        /// Cài đặt Header của grid và hiển thị, vị trí cột
        /// </summary>
        protected override void LayoutGrid()
        {
            // The base layout runs first so that these positions are applied after it. The column
            // lookups use field names, and both fields are bound in BindGrid.
            base.LayoutGrid();
            grid.ViewGrid.Columns[Dm_Education.FieldName.educode].VisibleIndex = 0;
            grid.ViewGrid.Columns[Dm_Education.FieldName.eduname].VisibleIndex = 1;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion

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


        #region " Windows Form Designer generated code "
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        #endregion


        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.SuspendLayout();

            this.palMain.Size = new System.Drawing.Size(882, 486);

            this.split.Size = new System.Drawing.Size(882, 452);



            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 456);
            this.Name = "FrmDm_Education_List";
            this.Text = " DM học vấn";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.ResumeLayout(false);
        }
    }


}
