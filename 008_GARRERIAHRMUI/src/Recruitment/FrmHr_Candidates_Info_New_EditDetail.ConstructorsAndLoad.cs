/*
 * Edit form for one candidate record, built on a shared layout-based edit form. Each full
 * constructor stores the new/edit flag and the record id, then runs the same sequence: layout,
 * item layout, binding and control setup. It then either starts a new record or loads the existing
 * one by id through DataObject. LoadData creates the candidate business object only once and
 * shares it through both DataObject and mHr_Candidates_Info_New. CheckChanged commits pending
 * edits and asks the user what to do before unsaved rows are left.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_New_EditDetail : FrmDataEditDetail_Layout
    {
        private List<string> itemList = new List<string>();
        private string candidatesIdValue = string.Empty;

        /// <summary>
        /// Only builds the controls: no layout, binding or data load runs, so the form holds no
        /// record.
        /// </summary>
        public FrmHr_Candidates_Info_New_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Candidates_Id is set from id before the layout and binding steps, and LoadData later
        /// reads it when it creates the data object.
        /// </summary>
        public FrmHr_Candidates_Info_New_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose,
            object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            Candidates_Id = StringCaster.Cast(id);
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // New mode calls NewRecord; otherwise DataObject loads the existing row whose key is
            // IdValue.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        /// <summary>
        /// Runs the same sequence as the constructor above but without a parent list form, so
        /// FrmParent is not assigned here.
        /// </summary>
        public FrmHr_Candidates_Info_New_EditDetail(GARRERIAMain ftsmain, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            IdValue = id;
            Candidates_Id = StringCaster.Cast(id);
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        /// <summary>
        /// Unlike the other constructors, InitializeComponent runs before the flags and id are set,
        /// and the base receives its save-and-close flag from a constant.
        /// </summary>
        public FrmHr_Candidates_Info_New_EditDetail(GARRERIAMain ftsmain, object id, bool isnew, bool is_Tab)
            : base(ftsmain, IntConstants.ReadInt(349260) != 0)
        {
            InitializeComponent();
            stateFlagB = is_Tab;
            IdValue = id;
            FlagNew = isnew;
            Candidates_Id = StringCaster.Cast(id);
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // The photo control starts with an image taken from PhotoImages at a constant index.
            photoEdit.Image = PhotoImages.Images[IntConstants.ReadInt(349264)];

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // Only GARRERIAException is caught and shown through the exception manager,
                // leaving the form open; any other exception propagates out of the constructor.
                try
                {
                    DataObject.LoadDataByID(IdValue);
                    ShowCandidateSummary();

                    Candidates_Id = StringCaster.Cast(id);
                    // The related object is created on first use; on later calls it is reused,
                    // pointed at the current id and reloaded.
                    if (mHr_Candidates_Other_New == null)
                        mHr_Candidates_Other_New =
                            new Hr_Candidates_Other_New(GARRERIAMain, Candidates_Id);
                    else
                    {
                        mHr_Candidates_Other_New.Candidates_Id = Candidates_Id;
                        mHr_Candidates_Other_New.LoadData();

                    }
                }
                catch (GARRERIAException ex)
                {
                    var a = GARRERIAMain.ExceptionManager.ShowException(ex);
                }
            }
        }

        public string Candidates_Id
        {
            get { return candidatesIdValue; }
            set { candidatesIdValue = value; }
        }

        /// <summary>
        /// Dictionary list forms are resolved by table name from the shared lookup, while
        /// edit-detail forms come from the HRM lookup below.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override ChangedStatus CheckChanged()
        {
            // EndEdit pushes pending control edits into the data set so that GetChanges below can
            // see them.
            EndEdit();
            if (DataObject.DataSet.Tables[StringTable.Get(146297)].Rows.Count != 0)
            {
                // The prompt appears only when the table has rows and pending changes; otherwise
                // the method returns the final status without asking.
                if (DataObject.DataSet.Tables[StringTable.Get(146297)].GetChanges() != null)
                {
                    var a = GARRERIAMessageBox
                        .ShowYesNoCancelMessage(GARRERIAMain.MsgManager
                            .Localize(StringTable.Get(289436)));
                    // One answer returns a status with no action, a second saves through
                    // UpdateRecord, and any other answer restores the record before returning.
                    if ((int)a == IntConstants.ReadInt(337608))
                        return (ChangedStatus)IntConstants.ReadInt(337620);
                    if ((int)a == IntConstants.ReadInt(337612))
                    {
                        UpdateRecord();
                        return (ChangedStatus)IntConstants.ReadInt(337616);
                    }
                    RestoreRecord();
                    return (ChangedStatus)IntConstants.ReadInt(337624);
                }
            }
            return (ChangedStatus)IntConstants.ReadInt(337628);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The toolbar settings are applied after the base layout so that they replace its
            // defaults for delete and save-new.
            base.LoadLayout(ftsmain);
            toolbar.DeleteEnable = IntConstants.ReadInt(337632) != 0;
            toolbar.DeleteVisible = (BarItemVisibility)IntConstants.ReadInt(337636);
            toolbar.SaveNewEnable = IntConstants.ReadInt(337640) != 0;
            toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(337644);
        }

        public override void LoadData()
        {
            // The business object is created only once; repeated calls keep the same instance, and
            // DataObject and mHr_Candidates_Info_New refer to it.
            if (mHr_Candidates_Info_New == null)
            {
                DataObject = new Hr_Candidates_Info_New(GARRERIAMain, Candidates_Id);
                mHr_Candidates_Info_New = (Hr_Candidates_Info_New)DataObject;
            }
        }
    }
}
