/*
 * Shows employee address records in an editable grid beside a tree of CCODE nodes keyed by their
 * CADMINUNIT parent, and lets the user edit old and new administrative-unit codes for birthplace
 * and present address. The constructor loads the data object, binds the tree, configures the grid
 * and focuses the first node, in that order, because each step reads what the previous one set up.
 * A Hr_Employee_Address_New instance is both the form's DataObject and a typed field, so the
 * buttons and lookups work on the same DataTable that the grid shows. Three top buttons run bulk
 * operations on it (creating employees, updating new addresses, and converting free-text addresses
 * to unit ids), then save or reload. Lookup columns chain old codes to new ones, and changing an
 * old code clears the new code that depended on it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;


namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Address_New_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject, set once by the first LoadData call,
        /// so business methods can be called without casting.
        /// </summary>
        private Hr_Employee_Address_New thrm_employee_address;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton cmdCreate_Employee;
        /// <summary>
        /// CCODE of the focused tree node, set in FocusedNodeChanged; an empty string means no node
        /// has been resolved yet.
        /// </summary>
        private string ssel_treelist = "";
        private GARRERIAButton cmdExportExcel;
        private GARRERIAButton cmdImportExcel;

        /// <summary>
        /// Builds the controls only; no data is loaded and neither the tree nor the grid is bound.
        /// </summary>
        public FrmHr_Employee_Address_New_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Address_New_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // The tree's CCODE key and the grid's CCODE and CADMINUNIT fields link a focused node
            // to its grid rows; these must be set before any binding runs.
            ssel_treelist = "";
            RelTreeListIdField = "CCODE";
            RelGridIdField = "CCODE";
            ParentRelGridIdField = "CADMINUNIT";

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Creates DataObject before BindTreeList, ConfigGrid and LoadLayout, which all read
            // DataObject.DataSet.
            LoadData();

            // Do any additional initialization after loading the initcomponent
            ShowTreeList = true;

            // Tree binding comes after ShowTreeList is turned on and before ConfigTreeList and the
            // focus call, so that Nodes[0] exists; an empty V_HR_ALL_EMPLOYEE table leaves no
            // first node to focus.
            BindTreeList();
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
            ConfigTreeList();

            // Set the default focused node;
            TreeList.SetFocusedNode(TreeList.Nodes[0]);

            // Runs last, once data, tree, grid and layout are all in place.
            SetControls();
        }

        /// <summary>
        /// Load du lieu vao ObjectBase
        /// </summary>
        public override void LoadData()
        {
            // On the first call the object is built and cached; later calls reload the same
            // instance, so the DataObject the grid and tree were bound to is kept rather than
            // replaced.
            if (thrm_employee_address == null)
            {
                DataObject = new Hr_Employee_Address_New(GARRERIAMain, false);
                thrm_employee_address = (Hr_Employee_Address_New)DataObject;
            }
            else
            {
                thrm_employee_address.LoadData();
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Runs the base layout first so the read-only settings below are applied after it.
            base.LoadLayout(ftsmain);

            // Key and identity columns stay visible but cannot be edited in the grid; each name
            // must exist as a grid column for its line to succeed.
            Grid.ViewGrid.Columns["CEMPLOYEEID"].OptionsColumn.AllowEdit = false;
            Grid.ViewGrid.Columns["CNAME"].OptionsColumn.AllowEdit = false;
            Grid.ViewGrid.Columns["CCODE"].OptionsColumn.AllowEdit = false;
            Grid.ViewGrid.Columns["CNAMECODE"].OptionsColumn.AllowEdit = false;
            Grid.ViewGrid.Columns["CADMINUNIT"].OptionsColumn.AllowEdit = false;
            Grid.ViewGrid.Columns["ISHOWINTREE"].OptionsColumn.AllowEdit = false;
        }

        public override void BindGrid()
        {
            // The grid has to be created from the DataSet before any column is configured, and
            // BindData comes only after all columns are set.
            Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            //Thong tin CCH nhan vien
            Grid.SetTextColumn(DataObject.GetFieldInfo("CEMPLOYEEID"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CNAME"), true, false);

            //Thong tin fileds dung chung
            Grid.SetTextColumn(DataObject.GetFieldInfo("CCODE"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CNAMECODE"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CADMINUNIT"), true, false);
            // ISHOWINTREE is the one text column here added with false as the second argument,
            // where every other text column passes true.
            Grid.SetTextColumn(DataObject.GetFieldInfo("ISHOWINTREE"), false, false);

            Grid.SetTextColumn(DataObject.GetFieldInfo("CMULTIADDRESS"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CMULTIADDRESS_OLD"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CMULTIADDRESS_NEW"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CPRESENT"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CPRESENT_OLD"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CPRESENT_NEW"), true, false);

            Grid.SetTextColumn(DataObject.GetFieldInfo("CADDRESS"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CADDRESS1"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CADDRESS2"), true, false);

            // Old-address province, district and ward ids show as name-only combos drawn from
            // PROVINCE_PF, DISTRICT_PF and WARD_PF, which must already be in the same DataSet.
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("CPROVINCEID"), DataObject.DataSet.Tables["PROVINCE_PF"], "PF_ADUNIT_CODE", "PF_ADUNIT_NAME", ComboComType.NameOnly, true);
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("CDISTRICTID"), DataObject.DataSet.Tables["DISTRICT_PF"], "DF_ADUNIT_CODE", "DF_ADUNIT_NAME", ComboComType.NameOnly, true);
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("CWARDID"), DataObject.DataSet.Tables["WARD_PF"], "WF_ADUNIT_CODE", "WF_ADUNIT_NAME", ComboComType.NameOnly, true);

            Grid.SetTextColumn(DataObject.GetFieldInfo("CPRESENT_ADDRESS1"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CPRESENT_ADDRESS2"), true, false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CHOMEADDRESS"), true, false);

            // Present-address unit ids reuse the same three lookup tables and code/name column
            // pairs as the old-address combos above.
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("CPRESENT_PROVINCEID"), DataObject.DataSet.Tables["PROVINCE_PF"], "PF_ADUNIT_CODE", "PF_ADUNIT_NAME", ComboComType.NameOnly, true);
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("CPRESENT_DISTRICTID"), DataObject.DataSet.Tables["DISTRICT_PF"], "DF_ADUNIT_CODE", "DF_ADUNIT_NAME", ComboComType.NameOnly, true);
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("CPRESENT_WARDID"), DataObject.DataSet.Tables["WARD_PF"], "WF_ADUNIT_CODE", "WF_ADUNIT_NAME", ComboComType.NameOnly, true);

            Grid.SetTextColumn(DataObject.GetFieldInfo("CPASSNO"), true, false);


            // Cac truong lien quan den Dia chi
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("CPRESENTID"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CPRESENTADDRESS"), true, false);

            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("CHASHID"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CHOKHAU"), true, false);

            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("CBIRTHPLACEID"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CBIRTHPLACE"), true, false);

            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("CBIRTHPLACE_NEWID"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("CBIRTHPLACE_CODE"), true, false);

            Grid.BindData();
        }

        public override void BindTreeList()
        {
            // The tree is built from V_HR_ALL_EMPLOYEE, with CCODE as each node's key and
            // CADMINUNIT as its parent key, matching RelTreeListIdField and ParentRelGridIdField.
            TreeList.CreateTreeList(DataObject.DataSet.Tables["V_HR_ALL_EMPLOYEE"], "CCODE", "CADMINUNIT");

            TreeList.SetTextColumn(DataObject.GetFieldInfo("CCODE"), true);
            // CADMINUNIT is needed for the hierarchy but is added with false, unlike the CCODE and
            // CNAMECODE columns.
            TreeList.SetTextColumn(DataObject.GetFieldInfo("CADMINUNIT"), false);
            TreeList.SetTextColumn(DataObject.GetFieldInfo("CNAMECODE"), true);

            TreeList.BindData();
        }


        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Cleared before the base call, so if the base call or the row cast throws, the
                // field is left empty rather than holding the previous node's code.
                ssel_treelist = "";

                base.FocusedNodeChanged(node);
                // Reads the focused node's data row and takes its CCODE through
                // RelTreeListIdField.
                ssel_treelist = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();

                // Sizes the row indicator to the grid's current row count, which may have changed
                // when the base call handled the new node.
                Grid.SetIndicatorWidth(Grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list forms are resolved by the shared helper, while edit-detail forms
            // below come from the HRM-specific helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void cmdCreate_Employee_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait dialog is hidden in finally, so it closes whether the call succeeds,
                // fails or throws.
                GARRERIAMain.WaitDialogShow("Message", "", 100, 200);
                // The result is shown only as a message; nothing here saves or reloads the grid.
                if (thrm_employee_address.CreateEmployee_Address_New())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("xulykhonggapbien", "Xử lý thành công."));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("xulythatbaibiendoi", "Xử lý thất bại biến đổi."));
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }

        private void cmdExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow("Message", "", 100, 200);
                // The whole grid table is passed to the static update; only when it returns true
                // are the changes written back with UpdateData, and on false nothing is saved.
                if (Hr_Employee_Address_New.UpdateAddress_New(GARRERIAMain, DataObject.DataTable))
                {
                    DataObject.UpdateData();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("xulykhonggapbien", "Xử lý thành công."));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("xulythatbaibiendoi", "Xử lý thất bại biến đổi."));
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }

        }

        /// <summary>
        /// Attached to cmdImportExcel's Click; for each row, converts the free-text birthplace
        /// (CMULTIADDRESS) and present address (CPRESENT) into unit ids, then saves and reloads.
        /// </summary>
        private void cmdConvertAddress_Click(object sender, EventArgs e)
        {
            GARRERIAMain.WaitDialogShow("Please wait a moment . . .", "", 3000, 2000);
            try
            {
                // Counts handled rows for the progress caption only; a row whose processing throws
                // is not counted.
                int nSTT = 0;
                foreach (DataRow dr in DataObject.DataTable.Rows)
                {
                    try
                    {
                        GARRERIAMain.WaitDialogSetCaption("Processing... " + nSTT.ToString());

                        if (dr["CMULTIADDRESS"] != null)
                        {
                            if (dr["CMULTIADDRESS"] != DBNull.Value)
                            {
                                // Text shorter than 3 characters after trimming is not converted;
                                // for example "HN" is skipped and processing moves on to the
                                // present address.
                                if (dr["CMULTIADDRESS"].ToString().Trim().Length >= 3)
                                {
                                    // Only converts when both the old and new birthplace ids are
                                    // empty; if either is filled, the continue below skips the
                                    // whole row, so its present address is not converted either.
                                    if (string.IsNullOrEmpty(dr["CBIRTHPLACE_NEWID"].ToString().Trim()) && string.IsNullOrEmpty(dr["CBIRTHPLACEID"].ToString().Trim()))
                                    {
                                        string sValue = dr["CMULTIADDRESS"].ToString().Trim();
                                        Hr_Employee_Address_New.ConvertAddressToId_NEW(GARRERIAMain, dr, "CBIRTHPLACEID", sValue);
                                    }
                                    else
                                    {
                                        nSTT = nSTT + 1;
                                        continue;
                                    }
                                }
                            }
                        }

                        if (dr["CPRESENT"] != null)
                        {
                            if (dr["CPRESENT"] != DBNull.Value)
                            {
                                if (dr["CPRESENT"].ToString().Trim().Length >= 3)
                                {
                                    // Present address is converted into CPRESENTID only when both
                                    // CHASHID and CPRESENTID are empty.
                                    if (string.IsNullOrEmpty(dr["CHASHID"].ToString().Trim()) && string.IsNullOrEmpty(dr["CPRESENTID"].ToString().Trim()))
                                    {
                                        string sValue = dr["CPRESENT"].ToString().Trim();
                                        Hr_Employee_Address_New.ConvertAddressToId_NEW(GARRERIAMain, dr, "CPRESENTID", sValue);
                                    }
                                    else
                                    {
                                        nSTT = nSTT + 1;
                                        continue;
                                    }
                                }
                            }
                        }

                        nSTT = nSTT + 1;

                    }
                    catch (Exception)
                    {

                    }
                }

                GARRERIAMain.WaitDialogSetCaption("Updating . . . ");

                // All converted rows are saved together in one call after the loop.
                DataObject.UpdateData();
                GARRERIAMain.WaitDialogHide();

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
                // Reloads the data object after the attempt, whether saving succeeded or not.
                LoadData();
            }

        }

        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Upper-casing the field name makes the branch comparisons below case-insensitive.
                string scolname = ncol.FieldName.ToUpper();

                if (scolname == "CBIRTHPLACEID")
                {
                    bool done = ProcessLookupColumn(sendgrid,
                        textbox,
                        "CAT_ADMINISTRATIVE_UNIT",
                        "CADMINUNIT_CODE",
                        nrow,
                        ncol,
                        new string[] { "CBIRTHPLACE" },
                        new string[] { "CBIRTHPLACE" });
                    // A new birthplace code depends on the old one, so both new-code columns are
                    // cleared whenever the old birthplace id is looked up again.
                    Grid.SetValue(nrow, "CBIRTHPLACE_NEWID", "");
                    Grid.SetValue(nrow, "CBIRTHPLACE_CODE", "");
                }
                else if (scolname == "CBIRTHPLACE_NEWID")
                {
                    // The new-code lookup runs only once an old birthplace id is present in the
                    // row.
                    if (Grid.GetValue(nrow, "CBIRTHPLACEID").ToString().Trim() != "")
                    {
                        // Single quotes in the old id are doubled for the filter expression; for
                        // example A'B becomes CADMINUNIT_OLD = 'A''B'.
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "CAT_ADMINISTRATIVE_UNIT_NEW", "CADMINUNIT_PARENT", "CADMINUNIT_OLD = '" + Grid.GetValue(nrow, "CBIRTHPLACEID")?.ToString()?.Replace("'", "''") + "'");
                        bool done = ProcessLookupColumn(sendgrid,
                            textbox,
                            "CAT_ADMINISTRATIVE_UNIT_NEW",
                            "CADMINUNIT_CODE",
                            nrow,
                            ncol,
                            new string[] { "CBIRTHPLACE_CODE" },
                            new string[] { "CBIRTHPLACE_CODE" });
                    }
                }
                else if (scolname == "CPRESENTID")
                {
                    bool done = ProcessLookupColumn(sendgrid,
                        textbox,
                        "CAT_ADMINISTRATIVE_UNIT",
                        "CADMINUNIT_CODE",
                        nrow,
                        ncol,
                        new string[] { "CPRESENTID" },
                        new string[] { "CPRESENTID" });
                    // Changing the present-address id clears CHASHID and CHOKHAU, which derive
                    // from it.
                    Grid.SetValue(nrow, "CHASHID", "");
                    Grid.SetValue(nrow, "CHOKHAU", "");
                }
                else if (scolname == "CHASHID")
                {
                    if (Grid.GetValue(nrow, "CPRESENTID").ToString().Trim() != "")
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "CAT_ADMINISTRATIVE_UNIT_NEW", "CADMINUNIT_PARENT", "CADMINUNIT_OLD = '" + Grid.GetValue(nrow, "CPRESENTID")?.ToString()?.Replace("'", "''") + "'");
                        // Same chaining as the birthplace branch, but CHASHID and CHOKHAU are
                        // passed as the two column arrays, where the birthplace branch passes
                        // CBIRTHPLACE_CODE twice.
                        bool done = ProcessLookupColumn(sendgrid,
                            textbox,
                            "CAT_ADMINISTRATIVE_UNIT_NEW",
                            "CADMINUNIT_CODE",
                            nrow,
                            ncol,
                            new string[] { "CHASHID" },
                            new string[] { "CHOKHAU" });
                    }
                }

            }
            catch (Exception ex)
            {
                // Any lookup error is passed to the exception manager instead of escaping the
                // grid's edit event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Address_New_EditList));
            cmdCreate_Employee = new GARRERIAButton();
            cmdExportExcel = new GARRERIAButton();
            cmdImportExcel = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupTop).BeginInit();
            groupTop.SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Location = new System.Drawing.Point(4, 68);
            groupGrid.Margin = new System.Windows.Forms.Padding(4);
            groupGrid.Size = new System.Drawing.Size(1057, 515);
            // 
            // groupBox
            // 
            groupBox.Margin = new System.Windows.Forms.Padding(4);
            groupBox.Size = new System.Drawing.Size(218, 583);
            // 
            // split
            // 
            split.Margin = new System.Windows.Forms.Padding(4);
            split.Size = new System.Drawing.Size(219, 586);
            // 
            // groupTop
            // 
            groupTop.Controls.Add(cmdImportExcel);
            groupTop.Controls.Add(cmdExportExcel);
            groupTop.Controls.Add(cmdCreate_Employee);
            groupTop.Margin = new System.Windows.Forms.Padding(4);
            groupTop.Size = new System.Drawing.Size(1065, 57);
            // 
            // cmdCreate_Employee
            // 
            cmdCreate_Employee.HelpText = "";
            cmdCreate_Employee.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("cmdCreate_Employee.ImageOptions.Image");
            cmdCreate_Employee.Location = new System.Drawing.Point(358, 12);
            cmdCreate_Employee.Name = "cmdCreate_Employee";
            cmdCreate_Employee.Size = new System.Drawing.Size(102, 35);
            cmdCreate_Employee.TabIndex = 1;
            cmdCreate_Employee.Text = "Create Emp.";
            cmdCreate_Employee.ToolTip = "Create employee from employee address new";
            cmdCreate_Employee.Click += new System.EventHandler(cmdCreate_Employee_Click);
            // 
            // cmdExportExcel
            // 
            cmdExportExcel.HelpText = "";
            cmdExportExcel.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("cmdExportExcel.ImageOptions.Image");
            cmdExportExcel.Location = new System.Drawing.Point(467, 12);
            cmdExportExcel.Name = "cmdExportExcel";
            cmdExportExcel.Size = new System.Drawing.Size(110, 35);
            cmdExportExcel.TabIndex = 2;
            cmdExportExcel.Text = "Export Excel";
            cmdExportExcel.Click += new System.EventHandler(cmdExportExcel_Click);
            // 
            // cmdImportExcel
            // 
            cmdImportExcel.HelpText = "";
            cmdImportExcel.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("cmdImportExcel.ImageOptions.Image");
            cmdImportExcel.Location = new System.Drawing.Point(583, 12);
            cmdImportExcel.Name = "cmdImportExcel";
            cmdImportExcel.Size = new System.Drawing.Size(110, 35);
            cmdImportExcel.TabIndex = 3;
            cmdImportExcel.Text = "Import Excel";
            cmdImportExcel.Click += new System.EventHandler(cmdConvertAddress_Click);
            // 
            // FrmHr_Employee_Address_New_EditList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1065, 583);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FrmHr_Employee_Address_New_EditList";
            Text = "Employee Address New EditList";
            ((System.ComponentModel.ISupportInitialize)groupGrid).EndInit();
            groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupTop).EndInit();
            groupTop.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, while the base Dispose always
            // runs.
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
