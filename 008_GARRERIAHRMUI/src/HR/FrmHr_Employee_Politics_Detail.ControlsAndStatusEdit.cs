/*
 * Binds the employee politics detail form's editors to the shared data object's DataSet, sets up
 * its combos and checklist, and handles record deletion, change detection and two modal status
 * dialogs. BinControls and SetControls both use base.DataObject.DataSet, so the editors and the
 * combo sources refer to the same dataset. Almost every flag, threshold, index and array size here
 * is read from IntConstants. A nonzero integer stands for true, so behaviour such as which check
 * state enables the dependent editors is set by those entries and not by literals in this code.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Politics_Detail : FrmDataEditDetail_Layout
    {
        public override void BinControls()
        {
            // Each binding uses the same StringTable entry as the control property name. Its data
            // member is DataObject.TableName with a per-field StringTable entry appended. A
            // ControlBindingsCollection rejects a second binding for the same property, so running
            // this method twice on the same controls would throw on the first Add.
            Binding brdDescription = DescriptionMemo.Memo.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700407));
            Binding brdPoliticsNo = PoliticsNoText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(7425));
            Binding brdExpireDate = ExpireDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700438));
            Binding brdTitle = TitleText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700479));
            Binding brdIssuer = IssuerText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700524));
            Binding brdCertificateNo = CertificateNoText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700555));
            Binding brdLocation = LocationText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700555));
            Binding brdJoinDate = JoinDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700600));
            Binding brdEndDate = EndDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(986401));
            Binding brdOrganization = OrganizationText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(986434));
            Binding brdPosition = PositionText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700639));
            Binding brdStartDate = StartDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700670));
            Binding brdReportDate = ReportDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700713));
            Binding brdContact = ContactText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700756));
            Binding brdAddress = AddressText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700783));
            Binding brdRemark = RemarkText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700820));
            Binding brdApprovalDate = ApprovalDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700855));
            // The check boxes, the combos and the options popup below are bound in the same way as
            // the text and date editors above, through the same property-name entry.
            Binding brdIsMember = IsMemberCheck.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(986368));
            Binding brdIsActive = IsActiveCheck.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700888));
            Binding brdIsVerified = IsVerifiedCheck.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700921));
            Binding brdIsLeader = IsLeaderCheck.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700946));
            Binding brdIsEnabled = IsEnabledCheck.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700969));
            Binding brdStatus = StatusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1700990));
            Binding brdType = TypeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1701031));
            Binding brdNotes = NotesMemo.Memo.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(7710));
            Binding brdCode = CodeText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1701072));
            Binding brdOptions = OptionsCheckList.PopupEdit.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1701091));
            Binding brdExtraDate = ExtraDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1701126));
            Binding brdExtraNote = ExtraNoteText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1701145));
            Binding brdExtraRemark = ExtraRemarkText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1701168));
            Binding brdExtraCode = ExtraCodeText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1701195));
            Binding brdExtraName = ExtraNameText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(1701220));
        }

        public override void SetControls()
        {
            // Boolean options are stored as integers in IntConstants, and any value other than
            // zero turns the option on.
            ExtraDateEdit.AllowNull = (IntConstants.ReadInt(647224) != 0);
            // Both combos receive the main form, the same DataSet the bindings use, three
            // StringTable entries and a ComboComType cast from a stored integer. A final flag is
            // also derived from a stored integer.
            StatusCombo.Set(base.GARRERIAMain, StringTable.Get(138754), base.DataObject.DataSet, StringTable.Get(1457297), StringTable.Get(1457336), (ComboComType)IntConstants.ReadInt(647228), IntConstants.ReadInt(647232) != 0);
            TypeCombo.Set(base.GARRERIAMain, StringTable.Get(1701245), base.DataObject.DataSet, StringTable.Get(1701284), StringTable.Get(1701323), (ComboComType)IntConstants.ReadInt(647236), IntConstants.ReadInt(647240) != 0);
            OptionsCheckList.Set(base.GARRERIAMain, base.DataObject.DataSet, StringTable.Get(144090));
        }

        private void OnPoliticsMemoChanged(object sender, System.EventArgs e)
        {
        }

        private void OnPoliticsTextChanged(object sender, System.EventArgs e)
        {
        }

        private void OnPoliticsDateChanged(object sender, System.EventArgs e)
        {
        }

        private void OnPoliticsCheckChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Sets the Enabled state of NotesMemo and OptionsCheckList from the current state of
        /// IsEnabledCheck. The on and off values for each branch come from four separate
        /// IntConstants entries, so those entries decide which check state unlocks the editors.
        /// </summary>
        private void ToggleDependentControls(object sender, System.EventArgs e)
        {
            // If reading the check box or a constant throws, the exception is discarded. Any
            // editor already updated keeps its new Enabled value, and the rest keep their old one.
            try
            {
                if (IsEnabledCheck.CheckBox.Checked)
                {
                    NotesMemo.Enabled = (IntConstants.ReadInt(647244) != 0);
                    OptionsCheckList.Enabled = (IntConstants.ReadInt(647248) != 0);
                } else
                {
                    NotesMemo.Enabled = (IntConstants.ReadInt(647252) != 0);
                    OptionsCheckList.Enabled = (IntConstants.ReadInt(647256) != 0);
                }
            } catch
            {
            }

        }

        private void OnPaintPanel(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        public override void DeleteRecord()
        {
            // The row count is tested only after RestoreRecord, so the check sees the table as
            // that call leaves it.
            RestoreRecord();
            // Deletion happens only when the row count exceeds the stored threshold. Otherwise the
            // method ends without calling UpdateRecord.
            if (pHr_Politics.DataTable.Rows.Count > IntConstants.ReadInt(647260))
            {
                // The id is read from one stored row position, and the delete below uses another
                // stored position. The two match only if their IntConstants entries hold the same
                // value.
                object boHr_PoliticsID = pHr_Politics.GetValue(IntConstants.ReadInt(647264), pHr_Politics.IdField);
                pHr_Politics.DeleteAtPosition(IntConstants.ReadInt(647268));
                UpdateRecord();
            }
        }

        /// <summary>
        /// Resolves the list-form type for a dictionary table through the shared UI lookup, keyed
        /// only by the table name passed in.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type for a dictionary table through the HRM-specific
        /// lookup rather than the shared one used for lists.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #region Ham kiem tra trang thai thay doi du lieu
        public bool Check_Edit_HrMain()
        {
            // EndEdit runs first so that a value still being edited in a control is pushed into
            // the data object. Without it, HasChanged could miss that pending edit.
            EndEdit();
            if (base.DataObject.HasChanged())
            {
                // The changed and unchanged results each come from their own constant, so the
                // meaning of true is fixed by those two entries.
                return IntConstants.ReadInt(647272) != 0;
            }
            return IntConstants.ReadInt(647276) != 0;
        }
        #endregion

        private void EditPartyStatus(object sender, System.EventArgs e)
        {
            // Opens the politics list for the current employee filtered to the party status, with
            // two flags and the caller's permissions.
            var frm = new FrmDm_Develop_Politics_EditList(garreriaMain, employeeId, GARRERIA.HRMBusiness.HR.Hr_Politics_Status.IS_PARTY, IntConstants.ReadInt(647280) != 0, IntConstants.ReadInt(647284) != 0, userPermissions);

            var old_text = frm.Text;

            // The title is built from five parts: the dialog's own title, a label, the employee
            // id, a separator and the employee name. string.Concat treats null elements as empty,
            // so any extra slots in a larger array add nothing.
            string[] title_parts = new string[IntConstants.ReadInt(647288)];
            title_parts[IntConstants.ReadInt(647292)] = old_text;
            title_parts[IntConstants.ReadInt(647296)] = StringTable.Get(1701366);
            title_parts[IntConstants.ReadInt(647300)] = employeeId;
            title_parts[IntConstants.ReadInt(647304)] = StringTable.Get(26727);
            title_parts[IntConstants.ReadInt(647308)] = employeeName;
            frm.Text = string.Concat(title_parts);

            // ShowDialog is modal, so the title is restored only after the user closes the dialog.
            DialogResult result = frm.ShowDialog();

            frm.Text = old_text;
        }

        private void EditYouthStatus(object sender, System.EventArgs e)
        {
            // Same flow as EditPartyStatus, but filtered to the youth status. It uses its own flag
            // and index entries and a different title label, followed by the same separator entry.
            var frm = new FrmDm_Develop_Politics_EditList(garreriaMain, employeeId, GARRERIA.HRMBusiness.HR.Hr_Politics_Status.IS_YOUTH, IntConstants.ReadInt(647312) != 0, IntConstants.ReadInt(647316) != 0, userPermissions);

            var old_text = frm.Text;

            string[] title_parts = new string[IntConstants.ReadInt(647320)];
            title_parts[IntConstants.ReadInt(647324)] = old_text;
            title_parts[IntConstants.ReadInt(647328)] = StringTable.Get(1701393);
            title_parts[IntConstants.ReadInt(647332)] = employeeId;
            title_parts[IntConstants.ReadInt(647336)] = StringTable.Get(26727);
            title_parts[IntConstants.ReadInt(647340)] = employeeName;
            frm.Text = string.Concat(title_parts);

            // The title reset below runs only after this modal dialog returns.
            DialogResult result = frm.ShowDialog();

            frm.Text = old_text;
        }
    }
}
