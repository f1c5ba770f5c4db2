/*
 * Maps a record of the Sys_Gridinfo table, stored per form, onto the ObjectBase data object by
 * describing its columns: an integer ID, a form name, a start and end row, and eight numbered
 * header title and visibility pairs, each with a matching colour column. Every constructor passes
 * the table name "Sys_Gridinfo" to the base class and then calls LoadFields, so FieldCollection is
 * filled once construction ends. Two constructors may first call the inherited LoadData, while the
 * DataSet constructors hand their data to the base instead. The FormName property holds the form
 * name kept on the instance.
 */
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Sys_Gridinfo : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Stays empty unless the form-name constructor or the FormName setter assigns it; only the
        /// form-name constructor sets it before any LoadData call.
        /// </summary>
        private string m_formname = string.Empty;
        public Sys_Gridinfo(GARRERIAMain ftsmain, string form_name) : base(ftsmain, "Sys_Gridinfo")
        {
            // Assigned before LoadData, so the form name is already stored on the instance when
            // LoadData runs.
            m_formname = form_name;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Leaves m_formname empty; LoadData runs only when isempty is true, while the field list
        /// is built in both cases.
        /// </summary>
        public Sys_Gridinfo(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Sys_Gridinfo")
        {
            if (isempty == true)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passes the DataSet to the base constructor and never calls LoadData, so only the field
        /// descriptors are set up here.
        /// </summary>
        public Sys_Gridinfo(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Sys_Gridinfo")
        {
            LoadFields();
        }

        /// <summary>
        /// Hands both the DataSet and a caller-chosen table name to the base; LoadFields then reads
        /// TableName from the base, so the descriptors use whatever value the base stores there.
        /// </summary>
        public Sys_Gridinfo(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Sys_Gridinfo")
        {
            LoadFields();
        }


        public string FormName
        {
            get { return m_formname; }
            set { m_formname = value; }
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so calling it again rebuilds the
        /// descriptors instead of adding duplicates. It registers 36 fields in a fixed order: 4
        /// base columns, 16 title and visibility columns, and 16 colour columns.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            // ID is the only field added with true as the last argument; every other field passes
            // false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORMNAME", DbType.String, false));

            // STARTROW and ENDROW are typed as Int32, and nothing in this class checks that one is
            // not larger than the other.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STARTROW", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ENDROW", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE1",    DbType.String, false));
            // The visibility columns are typed as strings, not booleans, so any code that reads
            // them must parse the stored text itself.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE1",  DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE2",     DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE6", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE6", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE7", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE7", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE8", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE8", DbType.String, false));

            // Each colour column repeats the name of a title or visibility column with _COLOR
            // added, so header n has four columns in all.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE1_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE1_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE2_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE2_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE3_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE3_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE4_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE4_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE5_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE5_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE6_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE6_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE7_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE7_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERTITLE8_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEADERVISIBLE8_COLOR", DbType.String, false));

        }

        /// <summary>
        /// Overridden with an empty body, so calling SetRole on this class has no effect.
        /// </summary>
        public override void SetRole()
        {

        }
    }
}
