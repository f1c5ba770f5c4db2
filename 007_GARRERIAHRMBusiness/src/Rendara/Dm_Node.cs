/*
 * Manages node rows that link a node to a node type, a position, a parent node and an employee,
 * with manager, job, status and sales-organisation columns. Ids are numeric strings: AddNew asks
 * the database for the highest one and writes the next number at the same width. Unless NoDanhmuc
 * is set, LoadOtherDm adds the position, node-type and employee tables to the same DataSet.
 */
namespace GARRERIA.HRMBusiness.Rendara
{
    public class Dm_Node : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Node(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, @"Dm_Node")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Rows are fetched only when isEmpty is true, and fields are loaded in either case.
        /// </summary>
        public Dm_Node(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, @"Dm_Node")
        {
            if (isEmpty)
                LoadData();

            LoadFields();
        }

        public Dm_Node(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, @"Dm_Node", NoDanhmuc)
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
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"IdNodeType", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"IdPos", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"IdNodeParent", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"IdEmployee", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"IsManager", System.Data.DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"JobID", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"UseStatus", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SaleOrg", System.Data.DbType.String, false));
        }
        public override void LoadOtherDm()
        {
            if (NoDanhmuc==false)
            {
                // Each lookup table is loaded only if the DataSet lacks a table of that name, so a
                // DataSet shared between objects does not load it twice.
                if (DataSet.Tables.IndexOf(@"Dm_Position") < 0)
                {
                    System.Data.DataTable __Dm_Position = GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, @"Dm_Position", @"Position_Name", @"PositionID");
                }

                if (DataSet.Tables.IndexOf(@"Dm_Node_Type") < 0)
                {
                    System.Data.DataTable __Dm_Node_Type = GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, @"Dm_Node_Type", @"Name", @"Id");
                }

                if (DataSet.Tables.IndexOf(@"Dm_Employee") < 0)
                {
                    System.Data.DataTable __Dm_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, @"Dm_Employee", @"EmpName", @"EmpID");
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
            // An empty string means no next Id could be made, and then Id is left as base.AddNew
            // left it.
            if (newID != string.Empty)
                dr[@"Id"] = newID;

            // EndEdit commits the pending edit on the new row before it is returned.
            dr.EndEdit();
            return dr;
        }
        private string GenerateNewId()
        {
            // The query keeps only the longest Ids and takes the highest by string order. With the
            // length fixed, string order on digit strings matches numeric order, so "10" wins over
            // "9".
            object highestId = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(
                "SELECT TOP 1 [Id] FROM Dm_Node WHERE LEN( [Id]) = (SELECT MAX(LEN([Id])) FROM Dm_Node) ORDER BY [Id] DESC"
             ));

            if (highestId != null)
            {
                if (highestId != System.DBNull.Value)
                {
                    // A non-numeric or out-of-range Id makes Convert.ToInt32 throw. The exception
                    // is swallowed, and the method falls through to return an empty string.
                    try
                    {
                        // The next number is padded back to the old width: "00099" gives 100 and
                        // then "00100". "999" gives "1000", since PadLeft never shortens.
                        return (System.Convert.ToInt32(highestId) + 1).ToString().PadLeft(highestId.ToString().Length, '0');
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
