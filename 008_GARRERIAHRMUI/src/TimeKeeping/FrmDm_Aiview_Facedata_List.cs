/*
 * Shows stored face-recognition records in a grid and lets the user check, upload or remove face
 * data on one or more attendance devices. The constructor creates the controls, builds the grid
 * and binds the employee picker and device checklist. The grid shows each row's face as an image,
 * decoded from the row's userInfo text. The three bottom buttons read the checklist's
 * comma-separated EditValue, one entry per selected device. They pass it either whole or split per
 * device to the typed data object, or to an AiViewSDK instance, which does the device work.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Linq;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV;
using System.Data;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using System.IO;
using System.Drawing.Imaging;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using Image = System.Drawing.Image;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmDm_Aiview_Facedata_List : FrmDataList
    {
        public FrmDm_Aiview_Facedata_List(GARRERIAMain ftsmain) : base(ftsmain, GARRERIALiteral.Dm_Aiview_Facedata)
        {
            // InitializeComponent must run first because BindingValue and the button handlers use
            // the controls it creates; BindGrid reads DataObject, so it must already be set when
            // the constructor reaches that call.
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            LoadLayout();

            BindingValue();
        }
        /// <summary>
        /// Typed alias of DataObject, assigned only in the non-Lookup branch of LoadData; in Lookup
        /// mode it stays null, and the check and upload handlers call through it.
        /// </summary>
        Dm_Aiview_Facedata _Dm_Aiview_Facedata;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnUpFaceOnDevice;
        private GARRERIAButton btnCheckExistsUserOnDevice;
        private GARRERIACheckListCom cglookUpEditDeviceName;
        private GARRERIANameIDCom txtEmployeeCode;
        private GARRERIAButton btnDeleteFaceOnDevice;

        public override void LoadData()
        {
            // In Lookup mode the data object works on the caller's DataSet and TableName instead
            // of creating its own.
            if (Mode == GARRERIAApp.FormMode.Lookup)
            {
                this.DataObject = new Dm_Aiview_Facedata(GARRERIAMain, this.DataSet, this.TableName);
            }
            else
            {
                this.DataObject = new Dm_Aiview_Facedata(GARRERIAMain);
                _Dm_Aiview_Facedata = (Dm_Aiview_Facedata)DataObject;
            }

        }
        private void BindingValue()
        {
            // Binds the employee picker to the Hr_Employees table inside the data object's
            // DataSet; the handlers later read the chosen code from txtID.EditValue.
            txtEmployeeCode.Set(GARRERIAMain, this.DataObject.DataSet, TableName.Hr_Employees, true);

            // The device checklist lists rows of the device table by DeviceName and stores the
            // kataIPAddress values of the checked rows; the handlers split that combined value on
            // commas to reach each device.
            cglookUpEditDeviceName.Set(GARRERIAMain, this.DataObject.DataSet, Dm_Aiview_SetDevice.TableName, Dm_Aiview_Facedata.DeviceName, Dm_Aiview_SetDevice.kataIPAddress);
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Aiview_Facedata.name), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Aiview_Facedata.EmployeeID), false, false);
            // userInfo is read by field name as a string; it carries the base64 image text that
            // View_CustomUnboundColumnData decodes into the picture column.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("userInfo"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Aiview_Facedata.DeviceName), false, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Dm_Aiview_Facedata.dateUpd), "", "");
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Aiview_Facedata.isActive));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Aiview_Facedata.userName), false, false);

            // An unbound column has no data field, so the grid asks View_CustomUnboundColumnData
            // for each cell; the picture editor stretches the image to an 80-pixel height.
            GridColumn colImage = this.grid.ViewGrid.Columns.AddVisible("FaceDataImage");
            RepositoryItemPictureEdit repositoryItemPictureEdit = new RepositoryItemPictureEdit();
            repositoryItemPictureEdit.SizeMode = PictureSizeMode.Stretch;
            repositoryItemPictureEdit.CustomHeight = 80;
            colImage.ColumnEdit = repositoryItemPictureEdit;
            colImage.UnboundType = DevExpress.Data.UnboundColumnType.Object;

            // The handler is attached before BindData so the first render already has images.
            this.grid.ViewGrid.CustomUnboundColumnData += this.View_CustomUnboundColumnData;

            this.grid.BindData();
            // Row height matches the picture editor's CustomHeight of 80, so each face fills its
            // row.
            this.grid.ViewGrid.RowHeight = 80;

        }
        private void View_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Only the unbound image column is filled here; all other columns come from the data
            // table.
            if (Equals(e.Column.FieldName, "FaceDataImage"))
            {
                // Negative row handles are not data rows, so there is no userInfo cell to read.
                if (e.RowHandle >= 0)
                {
                    // Appending "" turns a null or DBNull cell into text. Only the leading
                    // JSON-and-data-URI prefix is removed, so a value starting with {"image":
                    // "data:image/jpg;base64,AAA... passes on from AAA...
                    string encodString = ((this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "userInfo")) + "").Replace("{\"image\": \"data:image/jpg;base64,", "");
                    // Blank text leaves e.Value unset, so the cell shows no image.
                    if (!string.IsNullOrEmpty(encodString.Trim()))
                    {
                        e.Value = ImageUtil.ImageFromBase64(encodString);
                    }
                }
            }
        }

        /// <summary>
        /// Left empty, so no detail edit form opens from this list.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        private void btnCheckExistsUserOnDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // ToString on a null EditValue throws; the catch below reports it.
                _Dm_Aiview_Facedata.EmployeeID = txtEmployeeCode.txtID.EditValue.ToString();
                // Splits on commas and spaces, drops empty pieces and rejoins with commas, so "a,
                // b," becomes "a,b" before the data object loads with these filters.
                _Dm_Aiview_Facedata.DeviceID = string.Join(",", cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Split(new char[] { ',', ' ' }).Where(t => !string.IsNullOrEmpty(t.Trim())));

                _Dm_Aiview_Facedata.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void btnUpFaceOnDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // A null selection becomes an empty string, so the check below shows the
                // select-device notice instead of throwing.
                string _deviceID = cglookUpEditDeviceName.PopupEdit.EditValue?.ToString() ?? "";
                if (GARRERIAUtils.CheckString.IsNullOrEmpty(_deviceID))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.noti, LanguageKeys.Selectdevice));
                    return;
                }

                // The dialog chooses the upload mode: files for the employee picked in
                // txtEmployeeCode, or one person per file name, keyed by employee code or identity
                // number.
                using (FrmSelectUploadTypeAiFace fRom = new FrmSelectUploadTypeAiFace(GARRERIAMain))
                {
                    var fRomReuslt = fRom.ShowDialog();
                    if (fRom.DialogResult == DialogResult.OK)
                    {
                        // Only employee mode needs the picker filled; the file-name modes just
                        // show a note on how files must be named.
                        if (fRom.IsBySelectedEmployee)
                        {
                            if (GARRERIAUtils.CheckString.IsNullOrEmpty(this.txtEmployeeCode.txtID.EditValue.ToString()))
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.noti, LanguageKeys.PleaseSelectEmployee));
                                txtEmployeeCode.Focus();
                                return;
                            }
                        }
                        else if (fRom.IsBySelectedImageFileName)
                        {
                            if (fRom.IsFileNameEmployeeID)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.noti, LanguageKeys.NoteUploadByEmployeeCode));
                            }
                            else if (fRom.IsFileNameIdentityID)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.noti, LanguageKeys.NoteUploadByIDCode));
                            }
                        }

                        OpenFileDialog dialog = new OpenFileDialog();
                        // Multiselect is true, so FileNames can hold several paths, and the loops
                        // here handle each of them.
                        dialog.Multiselect = true;

                        // Builds one filter entry per installed image encoder. For a GDI+ codec
                        // named "Built-in BMP Codec", Substring(8) leaves " BMP Codec", which
                        // becomes "BMP Files" after the replace and trim. The entry is then "BMP
                        // Files (*.BMP;...)|*.BMP;...".
                        var encodeProps = ImageCodecInfo.GetImageEncoders();
                        var separator = string.Empty;

                        foreach (var ep in encodeProps)
                        {
                            var ei = ep.CodecName.Substring(8).Replace("Codec", "Files").Trim();

                            dialog.Filter = String.Format("{0}{1}{2} ({3})|{3}",
                                dialog.Filter, separator, ei, ep.FilenameExtension);

                            // The first entry gets no leading separator; every later one is joined
                            // with "|".
                            separator = "|";
                        }
                        // Adds a last entry matching *.* so files of any extension can be picked.
                        dialog.Filter = string.Format("{0}{1}{2} ({3})|{3}", dialog.Filter, separator, "Tất cả ảnh", "*.*");
                        dialog.DefaultExt = "png";

                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (fRom.IsBySelectedEmployee)
                            {
                                // Every chosen file is downscaled with 720 as the limit and
                                // encoded into one JSON base64 list, and that single list is
                                // uploaded for the picked employee.
                                List<Image> resizeFaceDataList = new List<Image>();
                                foreach (var file in dialog.FileNames)
                                {
                                    var resizeImg = ImageUtil.DownscaleImage(Image.FromFile(file), 720);
                                    resizeFaceDataList.Add(resizeImg);
                                }
                                List<string> faceDataList = ImageUtil.ListImageToJsonBase64Array(resizeFaceDataList);

                                // Removes spaces, splits on commas and counts non-empty entries.
                                // With one device the whole stripped value is passed; otherwise,
                                // as in "a, b" giving "a" and "b", each device gets its own call
                                // with the same face list.
                                if (cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Replace(" ", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Where(t => !string.IsNullOrEmpty(t.Trim())).Count() == 1)
                                {
                                    _Dm_Aiview_Facedata.UploadNewData(faceDataList, txtEmployeeCode.txtID.EditValue.ToString(), cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Replace(" ", ""));
                                }
                                else
                                {
                                    foreach (var _codeIP in cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Replace(" ", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Where(t => !string.IsNullOrEmpty(t.Trim())))
                                    {
                                        _Dm_Aiview_Facedata.UploadNewData(faceDataList, txtEmployeeCode.txtID.EditValue.ToString(), _codeIP);
                                    }
                                }

                            }
                            else if (fRom.IsBySelectedImageFileName)
                            {
                                List<Image> resizeFaceDataList = new List<Image>();

                                if (fRom.IsFileNameEmployeeID)
                                {
                                    // The key is the file name up to its first dot, so "E01.1.jpg"
                                    // and "E01.2.jpg" both give "E01". Distinct makes one upload
                                    // per person, carrying all of that person's files.
                                    var empCodeList = dialog.FileNames.Select(t => new FileInfo(t).Name.Split('.')[0]).Distinct().ToList();
                                    List<string> emplocode_not = new List<string>();

                                    var isExistEmployeeID = _Dm_Aiview_Facedata.CheckExistEmployeeID(empCodeList, out emplocode_not);
                                    // Unknown codes are shown and copied to the clipboard, and the
                                    // loop below still runs over every code in empCodeList.
                                    if (emplocode_not.Count > 0)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.error, LanguageKeys.EmployeeCodeNotExist), string.Join(",", emplocode_not)));
                                        Clipboard.SetText(string.Join(",", emplocode_not));
                                    }

                                    foreach (var _empcode in empCodeList)
                                    {
                                        // The list is reused across codes, so it is cleared to
                                        // keep one person's images out of the next upload.
                                        resizeFaceDataList.Clear();
                                        foreach (var file in dialog.FileNames.Where(t => new FileInfo(t).Name.Split('.')[0].Equals(_empcode)))
                                        {
                                            var resizeImg = ImageUtil.DownscaleImage(Image.FromFile(file), 720);
                                            resizeFaceDataList.Add(resizeImg);
                                        }
                                        List<string> faceDataList = ImageUtil.ListImageToJsonBase64Array(resizeFaceDataList);

                                        if (cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Replace(" ", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Where(t => !string.IsNullOrEmpty(t.Trim())).Count() == 1)
                                        {
                                            _Dm_Aiview_Facedata.UploadNewData(faceDataList, _empcode, cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Replace(" ", ""));
                                        }
                                        else
                                        {
                                            foreach (var _codeIP in cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Replace(" ", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Where(t => !string.IsNullOrEmpty(t.Trim())))
                                            {
                                                _Dm_Aiview_Facedata.UploadNewData(faceDataList, _empcode, _codeIP);
                                            }
                                        }
                                    }
                                }
                                else if (fRom.IsFileNameIdentityID)
                                {
                                    // Same grouping as the employee-code branch, but names are
                                    // identity numbers, checked with CheckExistIdentity and sent
                                    // through UploadNewDataIdentity.
                                    var idCodeList = dialog.FileNames.Select(t => new FileInfo(t).Name.Split('.')[0]).Distinct().ToList();
                                    List<string> idcode_not = new List<string>();

                                    var isExistIdentity = _Dm_Aiview_Facedata.CheckExistIdentity(idCodeList, out idcode_not);
                                    if (idcode_not.Count > 0)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.error, LanguageKeys.IDNumberNotExist), string.Join(",", idcode_not)));
                                        Clipboard.SetText(string.Join(",", idcode_not));
                                    }

                                    foreach (var _idcode in idCodeList)
                                    {
                                        resizeFaceDataList.Clear();
                                        foreach (var file in dialog.FileNames.Where(t => new FileInfo(t).Name.Split('.')[0].Equals(_idcode)))
                                        {
                                            var resizeImg = ImageUtil.DownscaleImage(Image.FromFile(file), 720);
                                            resizeFaceDataList.Add(resizeImg);
                                        }
                                        List<string> faceDataList = ImageUtil.ListImageToJsonBase64Array(resizeFaceDataList);

                                        if (cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Replace(" ", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Where(t => !string.IsNullOrEmpty(t.Trim())).Count() == 1)
                                        {
                                            _Dm_Aiview_Facedata.UploadNewDataIdentity(faceDataList, _idcode, cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Replace(" ", ""));
                                        }
                                        else
                                        {
                                            foreach (var _codeIP in cglookUpEditDeviceName.PopupEdit.EditValue.ToString().Replace(" ", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Where(t => !string.IsNullOrEmpty(t.Trim())))
                                            {
                                                _Dm_Aiview_Facedata.UploadNewDataIdentity(faceDataList, _idcode, _codeIP);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Raised by the employee picker's Lookup event, so sender is that picker control.
        /// </summary>
        private void btnLookup_Click(object sender, EventArgs e)
        {
            try
            {
                (sender as GARRERIANameIDCom).ProcessLookup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void btnDeleteFaceOnDevice_Click(object sender, EventArgs e)
        {
            try
            {
                string _deviceID = cglookUpEditDeviceName.PopupEdit.EditValue?.ToString() ?? "";
                if (GARRERIAUtils.CheckString.IsNullOrEmpty(_deviceID))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.noti, LanguageKeys.Selectdevice));
                    return;
                }

                // The SDK gets the raw, unsplit checklist value; how several devices in it are
                // handled lies inside AiViewSDK.
                AiViewSDK _AiViewSDK = new AiViewSDK(GARRERIAMain, cglookUpEditDeviceName.PopupEdit.EditValue?.ToString(), false);
                // Works per distinct EmployeeID among the rows now loaded in the grid's table, not
                // per selected employee.
                var listEmp = this.DataObject.DataTable.AsEnumerable().Select(t => t["EmployeeID"].ToString()).Distinct().ToList();
                // The wait dialog stays up for the whole loop; its caption shows the employee
                // being processed.
                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.noti, LanguageKeys.ProcessingDeleteInformation), "", 0, 0);
                List<string> listResult = new List<string>();
                foreach (var _itemEmp in listEmp)
                {
                    GARRERIAMain.WaitDialogSetCaption(_itemEmp);
                    // Doubling single quotes keeps the filter expression valid: an ID of O'N
                    // becomes 'O''N'.
                    var result_rows = this.DataObject.DataTable.Select("EmployeeID = '" + _itemEmp.Replace("'", "''") + "'");
                    if (result_rows != null)
                    {
                        if (result_rows.Count() >= 1)
                        {
                            // Sends the employee ID, the ID prefixed with "99" (ID 123 gives
                            // "99123") and all of that employee's userInfo values. A reply
                            // containing "false" counts as a failure for that employee.
                            if (_AiViewSDK.UploadUserInfo(_itemEmp, "99" + _itemEmp, result_rows.Select(t => t["userInfo"].ToString()).ToList()).Contains("false"))
                            {
                                listResult.Add(_itemEmp);
                            }
                        }
                    }
                }
                // Failures don't stop the loop; they are gathered, then shown and copied to the
                // clipboard together.
                GARRERIAMain.WaitDialogHide();

                if (listResult.Count > 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.error, LanguageKeys.employeeIDNoDeleteData), string.Join(",", listResult)));
                    Clipboard.SetText(string.Join(",", listResult));
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKeys.noti, LanguageKeys.deleteDataSuccess));
                }
            }
            catch (Exception ex)
            {
                // Hides the wait dialog here too, so an exception mid-loop doesn't leave it open.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Frees the designer components container before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the bottom panel hosts the employee picker, device checklist and three
        /// buttons. The event handlers used above are wired here, including the picker's Lookup
        /// event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Aiview_Facedata_List));
            this.txtEmployeeCode = new GARRERIANameIDCom();
            this.cglookUpEditDeviceName = new GARRERIACheckListCom();
            this.btnCheckExistsUserOnDevice = new GARRERIAButton();
            this.btnUpFaceOnDevice = new GARRERIAButton();
            this.btnDeleteFaceOnDevice = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1084, 31);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 31);
            this.palMain.Size = new System.Drawing.Size(1084, 462);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1084, 5);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnDeleteFaceOnDevice);
            this.palBottom.Controls.Add(this.btnUpFaceOnDevice);
            this.palBottom.Controls.Add(this.btnCheckExistsUserOnDevice);
            this.palBottom.Controls.Add(this.cglookUpEditDeviceName);
            this.palBottom.Controls.Add(this.txtEmployeeCode);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 498);
            this.palBottom.Size = new System.Drawing.Size(1084, 63);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1084, 31);
            this.palRight.Size = new System.Drawing.Size(0, 467);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1079, 31);
            this.splitRight.Size = new System.Drawing.Size(5, 467);
            // 
            // txtEmployeeCode
            // 
            this.txtEmployeeCode.DisplayName = "";
            this.txtEmployeeCode.HelpText = "";
            this.txtEmployeeCode.IsChanged = false;
            this.txtEmployeeCode.LabelText = "Employee";
            this.txtEmployeeCode.Location = new System.Drawing.Point(12, 8);
            this.txtEmployeeCode.Name = "txtEmployeeCode";
            this.txtEmployeeCode.Size = new System.Drawing.Size(420, 20);
            this.txtEmployeeCode.TabIndex = 0;
            this.txtEmployeeCode.Text = "Employee";
            this.txtEmployeeCode.TextIDLength = 120;
            this.txtEmployeeCode.TextNameLength = 200;
            this.txtEmployeeCode.Lookup += new LookupEventHandler(this.btnLookup_Click);
            // 
            // cglookUpEditDeviceName
            // 
            this.cglookUpEditDeviceName.LabelText = "Device";
            this.cglookUpEditDeviceName.Location = new System.Drawing.Point(12, 34);
            this.cglookUpEditDeviceName.Name = "cglookUpEditDeviceName";
            this.cglookUpEditDeviceName.Size = new System.Drawing.Size(420, 20);
            this.cglookUpEditDeviceName.TabIndex = 1;
            this.cglookUpEditDeviceName.Text = "Device";
            // 
            // btnCheckExistsUserOnDevice
            // 
            this.btnCheckExistsUserOnDevice.Appearance.Options.UseTextOptions = true;
            this.btnCheckExistsUserOnDevice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCheckExistsUserOnDevice.HelpText = "";
            this.btnCheckExistsUserOnDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckExistsUserOnDevice.Image")));
            this.btnCheckExistsUserOnDevice.Location = new System.Drawing.Point(450, 8);
            this.btnCheckExistsUserOnDevice.Name = "btnCheckExistsUserOnDevice";
            this.btnCheckExistsUserOnDevice.Size = new System.Drawing.Size(130, 46);
            this.btnCheckExistsUserOnDevice.TabIndex = 2;
            this.btnCheckExistsUserOnDevice.Text = "Check";
            this.btnCheckExistsUserOnDevice.Click += new System.EventHandler(this.btnCheckExistsUserOnDevice_Click);
            // 
            // btnUpFaceOnDevice
            // 
            this.btnUpFaceOnDevice.Appearance.Options.UseTextOptions = true;
            this.btnUpFaceOnDevice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnUpFaceOnDevice.HelpText = "";
            this.btnUpFaceOnDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnUpFaceOnDevice.Image")));
            this.btnUpFaceOnDevice.Location = new System.Drawing.Point(586, 8);
            this.btnUpFaceOnDevice.Name = "btnUpFaceOnDevice";
            this.btnUpFaceOnDevice.Size = new System.Drawing.Size(130, 46);
            this.btnUpFaceOnDevice.TabIndex = 3;
            this.btnUpFaceOnDevice.Text = "Upload face data";
            this.btnUpFaceOnDevice.Click += new System.EventHandler(this.btnUpFaceOnDevice_Click);
            // 
            // btnDeleteFaceOnDevice
            // 
            this.btnDeleteFaceOnDevice.Appearance.Options.UseTextOptions = true;
            this.btnDeleteFaceOnDevice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDeleteFaceOnDevice.HelpText = "";
            this.btnDeleteFaceOnDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteFaceOnDevice.Image")));
            this.btnDeleteFaceOnDevice.Location = new System.Drawing.Point(722, 8);
            this.btnDeleteFaceOnDevice.Name = "btnDeleteFaceOnDevice";
            this.btnDeleteFaceOnDevice.Size = new System.Drawing.Size(130, 46);
            this.btnDeleteFaceOnDevice.TabIndex = 4;
            this.btnDeleteFaceOnDevice.Text = "Delete face data";
            this.btnDeleteFaceOnDevice.Click += new System.EventHandler(this.btnDeleteFaceOnDevice_Click);
            // 
            // FrmDm_Aiview_Facedata_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 561);
            this.Name = "FrmDm_Aiview_Facedata_List";
            this.Text = "FrmDm_Aiview_Facedata_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }

    }

}
