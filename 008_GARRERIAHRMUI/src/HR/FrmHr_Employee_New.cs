/*
 * Declares the private state of the FrmHr_Employee_New form, which derives from FrmBase2. That
 * state is one Hr_Employee_Manager, three _Load flags, a tab index, a DataSet, a GV_MainView flag,
 * and the editor, button, grid and DevExpress layout fields that make up the window. Field
 * initializers run each time a form instance is constructed, so each form gets its own manager and
 * DataSet and starts with the _Load flags false, GV_MainView true and _tabIndex at -1. The control
 * and layout fields have no initializers and stay null until assigned, so reading one before then
 * throws NullReferenceException. Each field's declared type, not its name prefix, decides what
 * kind of value the editor holds.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New : GARRERIA.Base.Forms.FrmBase2
    {

        #region Private fields

        /// <summary>
        /// Created during construction, before any constructor body runs, so it is ready for every
        /// member of the form; it is not readonly, so it can be replaced later, and any code still
        /// holding the earlier reference keeps the earlier manager.
        /// </summary>
        private Hr_Employee_Manager HrTables = new Hr_Employee_Manager();
        /// <summary>
        /// The three _Load flags all start false; false is already a bool field's default, so these
        /// initializers do not change the starting value.
        /// </summary>
        private bool _LoadFromCombo = false;
        private bool _LoadEmployeeInfo = false;
        private bool _LoadWorking = false;
        /// <summary>
        /// Starts at -1, a value no zero-based index can take, so it cannot equal a real position
        /// until something assigns one.
        /// </summary>
        private int _tabIndex = -1;
        /// <summary>
        /// Starts as an empty DataSet with no tables, so reading Tables[0] throws
        /// IndexOutOfRangeException until a table has been added.
        /// </summary>
        private DataSet employeeKey = new DataSet();
        /// <summary>
        /// Unlike the three _Load flags, this bool starts true; it is an ordinary private field
        /// despite its naming style.
        /// </summary>
        private bool GV_MainView = true;
        /// <summary>
        /// Sits among the private fields rather than in the Designer region and has no initializer,
        /// so it is null until assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        #region Designer  
        /// <summary>
        /// Fields ending in Binder are editor controls of their declared types, mostly
        /// GARRERIAComboCom, not separate binding objects; each is its own instance, so
        /// ComboComBinder and ComboComNameBinder are independent editors.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComNameBinder;
        /// <summary>
        /// Every fdt_ field is a GARRERIADateCom; fdt_expirationcontractdate, fdt_empexpirydate and
        /// fdt_expirydatecontract are three separate date editors despite their similar names.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_expirationcontractdate;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_issdatentjob;
        /// <summary>
        /// Most fis_ fields are GARRERIATextCom, but the prefix also marks date, combo, numeric,
        /// picture, check, lookup, name-ID and FTSMRUEditCom fields, so check the declared type
        /// before reading a value.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_provident;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_iprice;
        /// <summary>
        /// EmployeeSexListBinder and ComboComSexBinder, declared further down, are two separate
        /// GARRERIAComboCom instances, not two names for one control.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom EmployeeSexListBinder;
        /// <summary>
        /// A GARRERIADateCom despite its fis_ prefix, so it holds a date like the fdt_ fields.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom fis_startdate;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_profileopentlmid;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_tlmid;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_tlm;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_empphone;
        /// <summary>
        /// The only GARRERIAPictureEdit on the form; fbtnChageImage, declared further down, is a
        /// separate button.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAPictureEdit fis_imagelink;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_gymployeename;
        /// <summary>
        /// A GARRERIAComboCom, so its value is a selection rather than free text, even though it
        /// carries the fis_ prefix.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom fis_empstatus_id;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_empnastr;
        /// <summary>
        /// Every fit_ field, and fir_dependentrefund, is a GARRERIANumericCom, so these hold
        /// numbers rather than text.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_absent;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_identification;
        /// <summary>
        /// ComboComModeBinder, ComboComCodeBinder and ComboComStatusBinder are separate
        /// GARRERIAComboCom instances; ComboComCodeBinder2 further down is yet another, independent
        /// of ComboComCodeBinder.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComModeBinder;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_salarytitle;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComCodeBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComStatusBinder;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_pricebank;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_emppassport;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_empdatework;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComFilterBinder;
        /// <summary>
        /// ListTypeStatusBinder, ListTypeLookupBinder and ListTypeBinder are all GARRERIANameIDCom,
        /// a different type from the ComboCom binders around them.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANameIDCom ListTypeStatusBinder;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_labourticket_no;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComTypeBinder;
        /// <summary>
        /// fit_value1 to fit_value4 are declared here and fit_value5 and fit_value6 later; all six
        /// share the GARRERIANumericCom type.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_value1;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_value2;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_value3;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_value4;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_labourticket_regisid;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_empendwork;
        /// <summary>
        /// There is no fdt_date2 among these fields, unlike the fis_text1 and fis_text2 pair.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_date1;
        /// <summary>
        /// fis_nationality and fis_nationalityname are two independent text editors; nothing in
        /// these declarations keeps them in step.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_nationality;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_nationalityname;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_idcard;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_iddate;
        /// <summary>
        /// A FTSMRUEditCom, while fea_district, fea_ward and fea_village below are FTSMRUEdit, a
        /// different type; fis_destext_id is the only other FTSMRUEditCom here.
        /// </summary>
        private GARRERIA.Base.Controls.FTSMRUEditCom RegionComboBinder;
        private GARRERIA.Base.Controls.FTSMRUEdit fea_district;
        private GARRERIA.Base.Controls.FTSMRUEdit fea_ward;
        private GARRERIA.Base.Controls.FTSMRUEdit fea_village;
        /// <summary>
        /// fis_address and fis_addresslinkedinmap further down are separate text editors.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_address;
        /// <summary>
        /// The birth date is a GARRERIADateCom, but the birthplace next to it is a GARRERIATextCom.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_empbirthdate;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_empbirthplace;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_plus_exp;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_idcardplace;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_edulevelspec_id;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_keytile;
        /// <summary>
        /// ComboComAccountBinder and ComboComAmountBinder are combo editors, not numeric ones, so
        /// they hold selections rather than typed amounts.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComAccountBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComAmountBinder;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_text1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom ListTypeLookupBinder;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_value5;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_value6;
        /// <summary>
        /// The only LayoutControl declared here; the groups, items and empty spaces below are
        /// DevExpress layout elements rather than editors and hold no data of their own.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        /// <summary>
        /// layoutControlGroup1 and the other LayoutControlGroup fields are containers for layout
        /// items; their numbers neither order them nor say which group contains which.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// This is a text control, while the fee, benefit and dependent amounts are
        /// GARRERIANumericCom. Any arithmetic on its value needs the text converted first.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_basicsalary;
        /// <summary>
        /// fit_dependentseff and fit_dependentsefft are two distinct fields whose names differ only
        /// by the final t, so a reference to one never reaches the other.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_dependentseff;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_dependent;
        private GARRERIA.Base.Controls.GARRERIANumericCom fir_dependentrefund;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_dependentsefft;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_benifitquit;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_benefitunjust;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_benefitlayoff;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_feeunion;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_feeannual;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_timebonus;
        private GARRERIA.Base.Controls.GARRERIANumericCom fit_taxeexempted;
        /// <summary>
        /// Numeric editors despite the fis_ prefix that most text editors here share;
        /// fis_suamwcjsfpAmount and fis_suamwcjsfpAdd are separate instances.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom fis_suamwcjsfpAmount;
        private GARRERIA.Base.Controls.GARRERIANumericCom fis_suamwcjsfpAdd;
        /// <summary>
        /// A GARRERIATextCom, so it holds free text.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_creater;
        /// <summary>
        /// One of five GARRERIAButton fields, all with an fbtn prefix: fbtn_upload, fbtnChooseEmp,
        /// fbtnGengatori, fbtnOpenChatSetting and fbtnChageImage.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton fbtn_upload;
        /// <summary>
        /// The numbered layoutControlItem fields skip numbers and are not declared in order, so a
        /// number tells neither which editor an item holds nor where it sits.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup71;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        /// <summary>
        /// A DevExpress EmptySpaceItem holds no control; it only fills room in the layout, so
        /// removing one changes spacing, not data.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem27;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem30;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem29;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem31;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem39;
        /// <summary>
        /// The only TabbedControlGroup among the layout fields, though its name matches the
        /// LayoutControlGroup fields; it shows its child groups as tabs.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem67;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem72;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem75;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem76;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem77;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem32;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem33;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        /// <summary>
        /// layoutControlItem177 to layoutControlItem182 are declared together, while
        /// layoutControlItem183 to layoutControlItem189 are spread through later declarations.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem177;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem178;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem179;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem180;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem181;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem182;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem79;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem80;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem81;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem82;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem83;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem183;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem184;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem185;
        private GARRERIA.Base.Controls.GARRERIAButton fbtnChooseEmp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        /// <summary>
        /// fdt_EmpDateWorkOutPortion is a date editor separate from fdt_empdatework and
        /// fdt_empendwork.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_EmpDateWorkOutPortion;
        /// <summary>
        /// fdt_orgdatentjob and fdt_issdatentjob are separate date editors despite their shared
        /// ending.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_orgdatentjob;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_empexpirydate;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_expirydatecontract;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        /// <summary>
        /// The second FTSMRUEditCom after RegionComboBinder, so it shares that editor type rather
        /// than the GARRERIATextCom used by most fis_ fields.
        /// </summary>
        private GARRERIA.Base.Controls.FTSMRUEditCom fis_destext_id;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// StorageProfileStatusBinder, ComboComDateBinder and ComboComPeriodBinder are all
        /// GARRERIAComboCom, so the date and period entries here are combo editors, not
        /// GARRERIADateCom.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom StorageProfileStatusBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComDateBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComPeriodBinder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem186;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem187;
        /// <summary>
        /// A text editor, so the tax code is kept as text.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_taxcode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        /// <summary>
        /// The four fis_ea fields are independent GARRERIATextCom instances; fis_student_id below
        /// is another text editor, separate from fis_eastudentid.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_eastudentid;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_eaemployeeid;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_easearchname;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_eanamekana;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem74;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem78;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_student_id;
        /// <summary>
        /// fis_phonework, fis_empemail, fis_spouse and fis_empspousephone are text editors, like
        /// fis_empphone and fis_empphone1.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_phonework;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_empemail;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_spouse;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_empspousephone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem84;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem85;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem86;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem87;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem88;
        private GARRERIA.Base.Controls.GARRERIAButton fbtnGengatori;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem89;
        private GARRERIA.Base.Controls.GARRERIAButton fbtnOpenChatSetting;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem90;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem91;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem92;
        /// <summary>
        /// The only GARRERIACheckCom on the form, so it is the one field here whose value is a
        /// check state.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIACheckCom fis_mobileenable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem93;
        /// <summary>
        /// fdt_out is declared before fdt_in; both are GARRERIADateCom and independent of each
        /// other.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_out;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_in;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem94;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem95;
        /// <summary>
        /// fis_phongbanid, fis_congtyid and fis_bophanid are text editors, so their id values are
        /// held as text rather than numbers or selections.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_phongbanid;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_congtyid;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_bophanid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem96;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem98;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem99;
        private GARRERIA.Base.Controls.GARRERIANameIDCom ListTypeBinder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem100;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComCodeBinder2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem101;
        /// <summary>
        /// A GARRERIAComboCom, unlike ListTypeLookupBinder, which is a GARRERIANameIDCom.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComLookupBinder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem102;
        /// <summary>
        /// This is a GARRERIANumericCom, so it holds a number, not a combo selection or check state,
        /// whatever its prefix suggests.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom fcb_NgungTinhLuong;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem103;
        /// <summary>
        /// ComboComGradeBinder, ComboComJobBinder, ComboComDepartmentBinder and
        /// ComboComBranchBinder are four separate GARRERIAComboCom editors.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComGradeBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComJobBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComDepartmentBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComBranchBinder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem104;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem105;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem106;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem107;
        /// <summary>
        /// fis_compid and fis_compid_en are both GARRERIALookUpEdit. The fis_emptablevelsn pair
        /// below is GARRERIANameIDCom instead, so each _en field shares the type of its partner, not
        /// of the other pair.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIALookUpEdit fis_compid;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComSexBinder;
        /// <summary>
        /// ComboComColumnBinder and ComboComTableBinder are independent combo editors; nothing in
        /// their declarations ties a column choice to a table choice.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComColumnBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComTableBinder;
        /// <summary>
        /// A GARRERIATextCom, so the lead time is text, not a number or a date.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_leadtime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem110;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem111;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem112;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem113;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem188;
        private GARRERIA.Base.Controls.GARRERIALookUpEdit fis_compid_en;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_addresslinkedinmap;
        /// <summary>
        /// ComboComCopyBinder, ComboComCopyBinder2 and ComboComCopyBinder3 are three independent
        /// GARRERIAComboCom instances; their suffixes set no order between them.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComCopyBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComCopyBinder2;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComCopyBinder3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem114;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem115;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem116;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem117;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem118;
        /// <summary>
        /// fis_entertainment_id and fis_rice_id are text editors, so these ids are held as text.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_entertainment_id;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_rice_id;
        /// <summary>
        /// Pairs in name only with fis_text1, declared much earlier; both are GARRERIATextCom.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_text2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem119;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem120;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem189;
        /// <summary>
        /// A GARRERIAComboCom, so the reason is held as a selection.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom fis_minimumwagereasons;
        /// <summary>
        /// ComboComSimpleBinder2 is declared before ComboComSimpleBinder; the two are separate
        /// combo editors.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComSimpleBinder2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem121;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem122;
        /// <summary>
        /// A GARRERIAComboCom despite the fis_ prefix and id-style name, so it holds a selection,
        /// not free text.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom fis_managerempid;
        private GARRERIA.Base.Controls.GARRERIAComboCom ComboComSimpleBinder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem124;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem125;
        private GARRERIA.Base.Controls.GARRERIAButton fbtnChageImage;
        private GARRERIA.Base.Controls.GARRERIATextCom fis_symbol;
        /// <summary>
        /// The resignation fields mix types: fis_resignationtype_id, fis_resignationreason_id and
        /// fis_decisionouttype_id are GARRERIAComboCom, fis_resignationperson is GARRERIANameIDCom,
        /// and fdt_resignationdate is a GARRERIADateCom.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom fis_resignationtype_id;
        private GARRERIA.Base.Controls.GARRERIAComboCom fis_resignationreason_id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom fis_resignationperson;
        private GARRERIA.Base.Controls.GARRERIAComboCom fis_decisionouttype_id;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_resignationdate;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_empworkther;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem108;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem109;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem123;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem126;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem127;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem128;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem129;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem130;
        /// <summary>
        /// fdt_timetologinrecord, fdt_timetologoutrecord1ststep and fdt_timetologoutrecord2ndstep
        /// are all GARRERIADateCom; the 2ndstep field is declared later, apart from the first two.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_timetologinrecord;
        /// <summary>
        /// A text editor placed among the date fields, not a date itself.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_loginslipphone;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_timetologoutrecord1ststep;
        /// <summary>
        /// A separate text editor from fis_empphone, not a second line of the same control.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_empphone1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom fis_emptablevelsn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem132;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem133;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem134;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem135;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem136;
        private GARRERIA.Base.Controls.GARRERIANameIDCom fis_emptablevelsn_en;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem137;
        private GARRERIA.Base.Controls.GARRERIADateCom fdt_timetologoutrecord2ndstep;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem140;
        /// <summary>
        /// RelatedDepartmentBinder, RelatedSectionBinder, RelatedOfficeBinder and
        /// RelatedWorkplaceBinder are four GARRERIAComboCom editors, independent of
        /// ComboComDepartmentBinder.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom RelatedDepartmentBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom RelatedSectionBinder;
        /// <summary>
        /// A GARRERIATextCom, the same type as fis_basicsalary, even though its name ends in value.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_scholarshipvalue;
        /// <summary>
        /// bne_mnn and bne_kcbbd are GARRERIALookUpEdit, the same type as the fis_compid pair.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIALookUpEdit bne_mnn;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup67;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem165;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem166;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem167;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem168;
        private GARRERIA.Base.Controls.GARRERIAComboCom RelatedOfficeBinder;
        private GARRERIA.Base.Controls.GARRERIAComboCom RelatedWorkplaceBinder;
        /// <summary>
        /// A text editor, like fis_tlmid, fis_tlm and fis_profileopentlmid near the top.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom fis_tlfid;
        private GARRERIA.Base.Controls.GARRERIALookUpEdit bne_kcbbd;
        /// <summary>
        /// A LayoutControlGroup separate from layoutControlGroup8; nothing in the declarations
        /// makes it a child of that group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8mnn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem169;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem170;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem171;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem172;
        /// <summary>
        /// The only GARRERIADataGrid among these fields; like the other controls, it is null until
        /// created.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADataGrid fgrdOrgInfo;

        #endregion Designer
    }
}
