/*
 * Backs the candidate edit form with a code-to-text mapper, two lookup handlers and four button
 * handlers. Each lookup handler rebinds three combo pickers to tables in the record's DataSet. It
 * then finds the row picked in a lookup box and copies that row's three key columns into the
 * pickers, and into the record's first row when that row is Added or Modified. The four button
 * handlers share one gate: they need a candidate id, taken from Candidates_Id or else from the id
 * text box, and pass it to a modal child form owned by MainFormHolder.SharedForm.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraTreeList;
using Resources;


namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_New_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Compares p against nine StringTable entries in order, using ordinal, case-sensitive
        /// string equality, and returns the paired entry for the first match. If two entries
        /// resolve to the same text, only the earlier branch can be reached. Input matching none of
        /// the nine gets the fallback entry. A call fetches up to ten entries, so the result
        /// follows the current StringTable contents.
        /// </summary>
        private string TranslateCode(string p)
        {
            string mValue=string.Empty;
            if (p == StringTable.Get(903122))
            {
                mValue = StringTable.Get(903151);
            }
            else if (p == StringTable.Get(903140))
            {
                mValue = StringTable.Get(903186);
            }
            else if (p == StringTable.Get(766012))
            {
                mValue = StringTable.Get(903225);
            }
            else if (p == StringTable.Get(60033))
            {
                mValue = StringTable.Get(903262);
            }
            else if (p == StringTable.Get(637065))
            {
                mValue = StringTable.Get(903303);
            }
            else if (p == StringTable.Get(431207))
            {
                mValue = StringTable.Get(916702);
            }
            else if (p == StringTable.Get(903131))
            {
                mValue = StringTable.Get(903373);
            }
            else if (p == StringTable.Get(366030))
            {
                mValue = StringTable.Get(903406);
            }
            else if (p == StringTable.Get(297228))
            {
                mValue = StringTable.Get(903439);
            }
            else
            {
                // Fallback for any p that matched none of the nine entries above.
                mValue = StringTable.Get(916735);
            }
            return mValue;
        }       


        #region xác lập tỉnh huyện xã thường chú;
        /// <summary>
        /// Keyed on lookUpBox1, this handler binds ChannelCombo, SubChannelCombo and TypeCombo to
        /// three DataSet tables in NameOnly mode, each with a value column and a display column. It
        /// then uses the row chosen in lookUpBox1 to drive all three pickers.
        /// </summary>
        void FillFieldsFromSecondaryLookup(object sender, EventArgs e)
        {
            // Only GARRERIAException is caught and shown here. Anything else, such as a table name
            // missing from the DataSet or an empty DataTable at Rows[0], propagates to whatever
            // raised the event.
            try
            {
                this.ChannelCombo.Set(base.GARRERIAMain, StringTable.Get(136460), this.mHr_Candidates_Info_New.DataSet,
                                  StringTable.Get(184837),
                                  StringTable.Get(184860),
                                   ComboComType.NameOnly, true);
                this.SubChannelCombo.Set(base.GARRERIAMain, StringTable.Get(136572), this.mHr_Candidates_Info_New.DataSet,
                                   StringTable.Get(189212),
                                   StringTable.Get(915537),
                                   ComboComType.NameOnly, true);
                this.TypeCombo.Set(base.GARRERIAMain, StringTable.Get(136485), this.mHr_Candidates_Info_New.DataSet,
                                   StringTable.Get(189320),
                                   StringTable.Get(915574),
                                   ComboComType.NameOnly, true);
                // Rows.Find needs a primary key on this table and returns null when no row
                // matches; then the pickers and record keep whatever the Set calls above left.
                // A null EditValue leaves them the same way.
                if (lookUpBox1.EditValue == null)
                {
                    return;
                }
                // Searches the table that TypeCombo is bound to, so the found row carries each
                // picker's value column. Entry 189212 feeds SubChannelCombo, 184837 feeds
                // ChannelCombo and 189320 feeds TypeCombo, which are the same value columns the
                // Set calls used.
                System.Data.DataRow mDayRow = this.mHr_Candidates_Info_New.DataSet.Tables[StringTable.Get(136485)].Rows.Find(lookUpBox1.EditValue.ToString());
                if (mDayRow != null)
                {
                    // A DBNull cell becomes an empty string through ToString, so the picker
                    // receives an empty value rather than null.
                    this.SubChannelCombo.ComboBox.EditValue = mDayRow[StringTable.Get(189212)].ToString();
                    this.ChannelCombo.ComboBox.EditValue = mDayRow[StringTable.Get(184837)].ToString();
                    this.TypeCombo.ComboBox.EditValue = mDayRow[StringTable.Get(189320)].ToString();

                    // Assumes the record's DataTable holds at least one row. Assigning a cell on
                    // an Unchanged row would turn it Modified, so only rows already Added or
                    // Modified get the three columns. For an Unchanged record the pickers move,
                    // but the row keeps its values and state.
                    if (this.mHr_Candidates_Info_New.DataTable.Rows[0].RowState == System.Data.DataRowState.Added || this.mHr_Candidates_Info_New.DataTable.Rows[0].RowState == System.Data.DataRowState.Modified)
                    {
                        // The record's columns differ from the lookup's: lookup 189212, 184837 and
                        // 189320 go into record 613030, 613003 and 613057 respectively.
                        this.mHr_Candidates_Info_New.DataTable.Rows[0][StringTable.Get(613030)] = mDayRow[StringTable.Get(189212)].ToString();
                        this.mHr_Candidates_Info_New.DataTable.Rows[0][StringTable.Get(613003)] = mDayRow[StringTable.Get(184837)].ToString();
                        this.mHr_Candidates_Info_New.DataTable.Rows[0][StringTable.Get(613057)] = mDayRow[StringTable.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIAException FTSE)
            {
                GARRERIAMessageBox.ShowErrorMessage(FTSE.Message);
            }
        }
        #endregion
        #region xác lập tỉnh huyện xã chú
        /// <summary>
        /// Follows the same flow as FillFieldsFromSecondaryLookup, but is keyed on lookUpBox2 and
        /// drives ProvinceCombo, CityCombo and DistrictCombo. These are bound to the same three
        /// tables and columns, but the copied values land in the record's 189158, 189100 and 189266
        /// columns.
        /// </summary>
        void FillFieldsFromPrimaryLookup(object sender, EventArgs e)
        {
            try
            {
                this.ProvinceCombo.Set(base.GARRERIAMain, StringTable.Get(136460), this.mHr_Candidates_Info_New.DataSet,
                                   StringTable.Get(184837),
                                   StringTable.Get(184860),
                                    ComboComType.NameOnly, true);
                this.CityCombo.Set(base.GARRERIAMain, StringTable.Get(136572), this.mHr_Candidates_Info_New.DataSet,
                                   StringTable.Get(189212),
                                   StringTable.Get(915537),
                                   ComboComType.NameOnly, true);
                this.DistrictCombo.Set(base.GARRERIAMain, StringTable.Get(136485), this.mHr_Candidates_Info_New.DataSet,
                                   StringTable.Get(189320),
                                   StringTable.Get(915574),
                                   ComboComType.NameOnly, true);
                // The three pickers have already been rebound by this point, even when nothing is
                // selected.
                if (lookUpBox2.EditValue == null)
                {
                    return;
                }
                // An id with no matching row leaves the pickers as rebound and the record
                // untouched.
                System.Data.DataRow mDayRow = this.mHr_Candidates_Info_New.DataSet.Tables[StringTable.Get(136485)].Rows.Find(lookUpBox2.EditValue.ToString());
                if (mDayRow != null)
                {
                    this.CityCombo.ComboBox.EditValue = mDayRow[StringTable.Get(189212)].ToString();
                    this.ProvinceCombo.ComboBox.EditValue = mDayRow[StringTable.Get(184837)].ToString();
                    this.DistrictCombo.ComboBox.EditValue = mDayRow[StringTable.Get(189320)].ToString();
                    // Applies the same Added-or-Modified rule as the other lookup handler, so an
                    // Unchanged record is not marked dirty by this handler.
                    if (this.mHr_Candidates_Info_New.DataTable.Rows[0].RowState == System.Data.DataRowState.Added || this.mHr_Candidates_Info_New.DataTable.Rows[0].RowState == System.Data.DataRowState.Modified)
                    {
                        this.mHr_Candidates_Info_New.DataTable.Rows[0][StringTable.Get(189158)] = mDayRow[StringTable.Get(189212)].ToString();
                        this.mHr_Candidates_Info_New.DataTable.Rows[0][StringTable.Get(189100)] = mDayRow[StringTable.Get(184837)].ToString();
                        this.mHr_Candidates_Info_New.DataTable.Rows[0][StringTable.Get(189266)] = mDayRow[StringTable.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIAException FTSE)
            {
                GARRERIAMessageBox.ShowErrorMessage(FTSE.Message);
            }
        }
        #endregion

        #region Sự kiện nút lịch sử
        /// <summary>
        /// When Candidates_Id is empty and the id box trims to empty, this shows the
        /// NOTICE_MSG_ADD_FIRST notice and opens nothing. Otherwise it opens the history form for
        /// the resolved id.
        /// </summary>
        private void ShowCandidateHistory(object sender, EventArgs e)
        {
            try
            {
                if (Candidates_Id!=string.Empty)
                {
                    //Nothing
                }
                else
                {
                    // If the box holds null, EditValue.ToString() throws; the outer catch passes
                    // that to ExceptionManager and no dialog opens.
                    if (candidateIdBox.Textbox.EditValue.ToString().Trim()==string.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(ResourceIndex.NOTIFY_CAPTION, ResourceIndex.NOTICE_MSG_ADD_FIRST));
                        return;
                    }
                    
                }

                // Candidates_Id is a member kept between calls. Once it is filled from the box
                // here, later clicks on any of the four buttons reuse it and stop reading the box,
                // even if its text changes.
                if (Candidates_Id == string.Empty)
                {
                    if (candidateIdBox.Textbox.EditValue.ToString().Trim()!=string.Empty)
                    {
                        Candidates_Id = candidateIdBox.Textbox.EditValue.ToString().Trim();
                    }
                    
                }


                // ShowDialog blocks until the history form closes, and the returned DialogResult
                // is not read afterwards.
                FrmHr_Candidates_History mFrmHr_Candidates_History = new FrmHr_Candidates_History(base.GARRERIAMain, Candidates_Id, true, true);
                mFrmHr_Candidates_History.Owner = MainFormHolder.SharedForm;
                System.Windows.Forms.DialogResult CLoaiResult = mFrmHr_Candidates_History.ShowDialog();
            }
            catch (Exception exc)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion

        #region Sự kiện nút KHAI BÁO QUÁ TRÌNH CÔNG TÁC HOẶC HỌC TẬP
        /// <summary>
        /// Uses the same id gate as ShowCandidateHistory, then opens the experience list form with
        /// the id, an empty second argument and true.
        /// </summary>
        private void ShowExperienceList(object sender, EventArgs e)
        {
            try
            {
                if (Candidates_Id != string.Empty)
                {
                    //Nothing
                }
                else
                {
                    if (candidateIdBox.Textbox.EditValue.ToString().Trim() == string.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(ResourceIndex.NOTIFY_CAPTION, ResourceIndex.NOTICE_MSG_ADD_FIRST));
                        return;
                    }
                }

                // This can fill Candidates_Id for the other three buttons as well, as described in
                // ShowCandidateHistory.
                if (Candidates_Id == string.Empty)
                {
                    if (candidateIdBox.Textbox.EditValue.ToString().Trim() != string.Empty)
                    {
                        Candidates_Id = candidateIdBox.Textbox.EditValue.ToString().Trim();
                    }
                  
                }


                // The modal result is not read, so nothing on this form is refreshed after the
                // list closes.
                FrmHr_Candidates_Experience_EditList mFrmHr_Candidates_Experience_EditList = new FrmHr_Candidates_Experience_EditList(base.GARRERIAMain, Candidates_Id, string.Empty, true);
                mFrmHr_Candidates_Experience_EditList.Owner = MainFormHolder.SharedForm;
                System.Windows.Forms.DialogResult CLoaiResult = mFrmHr_Candidates_Experience_EditList.ShowDialog();
            }
            catch (Exception exc)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion
        #region Sự kiện nút xem thông tin CHỨNG CHỈ, BẰNG CẤP HOẶC KHÓA HỌC ĐÃ HỌC
        /// <summary>
        /// Uses the same id gate, then opens the collated form, passing the fixed code "0000089"
        /// alongside the id and two true flags.
        /// </summary>
        private void ShowCollatedList(object sender, EventArgs e)
        {
            try
            {
                if (Candidates_Id != string.Empty)
                {
                    //Nothing
                }
                else
                {
                    if (candidateIdBox.Textbox.EditValue.ToString().Trim() == string.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(ResourceIndex.NOTIFY_CAPTION, ResourceIndex.NOTICE_MSG_ADD_FIRST));
                        return;
                    }
                }

                if (Candidates_Id == string.Empty)
                {
                    if (candidateIdBox.Textbox.EditValue.ToString().Trim() != string.Empty)
                    {
                        Candidates_Id = candidateIdBox.Textbox.EditValue.ToString().Trim();
                    }
                 
                }


                // The code is a literal, so every candidate opens this form with the same value.
                FrmHr_Candidates_Collated mFrmHr_Candidates_Collated = new FrmHr_Candidates_Collated(base.GARRERIAMain, Candidates_Id, "0000089", true, true);
                mFrmHr_Candidates_Collated.Owner = MainFormHolder.SharedForm;
                System.Windows.Forms.DialogResult CLoaiResult = mFrmHr_Candidates_Collated.ShowDialog();
            }
            catch (Exception exc)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion
        #region Sự kiện nút khai báo họ tên mối quan hệ gia đình
        /// <summary>
        /// Uses the same id gate, then opens the emergency contact list form for the resolved id.
        /// </summary>
        private void ShowEmergencyContactList(object sender, EventArgs e)
        {
            try
            {
                if (Candidates_Id != string.Empty)
                {
                    //Nothing
                }
                else
                {
                    if (candidateIdBox.Textbox.EditValue.ToString().Trim() == string.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(ResourceIndex.NOTIFY_CAPTION, ResourceIndex.NOTICE_MSG_ADD_FIRST));
                        return;
                    }
                }

                if (Candidates_Id == string.Empty)
                {
                    if (candidateIdBox.Textbox.EditValue.ToString().Trim() != string.Empty)
                    {
                        Candidates_Id = candidateIdBox.Textbox.EditValue.ToString().Trim();
                    }

                }


                // The modal result is not read here either, and any failure while building or
                // showing the form goes to ExceptionManager.
                FrmHr_Candidates_Emergency_Contact_EditList mFrmHr_Candidates_Emergency_Contact_EditList = new FrmHr_Candidates_Emergency_Contact_EditList(base.GARRERIAMain, Candidates_Id,true);
                mFrmHr_Candidates_Emergency_Contact_EditList.Owner = MainFormHolder.SharedForm;
                System.Windows.Forms.DialogResult CLoaiResult = mFrmHr_Candidates_Emergency_Contact_EditList.ShowDialog();
            }
            catch (Exception exc)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion
    }
}
