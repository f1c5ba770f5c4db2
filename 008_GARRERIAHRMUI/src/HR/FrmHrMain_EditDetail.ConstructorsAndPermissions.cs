/*
 * Builds an HR detail edit form and limits which bound editors the user may change. The full
 * constructor resets every permission flag and working field, stores the dataset, employee,
 * permission list and step it is given, then runs InitializeComponent, LoadData, BinControls,
 * LoadLayout and SetControls in that order. ApplyEditPermissions takes the first permission entry
 * accepted by HasSameInfoTable and passes its column list to SetEditableControls.
 * SetEditableControls walks the controls under palMain and enables an editor only when the field
 * named by its first data binding is in that list, recursing into grid-type controls.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using GARRERIA.HRMReport.Report.Attendance;
using static GARRERIA.HRMUI.HR.FrmHRMasterData_EditDetail;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
	{
		#region Constructors
		/// <summary>
		/// Resets the same fields as the full constructor but only builds the components; it loads
		/// no data, binds nothing and applies no layout.
		/// </summary>
		public FrmHrMain_EditDetail()
		{
			employeeId = "";
			originalKey = "";
			allowSave = false;
			allowDelete = false;
			allowPrint = false;
			allowExport = false;
			allowApprove = false;
			allowReject = false;
			allowAttach = false;
			allowHistory = false;
			allowCopy = false;
			allowRefresh = false;
			allowFilter = false;
			allowSort = false;
			allowReport = false;
			allowImport = false;
			allowArchive = false;
			allowLock = false;
			allowNotify = false;
			allowComment = false;
			allowForward = false;
			allowRevert = false;
			allowSubmit = false;
			allowCancel = false;
			allowConfirm = false;
			allowEditHeader = false;
			allowEditDetail = false;
			allowEditAttachments = false;
			currentUserKey = "";
			InitializeComponent();
		}

		/// <summary>
		/// mEmployee_Id is stored in employeeId, fr_key_Json in currentUserKey and step_id in
		/// currentTabIndex; permissions may stay null, in which case ApplyEditPermissions leaves
		/// every editor as it is.
		/// </summary>
		public FrmHrMain_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, DataSet ds, string mEmployee_Id, bool isnew, bool SaveandClose, object id, string condition, bool isFromJsonData = false, string fr_key_Json = "", List<UserPermission> permissions = null,int step_id = 0)
			: base(ftsmain, SaveandClose, condition)
		{
			// Every allow flag starts false here, so any right the form later grants has to be set
			// explicitly after construction.
			employeeId = "";
			originalKey = "";
			allowSave = false;
			allowDelete = false;
			allowPrint = false;
			allowExport = false;
			allowApprove = false;
			allowReject = false;
			allowAttach = false;
			allowHistory = false;
			allowCopy = false;
			allowRefresh = false;
			allowFilter = false;
			allowSort = false;
			allowReport = false;
			allowImport = false;
			allowArchive = false;
			allowLock = false;
			allowNotify = false;
			allowComment = false;
			allowForward = false;
			allowRevert = false;
			allowSubmit = false;
			allowCancel = false;
			allowConfirm = false;
			allowEditHeader = false;
			allowEditDetail = false;
			allowEditAttachments = false;
			currentUserKey = "";
			// These fields are assigned before LoadData is called, so they already hold the
			// caller's values when the load runs.
			base.FlagNew = isnew;
			userPermissions = permissions;
			currentTabIndex = step_id;
			// A frm that is not a GARRERIAForm makes this cast throw InvalidCastException; a null
			// frm gives a null parent.
			base.FrmParent = (GARRERIAForm)frm;
			base.IdValue = id;
			dataSet = ds;
			employeeId = mEmployee_Id;
			fromJsonData = isFromJsonData;
			currentUserKey = fr_key_Json;
			InitializeComponent();
			// Data is loaded first, then bound to the controls, then the saved layout is applied,
			// and SetControls runs last on the bound, laid-out form.
			LoadData();
			BinControls();
			base.LoadLayout();
			SetControls();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Nothing changes when the list is null or when no entry passes HasSameInfoTable; editors
		/// keep whatever Enabled state they already had.
		/// </summary>
		private void ApplyEditPermissions()
		{
			if (userPermissions != null)
			{
				// If several entries match, only the first one in list order is used.
				UserPermission userPermission = userPermissions.Where(HasSameInfoTable).FirstOrDefault();
				if (userPermission != null)
				{
					SetEditableControls(palMain, userPermission.ListColumnEdit);
				}
			}
		}

		/// <summary>
		/// The wrapper checks run in a fixed order and the first one that matches decides how a
		/// control is handled. An editor with no data bindings is left untouched. For example, with
		/// listEdit holding "Full_Name", a text editor bound to Full_Name is enabled and one bound
		/// to Birth_Date is disabled.
		/// </summary>
		private void SetEditableControls(Control parent, List<string> listEdit)
		{
			// Only the direct children of parent are visited. A control that matches none of the
			// checks below, such as a plain panel, is not searched, so editors nested inside it
			// keep their state.
			foreach (Control control in parent.Controls)
			{
				if (control.GetTTextEdit() != null)
				{
					DevExpress.XtraEditors.TextEdit textbox = control.GetTTextEdit().Textbox;
					if (textbox.DataBindings.Count > 0)
					{
						// Only the first binding counts, and the match is an exact, case-sensitive
						// string comparison against the bound column name.
						if (!listEdit.Contains(textbox.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textbox.Enabled = false;
						}
						else
						{
							textbox.Enabled = true;
						}
					}
				}
				else if (control.GetTextbox() != null)
				{
					// This editor follows the same rule as above, reached through the wrapper's
					// ComboBox member.
					DevExpress.XtraEditors.TextEdit textbox2 = control.GetTextbox().ComboBox;
					if (textbox2.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(textbox2.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textbox2.Enabled = false;
						}
						else
						{
							textbox2.Enabled = true;
						}
					}
				}
				else if (control.GetNTextbox() != null)
				{
					DevExpress.XtraEditors.TextEdit textbox3 = control.GetNTextbox().ComboBox;
					if (textbox3.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(textbox3.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textbox3.Enabled = false;
						}
						else
						{
							textbox3.Enabled = true;
						}
					}
				}
				else if (control.GetTDate() != null)
				{
					DevExpress.XtraEditors.DateEdit dateTime = control.GetTDate().DateTime;
					if (dateTime.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(dateTime.DataBindings[0].BindingMemberInfo.BindingField))
						{
							dateTime.Enabled = false;
						}
						else
						{
							dateTime.Enabled = true;
						}
					}
				}
				else if (control.GetNum() != null)
				{
					DevExpress.XtraEditors.TextEdit textBox = control.GetNum().NumericTextBox;
					if (textBox.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textBox.Enabled = false;
						}
						else
						{
							textBox.Enabled = true;
						}
					}
				}
				else if (control.GetTNumberTextbox() != null)
				{
					DevExpress.XtraEditors.TextEdit textBox2 = control.GetTNumberTextbox().NumericTextBox;
					if (textBox2.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(textBox2.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textBox2.Enabled = false;
						}
						else
						{
							textBox2.Enabled = true;
						}
					}
				}
				else if (control.GetTCurrency() != null)
				{
					DevExpress.XtraEditors.TextEdit textBox3 = control.GetTCurrency().Calculator;
					if (textBox3.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(textBox3.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textBox3.Enabled = false;
						}
						else
						{
							textBox3.Enabled = true;
						}
					}
				}
				else if (control.GetPopupTextEdit() != null)
				{
					DevExpress.XtraEditors.TextEdit textBox4 = control.GetPopupTextEdit().txtID;
					if (textBox4.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(textBox4.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textBox4.Enabled = false;
						}
						else
						{
							textBox4.Enabled = true;
						}
					}
				}
				else if (control.GetPopup() != null)
				{
					DevExpress.XtraEditors.TextEdit textBox5 = control.GetPopup().txtID;
					if (textBox5.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(textBox5.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textBox5.Enabled = false;
						}
						else
						{
							textBox5.Enabled = true;
						}
					}
				}
				else if (control.GetTPercentTextbox() != null)
				{
					DevExpress.XtraEditors.TextEdit textBox6 = control.GetTPercentTextbox().txtPercent;
					if (textBox6.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(textBox6.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textBox6.Enabled = false;
						}
						else
						{
							textBox6.Enabled = true;
						}
					}
				}
				else if (control.GetMemo() != null)
				{
					DevExpress.XtraEditors.TextEdit textBox7 = control.GetMemo().Memo;
					if (textBox7.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(textBox7.DataBindings[0].BindingMemberInfo.BindingField))
						{
							textBox7.Enabled = false;
						}
						else
						{
							textBox7.Enabled = true;
						}
					}
				}
				else if (control.GetUploadFileControl() != null)
				{
					// For the upload control the picture editor is switched on or off, so the list
					// has to name the column bound to the image.
					DevExpress.XtraEditors.PictureEdit picture = control.GetUploadFileControl().Picture;
					if (picture.DataBindings.Count > 0)
					{
						if (!listEdit.Contains(picture.DataBindings[0].BindingMemberInfo.BindingField))
						{
							picture.Enabled = false;
						}
						else
						{
							picture.Enabled = true;
						}
					}
				}
				else if (control.GetDataGridControl() != null)
				{
					// The grid control itself becomes the new parent, so its child controls are
					// checked against the same column list.
					SetEditableControls(control, listEdit);
				}
				else if (control.GetGridHasMergeCell() != null)
				{
					// The same recursion is applied to grids with merged cells.
					SetEditableControls(control, listEdit);
				}
				else if (control.GetGridHasSearchFilter() != null)
				{
					// The same recursion is applied to grids with a search filter.
					SetEditableControls(control, listEdit);
				}
			}
		}
		#endregion
	}

}
