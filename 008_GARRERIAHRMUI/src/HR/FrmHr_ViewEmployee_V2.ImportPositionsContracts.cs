using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.Linq;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        #region Private Members

        #region ImportInitialData
        private void ImportEmployeePositions(DataTable dtTable)
        {
            decimal nSalary = 0;
            Hr_Employee_Position obj = new Hr_Employee_Position(GARRERIAMain);

            obj.DataTable.PrimaryKey = new DataColumn[] {
                    obj.DataTable.Columns["IdEmployee"],
                    obj.DataTable.Columns["DateOfEmployee"]
                };

            obj.check_businessRule = true;

            #region Employee (18.08.2023)
            string strSQL = @"select IdEmployee, DateOfEmployee from Hr_Employee";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            DataTable dtEmployee = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Hr_Employee");
            dtEmployee.PrimaryKey = new DataColumn[] {
                    dtEmployee.Columns["IdEmployee"],  dtEmployee.Columns["DateOfEmployee"]
                };
            #endregion
            #region Position (120.08.2023
            strSQL = @"select IdPosition, IdOrganization, IdAbbreviation from Dm_HR_Position";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            DataTable dtPosition = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Dm_HR_Position");
            #endregion

            foreach (DataRow dr in dtTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    //Thông tin nguyên gốc Employee_Position
                    nSalary = 0;

                    DateTime dtDecideDate = dateTo;
                    if (TryParseDate(dr["Decide_Date"].ToString(), '/', out parsedDate))
                        dtDecideDate = parsedDate;

                    DataRow drFindE = dtEmployee.Rows.Find(new object[]
                    {
                        dr["IdEmployee"].ToString().Trim(),
                        dtDecideDate
                    });

                    DataRow drFindT = obj.DataTable.Rows.Find(new object[]
                    {
                        dr["IdEmployee"].ToString().Trim(),
                        dtDecideDate
                    });

                    if ((drFindE == null) && (drFindT == null))
                    {
                        DataRow drNew = obj.AddNew();
                                               
                        #region IdEmployee
                        if (dr["IdEmployee"] != null)
                            if (dr["IdEmployee"] != DBNull.Value)
                                drNew["IdEmployee"] = dr["IdEmployee"].ToString().Trim();
                        #endregion

                        #region IdIdOrganization                                              
                        if (dr["IdOrganization"] != null && dr["IdOrganization"] != DBNull.Value)
                        {
                            if (dr["IdOrganization"].ToString().Trim().Length >= 3)
                            {
                                DataRow drPosting = dtPosition.Rows.Cast<DataRow>().FirstOrDefault(p => string.Equals(p["IdOrganization"].ToString(), dr["IdOrganization"].ToString(), StringComparison.OrdinalIgnoreCase));

                                if (drPosting != null)
                                {
                                    drNew["IdOrganization"] = dr["IdOrganization"].ToString().Trim();
                                    drNew["IdAbbreviation"] = drPosting["IdAbbreviation"].ToString().Trim();
                                }
                                else
                                {
                                    drNew["IdOrganization"] = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
                                    drNew["IdAbbreviation"] = Dm_HR_Organization.GetIdOrganization_Boot(GARRERIAMain);
                                }
                            }
                        }
                        #endregion

                        #region IdPosition
                        bool hasPosition = false;
                        if (dtTable.Columns.Contains("IdPosition"))
                        {
                            if (dr["IdPosition"] != null)
                            {
                                if (dr["IdPosition"] != DBNull.Value)
                                {
                                    if (dr["IdPosition"].ToString().Trim().Length >= 3)
                                    {
                                        drNew["IdPosition"] = dr["IdPosition"].ToString().Trim();
                                        hasPosition = true;
                                    }
                                }
                            }
                        }

                        if (!hasPosition)
                        {
                            drNew["IdPosition"] =
                                Hr_Default_Values.GetPosition_Default(GARRERIAMain);
                        }
                        #endregion

                        #region IdLevel                  
                        /// Xử lý Level    
                        bool hasLevel = false;
                        if (dtTable.Columns.Contains("IdLevel"))
                        {
                            if (dr["IdLevel"] != null)
                            {
                                if (dr["IdLevel"] != DBNull.Value)
                                {
                                    if (dr["IdLevel"].ToString().Trim().Length >= 3)
                                    {
                                        drNew["IdLevel"] =
                                            dr["IdLevel"].ToString().Trim();
                                        hasLevel = true;
                                    }
                                }
                            }
                        }

                        if (!hasLevel)
                        {
                            drNew["IdLevel"] =
                                Hr_Default_Values.GetLevel_Default(GARRERIAMain);
                        }
                        #endregion

                        #region Salary
                        if (dtTable.Columns.Contains("Salary"))
                        {
                            if (dr["Salary"] != null)
                            {
                                if (dr["Salary"] != DBNull.Value)
                                {
                                    if (dr["Salary"].ToString().Trim().Length > 0)
                                    {
                                        if (TryParseDecimal(dr["Salary"].ToString().Trim(), out nSalary))
                                        {
                                            drNew["Salary"] = nSalary;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region SalaryAllowance
                        if (dtTable.Columns.Contains("SalaryAllowance"))
                        {
                            if (dr["SalaryAllowance"] != null)
                            {
                                if (dr["SalaryAllowance"] != DBNull.Value)
                                {
                                    if (dr["SalaryAllowance"].ToString().Trim().Length > 0)
                                    {
                                        if (TryParseDecimal(dr["SalaryAllowance"].ToString().Trim(), out nSalary))
                                        {
                                            drNew["SalaryAllowance"] = nSalary;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region TimeToLeave
                        if (dtTable.Columns.Contains("TimeToLeave"))
                        {
                            if (dr["TimeToLeave"] != null)
                            {
                                if (dr["TimeToLeave"] != DBNull.Value)
                                {
                                    if (dr["TimeToLeave"].ToString().Trim().Length > 0)
                                    {
                                        if (TryParseDecimal(dr["TimeToLeave"].ToString().Trim(), out nSalary))
                                        {
                                            drNew["TimeToLeave"] = nSalary;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region OTRegionedPhone
                        if (dtTable.Columns.Contains("OTRegionedPhone"))
                        {
                            if (dr["OTRegionedPhone"] != null)
                            {
                                if (dr["OTRegionedPhone"] != DBNull.Value)
                                {
                                    if (dr["OTRegionedPhone"].ToString().Trim().Length > 0)
                                    {
                                        if (TryParseDecimal(dr["OTRegionedPhone"].ToString().Trim(), out nSalary))
                                        {
                                            drNew["OTRegionedPhone"] = nSalary;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        drNew["DateOfEmployee"] = dtDecideDate;
                    }
                }
            }

            obj.UpdateData();
        }


        private void ImportEmployeeContracts(DataTable dtTable)
        {
            Hr_Employee_Contract obj = new Hr_Employee_Contract(GARRERIAMain);

            obj.DataTable.PrimaryKey = new DataColumn[] {
                    obj.DataTable.Columns["IdEmployee"],
                    obj.DataTable.Columns["DateOfEmployee"]
                };

            obj.check_businessRule = true;

            #region Employee (18.08.2023)
            string strSQL = @"select IdEmployee, DateOfEmployee from Hr_Employee";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            DataTable dtEmployee = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Hr_Employee");
            dtEmployee.PrimaryKey = new DataColumn[] {
                    dtEmployee.Columns["IdEmployee"],  dtEmployee.Columns["DateOfEmployee"]
                };
            #endregion

            foreach (DataRow dr in dtTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    /// Thời điểm ra quyết định
                    DateTime dtDecideDate = dateTo;
                    if (TryParseDate(dr["Decide_Date"].ToString(), '/', out parsedDate))
                        dtDecideDate = parsedDate;

                    DataRow drFindE = dtEmployee.Rows.Find(new object[]
                    {
                        dr["IdEmployee"].ToString().Trim(),
                        dtDecideDate
                    });

                    DataRow drFindT = obj.DataTable.Rows.Find(new object[]
                    {
                        dr["IdEmployee"].ToString().Trim(),
                        dtDecideDate
                    });

                    if ((drFindE == null) && (drFindT == null))
                    {
                        DataRow drNew = obj.AddNew();

                        #region IdEmployee
                        if (dr["IdEmployee"] != null)
                            if (dr["IdEmployee"] != DBNull.Value)
                                drNew["IdEmployee"] = dr["IdEmployee"].ToString().Trim();
                        #endregion

                        #region IdContractors
                        if (dtTable.Columns.Contains("IdContractors"))
                        {
                            if (dr["IdContractors"] != null)
                            {
                                if (dr["IdContractors"] != DBNull.Value)
                                {
                                    if (dr["IdContractors"].ToString().Trim().Length > 0)
                                    {
                                        drNew["IdContractors"] = dr["IdContractors"].ToString().Trim();
                                    }
                                }
                            }
                        }
                        #endregion

                        #region IdContractType
                        bool hasContractType = false;
                        if (dtTable.Columns.Contains("IdContractType"))
                        {
                            if (dr["IdContractType"] != null)
                            {
                                if (dr["IdContractType"] != DBNull.Value)
                                {
                                    drNew["IdContractType"] = dr["IdContractType"].ToString().Trim();
                                    hasContractType = true;
                                }
                            }
                        }

                        if (!hasContractType)
                        {
                            drNew["IdContractType"] =
                                Hr_Default_Values.GetEmployee_Contract_Default(GARRERIAMain);
                        }
                        #endregion

                        #region DateOfEmployee
                        if (dtTable.Columns.Contains("DateOfEmployee") &&
                            TryParseDate(dr["DateOfEmployee"].ToString(), '/', out parsedDate))
                        {
                            drNew["DateOfEmployee"] = parsedDate;
                        }
                        else
                        {
                            drNew["DateOfEmployee"] = dtDecideDate;
                        }
                        #endregion

                        #region Signed_Date
                        if (dtTable.Columns.Contains("Signed_Date") &&
                            TryParseDate(dr["Signed_Date"].ToString(), '/', out parsedDate))
                        {
                            drNew["Signed_Date"] = parsedDate;
                        }
                        else
                        {
                            obj.Calculate_ContractPeriod(drNew);
                        }
                        #endregion

                        drNew["DateDecide"] = dtDecideDate;
                    }
                }
            }

            obj.UpdateData();
        }
        #endregion

        #endregion

    }
}
