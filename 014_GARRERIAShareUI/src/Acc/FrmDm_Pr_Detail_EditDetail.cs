/*
 * Declares a partial edit form for one detail record, built on the shared detail-edit base form,
 * with the text, combo, check, numeric and name-ID controls it holds. The full constructor stores
 * its arguments, builds the controls and renames the form from the condition. It then runs
 * data-object setup, layout, binding and control setup in that order. Last, it either starts a new
 * record or loads the record with the given id.
 */
using System;
using System.ComponentModel;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
namespace GARRERIA.ShareUI.Acc
{
	public sealed partial class FrmDm_Pr_Detail_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
		private IContainer components;
		private GARRERIATextCom PrimaryText;
		private GARRERIACheckCom CheckBox1;
		private GARRERIATextCom TextField2;
		private GARRERIATextCom TextField3;
		private GARRERIAComboCom ComboBox1;
		private GARRERIAComboCom ComboBox2;
		private GARRERIAGroupBox GroupBox1;
		private GARRERIATextCom TextField4;
		private GARRERIATextCom TextField5;
		private GARRERIATextCom TextField6;
		private GARRERIATextCom TextField7;
		private GARRERIATextCom TextField8;
		private GARRERIAGroupBox GroupBox2;
		private GARRERIATextCom TextField9;
		private GARRERIATextCom TextField10;
		private GARRERIATextCom TextField11;
		private GARRERIATextCom TextField12;
		private GARRERIANameIDCom NameIdBox1;
		private GARRERIAComboCom ComboBox3;
		private GARRERIAComboCom ComboBox4;
		private GARRERIAComboCom ComboBox5;
		private GARRERIAComboCom ComboBox6;
		private GARRERIAComboCom ComboBox7;
		private GARRERIAGroupBox GroupBox3;
		private GARRERIAComboCom ComboBox8;
		private GARRERIATextCom TextField13;
		private GARRERIATextCom TextField14;
		private GARRERIATextCom TextField15;
		private GARRERIATextCom TextField16;
		private GARRERIATextCom TextField17;
		private GARRERIAComboCom ComboBox9;
		private GARRERIAComboCom ComboBox10;
		private GARRERIAButton Button1;
		private GARRERIACheckCom CheckBox2;
		private GARRERIATextCom TextField18;
		private GARRERIACheckCom CheckBox3;
		private GARRERIATextCom TextField19;
		private GARRERIATextCom TextField20;
		private GARRERIATextCom TextField21;
		private GARRERIATextCom TextField22;
		private GARRERIANameIDCom NameIdBox2;
		private GARRERIACheckCom CheckBox4;
		private GARRERIAButton Button2;
		private GARRERIANumericCom NumericBox1;
		private GARRERIANameIDCom NameIdBox3;
		private GARRERIANameIDCom NameIdBox4;
		private GARRERIANameIDCom NameIdBox5;
		private GARRERIANameIDCom NameIdBox6;
		private GARRERIAComboCom ComboBox11;
		/// <summary>
		/// Keeps the condition passed to the constructor, which is appended to the form name.
		/// </summary>
		private string conditionText = string.Empty;
		private string editMaskCache = string.Empty;
        /// <summary>
        /// Builds only the controls. No data object setup, layout or record loading happens on this
        /// path.
        /// </summary>
        public FrmDm_Pr_Detail_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Pr_Detail_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) :base(ftsmain, SaveandClose, condition)
        {
			// FlagNew, FrmParent and IdValue are set before InitializeComponent and the setup
			// calls, so they are in place when those steps run.
			conditionText = condition;
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;          
            InitializeComponent();
            // The name becomes the uppercased name plus the condition. For example, "Frm" with
            // condition "A" gives "FRMA". A null condition adds nothing, since string.Concat
            // treats null as empty.
            Name = string.Concat(Name.ToUpper(), conditionText); 
            InitializeDataObject();           
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            FocusControl = PrimaryText;           
            // A new record skips loading by id and ConfigAction. An existing record is loaded by
            // IdValue before ConfigAction runs.
            if (FlagNew)
            {
                NewRecord();
                return;
            }
			else
			{
				DataObject.LoadDataByID(IdValue);
				ConfigAction();
			}
        }
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose call. The base Dispose runs in
            // both cases.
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
