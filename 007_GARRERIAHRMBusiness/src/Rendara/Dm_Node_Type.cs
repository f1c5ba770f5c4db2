/*
 * Manages node-type rows with name, position, parent, status, level and type columns. AddNew fills
 * Id with the next number after the highest existing Id, zero-padded to the same width. Unless
 * NoDanhmuc is set, LoadOtherDm adds the position table to the shared DataSet.
 */
namespace GARRERIA.HRMBusiness.Rendara
{
    public class Dm_Node_Type : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Node_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, @"Dm_Node_Type")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Rows are fetched only when isEmpty is true, and fields load either way.
        /// </summary>
        public Dm_Node_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, @"Dm_Node_Type")
        {
            if (isEmpty)
                LoadData();

            LoadFields();
        }

        public Dm_Node_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, @"Dm_Node_Type", NoDanhmuc)
        {
            if (isEmpty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Load danh sách field
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Id", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Name", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"IdPos", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"IdNodeParent", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"UseStatus", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"LevelNode", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"TypeNode", System.Data.DbType.String, false));

        }
        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                // The position table is loaded only when the DataSet lacks one by that name, so it
                // is not loaded a second time.
                if (DataSet.Tables.IndexOf(@"Dm_Position") < 0)
                {
                    System.Data.DataTable __Dm_Position = GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, @"Dm_Position", @"Position_Name", @"PositionID");
                }
            }
        }
        /// <summary>
        /// Tạo 1 record mới
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow dr = base.AddNew();

            //Tự sinh mã đối tượng
            string newID = GenerateNewId();
            // If GenerateNewId returns an empty string, the row keeps the Id that base.AddNew left
            // on it.
            if (newID != string.Empty)
                dr[@"Id"] = newID;

            dr.EndEdit();
            return dr;
        }
        private string GenerateNewId()
        {
            // Restricting the query to the longest Ids makes the string ORDER BY match numeric
            // order for digit strings, so "010" beats "009" and "10" beats "9".
            object maxId = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(
                "SELECT TOP 1 [Id] FROM Dm_Node_Type WHERE LEN( [Id]) = (SELECT MAX(LEN([Id])) FROM Dm_Node_Type) ORDER BY [Id] DESC"
             ));

            if (maxId != null)
            {
                if (maxId != System.DBNull.Value)
                {
                    // A non-numeric or out-of-range Id makes ToInt32 throw. The exception is
                    // swallowed, and an empty string is returned instead.
                    try
                    {
                        // Example: "007" becomes 8 and then "008". "99" becomes "100", because
                        // PadLeft only widens and never shortens.
                        return (System.Convert.ToInt32(maxId) + 1).ToString().PadLeft(maxId.ToString().Length, '0');
                    }
                    catch (System.Exception)
                    {

                    }
                }
            }

            return string.Empty;
        }
    }
}
