/*
 * Defines the user-type codes as string constants and turns them into display data. GetName maps
 * each code to an English label. GetUserType and GetUserTypeList wrap the same seven codes, in the
 * same order, as a keyed DataTable or as a list of combobox items. Both builders take their labels
 * from GetName, so a new type needs a constant, a case in GetName and an entry in each builder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.TR
{
    public static class UserType
    {

        /// <summary>
        /// Codes are strings, not numbers, and these are plain public static fields rather than
        /// constants. GetName matches the literal values "1" to "7", so changing a value here
        /// without changing its case leaves that type with an empty name.
        /// </summary>
        public static string SYSADM = "1";
        public static string MANAGER = "2";

        public static string NORMALUSER = "3";

        public static string HRMANAGER = "4";
        public static string PROJECTMANAGER = "5";
        public static string JOBSECRETARY = "6";
        public static string PARTNER = "7";

        public static DataTable GetUserType()
        {
            // The table has two string columns: id holds the code and name holds the label from
            // GetName.
            DataTable tdata = new DataTable("UserType");

            DataColumn tColId = new DataColumn("id", System.Type.GetType("System.String"));
            tdata.Columns.Add(tColId);

            DataColumn tColName = new DataColumn("name", System.Type.GetType("System.String"));
            tdata.Columns.Add(tColName);

            // Rows are added in display order, not code order: 1, 7, 2, 3, 4, 5, 6, so Partner
            // comes right after Administrator.
            DataRow tRow = tdata.NewRow();
            tRow["id"] = SYSADM;
            tRow["name"] = GetName(SYSADM);
            tdata.Rows.Add(tRow);

            tRow = tdata.NewRow();
            tRow["id"] = PARTNER;
            tRow["name"] = GetName(PARTNER);
            tdata.Rows.Add(tRow);

            tRow = tdata.NewRow();
            tRow["id"] = MANAGER;
            tRow["name"] = GetName(MANAGER);
            tdata.Rows.Add(tRow);

            tRow = tdata.NewRow();
            tRow["id"] = NORMALUSER;
            tRow["name"] = GetName(NORMALUSER);
            tdata.Rows.Add(tRow);

            tRow = tdata.NewRow();
            tRow["id"] = HRMANAGER;
            tRow["name"] = GetName(HRMANAGER);
            tdata.Rows.Add(tRow);

            tRow = tdata.NewRow();
            tRow["id"] = PROJECTMANAGER;
            tRow["name"] = GetName(PROJECTMANAGER);
            tdata.Rows.Add(tRow);

            tRow = tdata.NewRow();
            tRow["id"] = JOBSECRETARY;
            tRow["name"] = GetName(JOBSECRETARY);
            tdata.Rows.Add(tRow);

            // AcceptChanges marks the seeded rows as Unchanged so they do not count as pending
            // inserts. The primary key on id is set after the rows are in, and setting it throws
            // if two rows share an id; once set, rows can be found by code.
            tdata.AcceptChanges();
            tdata.PrimaryKey = new DataColumn[1] { tdata.Columns["id"] };
            return tdata;

        }

        public static List<ItemCombobox> GetUserTypeList()
        {
            // Uses the same order as GetUserType, so controls bound to either source list the
            // types alike.
            return new List<ItemCombobox>()
            {
                new ItemCombobox(SYSADM,GetName(SYSADM)),
                new ItemCombobox(PARTNER,GetName(PARTNER)),
                new ItemCombobox(MANAGER,GetName(MANAGER)),
                new ItemCombobox(NORMALUSER,GetName(NORMALUSER)),
                new ItemCombobox(HRMANAGER,GetName(HRMANAGER)),
                new ItemCombobox(PROJECTMANAGER,GetName(PROJECTMANAGER)),
                new ItemCombobox(JOBSECRETARY,GetName(JOBSECRETARY))
            };
        }


        /// <summary>
        /// Returns the label for a code. Any other value, including null or an empty string, falls
        /// through to default and yields string.Empty rather than throwing.
        /// </summary>
        public static string GetName(string type)
        {
            switch (type)
            {
                case "1":
                    {
                        return "Administrator";
                    }
                case "2":
                    {
                        return "Manager";
                    }
                case "3":
                    {
                        return "Normal User";
                    }
                case "4":
                    {
                        return "HR Manager";
                    }
                case "5":
                    {
                        return "Project Manager";
                    }
                case "6":
                    {
                        return "Job Secretary";
                    }
                case "7":
                    {
                        return "Partner";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }
    }
}
