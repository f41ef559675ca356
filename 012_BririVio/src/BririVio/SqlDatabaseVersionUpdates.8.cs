/*
 * Applies one batch of scheduled database upgrades as static members of the partial
 * SqlDatabaseVersionUpdates class, with each DoUpdate method making one schema or data change and
 * returning whether all of its steps succeeded. Each step goes to ExecuteChange as four parts: a
 * base table name, a TableType that picks a static, yearly or system table, a leading SQL phrase,
 * and a trailing clause written to follow the table name. Within a method, the steps run in order
 * behind a shared RtnBool flag, so the first failing step stops the rest and its false result is
 * returned. The methods read shared class state: gYearToApply gates some changes by year,
 * gMyConnection feeds the year and license lookups, and gBuildingsList supplies a row count.
 * Several state-specific updates first look up the license state through Lic_Specs_thread_safe,
 * and when the state does not match they change nothing and return true.
 */
using System;
using System.Data;
using System.Runtime.ConstrainedExecution;
using MySql.Data.MySqlClient;
using FileHelpers;

using BririVio; // this piece of the global SqlDatabaseVersionUpdates stood in namespace BririVio
    /// <summary>
    /// Methods to automatically update the database on any scheduled database upgrade dates
    /// </summary>
    public partial class SqlDatabaseVersionUpdates
    {



        #region Updates

        // Updates for October Feature Release October 2025 To build 26.07.0

        private static bool DoUpdate_260701_3()
        {
            // Copies the à la carte definitions with AlaCarteID 0 through 19 into new rows
            // numbered 40 through 59, using one INSERT ... SELECT for each pair of PriceGroupID
            // 0–12 and MealTimeID 0–1, which is 26 statements in all. RtnBool starts true so the
            // first statement runs, and each later statement runs only while every earlier one
            // returned true.
            bool RtnBool = true;

            // Every step reuses update and Values and overwrites both before calling
            // ExecuteChange, so no text carries over from one statement to the next.
            string update = "";
            string Values = "";

            int UpdateCount = gBuildingsList.Rows.Count;
            // LoopYear stays 0 and is passed, along with gYearToApply and the yearly table type,
            // to GetTableNameBasedOnType to get the actual yearly table name. That resolved name
            // is written into the FROM clause of every SELECT below, while the INSERT target goes
            // to ExecuteChange by its base name and type.
            Int16 LoopYear = 0;

            //Modification MealPrices_AlaCarteDefs
            string MealPrices_AlaCarteDefsTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), gYearToApply, LoopYear);


            if (RtnBool == true)
            {
                // Worked example: a source row with PriceGroupID 0, MealTimeID 0 and AlaCarteID 7
                // produces a new row 0, 0, 47 with ItemName NULL, StuCost 0, the fixed update user
                // and the current time. The offset of 40 keeps the new IDs (40–59) outside the
                // copied range 0–19.
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 0  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                // The source and target are the same table, which MySQL accepts for INSERT ...
                // SELECT. Because the filter takes only IDs 0–19, the rows being inserted (40–59)
                // never match the statement's own WHERE clause.
                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            // This is the same copy for MealTimeID 1 of price group 0. The blocks differ only in
            // the two filter values, so each group is copied as two separate statements, one per
            // meal time.
            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 0  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            // If a group has no rows with IDs 0–19 for this meal time, the SELECT returns nothing
            // and no rows are inserted for that pair.
            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 1  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }
            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 1  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }


            // Groups run in ascending order from 0 to 12. Each statement executes on its own and
            // this method issues no rollback, so a failure in group 2 leaves groups 0 and 1
            // already copied.
            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 2  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 2  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 3  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }
            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 3  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }
            // Price groups 4 onward follow the same two-statement pattern. Adding a group means
            // adding another pair of blocks with its PriceGroupID in both filters.
            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 4  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 4  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 5  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 5  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 6  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 6  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 7  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 7  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 8  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 8  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 9  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 9  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 10  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 10  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 11  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 11  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            // Group 12 is the last group copied. Rows for any higher PriceGroupID in the table are
            // not copied by this method.
            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 12  and MealTimeID = 0  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                Values = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate) select PriceGroupID, MealTimeID, alacarteID + 40, NULL, 0, 'JMCADMIN', NOW() FROM " + MealPrices_AlaCarteDefsTableName + " where PriceGroupID = 12  and MealTimeID = 1  and AlaCarteID between 0 and 19;";

                RtnBool = ExecuteChange("MealPrices_AlaCarteDefs", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            // True only if all 26 statements reported success. Otherwise it is the false from the
            // first failing statement, and the remaining groups are skipped.
            return RtnBool;
        }

        private static bool DoUpdate_260702_1()
        {
            // Adds a text column to the static grading-term crosswalk and fills it from
            // ZENRETIXTermCode. The ALTER has to come first because the UPDATE writes the column
            // it creates.
            bool RtnBool = true;
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "ALTER TABLE ";
                // varchar(20) exactly fits the longest mapped value, 'First Summer Session', which
                // has 20 characters. A longer label added to the CASE below would need a wider
                // column.
                Values = "  ADD COLUMN `RalvoBexGradingPeriodDescriptorCode_WI_alt` varchar(20) DEFAULT NULL;";
                RtnBool = ExecuteChange("static_GradingTermCrosswalk", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            if (RtnBool == true)
            {
                // There is no WHERE clause, so every row is rewritten. Codes '1' to '17' and '35'
                // get a label, and '1' and '17' both map to 'End of Year'. Any other code,
                // including NULL, falls through to ELSE and gets an empty string rather than NULL;
                // for example, '4' becomes 'First Nine Weeks'.
                update = "UPDATE ";
                Values = " SET RalvoBexGradingPeriodDescriptorCode_WI_alt = (CASE " +
                    " WHEN ZENRETIXTermCode = '1' THEN 'End of Year' " +
                    " WHEN ZENRETIXTermCode = '2' THEN 'First Semester' " +
                    " WHEN ZENRETIXTermCode = '3' THEN 'Second Semester' " +
                    " WHEN ZENRETIXTermCode = '4' THEN 'First Nine Weeks' " +
                    " WHEN ZENRETIXTermCode = '5' THEN 'Second Nine Weeks' " +
                    " WHEN ZENRETIXTermCode = '6' THEN 'Third Nine Weeks' " +
                    " WHEN ZENRETIXTermCode = '7' THEN 'Fourth Nine Weeks' " +
                    " WHEN ZENRETIXTermCode = '8' THEN 'First Trimester' " +
                    " WHEN ZENRETIXTermCode = '9' THEN 'Second Trimester' " +
                    " WHEN ZENRETIXTermCode = '10' THEN 'Third Trimester' " +
                    " WHEN ZENRETIXTermCode = '11' THEN 'First Six Weeks' " +
                    " WHEN ZENRETIXTermCode = '12' THEN 'Second Six Weeks' " +
                    " WHEN ZENRETIXTermCode = '13' THEN 'Third Six Weeks' " +
                    " WHEN ZENRETIXTermCode = '14' THEN 'Fourth Six Weeks' " +
                    " WHEN ZENRETIXTermCode = '15' THEN 'Fifth Six Weeks' " +
                    " WHEN ZENRETIXTermCode = '16' THEN 'Sixth Six Weeks' " +
                    " WHEN ZENRETIXTermCode = '17' THEN 'End of Year' " +
                    " WHEN ZENRETIXTermCode = '35' THEN 'First Summer Session' ELSE '' END);";
                // Runs only if the ALTER step returned true. If that step reported failure, this
                // UPDATE is skipped and the method returns false.
                RtnBool = ExecuteChange("static_GradingTermCrosswalk", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            return RtnBool;
        }

        private static bool DoUpdate_260702_2()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                // MODIFY COLUMN replaces the whole column definition, so the type, NOT NULL and
                // DEFAULT '0' given here become the column's full definition. Any attribute left
                // out of this text is dropped from the column.
                update = "ALTER TABLE ";
                Values = " MODIFY COLUMN `PrimaryNightTimeResidence` varchar(20) NOT NULL DEFAULT '0';";
                RtnBool = ExecuteChange("ProgramHistory", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            return RtnBool;
        }

        private static bool DoUpdate_260702_3()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "ALTER TABLE ";
                // Redefines the column as varchar(30), nullable with a NULL default. As with any
                // MODIFY, attributes not restated here are not kept.
                Values = " MODIFY COLUMN `EvaluationDelayReasonDescriptor` varchar(30) DEFAULT NULL;";
                RtnBool = ExecuteChange("SpecialEdHistory", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            return RtnBool;
        }

        private static bool DoUpdate_260702_4()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "ALTER TABLE ";
                // The longest label in the mapping below is 'Second Trimester' at 16 characters,
                // which fits within varchar(20).
                Values = "  ADD COLUMN `RalvoBexTermDescriptor_WI_alt` varchar(20) DEFAULT NULL;";
                RtnBool = ExecuteChange("static_GradingTermCrosswalk", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            if (RtnBool == true)
            {
                // As in the grading-period mapping, codes '1' and '17' share a label, here
                // 'Annual'. Codes 4–7 become quarters, 11–16 become blocks and '35' becomes
                // 'Summer'. Every row is updated, and unlisted codes get an empty string.
                update = "UPDATE ";
                Values = " SET RalvoBexTermDescriptor_WI_alt = (CASE " +
                    " WHEN ZENRETIXTermCode = '1' THEN 'Annual' " +
                    " WHEN ZENRETIXTermCode = '2' THEN 'Fall Semester' " +
                    " WHEN ZENRETIXTermCode = '3' THEN 'Spring Semester' " +
                    " WHEN ZENRETIXTermCode = '4' THEN 'First Quarter' " +
                    " WHEN ZENRETIXTermCode = '5' THEN 'Second Quarter' " +
                    " WHEN ZENRETIXTermCode = '6' THEN 'Third Quarter' " +
                    " WHEN ZENRETIXTermCode = '7' THEN 'Fourth Quarter' " +
                    " WHEN ZENRETIXTermCode = '8' THEN 'First Trimester' " +
                    " WHEN ZENRETIXTermCode = '9' THEN 'Second Trimester' " +
                    " WHEN ZENRETIXTermCode = '10' THEN 'Third Trimester' " +
                    " WHEN ZENRETIXTermCode = '11' THEN 'First Block' " +
                    " WHEN ZENRETIXTermCode = '12' THEN 'Second Block' " +
                    " WHEN ZENRETIXTermCode = '13' THEN 'Third Block' " +
                    " WHEN ZENRETIXTermCode = '14' THEN 'Fourth Block' " +
                    " WHEN ZENRETIXTermCode = '15' THEN 'Fifth Block' " +
                    " WHEN ZENRETIXTermCode = '16' THEN 'Sixth Block' " +
                    " WHEN ZENRETIXTermCode = '17' THEN 'Annual' " +
                    " WHEN ZENRETIXTermCode = '35' THEN 'Summer' ELSE '' END);";
                RtnBool = ExecuteChange("static_GradingTermCrosswalk", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            return RtnBool;
        }

        private static bool DoUpdate_260702_5()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";
            if (RtnBool == true)
            {
                update = "ALTER TABLE ";
                // The longest label below, 'Technology-based instruction in classroom', has 41
                // characters, so it fits within varchar(50).
                Values = "  ADD COLUMN `MediumDescriptor_fullText` varchar(50) DEFAULT NULL;";
                RtnBool = ExecuteChange("static_CourseSectionInstructionMediumCodes_WI", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            if (RtnBool == true)
            {
                update = "UPDATE ";
                // Unlike the quoted term codes above, MediumCode is compared with numeric
                // literals. Code 0 maps to 'NS' and 14 to 'BLD', and any value outside 0–14
                // becomes an empty string.
                Values = " SET MediumDescriptor_fullText = (CASE " +
                    " WHEN MediumCode = 0 THEN 'NS' " +
                    " WHEN MediumCode = 1 THEN 'Center-based instruction' " +
                    " WHEN MediumCode = 2 THEN 'Correspondence instruction' " +
                    " WHEN MediumCode = 3 THEN 'DIstance Learning (other than online)' " +
                    " WHEN MediumCode = 4 THEN 'Face-to-face instruction' " +
                    " WHEN MediumCode = 5 THEN 'Independent study' " +
                    " WHEN MediumCode = 6 THEN 'Internship' " +
                    " WHEN MediumCode = 7 THEN 'Other' " +
                    " WHEN MediumCode = 8 THEN 'Other technology-based instruction' " +
                    " WHEN MediumCode = 9 THEN 'Technology-based instruction in classroom' " +
                    " WHEN MediumCode = 10 THEN 'Telepresence/video conference' " +
                    " WHEN MediumCode = 11 THEN 'Televised' " +
                    " WHEN MediumCode = 12 THEN 'Videotaped/prerecorded video' " +
                    " WHEN MediumCode = 13 THEN 'Virtual/On-line Distance learning' " +
                    " WHEN MediumCode = 14 THEN 'BLD' ELSE '' END);";
                RtnBool = ExecuteChange("static_CourseSectionInstructionMediumCodes_WI", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            return RtnBool;
        }
        
        private static bool DoUpdate_260702_7()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "UPDATE ";
                // Touches only rows whose VisaCode is 'M1'; if no such row exists, no description
                // changes.
                Values = " SET VisaDescription = 'M1 - Foreign Student vocational/non-academic Visa' WHERE VisaCode = 'M1';";
                RtnBool = ExecuteChange("static_visas", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            return RtnBool;
        }

        private static bool DoUpdate_260702_10()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "UPDATE ";
                // Sets the end year to 2025 for the three program codes '1099', '1100' and '1101'
                // in the section-programs table. DoUpdate_260702_11 applies the same year to the
                // same three codes in the career-education program table, where the key column is
                // ProgramID.
                Values = " SET EndYearAsOfFall = 2025 WHERE ProgramCode IN ('1099','1100','1101');";
                RtnBool = ExecuteChange("static_studentSectionPrograms_WI", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            return RtnBool;
        }

        private static bool DoUpdate_260702_11()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "UPDATE ";
                // The update does not check the current value, so a program that already has a
                // different end year is overwritten with 2025. DoUpdate_260707_1, by contrast,
                // fills only NULL end years.
                Values = " SET EndYearAsOfFall = 2025 WHERE ProgramID IN ('1099','1100','1101');";
                RtnBool = ExecuteChange("static_programs_cte_careerEducationProgram_ralvobex_wi", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            return RtnBool;
        }

        private static bool DoUpdate_260707_1()
        {
            bool RtnBool = true;

            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "UPDATE ";
                // The IS NULL test leaves any row that already has an end year untouched. Only
                // open-ended 'CTE' and 'WBL' rows get 2025, and running the update again changes
                // nothing.
                Values = " SET EndYearAsOfFall = 2025 WHERE ProgramCode IN ('CTE','WBL') AND EndYearAsOfFall IS NULL;";
                RtnBool = ExecuteChange("static_programs_ralvobex", Convert.ToInt16(TableType.StaticTable), update, Values);
            }

            return RtnBool;
        }

        private static bool DoUpdate_260707_2()
        {
            bool RtnBool = true;

            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                // CREATE TABLE IF NOT EXISTS makes this step a no-op when the yearly table already
                // exists, even if its columns differ from the definition here. DoUpdate_260723_1
                // later drops this table and creates student_health_forms in its place.
                update = "CREATE TABLE IF NOT EXISTS ";
                // AutoSequenceID is the auto-increment primary key and StuRefNum defaults to 0.
                // OriginalEntryDate and UpdateDate are NOT NULL with no default, so inserts are
                // expected to supply both.
                Values = " ( `AutoSequenceID` int NOT NULL AUTO_INCREMENT, `StuRefNum` bigint NOT NULL DEFAULT '0', `EnteredBy` varchar(33) DEFAULT NULL, `DeletedBy` varchar(33) DEFAULT NULL, `DateEntered` datetime NOT NULL DEFAULT '0000-00-00 00:00:00', `DateDeleted` datetime DEFAULT NULL, `Narrative` text, `IsSharedWithTeachers` tinyint(1) NOT NULL DEFAULT '0', `IsBeenDeleted` tinyint(1) NOT NULL DEFAULT '0', `OriginalEntryDate` datetime NOT NULL, `UpdateDate` datetime NOT NULL, `HealthPlanConnectedTo` smallint DEFAULT '0', `IsActive` tinyint(1) NOT NULL DEFAULT '1', PRIMARY KEY(`AutoSequenceID`) ) ENGINE = InnoDB DEFAULT CHARSET = latin1;";
                RtnBool = ExecuteChange("student_individual_health_plans", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            return RtnBool;
        }

        private static bool DoUpdate_260707_3()
        {
            bool RtnBool = true;

            string update = "";
            string Values = "";

            // The license lookup needs a school year, so the latest year found in the database is
            // used. A result of 0 falls back to 2024 so that the lookup still gets a year.
            Int16 YearBeingEdited = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

            if (YearBeingEdited == 0)
            {
                YearBeingEdited = 2024;
            }

            Int16 UnUsedShortOut = 0;

            // Only element 0 of the returned spec array is consulted below, for its lic_State.
            Lic_Specs_thread_safe.SchoolSpecsData[] Thrsaf_Lic = Lic_Specs_thread_safe.GetNuggetSpecs(YearBeingEdited, out UnUsedShortOut, gMyConnection);

            // Update API Urls for Wisconsin
            if (((Thrsaf_Lic[0].lic_State == "WI")) && (System.Configuration.ConfigurationManager.AppSettings["IsRelease"].ToString().Equals("1")) && ((gYearToApply == 2026)))
            {
                // Update API Endpoint
                if (RtnBool == true)
                {
                    // Reached only when three conditions all hold: the license state is 'WI', the
                    // IsRelease app setting is exactly the string "1", and gYearToApply is 2026.
                    // Otherwise the method returns true without touching Integrations.
                    update = "UPDATE ";
                    // All four URL updates target the same row, selected by VendorName. Each
                    // column is set by its own statement, so a failure partway through leaves the
                    // earlier URLs changed and skips the later ones.
                    Values = " SET ApiUrl = 'https://apps.dpi.wi.gov/RalvoBexWebApiV7/2027/data/v3' WHERE VendorName = 'WI RalvoBex'; ";
                    RtnBool = ExecuteChange("Integrations", Convert.ToInt16(TableType.YearlyTable), update, Values);
                }

                // Update OAuth Endpoint
                if (RtnBool == true)
                {
                    update = "UPDATE ";
                    Values = " SET OauthUrl = 'https://apps.dpi.wi.gov/RalvoBexWebApiV7/2027' WHERE VendorName = 'WI RalvoBex'; ";
                    RtnBool = ExecuteChange("Integrations", Convert.ToInt16(TableType.YearlyTable), update, Values);
                }

                // Update Identity Endpoint
                if (RtnBool == true)
                {
                    update = "UPDATE ";
                    Values = " SET IdentityUrl = 'https://apps.dpi.wi.gov/RalvoBexWebApiV7/2027/Identity/v2' WHERE VendorName = 'WI RalvoBex'; ";
                    RtnBool = ExecuteChange("Integrations", Convert.ToInt16(TableType.YearlyTable), update, Values);
                }

                // Update Immunizations Endpoint
                if (RtnBool == true)
                {
                    update = "UPDATE ";
                    Values = " SET ImmunizationsUrl = 'https://apps.dpi.wi.gov/RalvoBexWebApiV7/2027/Immunizations/v1' WHERE VendorName = 'WI RalvoBex'; ";
                    RtnBool = ExecuteChange("Integrations", Convert.ToInt16(TableType.YearlyTable), update, Values);
                }
            }

            // True both when every URL update succeeded and when the conditions above excluded
            // this database.
            return RtnBool;
        }
        private static bool DoUpdate_260710_1()
        {
            bool RtnBool = true;

            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "UPDATE ";
                // Ends the existing code with StateCode 12 as of 2025, before the new codes that
                // start in 2026 are added. Both steps share RtnBool, so the new codes are inserted
                // only if this end-dating step succeeded.
                Values = " SET EndYearAsOfFall = 2025 WHERE StateCode = 12;";
                RtnBool = ExecuteChange("static_discipline_problem_behavior", Convert.ToInt16(TableType.StaticTable), update, Values);
            }

            // Beginning Wisconsin Discipline Problem Behavior Codes 
            // Update for new codes
            if (RtnBool == true)
            {
                update = "INSERT INTO ";
                // There is no column list, so each tuple must supply every column in table order.
                // Here that is six values, ending with a start year of 2026 and a NULL end year.
                // If the table gains a column, the value count no longer matches and MySQL rejects
                // the statement.
                Values = " VALUES " +
                 " (34, 1034, 'Threat of Violence', 'Written, verbal, electronic or behavioral message that either explicitly or implicitly  expresses an intention to inflict emotional or physical injury, property damage or  assault.', 2026, null), (35, 1035, 'Inappropriate physical contact ', 'Student engages in inappropriate physical contact with another student/adult. (not  physical aggression or fighting) Mark as minor if the behavior is non-serious. ', 2026, null);";
                RtnBool = ExecuteChange("static_discipline_problem_behavior", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            // End Wisconsin Discipline Problem Behavior Codes

            return RtnBool;
        }

        private static bool DoUpdate_260710_2()
        {
            bool RtnBool = true;

            string update = "";
            string Values = "";

            //New decription value required exceeds our current 30 length.  Changing this to 75
            if (RtnBool == true)
            {
                update = "ALTER TABLE ";
                // MODIFY replaces the whole definition, so only VARCHAR(75) NOT NULL is kept. Any
                // default or other attribute the column had and that is not repeated here is not
                // carried over.
                Values = " MODIFY COLUMN codeValue VARCHAR(75) NOT NULL; ";
                RtnBool = ExecuteChange("ralvobex_descriptors", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            return RtnBool;
        }

        private static bool DoUpdate_260713_1()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            //Remove Registration Controls && Registration Processes as they are no longer being used
            if (gYearToApply < 2026)
            {
                // Runs only when gYearToApply is below 2026. For 2026 and later, this method
                // changes nothing and returns true.
                if (RtnBool == true)
                {
                    update = "UPDATE ";
                    // There is no WHERE clause, so both flags are set to 0 on every row of the
                    // system table.
                    Values = " SET IsAllowUseRegistrationControls = 0, IsAllowRegistrationProcessUse = 0;";

                    RtnBool = ExecuteChange("SysInfo_AdminInfo", Convert.ToInt16(TableType.SystemTable), update, Values);
                }
            }
            return RtnBool;
        }

        private static bool DoUpdate_260713_2()
        {
            bool RtnBool = true;

            //Adding IsCharterSchool for Wisconsin Building Level Indicator in Nugget
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "ALTER TABLE ";
                // AFTER `IsPrivateSchool` places the new column next to that column and requires
                // it to already exist in the yearly static_buildings table. The new column is
                // nullable with a default of 0, so existing rows read 0.
                Values = " ADD COLUMN `IsCharterSchool` tinyint(1) DEFAULT 0 AFTER `IsPrivateSchool`;";
                RtnBool = ExecuteChange("static_buildings", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            return RtnBool;
        }
        private static bool DoUpdate_260713_3()
        {
            bool RtnBool = true;

            string update = "";
            string Values = "";

            // Uses the same license lookup as DoUpdate_260707_3, but falls back to 2025 when the
            // database reports year 0.
            Int16 YearBeingEdited = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

            if (YearBeingEdited == 0)
            {
                YearBeingEdited = 2025;
            }

            Int16 UnUsedShortOut = 0;

            Lic_Specs_thread_safe.SchoolSpecsData[] Thrsaf_Lic = Lic_Specs_thread_safe.GetNuggetSpecs(YearBeingEdited, out UnUsedShortOut, gMyConnection);

            // Remove prior year enrollment history import preference for Iowa
            if (((Thrsaf_Lic[0].lic_State == "IA")))
            {
                if (RtnBool == true)
                {
                    // Runs for an 'IA' license whatever gYearToApply is. It deletes only rows
                    // whose key and YearAsOfSpring of 2027 both match; if no row matches, nothing
                    // is removed.
                    update = "DELETE FROM "; 
                    Values = " WHERE PreferenceKey = 'import_enrollment_history_prior_year' AND YearAsOfSpring = 2027;";
                    RtnBool = ExecuteChange("Preferences", Convert.ToInt16(TableType.StaticTable), update, Values);
                }
            }
            return RtnBool;
        }

        private static bool DoUpdate_260715_1()
        {
            bool RtnBool = true;

            string update = "";
            string Values = "";

            // The same fallback applies here: if the database reports year 0, the lookup uses
            // 2025.
            Int16 YearBeingEdited = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);

            if (YearBeingEdited == 0)
            {
                YearBeingEdited = 2025;
            }

            Int16 UnUsedShortOut = 0;

            Lic_Specs_thread_safe.SchoolSpecsData[] Thrsaf_Lic = Lic_Specs_thread_safe.GetNuggetSpecs(YearBeingEdited, out UnUsedShortOut, gMyConnection);

            // Update API Urls for Ralsavio
            if (((Thrsaf_Lic[0].lic_State == "MN")) && ((gYearToApply == 2026)))
            {
                // Update API Endpoint
                if (RtnBool == true)
                {
                    // Applies only when the license state is 'MN' and gYearToApply is 2026; unlike
                    // the Wisconsin URL update, the IsRelease setting is not checked. Only ApiUrl
                    // and OauthUrl are set, so the identity and immunization URLs keep their
                    // current values.
                    update = "UPDATE ";
                    Values = " SET ApiUrl = 'https://api.education.mn.gov/edfiapi/data/v3/2027' WHERE VendorName = 'WI RalvoBex'; ";
                    RtnBool = ExecuteChange("Integrations", Convert.ToInt16(TableType.YearlyTable), update, Values);
                }

                // Update OAuth Endpoint
                if (RtnBool == true)
                {
                    update = "UPDATE ";
                    Values = " SET OauthUrl = 'https://api.education.mn.gov/edfiapi' WHERE VendorName = 'WI RalvoBex'; ";
                    RtnBool = ExecuteChange("Integrations", Convert.ToInt16(TableType.YearlyTable), update, Values);
                }

            }

            return RtnBool;
        }

        // End Updates for October Feature Release October 2025 To build 26.07.0


        // Begin Updates for October Feature Release October 2025 TO build 26.07.2
        private static bool DoUpdate_260721_1()
        {
            bool RtnBool = true;

            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                //  New Program table entry for Nebraska IRIP 24-646
                update = "INSERT INTO ";
                // A positional insert of five values, ending with start year 2026 and a NULL end
                // year. It relies on the table having exactly five columns in this order.
                Values = " VALUES  ('IRIP', 'Other', 'Individualized Reading Improvement Plan', 2026, NULL); ";
                RtnBool = ExecuteChange("static_programs_ralvobex_ne", Convert.ToInt16(TableType.StaticTable), update, Values);
            }

            return RtnBool;
        }

        private static bool DoUpdate_260721_2()
        {
            bool RtnBool = true;

            string update = "";
            string Values = "";
            if (RtnBool == true)
            {
                //Add new State column to static_SpecialEdHistoryRecordTypes
                update = "ALTER TABLE ";
                // Places the new column directly after Description. The INSERT below depends on
                // that position, because its third positional value fills State.
                Values = " ADD COLUMN State varchar(2) default NULL AFTER Description;";
                RtnBool = ExecuteChange("static_SpecialEdHistoryRecordTypes", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            if (RtnBool == true)
            {
                //Update State column to WI for Wisconsin codes
                update = "UPDATE ";
                // Tags the two existing codes 'SEORA' and 'SSEPEA' with 'WI'. All other rows keep
                // the NULL default from the ALTER.
                Values = " SET State = 'WI' WHERE Code IN ('SEORA','SSEPEA');";
                RtnBool = ExecuteChange("static_SpecialEdHistoryRecordTypes", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            if (RtnBool == true)
            {
                //Insert new record for IDEA Event record type NE State
                update = "INSERT INTO ";
                // Five positional values: 'NE' lands in the third column, which is State only
                // because the ALTER above placed it after Description. The start year is 2026 and
                // the end year is NULL.
                Values = " VALUES ('IDEAEvent','IDEA Event', 'NE', 2026, null); ";
                RtnBool = ExecuteChange("static_SpecialEdHistoryRecordTypes", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            return RtnBool;
        }
        private static bool DoUpdate_260721_3()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                // Add new fields to SpecialEdHistory to support Nebraska NDE Special Education Reporting
                update = "ALTER TABLE ";
                // Adds four columns in one ALTER, with each AFTER naming the column added just
                // before it. They end up in the order IDEAEvent, IDEAEventReason,
                // IDEAEventBeginDate, IDEAEventEndDate, directly after Setting, which must already
                // exist.
                Values = " ADD COLUMN IDEAEvent varchar(40) DEFAULT NULL AFTER Setting, " +
                 "ADD COLUMN IDEAEventReason varchar(20) DEFAULT NULL AFTER IDEAEvent, " +
                 "ADD COLUMN IDEAEventBeginDate date DEFAULT NULL AFTER IDEAEventReason, " +
                 "ADD COLUMN IDEAEventEndDate date DEFAULT NULL AFTER IDEAEventBeginDate;";
                RtnBool = ExecuteChange("SpecialEdHistory", Convert.ToInt16(TableType.StaticTable), update, Values);
            }

            return RtnBool;
        }

        private static bool DoUpdate_260723_1()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            //Drop the previous health plan table
            if (RtnBool == true)
            {
                update = "DROP TABLE IF EXISTS ";
                // The trailing clause is only the statement terminator, so the statement drops the
                // resolved yearly table and nothing else. IF EXISTS keeps the step from failing
                // when the table was never created, and any rows in the table are lost.
                Values = ";";
                RtnBool = ExecuteChange("student_individual_health_plans", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }
            //Create the table under its new name with the wider Health Form Structure
            if (RtnBool == true)
            {
                update = "CREATE TABLE IF NOT EXISTS ";
                // Same layout as the dropped table, except that HealthPlanConnectedTo becomes
                // HealthFormConnectedTo and FormTypeID is added. FormTypeID defaults to 0, which
                // is the 'Not Selected' ID inserted by DoUpdate_260723_2. This step runs only if
                // the drop above returned true.
                Values = " ( `AutoSequenceID` int NOT NULL AUTO_INCREMENT, `StuRefNum` bigint NOT NULL DEFAULT '0', `EnteredBy` varchar(33) DEFAULT NULL, `DeletedBy` varchar(33) DEFAULT NULL, `DateEntered` datetime NOT NULL DEFAULT '0000-00-00 00:00:00', `DateDeleted` datetime DEFAULT NULL, `Narrative` text, `IsSharedWithTeachers` tinyint(1) NOT NULL DEFAULT '0', `IsBeenDeleted` tinyint(1) NOT NULL DEFAULT '0', `OriginalEntryDate` datetime NOT NULL, `UpdateDate` datetime NOT NULL, `HealthFormConnectedTo` smallint DEFAULT '0', `IsActive` tinyint(1) NOT NULL DEFAULT '1', `FormTypeID` smallint NOT NULL DEFAULT '0', PRIMARY KEY(`AutoSequenceID`) ) ENGINE = InnoDB DEFAULT CHARSET = latin1;";
                RtnBool = ExecuteChange("student_health_forms", Convert.ToInt16(TableType.YearlyTable), update, Values);
            }

            return RtnBool;
        }

        private static bool DoUpdate_260723_2()
        {
            bool RtnBool = true;
            string update = "";
            string Values = "";

            if (RtnBool == true)
            {
                update = "CREATE TABLE IF NOT EXISTS ";
                // ID is a primary key without AUTO_INCREMENT, so the insert below sets each ID
                // explicitly. The start and end year columns are nullable.
                Values = " ( `ID` smallint NOT NULL, `FormType` varchar(255), `StartYearAsOfFall` smallint NULL, `EndYearAsOfFall` smallint NULL, PRIMARY KEY(`ID`) ) ENGINE = InnoDB DEFAULT CHARSET = latin1;";
                RtnBool = ExecuteChange("static_health_form_type", Convert.ToInt16(TableType.StaticTable), update, Values);
            }
            if (RtnBool == true)
            {
                //Insert records for forms in Nugget
                update = "INSERT INTO ";
                // The column list names only ID and FormType, so StartYearAsOfFall and
                // EndYearAsOfFall stay NULL for all seven rows. Because IDs 0–6 are primary keys,
                // this plain INSERT expects none of them to be present already.
                Values = " (ID,FormType) VALUES " +
                         " (0, 'Not Selected'), " +
                         "(1, 'IHP: Individual Health Plan'), " +
                         "(2, 'EEP: Emergency Evacuation Plan'), " +
                         "(3, 'EAP: Emergency Action Plan'), " +
                         "(4, 'Medical Delegation and Consent Form'), " +
                         "(5, 'Special Healthcare Needs Assessment Form'), " +
                         "(6, 'Medication Error and Incident Form');";
                RtnBool = ExecuteChange("static_health_form_type", Convert.ToInt16(TableType.StaticTable), update, Values);
            }

            // True only if both the table creation and the seven-row insert succeeded.
            return RtnBool;

        }       
        #endregion
    }
