using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.IO;

namespace GARRERIA.HRMBusiness.HR.Certification
{
    /// <summary>
    ///<![CDATA[
    /// Description: Danh mục cấp bậc mức phí
    /// Created date: 26/10/2019 9:36:48 AM
    /// System : GARRERIA.HRMBusiness.HR.Certification -> Dm_Certificate_Rate
    /// 
    /// Example: 
    /// 	GARRERIA.HRMBusiness.HR.Certification.Dm_Certificate_Rate clsDm_Certificate_Rate 
    /// = new GARRERIA.HRMBusiness.HR.Certification.Dm_Certificate_Rate(garreriaMain);
    /// 	string message = string.Empty;
    /// 
    /// 	Create: 
    /// 		clsDm_Certificate_Rate.NewRow();
    /// 		clsDm_Certificate_Rate.DataRow[DATA_COLUMN_NAME] = VALUE
    /// 		if (!clsDm_Certificate_Rate.CheckValidation(ref message) || !clsDm_Certificate_Rate.Create(ref message)) {
    ///				Console.WriteLine(message);
    /// 		}
    /// 		clsDm_Certificate_Rate.Update();
    /// 
    /// 	Edit:
    /// 		if (!clsDm_Certificate_Rate.CheckValidation(ref message) || !clsDm_Certificate_Rate.Create(ref message)) {
    ///				Console.WriteLine(message);
    /// 		}
    /// 		clsDm_Certificate_Rate.Update();
    /// 
    /// 	Delete: 
    /// 		if (!clsDm_Certificate_Rate.Delete(ref message)) {
    ///				Console.WriteLine(message);
    /// 		}
    /// 
    /// 	Search: ex: ID = 2 
    /// 		clsDm_Certificate_Rate.AddNewCondition("ID = ? ")
    /// 		clsDm_Certificate_Rate.AddContionsValue(2);
    /// 		DataTable data = clsDm_Certificate_Rate.ReloadDataTable();
    /// ]]>
    ///</summary>
    public class Dm_Certificate_Rate : ObjectBase
    {
        #region "Constructors"
        /// <summary>
        /// Chuẩn bị Dm_Certificate_Rate object
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object : chuẩn bị kết nối dữ liệu</param>
        public Dm_Certificate_Rate(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Certificate_Rate")
        {
            // Here the fields are defined before the data loads. The two overloads below do the
            // reverse and load only when isEmpty is false.
            LoadFields();
            LoadData();

                 
        }
        /// <summary>
        /// Chuẩn bị Dm_Certificate_Rate object
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object : chuẩn bị kết nối dữ liệu</param>
        /// <param name="isEmpty">true: không lấy dữ liệu, false: lấy toàn bộ dữ liệu Dm_Certificate_Rate</param>
        public Dm_Certificate_Rate(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dm_Certificate_Rate")
        {
            // When isEmpty is true, no rows are fetched. Only the field definitions are prepared.
            if(!isEmpty)LoadData();
            LoadFields();
        }
        /// <summary>
        /// Chuẩn bị Dm_Certificate_Rate object
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object : chuẩn bị kết nối dữ liệu</param>
        /// <param name="isempty">true: không lấy dữ liệu, false: lấy toàn bộ dữ liệu Dm_Certificate_Rate</param>
        /// <param name="nodanhmuc">true: không lấy dữ liệu từ bảng danh mục, false: tất cả</param>
        public Dm_Certificate_Rate(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dm_Certificate_Rate", nodanhmuc)
        {
            // The nodanhmuc flag is passed to the base class. isempty only decides whether rows
            // are loaded here.
            if(!isempty)LoadData();
            LoadFields();
        }
        #endregion

        #region "Public / Protected / Private methods declaration"

        #region "Loading Fields and initial values"
        /// <summary>
        /// Rebuilds the field list from scratch on every call, so calling it again does not leave
        /// duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // The last argument is a computed flag. (4 - 1) != 0 evaluates to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Id",System.Data.DbType.AnsiStringFixedLength, (4 - 1) != 0));
            // (1 - 1) != 0 evaluates to false, so Rate_Code is the only field here that gets
            // false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Rate_Code",System.Data.DbType.Decimal, (1 - 1) != 0));
            // (2000 - 1) != 0 evaluates to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Note",System.Data.DbType.String, (2000 - 1) != 0));
            // (1000 - 1) != 0 evaluates to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                          ,"Name",System.Data.DbType.String, (1000 - 1) != 0));

        }
        

        
        #endregion
        #endregion

    }
}
