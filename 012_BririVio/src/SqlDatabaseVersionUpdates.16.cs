/*
 * Holds schema update steps for a MySQL database. Each DoUpdate method returns true only if every
 * statement it sends through ExecuteChange succeeds, and it skips its remaining statements after
 * the first failure. Steps 210224_25 to 29 each rebuild one lookup table: they drop it, create it
 * with StartYearAsOfFall and EndYearAsOfFall columns, and fill it. Step 210224_50 then drops those
 * same five tables and 24 others, passing 2 instead of 1 as ExecuteChange's second argument. Three
 * protected helpers move special-attendance rows from a per-grade-group table into
 * SysInfo_SpecialAtt, and the 210309 steps rename, extend and fill an ancestry code table in that
 * order.
 */
using BririVio;

public partial class SqlDatabaseVersionUpdates
{
    /// <summary>
    /// Rebuilds static_RemovalTypes_IA in three statements, where s1 and s2 are the SQL text placed
    /// before and after the table name. Each statement runs only if the one before returned true,
    /// so if CREATE fails the table is left absent and no INSERT is tried.
    /// </summary>
    private static bool DoUpdate_210224_25()
    {
        bool bSuccess = true;

        string s1 = "";
        string s2 = "";

        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            // IF EXISTS lets this step succeed on a database that never had the table, and also
            // when the step is run again.
            bSuccess = ExecuteChange("static_RemovalTypes_IA", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "CREATE TABLE  ";
            // There is no primary key or unique index, so the same RemovalType code may appear on
            // more than one row.
            s2 = " ( `RemovalType` char(1) NOT NULL," +
                "  `RemovalTypeDescription` varchar(100) NOT NULL," +
                "  `RemovalTypeShortDescription` varchar(25) NOT NULL," +
                "  `StartYearAsOfFall` smallint(6) default null," +
                "  `EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            bSuccess = ExecuteChange("static_RemovalTypes_IA", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "INSERT INTO ";
            // With no column list, values map to columns in CREATE order. Example: 'I' appears
            // twice, once as 'Interim - School' with EndYearAsOfFall 2011 and once as 'Interim'
            // with StartYearAsOfFall 2012, so a lookup by RemovalType alone returns both rows
            // unless it also filters on the year columns.
            s2 = " VALUES " +
                " ('E', 'Expulsion', 'Expulsion', null, null)," +
                " ('F', 'Expulsion following a suspension for the same incident', 'Expul after Susp', null, null)," +
                " ('I', 'Interim Setting by School Personnel', 'Interim - School', null, 2011)," +
                " ('I', 'Interim Setting', 'Interim', 2012, null)," +
                " ('L', 'Interim Setting by Special Education Administrative Law Judge', 'Interim - Judge', 2011, null)," +
                " ('N', 'In-School Suspension', 'ISS', null, null)," +
                " ('S', 'Out-of-School Suspension', 'OSS', null, null);";

            bSuccess = ExecuteChange("static_RemovalTypes_IA", 1, s1, s2);
        }

        // False means one statement failed and every statement after it was skipped.
        return bSuccess;
    }
    /// <summary>
    /// Rebuilds static_ServiceOrFacilityTypes_ia with the same drop, create and insert chain, where
    /// any failure stops the later statements.
    /// </summary>
    private static bool DoUpdate_210224_26()
    {
        bool bSuccess = true;

        string s1 = "";
        string s2 = "";

        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_ServiceOrFacilityTypes_ia", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "CREATE TABLE  ";
            // RowOrder is kept apart from ServiceOrFacilityCode, so display order does not have to
            // follow the code numbers.
            s2 = " ( `RowOrder` smallint(6) NOT NULL," +
                "  `ServiceOrFacilityCode` smallint(6) NOT NULL," +
                "  `ServiceOrFacilityShortDescription` varchar(256) NOT NULL," +
                "  `ServiceOrFacilityDescription` varchar(256) NOT NULL," +
                "  `StartYearAsOfFall` smallint(6) default null," +
                "  `EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            bSuccess = ExecuteChange("static_ServiceOrFacilityTypes_ia", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "INSERT INTO ";
            // Numeric columns receive quoted values, which MySQL converts to numbers. Example:
            // ordering by RowOrder gives codes 1, 7, 9, 2, 3, 4, 5, 6, 8, 10, because code 7
            // (DCES, 2014 to 2018) has RowOrder 2 and code 9 has RowOrder 3.
            s2 = " VALUES " +
                " ('1', '1', 'Day', '1 Day Services', null, null)," +
                " ('4', '2', 'PMIC', '2 PMIC Residential', null, null)," +
                " ('5', '3', 'Non-PMIC', '3 Non-PMIC Residential', null, null)," +
                " ('6', '4', 'Transition', '4 Transition Services - 4+ program', 2012, null)," +
                " ('7', '5', 'Drop Prev', '5 Dropout Prevention Program on CC campus', 2012, null)," +
                " ('8', '6', 'Shelter', '6 Shelter Care', 2013, null)," +
                " ('2', '7', 'DCES', '7 District Contracted Educational Service', 2014, 2018)," +
                " ('9', '8', 'Border', '8 Border Agreements', 2014, null)," +
                " ('3', '9', 'Cons', '9 Consortium', 2014, null)," +
                " ('10', '10', 'Detention', '10 Detention Center', 2016, null)," +
                " ('11', '11', 'Homebound', '11 Homebound', 2016, null)," +
                " ('12', '12', 'Alt HS Program', '12 Alternative HS Program', 2017, null)," +
                " ('13', '13', 'Awaiting Trial', '13 Awaiting Trial', 2018, null)," +
                " ('14', '14', 'Study Abroad', '14 Study Abroad', 2018, null)," +
                " ('99', '99', 'NA', '99 Not Applicable', null, null);";

            bSuccess = ExecuteChange("static_ServiceOrFacilityTypes_ia", 1, s1, s2);
        }

        return bSuccess;
    }
    /// <summary>
    /// Rebuilds static_specialedexitreasons_ne with the drop, create and insert chain, where a
    /// failed statement stops the ones after it.
    /// </summary>
    private static bool DoUpdate_210224_27()
    {
        bool bSuccess = true;

        string s1 = "";
        string s2 = "";

        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_specialedexitreasons_ne", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "CREATE TABLE  ";
            // In every row inserted below, ID holds the same number as code, stored as text.
            s2 = " ( `code` smallint(6) NOT NULL," +
                "  `ID` varchar(13) DEFAULT NULL," +
                "  `description` varchar(200) DEFAULT NULL," +
                "  `StartYearAsOfFall` smallint(6) default null," +
                "  `EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            bSuccess = ExecuteChange("static_specialedexitreasons_ne", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "INSERT INTO ";
            // Codes 1, 2 and 11 each have two rows split between EndYearAsOfFall 2013 and
            // StartYearAsOfFall 2014. Single-digit descriptions start with a space, so a text sort
            // on description puts ' 9 Withdrawn by parent' before '11 Moved…', because a space
            // sorts before '1'.
            s2 = " VALUES " +
                " ('1', '1', ' 1 Transfer to another school district', null, 2013)," +
                " ('1', '1', ' 1 Transfer to another school district in Nebraska and continues with Early Intervention Services ', 2014, null)," +
                " ('2', '2', ' 2 Returned to full-time regular education program', null, 2013)," +
                " ('2', '2', ' 2 Returned to full-time regular education program. Include students with a disability whose parent revokes consent for special education services', 2014, null)," +
                " ('3', '3', ' 3 Graduated with a regular high school diploma', null, null)," +
                " ('4', '4', ' 4 Graduated with a certificate of completion', null, null)," +
                " ('5', '5', ' 5 Reached maximum age', null, null)," +
                " ('6', '6', ' 6 Deceased', null, null)," +
                " ('7', '7', ' 7 Dropped Out', null, null)," +
                " ('9', '9', ' 9 Withdrawn by parent', null, null)," +
                " ('11', '11', '11 Moved known to be continuing', null, 2013)," +
                " ('11', '11', '11 Transferred to another school district (Moved known to be continuing)', 2014, null)," +
                " ('12', '12', '12 Completion of the IFSP prior to the age of 3 years old', null, null)," +
                " ('13', '13', '13 Exit to other program, reached age 3, re-evaluated, found no longer eligible', null, null)," +
                " ('14', '14', '14 Exit no referral, reached age 3, re-evaluated, found no longer eligible', null, null)," +
                " ('16', '16', '16 Moved out of state', null, null)," +
                " ('17', '17', '17 Attempts to contact parents unsuccessful', null, null)," +
                " ('18', '18', '18 Student is 22 years or older', null, 2013);";

            bSuccess = ExecuteChange("static_specialedexitreasons_ne", 1, s1, s2);
        }

        return bSuccess;
    }
    /// <summary>
    /// Rebuilds static_specialEdPlacementType_ne with the drop, create and insert chain, stopping
    /// at the first failed statement.
    /// </summary>
    private static bool DoUpdate_210224_28()
    {
        bool bSuccess = true;

        string s1 = "";
        string s2 = "";

        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_specialEdPlacementType_ne", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "CREATE TABLE  ";
            s2 = " ( `PlacementType` smallint(6) NOT NULL," +
                "  `PlacementDescription` varchar(120) DEFAULT NULL," +
                "  `StartYearAsOfFall` smallint(6) default null," +
                "  `EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            bSuccess = ExecuteChange("static_specialEdPlacementType_ne", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "INSERT INTO ";
            // Code 1 has EndYearAsOfFall 2014 and codes 3 and 4 have StartYearAsOfFall 2015. Codes
            // 0 and 2 have null in both year columns.
            s2 = " VALUES " +
                " ('0', '0 Not Applicable', null, null)," +
                " ('1', '1 Nonpublic Placement - Parental Placement', null, 2014)," +
                " ('2', '2 Nonpublic Placement - Other Than Parental Placement', null, null)," +
                " ('3', '3 Nonpublic Placement - Parental Placement, Special Education Services from Resident District, Student on IEP', 2015, null)," +
                " ('4', '4 Nonpublic Placement - Parental Placement, Special Education Services, Student on Equitable Services Plan', 2015, null);";

            bSuccess = ExecuteChange("static_specialEdPlacementType_ne", 1, s1, s2);
        }

        return bSuccess;
    }
    /// <summary>
    /// Rebuilds static_TitleOneSchoolChoiceTypes_ia with the drop, create and insert chain,
    /// stopping at the first failed statement.
    /// </summary>
    private static bool DoUpdate_210224_29()
    {
        bool bSuccess = true;

        string s1 = "";
        string s2 = "";

        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_TitleOneSchoolChoiceTypes_ia", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "CREATE TABLE  ";
            // SchoolChoiceType is unsigned, so it holds no negative codes. The description is
            // char(45), which is fixed-width.
            s2 = " ( `SchoolChoiceType` smallint(5) unsigned NOT NULL," +
                "  `SchoolChoiceTypeDescription` char(45) NOT NULL," +
                "  `StartYearAsOfFall` smallint(6) default null," +
                "  `EndYearAsOfFall` smallint(6) default null" +
                "  ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            bSuccess = ExecuteChange("static_TitleOneSchoolChoiceTypes_ia", 1, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "INSERT INTO ";
            // Only code 4 has a year bound, with EndYearAsOfFall 2012. Code 99 sits beside 1 to 4
            // with no codes between them.
            s2 = " VALUES " +
                " ('1', '1 - Applied and changed schools', null, null)," +
                " ('2', '2 - Applied and declined to change schools', null, null)," +
                " ('3', '3 - Applied and was denied', null, null)," +
                " ('4', '4 - Not feasible to offer', null, 2012)," +
                " ('99', '99 - Not Applicable', null, null);";

            bSuccess = ExecuteChange("static_TitleOneSchoolChoiceTypes_ia", 1, s1, s2);
        }

        return bSuccess;
    }
    /// <summary>
    /// Drops 29 tables one after another, passing 2 as ExecuteChange's second argument. The list
    /// includes the five tables built by the steps above, so those tables no longer exist once this
    /// step finishes. A failure stops the chain and leaves every later table in place. IF EXISTS
    /// lets a rerun step past tables that are already gone.
    /// </summary>
    private static bool DoUpdate_210224_50()
    {
        bool bSuccess = true;

        string s1 = "";
        string s2 = "";

        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_AccreditationProgramArea_IA", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_AtRiskOptions_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("Static_AttendanceDropCodes_NE", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_CourseOrigination_IA", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_CpiDualEnrollmentCodes_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_earlyeducationassessment_mn", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_earlyeducationcurriculum_mn", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_EllPlacementInstruments_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_ellplacementproficiency_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_EllStatus_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_EnrollmentDestinationCodes_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_enrollmententrycodes_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_enrollmentexitcodes_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_IepTypes_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_KindergartenLiteracyAssessments_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_preschool_attendance_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("Static_PreschoolProgramOneTypes", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("Static_PreschoolProgramTwoTypes", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_primarydisCodes_WI", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_ProgramsFactCodes_ne", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_ReasonsNotAssessed_Math", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_ReasonsNotAssessed_Reading", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_ReasonsNotAssessed_Science", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_RemovalReasons_IA", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_RemovalTypes_IA", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_ServiceOrFacilityTypes_ia", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_specialedexitreasons_ne", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_specialEdPlacementType_ne", 2, s1, s2);
        }
        if (bSuccess)
        {
            s1 = "DROP TABLE IF EXISTS ";
            s2 = ";";

            bSuccess = ExecuteChange("static_TitleOneSchoolChoiceTypes_ia", 2, s1, s2);
        }


        return bSuccess;
    }
    /// <summary>
    /// Copies special-attendance rows from old_table into SysInfo_SpecialAtt in one INSERT …
    /// SELECT. Each copied row is tagged with the given year, building number and grade group. The
    /// result of ExecuteChange is returned directly, so the caller decides whether to go on.
    /// </summary>
    protected static bool InsertSpecialAttRowsForGradeGroup(string yearXXYY, int schoolNumber, string old_table,
        string gradeGroupID)
    {
        string new_table = "SysInfo_SpecialAtt";
        string dayNamesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        // Both strings are escaped before they are placed inside quotes in the SQL text, and a
        // null argument becomes an empty string. schoolNumber is an int and is written unquoted.
        string safeYear = MySql.Data.MySqlClient.MySqlHelper.EscapeString(yearXXYY ?? "");
        string safeGradeGroup = MySql.Data.MySqlClient.MySqlHelper.EscapeString(gradeGroupID ?? "");

        string s1 = "INSERT INTO ";
        // A row is copied when either code is nonzero. For example, AttCode 0 with
        // InstructionalDayCode 3 is kept, and a row with both codes 0 is skipped.
        // InstructionalDayCode is tested but not copied, and UpdateDate comes from the server's
        // NOW() at insert time. With schoolNumber 5 and gradeGroupID 'K', every copied row gets 5
        // and 'K' next to its own DayNumber and AttCode.
        string s2 = " (YearXXYY, DbBuildingNumber, GradeGroup, DayNumber, AttCode, UpdateUserName, UpdateDate) " +
            "SELECT '" + safeYear + "', " + schoolNumber.ToString() + ", '" + safeGradeGroup + "', DayNumber, AttCode, 'JMCADMIN', NOW() " +
            "FROM " + old_table + " WHERE AttCode<>0 OR InstructionalDayCode<>0;";

        return ExecuteChange(new_table, 1, s1, s2);
    }
    /// <summary>
    /// Removes rows in SysInfo_SpecialAtt whose AttCode and InstructionalDayCode are both 0. This
    /// is the same test the insert uses to skip rows. The statement names InstructionalDayCode, so
    /// the table must have that column.
    /// </summary>
    protected static bool DeleteEmptySpecialAttRows()
    {
        string new_table = "SysInfo_SpecialAtt";

        string s1 = "DELETE FROM ";
        string s2 = " WHERE AttCode=0 AND InstructionalDayCode=0;";

        return ExecuteChange(new_table, 1, s1, s2);
    }
    /// <summary>
    /// Drops the per-grade-group table. The insert reads from this table, so the drop must come
    /// after the copy or there is nothing left to copy. IF EXISTS makes a repeated drop succeed.
    /// </summary>
    protected static bool DeleteOldSpecialAttTableForGradeGroup(string old_table)
    {
        string s1 = "DROP TABLE IF EXISTS ";
        string s2 = " ;";

        return ExecuteChange(old_table, 1, s1, s2);
    }
    /// <summary>
    /// Renames the table to a name with no state suffix. MySQL refuses the rename if a table with
    /// the new name already exists, and the step then returns false.
    /// </summary>
    private static bool DoUpdate_210309_1()
    {
        bool bSuccess = true;

        string ss1 = "";
        string ss2 = "";

        string tablenameOld = "static_ancestryEthnicOriginCodes_mn";
        string tablenameNew = "static_ancestryEthnicOriginCodes";

        if (bSuccess)
        {
            ss1 = "ALTER TABLE ";
            ss2 = " RENAME TO " + tablenameNew + ";";

            bSuccess = ExecuteChange(tablenameOld, 1, ss1, ss2);
        }

        return bSuccess;
    }
    /// <summary>
    /// Targets the renamed table, so it needs DoUpdate_210309_1 to have run first. Adding State a
    /// second time fails in MySQL because the column already exists.
    /// </summary>
    private static bool DoUpdate_210309_2()
    {
        bool bSuccess = true;

        string ss1 = "";
        string ss2 = "";

        if (bSuccess)
        {
            ss1 = "ALTER TABLE ";
            ss2 = " ADD COLUMN `State` VARCHAR(2) DEFAULT NULL;";

            bSuccess = ExecuteChange("static_ancestryEthnicOriginCodes", 1, ss1, ss2);
        }

        return bSuccess;
    }
    /// <summary>
    /// Sets State on every row of the table. The six listed ai- codes get 'MN', and ELSE NULL
    /// resets all other rows. For example, 'ai-dakota' becomes 'MN', and a code not in the list
    /// gets NULL even if it held a value before.
    /// </summary>
    private static bool DoUpdate_210309_3()
    {
        bool bSuccess = true;

        string ss1 = "";
        string ss2 = "";

        if (bSuccess)
        {
            ss1 = "UPDATE ";
            ss2 = " SET State = (CASE " +
                " WHEN AncestryCode = 'ai-cherokee' THEN 'MN' " +
                " WHEN AncestryCode = 'ai-dakota' THEN 'MN' " +
                " WHEN AncestryCode = 'ai-notindicated' THEN 'MN' " +
                " WHEN AncestryCode = 'ai-ojibwe' THEN 'MN' " +
                " WHEN AncestryCode = 'ai-other' THEN 'MN' " +
                " WHEN AncestryCode = 'ai-unknown' THEN 'MN' " +
                " ELSE NULL END);";

            bSuccess = ExecuteChange("static_ancestryEthnicOriginCodes", 1, ss1, ss2);
        }

        return bSuccess;
    }
}
