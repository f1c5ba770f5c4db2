using System;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Adds one employee record for each usable row of importTable and saves them all in a
        /// single UpdateData call at the end. message is passed by ref and only ever grows: every
        /// identity-number clash appends a line, and any text the caller passed in stays at the
        /// front. Rows that are skipped, or that clash, add nothing to the register.
        /// </summary>
        private void ImportEmployeeRows(DataTable importTable, ref string message)
        {
            // DBNull.Value is how a DataTable marks an empty cell. Testing only for null would let
            // DBNull through, and ToString would then give an empty string.
            bool HasValue(object value) => value != null && value != DBNull.Value;

            var sql = Resources.StringTable.Get(1751856);
            // Reads the current register once, before the loop. Codes added by other users while
            // the import runs are not seen here.
            var command = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
            var existingTable = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataTable(command, Resources.StringTable.Get(8084));
            var existingKey = Resources.DataColumnArrayFactory.Create(Resources.IntConstants.Get(692380));
            existingKey[Resources.IntConstants.Get(692384)] = existingTable.Columns[Resources.StringTable.Get(4996)];
            // Setting the key makes Rows.Find on existingTable look up by employee code.
            existingTable.PrimaryKey = existingKey;

            var employees = new GARRERIA.HRMBusiness.HR.Hr_Employee_Infor(base.GARRERIAMain, Resources.IntConstants.Get(692388) != 0, Resources.IntConstants.Get(692392) != 0);
            var employeeTable = ((GARRERIA.Base.Classes.ObjectBase)employees).DataTable;
            var employeeKey = Resources.DataColumnArrayFactory.Create(Resources.IntConstants.Get(692396));
            employeeKey[Resources.IntConstants.Get(692400)] = employeeTable.Columns[Resources.StringTable.Get(4996)];
            // The same key on the table of new records lets rows added earlier in this loop be
            // found by code.
            employeeTable.PrimaryKey = employeeKey;

            foreach (DataRow source in importTable.Rows)
            {
                // Rows in one particular RowState are ignored. The value is compared as an int
                // against a stored constant rather than against a DataRowState member.
                if ((int)source.RowState == Resources.IntConstants.Get(692404))
                {
                    continue;
                }
                // The code column is read without a Columns.Contains check. An upload without it
                // makes the DataRow indexer throw, and the whole import stops before anything is
                // saved.
                string code = source[Resources.StringTable.Get(4996)].ToString().Trim();
                // Rows.Find needs a primary key on the table. Both lookups rely on the code column
                // having been set as the key above. Matching is on the trimmed code, so a code
                // with surrounding spaces still matches the stored one.
                DataRow existing = existingTable.Rows.Find(code);
                // Checking the rows already added in this batch stops a code that appears twice in
                // the upload from being added twice. The first occurrence wins and later ones are
                // skipped without a message.
                DataRow pending = employeeTable.Rows.Find(code);
                // A code that is already registered, or already added in this run, is skipped
                // silently. Only identity-number clashes are reported in message.
                if (existing != null || pending != null)
                {
                    continue;
                }

                DataRow duplicate = Resources.DataRowHolder.CurrentRow;
                string identityColumn = Resources.StringTable.Get(25718);
                // The identity check runs only when the cell text is non-empty. When
                // Check_IDENTITY_NO_Of_Employee reports a clash, duplicate is replaced by the
                // other employee's row. That row supplies the code, name and identity number
                // written into message.
                if (Resources.StringComparer2.NotEqual(source[identityColumn].ToString(), string.Empty)
                    && employees.Check_IDENTITY_NO_Of_Employee(source[identityColumn].ToString().Trim(), out duplicate))
                {
                    string[] parts = Resources.StringArrayFactory.CreateStringArray(Resources.IntConstants.Get(692408));
                    parts[Resources.IntConstants.Get(692412)] = message;
                    parts[Resources.IntConstants.Get(692416)] = duplicate[Resources.StringTable.Get(4996)].ToString();
                    parts[Resources.IntConstants.Get(692420)] = Resources.StringTable.Get(26727);
                    parts[Resources.IntConstants.Get(692424)] = duplicate[Resources.StringTable.Get(1110)].ToString();
                    parts[Resources.IntConstants.Get(692428)] = Resources.StringTable.Get(26727);
                    parts[Resources.IntConstants.Get(692432)] = duplicate[Resources.StringTable.Get(25718)].ToString();
                    parts[Resources.IntConstants.Get(692436)] = Resources.StringTable.Get(1751917);
                    // The new line is built from message followed by the clashing row's fields and
                    // separators. Reassigning to message is what carries the text back to the
                    // caller through ref.
                    message = Resources.StringConcatenator.Concatenate(parts);
                    // A clashing row is never added. The import of the remaining rows continues.
                    continue;
                }

                // AddNew puts the row into employeeTable straight away. That is why the pending
                // lookup above sees it on the next iteration.
                var newRow = ((GARRERIA.Base.Classes.ObjectBase)employees).AddNew();
                newRow[Resources.StringTable.Get(612740)] = Resources.StringTable.Get(1751938);

                string column = Resources.StringTable.Get(612767);
                // Optional columns are guarded with Columns.Contains, so uploads can leave them
                // out. Code, name, identity number, gender and the date at 315 are read without
                // the check and must be present.
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length > Resources.IntConstants.Get(692440))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(4996);
                if (HasValue(source[column]))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(1110);
                if (HasValue(source[column]))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(300911);
                if (importTable.Columns.Contains(column) && HasValue(source[column]))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(1271);
                // A date is written only when TryParseDate succeeds with the given separator
                // character. Unparseable or empty text leaves the column at its default instead of
                // failing the row.
                if (importTable.Columns.Contains(column)
                    && TryParseDate(source[column].ToString(), (char)Resources.IntConstants.Get(692444), out parsedDate))
                {
                    newRow[column] = parsedDate;
                }

                column = Resources.StringTable.Get(3724);
                string genderText = source[column].ToString().Trim();
                // Any of the three accepted texts maps to one stored gender value, and everything
                // else maps to the other. An empty or unrecognised cell therefore never stays
                // blank. Gender is always set.
                if ((source[column] != null
                        && (Resources.StringComparer.AreEqual(genderText, Resources.StringTable.Get(1751955))
                            || Resources.StringComparer.AreEqual(genderText, Resources.StringTable.Get(1751962))))
                    || Resources.StringComparer.AreEqual(genderText, Resources.StringTable.Get(1012661)))
                {
                    newRow[column] = Resources.StringTable.Get(236101);
                }
                else
                {
                    newRow[column] = Resources.StringTable.Get(275533);
                }

                string fallbackColumn = Resources.StringTable.Get(1751969);

                bool copied = false;
                column = Resources.StringTable.Get(49032);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692448))
                {
                    newRow[column] = source[column].ToString();
                    copied = true;
                }
                // Fallback for the column above. If the primary source was absent, empty or too
                // short, the same target column is filled from the shared fallback source column.
                // The fallback is used only when nothing was copied, so a valid primary value
                // always wins.
                if (!copied && importTable.Columns.Contains(fallbackColumn) && source[fallbackColumn] != null
                    && source[fallbackColumn].ToString().Trim().Length >= Resources.IntConstants.Get(692452))
                {
                    newRow[column] = source[fallbackColumn].ToString();
                }

                // copied must be reset here. Otherwise a success on the previous column would
                // block the fallback for this one.
                copied = false;
                column = Resources.StringTable.Get(28117);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692456))
                {
                    newRow[column] = source[column].ToString();
                    copied = true;
                }
                if (!copied && importTable.Columns.Contains(fallbackColumn) && source[fallbackColumn] != null
                    && source[fallbackColumn].ToString().Trim().Length >= Resources.IntConstants.Get(692460))
                {
                    newRow[column] = source[fallbackColumn].ToString();
                }

                // Identity number is copied only when its trimmed length reaches the stored
                // minimum. Shorter values leave the column empty, even though the clash check
                // above already ran on them.
                column = Resources.StringTable.Get(25718);
                if (HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692464))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(25780);
                if (importTable.Columns.Contains(column) && HasValue(source[column]))
                {
                    // A fixed substring is removed from this value before storing, and the
                    // remainder is kept untrimmed.
                    newRow[column] = source[column].ToString().Replace(Resources.StringTable.Get(4915), "");
                }

                column = Resources.StringTable.Get(25741);
                if (importTable.Columns.Contains(column)
                    && TryParseDate(source[column].ToString(), (char)Resources.IntConstants.Get(692468), out parsedDate))
                {
                    newRow[column] = parsedDate;
                }

                column = Resources.StringTable.Get(25821);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692472))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(49078);
                if (importTable.Columns.Contains(column) && HasValue(source[column]))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(49918);
                if (importTable.Columns.Contains(column)
                    && TryParseDate(source[column].ToString(), (char)Resources.IntConstants.Get(692476), out parsedDate))
                {
                    newRow[column] = parsedDate;
                }

                column = Resources.StringTable.Get(50049);
                if (importTable.Columns.Contains(column)
                    && TryParseDate(source[column].ToString(), (char)Resources.IntConstants.Get(692480), out parsedDate))
                {
                    newRow[column] = parsedDate;
                }

                column = Resources.StringTable.Get(49119);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692484))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(49148);
                if (importTable.Columns.Contains(column) && HasValue(source[column]))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(50172);
                if (importTable.Columns.Contains(column)
                    && TryParseDate(source[column].ToString(), (char)Resources.IntConstants.Get(692488), out parsedDate))
                {
                    newRow[column] = parsedDate;
                }

                column = Resources.StringTable.Get(49195);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692492))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(49226);
                if (importTable.Columns.Contains(column) && HasValue(source[column]))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(49245);
                if (importTable.Columns.Contains(column) && HasValue(source[column]))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(364106);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692496))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(612664);
                if (importTable.Columns.Contains(column) && HasValue(source[column]))
                {
                    newRow[column] = source[column].ToString();
                }

                column = Resources.StringTable.Get(612621);
                if (importTable.Columns.Contains(column)
                    && TryParseDate(source[column].ToString(), (char)Resources.IntConstants.Get(692500), out parsedDate))
                {
                    newRow[column] = parsedDate;
                }

                // From here on, text columns are stored trimmed. The columns above store the
                // untrimmed text even though the length test uses the trimmed length.
                column = Resources.StringTable.Get(45140);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692504))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(49394);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692508))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(49373);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692512))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(49417);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692516))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(49438);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692520))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(49459);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692524))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(49484);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692528))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(49513);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692532))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(49534);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692536))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(49551);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692540))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(26092);
                // This date column has no Columns.Contains guard, so the upload must include it
                // even though a failed parse is tolerated.
                if (TryParseDate(source[column].ToString(), (char)Resources.IntConstants.Get(692544), out parsedDate))
                {
                    newRow[column] = parsedDate;
                }

                column = Resources.StringTable.Get(181383);
                if (importTable.Columns.Contains(column)
                    && TryParseDate(source[column].ToString(), (char)Resources.IntConstants.Get(692548), out parsedDate))
                {
                    newRow[column] = parsedDate;
                }

                column = Resources.StringTable.Get(181414);
                if (importTable.Columns.Contains(column)
                    && TryParseDate(source[column].ToString(), (char)Resources.IntConstants.Get(692552), out parsedDate))
                {
                    newRow[column] = parsedDate;
                }

                column = Resources.StringTable.Get(612798);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692556))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(612827);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692560))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(612864);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692564))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(286631);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692568))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(422047);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692572))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(422086);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692576))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                column = Resources.StringTable.Get(25636);
                if (importTable.Columns.Contains(column) && HasValue(source[column])
                    && source[column].ToString().Trim().Length >= Resources.IntConstants.Get(692580))
                {
                    newRow[column] = source[column].ToString().Trim();
                }

                // The contract type always ends up with a value. The import value is used when the
                // column exists and the cell is not null or DBNull. Otherwise the business-layer
                // default is used. An empty-string cell still counts as a value here and is stored
                // as empty.
                column = Resources.StringTable.Get(25989);
                if (importTable.Columns.Contains(column) && HasValue(source[column]))
                {
                    newRow[column] = source[column].ToString().Trim();
                }
                else
                {
                    newRow[column] = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Contract_Default(base.GARRERIAMain);
                }
            }

            // The business-rule check is switched for the bulk save and switched back afterwards,
            // so later edits through the same object follow the normal setting. The two constants
            // decide which state is used during and after the save.
            employees.check_businessRule = Resources.IntConstants.Get(692584) != 0;
            ((GARRERIA.Base.Classes.ObjectBase)employees).UpdateData();
            employees.check_businessRule = Resources.IntConstants.Get(692588) != 0;
        }
    }
}
