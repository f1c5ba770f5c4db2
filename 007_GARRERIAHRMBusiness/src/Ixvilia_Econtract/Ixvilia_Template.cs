/*
 * Keeps a local table of contract templates in step with the e-contract service. Get_Template
 * calls the service through Ixvilia_Api using the "Ixvilia_Econtract" API configuration, and turns
 * a "Failed" status into an exception. Update_Template asks it for the full list, then adds rows
 * for unknown template ids and refreshes the name and code of known ones. It then saves the
 * changes inside the caller's transaction. AddNew stamps new rows with their creation and
 * modification times.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net.Http;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
    /// <summary>
    /// Business object for the Ixvilia_Template table, which keeps a local copy of the contract
    /// templates from the e-contract service.
    /// </summary>
    public class Ixvilia_Template : ObjectBase
    {
        #region [ CONSTRUCTOR METHODS ]
        /// <summary>
        /// When isempty is true no rows are read, but the field list is still built, so the object
        /// can be used for inserts.
        /// </summary>
        public Ixvilia_Template(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ixvilia_Template")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        #endregion

        #region [ OVERRIDE LOAD METHODS ]
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Template_Id", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Template_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Template_Code", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Template_Pdf", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastModified", DbType.DateTime, true));
        }

        public override void LoadOtherDm()
        {
            // The localized table is loaded only when the dataset does not already hold a table of
            // this name, so repeated calls do not add duplicates.
            if (this.DataSet.Tables.IndexOf(this.TableName) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, this.TableName, "GARRERIA", "Ixvilia_Econtract");
            }
        }
        #endregion

        #region [ SELECT METHODS ]
        public JObject Get_Template(string Template_Id)
        {
            // An empty Template_Id gives "IxviliaTemplate?template_id=", which Update_Template
            // uses to get the whole list of templates.
            string uri = string.Format("IxviliaTemplate?template_id={0}", Template_Id);
            GARRERIAApiConfig cfApi = this.GARRERIAMain.GARRERIAApiConfigCollection.Find("Ixvilia_Econtract");
            string token = string.Empty;
            JObject data_obj = Ixvilia_Api.ConnectApiIxvilia(this.GARRERIAMain, cfApi, uri, ref token);
            // When the service answers with status "Failed", its message becomes a
            // GARRERIAException and no data is returned to the caller.
            if (string.Compare(((object)data_obj["status"]).ToString(), "Failed") == 0)
            {
                throw new GARRERIAException(((object)data_obj["message"]).ToString());
            }
            return data_obj;
        }
        #endregion

        #region [ INSERT METHODS ]
        public bool Update_Template(DbTransaction tran)
        {
            try
            {
                // Rows are read only when the table is empty, so rows already loaded or edited by
                // the caller are kept.
                if (this.DataTable.Rows.Count == 0)
                {
                    this.LoadData();
                }

                // Rows.Find below needs a primary key, so IdField's column is set as the key
                // before any lookup.
                this.DataTable.PrimaryKey = new DataColumn[1] { this.DataTable.Columns[this.IdField] };
                JObject cls_JObject = Get_Template(string.Empty);
                foreach (var item in cls_JObject["data"]["items"].Children())
                {
                    // The row is looked up by the template id in lower case; a null result means
                    // the template is new.
                    DataRow dr = this.DataTable.Rows.Find(((object)item["template_id"]).ToString().ToLower());
                    if (dr == null)
                    {
                        DataRow dr1 = AddNew();
                        // The id text is parsed into a Guid, so a value that is not a valid Guid
                        // throws a FormatException here.
                        dr1["Template_Id"] = new Guid(((object)item["template_id"]).ToString());
                        dr1["Template_Name"] = item["template_name"];
                        dr1["Template_Code"] = item["template_code"];
                        dr1["Description"] = string.Empty;
                        dr1.EndEdit();
                    }
                    else
                    {
                        // Only the name and code are copied onto existing rows; Description,
                        // Template_Pdf and the timestamps are left unchanged.
                        dr["Template_Name"] = item["template_name"];
                        dr["Template_Code"] = item["template_code"];
                        dr.EndEdit();
                    }
                }
                // All inserts and edits are written in one call on the caller's transaction, so
                // nothing is saved if the API call or parsing fails first.
                this.UpdateData(tran);
                return true;
            }
            catch (GARRERIAException garreriaEx)
            {
                throw garreriaEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // Both timestamps are set to the current local time, so a new row starts with Created
            // and LastModified equal or nearly equal.
            dr["Created"] = DateTime.Now;
            dr["LastModified"] = DateTime.Now;
            return dr;
        }
    }
}
