/*
 * Computes report template rows whose ROW_FORMULA combines other rows, named by ID_FIELD, and
 * writes the results into their amount columns. Rows with no formula are marked Done first. Each
 * driver pass then evaluates at most one pending row whose operands are all Done, and stops after
 * 100 passes. Formulas are split into operands and + - * / operators and applied strictly left to
 * right, with no precedence. The added Done column is the state shared by every method here.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccReport.Ledger
{
	public partial class Rpt_FinancialReport :  GARRERIAReport{

		#region "Tinh cac truong du lieu theo cong thuc"

		
		#region "Tinh cac truong cong thuc"
		private void TinhCacTruongCongThuc()
		{
            DataTable tblMau = DataSet.Tables[Template_Table_Tmp];
			
			// Adding the column again throws, so this runs at most once per template table.
			DataColumn colDone = new DataColumn("Done",System.Type.GetType("System.Boolean"));
			tblMau.Columns.Add(colDone);
            ArrayList listRows = new ArrayList();
          

			foreach(DataRow drv in tblMau.Rows)
			{
				// listRows is filled in row order, so an ID's position here equals its row index
				// in tblMau.Rows; with duplicate IDs, IndexOf returns the first.
				listRows.Add(((string)drv["ID_FIELD"]).Trim());
              
				if (((string)drv["ROW_FORMULA"]).Trim().Length==0)
					drv["Done"]=true;
				else
					drv["Done"]=false;
			}
			tblMau.AcceptChanges();

			// Sorted by ID_FIELD, so among rows that are ready, the lowest ID is computed first.
			DataView dv = new DataView(tblMau, "Done=false", "ID_FIELD", DataViewRowState.CurrentRows);
			int i=0;
			// Each pass marks at most one row Done, so at most 100 formula rows are computed. Rows
			// whose operands never become Done, such as two rows that refer to each other, keep
			// their values when the loop ends.
			while ((dv.Count > 0) && (i < 100))
			{
                TinhCacTruongCongThuc1(tblMau, dv, listRows);
				i++;
				// Rebuilt so the row just marked Done drops out.
				dv = new DataView(tblMau, "Done=false", "ID_FIELD", DataViewRowState.CurrentRows);
			}
			tblMau.AcceptChanges();
		}
		#endregion

		#region "Ty dau tinh cong thuc khong"
        /// <summary>
        /// Scans pending rows in order and computes only the first whose operands are all Done,
        /// then returns. An unknown operand ID throws MSG_WRONG_FORMULA, even for a row that is not
        /// yet ready.
        /// </summary>
        internal void TinhCacTruongCongThuc1(DataTable tblMau, DataView dv, ArrayList listRows)
        {
            ArrayList operands = new ArrayList();
            ArrayList operators = new ArrayList();
            foreach (DataRowView drv in dv)
            {
                operands.Clear();
                operators.Clear();

                operands = new ArrayList();
                operators = new ArrayList();


                ParseCongThuc(drv, operands, operators);
               
                for (int i = 0; i < operands.Count; i++)
                {
                    string x = ((string)operands[i]).Trim();
                    
                    int j = listRows.IndexOf(x);
                    
                    // From here operands holds row indexes, which CanBeCalculated and the
                    // evaluators cast back to int.
                    operands[i] = j;
                  
                    if (j < 0)
                        throw new GARRERIAException("MSG_WRONG_FORMULA");
                }
                                
                if (CanBeCalculated(tblMau, operands))
                {
                    // A null crosstabdata selects the plain c1..cN columns; otherwise the
                    // per-crosstab columns are filled.
                    if (crosstabdata == null)
                    {
                        TinhCacTruongCongThucChoRow(drv, tblMau, operands, operators);
                    }
                    else
                    {
                        TinhCacTruongCongThucChoRow(drv, tblMau, operands, operators, crosstabdata, crossidfield);
                    }
                    tblMau.AcceptChanges();
                    return;
                }
            }
            tblMau.AcceptChanges();
        }
		#endregion

		#region "Tinh cac truong cong thuc cho 1 dong du lieu"
		/// <summary>
		/// For each column, starts from 0 with "+" and applies each operand with the operator
		/// before it. Example "A+B*C" with A=2, B=3, C=4: 0+2=2, 2+3=5, 5*4=20, not 14.
		/// </summary>
		private void TinhCacTruongCongThucChoRow(DataRowView drv, DataTable tblMau, ArrayList operands, ArrayList operators)
		{
            for (int i = 1; i <= numColumns; i++)
            {
                decimal sum = 0, sum_cur2st = 0;               
                String op = "+";
                for (int j = 0; j < operands.Count; j++)
                {
                    // Filters by the operand row's ID, so every row sharing that ID is applied
                    // with the same operator.
                    DataView dv = new DataView(tblMau, "ID_FIELD='" + tblMau.Rows[(int)operands[j]]["ID_FIELD"].ToString() + "'", "", DataViewRowState.CurrentRows);
                    foreach (DataRowView dataRow in dv)
                    {
                        if (op == "+")
                        {
                            sum += (decimal)dataRow["c" + i.ToString().Trim()];
                            // c_extra columns are computed and written only when the main and
                            // second currencies differ; otherwise they are left as they are.
                            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                            {
                                sum_cur2st += (decimal)dataRow["c_extra" + i.ToString().Trim()];
                            }
                        }
                        else if (op == "-")
                        {
                            sum -= (decimal)dataRow["c" + i.ToString().Trim()];
                            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                            {
                                sum_cur2st -= (decimal)dataRow["c_extra" + i.ToString().Trim()];
                            }
                        }
                        else if (op == "*")
                        {
                            sum *= (decimal)dataRow["c" + i.ToString().Trim()];
                            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                            {
                                sum_cur2st *= (decimal)dataRow["c_extra" + i.ToString().Trim()];
                            }
                        }                            
                        else
                        {                            
                            // Dividing by zero sets the running result to 0 instead of throwing.
                            if ((decimal)dataRow["c" + i.ToString().Trim()] != 0)
                                sum /= (decimal)dataRow["c" + i.ToString().Trim()];
                            else
                                sum = 0;
                            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                            {
                                if ((decimal)dataRow["c_extra" + i.ToString().Trim()] != 0)
                                    sum_cur2st /= (decimal)dataRow["c_extra" + i.ToString().Trim()];
                                else
                                    sum_cur2st = 0;
                            }
                        }
                    }

                    // operators[j] sits between operand j and operand j+1; after the last operand
                    // nothing is read.
                    if (j < operators.Count)
                        op = (string)operators[j];
                }
                // A nonzero POSITIVE_RESULT turns a result of zero or below into 0. The c_extra
                // value follows the sign of sum, not of sum_cur2st.
                if (Convert.ToInt32(drv["POSITIVE_RESULT"]) == 0)
                {
                    drv["c" + i.ToString().Trim()] = sum;
                    if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                    {
                        drv["c_extra" + i.ToString().Trim()] = sum_cur2st;
                    }
                }
                else
                    if (sum > 0)
                    {
                        drv["c" + i.ToString().Trim()] = sum;
                        if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                        {
                            drv["c_extra" + i.ToString().Trim()] = sum_cur2st;
                        }
                    }
                    else
                    {
                        drv["c" + i.ToString().Trim()] = 0;
                        if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                        {
                            drv["c_extra" + i.ToString().Trim()] = 0;
                        }
                    }
            }
             // Marking Done lets rows that use this one pass CanBeCalculated on later passes.
             drv["Done"]=true; 
		}

		/// <summary>
		/// Same left-to-right evaluation, repeated for each crosstab row over columns c1_{id} to
		/// c5_{id}, where id comes from crossidfield; no second-currency values are kept here.
		/// </summary>
		private void TinhCacTruongCongThucChoRow(DataRowView drv, DataTable tblMau, ArrayList operands, ArrayList operators, DataTable crosstabData, string crossidfield)
		{
			foreach(DataRow crossidrow in crosstabData.Rows)
			{
				// for each column in the crosstab...
				for (int i=1; i <= 5; i++)
				{	
					decimal sum=0;
					String op="+";
					for (int j=0; j < operands.Count; j++)
					{

						DataView dv = new DataView(tblMau, "ID_FIELD='" + tblMau.Rows[(int)operands[j]]["ID_FIELD"].ToString() + "'", "", DataViewRowState.CurrentRows);
						foreach(DataRowView dataRow in dv)
						{
							if (op=="+")
								sum+= (decimal)dataRow["c" + i.ToString().Trim() + "_" + crossidrow[crossidfield]];
							else
								if (op=="-")
								sum-=(decimal)dataRow["c" + i.ToString().Trim() + "_" + crossidrow[crossidfield]];
							else
								if (op=="*")
								sum*=(decimal)dataRow["c" + i.ToString().Trim() + "_" + crossidrow[crossidfield]];
							else
							{
								if ((decimal)dataRow["c" + i.ToString().Trim() + "_" + crossidrow[crossidfield]] != 0)
									sum/=(decimal)dataRow["c" + i.ToString().Trim() + "_" + crossidrow[crossidfield]];
								else
									sum=0;
							}
						}

						if (j < operators.Count)
							op=(string)operators[j];
					}
					if (Convert.ToInt32(drv["POSITIVE_RESULT"]) == 0)
						drv["c" + i.ToString().Trim() + "_" + crossidrow[crossidfield]] = sum;
					else
						if (sum >0)
							drv["c" + i.ToString().Trim() + "_" + crossidrow[crossidfield]] = sum;
						else
							drv["c" + i.ToString().Trim() + "_" + crossidrow[crossidfield]] = 0;
				}
			}
      
			drv["Done"]=true;
		}

		#region "Them ham phan tinh cong thuc"
		/// <summary>
		/// Repeatedly finds the earliest of + - * / after start and cuts the text before it as an
		/// operand. Example "A + B-C" gives operands A, B, C and operators +, -.
		/// </summary>
		private void ParseCongThuc(DataRowView drv, ArrayList operands, ArrayList operators)
		{
			string sFormula = ((string)drv["ROW_FORMULA"]).Trim();
			int start = 0;
			string op;

			// find an operator
			int iAdd = sFormula.IndexOf("+", start);
			// Each missing operator gets its own value of 5000 or more, so the Math.Min chain and
			// the equality checks still pick the nearest real operator.
			if (iAdd < 0)
				iAdd = 5000;

			int iSubtract = sFormula.IndexOf("-", start);
			if (iSubtract < 0)
				iSubtract = 5001;

			int iMultiply = sFormula.IndexOf("*", start);
			if (iMultiply < 0)
				iMultiply = 5002;

			int iDivide = sFormula.IndexOf("/", start);
			if (iDivide < 0)
				iDivide = 5003;

			int iOpIndex = Math.Min(Math.Min(Math.Min(iAdd, iSubtract), iMultiply), iDivide);
			if (iOpIndex == iAdd)
				op = "+";
			else if (iOpIndex == iSubtract)
				op = "-";
			else if (iOpIndex == iMultiply)
				op = "*";
			else
				op = "/";

			// Runs while an operator was found; each round adds one operand and one operator, then
			// searches again past the operator.
			while (iOpIndex < 5000)		// 5000 is an arbitrary number
			{
				operands.Add(sFormula.Substring(start, iOpIndex-start).Trim());
				operators.Add(op);
				start = iOpIndex+1;

				// find an operator
				iAdd = sFormula.IndexOf("+", start);
				if (iAdd < 0)
					iAdd = 5000;

				iSubtract = sFormula.IndexOf("-", start);
				if (iSubtract < 0)
					iSubtract = 5001;

				iMultiply = sFormula.IndexOf("*", start);
				if (iMultiply < 0)
					iMultiply = 5002;

				iDivide = sFormula.IndexOf("/", start);
				if (iDivide < 0)
					iDivide = 5003;

				iOpIndex = Math.Min(Math.Min(Math.Min(iAdd, iSubtract), iMultiply), iDivide);
				if (iOpIndex == iAdd)
					op = "+";
				else if (iOpIndex == iSubtract)
					op = "-";
				else if (iOpIndex == iMultiply)
					op = "*";
				else
					op = "/";
			}

			// Adds the text after the last operator. For "A+" nothing follows, leaving one operand
			// and one operator.
			if (start < sFormula.Length)
				operands.Add(sFormula.Substring(start, sFormula.Length-start).Trim());

		}

		/// <summary>
		/// True only if every operand row is Done; an empty operand list gives true.
		/// </summary>
		private bool CanBeCalculated(DataTable tblMau, ArrayList operands)
		{
			// First, need to determine if the calculation can be done
			for (int j=0; j < operands.Count; j++)
			{
				int i = (int)operands[j];
				if ((bool)tblMau.Rows[i]["Done"] == false)
					return false;
			}
			return true;
		}
		#endregion

		#endregion
		#endregion
	}
}
