/*
 * Loads every row of the Quantity_Conversion table into a private DataSet when constructed. It
 * also caches the QUANTITY_DECIMAL_DIGIT system setting beside the application context it was
 * given.
 */
using System;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
namespace GARRERIA.ShareBusiness.Acc
{
  [Serializable]
  public partial class QuantityConversion : IDisposable
  {
    /// <summary>
    /// Non-serialized, so a deserialized copy keeps the DataSet and digit count but has this
    /// reference null.
    /// </summary>
    [NonSerialized]
    private GARRERIAMain mGARRERIAMain;
    private DataSet mDataSet;
    private string mTableName = "Quantity_Conversion";
    private int mQuantityDecimalDigit = 0;

    public QuantityConversion(GARRERIAMain ftsmain)
    {
      // Assigned first because the loading steps below read DbMain and SystemVars through this
      // property.
      GARRERIAMain = ftsmain;
      mDataSet = new DataSet();
      string sqlString = "SELECT * FROM " + mTableName + " WHERE 1 = 1";
      GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlString), mDataSet, mTableName);
      mQuantityDecimalDigit = (int)GARRERIAMain.SystemVars.GetSystemVar("QUANTITY_DECIMAL_DIGIT");
    }

    public GARRERIAMain GARRERIAMain
    {
      get
      {
        return mGARRERIAMain;
      }
      set
      {
        mGARRERIAMain = value;
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(true);
    }
  }
}
