/*
 * Applies a two-part column formula to every live row of a DataTable, writing the computed value
 * into a target column through SetValue. The formula text is split once on '+'. The quoted form
 * names a source column in the same table, whose value is read per row. Any other form takes a
 * literal from the first part. The operation name passed as the table name picks the branch:
 * ewf_itemFormatNumber copies the value, while SUMA, RESTA and FORMATO all turn it into a yyMMdd
 * date string or 0. Validation failures put a localized text in the ref message and return false,
 * and an exception propagates to the caller.
 */
using DevExpress.XtraVerticalGrid.Rows;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.Base.Business
{
    public partial class MiroRiaFormulaColumn
    {
        
        #region Metodos Privados

        /// <summary>
        /// Returns true once every eligible row has been written and false on the first validation
        /// failure, with pcMessage filled. Rows handled before a failure keep their new values,
        /// because nothing is rolled back. pnPosRow reaches SetValue only in the
        /// ewf_itemFormatNumber branch. If pcNombreTabla matches none of the four names, rows are
        /// visited but left unchanged and the result is still true.
        /// </summary>
        private static bool ApplyColumnFormulas(GARRERIAMain pGARRERIAMain, DataTable pdtabla, String pcNombreTabla, String pcdsFormulaColumna, string pcNombreColumna, ref string pcMessage, int pnPosRow = -1)
        {
            try
            {
                // The formula must contain exactly one '+'. "A+B" gives two parts, while "A" (one
                // part) or "A+B+C" (three parts) is rejected with the incorrect-formula message.
                String[] datos = pcdsFormulaColumna.Split('+');
                if (datos.Length != 2)
                {
                    pcMessage = String.Format("{0} {1} \r\n {2}",
                                                            pcNombreColumna,
                                                            pcdsFormulaColumna,
                                                            pGARRERIAMain.ResourceManager.GetString(GARRERIABase.GARRERIAResourceKeys.msgMiroRiaFormulaColumnFormulaInCorrecta));
                    return false;
                }

                // The target column is looked up without a Contains check, so a missing target
                // column surfaces as an exception rather than as a false return. Its type name,
                // such as "Decimal" or "String", is compared later with the source column's type.
                String lcTipoDatoColumna = pdtabla.Columns[pcNombreColumna].DataType.Name;
                // lcTipoDatoColumnaFormula stays empty unless a source column is resolved, and
                // every branch below tests for empty to decide between reading the row and using
                // the literal.
                String lcTipoDatoColumnaFormula = String.Empty;
                String lcValorFijo = String.Empty;
                Object lcValorDevolver = String.Empty;
                Object lcUltimoValorFijo = String.Empty;

             
                //Verificar si es un valor fijo
                if (datos[0].Trim().StartsWith("'") && datos[1].Trim().EndsWith("'"))
                {
                    // Only the second part names the column. It is trimmed, uppercased and
                    // stripped of quote characters, and the first part's content is ignored.
                    lcValorFijo = datos[1].Trim().ToUpper().Replace("'", "").Replace("'", "");

                    // A source column that is not in the table stops the whole call before any row
                    // is touched, and the column name is appended to the message.
                    if (!pdtabla.Columns.Contains(lcValorFijo))
                    {
                        pcMessage = String.Format("{0} {1} \r\n {2} {3}",
                                                        pcNombreColumna,
                                                        pcdsFormulaColumna,
                                                        pGARRERIAMain.ResourceManager.GetString(GARRERIABase.GARRERIAResourceKeys.msgMiroRiaFormulaColumnFormulaContieneValorFijoYaExiste),
                                                        lcValorFijo);
                        return false;
                    }
                    else
                    {
                        lcTipoDatoColumnaFormula = pdtabla.Columns[lcValorFijo].DataType.Name;
                    }
                }
                else
                {
                    // For the literal form only '[' is removed, so "[abc]+1" yields "ABC]". The
                    // second part is not used at all on this path.
                    lcValorDevolver = datos[0].Trim().ToUpper().Replace("[", "");
                    // lcUltimoValorFijo keeps the literal so that the date branches can start each
                    // row from it, since lcValorDevolver is overwritten on every iteration.
                    lcUltimoValorFijo = lcValorDevolver;
                }

                foreach (DataRow drw in pdtabla.Rows)
                {
                    // Deleted rows are skipped, because reading their fields would throw. When the
                    // table has an IsLoading column, rows with IsLoading set to true are skipped
                    // as well.
                    if (drw.RowState != DataRowState.Deleted && (!pdtabla.Columns.Contains("IsLoading") || !Convert.ToBoolean(drw["IsLoading"])))
                    {
                        // The branch names are compared case-sensitively, and each branch ends the
                        // row with continue, so only one branch applies per row.
                        if (pcNombreTabla == "ewf_itemFormatNumber")
                        {
                            // For this operation the source column must have exactly the target
                            // column's type name. The message then shows both type names and the
                            // source column.
                            if (lcTipoDatoColumnaFormula != String.Empty && lcTipoDatoColumna != lcTipoDatoColumnaFormula)
                            {
                                pcMessage = String.Format("{0} {1} \r\n {2} {0} \r\n {3} - {4} \r\n {5}",
                                                                                pcNombreColumna,
                                                                                pcdsFormulaColumna,
                                                                                pGARRERIAMain.ResourceManager.GetString(GARRERIABase.GARRERIAResourceKeys.msgMiroRiaFormulaColumnFormulaFaltaSuma),
                                                                                lcTipoDatoColumna,
                                                                                lcValorFijo,
                                                                                lcTipoDatoColumnaFormula);
                                return false;
                            }

                            if (lcTipoDatoColumnaFormula != String.Empty)
                            {
                                // drw[...] returns the stored object as it is, so a null field
                                // arrives here as DBNull and is written through unchanged.
                                lcValorDevolver = drw[lcValorFijo];
                            }

                            // The fourth argument is true only while lcValorDevolver is still the
                            // String.Empty instance it was initialized with. That happens on the
                            // literal path only if the literal text matches it, because on the
                            // column path a field value replaces it.
                            SetValue(drw, pcNombreColumna, lcValorDevolver, (lcValorDevolver == String.Empty), pnPosRow);
                            continue;
                        }

                        if (pcNombreTabla == "SUMA")
                        {
                            // SUMA accepts a source column only of type Decimal or String. Any
                            // other type, such as Int32, fails with the column name and its type
                            // in the message.
                            if (lcTipoDatoColumnaFormula != String.Empty && lcTipoDatoColumnaFormula != "Decimal" && lcTipoDatoColumnaFormula != "String")
                            {
                                pcMessage = String.Format("{0} {1} \r\n {2} {3} \r\n {4}",
                                                                                pcNombreColumna,
                                                                                pcdsFormulaColumna,
                                                                                pGARRERIAMain.ResourceManager.GetString(GARRERIABase.GARRERIAResourceKeys.msgMiroRiaFormulaColumnFormula),
                                                                                lcValorFijo,
                                                                                lcTipoDatoColumnaFormula);
                                return false;
                            }

                            if (lcTipoDatoColumnaFormula != String.Empty)
                            {
                                lcValorDevolver = drw[lcValorFijo];
                            }
                            else
                            {
                                lcValorDevolver = lcUltimoValorFijo;
                            }

                            // An empty result, including a DBNull field whose ToString() is "",
                            // becomes the integer 0 instead of being parsed as a date.
                            if (lcValorDevolver == null || lcValorDevolver.ToString() == String.Empty)
                            {
                                lcValorDevolver = 0;
                            }
                            else
                            {
                                DateTime parsedDate = DateTime.Now;
                                // Any non-empty value must parse as a date under the current
                                // culture, so a literal such as "ABC" fails here and is echoed in
                                // the message.
                                if (!DateTime.TryParse(lcValorDevolver.ToString(), out parsedDate))
                                {
                                    pcMessage = String.Format("{0} {1} \r\n {2} {3}",
                                                                                    pcNombreColumna,
                                                                                    pcdsFormulaColumna,
                                                                                    pGARRERIAMain.ResourceManager.GetString(GARRERIABase.GARRERIAResourceKeys.msgMiroRiaFormulaColumnFormula),
                                                                                    lcValorDevolver.ToString());
                                    return false;
                                }
                                else
                                {
                                    // The parsed date is stored as six characters: two-digit year,
                                    // two-digit month and two-digit day, with the time discarded.
                                    lcValorDevolver = parsedDate.ToString("yyMMdd");
                                }
                            }

                            // This call passes false as the fourth argument and omits pnPosRow, so
                            // SetValue runs with its default position.
                            SetValue(drw, pcNombreColumna, lcValorDevolver, false);
                            continue;
                        }

                        if (pcNombreTabla == "RESTA")
                        {
                            // RESTA applies the same Decimal or String type check as SUMA, with
                            // the same message layout.
                            if (lcTipoDatoColumnaFormula != String.Empty && lcTipoDatoColumnaFormula != "Decimal" && lcTipoDatoColumnaFormula != "String")
                            {
                                pcMessage = String.Format("{0} {1} \r\n {2} {3} \r\n {4}",
                                                                                pcNombreColumna,
                                                                                pcdsFormulaColumna,
                                                                                pGARRERIAMain.ResourceManager.GetString(GARRERIABase.GARRERIAResourceKeys.msgMiroRiaFormulaColumnFormula),
                                                                                lcValorFijo,
                                                                                lcTipoDatoColumnaFormula);
                                return false;
                            }

                            if (lcTipoDatoColumnaFormula != String.Empty)
                            {
                                lcValorDevolver = drw[lcValorFijo];
                            }
                            else
                            {
                                lcValorDevolver = lcUltimoValorFijo;
                            }

                            // Null, DBNull and empty values become 0 here, exactly as in SUMA.
                            if (lcValorDevolver == null || lcValorDevolver.ToString() == String.Empty)
                            {
                                lcValorDevolver = 0;
                            }
                            else
                            {
                                DateTime parsedDate = DateTime.Now;
                                // This is the same culture-dependent date parse as in SUMA. The
                                // value is written only after it succeeds.
                                if (!DateTime.TryParse(lcValorDevolver.ToString(), out parsedDate))
                                {
                                    pcMessage = String.Format("{0} {1} \r\n {2} {3}",
                                                                                    pcNombreColumna,
                                                                                    pcdsFormulaColumna,
                                                                                    pGARRERIAMain.ResourceManager.GetString(GARRERIABase.GARRERIAResourceKeys.msgMiroRiaFormulaColumnFormula),
                                                                                    lcValorDevolver.ToString());
                                    return false;
                                }
                                else
                                {
                                    // Like SUMA, RESTA writes the date as a yyMMdd string, so both
                                    // produce the same output for the same input.
                                    lcValorDevolver = parsedDate.ToString("yyMMdd");
                                }
                            }

                            SetValue(drw, pcNombreColumna, lcValorDevolver, false);
                            continue;
                        }

                        if (pcNombreTabla == "FORMATO")
                        {
                            // FORMATO repeats the Decimal or String source-type check used by SUMA
                            // and RESTA.
                            if (lcTipoDatoColumnaFormula != String.Empty && lcTipoDatoColumnaFormula != "Decimal" && lcTipoDatoColumnaFormula != "String")
                            {
                                pcMessage = String.Format("{0} {1} \r\n {2} {3} \r\n {4}",
                                                                                pcNombreColumna,
                                                                                pcdsFormulaColumna,
                                                                                pGARRERIAMain.ResourceManager.GetString(GARRERIABase.GARRERIAResourceKeys.msgMiroRiaFormulaColumnFormula),
                                                                                lcValorFijo,
                                                                                lcTipoDatoColumnaFormula);
                                return false;
                            }

                            if (lcTipoDatoColumnaFormula != String.Empty)
                            {
                                lcValorDevolver = drw[lcValorFijo];
                            }
                            else
                            {
                                lcValorDevolver = lcUltimoValorFijo;
                            }

                            // A missing or empty value becomes 0 before any parsing happens.
                            if (lcValorDevolver == null || lcValorDevolver.ToString() == String.Empty)
                            {
                                lcValorDevolver = 0;
                            }
                            else
                            {
                                DateTime parsedDate = DateTime.Now;
                                if (!DateTime.TryParse(lcValorDevolver.ToString(), out parsedDate))
                                {
                                    pcMessage = String.Format("{0} {1} \r\n {2} {3}",
                                                                                    pcNombreColumna,
                                                                                    pcdsFormulaColumna,
                                                                                    pGARRERIAMain.ResourceManager.GetString(GARRERIABase.GARRERIAResourceKeys.msgMiroRiaFormulaColumnFormula),
                                                                                    lcValorDevolver.ToString());
                                    return false;
                                }
                                else
                                {
                                    // The successful parse is reduced to yyMMdd, just as in the
                                    // other two date branches.
                                    lcValorDevolver = parsedDate.ToString("yyMMdd");
                                }
                            }

                            // FORMATO is the last branch, so it needs no continue, and its rows
                            // are written with the default position.
                            SetValue(drw, pcNombreColumna, lcValorDevolver, false);
                        }
                    }
                }
                // This point is reached only when no row hit a validation failure. pcMessage is
                // left untouched on success.
                return true;
            }
            catch (Exception ex)
            {

                // Exceptions from lookups, conversions or SetValue are passed on to the caller
                // rather than turned into a false return.
                throw ex;
            }


        }

        #endregion
    }
}
