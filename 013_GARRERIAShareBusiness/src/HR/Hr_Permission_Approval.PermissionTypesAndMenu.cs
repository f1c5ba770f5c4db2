/*
 * Defines fixed code sets for HR approval functions, permission levels and HR menu entries, and
 * turns each set into lookup data for the user interface. Each class keeps its codes as public
 * static string fields whose value equals the field name, and every builder reads those fields, so
 * the stored code and the key used to find its text come from the same value. Display text comes
 * from the passed main object: list builders index its MsgManager, while table builders call its
 * ResourceManager with the "StrName" field. Nothing is cached, so each call builds new objects.
 */
namespace GARRERIA.ShareBusiness.HR
{
    public class Hr_Permission_Approval_Type
    {
        public Hr_Permission_Approval_Type()
        {
        }
        /// <summary>
        /// Each value serves as both the stored code and the suffix of its message key. These
        /// fields are not readonly, so assigning one at run time changes what every builder below
        /// emits.
        /// </summary>
        public static string Hr_Request_Recruitment = "Hr_Request_Recruitment";
        public static string Hr_Candidates_Position = "Hr_Candidates_Position";
        public static string Hr_Employee_Leave = "Hr_Employee_Leave";
        public static string Hr_Evaluation = "Hr_Evaluation";


        /// <summary>
        /// Builds a fresh list on each call, in a fixed order: recruitment, candidates, leave,
        /// evaluation. The cast to GARRERIAMainBase throws InvalidCastException when ftsmain is not
        /// of that type, and a null ftsmain fails when MsgManager is read.
        /// </summary>
        public static System.Collections.Generic.List<Base.Classes.ItemCombobox> GetFunction_Type_List(Base.Systems.GARRERIAMain ftsmain)
        {
            // Entries are added in declaration order, so callers that bind by index see
            // recruitment first and evaluation last.
            System.Collections.Generic.List<Base.Classes.ItemCombobox> names = new System.Collections.Generic.List<Base.Classes.ItemCombobox>();
            // The key is the class name, a dot, then the code; for example, Hr_Request_Recruitment
            // looks up "Hr_Permission_Approval_Type.Hr_Request_Recruitment".
            names.Add(new Base.Classes.ItemCombobox(Hr_Request_Recruitment, ftsmain.MsgManager["Hr_Permission_Approval_Type." + Hr_Request_Recruitment]));
            names.Add(new Base.Classes.ItemCombobox(Hr_Candidates_Position, ftsmain.MsgManager["Hr_Permission_Approval_Type." + Hr_Candidates_Position]));
            names.Add(new Base.Classes.ItemCombobox(Hr_Employee_Leave, ftsmain.MsgManager["Hr_Permission_Approval_Type." + Hr_Employee_Leave]));
            names.Add(new Base.Classes.ItemCombobox(Hr_Evaluation, ftsmain.MsgManager["Hr_Permission_Approval_Type." + Hr_Evaluation]));
            return names;
        }

        /// <summary>
        /// Returns the same four codes in the same order as GetFunction_Type_List, but as a table
        /// with Loc_Code and Loc_Name columns. Names come from ResourceManager rather than
        /// MsgManager, so one code can show different text in the two forms.
        /// </summary>
        public static System.Data.DataTable Function_Type_Table(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable Tbl = new System.Data.DataTable();
            // The table name differs from the "Hr_Permission_Approval_Type." prefix used for the
            // text keys below.
            Tbl.TableName = "GARRERIA_Permission_Approval_Type";
            System.Data.DataColumn colLocCod = Tbl.Columns.Add("Loc_Code", typeof(string));
            System.Data.DataColumn colLocNam = Tbl.Columns.Add("Loc_Name", typeof(string));

            System.Data.DataRow Row;
            // The second argument "StrName" selects which localized field of the keyed entry is
            // returned.
            Row = Tbl.Rows.Add(Hr_Request_Recruitment, ftsmain.ResourceManager.GetLocalizedText("Hr_Permission_Approval_Type." + Hr_Request_Recruitment, "StrName"));
            Row = Tbl.Rows.Add(Hr_Candidates_Position, ftsmain.ResourceManager.GetLocalizedText("Hr_Permission_Approval_Type." + Hr_Candidates_Position, "StrName"));
            Row = Tbl.Rows.Add(Hr_Employee_Leave, ftsmain.ResourceManager.GetLocalizedText("Hr_Permission_Approval_Type." + Hr_Employee_Leave, "StrName"));
            Row = Tbl.Rows.Add(Hr_Evaluation, ftsmain.ResourceManager.GetLocalizedText("Hr_Permission_Approval_Type." + Hr_Evaluation, "StrName"));

            // AcceptChanges marks the rows Unchanged, so GetChanges or a data adapter does not
            // treat these fixed rows as new inserts.
            Tbl.AcceptChanges();
            // The key is set after the rows are added, which succeeds only because the four codes
            // are distinct. It enables Rows.Find(code) and makes adding a duplicate code later
            // throw a ConstraintException.
            Tbl.PrimaryKey = new System.Data.DataColumn[1] { Tbl.Columns["Loc_Code"] };
            return Tbl;
        }
    }


    public partial class Hr_Level_Permission_Type
    {
        public Hr_Level_Permission_Type()
        {
        }
        /// <summary>
        /// Level codes jump from Level4 to Level9, and both builders keep declaration order, so
        /// Level9 is the last entry.
        /// </summary>
        public static string Level1 = "Level1";
        public static string Level2 = "Level2";
        public static string Level3 = "Level3";
        public static string Level4 = "Level4";
        public static string Level9 = "Level9";


        /// <summary>
        /// Builds five code and caption pairs; for example, Level3 takes its caption from the key
        /// "Hr_Level_Permission_Type.Level3".
        /// </summary>
        public static System.Collections.Generic.List<Base.Classes.ItemCombobox> GetHr_Level_Permission_Type_List(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Collections.Generic.List<Base.Classes.ItemCombobox> names = new System.Collections.Generic.List<Base.Classes.ItemCombobox>();
            names.Add(new Base.Classes.ItemCombobox(Level1, ftsmain.MsgManager["Hr_Level_Permission_Type." + Level1]));
            names.Add(new Base.Classes.ItemCombobox(Level2, ftsmain.MsgManager["Hr_Level_Permission_Type." + Level2]));
            names.Add(new Base.Classes.ItemCombobox(Level3, ftsmain.MsgManager["Hr_Level_Permission_Type." + Level3]));
            names.Add(new Base.Classes.ItemCombobox(Level4, ftsmain.MsgManager["Hr_Level_Permission_Type." + Level4]));
            names.Add(new Base.Classes.ItemCombobox(Level9, ftsmain.MsgManager["Hr_Level_Permission_Type." + Level9]));
            return names;
        }

        /// <summary>
        /// Mirrors the level list as a Loc_Code and Loc_Name table, with text taken from
        /// ResourceManager.
        /// </summary>
        public static System.Data.DataTable Level_Permission_Type_Table(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable Tbl = new System.Data.DataTable();
            // Here the table name matches the key prefix, unlike in the approval-type table.
            Tbl.TableName = "Hr_Level_Permission_Type";
            System.Data.DataColumn colLocCod = Tbl.Columns.Add("Loc_Code", typeof(string));
            System.Data.DataColumn colLocNam = Tbl.Columns.Add("Loc_Name", typeof(string));

            System.Data.DataRow Row;
            Row = Tbl.Rows.Add(Level1, ftsmain.ResourceManager.GetLocalizedText("Hr_Level_Permission_Type." + Level1, "StrName"));
            Row = Tbl.Rows.Add(Level2, ftsmain.ResourceManager.GetLocalizedText("Hr_Level_Permission_Type." + Level2, "StrName"));
            Row = Tbl.Rows.Add(Level3, ftsmain.ResourceManager.GetLocalizedText("Hr_Level_Permission_Type." + Level3, "StrName"));
            Row = Tbl.Rows.Add(Level4, ftsmain.ResourceManager.GetLocalizedText("Hr_Level_Permission_Type." + Level4, "StrName"));
            Row = Tbl.Rows.Add(Level9, ftsmain.ResourceManager.GetLocalizedText("Hr_Level_Permission_Type." + Level9, "StrName"));
            // As in the approval-type table, this accepts the rows as unchanged and then keys the
            // table on Loc_Code.
            Tbl.AcceptChanges();
            Tbl.PrimaryKey = new System.Data.DataColumn[1] { Tbl.Columns["Loc_Code"] };
            return Tbl;
        }
    }

    public class Hr_Show_Menu
    {
        public Hr_Show_Menu()
        {
        }
        /// <summary>
        /// Menu codes are not used to build the caption key. Each one is paired by hand with a form
        /// name, so renaming a form means editing both builders below.
        /// </summary>
        public static string MNUCHANGE_ORGANITION = "MNUCHANGE_ORGANITION";
        public static string MNUCHANGE_LEVEL = "MNUCHANGE_LEVEL";
        public static string MNUCHANGE_POSITION = "MNUCHANGE_POSITION";
        public static string MNUCHANGE_SALARY = "MNUCHANGE_SALARY";
        public static string MNUCHANGE_CAREER = "MNUCHANGE_CAREER";
        public static string MNUCHANGE_WORKPLACEMENTS = "MNUCHANGE_WORKPLACEMENTS";
        public static string MNUPROSALARYDEV = "MNUPROSALARYDEV";
        public static string MNUREGISTER_RECORDS = "MNUREGISTER_RECORDS";
        public static string MNUEMPLOYEE_UNIFORM = "MNUEMPLOYEE_UNIFORM";

        /// <summary>
        /// Builds nine pairs of menu code and caption, in declaration order.
        /// </summary>
        public static System.Collections.Generic.List<Base.Classes.ObjectInfo> GetHr_Show_Menu(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Collections.Generic.List<Base.Classes.ObjectInfo> names = new System.Collections.Generic.List<Base.Classes.ObjectInfo>();
            // The first six captions use the ".ITMPOSITION_MNGT" suffix; for example,
            // MNUCHANGE_LEVEL reads "Hr_Frm_Change_Level.ITMPOSITION_MNGT".
            names.Add(new Base.Classes.ObjectInfo(MNUCHANGE_ORGANITION, ftsmain.MsgManager["Hr_Frm_Change_Organition" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ObjectInfo(MNUCHANGE_LEVEL, ftsmain.MsgManager["Hr_Frm_Change_Level" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ObjectInfo(MNUCHANGE_POSITION, ftsmain.MsgManager["Hr_Frm_Change_Position" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ObjectInfo(MNUCHANGE_SALARY, ftsmain.MsgManager["Hr_Frm_Change_Salary" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ObjectInfo(MNUCHANGE_CAREER, ftsmain.MsgManager["Hr_Frm_Change_Career" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ObjectInfo(MNUCHANGE_WORKPLACEMENTS, ftsmain.MsgManager["Hr_Frm_Change_WorkPlacements" + ".ITMPOSITION_MNGT"]));
            // The last three captions use ".ITMINSURANCE", and the code does not follow the form
            // name: MNUPROSALARYDEV pairs with Hr_Frm_List_Proposal_SalaryDev.
            names.Add(new Base.Classes.ObjectInfo(MNUPROSALARYDEV, ftsmain.MsgManager["Hr_Frm_List_Proposal_SalaryDev" + ".ITMINSURANCE"]));
            names.Add(new Base.Classes.ObjectInfo(MNUREGISTER_RECORDS, ftsmain.MsgManager["Hr_Frm_Register_Records" + ".ITMINSURANCE"]));
            names.Add(new Base.Classes.ObjectInfo(MNUEMPLOYEE_UNIFORM, ftsmain.MsgManager["Hr_Frm_Employee_Uniform" + ".ITMINSURANCE"]));
            return names;
        }

        /// <summary>
        /// Returns the same nine codes and caption keys as GetHr_Show_Menu, wrapped as ItemCombobox
        /// for drop-down binding. The two methods share no code, so an entry added to or changed in
        /// one must be mirrored in the other to keep them in step.
        /// </summary>
        public static System.Collections.Generic.List<Base.Classes.ItemCombobox> GetHr_Show_Menu_Combobox(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Collections.Generic.List<Base.Classes.ItemCombobox> names = new System.Collections.Generic.List<Base.Classes.ItemCombobox>();
            names.Add(new Base.Classes.ItemCombobox(MNUCHANGE_ORGANITION, ftsmain.MsgManager["Hr_Frm_Change_Organition" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ItemCombobox(MNUCHANGE_LEVEL, ftsmain.MsgManager["Hr_Frm_Change_Level" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ItemCombobox(MNUCHANGE_POSITION, ftsmain.MsgManager["Hr_Frm_Change_Position" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ItemCombobox(MNUCHANGE_SALARY, ftsmain.MsgManager["Hr_Frm_Change_Salary" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ItemCombobox(MNUCHANGE_CAREER, ftsmain.MsgManager["Hr_Frm_Change_Career" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ItemCombobox(MNUCHANGE_WORKPLACEMENTS, ftsmain.MsgManager["Hr_Frm_Change_WorkPlacements" + ".ITMPOSITION_MNGT"]));
            names.Add(new Base.Classes.ItemCombobox(MNUPROSALARYDEV, ftsmain.MsgManager["Hr_Frm_List_Proposal_SalaryDev" + ".ITMINSURANCE"]));
            names.Add(new Base.Classes.ItemCombobox(MNUREGISTER_RECORDS, ftsmain.MsgManager["Hr_Frm_Register_Records" + ".ITMINSURANCE"]));
            names.Add(new Base.Classes.ItemCombobox(MNUEMPLOYEE_UNIFORM, ftsmain.MsgManager["Hr_Frm_Employee_Uniform" + ".ITMINSURANCE"]));
            return names;
        }
        
    }

}
