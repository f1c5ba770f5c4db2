/*
 * Code-behind for the employee form that keeps the bound employee record in step with its lookup
 * controls and photo box. When a prefix lookup control reports a changed value, pending edits are
 * committed to employeeManager's dataset and a localized table is reloaded into that dataset,
 * filtered by the chosen ID. UpdateInfo refreshes the header and, when a candidate ID is present,
 * each lookup control. The photo path loads a picked image, or falls back to the default picture,
 * and stores it as bytes on employeeManager.Hr_Img.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Data.Common;
using System.Web;
using DevExpress.Export;
using Microsoft.Win32;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Systems;

using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee : FrmBase2
    {

        /// <summary>
        /// Hàm xử tự động lưu giá trị từ form vào datarow của Hr_Employee được gán cho employeeManager khi nhập prefix dưới employee code
        /// </summary>
        private void SaveEmployeeDetails(object sender, EventArgs e)
        {
            // Handler for the prefix lookup controls; sender must be a GARRERIANameIDCom that is
            // also a Control, or the casts throw and the error goes to the exception manager.
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                // ProcessMa runs first so that IsChanged reflects the code just entered; if
                // nothing changed, no commit or reload happens.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Pushes values still held in bound editors into the current row of
                    // employeeManager.DataSet, so the reload below works from the committed row.
                    BindingContext[employeeManager.DataSet].EndCurrentEdit();
                    // The control name is upper-cased before it is compared, so the match does not
                    // depend on the casing of the designer name; each block handles one control.
                    if (((Control)sender).Name.ToUpper().Equals(global::Lookups.StringTable.Get(1594876)))
                    {
                        // Any single quote in the entered ID is doubled before the ID is joined
                        // between the two looked-up strings to form the filter argument.
                        DataTable reloadedLookup = GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, global::Lookups.StringTable.Get(136572), global::Lookups.StringTable.Get(23943), global::Lookups.StringTable.Get(446064) + ethnicLookup.txtID.EditValue?.ToString().Replace("'", "''") + global::Lookups.StringTable.Get(6511));
                    }

                    if (((Control)sender).Name.ToUpper().Equals(global::Lookups.StringTable.Get(1594901)))
                    {
                        DataTable reloadedLookup = GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, global::Lookups.StringTable.Get(136485), global::Lookups.StringTable.Get(23943), global::Lookups.StringTable.Get(446095) + costCenterCombo.txtID.EditValue?.ToString().Replace("'", "''") + global::Lookups.StringTable.Get(6511));
                    }

                    if (((Control)sender).Name.ToUpper().Equals(global::Lookups.StringTable.Get(1594949)))
                    {
                        DataTable reloadedLookup = GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, global::Lookups.StringTable.Get(136572), global::Lookups.StringTable.Get(23943), global::Lookups.StringTable.Get(446064) + lookupSupervisor.txtID.EditValue?.ToString().Replace("'", "''") + global::Lookups.StringTable.Get(6511));
                    }

                    if (((Control)sender).Name.ToUpper().Equals(global::Lookups.StringTable.Get(1594984)))
                    {
                        DataTable reloadedLookup = GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, global::Lookups.StringTable.Get(136485), global::Lookups.StringTable.Get(23943), global::Lookups.StringTable.Get(446095) + departmentCombo.txtID.EditValue?.ToString().Replace("'", "''") + global::Lookups.StringTable.Get(6511));
                    }
                }
            }
            catch (GARRERIAException fe)
            {
                // Both exception kinds go to the same manager, so a failed lookup is reported
                // without leaving the handler.
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Resolves the list form type for a table name from the shared UI resolver, while the
        /// edit-detail form below comes from the HR resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        protected override void ShowConfigForm()
        {
            // Opens the transaction configuration list for this form's TranId without blocking,
            // using Show rather than ShowDialog.
            new FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, Globals.IS_TRIAL_VERSION).Show();
        }

        public override void UpdateInfo()
        {
            headerInfoPanel.UpdateInfo();

            // The header is always refreshed, but the lookup controls refresh only for a non-null,
            // non-empty Candidate_ID; for example, "" skips them.
            if (employeeManager.Candidate_ID != null)
            {
                if (employeeManager.Candidate_ID.Length > 0)
                {
                    ethnicLookup.UpdateInfo();
                    costCenterCombo.UpdateInfo();
                    gradeCombo.UpdateInfo();
                    lookupSupervisor.UpdateInfo();
                    departmentCombo.UpdateInfo();
                    bankLookup.UpdateInfo();
                }
            }
        }
        /// <summary>
        /// Supplies no new detail row to the base form.
        /// </summary>
        public override DataRow NewDetail()
        {
            return null;

        }

        private void BrowsePhoto(object sender, EventArgs e)
        {
            // Starts from the default picture, so cancelling the dialog resets the photo and the
            // stored bytes to that picture instead of keeping the old one.
            Image img = global::Lookups.ImageHolder.Picture;

            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "JPEG, PNG (*.JPG;*.PNG) | *.JPG;*.PNG" +
              "|Tất cả (*.*)|*.*";
            // FilterIndex is 1-based, so 2 preselects the "all files" entry rather than the
            // JPEG/PNG one.
            openFileDialog1.FilterIndex = 2;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(openFileDialog1.FileName);
                img = Image.FromFile(openFileDialog1.FileName);
            }

            photoEditor.Image = img;
            // The editor and the record's EMPLOYEE_PHOTO are set from the same Image, so the
            // displayed picture and the stored bytes match.
            employeeManager.Hr_Img.EMPLOYEE_PHOTO = imageToByteArray(img);
        }

        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            ImageConverter converter = new ImageConverter();
            // ImageConverter serializes the image to a byte array; the "as" cast yields null
            // instead of throwing if the result is not a byte[].
            return converter.ConvertTo(imageIn, typeof(byte[])) as byte[];
        }
    }
}
