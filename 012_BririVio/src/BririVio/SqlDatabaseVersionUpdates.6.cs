/*
 * Applies a run of dated schema and reference-data changes to a MySQL database, one static method
 * per update, each returning true when all of its steps succeed. Every method works the same way:
 * it fills a first and a second SQL fragment that sit on either side of a table name, then passes
 * them with that name and a numeric change type to ExecuteChange, whose boolean result is kept in
 * exWasGood. Each later step is wrapped in a check of exWasGood, so the first failing step skips
 * the rest of that method and its false is returned. Several updates build on earlier ones here,
 * such as a column placed AFTER a column an earlier update added, or list rows that name items
 * created just before, so they depend on running in date order. The class-level values
 * gYearToApply and gMyConnection decide which steps run and which connection is read.
 */
using MySql.Data.MySqlClient;
using System;

using BririVio; // this piece of the global SqlDatabaseVersionUpdates stood in namespace BririVio
    /// <summary>
    /// Represent a database update
    /// </summary>
    public partial class SqlDatabaseVersionUpdates
    {
        //resuable variables used so we don't have to pass read-only values in functions

        static bool DoUpdate_250327_1()
        {
            // Starts true so the first guarded step always runs; after that it holds the result of
            // the latest ExecuteChange call, and it is what the method returns.
            bool exWasGood = true;
            // Both halves stay empty until a step fills them. The first half ends where the table
            // name goes, and the second half picks up right after it.
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";
            //Add New Discipline table columns
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // A single ALTER adds every discipline column, so MySQL applies them together or
                // rejects the whole statement if any clause fails, for example when one of the
                // columns already exists. Every new column is NOT NULL with a default, so existing
                // rows are filled at once: the flags become 0 and NumberOfWeaponsInvolved becomes
                // 1. Only ArrestedByLawEnforcement is given a position, after
                // ReferralToLawEnforcement, which must already exist in Discipline. The others are
                // appended at the end in the listed order.
                providedSecondHalfOfSQLString = " ADD COLUMN `IsIncidentOcurredOutsideOfSchoolHours` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `IsDangerousWeaponState` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `IsDangerousWeaponFederal` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `IsReasonableForceIncident` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `ReasonableForceAgent` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `IsVictimInjured` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `NumberOfWeaponsInvolved` smallint(5) NOT NULL DEFAULT 1, " +
                    " ADD COLUMN `IsWeaponDangerousByStateStatute` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `IsWeaponDangerousByFederalStatutes` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `IsUnderSuspensionOrExpulsionAtTimeOfIncident` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `WasGunLoaded` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `WasGunCased` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `WasGunInTrunkOfVehicle` tinyint(1) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `ArrestedByLawEnforcement` tinyint(1) NOT NULL DEFAULT 0 AFTER ReferralToLawEnforcement, " +
                    " ADD COLUMN `CostToProperty` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `CostToVictim` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `AlcoholOrControlledSubstanceOffenseType` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `IllegalDrugType` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `IllegalDrugOffenseType` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `ArsonType` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `AssaultType` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `BullyingHarrassmentType` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `TechnologyTpe` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `NonExclusionaryDisciplineType1` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `NonExclusionaryDisciplineType2` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `EducationalSettingType1` smallint(5) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN `EducationalSettingType2` smallint(5) NOT NULL DEFAULT 0; ";
                // The ALTER is sent with change type 4, while the table creation and insert below
                // use 1. The boolean that comes back replaces exWasGood and becomes the method's
                // return value.
                exWasGood = ExecuteChange(incomingTableName: "Discipline",
                                            incomingChangeType: 4,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250401_1()
        {
            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";
            //Create Static_wi_daw_mathcourses table
            if (exWasGood)
            {
                // The column list is the whole statement after the table name. It declares no
                // primary key or index; DoUpdate_250422_1 later adds an index over StateRosterCode
                // and the two year columns.
                providedFirstHalfOfSQLString = "CREATE TABLE ";
                providedSecondHalfOfSQLString = " ( " +
                    " `StartYearAsOfSpring` smallint(6) NOT NULL, " +
                    " `EndYearAsOfSpring` smallint(6) DEFAULT NULL, " +
                    " `StateRosterCode` varchar(20) NOT NULL, " +
                    " `CourseName` varchar(100) NOT NULL " +
                    " ) ENGINE =InnoDB DEFAULT CHARSET=latin1;";
                // Creation has to succeed before population. If this returns false, the INSERT
                // below is skipped and false is returned.
                exWasGood = ExecuteChange(incomingTableName: "static_wi_daw_mathcourses",
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            //Populate Static_wi_daw_mathcourses table
            if (exWasGood)
            {
                // The INSERT has no column list, so every tuple is positional and must keep the
                // order StartYearAsOfSpring, EndYearAsOfSpring, StateRosterCode, CourseName set by
                // the CREATE above.
                providedFirstHalfOfSQLString = "INSERT INTO ";
                // Every tuple starts at 2025 with a NULL end year, which leaves the range open.
                // Roster codes are written as bare numbers and MySQL stores them as text in the
                // varchar column, so 10185 is saved as '10185'. Most course names appear under
                // five consecutive codes, while a few AP and IB courses have only one or two.
                providedSecondHalfOfSQLString = " VALUES " +
                    " (2025, NULL, 10185, 'Abstract Algebra'), " +
                    " (2025, NULL, 10184, 'Abstract Algebra'), " +
                    " (2025, NULL, 10183, 'Abstract Algebra'), " +
                    " (2025, NULL, 10182, 'Abstract Algebra'), " +
                    " (2025, NULL, 10181, 'Abstract Algebra'), " +
                    " (2025, NULL, 10320, 'Algebra I'), " +
                    " (2025, NULL, 10319, 'Algebra I'), " +
                    " (2025, NULL, 10318, 'Algebra I'), " +
                    " (2025, NULL, 10317, 'Algebra I'), " +
                    " (2025, NULL, 10316, 'Algebra I'), " +
                    " (2025, NULL, 10300, 'Algebra II'), " +
                    " (2025, NULL, 10299, 'Algebra II'), " +
                    " (2025, NULL, 10298, 'Algebra II'), " +
                    " (2025, NULL, 10297, 'Algebra II'), " +
                    " (2025, NULL, 10296, 'Algebra II'), " +
                    " (2025, NULL, 10295, 'Algebra III'), " +
                    " (2025, NULL, 10294, 'Algebra III'), " +
                    " (2025, NULL, 10293, 'Algebra III'), " +
                    " (2025, NULL, 10292, 'Algebra III'), " +
                    " (2025, NULL, 10291, 'Algebra III'), " +
                    " (2025, NULL, 10265, 'Analytic Geometry'), " +
                    " (2025, NULL, 10264, 'Analytic Geometry'), " +
                    " (2025, NULL, 10263, 'Analytic Geometry'), " +
                    " (2025, NULL, 10262, 'Analytic Geometry'), " +
                    " (2025, NULL, 10261, 'Analytic Geometry'), " +
                    " (2025, NULL, 10165, 'AP Calculus AB'), " +
                    " (2025, NULL, 10163, 'AP Calculus BC'), " +
                    " (2025, NULL, 16305, 'AP Precalculus'), " +
                    " (2025, NULL, 16306, 'AP Precalculus'), " +
                    " (2025, NULL, 10091, 'AP Statistics'), " +
                    " (2025, NULL, 10180, 'Calculus'), " +
                    " (2025, NULL, 10179, 'Calculus'), " +
                    " (2025, NULL, 10178, 'Calculus'), " +
                    " (2025, NULL, 10177, 'Calculus'), " +
                    " (2025, NULL, 10176, 'Calculus'), " +
                    " (2025, NULL, 12951, 'College Mathematics Preparation'), " +
                    " (2025, NULL, 12950, 'College Mathematics Preparation'), " +
                    " (2025, NULL, 12949, 'College Mathematics Preparation'), " +
                    " (2025, NULL, 12948, 'College Mathematics Preparation'), " +
                    " (2025, NULL, 12947, 'College Mathematics Preparation'), " +
                    " (2025, NULL, 10170, 'Differential Calculus'), " +
                    " (2025, NULL, 10169, 'Differential Calculus'), " +
                    " (2025, NULL, 10168, 'Differential Calculus'), " +
                    " (2025, NULL, 10167, 'Differential Calculus'), " +
                    " (2025, NULL, 10166, 'Differential Calculus'), " +
                    " (2025, NULL, 10240, 'Discrete Mathematics'), " +
                    " (2025, NULL, 10239, 'Discrete Mathematics'), " +
                    " (2025, NULL, 10238, 'Discrete Mathematics'), " +
                    " (2025, NULL, 10237, 'Discrete Mathematics'), " +
                    " (2025, NULL, 10236, 'Discrete Mathematics'), " +
                    " (2025, NULL, 10205, 'Elementary Functions'), " +
                    " (2025, NULL, 10204, 'Elementary Functions'), " +
                    " (2025, NULL, 10203, 'Elementary Functions'), " +
                    " (2025, NULL, 10202, 'Elementary Functions'), " +
                    " (2025, NULL, 10201, 'Elementary Functions'), " +
                    " (2025, NULL, 10270, 'Geometry'), " +
                    " (2025, NULL, 10269, 'Geometry'), " +
                    " (2025, NULL, 10268, 'Geometry'), " +
                    " (2025, NULL, 10267, 'Geometry'), " +
                    " (2025, NULL, 10266, 'Geometry'), " +
                    " (2025, NULL, 10148, 'IB Mathematics SL'), " +
                    " (2025, NULL, 13233, 'IB Mathematics: Analysis and Approaches'), " +
                    " (2025, NULL, 13232, 'IB Mathematics: Applications and Interpretation'), " +
                    " (2025, NULL, 12976, 'Integrated Mathematics I'), " +
                    " (2025, NULL, 12975, 'Integrated Mathematics I'), " +
                    " (2025, NULL, 12974, 'Integrated Mathematics I'), " +
                    " (2025, NULL, 12973, 'Integrated Mathematics I'), " +
                    " (2025, NULL, 12972, 'Integrated Mathematics I'), " +
                    " (2025, NULL, 12971, 'Integrated Mathematics II'), " +
                    " (2025, NULL, 12970, 'Integrated Mathematics II'), " +
                    " (2025, NULL, 12969, 'Integrated Mathematics II'), " +
                    " (2025, NULL, 12968, 'Integrated Mathematics II'), " +
                    " (2025, NULL, 12967, 'Integrated Mathematics II'), " +
                    " (2025, NULL, 12966, 'Integrated Mathematics III'), " +
                    " (2025, NULL, 12965, 'Integrated Mathematics III'), " +
                    " (2025, NULL, 12964, 'Integrated Mathematics III'), " +
                    " (2025, NULL, 12963, 'Integrated Mathematics III'), " +
                    " (2025, NULL, 12962, 'Integrated Mathematics III'), " +
                    " (2025, NULL, 12961, 'Integrated Mathematics IV'), " +
                    " (2025, NULL, 12960, 'Integrated Mathematics IV'), " +
                    " (2025, NULL, 12959, 'Integrated Mathematics IV'), " +
                    " (2025, NULL, 12958, 'Integrated Mathematics IV'), " +
                    " (2025, NULL, 12957, 'Integrated Mathematics IV'), " +
                    " (2025, NULL, 10195, 'Linear Algebra'), " +
                    " (2025, NULL, 10194, 'Linear Algebra'), " +
                    " (2025, NULL, 10193, 'Linear Algebra'), " +
                    " (2025, NULL, 10192, 'Linear Algebra'), " +
                    " (2025, NULL, 10191, 'Linear Algebra'), " +
                    " (2025, NULL, 10190, 'Linear Programming'), " +
                    " (2025, NULL, 10189, 'Linear Programming'), " +
                    " (2025, NULL, 10188, 'Linear Programming'), " +
                    " (2025, NULL, 10187, 'Linear Programming'), " +
                    " (2025, NULL, 10186, 'Linear Programming'), " +
                    " (2025, NULL, 10230, 'Math Analysis'), " +
                    " (2025, NULL, 10229, 'Math Analysis'), " +
                    " (2025, NULL, 10228, 'Math Analysis'), " +
                    " (2025, NULL, 10227, 'Math Analysis'), " +
                    " (2025, NULL, 10226, 'Math Analysis'), " +
                    " (2025, NULL, 10210, 'Mathematic Analysis/Analytic Geometry'), " +
                    " (2025, NULL, 10209, 'Mathematic Analysis/Analytic Geometry'), " +
                    " (2025, NULL, 10208, 'Mathematic Analysis/Analytic Geometry'), " +
                    " (2025, NULL, 10207, 'Mathematic Analysis/Analytic Geometry'), " +
                    " (2025, NULL, 10206, 'Mathematic Analysis/Analytic Geometry'), " +
                    " (2025, NULL, 12956, 'Mathematical Modeling'), " +
                    " (2025, NULL, 12955, 'Mathematical Modeling'), " +
                    " (2025, NULL, 12954, 'Mathematical Modeling'), " +
                    " (2025, NULL, 12953, 'Mathematical Modeling'), " +
                    " (2025, NULL, 12952, 'Mathematical Modeling'), " +
                    " (2025, NULL, 10175, 'Multivariate Calculus'), " +
                    " (2025, NULL, 10174, 'Multivariate Calculus'), " +
                    " (2025, NULL, 10173, 'Multivariate Calculus'), " +
                    " (2025, NULL, 10172, 'Multivariate Calculus'), " +
                    " (2025, NULL, 10171, 'Multivariate Calculus'), " +
                    " (2025, NULL, 10161, 'Particular Topics in Calculus'), " +
                    " (2025, NULL, 10160, 'Particular Topics in Calculus'), " +
                    " (2025, NULL, 10159, 'Particular Topics in Calculus'), " +
                    " (2025, NULL, 10158, 'Particular Topics in Calculus'), " +
                    " (2025, NULL, 10157, 'Particular Topics in Calculus'), " +
                    " (2025, NULL, 10200, 'Pre-Calculus'), " +
                    " (2025, NULL, 10199, 'Pre-Calculus'), " +
                    " (2025, NULL, 10198, 'Pre-Calculus'), " +
                    " (2025, NULL, 10197, 'Pre-Calculus'), " +
                    " (2025, NULL, 10196, 'Pre-Calculus'), " +
                    " (2025, NULL, 10101, 'Probability and Statistics'), " +
                    " (2025, NULL, 10100, 'Probability and Statistics'), " +
                    " (2025, NULL, 10099, 'Probability and Statistics'), " +
                    " (2025, NULL, 10098, 'Probability and Statistics'), " +
                    " (2025, NULL, 10097, 'Probability and Statistics'), " +
                    " (2025, NULL, 12946, 'Statistics'), " +
                    " (2025, NULL, 12945, 'Statistics'), " +
                    " (2025, NULL, 12944, 'Statistics'), " +
                    " (2025, NULL, 12943, 'Statistics'), " +
                    " (2025, NULL, 12942, 'Statistics'), " +
                    " (2025, NULL, 10235, 'Trigonometry'), " +
                    " (2025, NULL, 10234, 'Trigonometry'), " +
                    " (2025, NULL, 10233, 'Trigonometry'), " +
                    " (2025, NULL, 10232, 'Trigonometry'), " +
                    " (2025, NULL, 10231, 'Trigonometry'), " +
                    " (2025, NULL, 10220, 'Trigonometry/Algebra'), " +
                    " (2025, NULL, 10219, 'Trigonometry/Algebra'), " +
                    " (2025, NULL, 10218, 'Trigonometry/Algebra'), " +
                    " (2025, NULL, 10217, 'Trigonometry/Algebra'), " +
                    " (2025, NULL, 10216, 'Trigonometry/Algebra'), " +
                    " (2025, NULL, 10215, 'Trigonometry/Analytic Geometry'), " +
                    " (2025, NULL, 10214, 'Trigonometry/Analytic Geometry'), " +
                    " (2025, NULL, 10213, 'Trigonometry/Analytic Geometry'), " +
                    " (2025, NULL, 10212, 'Trigonometry/Analytic Geometry'), " +
                    " (2025, NULL, 10211, 'Trigonometry/Analytic Geometry'); ";
                // Uses the same table name and change type as the CREATE step. It runs only if
                // that step left exWasGood true.
                exWasGood = ExecuteChange(incomingTableName: "static_wi_daw_mathcourses",
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250403_1()
        {
            // Kept in a local because the DELETE's derived table names the table inside the second
            // half itself, alongside the name handed to ExecuteChange.
            string providedTableName = "SpecialEdHistory";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            // Reads the newest year present through the shared connection. A result of 0 is
            // treated as no year found and replaced by 2024, so the spec lookup below still has a
            // year to use.
            short latestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
            if (latestYear == 0)
                latestYear = 2024;

            short stateCodeID = 0;
            // Both cleanup steps run only when the first spec record returned for that year has
            // lic_State equal to NE. For any other state nothing is changed and the method returns
            // true.
            if (Lic_Specs_thread_safe.GetNuggetSpecs(latestYear, out stateCodeID, gMyConnection)[0].lic_State == "NE")
            {
                //Add the RecordType to all records still using a null value
                if (exWasGood)
                {
                    if (exWasGood)
                    {
                        providedFirstHalfOfSQLString = "UPDATE ";
                        // Backfills RecordType before the duplicate cleanup, because that DELETE
                        // joins on RecordType and a NULL never equals anything in a join, so rows
                        // left NULL would escape it. Both NULL and the empty string become SSEPA,
                        // so afterwards such rows fall into one group.
                        providedSecondHalfOfSQLString = " SET RecordType = 'SSEPA' WHERE RecordType IS NULL OR RecordType = ''; ";
                        exWasGood = ExecuteChange(incomingTableName: "SpecialEdHistory",
                                                                    incomingChangeType: 1,
                                                                    firstPartOfSQL: providedFirstHalfOfSQLString,
                                                                    secondPartOfSQL: providedSecondHalfOfSQLString);
                    }
                }
                //Clean up and remove any records from the table that may have the same StuRefNum, YearAsOfFall, and SpecialEdBeginDate
                //  but do NOT have the max AutoSequenceID to remove any duplicates
                if (exWasGood)
                {
                    if (exWasGood)
                    {
                        // Multi-table DELETE syntax: the alias s says which side of the join loses
                        // rows, so only SpecialEdHistory rows are removed and the derived table v
                        // is only read.
                        providedFirstHalfOfSQLString = "DELETE s FROM ";
                        // The derived table v finds each group of rows that share StuRefNum,
                        // YearAsOfFall, begin date and RecordType and have two or more rows,
                        // keeping the group's highest AutoSequenceID as m. Every row in such a
                        // group with a smaller AutoSequenceID is deleted. For a group with
                        // AutoSequenceIDs 10, 14 and 21, m is 21, so rows 10 and 14 go and one row
                        // remains. A NULL begin date is replaced by NOW() on both sides, and MySQL
                        // fixes NOW() for the whole statement, so rows without a begin date match
                        // each other as one group.
                        providedSecondHalfOfSQLString = " s " +
                            "	JOIN  (SELECT " +
                            "	COUNT(AutoSequenceID), " +
                            "		MAX(AutoSequenceID) AS m, " +
                            "		StuRefNum, " +
                            "		YearAsOfFall, " +
                            "		IFNULL(SpecialEdBeginDate, NOW()) AS SpecialEdBeginDate, " +
                            "		RecordType " +
                            " FROM " + providedTableName +
                            " GROUP BY StuRefNum , YearAsOfFall , IFNULL(SpecialEdBeginDate, NOW()), RecordType " +
                            " HAVING COUNT(AutoSequenceID) >= 2) v ON s.StuRefNum = v.StuRefNum " +
                            "	AND s.AutoSequenceID < v.m " +
                            "	AND s.YearAsOfFall = v.YearAsOfFall " +
                            "	AND IFNULL(s.SpecialEdBeginDate, NOW()) = v.SpecialEdBeginDate " +
                            "	AND s.RecordType = v.RecordType; ";
                        // Runs only after the backfill succeeded, so the grouping sees the final
                        // RecordType values.
                        exWasGood = ExecuteChange(incomingTableName: "SpecialEdHistory",
                                                                    incomingChangeType: 1,
                                                                    firstPartOfSQL: providedFirstHalfOfSQLString,
                                                                    secondPartOfSQL: providedSecondHalfOfSQLString);
                    }
                }
            }
            // When the state is not NE no step runs, and the initial true comes back unchanged.
            return exWasGood;
        }

        static bool DoUpdate_250416_1()
        {
            string providedTableName = "EmailReportCards_Temp";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add New EmailReportCards_Temp table columns
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // MODIFY redefines StuRefNum as a NOT NULL BIGINT defaulting to 0, and FamRefNum
                // is then placed directly after it in the same statement. Existing rows get
                // FamRefNum 0.
                providedSecondHalfOfSQLString = " MODIFY COLUMN StuRefNum BIGINT(20) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN FamRefNum BIGINT(20) NOT NULL DEFAULT 0 AFTER StuRefNum;";
                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 4,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250416_2()
        {
            string providedTableName = "EmailReportCardsMidTerm_Temp";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add New EmailReportCardsMidTerm_Temp table columns
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // Mirrors DoUpdate_250416_1 on the mid-term table, so both temp tables end up with
                // StuRefNum followed by FamRefNum in the same shape.
                providedSecondHalfOfSQLString = " MODIFY COLUMN StuRefNum BIGINT(20) NOT NULL DEFAULT 0, " +
                    " ADD COLUMN FamRefNum BIGINT(20) NOT NULL DEFAULT 0 AFTER StuRefNum;";
                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 4,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250422_1()
        {
            string providedTableName = "static_wi_daw_mathcourses";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add index to static_wi_daw_mathcourses
            if (exWasGood)
            {
                // The index name goes in the first half, ahead of the table name. With the name in
                // place the statement reads CREATE INDEX idx_mathcourses ON
                // static_wi_daw_mathcourses followed by the column list.
                providedFirstHalfOfSQLString = "CREATE INDEX idx_mathcourses ON ";
                // This depends on DoUpdate_250401_1 having created the table. The lower-case
                // stateRosterCode still matches the declared StateRosterCode because MySQL column
                // names are not case-sensitive. Putting the roster code first lets a lookup by
                // code alone use the index, with the year columns narrowing the match.
                providedSecondHalfOfSQLString = " (stateRosterCode, StartYearAsOfSpring, EndYearAsOfSpring);";
                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250424_1()
        {
            string providedTableName = "static_studentlistcategoryitems";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Update Primary Disability SL Category
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "UPDATE ";
                // Rewrites the three stored SQL fragments of one category item so the list shows,
                // filters and sorts on seh.PrimaryDisability. Only the display fragment carries an
                // alias, SE_PriDisCd; the filter and order fragments are bare expressions. The seh
                // prefix has to match an alias in whatever query uses these fragments.
                providedSecondHalfOfSQLString = " SET DisplayColumnName = 'seh.PrimaryDisability AS SE_PriDisCd', " +
                    " FilterColumnName = 'seh.PrimaryDisability', " +
                    " OrderByColumn = 'seh.PrimaryDisability' " +
                    " WHERE CategoryItemId = 2567; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            //Add the Ability to SL Primary Disability code to ED Desc
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "UPDATE ";
                // Depends on the report query providing the alias pdis_ralvobex.
                providedSecondHalfOfSQLString = " SET DisplayColumnName = 'pdis_ralvobex.DisabilityDescription AS SE_PriDisTxt', " +
                    " FilterColumnName = 'pdis_ralvobex.DisabilityDescription', " +
                    " OrderByColumn = 'pdis_ralvobex.DisabilityDescription' " +
                    " WHERE CategoryItemId = 2568; ";

                // Runs only if the first item's update succeeded, so a failure there leaves item
                // 2568 unchanged and false is returned.
                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250425_1()
        {
            string providedTableName = "static_studentlistcategoryitems";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add Direct Admission WI
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "INSERT INTO ";
                // This insert has an explicit column list, unlike the positional inserts
                // elsewhere. Each \\' in the C# text reaches MySQL as \', which it reads as a
                // quote inside the string literal, so the saved display text is CASE ... THEN 'Y'
                // ELSE 'N' END AS DAW. A student with IsDirectAdmissions = 1 in grade 11 shows Y
                // and filters as 1; the same flag in grade 10 shows N and filters as 0.
                // IsYesNoSelect is 1, which fits the 1/0 filter expression.
                providedSecondHalfOfSQLString = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                    " (1866, 1, 'In Direct Admit WI', 'students', '(CASE WHEN s.IsDirectAdmissions = 1 AND (s.Grade = 11 OR s.Grade = 12) THEN \\'Y\\' ELSE \\'N\\' END) AS DAW', " +
                    "'(CASE WHEN s.IsDirectAdmissions = 1 AND (s.Grade = 11 OR s.Grade = 12) THEN 1 ELSE 0 END)', " +
                    "'(CASE WHEN s.IsDirectAdmissions = 1 AND (s.Grade = 11 OR s.Grade = 12) THEN 1 ELSE 0 END)', 'WI', 1, 0); ";

                // Item 1866 has to exist before DoUpdate_250425_2 lists it.
                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250425_2()
        {
            string providedTableName = "static_studentlistitems";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add Direct Admission WI to Metaheaders 2024
            if (gYearToApply >= 2024)
            {
                // This sits inside the year guard. When gYearToApply is below 2024, for example
                // 2023, nothing is inserted and the method still returns true.
                if (exWasGood)
                {
                    providedFirstHalfOfSQLString = "INSERT INTO ";
                    // The single value is positional, so each row of static_studentlistitems takes
                    // exactly one value here. 1866 is the item added by DoUpdate_250425_1.
                    providedSecondHalfOfSQLString = " VALUES (1866);";

                    exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                                incomingChangeType: 2,
                                                firstPartOfSQL: providedFirstHalfOfSQLString,
                                                secondPartOfSQL: providedSecondHalfOfSQLString);
                }
            }

            return exWasGood;
        }

        static bool DoUpdate_250425_3()
        {
            string providedTableName = "static_studentlistcategoryitems";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Update DisplayColumnName, FilterColumnName, and OrderByColumn for the Direcdt Admissions field in the Static_StudentlistCategoryItems to include new Demographic field
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "UPDATE ";
                // Applies the same CASE logic as item 1866 to the existing item 63, using the
                // alias DirectAdmiss. Item 63 therefore shows N outside grades 11 and 12 even when
                // IsDirectAdmissions is set, and its filter and sort use the matching 1/0
                // expression.
                providedSecondHalfOfSQLString = " SET DisplayColumnName = '(CASE WHEN s.IsDirectAdmissions = 1 AND (s.Grade = 11 OR s.Grade = 12) THEN \\'Y\\' ELSE \\'N\\' END) AS DirectAdmiss', " +
                    "FilterColumnName = '(CASE WHEN s.IsDirectAdmissions = 1 AND (s.Grade = 11 OR s.Grade = 12) THEN 1 ELSE 0 END)', " +
                    " OrderByColumn = '(CASE WHEN s.IsDirectAdmissions = 1 AND (s.Grade = 11 OR s.Grade = 12) THEN 1 ELSE 0 END)' " +
                    " WHERE CategoryItemId = 63; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250430_1()
        {
            string providedTableName = "static_perkinscoursecodes";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            string yearCoded = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);

            if (gYearToApply >= 2024)
            {

                //Remove 090101 courses
                if (exWasGood)
                {
                    // All four course changes sit under the year guard; when gYearToApply is below
                    // 2024 none of them run and true is returned.
                    providedFirstHalfOfSQLString = "DELETE FROM ";
                    // Deletes only the four listed course codes under program 090101; any other
                    // course in that program stays.
                    providedSecondHalfOfSQLString = " WHERE ProgramCode = '090101' AND CourseCode IN ('26','53','54','74');";

                    exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                                incomingChangeType: 2,
                                                firstPartOfSQL: providedFirstHalfOfSQLString,
                                                secondPartOfSQL: providedSecondHalfOfSQLString);
                }

                //Update 140710 course 
                if (exWasGood)
                {
                    providedFirstHalfOfSQLString = "UPDATE ";
                    // Renumbers course 03 of program 140710 to 02 and retitles it in one
                    // statement. The match is on the old code, so once this has run no row with
                    // code 03 remains for it to change.
                    providedSecondHalfOfSQLString = " SET CourseCode = '02', CourseTitle = 'Emerging Career Pathway Studies' WHERE ProgramCode = '140710' AND CourseCode = '03';";

                    exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                                incomingChangeType: 2,
                                                firstPartOfSQL: providedFirstHalfOfSQLString,
                                                secondPartOfSQL: providedSecondHalfOfSQLString);
                }

                //Update 140710 course 
                if (exWasGood)
                {
                    providedFirstHalfOfSQLString = "UPDATE ";
                    // Only the title of course 01 in program 140710 changes; its code stays.
                    providedSecondHalfOfSQLString = " SET CourseTitle = 'Introduction to Business Careers' WHERE ProgramCode = '140710' AND CourseCode = '01';";

                    exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                                incomingChangeType: 2,
                                                firstPartOfSQL: providedFirstHalfOfSQLString,
                                                secondPartOfSQL: providedSecondHalfOfSQLString);
                }

                //Add 040800 course 
                if (exWasGood)
                {
                    providedFirstHalfOfSQLString = "INSERT INTO ";
                    // The four values are positional and must follow the table's column order. The
                    // codes are quoted strings, like the codes in the WHERE clauses above.
                    providedSecondHalfOfSQLString = " VALUES  ('040800','19','Emerging Career Pathway Studies','Marketing Management');";

                    exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                                incomingChangeType: 2,
                                                firstPartOfSQL: providedFirstHalfOfSQLString,
                                                secondPartOfSQL: providedSecondHalfOfSQLString);
                }
            }

            return exWasGood;
        }

        static bool DoUpdate_250507_1()
        {
            string providedTableName = "RalvoBex_Events";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add New Comment Details
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // CommentDetails is nullable text with an explicit latin1 collation, placed after
                // UpdateDate, which must already exist in RalvoBex_Events.
                providedSecondHalfOfSQLString = " ADD COLUMN `CommentDetails` TEXT NULL DEFAULT NULL COLLATE 'latin1_swedish_ci' AFTER `UpdateDate`; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }
            //Add New School ID
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // SchoolId is placed after CommentDetails, so it depends on the step above; the
                // exWasGood guard skips it if that step failed.
                providedSecondHalfOfSQLString = " ADD COLUMN `SchoolId` BIGINT NULL DEFAULT NULL AFTER `CommentDetails`; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250507_2()
        {
            string providedTableName = "CourseSections";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add IsHomeroom to Course Sections
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // Existing course sections get IsHomeroom 0. MySQL converts the quoted '0' default
                // to the integer column type.
                providedSecondHalfOfSQLString = " ADD COLUMN `IsHomeroom` TINYINT(1) NOT NULL DEFAULT '0';";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 4,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250507_3()
        {
            string providedTableName = "SpecialEdHistory";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add New Columns to the SpecialEdHistory
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // Existing rows read 0. The column is placed after ParentallyPlacedPrivate, which
                // must already exist.
                providedSecondHalfOfSQLString = " ADD COLUMN `ShortenedSchoolDayIndicator` tinyint(1) NOT NULL DEFAULT 0 AFTER ParentallyPlacedPrivate; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // float(5,1) keeps five digits with one after the point, so values run up to
                // 9999.9, and unsigned rules out negatives. The default is NULL rather than 0, so
                // rows without a value stay empty. DoUpdate_250513_2 places RccPlacementType after
                // this column, so it has to exist first.
                providedSecondHalfOfSQLString = " ADD COLUMN `ReductionInHoursPerWeekComparedToPeers` float(5,1) unsigned DEFAULT null AFTER SchoolHoursPerWeek; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250513_1()
        {
            string providedTableName = "static_RalvoBex_CommunityProviders_WI";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Create static_RalvoBex_CommunityProviders_WI table
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "CREATE TABLE  ";
                // The composite primary key lets each ProviderID appear once per YearAsOfSpring,
                // so the same provider can be listed again in another year. BTREE is the index
                // type InnoDB uses for keys anyway.
                providedSecondHalfOfSQLString = " (" +
                    " `YearAsOfSpring` smallint(6) NOT NULL DEFAULT '0', " +
                    " `NameOfInstitution` varchar(100) NOT NULL, " +
                    " `ProviderID` varchar(20) NOT NULL, " +
                    " PRIMARY KEY(`ProviderID`,`YearAsOfSpring`) USING BTREE " +
                    " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250513_2()
        {
            string providedTableName = "SpecialEdHistory";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // This is the first of six columns, each placed AFTER the one added before it,
                // starting after ReductionInHoursPerWeekComparedToPeers from DoUpdate_250507_3.
                // Because each step names the previous column, the steps depend on staying in this
                // order, and the exWasGood guards stop the chain at the first failure. Existing
                // rows get the text NA.
                providedSecondHalfOfSQLString = " ADD COLUMN `RccPlacementType` varchar(10) NOT NULL DEFAULT 'NA' AFTER ReductionInHoursPerWeekComparedToPeers; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                providedSecondHalfOfSQLString = " ADD COLUMN `RccProviderType` varchar(1) NOT NULL DEFAULT 'I' AFTER RccPlacementType; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // A nullable bigint with default 0, so existing rows get 0, while later inserts
                // may still store NULL explicitly.
                providedSecondHalfOfSQLString = " ADD COLUMN `RccProvider_inState` bigint(20) DEFAULT 0 AFTER RccProviderType; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // The out-of-state columns default to NULL, unlike the in-state provider id above,
                // which defaults to 0.
                providedSecondHalfOfSQLString = " ADD COLUMN `RccFacilityName_outOfState` varchar(100) DEFAULT null AFTER RccProvider_inState; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                providedSecondHalfOfSQLString = " ADD COLUMN `RccCity_outOfState` varchar(100) DEFAULT null AFTER RccFacilityName_outOfState; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // A varchar(2) placed after RccCity_outOfState; it is the last column of the
                // chain.
                providedSecondHalfOfSQLString = " ADD COLUMN `RccState_outOfState` varchar(2) DEFAULT null AFTER RccCity_outOfState; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250514_1()
        {
            string providedTableName = "messagecenter_attend_notification";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Change the Primary Key to be the new AttendanceMessageId
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // The old primary key has to go first. A table can have only one, so adding
                // AttendanceMessageID as PRIMARY KEY below would fail while the old key exists. If
                // this drop fails, neither new column is added.
                providedSecondHalfOfSQLString = " DROP PRIMARY KEY; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 4,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // MySQL requires an auto_increment column to be part of a key, and declaring it
                // PRIMARY KEY in the same clause meets that. Existing rows get numbers assigned as
                // the column is added.
                providedSecondHalfOfSQLString = " ADD COLUMN AttendanceMessageID TINYINT(3) NOT NULL auto_increment PRIMARY KEY; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 4,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // Existing notification rows get AttendanceCode 0. This step runs only after the
                // new key column was added.
                providedSecondHalfOfSQLString = " ADD COLUMN AttendanceCode TINYINT(3) NOT NULL DEFAULT 0; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 4,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250514_2()
        {
            string providedTableName = "CourseSections";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add CountsForInstructionalUnits to Course Sections
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // Appended at the end of CourseSections, next to IsHomeroom from
                // DoUpdate_250507_2; existing sections get 0.
                providedSecondHalfOfSQLString = " ADD COLUMN `CountsForInstructionalUnits` TINYINT(1) NOT NULL DEFAULT '0';";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 4,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250520_1()
        {
            string providedTableName = "SysInfo_Teachers";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add New to SysInfo_Teachers
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // A single ALTER adds nine columns. BirthDate, Gender, EthnicityHispanic and
                // EmployeeID may stay NULL. The other five ethnicity flags are NOT NULL with
                // default 0, so existing teachers read 0 for each of them. With no AFTER clauses,
                // all nine go to the end in the listed order.
                providedSecondHalfOfSQLString = " ADD COLUMN `BirthDate` Date NULL DEFAULT NULL, " +
                    "ADD COLUMN `Gender` CHAR(1) NULL DEFAULT NULL COLLATE 'latin1_swedish_ci', " +
                    "ADD COLUMN `EthnicityHispanic` TINYINT NULL DEFAULT NULL, " +
                    "ADD COLUMN `EthnicityNorthAmericanIndian` TINYINT NOT NULL DEFAULT 0, " +
                    "ADD COLUMN `EthnicityAsian` TINYINT NOT NULL DEFAULT 0, " +
                    "ADD COLUMN `EthnicityPacificIslander` TINYINT NOT NULL DEFAULT 0, " +
                    "ADD COLUMN `EthnicityBlack` TINYINT NOT NULL DEFAULT 0, " +
                    "ADD COLUMN `EthnicityWhite` TINYINT NOT NULL DEFAULT 0, " +
                    "ADD COLUMN `EmployeeID` VARCHAR(50) NULL DEFAULT NULL; ";
                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 2,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250520_2()
        {
            string providedTableName = "responsibility_JointPowers_MN";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add New to responsibility_JointPowers_MN
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // CHANGE COLUMN renames ReportingLeaId to ReportingSchoolId and redefines it as a
                // NOT NULL bigint with default 0 in one step, keeping the stored values under the
                // new name. The MN list items added by DoUpdate_250611_2 read a ReportingSchoolId
                // column through the alias resp.
                providedSecondHalfOfSQLString = " CHANGE COLUMN `ReportingLeaId` `ReportingSchoolId` bigint(20) NOT NULL DEFAULT 0; ";
                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 2,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250521_1()
        {
            string providedTableName = "static_buildings";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add ResponsibleSchoolId to static_buildings
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // bigint(1) only sets a display width; the column still holds the full bigint
                // range. It is placed after SchoolId and is NULL for existing buildings.
                providedSecondHalfOfSQLString = " ADD COLUMN `ResponsibleSchoolId` bigint(1) DEFAULT NULL AFTER `SchoolId`;";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 2,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250528_1()
        {
            string providedTableName = "EnrollmentHistory_WI";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // Two-character grade text placed after EnrollmentType, NULL until it is set.
                providedSecondHalfOfSQLString = " ADD COLUMN `NextYearGrade` varchar(2) DEFAULT NULL AFTER `EnrollmentType`; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 2,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250603_1()
        {
            string providedTableName = "IncomingNewStudents";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // Existing incoming student rows get IsImported 0.
                providedSecondHalfOfSQLString = " ADD COLUMN IsImported tinyint(1) NOT NULL DEFAULT 0; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250603_2()
        {
            string providedTableName = "IncomingNewContacts";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // Adds the same flag as DoUpdate_250603_1, here on the contacts table.
                providedSecondHalfOfSQLString = " ADD COLUMN IsImported tinyint(1) NOT NULL DEFAULT 0; ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250611_1()
        {
            string providedTableName = "static_studentlistcategory";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "INSERT INTO ";
                // Category 59 has to exist before DoUpdate_250611_2 adds items that point to it
                // through CategoryID.
                providedSecondHalfOfSQLString = " (CategoryID, CategoryName, State) VALUES " +
                    " (59, 'Responsibility', 'MN'); ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250611_2()
        {
            string providedTableName = "static_studentlistcategoryitems";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add Responsibility Reports
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "INSERT INTO ";
                // Adds six MN items, 5900 to 5905, all in category 59 and table responsibilitymn.
                // Each display fragment carries its own alias, while the filter and sort fragments
                // are the bare column, so resp, resp_school and report_school have to be aliases
                // in the query that uses them. The date items format only the display with
                // Date_Format and %m/%d/%Y, giving month/day/four-digit year. Filtering and
                // sorting stay on the raw date, so sorting is chronological. The escaped \\'
                // become quotes inside the stored text.
                providedSecondHalfOfSQLString = "(CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                    " (5900,59,'Resp Responsible School ID','responsibilitymn','resp.ResponsibleSchoolId as \\'RespSchoolID\\'','resp.ResponsibleSchoolId','resp.ResponsibleSchoolId','MN',0,0), " +
                    " (5901,59,'Resp Responsible School Name','responsibilitymn','resp_school.NameOfInstitution as \\'RespSchoolNm\\'','resp_school.NameOfInstitution','resp_school.NameOfInstitution','MN',0,0), " +
                    " (5902,59,'Resp Reporting School ID','responsibilitymn','resp.ReportingSchoolId as \\'ReportSchoolID\\'','resp.ReportingSchoolId','resp.ReportingSchoolId','MN',0,0), " +
                    " (5903,59,'Resp Reporting School Name','responsibilitymn','report_school.NameOfInstitution as \\'ReportSchoolNm\\'','report_school.NameOfInstitution','report_school.NameOfInstitution','MN',0,0), " +
                    " (5904,59,'Resp Begin Date','responsibilitymn', 'Date_Format(resp.BeginDate, \\'%m/%d/%Y\\') AS Resp_BeginDate', 'resp.BeginDate','resp.BeginDate','MN',0,0), " +
                    " (5905,59,'Resp End Date','responsibilitymn', 'Date_Format(resp.EndDate, \\'%m/%d/%Y\\') AS Resp_EndDate', 'resp.EndDate','resp.EndDate','MN',0,0); ";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }

            return exWasGood;
        }

        static bool DoUpdate_250611_3()
        {
            string providedTableName = "static_studentlistitems";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add Responsibility Reports
            if (gYearToApply >= 2024)
            {

                if (exWasGood)
                {
                    providedFirstHalfOfSQLString = "INSERT INTO ";
                    // Each row is positional with one value and lists one of the six items from
                    // DoUpdate_250611_2. The insert runs only when gYearToApply is 2024 or later;
                    // otherwise the method returns true without changes.
                    providedSecondHalfOfSQLString = " VALUES (5900), (5901), (5902), (5903), (5904), (5905);";
                    exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                                incomingChangeType: 2,
                                                firstPartOfSQL: providedFirstHalfOfSQLString,
                                                secondPartOfSQL: providedSecondHalfOfSQLString);
                }
            }

            return exWasGood;
        }

        static bool DoUpdate_250612_1()
        {
            string providedTableName = "SysInfo_Reasons";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Change the Reasons column to TEXT
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "ALTER TABLE ";
                // MODIFY replaces the whole column definition, so any NOT NULL or default that
                // Reasons had is dropped because none is restated here.
                providedSecondHalfOfSQLString = " MODIFY COLUMN Reasons TEXT;";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 4,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }
            return exWasGood;
        }

        static bool DoUpdate_250613_1()
        {
            string providedTableName = "static_programs_ia";

            bool exWasGood = true;
            string providedFirstHalfOfSQLString = "";
            string providedSecondHalfOfSQLString = "";

            //Add the WBL Program Code
            if (exWasGood)
            {
                providedFirstHalfOfSQLString = "INSERT INTO ";
                // A positional insert of five values, so their order must match the columns of
                // static_programs_ia. The trailing null is the fifth value, after the year 2025.
                providedSecondHalfOfSQLString = " VALUES ('WBL', 'Individual Work-Based Learning', 'Individual Work-Based Learning', 2025, null);";

                exWasGood = ExecuteChange(incomingTableName: providedTableName,
                                            incomingChangeType: 1,
                                            firstPartOfSQL: providedFirstHalfOfSQLString,
                                            secondPartOfSQL: providedSecondHalfOfSQLString);
            }
            return exWasGood;
        }
    }
