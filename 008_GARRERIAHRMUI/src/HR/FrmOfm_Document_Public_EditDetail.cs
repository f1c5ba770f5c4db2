/*
 * Edit form for a single public-document record. It creates an Ofm_Document_Public data object,
 * binds sixteen editors to columns of that object's table, and fills six combo boxes with lookup
 * sources. The main constructor sets the new/edit flag and the record ID, runs layout, binding and
 * combo setup in that order, and then either starts a blank row or loads the record by ID.
 * Double-clicking the file button lets the user pick a file and upload it through a document API,
 * FTP or a LAN share, using server settings read from system variables. CheckFormRequire then
 * copies the button's text into one column of every row.
 */
using Resources;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.OfficeManagement;
using GARRERIA.HRMUI.Systems;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{

	public class FrmOfm_Document_Public_EditDetail : FrmDataEditDetail
	{
		#region Khai bao control
		private IContainer components;

		private Label label17;

		private Label label14;

		private Label label15;

		private Label label16;

		private GARRERIACheckCom isImplementCom;

		private Label label5;

		private Label label7;

		private Label label6;

		private GARRERIAComboCom staffComImplement;

		private Label label8;

		private Label label9;

		private Label label11;

		private Label label10;

		private Label label12;

		private GARRERIAComboCom staffIDReserCom;

		private Label label13;

		private GARRERIAComboCom textComSoVB;

		private GARRERIAComboCom textComNgayVB;

		private GARRERIADateCom dateCom;

		private GARRERIADateCom otherDateCom;

		private GARRERIADateCom closeDateCom;

		private GARRERIAComboCom unitComReceive;

		private Label label3;

		private GARRERIAComboCom staffComSend;

		private Label label4;

		private GARRERIAComboCom staffComSerCom;

		private GARRERIACheckCom isMatterCom;

		private GARRERIACheckCom isBookComVB;

		private GARRERIATextCom symbolTextCom;

		private GARRERIATextCom subjectCom;

		private GARRERIATextCom filePathCom;

		private GARRERIAButton btnFile;

		private GARRERIANameIDCom mainAppAttachCom;

		private GARRERIANameIDCom textComAudit;

		private GARRERIANameIDCom textComUnits;

		private GARRERIANameIDCom officeComType;
		#endregion

		#region Khai bao
		// Khai báo đối tượng tương ứng với bảng dữ liệu để thao tác
		public Ofm_Document_Public ofm;

		private string fileName;

		/// <summary>
		/// Generated once per form instance in both constructors, while the FTP upload branch
		/// creates its own GUID for each upload.
		/// </summary>
		private Guid uploadGuid;

		private string lanPath;

		private string lanFolder;

		private string ftpHost;

		private string ftpUser;

		private string ftpPassword;

		private string ftpFolder;

		private DateTime fromDate;

		private DateTime toDate;

		/// <summary>
		/// Selects the FTP branch in BtnFile_DoubleClick; it is read from an integer setting, where
		/// any nonzero value means true.
		/// </summary>
		private bool useFtp;

		/// <summary>
		/// Together with a non-null documentApi, selects the document-API upload branch, which
		/// takes priority over FTP and LAN.
		/// </summary>
		private bool useDocumentApi;

		private bool isUploaded;

		private ArrayList attachedFiles;

		private string attachmentPath;

		#endregion

		#region Khởi tạo

		private MIRORIADocumentAPI documentApi;

		/// <summary>
		/// Parameterless constructor: it initializes fields and builds the controls only, and sets
		/// no mode, ID or data object; it skips layout, binding and loading.
		/// </summary>
		public FrmOfm_Document_Public_EditDetail()
		{
			fileName = string.Empty;
			uploadGuid = Guid.NewGuid();
			lanPath = string.Empty;
			lanFolder = string.Empty;
			ftpHost = string.Empty;
			ftpUser = string.Empty;
			ftpPassword = string.Empty;
			ftpFolder = string.Empty;
			fromDate = DateTime.Today;
			toDate = DateTime.Today;
			useFtp = IntConstants.Get(700052) != 0;
			attachedFiles = new ArrayList();
			attachmentPath = string.Empty;
			InitializeComponent();
		}

		/// <summary>
		/// FlagNew, FrmParent and IdValue are assigned before any layout or data step runs, because
		/// LoadLayout(GARRERIAMain) and UpdateInfo both branch on FlagNew.
		/// </summary>
		public FrmOfm_Document_Public_EditDetail(GARRERIAMain ftsmain, GARRERIAForm frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
		{
			fileName = string.Empty;
			uploadGuid = Guid.NewGuid();
			lanPath = string.Empty;
			lanFolder = string.Empty;
			ftpHost = string.Empty;
			ftpUser = string.Empty;
			ftpPassword = string.Empty;
			ftpFolder = string.Empty;
			fromDate = DateTime.Today;
			toDate = DateTime.Today;
			useFtp = IntConstants.Get(700056) != 0;
			attachedFiles = new ArrayList();
			attachmentPath = string.Empty;
			base.FlagNew = isnew;
			base.FrmParent = frm;
			base.IdValue = id;
			InitializeComponent();
			base.LoadLayout();
			LayoutItems();
			// Controls are bound to the data object's table before the combos are configured, and
			// both steps finish before any row is added or loaded.
			BinControls();
			SetControls();
			if (base.FlagNew)
			{
				//Thêm mới
				base.DataObject.AcceptChanges();
				NewRecord();
				return;
			}
			// Edit mode: the existing record is fetched using the ID passed to the constructor.
			base.DataObject.LoadDataByID(base.IdValue);
		}

		/// <summary>
		/// Folder name used by all three upload branches and returned by getDirectory.
		/// </summary>
		private string GetUploadFolder()
		{
			return StringTable.Get(139024);
		}

		private string GetServerPath()
		{
			// Server settings are read from GARRERIAMain.SystemVars; if the stored value is null,
			// the ToString call throws.
			return GARRERIAMain.SystemVars[StringTable.Get(86603)].ToString();
		}

		private string GetServerUser()
		{
			string serverUser = GARRERIAMain.SystemVars[StringTable.Get(86618)].ToString();
			return Convert.ToString(serverUser);
		}

		private bool GetServerOption()
		{
			// Convert.ToBoolean turns a null setting into false instead of throwing; the result is
			// passed to the FTP upload.
			object serverOption = GARRERIAMain.SystemVars[StringTable.Get(86641)];
			return Convert.ToBoolean(serverOption);
		}

		private string GetServerPassword()
		{
			// The password is stored encrypted and is decrypted on every call before being handed
			// to the FTP and LAN uploaders.
			string encryptedPassword = GARRERIAMain.SystemVars[StringTable.Get(86686)].ToString();
			return Functions.Decrypt(encryptedPassword);
		}

		private string GetServerFolder()
		{
			return GARRERIAMain.SystemVars[StringTable.Get(83137)].ToString();
		}
		#endregion

		#region Get set value
		public string getDirectory()
		{
			return GetUploadFolder();
		}
		#endregion

		#region Bind Control

		public override void BinControls()
		{
			// Each editor's inner control binds the property named by StringTable.Get(535) to a
			// column path made of TableName plus a suffix in the data object's DataSet, so edits
			// flow into the current row. Calling this a second time would bind the same property
			// again, which WinForms rejects.
			Binding textComNgayVBBinding = textComNgayVB.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764533));
			Binding textComSoVBBinding = textComSoVB.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764578));
			Binding staffIDReserComBinding = staffIDReserCom.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1457477));
			Binding staffComImplementBinding = staffComImplement.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764615));
			Binding staffComSerComBinding = staffComSerCom.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(448343));
			Binding staffComSendBinding = staffComSend.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764640));
			Binding unitComReceiveBinding = unitComReceive.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(7938));
			Binding symbolTextComBinding = symbolTextCom.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764675));
			Binding filePathComBinding = filePathCom.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764706));
			Binding closeDateComBinding = closeDateCom.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764753));
			Binding subjectComBinding = subjectCom.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764788));
			Binding otherDateComBinding = otherDateCom.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764823));
			Binding dateComBinding = dateCom.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764872));
			Binding isMatterComBinding = isMatterCom.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(7898));
			Binding isImplementComBinding = isImplementCom.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764915));
			Binding isBookComVBBinding = isBookComVB.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1764940));
		}

		#endregion

		#region Load du lieu
		/// <summary>
		/// Replaces DataObject with a new Ofm_Document_Public; its two boolean options come from
		/// integer settings, where nonzero means true.
		/// </summary>
		public override void LoadData()
		{
			// Khởi tạo đối tượng tương ứng thao tác với bảng dữ liệu
			base.DataObject = new Ofm_Document_Public(base.GARRERIAMain, IntConstants.Get(698880) != 0, IntConstants.Get(698884) != 0);
		}
		#endregion

		#region Layout - giao diện

		/// <summary>
		/// The base layout runs first; then Save-and-Close visibility is taken from one setting for
		/// new records and another for existing ones.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			if (base.FlagNew)
			{
				// Thêm
				toolbar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(698888);
				return;
			}
			// Sửa
			toolbar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(698892);
		}

		#endregion

		#region Su dung ham co ban cua FormDataGrid
		public override void NewRecord()
		{
			// The add-permission check runs before anything in the table is touched.
			CheckSecurityBussiess(DataAction.AddAction);
			// Kiem tra neu da thay doi du lieu thi can luu
			if (this.CheckChanged() != (DialogResult)IntConstants.Get(698896))
			{
				// tao bang rong
				base.DataObject.Clear();
				base.DataObject.AddNew();
				// UpdateInfo runs after AddNew so that it works on the new row.
				this.UpdateInfo();
				this.ConfigAction();
				// FocusControl may be unset, so focus is moved only when it exists.
				if (base.FocusControl != null)
				{
					base.FocusControl.Focus();
				}
			}
		}

		public override void SetControls()
		{
			// Each combo receives a lookup source, the form's DataSet, two column names, a combo
			// type and a flag; DataObject must already exist when this runs.
			staffComSerCom.Set(GARRERIAMain, StringTable.Get(3119), base.DataObject.DataSet, StringTable.Get(3162), StringTable.Get(3199), (ComboComType)IntConstants.Get(698900), IntConstants.Get(698904) != 0);
			staffComImplement.Set(GARRERIAMain, StringTable.Get(1764959), base.DataObject.DataSet, StringTable.Get(1764988), StringTable.Get(1765005), (ComboComType)IntConstants.Get(698908), IntConstants.Get(698912) != 0);
			staffComSend.Set(GARRERIAMain, StringTable.Get(3486), base.DataObject.DataSet, StringTable.Get(3463), StringTable.Get(3509), (ComboComType)IntConstants.Get(698916), IntConstants.Get(698920) != 0);
			unitComReceive.Set(GARRERIAMain, StringTable.Get(1765026), base.DataObject.DataSet, StringTable.Get(4996), StringTable.Get(1110), (ComboComType)IntConstants.Get(698924), IntConstants.Get(698928) != 0);
			textComSoVB.Set(GARRERIAMain, StringTable.Get(1765087), base.DataObject.DataSet, StringTable.Get(3753), StringTable.Get(3744), (ComboComType)IntConstants.Get(698932), IntConstants.Get(698936) != 0);
			staffIDReserCom.Set(GARRERIAMain, StringTable.Get(144162), base.DataObject.DataSet, StringTable.Get(1457762), StringTable.Get(1457795), (ComboComType)IntConstants.Get(698940), IntConstants.Get(698944) != 0);
		}

		/// <summary>
		/// Update thong tin
		/// </summary>
		public override void UpdateInfo()
		{
			base.UpdateInfo();
			// The base refresh runs first; then symbolTextCom is enabled or disabled from separate
			// settings for edit mode and new mode.
			if (!base.FlagNew)
			{
				// sua (cap nhat)
				symbolTextCom.Enabled = (IntConstants.Get(698948) != 0);
				return;
			}
			// Them moi
			symbolTextCom.Enabled = (IntConstants.Get(698952) != 0);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			// Resolves the dictionary edit-form type for a table through the HRM lookup, whereas
			// the list form below uses the shared lookup.
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		#endregion

		#region Event

		private void BtnFile_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// The filter and starting filter index come from resources; nothing happens unless
				// ShowDialog returns the configured result.
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = StringTable.Get(447230);
				openFileDialog.FilterIndex = IntConstants.Get(698956);
				DialogResult dialogResult = openFileDialog.ShowDialog();
				if (dialogResult == (DialogResult)IntConstants.Get(698976))
				{
					// Branch priority is the document API when it is enabled and present, then
					// FTP, otherwise the LAN share. The path returned by the API stays in a local
					// variable.
					if (useDocumentApi && documentApi != null)
					{
						string uploadedPath = string.Empty;
						documentApi.UploadFile(openFileDialog.FileName, this.GetUploadFolder(), out uploadedPath, string.Empty);
					}
					else if (useFtp)
					{
						string storedPath = string.Empty;
						// Builds a local folder from the application path, the current time
						// formatted by a resource pattern, and the upload folder, then creates it;
						// CreateDirectory does nothing if the folder already exists.
						string format = StringTable.Get(447640);
						string pathName = Functions.GetPathName() + StringTable.Get(447663);
						DateTime now = DateTime.Now;
						string localFolder = string.Format(format, pathName, now.ToString(StringTable.Get(447668)), this.GetUploadFolder());
						Directory.CreateDirectory(localFolder);
						Guid guid = Guid.NewGuid();
						// Uploads to a remote path combined from the server path and the upload
						// folder, using a fresh GUID. The returned stored path becomes
						// btnFile.Text, which CheckFormRequire later writes into the table.
						storedPath = FTP_ManagerBase.Upload(string.Format(StringTable.Get(447687), this.GetServerPath(), this.GetUploadFolder()), openFileDialog.FileName, this.GetServerUser(), this.GetServerPassword(), this.GetServerOption(), guid, string.Empty);
						btnFile.Text = storedPath;
					}
					else if (!useFtp)
					{
						// LAN branch: sends the selected file using the same upload folder, server
						// path and credentials; btnFile.Text is not changed here.
						Lan_ManagerBase lanManager = new Lan_ManagerBase(this.GetUploadFolder(), openFileDialog.FileName, this.GetServerPath(), this.GetServerUser(), this.GetServerPassword());
						lanManager.FileUpload();
					}
				}
			}
			catch (Exception)
			{
				// Exceptions reach the caller unchanged, keeping their original stack trace.
				throw;
			}
		}

		public override void CheckFormRequire(Control control)
		{
			// Base validation runs first; then every row in the table gets btnFile.Text written to
			// one column, so an uploaded path is saved with the record. If the table has zero
			// rows, nothing is written.
			base.CheckFormRequire(control);
			IEnumerator rowEnumerator = base.DataObject.DataTable.Rows.GetEnumerator();
			try
			{
				while (rowEnumerator.MoveNext())
				{
					((DataRow)rowEnumerator.Current)[StringTable.Get(1765124)] = btnFile.Text;
				}
			}
			finally
			{
				// Disposes the enumerator if it is disposable, which is the same cleanup a foreach
				// loop performs.
				IDisposable disposable = rowEnumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		#endregion

		#region Khu vuc Winform do VS tu sinh ra

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not during finalization;
			// base.Dispose runs in both cases.
			if (disposing)
			{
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
			label17 = new Label();
			label16 = new Label();
			label15 = new Label();
			label14 = new Label();
			textComNgayVB = new GARRERIAComboCom();
			textComSoVB = new GARRERIAComboCom();
			label13 = new Label();
			label12 = new Label();
			label11 = new Label();
			label10 = new Label();
			staffIDReserCom = new GARRERIAComboCom();
			label9 = new Label();
			staffComImplement = new GARRERIAComboCom();
			label8 = new Label();
			label7 = new Label();
			label6 = new Label();
			label5 = new Label();
			isImplementCom = new GARRERIACheckCom();
			isBookComVB = new GARRERIACheckCom();
			isMatterCom = new GARRERIACheckCom();
			staffComSerCom = new GARRERIAComboCom();
			staffComSend = new GARRERIAComboCom();
			label4 = new Label();
			unitComReceive = new GARRERIAComboCom();
			label3 = new Label();
			closeDateCom = new GARRERIADateCom();
			otherDateCom = new GARRERIADateCom();
			dateCom = new GARRERIADateCom();
			symbolTextCom = new GARRERIATextCom();
			filePathCom = new GARRERIATextCom();
			subjectCom = new GARRERIATextCom();
			btnFile = new GARRERIAButton();
			mainAppAttachCom = new GARRERIANameIDCom();
			officeComType = new GARRERIANameIDCom();
			textComUnits = new GARRERIANameIDCom();
			textComAudit = new GARRERIANameIDCom();
			((ISupportInitialize)palMain).BeginInit();
			palMain.SuspendLayout();
			SuspendLayout();
			// 
			// toolbar
			// 
			toolbar.Size = new System.Drawing.Size(IntConstants.Get(699020), IntConstants.Get(699024));
			// 
			// palMain
			// 
			palMain.Controls.Add(textComAudit);
			palMain.Controls.Add(textComUnits);
			palMain.Controls.Add(officeComType);
			palMain.Controls.Add(mainAppAttachCom);
			palMain.Controls.Add(btnFile);
			palMain.Controls.Add(subjectCom);
			palMain.Controls.Add(filePathCom);
			palMain.Controls.Add(symbolTextCom);
			palMain.Controls.Add(dateCom);
			palMain.Controls.Add(otherDateCom);
			palMain.Controls.Add(closeDateCom);
			palMain.Controls.Add(unitComReceive);
			palMain.Controls.Add(label3);
			palMain.Controls.Add(staffComSend);
			palMain.Controls.Add(label4);
			palMain.Controls.Add(staffComSerCom);
			palMain.Controls.Add(isMatterCom);
			palMain.Controls.Add(isBookComVB);
			palMain.Controls.Add(isImplementCom);
			palMain.Controls.Add(label5);
			palMain.Controls.Add(label7);
			palMain.Controls.Add(label6);
			palMain.Controls.Add(staffComImplement);
			palMain.Controls.Add(label8);
			palMain.Controls.Add(label9);
			palMain.Controls.Add(label11);
			palMain.Controls.Add(label10);
			palMain.Controls.Add(label12);
			palMain.Controls.Add(staffIDReserCom);
			palMain.Controls.Add(label13);
			palMain.Controls.Add(textComSoVB);
			palMain.Controls.Add(textComNgayVB);
			palMain.Controls.Add(label14);
			palMain.Controls.Add(label15);
			palMain.Controls.Add(label16);
			palMain.Controls.Add(label17);
			palMain.Size = new System.Drawing.Size(IntConstants.Get(699028), IntConstants.Get(699032));
			// 
			// label17
			// 
			label17.AutoSize = IntConstants.Get(699036) != 0;
			label17.Location = new System.Drawing.Point(IntConstants.Get(699040), IntConstants.Get(699044));
			label17.Name = StringTable.Get(2063);
			label17.Size = new System.Drawing.Size(IntConstants.Get(699048), IntConstants.Get(699052));
			label17.TabIndex = IntConstants.Get(699056);
			label17.Text = StringTable.Get(1765157);
			// 
			// label16
			// 
			label16.AutoSize = IntConstants.Get(699060) != 0;
			label16.Location = new System.Drawing.Point(IntConstants.Get(699064), IntConstants.Get(699068));
			label16.Name = StringTable.Get(1765190);
			label16.Size = new System.Drawing.Size(IntConstants.Get(699072), IntConstants.Get(699076));
			label16.TabIndex = IntConstants.Get(699080);
			label16.Text = StringTable.Get(1765203);
			// 
			// label15
			// 
			label15.AutoSize = IntConstants.Get(699084) != 0;
			label15.Location = new System.Drawing.Point(IntConstants.Get(699088), IntConstants.Get(699092));
			label15.Name = StringTable.Get(1765282);
			label15.Size = new System.Drawing.Size(IntConstants.Get(699096), IntConstants.Get(699100));
			label15.TabIndex = IntConstants.Get(699104);
			label15.Text = StringTable.Get(1765295);
			// 
			// label14
			// 
			label14.AutoSize = IntConstants.Get(699108) != 0;
			label14.Location = new System.Drawing.Point(IntConstants.Get(699112), IntConstants.Get(699116));
			label14.Name = StringTable.Get(1765320);
			label14.Size = new System.Drawing.Size(IntConstants.Get(699120), IntConstants.Get(699124));
			label14.TabIndex = IntConstants.Get(699128);
			label14.Text = StringTable.Get(1765333);
			// 
			// textComNgayVB
			// 
			textComNgayVB.AutoScroll = IntConstants.Get(699132) != 0;
			textComNgayVB.AutoScrollMinSize = new System.Drawing.Size(IntConstants.Get(699136), IntConstants.Get(699140));
			textComNgayVB.DisableBackColor = Color.WhiteSmoke;
			textComNgayVB.HelpText = string.Empty;
			textComNgayVB.IsChanged = (IntConstants.Get(699144) != 0);
			textComNgayVB.LabelLength = IntConstants.Get(699148);
			textComNgayVB.LabelText = StringTable.Get(1765372);
			textComNgayVB.Location = new System.Drawing.Point(IntConstants.Get(699152), IntConstants.Get(699156));
			textComNgayVB.Name = StringTable.Get(1765389);
			textComNgayVB.Size = new System.Drawing.Size(IntConstants.Get(699160), IntConstants.Get(699164));
			textComNgayVB.TabIndex = IntConstants.Get(699168);
			textComNgayVB.Text = StringTable.Get(1765372);
			// 
			// textComSoVB
			// 
			textComSoVB.DisableBackColor = Color.WhiteSmoke;
			textComSoVB.HelpText = string.Empty;
			textComSoVB.ImeMode = (ImeMode)IntConstants.Get(699172);
			textComSoVB.IsChanged = (IntConstants.Get(699176) != 0);
			textComSoVB.LabelLength = IntConstants.Get(699180);
			textComSoVB.LabelText = StringTable.Get(1765440);
			textComSoVB.Location = new System.Drawing.Point(IntConstants.Get(699184), IntConstants.Get(699188));
			textComSoVB.Name = StringTable.Get(1765471);
			textComSoVB.Size = new System.Drawing.Size(IntConstants.Get(699192), IntConstants.Get(699196));
			textComSoVB.TabIndex = IntConstants.Get(699200);
			textComSoVB.Text = StringTable.Get(1765440);
			// 
			// label13
			// 
			label13.AutoSize = IntConstants.Get(699204) != 0;
			label13.Location = new System.Drawing.Point(IntConstants.Get(699208), IntConstants.Get(699212));
			label13.Name = StringTable.Get(1765514);
			label13.Size = new System.Drawing.Size(IntConstants.Get(699216), IntConstants.Get(699220));
			label13.TabIndex = IntConstants.Get(699224);
			label13.Text = StringTable.Get(1765527);
			// 
			// label12
			// 
			label12.AutoSize = IntConstants.Get(699228) != 0;
			label12.Location = new System.Drawing.Point(IntConstants.Get(699232), IntConstants.Get(699236));
			label12.Name = StringTable.Get(1765554);
			label12.Size = new System.Drawing.Size(IntConstants.Get(699240), IntConstants.Get(699244));
			label12.TabIndex = IntConstants.Get(699248);
			label12.Text = StringTable.Get(1765567);
			// 
			// label11
			// 
			label11.AutoSize = IntConstants.Get(699252) != 0;
			label11.Location = new System.Drawing.Point(IntConstants.Get(699256), IntConstants.Get(699260));
			label11.Name = StringTable.Get(1765590);
			label11.Size = new System.Drawing.Size(IntConstants.Get(699264), IntConstants.Get(699268));
			label11.TabIndex = IntConstants.Get(699272);
			label11.Text = StringTable.Get(1765603);
			// 
			// label10
			// 
			label10.AutoSize = IntConstants.Get(699276) != 0;
			label10.Location = new System.Drawing.Point(IntConstants.Get(699280), IntConstants.Get(699284));
			label10.Name = StringTable.Get(1765626);
			label10.Size = new System.Drawing.Size(IntConstants.Get(699288), IntConstants.Get(699292));
			label10.TabIndex = IntConstants.Get(699296);
			label10.Text = StringTable.Get(1765639);
			// 
			// staffIDReserCom
			// 
			staffIDReserCom.DisableBackColor = Color.WhiteSmoke;
			staffIDReserCom.HelpText = string.Empty;
			staffIDReserCom.IsChanged = (IntConstants.Get(699300) != 0);
			staffIDReserCom.LabelLength = IntConstants.Get(699304);
			staffIDReserCom.LabelText = StringTable.Get(1765666);
			staffIDReserCom.Location = new System.Drawing.Point(IntConstants.Get(699308), IntConstants.Get(699312));
			staffIDReserCom.Name = StringTable.Get(1765685);
			staffIDReserCom.Size = new System.Drawing.Size(IntConstants.Get(699316), IntConstants.Get(699320));
			staffIDReserCom.TabIndex = IntConstants.Get(699324);
			staffIDReserCom.Text = StringTable.Get(1765666);
			// 
			// label9
			// 
			label9.AutoSize = IntConstants.Get(699328) != 0;
			label9.Location = new System.Drawing.Point(IntConstants.Get(699332), IntConstants.Get(699336));
			label9.Name = StringTable.Get(1765726);
			label9.Size = new System.Drawing.Size(IntConstants.Get(699340), IntConstants.Get(699344));
			label9.TabIndex = IntConstants.Get(699348);
			label9.Text = StringTable.Get(1765739);
			// 
			// staffComImplement
			// 
			staffComImplement.DisableBackColor = Color.WhiteSmoke;
			staffComImplement.HelpText = string.Empty;
			staffComImplement.IsChanged = (IntConstants.Get(699352) != 0);
			staffComImplement.LabelLength = IntConstants.Get(699356);
			staffComImplement.LabelText = StringTable.Get(1765666);
			staffComImplement.Location = new System.Drawing.Point(IntConstants.Get(699360), IntConstants.Get(699364));
			staffComImplement.Name = StringTable.Get(1765764);
			staffComImplement.Size = new System.Drawing.Size(IntConstants.Get(699368), IntConstants.Get(699372));
			staffComImplement.TabIndex = IntConstants.Get(699376);
			staffComImplement.Text = StringTable.Get(1765666);
			// 
			// label8
			// 
			label8.AutoSize = IntConstants.Get(699380) != 0;
			label8.Location = new System.Drawing.Point(IntConstants.Get(699384), IntConstants.Get(699388));
			label8.Name = StringTable.Get(1765795);
			label8.Size = new System.Drawing.Size(IntConstants.Get(699392), IntConstants.Get(699396));
			label8.TabIndex = IntConstants.Get(699400);
			label8.Text = StringTable.Get(1765810);
			// 
			// label7
			// 
			label7.AutoSize = IntConstants.Get(699404) != 0;
			label7.Location = new System.Drawing.Point(IntConstants.Get(699408), IntConstants.Get(699412));
			label7.Name = StringTable.Get(1765835);
			label7.Size = new System.Drawing.Size(IntConstants.Get(699416), IntConstants.Get(699420));
			label7.TabIndex = IntConstants.Get(699424);
			label7.Text = StringTable.Get(1765850);
			// 
			// label6
			// 
			label6.AutoSize = IntConstants.Get(699428) != 0;
			label6.Location = new System.Drawing.Point(IntConstants.Get(699432), IntConstants.Get(699436));
			label6.Name = StringTable.Get(1765867);
			label6.Size = new System.Drawing.Size(IntConstants.Get(699440), IntConstants.Get(699444));
			label6.TabIndex = IntConstants.Get(699448);
			label6.Text = StringTable.Get(1765882);
			// 
			// label5
			// 
			label5.AutoSize = IntConstants.Get(699452) != 0;
			label5.Location = new System.Drawing.Point(IntConstants.Get(699456), IntConstants.Get(699460));
			label5.Name = StringTable.Get(1765907);
			label5.Size = new System.Drawing.Size(IntConstants.Get(699464), IntConstants.Get(699468));
			label5.TabIndex = IntConstants.Get(699472);
			label5.Text = StringTable.Get(1765922);
			// 
			// isImplementCom
			// 
			isImplementCom.HelpText = string.Empty;
			isImplementCom.LabelLenght = IntConstants.Get(699476);
			isImplementCom.LabelText = StringTable.Get(1765949);
			isImplementCom.Location = new System.Drawing.Point(IntConstants.Get(699480), IntConstants.Get(699484));
			isImplementCom.Name = StringTable.Get(1765964);
			isImplementCom.Size = new System.Drawing.Size(IntConstants.Get(699488), IntConstants.Get(699492));
			isImplementCom.TabIndex = IntConstants.Get(699496);
			isImplementCom.Text = StringTable.Get(1765949);
			// 
			// isBookComVB
			// 
			isBookComVB.HelpText = string.Empty;
			isBookComVB.LabelLenght = IntConstants.Get(699500);
			isBookComVB.LabelText = StringTable.Get(1765993);
			isBookComVB.Location = new System.Drawing.Point(IntConstants.Get(699504), IntConstants.Get(699508));
			isBookComVB.Name = StringTable.Get(1766010);
			isBookComVB.Size = new System.Drawing.Size(IntConstants.Get(699512), IntConstants.Get(699516));
			isBookComVB.TabIndex = IntConstants.Get(699520);
			isBookComVB.Text = StringTable.Get(1765993);
			// 
			// isMatterCom
			// 
			isMatterCom.HelpText = string.Empty;
			isMatterCom.LabelLenght = IntConstants.Get(699524);
			isMatterCom.LabelText = StringTable.Get(8678);
			isMatterCom.Location = new System.Drawing.Point(IntConstants.Get(699528), IntConstants.Get(699532));
			isMatterCom.Name = StringTable.Get(640615);
			isMatterCom.Size = new System.Drawing.Size(IntConstants.Get(699536), IntConstants.Get(699540));
			isMatterCom.TabIndex = IntConstants.Get(699544);
			isMatterCom.Text = StringTable.Get(8678);
			// 
			// staffComSerCom
			// 
			staffComSerCom.DisableBackColor = Color.WhiteSmoke;
			staffComSerCom.HelpText = string.Empty;
			staffComSerCom.IsChanged = (IntConstants.Get(699548) != 0);
			staffComSerCom.LabelLength = IntConstants.Get(699552);
			staffComSerCom.LabelText = StringTable.Get(22883);
			staffComSerCom.Location = new System.Drawing.Point(IntConstants.Get(699556), IntConstants.Get(699560));
			staffComSerCom.Name = StringTable.Get(1766033);
			staffComSerCom.Size = new System.Drawing.Size(IntConstants.Get(699564), IntConstants.Get(699568));
			staffComSerCom.TabIndex = IntConstants.Get(699572);
			staffComSerCom.Text = StringTable.Get(22883);
			// 
			// staffComSend
			// 
			staffComSend.DisableBackColor = Color.WhiteSmoke;
			staffComSend.HelpText = string.Empty;
			staffComSend.IsChanged = (IntConstants.Get(699576) != 0);
			staffComSend.LabelLength = IntConstants.Get(699580);
			staffComSend.LabelText = StringTable.Get(24816);
			staffComSend.Location = new System.Drawing.Point(IntConstants.Get(699584), IntConstants.Get(699588));
			staffComSend.Name = StringTable.Get(1766088);
			staffComSend.Size = new System.Drawing.Size(IntConstants.Get(699592), IntConstants.Get(699596));
			staffComSend.TabIndex = IntConstants.Get(699600);
			staffComSend.Text = StringTable.Get(24816);
			// 
			// label4
			// 
			label4.AutoSize = IntConstants.Get(699604) != 0;
			label4.Location = new System.Drawing.Point(IntConstants.Get(699608), IntConstants.Get(699612));
			label4.Name = StringTable.Get(1766129);
			label4.Size = new System.Drawing.Size(IntConstants.Get(699616), IntConstants.Get(699620));
			label4.TabIndex = IntConstants.Get(699624);
			label4.Text = StringTable.Get(1766144);
			// 
			// unitComReceive
			// 
			unitComReceive.DisableBackColor = Color.WhiteSmoke;
			unitComReceive.HelpText = string.Empty;
			unitComReceive.IsChanged = (IntConstants.Get(699628) != 0);
			unitComReceive.LabelLength = IntConstants.Get(699632);
			unitComReceive.LabelText = StringTable.Get(307091);
			unitComReceive.Location = new System.Drawing.Point(IntConstants.Get(699636), IntConstants.Get(699640));
			unitComReceive.Name = StringTable.Get(1766179);
			unitComReceive.Size = new System.Drawing.Size(IntConstants.Get(699644), IntConstants.Get(699648));
			unitComReceive.TabIndex = IntConstants.Get(699652);
			unitComReceive.Text = StringTable.Get(307091);
			// 
			// label3
			// 
			label3.AutoSize = IntConstants.Get(699656) != 0;
			label3.Location = new System.Drawing.Point(IntConstants.Get(699660), IntConstants.Get(699664));
			label3.Name = StringTable.Get(1766220);
			label3.Size = new System.Drawing.Size(IntConstants.Get(699668), IntConstants.Get(699672));
			label3.TabIndex = IntConstants.Get(699676);
			label3.Text = StringTable.Get(320060);
			// 
			// closeDateCom
			// 
			closeDateCom.DisableBackColor = Color.WhiteSmoke;
			closeDateCom.HelpText = string.Empty;
			closeDateCom.IsChanged = (IntConstants.Get(699680) != 0);
			closeDateCom.LabelLength = IntConstants.Get(699684);
			closeDateCom.LabelText = StringTable.Get(595114);
			closeDateCom.Location = new System.Drawing.Point(IntConstants.Get(699688), IntConstants.Get(699692));
			closeDateCom.Name = StringTable.Get(1766235);
			closeDateCom.Size = new System.Drawing.Size(IntConstants.Get(699696), IntConstants.Get(699700));
			closeDateCom.TabIndex = IntConstants.Get(699704);
			closeDateCom.Text = StringTable.Get(595114);
			// 
			// otherDateCom
			// 
			otherDateCom.DisableBackColor = Color.WhiteSmoke;
			otherDateCom.HelpText = string.Empty;
			otherDateCom.IsChanged = (IntConstants.Get(699708) != 0);
			otherDateCom.LabelLength = IntConstants.Get(699712);
			otherDateCom.LabelText = StringTable.Get(595114);
			otherDateCom.Location = new System.Drawing.Point(IntConstants.Get(699716), IntConstants.Get(699720));
			otherDateCom.Name = StringTable.Get(1766274);
			otherDateCom.Size = new System.Drawing.Size(IntConstants.Get(699724), IntConstants.Get(699728));
			otherDateCom.TabIndex = IntConstants.Get(699732);
			otherDateCom.Text = StringTable.Get(595114);
			// 
			// dateCom
			// 
			dateCom.DisableBackColor = Color.WhiteSmoke;
			dateCom.HelpText = string.Empty;
			dateCom.IsChanged = (IntConstants.Get(699736) != 0);
			dateCom.LabelLength = IntConstants.Get(699740);
			dateCom.LabelText = StringTable.Get(595114);
			dateCom.Location = new System.Drawing.Point(IntConstants.Get(699744), IntConstants.Get(699748));
			dateCom.Name = StringTable.Get(1766327);
			dateCom.Size = new System.Drawing.Size(IntConstants.Get(699752), IntConstants.Get(699756));
			dateCom.TabIndex = IntConstants.Get(699760);
			dateCom.Text = StringTable.Get(595114);
			// 
			// symbolTextCom
			// 
			symbolTextCom.BackColor = Color.Transparent;
			symbolTextCom.CharacterCasing = (CharacterCasing)IntConstants.Get(699764);
			symbolTextCom.DisableBackColor = Color.WhiteSmoke;
			symbolTextCom.HelpText = string.Empty;
			symbolTextCom.LabelLength = IntConstants.Get(699768);
			symbolTextCom.LabelText = StringTable.Get(198881);
			symbolTextCom.Location = new System.Drawing.Point(IntConstants.Get(699772), IntConstants.Get(699776));
			symbolTextCom.Name = StringTable.Get(1766374);
			symbolTextCom.Size = new System.Drawing.Size(IntConstants.Get(699780), IntConstants.Get(699784));
			symbolTextCom.TabIndex = IntConstants.Get(699788);
			symbolTextCom.Text = StringTable.Get(198881);
			// 
			// filePathCom
			// 
			filePathCom.BackColor = Color.Transparent;
			filePathCom.CharacterCasing = (CharacterCasing)IntConstants.Get(699792);
			filePathCom.DisableBackColor = Color.WhiteSmoke;
			filePathCom.HelpText = string.Empty;
			filePathCom.LabelLength = IntConstants.Get(699796);
			filePathCom.LabelText = StringTable.Get(198881);
			filePathCom.Location = new System.Drawing.Point(IntConstants.Get(699800), IntConstants.Get(699804));
			filePathCom.Name = StringTable.Get(1766411);
			filePathCom.Size = new System.Drawing.Size(IntConstants.Get(699808), IntConstants.Get(699812));
			filePathCom.TabIndex = IntConstants.Get(699816);
			filePathCom.Text = StringTable.Get(198881);
			// 
			// subjectCom
			// 
			subjectCom.BackColor = Color.Transparent;
			subjectCom.CharacterCasing = (CharacterCasing)IntConstants.Get(699820);
			subjectCom.DisableBackColor = Color.WhiteSmoke;
			subjectCom.HelpText = string.Empty;
			subjectCom.LabelLength = IntConstants.Get(699824);
			subjectCom.LabelText = StringTable.Get(198881);
			subjectCom.Location = new System.Drawing.Point(IntConstants.Get(699828), IntConstants.Get(699832));
			subjectCom.Name = StringTable.Get(1766464);
			subjectCom.Size = new System.Drawing.Size(IntConstants.Get(699836), IntConstants.Get(699840));
			subjectCom.TabIndex = IntConstants.Get(699844);
			subjectCom.Text = StringTable.Get(198881);
			// 
			// btnFile
			// 
			btnFile.Appearance.Options.UseTextOptions = (IntConstants.Get(699848) != 0);
			btnFile.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(699852);
			btnFile.HelpText = string.Empty;
			btnFile.Location = new System.Drawing.Point(IntConstants.Get(699856), IntConstants.Get(699860));
			btnFile.Name = StringTable.Get(1766505);
			btnFile.RightToLeft = (RightToLeft)IntConstants.Get(699864);
			btnFile.Size = new System.Drawing.Size(IntConstants.Get(699868), IntConstants.Get(699872));
			btnFile.TabIndex = IntConstants.Get(699876);
			btnFile.Text = StringTable.Get(1766528);
			btnFile.DoubleClick += new EventHandler(BtnFile_DoubleClick);
			// 
			// mainAppAttachCom
			// 
			mainAppAttachCom.DisplayName = string.Empty;
			mainAppAttachCom.HelpText = string.Empty;
			mainAppAttachCom.IsChanged = (IntConstants.Get(699880) != 0);
			mainAppAttachCom.LabelLength = IntConstants.Get(699884);
			mainAppAttachCom.LabelText = StringTable.Get(1765295);
			mainAppAttachCom.Location = new System.Drawing.Point(IntConstants.Get(699888), IntConstants.Get(699892));
			mainAppAttachCom.Name = StringTable.Get(1766541);
			mainAppAttachCom.Size = new System.Drawing.Size(IntConstants.Get(699896), IntConstants.Get(699900));
			mainAppAttachCom.TabIndex = IntConstants.Get(699904);
			mainAppAttachCom.Text = StringTable.Get(1765295);
			mainAppAttachCom.TextIDLength = IntConstants.Get(699908);
			mainAppAttachCom.TextNameLength = IntConstants.Get(699912);
			// 
			// officeComType
			// 
			officeComType.DisplayName = string.Empty;
			officeComType.HelpText = string.Empty;
			officeComType.IsChanged = (IntConstants.Get(699916) != 0);
			officeComType.LabelLength = IntConstants.Get(699920);
			officeComType.LabelText = StringTable.Get(1765333);
			officeComType.Location = new System.Drawing.Point(IntConstants.Get(699924), IntConstants.Get(699928));
			officeComType.Name = StringTable.Get(453137);
			officeComType.Size = new System.Drawing.Size(IntConstants.Get(699932), IntConstants.Get(699936));
			officeComType.TabIndex = IntConstants.Get(699940);
			officeComType.Text = StringTable.Get(1765333);
			officeComType.TextIDLength = IntConstants.Get(699944);
			officeComType.TextNameLength = IntConstants.Get(699948);
			// 
			// textComUnits
			// 
			textComUnits.DisplayName = string.Empty;
			textComUnits.HelpText = string.Empty;
			textComUnits.IsChanged = (IntConstants.Get(699952) != 0);
			textComUnits.LabelLength = IntConstants.Get(699956);
			textComUnits.LabelText = StringTable.Get(1766144);
			textComUnits.Location = new System.Drawing.Point(IntConstants.Get(699960), IntConstants.Get(699964));
			textComUnits.Name = StringTable.Get(59360);
			textComUnits.Size = new System.Drawing.Size(IntConstants.Get(699968), IntConstants.Get(699972));
			textComUnits.TabIndex = IntConstants.Get(699976);
			textComUnits.Text = StringTable.Get(1766144);
			textComUnits.TextIDLength = IntConstants.Get(699980);
			textComUnits.TextNameLength = IntConstants.Get(699984);
			// 
			// textComAudit
			// 
			textComAudit.DisplayName = string.Empty;
			textComAudit.HelpText = string.Empty;
			textComAudit.IsChanged = (IntConstants.Get(699988) != 0);
			textComAudit.LabelLength = IntConstants.Get(699992);
			textComAudit.LabelText = StringTable.Get(320060);
			textComAudit.Location = new System.Drawing.Point(IntConstants.Get(699996), IntConstants.Get(700000));
			textComAudit.Name = StringTable.Get(285922);
			textComAudit.Size = new System.Drawing.Size(IntConstants.Get(700004), IntConstants.Get(700008));
			textComAudit.TabIndex = IntConstants.Get(700012);
			textComAudit.Text = StringTable.Get(320060);
			textComAudit.TextIDLength = IntConstants.Get(700016);
			textComAudit.TextNameLength = IntConstants.Get(700020);
			// 
			// FrmOfm_Document_Public_EditDetail
			// 
			base.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(700024), IntConstants.FloatResources(700028));
			base.AutoScaleMode = (AutoScaleMode)IntConstants.Get(700032);
			base.ClientSize = new System.Drawing.Size(IntConstants.Get(700036), IntConstants.Get(700040));
			base.Name = StringTable.Get(1766590);
			Text = StringTable.Get(1766590);
			((ISupportInitialize)palMain).EndInit();
			palMain.ResumeLayout(IntConstants.Get(700044) != 0);
			palMain.PerformLayout();
			ResumeLayout(IntConstants.Get(700048) != 0);
		}
		#endregion
		#endregion
	}
}
