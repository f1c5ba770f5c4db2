/*
 * Declares the state and control fields of a partial options form built on FrmBaseForm. It holds a
 * shadow panel, a tab control with eight tab pages, many group boxes, and editors of the GARRERIA
 * wrapper types, plus a block of raw DevExpress editors for font settings. Only two fields are not
 * controls: a static initialization flag shared by every instance, and a per-instance
 * AzureCloudLogin reference. Because the class is partial, these fields are visible to every other
 * part of FrmHrmOption, and any part may read or assign them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using System.ComponentModel;

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrmOption : FrmBaseForm
    {
        #region Parameter

        /// <summary>
        /// Being static, this flag belongs to the type, not to one form, so a value set by one
        /// FrmHrmOption instance is still seen after that form closes and a new one opens. It
        /// starts as false. Nothing in this declaration resets it, so logic that depends on it
        /// should expect at most one false-to-true change per process unless some code sets it back
        /// explicitly.
        /// </summary>
        private static bool isInitialized;
        /// <summary>
        /// Instance field that holds null until something assigns it. Each form instance keeps its
        /// own reference, unlike isInitialized above, so work done through one form's login object
        /// is not reachable from another instance.
        /// </summary>
        private AzureCloudLogin azureLogin;

        #endregion Parameter

        /// <summary>
        /// IContainer from System.ComponentModel is the standard holder for components a form owns;
        /// disposing the container disposes the components added to it. Controls added only to the
        /// form's Controls collection are disposed through the form rather than through this
        /// container.
        /// </summary>
        private IContainer components;
        private GARRERIAShadowPanel shadowPanel;
        /// <summary>
        /// The eight XtraTabPage fields below are tabPage1 to tabPage6, then tabPage7 and tabPage8
        /// further down. In C#, the order of field declarations does not set the order of tabs;
        /// that depends on the order in which pages are added to this control's page collection.
        /// </summary>
        private GARRERIATabControl tabControl;
        private XtraTabPage tabPage1;
        private XtraTabPage tabPage2;
        private XtraTabPage tabPage3;
        private XtraTabPage tabPage4;
        private XtraTabPage tabPage5;
        private XtraTabPage tabPage6;
        private GARRERIAGroupBox groupBox1;
        private GARRERIACheckCom checkBox1;
        private GARRERIACheckCom checkBox2;
        private GARRERIANumericCom numericEdit1;
        private GARRERIANumericCom numericEdit2;
        private GARRERIANumericCom numericEdit3;
        private GARRERIAGroupBox groupBox2;
        private GARRERIATextCom textEdit1;
        private GARRERIANumericCom numericEdit4;
        private GARRERIACheckCom checkBox3;
        private GARRERIACheckCom checkBox4;
        private GARRERIANumericCom numericEdit5;
        private GARRERIATextCom textEdit2;
        private GARRERIAGroupBox groupBox3;
        private GARRERIANumericCom numericEdit6;
        private GARRERIANumericCom numericEdit7;
        private GARRERIANumericCom numericEdit8;
        private GARRERIAGroupBox groupBox4;
        private GARRERIAComboCom comboEdit1;
        private GARRERIACheckCom checkBox5;
        private GARRERIACheckListCom checkListEdit1;
        private GARRERIACheckListCom checkListEdit2;
        private GARRERIATextCom textEdit3;
        private GARRERIACheckListCom checkListEdit3;
        private GARRERIACheckListCom checkListEdit4;
        private GARRERIAGroupBox groupBox5;
        private GARRERIACheckCom checkBox6;
        private GARRERIACheckCom checkBox7;
        private GARRERIACheckCom checkBox8;
        private GARRERIACheckCom checkBox9;
        private GARRERIACheckCom checkBox10;
        private GARRERIAGroupBox groupBox6;
        private GARRERIAUpDownCom upDownEdit1;
        private GARRERIANumericCom numericEdit9;
        private GARRERIANumericCom numericEdit10;
        private GARRERIAGroupBox groupBox7;
        private GARRERIACheckCom checkBox11;
        private GARRERIACheckCom checkBox12;
        private GARRERIACheckCom checkBox13;
        private GARRERIATextCom textEdit4;
        private GARRERIAGroupBox groupBox8;
        private GARRERIAUpDownCom upDownEdit2;
        private GARRERIANumericCom numericEdit11;
        private GARRERIACheckCom checkBox14;
        private GARRERIANumericCom numericEdit12;
        private GARRERIANumericCom numericEdit13;
        private GARRERIANumericCom numericEdit14;
        private GARRERIALabel label1;
        private GARRERIALabel label2;
        private GARRERIANumericCom numericEdit15;
        private GARRERIANumericCom numericEdit16;
        private GARRERIALabel label3;
        private GARRERIALabel label4;
        private GARRERIALabel label5;
        private GARRERIANumericCom numericEdit17;
        private GARRERIANumericCom numericEdit18;
        private GARRERIANumericCom numericEdit19;
        private GARRERIAGroupBox groupBox9;
        private GARRERIANumericCom numericEdit20;
        private GARRERIANumericCom numericEdit21;
        private GARRERIAGroupBox groupBox10;
        private GARRERIANumericCom numericEdit22;
        private GARRERIANumericCom numericEdit23;
        private GARRERIAGroupBox groupBox11;
        private GARRERIAUpDownCom upDownEdit3;
        private GARRERIANumericCom numericEdit24;
        private GARRERIANumericCom numericEdit25;
        private GARRERIANumericCom numericEdit26;
        private GARRERIACheckCom checkBox15;
        private GARRERIANumericCom numericEdit27;
        private GARRERIANumericCom numericEdit28;
        private GARRERIACheckListCom checkListEdit5;
        private GARRERIACheckListCom checkListEdit6;
        private GARRERIACheckListCom checkListEdit7;
        private GARRERIAGroupBox groupBox12;
        private GARRERIAComboCom comboEdit2;
        private GARRERIAComboCom comboEdit3;
        private GARRERIAComboCom comboEdit4;
        private GARRERIAGroupBox groupBox13;
        private GARRERIACheckCom checkBox16;
        private GARRERIACheckCom checkBox17;
        private GARRERIATextCom textEdit5;
        private GARRERIATextCom textEdit6;
        private GARRERIACheckCom checkBox18;
        private GARRERIATextCom textEdit7;
        /// <summary>
        /// A text editor paired with a label field directly below it. The label is a GARRERIALabel,
        /// not an editor, so any value shown there is display text rather than an input the user
        /// can change.
        /// </summary>
        private GARRERIATextCom employeeCodeText;
        private GARRERIALabel employeeNameLabel;
        private GARRERIAGroupBox groupBox14;
        private GARRERIAComboCom comboEdit5;
        private GARRERIAComboCom comboEdit6;
        private GARRERIAComboCom comboEdit7;
        private GARRERIAComboCom comboEdit8;
        private GARRERIAComboCom comboEdit9;
        private GARRERIAComboCom comboEdit10;
        private GARRERIAComboCom comboEdit11;
        private GARRERIAGroupBox groupBox15;
        private GARRERIAButton button1;
        private GARRERIATextCom recipientMailText;
        private GARRERIANumericCom numericEdit29;
        private GARRERIACheckCom checkBox19;
        private GARRERIATextCom textEdit10;
        private GARRERIATextCom loginPasswordBox;
        private GARRERIATextCom emailText;
        private GARRERIATextCom hostText;
        private GARRERIACheckCom checkBox20;
        private GARRERIANumericCom numericEdit30;
        private GARRERIAGroupBox groupBox16;
        private GARRERIACheckCom checkBox21;
        /// <summary>
        /// Despite the word Group in its name, this field and primaryTextGroup two lines below are
        /// GARRERIATextCom text editors, not group boxes. Code that walks group boxes by type will
        /// not reach them as containers.
        /// </summary>
        private GARRERIATextCom secondaryTextGroup;
        private GARRERIATextCom adminNameText;
        private GARRERIATextCom primaryTextGroup;
        private GARRERIATextCom textEdit17;
        private GARRERIATextCom textEdit18;
        private GARRERIATextCom textEdit19;
        private GARRERIATextCom textEdit20;
        private GARRERIATextCom textEdit21;
        private GARRERIATextCom textEdit22;
        private GARRERIATextCom textEdit23;
        private GARRERIATextCom textEdit24;
        private GARRERIATextCom textEdit25;
        private GARRERIAButton button2;
        private GARRERIAButton button3;
        private GARRERIAButton button4;
        private GARRERIATextCom textEdit26;
        private GARRERIATextCom ccText;
        private GARRERIACheckListCom checkListEdit8;
        private GARRERIAUpDownCom upDownEdit4;
        private GARRERIAUpDownCom upDownEdit5;
        private GARRERIANumericCom numericEdit31;
        private GARRERIAComboCom comboEdit12;
        private GARRERIAComboCom comboEdit13;
        private GARRERIACheckCom checkBox22;
        private GARRERIAComboCom comboEdit14;
        private GARRERIATextCom backupPasswordBox;
        /// <summary>
        /// Although its name mentions masking, this field is a GARRERIANumericCom like the other
        /// numeric editors, so it is read through the numeric wrapper, not as text.
        /// </summary>
        private GARRERIANumericCom maskedNumericInput;
        private GARRERIAButton button5;
        private GARRERIAMemoCom memoEdit1;
        private GARRERIAGroupBox groupBox17;
        private GARRERIATextCom adminPasswordBox;
        private GARRERIATextCom apiPathText;
        private GARRERIATextCom serverUrlText;
        private GARRERIAButton button6;
        private GARRERIAComboCom comboEdit15;
        private GARRERIACheckCom checkBox23;
        private GARRERIACheckCom checkBox24;
        private GARRERIACheckCom checkBox25;
        private GARRERIACheckCom checkBox26;
        private GARRERIACheckCom checkBox27;
        private GARRERIACheckCom checkBox28;
        private GARRERIAGroupBox groupBox18;
        private GARRERIATextCom PasswordText;
        /// <summary>
        /// PrimaryCheck here and SecondaryCheck further down form a primary/secondary pair of check
        /// editors, matching the primaryTextGroup and secondaryTextGroup text editors. A change to
        /// one side of such a pair has no counterpart on the other unless it is made in both
        /// places.
        /// </summary>
        private GARRERIACheckCom PrimaryCheck;
        private GARRERIATextCom SharePathText;
        private GARRERIATextCom UserNameText;
        private GARRERIAButton button7;
        private GARRERIAUpDownCom upDownEdit6;
        private GARRERIAGroupBox groupBox19;
        private GARRERIACheckCom checkBox30;
        private GARRERIANumericCom numericEdit33;
        private GARRERIACheckCom checkBox31;
        private GARRERIACheckCom checkBox32;
        private GARRERIAComboCom comboEdit16;
        private GARRERIANumericCom numericEdit34;
        private GARRERIAButton button8;
        private GARRERIACheckListCom checkListEdit9;
        private GARRERIACheckListCom checkListEdit10;
        private GARRERIAComboCom comboEdit17;
        /// <summary>
        /// A check editor and the combo editor that follows it. Both use the GARRERIA wrapper
        /// types, so they are handled with the other wrapper editors and not with the raw
        /// DevExpress block further down.
        /// </summary>
        private GARRERIACheckCom ComboLockCheck;
        private GARRERIAComboCom ModeCombo;
        private GARRERIACheckCom checkBox34;
        private GARRERIACheckCom checkBox35;
        private GARRERIACheckCom checkBox36;
        private GARRERIANumericCom numericEdit35;
        private GARRERIANumericCom numericEdit36;
        private GARRERIANumericCom numericEdit37;
        private GARRERIANumericCom numericEdit38;
        private GARRERIACheckCom checkBox37;
        private GARRERIACheckCom checkBox38;
        private GARRERIAUpDownCom upDownEdit7;
        private GARRERIAUpDownCom upDownEdit8;
        private GARRERIATextCom ServiceUrlText;
        private GARRERIACheckCom checkBox39;
        private GARRERIANumericCom numericEdit39;
        private GARRERIACheckCom checkBox40;
        private GARRERIACheckCom checkBox41;
        private GARRERIACheckCom checkBox42;
        private GARRERIAButton button9;
        private GARRERIACheckCom SecondaryCheck;
        private GARRERIANumericCom numericEdit40;
        private GARRERIANumericCom numericEdit41;
        private GARRERIACheckCom checkBox44;
        private GARRERIAGroupBox groupBox20;
        private GARRERIATextCom EmployeeQrText;
        private GARRERIAButton button10;
        private GARRERIAButton button11;
        private GARRERIATextCom AssetQrText;
        private GARRERIAGroupBox groupBox21;
        private GARRERIAComboCom comboEdit19;
        private GARRERIAComboCom comboEdit20;
        private GARRERIACheckCom checkBox45;
        private GARRERIACheckCom checkBox46;
        private GARRERIATextCom textEdit38;
        private GARRERIACheckCom checkBox47;
        private GARRERIAGroupBox groupBox22;
        private GARRERIAButton button12;
        private GARRERIATextCom extraSecretBox;
        private GARRERIATextCom extraPasswordBox;
        private GARRERIACheckCom checkBox48;
        private GARRERIATextCom fromMailText;
        private GARRERIATextCom textEdit42;
        private GARRERIACheckCom checkBox49;
        private GARRERIAComboCom comboEdit21;
        private GARRERIAGroupBox groupBox23;
        private GARRERIACheckCom checkBox50;
        private GARRERIATextCom textEdit43;
        /// <summary>
        /// LogoPicture, SecondLogoPicture and ThirdLogoPicture are the only GARRERIAPictureEdit
        /// fields in the class. Their names number them, but their declaration order is first,
        /// third, second, so position in the field list does not follow the names.
        /// </summary>
        private GARRERIAPictureEdit LogoPicture;
        private GARRERIACheckCom checkBox51;
        private GARRERIACheckCom checkBox52;
        private GARRERIANumericCom numericEdit42;
        private GARRERIACheckCom checkBox53;
        private GARRERIANumericCom numericEdit43;
        private GARRERIANumericCom numericEdit44;
        private GARRERIACheckCom checkBox54;
        private GARRERIACheckCom PassiveModeCheck;
        private GARRERIAUpDownCom upDownEdit9;
        private GARRERIALabel label7;
        private GARRERIAPictureEdit ThirdLogoPicture;
        private GARRERIAPictureEdit SecondLogoPicture;
        private GARRERIALabel label8;
        private GARRERIALabel label9;
        private GARRERIACheckCom checkBox56;
        private GARRERIAUpDownCom upDownEdit10;
        private XtraTabPage tabPage7;
        private GARRERIAGroupBox groupBox24;
        private GARRERIAGroupBox groupBox25;
        private GARRERIAGroupBox groupBox26;
        private GARRERIAGroupBox groupBox27;
        private GARRERIATextCom DatabaseUserText;
        private GARRERIATextCom ServerHostText;
        /// <summary>
        /// The port is held in a GARRERIATextCom text editor, not in one of the numeric editors
        /// used elsewhere in this class. Its value therefore arrives as text, and any code that
        /// needs a number has to convert it and deal with text that does not parse.
        /// </summary>
        private GARRERIATextCom DatabasePortText;
        private GARRERIATextCom DatabasePasswordText;
        private GARRERIATextCom DatabaseNameText;
        private GARRERIAButton button13;
        private XtraTabPage tabPage8;
        private GARRERIAGroupBox groupBox28;
        private GARRERIACheckCom checkBox57;
        private GARRERIAComboCom comboEdit22;
        private GARRERIAComboCom comboEdit23;
        private GARRERIAComboCom comboEdit24;
        private GARRERIAComboCom comboEdit25;
        private GARRERIAComboCom comboEdit26;
        private GARRERIATextCom textEdit49;
        private GARRERIATextCom textEdit50;
        private GARRERIACheckCom checkBox58;
        private GARRERIACheckCom checkBox59;
        /// <summary>
        /// colorEdit1 to colorEdit5 here, and colorEdit6 and colorEdit7 further down, are the seven
        /// GARRERIAColorCom wrappers. The font groups instead use raw DevExpress ColorEdit fields,
        /// so color values live in two different editor types.
        /// </summary>
        private GARRERIAColorCom colorEdit1;
        private GARRERIAColorCom colorEdit2;
        private GARRERIAColorCom colorEdit3;
        private GARRERIAColorCom colorEdit4;
        private GARRERIAColorCom colorEdit5;
        /// <summary>
        /// From here the font settings use raw DevExpress editors (ComboBoxEdit, ColorEdit,
        /// SpinEdit), not the GARRERIA wrappers. Code that handles the wrapper types will not cover
        /// these fields.
        /// </summary>
        private ComboBoxEdit devComboBoxEdit1;
        private GARRERIAGroupBox groupBox29;
        private GARRERIAGroupBox groupBox30;
        private GARRERIALabel label10;
        private GARRERIALabel label11;
        /// <summary>
        /// The raw-editor fields form two parallel sets. The primary set is devComboBoxEdit1,
        /// PrimaryFontCombo, devColorEdit1, PrimaryAlignCombo and devSpinEdit1. The secondary set
        /// is devComboBoxEdit4, SecondaryFontCombo, devColorEdit2, SecondaryAlignCombo and
        /// devSpinEdit2. Each set has three ComboBoxEdit, one ColorEdit and one SpinEdit, so the
        /// block holds ten raw DevExpress editors in all.
        /// </summary>
        private ComboBoxEdit PrimaryFontCombo;
        private GARRERIALabel label12;
        private ColorEdit devColorEdit1;
        private ComboBoxEdit PrimaryAlignCombo;
        private GARRERIALabel label13;
        /// <summary>
        /// SpinEdit is the raw DevExpress numeric spinner. Its value comes from the DevExpress
        /// editor itself, not through the GARRERIANumericCom wrapper that the numeric fields
        /// elsewhere in this class use.
        /// </summary>
        private SpinEdit devSpinEdit1;
        private GARRERIALabel label14;
        private GARRERIAGroupBox groupBox31;
        private GARRERIALabel label15;
        private GARRERIALabel label16;
        private ComboBoxEdit devComboBoxEdit4;
        private ComboBoxEdit SecondaryFontCombo;
        private GARRERIALabel label17;
        private ColorEdit devColorEdit2;
        private ComboBoxEdit SecondaryAlignCombo;
        private GARRERIALabel label18;
        private SpinEdit devSpinEdit2;
        private GARRERIALabel label19;
        private GARRERIACheckCom checkBox60;
        private GARRERIACheckCom checkBox61;
        /// <summary>
        /// After the font groups, the declarations return to GARRERIA wrapper types. Every field
        /// from here to the end uses a wrapper type, so the raw DevExpress editors sit only between
        /// the shadowed comment above and the secondary font group.
        /// </summary>
        private GARRERIAComboCom comboEdit27;
        private GARRERIACheckCom checkBox62;
        private GARRERIAComboCom comboEdit28;
        private GARRERIAGroupBox groupBox32;
        private GARRERIACheckListCom checkListEdit11;
        private GARRERIACheckCom checkBox63;
        private GARRERIACheckCom checkBox64;
        private GARRERIAColorCom colorEdit6;
        private GARRERIAColorCom colorEdit7;
        /// <summary>
        /// memoEdit1 and memoEdit2 are the two GARRERIAMemoCom fields in the class. They are its
        /// only multi-line text editors; every other text input is a single GARRERIATextCom.
        /// </summary>
        private GARRERIAMemoCom memoEdit2;
        private GARRERIATextCom textEdit51;
        private GARRERIAButton button14;
        /// <summary>
        /// Last declared field. Like the many path and URL fields above, it is a plain
        /// GARRERIATextCom, so nothing in its declared type restricts the text to a valid path.
        /// </summary>
        private GARRERIATextCom ExePathText;
    }
}
