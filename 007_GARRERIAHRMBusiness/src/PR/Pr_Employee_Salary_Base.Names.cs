// Names that the callers read as Pr_Employee_Salary_Base.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Base
    {
        /// <summary>Columns that Hr_Employee_Temp_Import reads as Pr_Employee_Salary_Base.Column.X.</summary>
        public static class Column
        {
            public const string D_EffectDate = "D_EffectDate";
            public const string D_RecalculateDate = "D_RecalculateDate";
        }
        public const string FLD_AUTHORIZED_DATE = "AUTHORIZED_DATE";
        public const string BENEFIT_FORMULA_ID = "BENEFIT_FORMULA_ID";
        public const string BENEFIT_FORMULA_NAME = "BENEFIT_FORMULA_NAME";
        public const string BENEFIT_FORMULA_NAME_EN = "BENEFIT_FORMULA_NAME_EN";
        public const string BENEFIT_POLICY_ID = "BENEFIT_POLICY_ID";
        public const string BENEFIT_POLICY_IDS = "BENEFIT_POLICY_IDS";
        public const string BENEFIT_POLICY_NAME = "BENEFIT_POLICY_NAME";
        public const string BENEFIT_POLICY_NAMES = "BENEFIT_POLICY_NAMES";
        public const string BENEFIT_TYPE_ID = "BENEFIT_TYPE_ID";
        public const string CONTRIBUTION = "CONTRIBUTION";
        public const string CURRENCY_ID = "CURRENCY_ID";
        public const string DATA_FROM = "DATA_FROM";
        public const string DATA_FROM_NAME = "DATA_FROM_NAME";
        public const string DATA_FROM_NAME_EN = "DATA_FROM_NAME_EN";
        public const string EFFECT_DATE = "EFFECT_DATE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string HIRE_ORGANIZATION_CODE = "HIRE_ORGANIZATION_CODE";
        public const string HIRE_ORGANIZATION_ID = "HIRE_ORGANIZATION_ID";
        public const string HIRE_ORGANIZATION_NAME = "HIRE_ORGANIZATION_NAME";
        public const string HIRE_ORGANIZATION_NAME_EN = "HIRE_ORGANIZATION_NAME_EN";
        public const string ID = "ID";
        public const string MEMO = "MEMO";
        public const string MODIFIED_BY = "MODIFIED_BY";
        public const string MODIFIED_DATE = "MODIFIED_DATE";
        public const string ORGANIZATION_AREA_ID = "ORGANIZATION_AREA_ID";
        public const string ORGANIZATION_AREA_NAME = "ORGANIZATION_AREA_NAME";
        public const string ORGANIZATION_AREA_NAME_EN = "ORGANIZATION_AREA_NAME_EN";
        public const string ORGANIZATION_BRANCH_ID = "ORGANIZATION_BRANCH_ID";
        public const string ORGANIZATION_BRANCH_NAME = "ORGANIZATION_BRANCH_NAME";
        public const string ORGANIZATION_BRANCH_NAME_EN = "ORGANIZATION_BRANCH_NAME_EN";
        public const string ORGANIZATION_BUSINESS_ID = "ORGANIZATION_BUSINESS_ID";
        public const string ORGANIZATION_BUSINESS_NAME = "ORGANIZATION_BUSINESS_NAME";
        public const string ORGANIZATION_BUSINESS_NAME_EN = "ORGANIZATION_BUSINESS_NAME_EN";
        public const string ORGANIZATION_BUSINESS_REGION_ID = "ORGANIZATION_BUSINESS_REGION_ID";
        public const string ORGANIZATION_BUSINESS_REGION_NAME = "ORGANIZATION_BUSINESS_REGION_NAME";
        public const string ORGANIZATION_BUSINESS_REGION_NAME_EN = "ORGANIZATION_BUSINESS_REGION_NAME_EN";
        public const string ORGANIZATION_COMMERCEFLOOR_ID = "ORGANIZATION_COMMERCEFLOOR_ID";
        public const string ORGANIZATION_COMMERCEFLOOR_NAME = "ORGANIZATION_COMMERCEFLOOR_NAME";
        public const string ORGANIZATION_COMMERCEFLOOR_NAME_EN = "ORGANIZATION_COMMERCEFLOOR_NAME_EN";
        public const string ORGANIZATION_COMPANY_ID = "ORGANIZATION_COMPANY_ID";
        public const string ORGANIZATION_COMPANY_NAME = "ORGANIZATION_COMPANY_NAME";
        public const string ORGANIZATION_COMPANY_NAME_EN = "ORGANIZATION_COMPANY_NAME_EN";
        public const string ORGANIZATION_COUNTRY_ID = "ORGANIZATION_COUNTRY_ID";
        public const string ORGANIZATION_COUNTRY_NAME = "ORGANIZATION_COUNTRY_NAME";
        public const string ORGANIZATION_COUNTRY_NAME_EN = "ORGANIZATION_COUNTRY_NAME_EN";
        public const string ORGANIZATION_DEPARTMENT_ID = "ORGANIZATION_DEPARTMENT_ID";
        public const string ORGANIZATION_DEPARTMENT_NAME = "ORGANIZATION_DEPARTMENT_NAME";
        public const string ORGANIZATION_DEPARTMENT_NAME_EN = "ORGANIZATION_DEPARTMENT_NAME_EN";
        public const string ORGANIZATION_DISTRICT_ID = "ORGANIZATION_DISTRICT_ID";
        public const string ORGANIZATION_DISTRICT_NAME = "ORGANIZATION_DISTRICT_NAME";
        public const string ORGANIZATION_DISTRICT_NAME_EN = "ORGANIZATION_DISTRICT_NAME_EN";
        public const string ORGANIZATION_GROUP_ID = "ORGANIZATION_GROUP_ID";
        public const string ORGANIZATION_GROUP_NAME = "ORGANIZATION_GROUP_NAME";
        public const string ORGANIZATION_GROUP_NAME_EN = "ORGANIZATION_GROUP_NAME_EN";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string ORGANIZATION_NAME = "ORGANIZATION_NAME";
        public const string ORGANIZATION_NAME_EN = "ORGANIZATION_NAME_EN";
        public const string ORGANIZATION_PROVINCE_ID = "ORGANIZATION_PROVINCE_ID";
        public const string ORGANIZATION_PROVINCE_NAME = "ORGANIZATION_PROVINCE_NAME";
        public const string ORGANIZATION_PROVINCE_NAME_EN = "ORGANIZATION_PROVINCE_NAME_EN";
        public const string ORGANIZATION_REGION_ID = "ORGANIZATION_REGION_ID";
        public const string ORGANIZATION_REGION_NAME = "ORGANIZATION_REGION_NAME";
        public const string ORGANIZATION_REGION_NAME_EN = "ORGANIZATION_REGION_NAME_EN";
        public const string ORGANIZATION_SHOPGROUP_ID = "ORGANIZATION_SHOPGROUP_ID";
        public const string ORGANIZATION_SHOPGROUP_NAME = "ORGANIZATION_SHOPGROUP_NAME";
        public const string ORGANIZATION_SHOPGROUP_NAME_EN = "ORGANIZATION_SHOPGROUP_NAME_EN";
        public const string ORGANIZATION_SHOP_ID = "ORGANIZATION_SHOP_ID";
        public const string ORGANIZATION_SHOP_NAME = "ORGANIZATION_SHOP_NAME";
        public const string ORGANIZATION_SHOP_NAME_EN = "ORGANIZATION_SHOP_NAME_EN";
        public const string ORGANIZATION_UNIT_ID = "ORGANIZATION_UNIT_ID";
        public const string ORGANIZATION_UNIT_NAME = "ORGANIZATION_UNIT_NAME";
        public const string ORGANIZATION_UNIT_NAME_EN = "ORGANIZATION_UNIT_NAME_EN";
        public const string ORGANIZATION_WORKGROUP_ID = "ORGANIZATION_WORKGROUP_ID";
        public const string ORGANIZATION_WORKGROUP_NAME = "ORGANIZATION_WORKGROUP_NAME";
        public const string ORGANIZATION_WORKGROUP_NAME_EN = "ORGANIZATION_WORKGROUP_NAME_EN";
        public const string ORGANIZATION_ZONE_ID = "ORGANIZATION_ZONE_ID";
        public const string ORGANIZATION_ZONE_NAME = "ORGANIZATION_ZONE_NAME";
        public const string ORGANIZATION_ZONE_NAME_EN = "ORGANIZATION_ZONE_NAME_EN";
        public const string POSITION_ID = "POSITION_ID";
        public const string POSITION_NAME = "POSITION_NAME";
        public const string POSITION_NAME_EN = "POSITION_NAME_EN";
        public const string RATE = "RATE";
        public const string RATE_IN_NS = "RATE_IN_NS";
        public const string SALARY = "SALARY";
        public const string SALARY_IN_NS = "SALARY_IN_NS";
        public const string SAL_CONTRIBUTE_TYPE_ID = "SAL_CONTRIBUTE_TYPE_ID";
        public const string SAL_CONTRIBUTE_TYPE_NAME = "SAL_CONTRIBUTE_TYPE_NAME";
        public const string SAL_CONTRIBUTE_TYPE_NAME_EN = "SAL_CONTRIBUTE_TYPE_NAME_EN";
        public const string SAL_LEVEL_ID = "SAL_LEVEL_ID";
        public const string UPLOAD = "UPLOAD";
        public const string UPLOAD_EXCEL = "UPLOAD_EXCEL";
        public const string VACATION_FORMULA_ID = "VACATION_FORMULA_ID";
        public const string VACATION_FORMULA_NAME = "VACATION_FORMULA_NAME";
        public const string VACATION_FORMULA_NAME_EN = "VACATION_FORMULA_NAME_EN";
        public const string VACATION_POLICY_ID = "VACATION_POLICY_ID";
        public const string VACATION_POLICY_IDS = "VACATION_POLICY_IDS";
        public const string VACATION_POLICY_NAME = "VACATION_POLICY_NAME";
        public const string VACATION_POLICY_NAMES = "VACATION_POLICY_NAMES";
        public const string __TableName = "__TableName";
    }
}
