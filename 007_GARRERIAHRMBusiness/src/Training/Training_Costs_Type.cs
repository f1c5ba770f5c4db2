/*
 * Builds fixed choice lists for training screens. Each class keeps its string codes in public
 * static fields and returns them either as a list of ItemCombobox pairs or as a two-column
 * DataTable keyed on the code. Display text comes from the GARRERIAMain instance passed in. Every
 * call builds a new list or table, so a caller can change what it receives without affecting later
 * calls.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.Training
{
    public class Training_Costs_Type
    {
        public Training_Costs_Type()
        {

        }
        /// <summary>
        /// The code string is both the stored value and, in the list builder, the key passed to the
        /// localizer.
        /// </summary>
        public static string PLAN = "PLAN";

        public static string REALITY  = "REALITY";

        /// <summary>
        /// Yields PLAN and then REALITY, in that order. Each code is the value and its localized
        /// text is the label; the English text goes alongside the code in each lookup.
        /// </summary>
        public static List<ItemCombobox> GetTraining_Source_Type_List(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lstItem = new List<ItemCombobox>() {

            new ItemCombobox(PLAN, ftsmain.ResourceManager.GetLocalizedText(PLAN, "Plan")),
            new ItemCombobox(REALITY, ftsmain.ResourceManager.GetLocalizedText(REALITY, "Reality")),

            };

            return lstItem;
        }

        public static DataTable GetTraining_Source_Type(GARRERIAMain ftsmain)
        {
            // The table name is set after construction here, while the other builders pass it to
            // the DataTable constructor; both give the same result.
            DataTable dtb = new DataTable();

            dtb.TableName = "Training_Source_Type";

            DataColumn col1 = dtb.Columns.Add("ValueMember", typeof(string));
            DataColumn col2 = dtb.Columns.Add("DisplayMember", typeof(string));


            // With ValueMember as primary key, adding a second row with an existing code throws a
            // ConstraintException, so each code can appear only once.
            dtb.PrimaryKey = new DataColumn[] { dtb.Columns["ValueMember"] };

         


            // Rows go in PLAN then REALITY order, matching the list builder.
            dtb.Rows.Add(new object[] { PLAN, ftsmain.ResourceManager.GetLocalizedText("PLAN", "Plan")});
            dtb.Rows.Add(new object[] { REALITY, ftsmain.ResourceManager.GetLocalizedText("REALITY", "Reality") });



            // Marks both rows as Unchanged, so GetChanges on the returned table finds nothing
            // pending. The other table builders here skip this, and their rows stay in the Added
            // state.
            dtb.AcceptChanges();
            return dtb;
        }
    }


    public class Training_Status_Class_Type
    {
        public Training_Status_Class_Type()
        {

        }
        public static string OPTIONAL = "OPTIONAL";
        public static string MANDATORY = "MANDATORY";

        /// <summary>
        /// Same pattern as the cost list: OPTIONAL first, then MANDATORY, each labelled by its
        /// localized text.
        /// </summary>
        public static List<ItemCombobox> GetTraining_Status_Class_Type(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lstItem = new List<ItemCombobox>() {

            new ItemCombobox(OPTIONAL, ftsmain.ResourceManager.GetLocalizedText(OPTIONAL, "Optional")),
            new ItemCombobox(MANDATORY, ftsmain.ResourceManager.GetLocalizedText(MANDATORY, "Mandatory")),

            };

            return lstItem;
        }


        /// <summary>
        /// Builds the OPTIONAL/MANDATORY table with the same column layout and code key. Its rows
        /// are left in the Added state.
        /// </summary>
        public static DataTable GetEmpLearning_Mode(GARRERIAMain ftsmain)
        {
            DataTable dtb = new DataTable("Training_Status_Class_Type");

            DataColumn col1 = dtb.Columns.Add("ValueMember", typeof(string));
            DataColumn col2 = dtb.Columns.Add("DisplayMember", typeof(string));


            dtb.PrimaryKey = new DataColumn[] { dtb.Columns["ValueMember"] };

         

            dtb.Rows.Add(new object[] { OPTIONAL, ftsmain.ResourceManager.GetLocalizedText(OPTIONAL, "Optional") });
            dtb.Rows.Add(new object[] { MANDATORY, ftsmain.ResourceManager.GetLocalizedText(MANDATORY, "Mandatory") });

     

            return dtb;
        }
    }

    public class Training_Learning_Mode
    {
        public Training_Learning_Mode()
        {

        }

        public static string ONLINE = "ONLINE";
        public static string OFFLINE = "OFFLINE";

        public static List<ItemCombobox> GetTraining_Training_Learning_Mode(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lstItem = new List<ItemCombobox>() {

            new ItemCombobox(ONLINE, ftsmain.ResourceManager.GetLocalizedText(ONLINE, "Online")),
            new ItemCombobox(OFFLINE, ftsmain.ResourceManager.GetLocalizedText(OFFLINE, "Offline")),

            };

            return lstItem;
        }

        /// <summary>
        /// Shares its name with the method in Training_Status_Class_Type; the two do not clash
        /// because each is a static member of a different class.
        /// </summary>
        public static DataTable GetEmpLearning_Mode(GARRERIAMain ftsmain)
        {
            DataTable dtb = new DataTable("Training_Learning_Mode");

            DataColumn col1 = dtb.Columns.Add("ValueMember", typeof(string));
            DataColumn col2 = dtb.Columns.Add("DisplayMember", typeof(string));


            dtb.PrimaryKey = new DataColumn[] { dtb.Columns["ValueMember"] };

     

            // Unlike the other builders, the label here comes from MsgManager.Localize, which is
            // given only the English text and no code key. As a result, the list and table
            // versions of this choice set may show different labels.
            dtb.Rows.Add(new object[] { ONLINE, ftsmain.MsgManager.Localize("Online") });
            dtb.Rows.Add(new object[] { OFFLINE, ftsmain.MsgManager.Localize("Offline") });

     

            return dtb;
        }
    }

    public class Training_Lecturer_Type
    {
        public Training_Lecturer_Type()
        {

        }
        public static string INTERNAL = "INTERNAL";

        public static string EXTERNAL = "EXTERNAL";

        public static List<ItemCombobox> GetTraining_Training_Lecturer_Type(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lstItem = new List<ItemCombobox>() {

            new ItemCombobox(INTERNAL, ftsmain.ResourceManager.GetLocalizedText(INTERNAL, "Internal")),
            new ItemCombobox(EXTERNAL, ftsmain.ResourceManager.GetLocalizedText(EXTERNAL, "External")),

            };

            return lstItem;
        }

        /// <summary>
        /// Builds the INTERNAL/EXTERNAL table, keyed and laid out the same way as the list built
        /// above.
        /// </summary>
        public static DataTable GetEmpLecturer_Type(GARRERIAMain ftsmain)
        {
            DataTable dtb = new DataTable("Training_Lecturer_Type");

            DataColumn col1 = dtb.Columns.Add("ValueMember", typeof(string));
            DataColumn col2 = dtb.Columns.Add("DisplayMember", typeof(string));


            dtb.PrimaryKey = new DataColumn[] { dtb.Columns["ValueMember"] };

          

            dtb.Rows.Add(new object[] { INTERNAL, ftsmain.ResourceManager.GetLocalizedText("INTERNAL", "Internal") });
            dtb.Rows.Add(new object[] { EXTERNAL, ftsmain.ResourceManager.GetLocalizedText("EXTERNAL", "External") });

        

            return dtb;
        }
    }


    public class Training_Category
    {
        public Training_Category()
        {

        }
        public static string NEW = "NEW";
        public static string BEFORE = "BEFORE";
        public static string ADVENCED = "ADVENCED";
        public static string EXTERNAL = "EXTERNAL";



        /// <summary>
        /// Returns a table with three rows, NEW, BEFORE and ADVENCED, in that order. Its rows stay
        /// in the Added state because AcceptChanges is not called.
        /// </summary>
        public static DataTable Get_Training_Categoty(GARRERIAMain ftsmain)
        {
            DataTable dtb = new DataTable("Training_Category");

            DataColumn col1 = dtb.Columns.Add("ValueMember", typeof(string));
            DataColumn col2 = dtb.Columns.Add("DisplayMember", typeof(string));


            dtb.PrimaryKey = new DataColumn[] { dtb.Columns["ValueMember"] };

     


            dtb.Rows.Add(new object[] { NEW, ftsmain.ResourceManager.GetLocalizedText("NEW", "New") });
            dtb.Rows.Add(new object[] { BEFORE, ftsmain.ResourceManager.GetLocalizedText("BEFORE", "Before") });
            dtb.Rows.Add(new object[] { ADVENCED, ftsmain.ResourceManager.GetLocalizedText("ADVENCED", "Advenced") });




            return dtb;
        }
    }





}
