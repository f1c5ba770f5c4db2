// Members of Pr_Item_Output that its pieces (Pr_Item_Output.cs, .2, .6, .7) use and none of them declares,
// and the steps they call as ItemsBussiness.X.
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output
    {
        /// <summary>The field list LoadFields builds (the object's FieldCollection).</summary>
        private List<FieldInfo> Fields { get { return FieldCollection; } set { FieldCollection = value; } }
        private string _TableName { get { return TableName; } }
        private string _ExcludedField { get { return ExcludedFieldList; } set { ExcludedFieldList = value; } }

        /// <summary>Start and end of the output period the item rows are read for (Pr_Item_First_Line.GetFirstLine_Amount takes them as dates), and its organization.</summary>
        private DateTime mMonthStr = DateTime.Today;
        private DateTime mYearStr = DateTime.Today;
        private string mOrgID = string.Empty;
        private DataTable _mTable;

        /// <summary>Process step and organization whose output is moved to the salary rows.</summary>
        private string vProcess_Strep_ID;
        private string vOrgan_ID;
        private DateTime _from_date = DateTime.Today;
        private DateTime _to_date = DateTime.Today;
        /// <summary>Prefix of the per-step columns and suffix of their unit-price columns.</summary>
        private const string c_prefix_productstep = "c_prefix_productstep";
        private const string c_prefix_unitprice = "c_prefix_unitprice";

        /// <summary>Period of the overtime figures CalculateNewSalary reads.</summary>
        private DateTime dFromDate = DateTime.Today;
        private DateTime dToDate = DateTime.Today;
        /// <summary>Overtime pay rate and number of standard working days of the salary formula.</summary>
        private decimal decTyLeLuongLamThem;
        private decimal decSoNgayCong;
    }

    internal static class ItemsBussiness
    {
        /// <summary>The name prefix of the amount columns of an output row.</summary>
        internal static string ColumnOrgPathName(string id)
        {
            return "Org_Path_" + id;
        }
    }
}
