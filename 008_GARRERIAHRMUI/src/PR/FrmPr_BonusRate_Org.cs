/*
 * An editable list of bonus-rate rows per organization within a date range. The constructor stores
 * the range, then calls LoadData, which creates or reloads the Pr_Bonus_Rate_Org object and copies
 * its List_Organization string. It then configures the grid and loads the layout. BindGrid
 * supplies the column setup, including a lookup column for organization_id. GridTextBoxLookup
 * handles lookups on that column. In multi-organization mode it opens the organization tree only
 * if the user's organization appears in the comma-separated list, and otherwise shows a message.
 * Dictionary form types are resolved through GetTypeDic.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.ShareUI.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_BonusRate_Org : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Field
        Pr_Bonus_Rate_Org _pr_rate = null;
        private System.ComponentModel.IContainer components;
        DateTime day_start = DateTime.Today, day_end = DateTime.Today;
        /// <summary>
        /// Filled only by LoadData from the data object. It stays empty until then, and
        /// GridTextBoxLookup checks the user's organization against it.
        /// </summary>
        string listorganization = string.Empty;
        #endregion

        #region Constructor
        public FrmPr_BonusRate_Org()
        {
            this.InitializeComponent();

        }
        /// <summary>
        /// The range must be stored before LoadData reads it. ShowTextFooter is set before
        /// base.ConfigGrid runs.
        /// </summary>
        public FrmPr_BonusRate_Org(GARRERIAMain ftsmain, DateTime daystart, DateTime dayend)
            : base(ftsmain)
        {
            this.day_start = daystart;
            this.day_end = dayend;

            this.InitializeComponent();

            this.LoadData();
            this.ShowTextFooter = true;
            base.ConfigGrid();

            this.LoadLayout();
        }
        #endregion

        #region Method
        public override void BindGrid()
        {
            int isav = Convert.ToInt32(GARRERIAMain.SystemVars["Approve_Status_Select_Contract"]);

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo("bonus_rate_id"), 1);
            // organization_id becomes a lookup text column. GridTextBoxLookup below handles that
            // field name.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("organization_id"));
            grid.SetTextColumn(DataObject.GetFieldInfo("organization_name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("id_gpay"), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("round"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("day_start"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("day_end"), "", "");
            grid.BindData();
        }

        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Matching upper-cases the field name, so any casing of organization_id matches.
                // Other columns fall through and nothing happens.
                if (ncol.FieldName.ToUpper().Equals("ORGANIZATION_ID"))
                {
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        string violationtypeid = GARRERIAMain.UserInfo.OrganizationID;
                        // Split does not trim, so " 02" would not match "02". For example, with
                        // the list "01,02,05" and user organization "02", the match is at i = 1:
                        // the lookup opens and break leaves i below 3. An empty list splits into
                        // one empty string.
                        string[] ss = listorganization.Split(',');
                        int i;
                        for (i = 0; i < ss.Length; i++)
                        {
                            if (ss[i] == violationtypeid)
                            {

                                // The same two column names, organization_name and id_gpay, are
                                // given as both name arrays to the tree lookup named
                                // "OrganizationUnitsLkp".
                                base.ProcessLookupColumnTree(sendgrid, textbox, "Tree", "OrganizationUnitsLkp", nrow, ncol, new string[] { "organization_name", "id_gpay" }, new string[] { "organization_name", "id_gpay" });
                                break;
                            }

                        }
                        // i reaches ss.Length only when the loop ends without break, meaning the
                        // user's organization was not found.
                        if (i == ss.Length)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("L200128180040"));
                            return;
                        }
                    }
                    else
                    {
                        // In single-organization mode the lookup opens with no membership check.
                        base.ProcessLookupColumnTree(sendgrid, textbox, "Tree", "OrganizationUnitsLkp", nrow, ncol, new string[] { "organization_name", "id_gpay" }, new string[] { "organization_name", "id_gpay" });
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookup go to the shared exception manager and are not
                // rethrown.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void LoadData()
        {
            // The first call creates the data object. Later calls push the current range into it
            // and reload, then copy List_Organization again so the lookup check uses the reloaded
            // value.
            if (_pr_rate == null)
            {
                DataObject = new Pr_Bonus_Rate_Org(GARRERIAMain, day_start, day_end);
                _pr_rate = (Pr_Bonus_Rate_Org)DataObject;
                this.listorganization = _pr_rate.List_Organization;
            }
            else
            {
                _pr_rate.Day_Start = day_start;
                _pr_rate.Day_End = day_end;
                _pr_rate.LoadData();
                this.listorganization = _pr_rate.List_Organization;
            }
        }

        /// <summary>
        /// Both dictionary hooks delegate to GetTypeDic, keyed by table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion
        #region Dispose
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
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmPr_BonusRate_Org
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 365);
            this.Name = "FrmPr_BonusRate_Org";
            this.Text = "FrmPr_BonusRate_Org";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
