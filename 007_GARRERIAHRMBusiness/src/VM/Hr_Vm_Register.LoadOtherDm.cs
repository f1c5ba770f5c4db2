/*
 * Fills the screen's DataSet with the lookup tables it needs and sets which permission applies to
 * it. LoadOtherDm adds each lookup table only when no table of that name is in the DataSet yet, so
 * repeated calls keep the first one loaded. RefreshDm reloads the employee and request-type tables
 * every time it runs. Tables come either from the TableManager loaders, which are handed the
 * DataSet, or as copies of tables already held by GARRERIAMain. SetRole picks one of two
 * permission schemes from a flag on GARRERIAMain.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true nothing is loaded, and the form works with whatever tables
            // the DataSet already holds.
            if (!this.NoDanhmuc)
            {
                // The department table is loaded only outside the web host, so on the web no
                // department table is added here.
                if (!this.GARRERIAMain.IsWeb)
                {
                    if (this.DataSet.Tables.IndexOf(GARRERIADmUtility.PHONG_BAN) < 0)
                    {
                        DataTable deptTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIADmUtility.PHONG_BAN, IFTSTableName.DeptId, IFTSTableName.DeptName);
                    }
                }

                if (this.DataSet.Tables.IndexOf(GARRERIADmUtility.EMPLOYEE) < 0)
                {
                    DataTable employeeTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIADmUtility.EMPLOYEE, IFTSTableName.RowId, IFTSTableName.UserName);
                }

                if (this.DataSet.Tables.IndexOf(GARRERIADmUtility.ORGUNIT) < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and Add
                    // would throw if the shared organisation table were added directly.
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                if (this.DataSet.Tables.IndexOf(GARRERIADmUtility.LOAI_LAMTHEM) < 0)
                {
                    DataTable overtimeTypeTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIADmUtility.LOAI_LAMTHEM, IFTSTableName.RowId, IFTSTableName.Name);
                }

                if (this.DataSet.Tables.IndexOf(GARRERIADmUtility.VM_LOAIVANTHU) < 0)
                {
                    // Unlike the localized loaders, this loader is given the VEHICLE group as an
                    // extra argument.
                    DataTable requestTypeTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, GARRERIADmUtility.VM_LOAIVANTHU, IFTSTableName.RowId, IFTSTableName.Name,Job_Tran_Group.VEHICLE);
                }

                if (this.DataSet.Tables.IndexOf(GARRERIADmUtility.Job_Tran_Status) < 0)
                {
                    this.DataSet.Tables.Add(Job_Tran_Status.LoadStatus2(this.GARRERIAMain).Copy());
                }

                if (this.DataSet.Tables.IndexOf(GARRERIADmUtility.PR_TEAM) < 0)
                {
                    // The WSED300 value is passed to the team loader as its group argument.
                    string group = GARRERIADmUtility.WSED300;
                    DataTable teamTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, GARRERIADmUtility.PR_TEAM, GARRERIADmUtility.ProcessStandardID, IFTSTableName.DeptName, group);
                }

                if (this.DataSet.Tables.IndexOf(GARRERIADmUtility.LOAI_HOPDONG) < 0)
                {
                    DataTable contractTypeTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIADmUtility.LOAI_HOPDONG, IFTSTableName.RowId, IFTSTableName.Name);
                }

                if (this.DataSet.Tables.IndexOf(GARRERIADmUtility.Job_PrintCount) < 0)
                {
                    DataTable printCountTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIADmUtility.Job_PrintCount, IFTSTableName.RowId, IFTSTableName.UserName);
                }
            }
            
        }

        public override void RefreshDm()
        {
            // These two tables are reloaded on every call, with no check for an existing table of
            // the same name.
            DataTable dt2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIADmUtility.EMPLOYEE, IFTSTableName.RowId, IFTSTableName.UserName);
            DataTable dt3 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIADmUtility.VM_LOAIVANTHU, IFTSTableName.RowId, IFTSTableName.Name);
            // The organisation table is added only when it is not in the DataSet yet; a second
            // table with the same name would throw a DuplicateNameException.
            if (this.DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
        }

        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                // Only one of the two permission fields is set, depending on which security check
                // is in use.
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_VM_REGISTER;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_VM_REGISTER;
            }
        }



     
    }
}
