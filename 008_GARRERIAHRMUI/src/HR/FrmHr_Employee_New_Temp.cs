/*
 * Declares a Windows Forms window derived from FrmBase2 that holds a large set of GARRERIA input
 * controls and FTSMRUEdit controls, laid out on a DevExpress LayoutControl through
 * LayoutControlGroup, LayoutControlItem, EmptySpaceItem and TabbedControlGroup fields. Alongside
 * the controls it keeps state in a Hr_Employee_Manager_Temp reference, three bool flags, an int, a
 * DataSet and seven strings. Within this declaration only the strings get initial values, and
 * every other field starts at its type default of null, false or 0. The parameterless constructor
 * calls InitializeComponent and nothing else, so construction always runs in this order: field
 * initializers, then the FrmBase2 constructor, then InitializeComponent.
 */
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_Temp : FrmBase2
    {
        /// <summary>
        /// Has no initializer and the constructor does not assign it, so it is null right after
        /// construction and any call through it has to come after an assignment.
        /// </summary>
        private Hr_Employee_Manager_Temp employeeManager;
        /// <summary>
        /// All three bool flags start false, and nothing in the constructor changes them, so code
        /// that reads them before setting them sees false.
        /// </summary>
        private bool loadByEmployeeId;
        private bool isDetailOpen;
        private bool isUpdateSuccess;
        /// <summary>
        /// Starts at 0, the int default, so 0 is what any reader sees before an assignment; no
        /// other value is given to it during construction.
        /// </summary>
        private int stateCode;
        /// <summary>
        /// A System.Data DataSet with no initializer, so it is null until assigned; reading its
        /// Tables before that would throw a NullReferenceException.
        /// </summary>
        private DataSet dataSet;
        /// <summary>
        /// Typed as System.ComponentModel.IContainer and, like the control fields below, declared
        /// without an initializer, so it holds null unless InitializeComponent or later code
        /// assigns it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Each control field from here on is a separate reference with no initializer, so each
        /// stays null until something assigns it. The numeric suffixes keep same-typed fields apart
        /// but say nothing about screen order.
        /// </summary>
        private GARRERIAComboCom TitleCombo;
        private GARRERIAComboCom CategoryCombo;
        private GARRERIADateCom contractDateEdit;
        private GARRERIADateCom dateInput02;
        private GARRERIATextCom EmployeeIdTextBox;
        private GARRERIATextCom mainTextBox;
        private GARRERIAComboCom comboInput03;
        private GARRERIADateCom dateInput03;
        private GARRERIATextCom textInput03;
        private GARRERIATextCom textInput04;
        private GARRERIATextCom textInput05;
        private GARRERIATextCom textInput06;
        /// <summary>
        /// The one GARRERIAPictureEdit field in this declaration, so it is the single picture
        /// control a change to image handling would touch here.
        /// </summary>
        private GARRERIAPictureEdit photoEdit;
        private GARRERIATextCom textInput07;
        private GARRERIAComboCom comboInput04;
        private GARRERIATextCom textInput08;
        private GARRERIANumericCom numericInput01;
        private GARRERIATextCom textInput09;
        private GARRERIAComboCom comboInput05;
        private GARRERIATextCom textInput10;
        private GARRERIAComboCom TypeCombo;
        private GARRERIAComboCom comboInput07;
        private GARRERIATextCom textInput11;
        private GARRERIATextCom textInput12;
        private GARRERIADateCom dateInput04;
        private GARRERIAComboCom StatusCombo;
        /// <summary>
        /// One of three GARRERIANameIDCom fields. The others are EmployeeNameIdCombo and
        /// employeeNameId, so check which one a binding targets before changing it.
        /// </summary>
        private GARRERIANameIDCom lookupNameId;
        private GARRERIATextCom nameTextCom;
        private GARRERIAComboCom comboInput09;
        private GARRERIANumericCom EnrollNumberNumeric;
        private GARRERIANumericCom numericInput03;
        private GARRERIANumericCom numericInput04;
        private GARRERIANumericCom numericInput05;
        private GARRERIATextCom textInput14;
        private GARRERIADateCom dateInput05;
        private GARRERIADateCom dateInput06;
        private GARRERIATextCom textInput15;
        private GARRERIATextCom textInput16;
        private GARRERIATextCom textInput17;
        private GARRERIADateCom dateInput07;
        /// <summary>
        /// Typed FTSMRUEditCom, while mruEdit01 to mruEdit03 just below are FTSMRUEdit, so these
        /// fields are two different types even though their names look alike.
        /// </summary>
        private FTSMRUEditCom mruDepartmentCombo;
        private FTSMRUEdit mruEdit01;
        private FTSMRUEdit mruEdit02;
        private FTSMRUEdit mruEdit03;
        private GARRERIATextCom textInput18;
        private GARRERIADateCom dateInput08;
        private GARRERIATextCom AuxiliaryTextBox;
        private GARRERIADateCom dateInput09;
        private GARRERIATextCom textInput20;
        private GARRERIATextCom textInput21;
        private GARRERIATextCom textInput22;
        private GARRERIAComboCom comboInput10;
        private GARRERIAComboCom comboInput11;
        private GARRERIATextCom textInput23;
        private GARRERIANameIDCom EmployeeNameIdCombo;
        private GARRERIANumericCom numericInput06;
        private GARRERIANumericCom numericInput07;
        /// <summary>
        /// The one LayoutControl field in this declaration. In DevExpress layout, groups, items and
        /// empty-space items only affect the screen once they sit in a LayoutControl's item tree.
        /// </summary>
        private LayoutControl layoutControl;
        /// <summary>
        /// LayoutControlGroup fields are containers for LayoutControlItems and other groups.
        /// Declaration order here does not fix which item belongs to which group, so check the
        /// assignments before moving an item.
        /// </summary>
        private LayoutControlGroup layoutGroup01;
        private GARRERIATextCom textInput24;
        private GARRERIANumericCom numericInput08;
        private GARRERIANumericCom numericInput09;
        private GARRERIANumericCom numericInput10;
        private GARRERIANumericCom numericInput11;
        private GARRERIANumericCom numericInput12;
        private GARRERIANumericCom numericInput13;
        private GARRERIANumericCom numericInput14;
        private GARRERIANumericCom numericInput15;
        private GARRERIANumericCom numericInput16;
        private GARRERIANumericCom numericInput17;
        private GARRERIANumericCom numericInput18;
        private GARRERIANumericCom numericInput19;
        private GARRERIANumericCom numericInput20;
        private GARRERIATextCom textInput25;
        /// <summary>
        /// GARRERIAButton fields are separate from the layout items that place them; removing a
        /// button field without its LayoutControlItem, or the reverse, leaves the two out of step.
        /// </summary>
        private GARRERIAButton button01;
        private LayoutControlGroup layoutGroup02;
        private LayoutControlGroup layoutGroup03;
        private LayoutControlItem layoutItem01;
        private LayoutControlGroup layoutGroup04;
        private LayoutControlItem layoutItem02;
        private LayoutControlItem layoutItem03;
        private LayoutControlItem layoutItem04;
        private LayoutControlItem layoutItem05;
        private LayoutControlItem layoutItem06;
        private LayoutControlItem layoutItem07;
        private LayoutControlItem layoutItem08;
        private LayoutControlItem layoutItem09;
        private LayoutControlItem layoutItem10;
        private LayoutControlItem layoutItem11;
        private LayoutControlItem layoutItem12;
        private LayoutControlItem layoutItem13;
        private LayoutControlItem layoutItem14;
        private LayoutControlItem layoutItem15;
        private LayoutControlItem layoutItem16;
        private LayoutControlItem layoutItem17;
        /// <summary>
        /// EmptySpaceItem fields hold no control; in DevExpress layout they only reserve space
        /// between other items, so deleting one shifts the neighbouring items.
        /// </summary>
        private EmptySpaceItem emptySpaceItem01;
        private LayoutControlItem layoutItem18;
        private LayoutControlItem layoutItem19;
        private LayoutControlItem layoutItem20;
        private LayoutControlItem layoutItem21;
        private LayoutControlItem layoutItem22;
        private LayoutControlGroup layoutGroup05;
        private LayoutControlItem layoutItem23;
        private LayoutControlItem layoutItem24;
        private LayoutControlItem layoutItem25;
        private EmptySpaceItem emptySpaceItem02;
        private LayoutControlGroup layoutGroup06;
        private LayoutControlItem layoutItem26;
        private LayoutControlItem layoutItem27;
        private LayoutControlItem layoutItem28;
        private EmptySpaceItem emptySpaceItem03;
        private EmptySpaceItem emptySpaceItem04;
        private LayoutControlGroup layoutGroup07;
        private LayoutControlItem layoutItem29;
        private LayoutControlItem layoutItem30;
        private LayoutControlItem layoutItem31;
        private EmptySpaceItem emptySpaceItem05;
        private LayoutControlGroup layoutGroup08;
        private LayoutControlGroup layoutGroup09;
        private LayoutControlItem layoutItem32;
        private LayoutControlItem layoutItem33;
        private LayoutControlGroup layoutGroup10;
        private LayoutControlItem layoutItem34;
        private LayoutControlItem layoutItem35;
        private LayoutControlItem layoutItem36;
        private LayoutControlItem layoutItem37;
        private LayoutControlItem layoutItem38;
        private LayoutControlItem layoutItem39;
        private LayoutControlItem layoutItem40;
        private LayoutControlItem layoutItem41;
        private LayoutControlItem layoutItem42;
        private LayoutControlItem layoutItem43;
        private EmptySpaceItem emptySpaceItem06;
        private EmptySpaceItem emptySpaceItem07;
        private EmptySpaceItem emptySpaceItem08;
        /// <summary>
        /// The one TabbedControlGroup in this declaration; DevExpress shows its child groups as tab
        /// pages, with one page visible at a time.
        /// </summary>
        private TabbedControlGroup tabbedGroup;
        private LayoutControlGroup layoutGroup11;
        private LayoutControlItem layoutItem44;
        private LayoutControlItem layoutItem45;
        private LayoutControlItem layoutItem46;
        private LayoutControlItem layoutItem47;
        private LayoutControlItem layoutItem48;
        private LayoutControlItem layoutItem49;
        private LayoutControlItem layoutItem50;
        private LayoutControlItem layoutItem51;
        private LayoutControlItem layoutItem52;
        private LayoutControlGroup layoutGroup12;
        private LayoutControlItem layoutItem53;
        private LayoutControlItem layoutItem54;
        private LayoutControlItem layoutItem55;
        private EmptySpaceItem emptySpaceItem09;
        private EmptySpaceItem emptySpaceItem10;
        private LayoutControlGroup layoutGroup13;
        private LayoutControlItem layoutItem56;
        private LayoutControlItem layoutItem57;
        private LayoutControlItem layoutItem58;
        private LayoutControlItem layoutItem59;
        private LayoutControlItem layoutItem60;
        private LayoutControlItem layoutItem61;
        private LayoutControlGroup layoutGroup14;
        private LayoutControlItem layoutItem62;
        private LayoutControlItem layoutItem63;
        private LayoutControlItem layoutItem64;
        private LayoutControlItem layoutItem65;
        private LayoutControlItem layoutItem66;
        private LayoutControlGroup layoutGroup15;
        private LayoutControlItem layoutItem67;
        private LayoutControlItem layoutItem68;
        private LayoutControlItem layoutItem69;
        private GARRERIAButton button02;
        private LayoutControlItem layoutItem70;
        /// <summary>
        /// dateInput09b is its own field, distinct from dateInput09 declared earlier, so renaming
        /// either one to drop or add the suffix would clash with the other.
        /// </summary>
        private GARRERIADateCom dateInput09b;
        private GARRERIADateCom dateInput10;
        private LayoutControlItem layoutItem71;
        private LayoutControlItem layoutItem72;
        private GARRERIADateCom dateInput11;
        private GARRERIADateCom dateInput12;
        private LayoutControlItem layoutItem73;
        private LayoutControlItem layoutItem74;
        private LayoutControlItem layoutItem75;
        /// <summary>
        /// Shares the FTSMRUEditCom type with mruDepartmentCombo, not the FTSMRUEdit type of
        /// mruEdit01 to mruEdit03.
        /// </summary>
        private FTSMRUEditCom mruInput02;
        private LayoutControlItem layoutItem76;
        private GARRERIAComboCom comboInput12;
        private GARRERIAComboCom comboInput13;
        private GARRERIAComboCom comboInput14;
        private LayoutControlItem layoutItem77;
        private LayoutControlItem layoutItem78;
        private LayoutControlItem layoutItem79;
        private GARRERIATextCom textInput26;
        private LayoutControlItem layoutItem80;
        private GARRERIATextCom textInput27;
        private GARRERIATextCom textInput28;
        private GARRERIATextCom textInput29;
        private GARRERIATextCom textInput30;
        private LayoutControlItem layoutItem81;
        private LayoutControlItem layoutItem82;
        private LayoutControlItem layoutItem83;
        private LayoutControlItem layoutItem84;
        private GARRERIATextCom textInput31;
        private GARRERIATextCom textInput32;
        private GARRERIATextCom textInput33;
        private GARRERIATextCom textInput34;
        private GARRERIATextCom textInput35;
        private LayoutControlItem layoutItem85;
        private LayoutControlItem layoutItem86;
        private LayoutControlItem layoutItem87;
        private LayoutControlItem layoutItem88;
        private LayoutControlItem layoutItem89;
        private GARRERIAButton button03;
        private LayoutControlItem layoutItem90;
        private GARRERIAButton button04;
        private LayoutControlItem layoutItem91;
        private LayoutControlItem layoutItem92;
        private LayoutControlItem layoutItem93;
        /// <summary>
        /// The one GARRERIACheckCom field in this declaration, so it is the single check control
        /// here.
        /// </summary>
        private GARRERIACheckCom checkInput01;
        private LayoutControlItem layoutItem94;
        private GARRERIADateCom dateInput13;
        private GARRERIADateCom dateInput14;
        private LayoutControlItem layoutItem95;
        private LayoutControlItem layoutItem96;
        private GARRERIATextCom textInput36;
        private GARRERIATextCom textInput37;
        private GARRERIATextCom textInput38;
        private LayoutControlItem layoutItem97;
        private LayoutControlItem layoutItem98;
        private LayoutControlItem layoutItem99;
        private GARRERIANameIDCom employeeNameId;
        private LayoutControlItem layoutItem100;
        private GARRERIAComboCom comboInput15;
        private LayoutControlItem layoutItem101;
        private GARRERIAComboCom comboInput16;
        private LayoutControlItem layoutItem102;
        private GARRERIANumericCom numericInput21;
        private LayoutControlItem layoutItem103;
        private GARRERIAComboCom WorkplaceCombo;
        private GARRERIAComboCom CompanyCombo;
        private GARRERIAComboCom WorkpositionCombo;
        private GARRERIAComboCom FactoryCombo;
        private LayoutControlItem layoutItem104;
        private LayoutControlItem layoutItem105;
        private LayoutControlItem layoutItem106;
        private LayoutControlItem layoutItem107;
        /// <summary>
        /// employeeLookup and employeeLookUp, declared a few lines below, differ only in the case
        /// of one letter. C# is case-sensitive, so they are two separate GARRERIALookUpEdit fields;
        /// check the exact spelling before changing either.
        /// </summary>
        private GARRERIALookUpEdit employeeLookup;
        private GARRERIAComboCom comboInput21;
        private GARRERIAComboCom comboInput22;
        private GARRERIAComboCom comboInput23;
        /// <summary>
        /// noteText and secondaryNoteText are two independent text controls, so a change to one
        /// does not carry over to the other.
        /// </summary>
        private GARRERIATextCom noteText;
        private LayoutControlItem layoutItem108;
        private LayoutControlItem layoutItem109;
        private LayoutControlItem layoutItem110;
        private LayoutControlItem layoutItem111;
        private LayoutControlItem layoutItem112;
        private GARRERIALookUpEdit employeeLookUp;
        private GARRERIATextCom secondaryNoteText;
        private GARRERIAComboCom comboInput24;
        private GARRERIAComboCom comboInput25;
        private GARRERIAComboCom comboInput26;
        private LayoutControlItem layoutItem113;
        private LayoutControlItem layoutItem114;
        private LayoutControlItem layoutItem115;
        private LayoutControlItem layoutItem116;
        private LayoutControlItem layoutItem117;
        /// <summary>
        /// EmployeeCodeTextBox, EmployeeCode1TextBox and EmployeeCode2TextBox are three separate
        /// text fields, and EmployeeIdTextBox declared earlier is a fourth, so match the exact name
        /// before editing any of them.
        /// </summary>
        private GARRERIATextCom EmployeeCodeTextBox;
        private GARRERIATextCom EmployeeCode1TextBox;
        private GARRERIATextCom EmployeeCode2TextBox;
        private LayoutControlItem layoutItem118;
        private LayoutControlItem layoutItem119;
        private LayoutControlItem layoutItem120;
        private GARRERIAComboCom comboInput27;
        private GARRERIAComboCom comboInput28;
        private LayoutControlItem layoutItem121;
        private LayoutControlItem layoutItem122;
        private GARRERIAComboCom comboInput29;
        private GARRERIAComboCom comboInput30;
        private LayoutControlItem layoutItem123;
        private LayoutControlItem layoutItem124;
        /// <summary>
        /// These seven strings are the only fields here with initializers. C# runs instance field
        /// initializers before the FrmBase2 constructor and before InitializeComponent, so they are
        /// already string.Empty, not null, if anything reads them during construction.
        /// </summary>
        private string candidateId = string.Empty;
        private string keyPosition = string.Empty;
        private string recipientFilter = string.Empty;
        private string selectedOrgKey = string.Empty;
        private string employeeName = string.Empty;
        private string prOrgName = string.Empty;
        private string currentUserRole = string.Empty;

        /// <summary>
        /// Takes no arguments and sets none of the state fields, so after construction
        /// loadByEmployeeId, isDetailOpen, isUpdateSuccess, stateCode and the strings still hold
        /// their defaults; callers that need other values must set them afterwards.
        /// </summary>
        public FrmHr_Employee_New_Temp()
        {
            // Runs after the FrmBase2 constructor has returned, so whatever the base class sets up
            // during its own construction is already in place when this call starts.
            InitializeComponent();
        }
    }
}
