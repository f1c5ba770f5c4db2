/*
 * Looks up product factors in the database. GetTyTrong and GetNhietDo return the latest
 * dm_ty_trong or hh_vcf value in effect on a date. GetHeso_VcfHeso_Wcf turns a nhiet_do and a
 * ty_trong_15 into a HesoVcfWcf pair by reading one column of table54b. The three small classes at
 * the end are read-only holders for these results.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness
{
	public class HesovcfManager
	{
		private GARRERIAMain mGARRERIAMain;
		private DataSet mDataSet;
		
		public HesovcfManager(GARRERIAMain garreriaMain)
		{
			mGARRERIAMain = garreriaMain;
		}

		public HesovcfManager(GARRERIAMain garreriaMain, DataSet dataset)
		{
			mGARRERIAMain = garreriaMain;
			mDataSet = dataset;
		}
		
		public HesoVcfWcf GetHeso_VcfHeso_Wcf(decimal nhiet_do, decimal ty_trong_15)
		{
		    // Moves nhiet_do onto a 0.25 step by working in quarter units. For example, 30.10
		    // gives a quotient of 120.4, which is rounded by Functions.Round and multiplied back
		    // by 0.25.
		    if(nhiet_do %Convert.ToDecimal(0.25)!=0)
		    {nhiet_do=Functions.Round(nhiet_do/Convert.ToDecimal(0.25))*Convert.ToDecimal(0.25);}
		    HesoVcfWcf objHesoWvcf=null;
			// V15 is taken from the density before the adjustments below; for example, 0.8450
			// gives 0.8439. It becomes the second factor of the result.
			Object V15=0;
			Functions.Round(ty_trong_15,3);
			// If nhiet_do is zero, including a value that rounded to zero, or the density is not
			// positive, the lookup is skipped and null is returned.
			if (nhiet_do !=0 && ty_trong_15 > 0)
			{
				V15=ty_trong_15 - Convert.ToDecimal(0.0011);
                // In text such as "0.845", index 4 is the third decimal digit. An odd digit is
                // raised by 0.001, so 0.845 becomes 0.846 and the table is matched on an even
                // step.
                if (ty_trong_15.ToString().Length> 4 && Functions.InListAbsolute(ty_trong_15.ToString().Substring(4,1),"1,3,5,7,9"))
					ty_trong_15 = ty_trong_15 + 0.001m;
				if (ty_trong_15 < Convert.ToDecimal(0.5))
					ty_trong_15 = Convert.ToDecimal(0.5);
				if (ty_trong_15 > Convert.ToDecimal(1.5))
					ty_trong_15 = Convert.ToDecimal(1.1);

                
                // Builds the column name from the temperature text and runs it as dynamic SQL:
                // 30.25 yields column T3025. The row is chosen by dens_15, using the density text
                // passed through Functions.Left with length 5, and by loaivt 111. Commas are
                // replaced with dots so both numbers read as SQL literals.
                string zstrSQL = "declare @NDO nchar(5) " +
                                    " declare @strSQL nvarchar(1000) " +
                                    " set   @NDO= 'T' + left(convert(nvarchar," + nhiet_do.ToString("#.00").Replace(",", ".") + "),2) +right(convert(nvarchar," + nhiet_do.ToString("#.00").Replace(",", ".") + "),2) " +
                                    " set @strSQL = 'select ' + @NDO + ' from table54b where dens_15 = '+convert(nvarchar," + Functions.Left(ty_trong_15.ToString().Replace(",","."),5) + ")+' and loaivt = ''111''' " +
                                    " exec(@strSQL) ";

				objHesoWvcf = new HesoVcfWcf(Convert.ToDecimal(mGARRERIAMain.DbMain.ExecuteScalar(mGARRERIAMain.DbMain.GetSqlStringCommand(zstrSQL))), Convert.ToDecimal(V15), true);

				// A zero in either factor is reported as the MSG_KIEM_TRA_NHIET_DO_TY_TRONG
				// exception instead of being returned.
				if (objHesoWvcf.Valuewcf != 0 && objHesoWvcf.Valuevcf != 0)
					return objHesoWvcf;
				else throw new GARRERIAException("MSG_KIEM_TRA_NHIET_DO_TY_TRONG");
			}
			return objHesoWvcf;
		}

		public TyTrong GetTyTrong(string mahhoa, DateTime ngayctu)
		{            
			TyTrong objTyTrong=null;
			// A blank product code gives null. Otherwise the query sorts by ngay_hl descending and
			// takes the top row, which is the latest value effective on or before ngayctu.
			if (mahhoa.Trim() != string.Empty)
			{
				string strSQL = "select top 1 ty_trong from dm_ty_trong where ma_hhoa = "+ mGARRERIAMain.BuildParameterName("ma_hhoa")+" and ngay_hl <= " + Functions.ParseDate(ngayctu) + " order by ngay_hl desc";
				DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
				mGARRERIAMain.DbMain.AddInParameter(cmd, "ma_hhoa", DbType.String, mahhoa.Trim());
				objTyTrong=new TyTrong(Convert.ToDecimal(mGARRERIAMain.DbMain.ExecuteScalar(cmd)));
				return objTyTrong;
			}
			return objTyTrong;
		}
		
		public NhietDo GetNhietDo(string mahhoa, DateTime ngayctu, string madvi)
		{            
			NhietDo objNhietdo=null;
			// Same lookup as GetTyTrong, but against hh_vcf and also filtered by the trimmed
			// madvi.
			if (mahhoa.Trim() != string.Empty)
			{
				string strSQL = "select top 1 nhiet_do from hh_vcf where ma_hhoa = "+ mGARRERIAMain.BuildParameterName("ma_hhoa")+" and ma_dvi = "+mGARRERIAMain.BuildParameterName("ma_dvi")+" and ngay_hl <= " + Functions.ParseDate(ngayctu) + " order by ngay_hl desc";
				DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
				mGARRERIAMain.DbMain.AddInParameter(cmd, "ma_hhoa", DbType.String, mahhoa.Trim());
				mGARRERIAMain.DbMain.AddInParameter(cmd, "ma_dvi", DbType.String, madvi.Trim());
				objNhietdo=new NhietDo(Convert.ToDecimal(mGARRERIAMain.DbMain.ExecuteScalar(cmd)));
				return objNhietdo;
			}
			return objNhietdo;
		}
}
	public class HesoVcfWcf
	{
		private decimal mHesovcf;
		private decimal mHesowcf;
		private bool mDiscount;

		public HesoVcfWcf(decimal hesovcf,decimal hesowcf,bool discount)
		{
			mHesovcf=hesovcf;
			mHesowcf=hesowcf;
			mDiscount=discount;
		}
		
		public decimal Valuevcf
		{
			get
			{
				return mHesovcf;
			}
		}
		
		public decimal Valuewcf
		{
			get
			{
				return mHesowcf;
			}
		}
		
		public bool Discount
		{
			get
			{
				return mDiscount;
			}
		}
		
	}

	public class TyTrong
	{
		private decimal mTytrong;

		public TyTrong(decimal tytrong)
		{
			mTytrong=tytrong;
		}
		
		public decimal Value
		{
			get
			{
				return mTytrong;
			}
		}
	}
	
	public class NhietDo
	{
		private decimal mNhietDo;

		public NhietDo(decimal nhietdo)
		{
			mNhietDo=nhietdo;
		}
		
		public decimal Value
		{
			get
			{
				return mNhietDo;
			}
		}
	}
}
