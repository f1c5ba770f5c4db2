   /*
    * Recalculates a grid row's expiry date whenever its rank or training date changes, and flags
    * and colours rows after edits. HandleCellValueChanged reads the other of the two inputs from
    * the same row and calls CalculateExpiryDate. That method looks the rank up in a table it loads
    * into the form's DataSet on first use, then adds a day, month or year count to the training
    * date. Edits to most columns also write a constant into a flag column, which ApplyRowCellStyle
    * reads to paint that column's cell red.
    */
   #pragma warning disable
namespace GARRERIA.HRMUI.Recruitment
{
    #region USING

    using System;
    using System.Data;
    using System.Drawing;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.HR;
    using Resources;
    using IntConstants = Resources.IntConstants;
    using StringTable = Resources.StringTable;

    #endregion USING

    public partial class FrmHr_Rec_Round_Convert_EditList : FrmDataEditList
    {
        #region PROTECTED METHODS

        private void HandleCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if(e.Column.FieldName==StringTable.Get(25989))
            {
               // Reads the training date from the same row; an empty cell leaves the expiry empty and an
               // unparsable cell throws here, since only the expiry calculation catches errors.
               object mTrainingValue=grid.ViewGrid.GetRowCellValue(e.RowHandle,StringTable.Get(975581));
               DateTime?  mExpireDate=null;
               if(!string.IsNullOrEmpty(Convert.ToString(mTrainingValue)))
                   CalculateExpiryDate(e.Value.ToString(),Convert.ToDateTime(mTrainingValue),out mExpireDate);
               if(mExpireDate!=null)
                    grid.ViewGrid.SetRowCellValue(e.RowHandle,StringTable.Get(975618),mExpireDate);
                else
                    grid.ViewGrid.SetRowCellValue(e.RowHandle,StringTable.Get(975618),DBNull.Value); 
            }
            if(e.Column.FieldName==StringTable.Get(975581))
            {
                bool mHasTrainingDate=!string.IsNullOrEmpty(Convert.ToString(e.Value));
                // The rank read here is the same column that CalculateExpiryDate sets as the
                // primary key of the rank table, so Rows.Find matches it.
                string mRankNo=(grid.ViewGrid.GetRowCellValue(e.RowHandle,StringTable.Get(25989))).ToString();
                 DateTime?  mExpireDate=null;
               if(mHasTrainingDate)
                   CalculateExpiryDate(mRankNo,Convert.ToDateTime(e.Value),out mExpireDate);
               if(mExpireDate!=null)
                    grid.ViewGrid.SetRowCellValue(e.RowHandle,StringTable.Get(975618),mExpireDate);
                else
                    grid.ViewGrid.SetRowCellValue(e.RowHandle,StringTable.Get(975618),DBNull.Value); 
            }
             // This covers every column except the flag column itself, including the two branches
             // above. SetRowCellValue raises this event again for the expiry and flag cells, and
             // this check stops that second call from repeating forever.
             if (e.Column.FieldName != StringTable.Get(5898))
            {
                grid.ViewGrid.SetRowCellValue(e.RowHandle, StringTable.Get(5898), IntConstants.Get(380508));
            }
        }
        private void ApplyRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            ColumnView mColumnView = ((ColumnView)sender);

            if (mColumnView.IsValidRowHandle(e.RowHandle))
            {
                // The flag is read for every cell in qualifying rows, but only the flag column's
                // own cell is recoloured. A false flag leaves the current back colour unchanged.
                if (e.RowHandle >= IntConstants.Get(380504))
                {
                    bool hasError = Convert.ToBoolean(mColumnView.GetRowCellValue(e.RowHandle, StringTable.Get(5898)));
                    Color backcolor = e.Appearance.BackColor;
                    if (e.Column.FieldName.Equals(StringTable.Get(5898)))
                    {
                        e.Appearance.BackColor = hasError ? Color.Red : backcolor;
                    }
                }
            }
        }
   
   #endregion PROTECTED METHODS
   private void CalculateExpiryDate(string RankNo, DateTime TrainingDate, out DateTime? ExpiredDate)
   {
    try
    {
     TrainingDate = TrainingDate.Date;
     // The out value is set before any step that can fail, so every exit returns a defined value.
     ExpiredDate = null;
     // IndexOf returns -1 when the table is absent. In that case the rank table is loaded into the
     // shared DataSet, filtered, and later calls reuse it.
     if (base.DataObject.DataSet.Tables.IndexOf(StringTable.Get(26022)) < IntConstants.Get(380512))
     {
      DataTable newTable1 = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataObject.DataSet, StringTable.Get(26022), StringTable.Get(55744));
     }
     if (base.DataObject.DataSet.Tables[StringTable.Get(26022)] != null)
     {
      // Rows.Find requires a primary key, so one is set on the rank column the first time the
      // table is used and kept after that.
      if (base.DataObject.DataSet.Tables[StringTable.Get(26022)].PrimaryKey.Length != IntConstants.Get(380516))
      {
       DataTable mRankTable = base.DataObject.DataSet.Tables[StringTable.Get(26022)];
       DataColumn[] mKeyColumns = new DataColumn[IntConstants.Get(380520)];
       mKeyColumns[IntConstants.Get(380524)] = base.DataObject.DataSet.Tables[StringTable.Get(26022)].Columns[StringTable.Get(25989)];
       mRankTable.PrimaryKey = mKeyColumns;
      }
      System.Data.DataRow Rows = base.DataObject.DataSet.Tables[StringTable.Get(26022)].Rows.Find(RankNo);
      if (Rows != null)
      {
       // The count is converted to Int16, so a value outside that range throws and is caught
       // below. A zero count gives no expiry.
       int GetMonthNumber = Convert.ToInt16(Rows[StringTable.Get(200178)]);
       if (GetMonthNumber != 0)
       {

        // The unit column selects days or years. Any other value is treated as months.
        if (Rows[StringTable.Get(975680)].ToString().Equals(Hr_Contract_Unit_Type.DAY))
        {
         DateTime? Date1 = Convert.ToDateTime(TrainingDate, base.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
         DateTime? result = Date1.Value.AddDays(GetMonthNumber - IntConstants.Get(380528));
         ExpiredDate = result;
        }
        else if (Rows[StringTable.Get(975680)].ToString().Equals(Hr_Contract_Unit_Type.YEAR))
        {

         DateTime? Date1 = Convert.ToDateTime(TrainingDate, base.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
         DateTime? date2 = Date1.Value.AddYears(GetMonthNumber);
         DateTime? result = date2.Value.AddDays(IntConstants.GetDouble(380532));
         ExpiredDate = result;
        }
        else
        {
         DateTime? Date1 = Convert.ToDateTime(TrainingDate, base.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
         // AddMonths clamps to the month's end, so 31 January plus one month becomes the last day
         // of February.
         DateTime? Date2 = Date1.Value.AddMonths(GetMonthNumber);
         DateTime? result = Date2.Value.AddDays(IntConstants.GetDouble(380540));
         ExpiredDate = result;
        }


       }
       else
       {
        ExpiredDate = null;
       }
      }
     }
    }
    catch (System.Exception)
    {
     // Any failure, such as a missing table or an unconvertible count, yields null, and the
     // handler writes DBNull to the expiry cell.
     ExpiredDate = null;
    }
   }
    }
}
