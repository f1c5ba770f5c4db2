/*
 * Lists Dm_Interview_Content records in a grid on top of the FrmDataList base. The data-bound
 * constructors hand the table name to the base, then build the grid columns, configure the grid
 * and its actions, and load the layout. LoadData picks the business object and BindGrid maps its
 * fields to columns. GetfrmDataEditDetail supplies the editor that is opened for a row.
 */
using System;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness.HR;

using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    /// <summary>
    /// Dm_Interview_Content_List
    /// </summary>
    public class FrmDm_Interview_Content_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the designer controls; no data object or grid is set up, so a form built
        /// this way shows no data.
        /// </summary>
        public FrmDm_Interview_Content_List()
            : base()
        {
            InitializeComponent();
        }

        public FrmDm_Interview_Content_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Interview_Content")
        {
            InitializeComponent();

            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// The DataSet, condition, value and allowempty flag go to the base, but the table name the
        /// base receives is always Dm_Interview_Content.
        /// </summary>
        public FrmDm_Interview_Content_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Dm_Interview_Content", condition, val, allowempty)
        {
            InitializeComponent();

            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        #region DataControl
        public override void LoadData()
        {
            // In SELECT mode the business object wraps the form's existing DataSet; in any other
            // mode it gets its own.
            if(Mode == GARRERIA.Base.Classes.ListMode.SELECT) base.DataObject = new Dm_Interview_Content(GARRERIAMain, DataSet);
        else base.DataObject = new Dm_Interview_Content(GARRERIAMain);
    }

        public override void BindGrid()
        {
            // BindGrid reads DataObject, so it must already be set. CreateGrid comes first to
            // build the grid over the table, each Set*Column call adds a column from that field's
            // info in the order called, and BindData runs last, once all columns exist.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("INTERVIEW_CONTENT_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_EN"));
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_VN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"));
            grid.BindData();
        }
        #endregion
        #region Action
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Rows open with SaveandClose set to true, and the list's Condition is forwarded to
            // the editor.
            frmDataEditDetail = new FrmDm_Interview_Content_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        #endregion
        #region Dictionary
        public override Type GetFrmDicEditList(string tablename)
        {
            // Maps a lookup table name to its list-editing form type through GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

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
            this.palMain.Size = new System.Drawing.Size(792, 473);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(792, 3);
            // 
            // FrmDm_Interview_Content_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Name = "FrmDm_Interview_Content_List";
            this.Text = "FrmDm_Interview_Content_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }



}
