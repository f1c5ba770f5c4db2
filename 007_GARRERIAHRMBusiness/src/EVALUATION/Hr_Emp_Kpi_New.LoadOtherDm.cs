/*
 * Fills the object's shared DataSet with the lookup tables and open KPI records this evaluation
 * object uses, unless NoDanhmuc is set. Each table is added only when no table of that name
 * exists, so repeated calls reuse earlier loads. Tables come from the localized table loader, from
 * the GetDm_KPI and Evaluation_Type_Id helpers, or from a direct SQL query.
 */
using GARRERIA.Base.Classes;
using System.Data;
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_Emp_Kpi_New : ObjectBase
	{
			public override void LoadOtherDm()
			{
				// When NoDanhmuc is true, nothing is loaded and the DataSet keeps whatever tables
				// it already holds.
				if (!NoDanhmuc)
				{
					// International_T
					if (DataSet.Tables.IndexOf("International_T") < 0)
					{
						// The name check guards every load, because adding a second table with an
						// existing name to DataSet.Tables throws a DuplicateNameException.
						DataTable View_International_T = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "International_T", "International_T", "International_Name");
					}

					// Echelon_Type_Id_T
					if (DataSet.Tables.IndexOf("Echelon_Type_Id_T") < 0)
					{
						DataTable View_Echelon_Type_Id_T = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Echelon_Type_Id_T", "Echelon_Type_Id_T", "Echelon_Name");
					}

					// Dm_Rank_Id_T
					if (DataSet.Tables.IndexOf("Dm_Rank_Id_T") < 0)
					{
						DataTable View_Dm_Rank_Id_T = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Rank_Id_T", "Dm_Rank_Id_T", "Dm_Rank_Name");
					}

					// Dm_Position_Id_T
					if (DataSet.Tables.IndexOf("Dm_Position_Id_T") < 0)
					{
						DataTable View_Dm_Position_Id_T = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Position_Id_T", "Dm_Position_Id_T", "Dm_Position_Name");
					}

					// Dm_Type_Id_T
					if (DataSet.Tables.IndexOf("Dm_Type_Id_T") < 0)
					{
						DataTable View_Dm_Type_Id_T = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Type_Id_T", "Dm_Type_Id_T", "Dm_Type_Name");
					}

					// Post_Type_T
					if (DataSet.Tables.IndexOf("Post_Type_T") < 0)
					{
						DataTable View_Post_Type_T = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Post_Type_T", "Post_Type_T", "Post_Name");
					}

					// Rank_Type_T
					if (DataSet.Tables.IndexOf("Rank_Type_T") < 0)
					{
						DataTable View_Rank_Type_T = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Rank_Type_T", "Rank_Type_T", "Rank_Name");
					}

					// Dm_Level
					if (DataSet.Tables.IndexOf("Dm_Level") < 0)
					{
						// Helper-built tables are added as returned, so each must carry the name
						// checked in its guard, or the next call will add it again.
						DataSet.Tables.Add(GetDm_KPI.GetLevel_KPI(GARRERIAMain));
					}

					// Dm_Status
					if (DataSet.Tables.IndexOf("Dm_Status") < 0)
					{
						DataSet.Tables.Add(GetDm_KPI.GetDm_Status(GARRERIAMain));
					}

					// Dm_Evaluation_Period
					if (DataSet.Tables.IndexOf("Dm_Evaluation_Period") < 0)
					{
						DataSet.Tables.Add(Evaluation_Type_Id.Dm_Evaluation_Period(GARRERIAMain));
					}

					if ( DataSet.Tables.IndexOf("cls_EmpKpi") < 0 )
					{
						// Rows with a null Is_Complate fail the equality test and are left out,
						// while a null Is_Delete counts as not deleted; the highest Emp_Kpi_ID
						// comes first.
						string sSql=" SELECT *" +
							" FROM dbo.Hr_Emp_Kpi a" +
							" WHERE a.Is_Complate=0" +
							" AND IsNull(a.Is_Delete,0)=0" +
							"" +
							" ORDER BY a.Emp_Kpi_ID DESC";
						GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSql), DataSet, "cls_EmpKpi");
					}

					// Dm_Evaluation_Type
					if (DataSet.Tables.IndexOf("Dm_Evaluation_Type") < 0)
					{
						// The display column name is the KPI value from Evaluation_Type_Id
						// followed by Dm_Evaluation_Type_Name.
						DataTable View_Dm_Evaluation_Type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Evaluation_Type", "Dm_Evaluation_Type", string.Concat("", Evaluation_Type_Id.KPI, "Dm_Evaluation_Type_Name"));
					}
				}
			}
	}
}
