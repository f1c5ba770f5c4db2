/*
 * Lists SMS templates and opens their detail form. LoadData builds the data object over the form's
 * DataSet in SELECT mode, and on its own otherwise. BindGrid sets the active, name, ID, user and
 * content columns. It also sets two combo columns whose choices come from the notification-type
 * and template-type lists. Both constructors call BindGrid, ConfigGrid, ConfigAction and
 * LoadLayout in that order, with "Dm_TemplateSMS" as the base table name. GetfrmDataEditDetail
 * opens FrmDm_TemplateSMS_EditDetail with saveAndclose true and the list's Condition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using System.Data;
using DevExpress.XtraEditors;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.POS;
namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_TemplateSMS_List : FrmDataList
    {
        private IContainer components;

        public FrmDm_TemplateSMS_List()
        {
            InitializeComponent();
        }
        public FrmDm_TemplateSMS_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_TemplateSMS")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public FrmDm_TemplateSMS_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Dm_TemplateSMS", condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
      
        public override void LoadData()
        {
            // In SELECT mode the rows come from the DataSet the form holds, so a lookup shows that
            // set rather than a fresh one.
            if (Mode == ListMode.SELECT) DataObject = new Dm_TemplateSMS(GARRERIAMain, DataSet);
            else DataObject = new Dm_TemplateSMS(GARRERIAMain);
        }

        public override void BindGrid()
        {
            // Creates the grid with the form's TableName rather than DataObject.TableName.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TEMPLATE_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TEMPLATE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            // Both combo columns fetch their lookup lists through GARRERIAMain each time the grid
            // is bound.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("NOTIFICATIONS_TYPE"), Pos_Notifications_Type.GetPos_Notifications_TypeList(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TEMPLATE_SMS_ID"), TemplateSms_Type.GetTemplateSms_TypeList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTENT"), false);
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes true for saveAndclose, unlike the membership class list, which passes false.
            frmDataEditDetail = new FrmDm_TemplateSMS_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        /// <summary>
        /// Resolves the edit-list form type for a table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets fixed sizes: a 699 by 515 client area, with palMain 699 by 389 and a split 5 pixels
        /// wide.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((ISupportInitialize)palBottom).BeginInit();
            ((ISupportInitialize)palRight).BeginInit();
            SuspendLayout();
            palMain.Appearance.BackColor = SystemColors.Control;
            palMain.Appearance.Options.UseBackColor = true;
            palMain.Size = new Size(699, 389);
            split.Size = new Size(5, 389);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(699, 515);
            Name = "FrmDm_TemplateSMS_List";
            Text = "Danh mục Template";
            ((ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ((ISupportInitialize)palBottom).EndInit();
            ((ISupportInitialize)palRight).EndInit();
            ResumeLayout(false);
        }
    }
}
