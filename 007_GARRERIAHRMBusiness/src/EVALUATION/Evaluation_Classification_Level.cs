/*
 * Defines five fixed classification level codes and turns them into localized choice lists. Both
 * methods pair each code, in order A to E, with a label from the main object's resource manager,
 * looked up under "Evaluation_Resource." plus the code, with the code itself passed as the second
 * argument. One method returns combo box items and the other a keyed DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Evaluation_Classification_Level
    {
        public Evaluation_Classification_Level()
        {
        }
        /// <summary>
        /// Each code string is both the value stored for a choice and the suffix of its resource
        /// key.
        /// </summary>
        public static string LEVEL_A = "LEVEL_A";
        public static string LEVEL_B = "LEVEL_B";
        public static string LEVEL_C = "LEVEL_C";
        public static string LEVEL_D = "LEVEL_D";
        public static string LEVEL_E = "LEVEL_E";

        /// <summary>
        /// Builds a new list and repeats the label lookups on every call, so labels reflect the
        /// resource manager at call time. garreRiaMain is dereferenced for each item, so it must
        /// not be null.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetListClassification_Level(Base.Systems.GARRERIAMain garreRiaMain)
        {
            return new List<Base.Classes.ItemCombobox>(){
                 new Base.Classes.ItemCombobox(Evaluation_Classification_Level.LEVEL_A, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_A",Evaluation_Classification_Level.LEVEL_A)),
                 new Base.Classes.ItemCombobox(Evaluation_Classification_Level.LEVEL_B, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_B",Evaluation_Classification_Level.LEVEL_B)),
                 new Base.Classes.ItemCombobox(Evaluation_Classification_Level.LEVEL_C, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_C",Evaluation_Classification_Level.LEVEL_C)),
                 new Base.Classes.ItemCombobox(Evaluation_Classification_Level.LEVEL_D, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_D",Evaluation_Classification_Level.LEVEL_D)),
                 new Base.Classes.ItemCombobox(Evaluation_Classification_Level.LEVEL_E, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_E",Evaluation_Classification_Level.LEVEL_E)),
            };
        }

        /// <summary>
        /// Produces a table named TALENT whose level column holds the code and whose levelName
        /// column holds the localized label, one row per level.
        /// </summary>
        public static DataTable getClassificationLevel(Base.Systems.GARRERIAMain garreRiaMain)
        {
            DataTable TALENT = new DataTable();

            TALENT.TableName = "TALENT";

            DataColumn levelField = TALENT.Columns.Add("level", typeof(String));
            DataColumn levelLabel = TALENT.Columns.Add("levelName", typeof(String));


            DataRowCollection rowCollect = TALENT.Rows;

            DataRow row1 = rowCollect.Add(new object[]
            {
            LEVEL_A, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_A", Evaluation_Classification_Level.LEVEL_A)
            });

            DataRow row2 = rowCollect.Add(new object[]
            {
            LEVEL_B, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_B", Evaluation_Classification_Level.LEVEL_B)
            });

            DataRow row3 = rowCollect.Add(new object[]
            {
            LEVEL_C, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_C", Evaluation_Classification_Level.LEVEL_C)
            });
            DataRow row4 = rowCollect.Add(new object[]
            {
            LEVEL_D, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_D", Evaluation_Classification_Level.LEVEL_D)
            });

            DataRow row5 = rowCollect.Add(new object[]
            {
              LEVEL_E, garreRiaMain.ResourceManager.GetLocalizedText("Evaluation_Resource.LEVEL_E", Evaluation_Classification_Level.LEVEL_E)
            });

            // Marks the five added rows as unchanged, so GetChanges on the returned table reports
            // nothing until a caller edits it.
            TALENT.AcceptChanges();

            // The five codes are distinct, so the key is accepted. Callers can use
            // Rows.Find("LEVEL_C") to reach that row's label, and adding another row with an
            // existing level throws ConstraintException.
            TALENT.PrimaryKey = new DataColumn[] { TALENT.Columns["level"] };
            return TALENT;
        }
    }
}
