/*
 * Supplies fixed string codes for device commands, connection types, fingerprint connection modes
 * and sync modes. Each group has a static method that turns its codes into ItemCombobox entries,
 * taking the display text from the main object's ResourceManager, keyed by a class name and the
 * code itself. The code string is both the stored item value and the resource key, so changing a
 * value changes which text is found. Dm_Err_Timekeeping is different: it is an ObjectBase over the
 * table of the same name, whose constructors optionally call LoadData and then always build its
 * field list.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Holds thirteen command codes split between two pickers: GetConmands returns seven and
    /// GetConmands_Driver the other six, so no code appears in both.
    /// </summary>
    public class Dm_Conmands_List
    {
        public Dm_Conmands_List() { }

        public static string CHECK_ATTLOG = "CHECK_ATTLOG";
        public static string CHECK_USER = "CHECK_USER";
        public static string CMD_DATA_QUERY_BIODATA_PIN = "CMD_DATA_QUERY_BIODATA_PIN";
        public static string CHECK = "CHECK";
        public static string DELETE_ATT = "DELETE_ATT";
        public static string DELETE_ALLDATA = "DELETE_ALLDATA";
        public static string RESTART_DEVICE = "RESTART_DEVICE";
        public static string UPDATE_USERINFO = "UPDATE_USERINFO";
        public static string UPDATE_FINGERTMP = "UPDATE_FINGERTMP";
        public static string UPDATE_FACETMP = "UPDATE_FACETMP";
        public static string UPDATE_FACETMP_ONLY = "UPDATE_FACETMP_ONLY";
        public static string DELETE_USERINFO = "DELETE_USERINFO";
        public static string GET_FACETMP = "GET_FACETMP";

        /// <summary>
        /// Builds a new list on each call, in the order shown, where CMD_DATA_QUERY_BIODATA_PIN
        /// comes before CHECK_USER unlike the field order. ftsmain must be non-null, since its
        /// ResourceManager is read for every item.
        /// </summary>
        public static List<ItemCombobox> GetConmands(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(CHECK_ATTLOG, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, CHECK_ATTLOG)),
                new ItemCombobox(CMD_DATA_QUERY_BIODATA_PIN, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, CMD_DATA_QUERY_BIODATA_PIN)),
                new ItemCombobox(CHECK_USER, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, CHECK_USER)),
                new ItemCombobox(CHECK, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, CHECK)),
                new ItemCombobox(DELETE_ATT, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, DELETE_ATT)),
                new ItemCombobox(DELETE_ALLDATA, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, DELETE_ALLDATA)),
                new ItemCombobox(RESTART_DEVICE, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, RESTART_DEVICE))
            };
        }
        /// <summary>
        /// Returns the user and template commands: user info, the face template variants, the
        /// fingerprint template and user deletion. Their texts are looked up under the section
        /// Dm_Conmands_List, as in GetConmands.
        /// </summary>
        public static List<ItemCombobox> GetConmands_Driver(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(UPDATE_USERINFO, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, UPDATE_USERINFO)),
                new ItemCombobox(UPDATE_FACETMP, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, UPDATE_FACETMP)),
                new ItemCombobox(UPDATE_FACETMP_ONLY, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, UPDATE_FACETMP_ONLY)),
                new ItemCombobox(GET_FACETMP, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, GET_FACETMP)),
                new ItemCombobox(UPDATE_FINGERTMP, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, UPDATE_FINGERTMP)),
                new ItemCombobox(DELETE_USERINFO, ftsmain.ResourceManager.GetLocalizedText(typeof(Dm_Conmands_List).Name, DELETE_USERINFO))
            };
        }
    }
    public class Dm_Connect_Type_List
    {
        public Dm_Connect_Type_List() { }
        public static string USB = "USB";
        public static string TCP = "TCP";
        public static string R232 = "R232";
        public static string AUTO = "AUTO";

        /// <summary>
        /// Uses GetQualifiedString rather than GetLocalizedText, with Dm_Connect_Type_List as the
        /// section name, and returns USB, TCP, R232 and AUTO in that order.
        /// </summary>
        public static List<ItemCombobox> GetConnectType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(USB, ftsmain.ResourceManager.GetQualifiedString(typeof(Dm_Connect_Type_List).Name,USB)),
                new ItemCombobox(TCP, ftsmain.ResourceManager.GetQualifiedString(typeof(Dm_Connect_Type_List).Name,TCP)),
                new ItemCombobox(R232, ftsmain.ResourceManager.GetQualifiedString(typeof(Dm_Connect_Type_List).Name,R232)),
                new ItemCombobox(AUTO, ftsmain.ResourceManager.GetQualifiedString(typeof(Dm_Connect_Type_List).Name,AUTO))
            };
        }
    }
    public class Dm_Connect_Type_Finger
    {
        public Dm_Connect_Type_Finger() { }
        public static string Sensor = "Sensor";
        public static string Device = "Device";

        /// <summary>
        /// The texts are looked up under Dm_Connect_Type_List's name, not this class's, so the
        /// resources for Sensor and Device have to sit in that section.
        /// </summary>
        public static List<ItemCombobox> GetConnectTypeFinger(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Sensor, ftsmain.ResourceManager.GetQualifiedString(typeof(Dm_Connect_Type_List).Name,Sensor)),
                new ItemCombobox(Device, ftsmain.ResourceManager.GetQualifiedString(typeof(Dm_Connect_Type_List).Name,Device))
            };
        }
    }
    public class Device_Sync_Type
    {
        public Device_Sync_Type() { }
        public static string INPUT_NEW = "INPUT_NEW";
        public static string SYNC_AUTO = "SYNC_AUTO";

        /// <summary>
        /// As with the finger connection types, the section name passed is Dm_Connect_Type_List, so
        /// the INPUT_NEW and SYNC_AUTO texts are read from there.
        /// </summary>
        public static List<ItemCombobox> Get_TypeSYNC(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(INPUT_NEW, ftsmain.ResourceManager.GetQualifiedString(typeof(Dm_Connect_Type_List).Name, INPUT_NEW)),
                new ItemCombobox(SYNC_AUTO, ftsmain.ResourceManager.GetQualifiedString(typeof(Dm_Connect_Type_List).Name,SYNC_AUTO))
            };
        }
    }
    /// <summary>
    /// Each constructor passes the literal table name to ObjectBase, and LoadFields resolves every
    /// field against this.TableName.
    /// </summary>
    public class Dm_Err_Timekeeping : ObjectBase
    {
        public Dm_Err_Timekeeping(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Err_Timekeeping")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips LoadData, so only the field list is built; passing false
        /// behaves like the one-argument constructor.
        /// </summary>
        public Dm_Err_Timekeeping(GARRERIAMain ftsmain, bool isempty)
        : base(ftsmain, "Dm_Err_Timekeeping")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a fresh list on each call, so repeated calls do not pile
        /// up entries. The list holds eight fields: the code, two names, a note and four audit
        /// columns, with the two dates typed DbType.DateTime and the rest DbType.String.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Err_Code", DbType.String, "" == "N"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Err_Name_1", DbType.String, "" == "N"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Err_Name_2", DbType.String, "" == "N"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, "" == "N"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", DbType.String, "" == "N"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", DbType.DateTime, "" == "N"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_By", DbType.String, "" == "N"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Date", DbType.DateTime, "" == "N"));
        }
    }
   
}
