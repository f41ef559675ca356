/*
 * Applies a series of schema and reference-data changes to MySQL tables. Each DoUpdate method
 * sends one or more statements through ExecuteChange, passing a table name, an integer, a leading
 * verb in act and the rest of the statement in sqlStatement. Inside a method every step runs only
 * while WasSuccessful is still true, so the first false result skips the remaining steps and
 * becomes the return value. Several methods check the shared gYearToApply, and two walk the shared
 * gBuildingsList to repeat work per building. DoUpdate_200730_4 writes a column that
 * DoUpdate_200730_3 adds, so it needs that column in place.
 */
using BririVio;
using MySql.Data.MySqlClient;
using System;
using System.Data;

public partial class SqlDatabaseVersionUpdates
{



    /// <summary>
    /// Rewrites six entry-type descriptions in static_entrytypes_ia, matching each row by its
    /// quoted EntryTypeCode. The steps run in order and the chain stops at the first failure.
    /// Updates already applied stay applied, because nothing in this method undoes them. An UPDATE
    /// whose code matches no row changes nothing.
    /// </summary>
    private static bool DoUpdate_200623_2()
    {
        // Starts true so that the first guarded step always runs. A method whose steps are all
        // skipped by its own conditions therefore reports true.
        bool WasSuccessful = true;

        // act ends with a space and every sqlStatement begins with one. The table name passed
        // between them slots into that gap, so the three pieces read as one statement.
        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " SET EntryTypeDescription='Transfer from a different building in the same district' WHERE EntryTypeCode = '01821';";

            // The result replaces WasSuccessful, so a false here skips all five updates below. The
            // method then returns false.
            WasSuccessful = ExecuteChange(
                "static_entrytypes_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " SET EntryTypeDescription='Transfer from a public school in a different district in the same state' WHERE EntryTypeCode = '01822';";

            WasSuccessful = ExecuteChange(
                "static_entrytypes_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        if (WasSuccessful)
        {
            act = "UPDATE ";
            // Codes 01824/01825 and 01827/01828 come in pairs that differ only by same-district
            // versus different-district wording.
            sqlStatement = " SET EntryTypeDescription='Transfer from a private, non-religiously-affiliated school in the same district' WHERE EntryTypeCode = '01824';";

            WasSuccessful = ExecuteChange(
                "static_entrytypes_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " SET EntryTypeDescription='Transfer from a private, non-religiously-affiliated school in a different district in the same state' WHERE EntryTypeCode = '01825';";

            WasSuccessful = ExecuteChange(
                "static_entrytypes_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " SET EntryTypeDescription='Transfer from a private, religiously-affiliated school in the same district' WHERE EntryTypeCode = '01827';";

            WasSuccessful = ExecuteChange(
                "static_entrytypes_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " SET EntryTypeDescription='Transfer from a private, religiously-affiliated school in a different district in the same state' WHERE EntryTypeCode = '01828';";

            WasSuccessful = ExecuteChange(
                "static_entrytypes_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        // Returns true only if all six updates reported success. Otherwise it returns false after
        // the first failing one.
        return WasSuccessful;
    }

    /// <summary>
    /// Adds enrollment destination code 15, but only when gYearToApply is 2020 or later. For 2019
    /// the insert is skipped and the method still returns true, because WasSuccessful never
    /// changes.
    /// </summary>
    private static bool DoUpdate_200623_3()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (gYearToApply >= 2020)
        {
            // Update enrollment destination codes
            if (WasSuccessful)
            {
                act = "INSERT INTO ";
                // The VALUES list has no column list, so its two entries must match the table's
                // column count exactly.
                sqlStatement = " VALUES  (15,'15 - Bucksbaum Academy');";

                WasSuccessful = ExecuteChange(
                    "static_EnrollmentDestinationCodes_ia"
                    , 2
                    , act
                    , sqlStatement
                );
            }
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Rewrites the descriptions of static_EllStatus_ia status types 2, 5 and 6, for gYearToApply
    /// 2020 or later only. Below 2020 nothing runs and true is returned.
    /// </summary>
    private static bool DoUpdate_200623_4()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (gYearToApply >= 2020)
        {
            if (WasSuccessful)
            {
                act = "UPDATE ";
                // StatusType is compared as an unquoted number. Each description repeats the type
                // number as its prefix, for example type 2 gets '2 - ...'.
                sqlStatement = " SET StatusDescription = '2 - Identified as EL but parent waived LIEP services.' WHERE StatusType = 2;";

                WasSuccessful = ExecuteChange(
                    "static_EllStatus_ia"
                    , 2
                    , act
                    , sqlStatement
                );
            }

            if (WasSuccessful)
            {
                act = "UPDATE ";
                sqlStatement = " SET StatusDescription = '5 - Screened And Not Identified As EL' WHERE StatusType = 5;";

                WasSuccessful = ExecuteChange(
                    "static_EllStatus_ia"
                    , 2
                    , act
                    , sqlStatement
                );
            }

            if (WasSuccessful)
            {
                act = "UPDATE ";
                sqlStatement = " SET StatusDescription = '6 - PK Potential English Learners' WHERE StatusType = 6;";

                WasSuccessful = ExecuteChange(
                    "static_EllStatus_ia"
                    , 2
                    , act
                    , sqlStatement
                );
            }
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Extends static_postgraduationplan_ia with a start-year and end-year pair, closes plan type 7
    /// at 2019 and adds types 10 and 11 starting in 2020. The steps must run in this order. The
    /// update needs EndYearAsOfFall, and the insert's positional values need both new columns.
    /// Unlike its neighbours, this method has no gYearToApply check.
    /// </summary>
    private static bool DoUpdate_200623_5()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        // Update static
        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            // Both columns default to null, so every existing row starts with no start or end
            // year. If this ALTER fails, for example because the columns already exist, the update
            // and insert are skipped.
            sqlStatement = " ADD COLUMN StartYearAsOfFall smallint(6) default null,  ADD COLUMN EndYearAsOfFall smallint(6) default null; ";

            WasSuccessful = ExecuteChange(
                "static_postgraduationplan_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        if (WasSuccessful)
        {
            act = "UPDATE ";
            // Only type 7 gets an end year. Every other existing row keeps null in both new
            // columns.
            sqlStatement = " SET EndYearAsOfFall = 2019 WHERE PostGradPlanType = 7;";

            WasSuccessful = ExecuteChange(
                "static_postgraduationplan_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            // Each row carries four positional values: type, description, start 2020 and end null.
            // Running this before the ALTER would give a column-count mismatch, since the table
            // would then have two fewer columns.
            sqlStatement = " VALUES  (10, '10 - Apprenticeship', 2020, null),  (11, '11 - Internship', 2020, null); ";

            WasSuccessful = ExecuteChange(
                "static_postgraduationplan_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// For gYearToApply 2020 or later, removes OriginationCode 6 from static_CourseOrigination_IA
    /// and inserts a row with code 13. Both steps sit inside the one year check, so for an earlier
    /// year neither runs.
    /// </summary>
    private static bool DoUpdate_200623_6()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (gYearToApply >= 2020)
        {
            if (WasSuccessful)
            {
                act = "DELETE FROM ";
                // An IN list with the single element 6 behaves the same as OriginationCode = 6.
                sqlStatement = " WHERE OriginationCode IN (6);";

                WasSuccessful = ExecuteChange(
                    "static_CourseOrigination_IA"
                    , 2
                    , act
                    , sqlStatement
                );
            }

            if (WasSuccessful)
            {
                act = "INSERT INTO ";
                // Six positional values, so the insert only succeeds on a table with exactly six
                // columns. If the delete above failed, this insert is skipped.
                sqlStatement = " VALUES (13, '13 Iowa e-Learning Central', '13 Iowa e-Learning Central', 'Iowa e-Learning Central', '13', 6);";

                WasSuccessful = ExecuteChange(
                    "static_CourseOrigination_IA"
                    , 2
                    , act
                    , sqlStatement
                );
            }
        }

        return WasSuccessful;
    }

    
    /// <summary>
    /// Adds IsOptedOutOfAddressSend to Students. NOT NULL DEFAULT 0 gives every existing student
    /// row the value 0, so no separate backfill statement is needed.
    /// </summary>
    private static bool DoUpdate_200623_8()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            sqlStatement = " ADD COLUMN `IsOptedOutOfAddressSend` tinyint(1) NOT NULL DEFAULT 0;";

            WasSuccessful = ExecuteChange(
                "Students"
                , 2
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Resets nine Beginning-of-Year checklist entries. One statement deletes them for all
    /// buildings, then the method inserts them unchecked for each building in gBuildingsList. With
    /// 3 buildings it runs 1 delete and 3 inserts, adding 27 rows. With no buildings only the
    /// delete runs, and its result is returned.
    /// </summary>
    private static bool DoUpdate_200629_1()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        // Update checkboxes in Beg of Year Checklist
        if (WasSuccessful)
        {
            act = "DELETE FROM ";
            // The nine names deleted here are the same nine inserted below. Deleting first keeps a
            // rerun from adding a second row for the same building and checkbox.
            sqlStatement = " WHERE CheckboxName IN ('cb_mn_ralvobex','cb_ne_state_reporting','cb_ne_enrollment_history','cb_ne_program_history','cb_ne_term_dates','cb_ia_sri','cb_wi_enrollment_history','cb_wi_program_history','cb_wi_calander'); ";

            WasSuccessful = ExecuteChange(
                 "BeginningOfYearChecklist"
                 , 2
                 , act
                 , sqlStatement
             );
        }

        if (WasSuccessful)
        {
            // The count is read once from the shared gBuildingsList, which must already be
            // populated when this runs.
            int buildingCount = gBuildingsList.Rows.Count;
            string iBuild = "";

            if (WasSuccessful)
            {
                // The loop keeps iterating after a failed insert, but the inner check skips every
                // later building. One failure therefore leaves all remaining buildings without
                // their rows.
                for (int idx = 0; idx < buildingCount; idx++)
                {
                    // BuildingNumber is taken through ToString() and placed inside single quotes.
                    // A DBNull value becomes an empty string here.
                    iBuild = gBuildingsList.Rows[idx]["BuildingNumber"].ToString();

                    if (WasSuccessful)
                    {
                        act = "INSERT INTO ";
                        // One multi-row INSERT per building sets checked to 0 for each of the nine
                        // checkbox names, with the same building value repeated in every row.
                        sqlStatement = " (CheckboxName, checked, BuildingNum) VALUES  ('cb_mn_ralvobex', 0, '" + iBuild + "'),  ('cb_ne_state_reporting', 0, '" + iBuild + "'),  ('cb_ne_enrollment_history', 0, '" + iBuild + "'),  ('cb_ne_program_history', 0, '" + iBuild + "'),  ('cb_ne_term_dates', 0, '" + iBuild + "'),  ('cb_ia_sri', 0, '" + iBuild + "'),  ('cb_wi_enrollment_history', 0, '" + iBuild + "'),  ('cb_wi_program_history', 0, '" + iBuild + "'),  ('cb_wi_calander', 0, '" + iBuild + "'); ";

                        WasSuccessful = ExecuteChange(
                             "BeginningOfYearChecklist"
                             , 2
                             , act
                             , sqlStatement
                         );
                    }
                }
            }
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Closes two FAST staff types at 2019 and adds four staff-type rows that start in 2020.
    /// </summary>
    private static bool DoUpdate_200629_2()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "UPDATE ";
            // Matches on both code and description. Only the row that still carries 'FAST teacher'
            // is closed, and a '2000' row with any other description is left alone.
            sqlStatement = " SET EndYearAsOfFall = 2019 WHERE StaffTypeCode = '2000' AND StaffTypeDescription = 'FAST teacher';";

            WasSuccessful = ExecuteChange(
                "static_stafftypes_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " SET EndYearAsOfFall = 2019 WHERE StaffTypeCode = '2500' AND StaffTypeDescription = 'FAST group proctor';";

            WasSuccessful = ExecuteChange(
                "static_stafftypes_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            // Two of the four new rows reuse codes '2000' and '2500' with new descriptions. 'FAST
            // group proctor', closed above under '2500', reappears here under '2600'. Each row has
            // five positional values, the second and third being 2020 and null.
            sqlStatement = " VALUES  ('1400', 2020, null, 350, 'MTSS grade-level user'),  ('2000', 2020, null, 400, 'FAST classroom user'),  ('2500', 2020, null, 900, 'FAST Non-Public manager'),  ('2600', 2020, null, 1000, 'FAST group proctor');";

            WasSuccessful = ExecuteChange(
                "static_stafftypes_ia"
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Adds RalvoBexCourseCode to each building's transcript courses table for gYearToApply. The
    /// table name for each building comes from GetTableNameBasedOnType.
    /// </summary>
    private static bool DoUpdate_200629_3()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        // Update ralvobex tables 
        int buildingCount = gBuildingsList.Rows.Count;

        for (int idx = 0; idx < buildingCount; idx++)
        {
            // Convert.ToInt16 throws for a BuildingNumber that is not numeric or falls outside
            // -32768..32767. That exception leaves this method.
            Int16 iBuild = Convert.ToInt16(gBuildingsList.Rows[idx]["BuildingNumber"]);

            // The name is resolved for every building, even after a failure. Only the ALTER below
            // is skipped once WasSuccessful is false.
            string tableTranscriptCourses = SqlDatabaseVersionFunctions.GetTableNameBasedOnType(
                "Transcript_Courses"
                , 3
                , gYearToApply
                , iBuild
            );

            if (WasSuccessful)
            {
                act = "ALTER TABLE ";
                // AFTER NcesCode requires that column to exist in each building's table. Existing
                // rows receive 0, while null values stay allowed.
                sqlStatement = " ADD COLUMN RalvoBexCourseCode smallint(6) null DEFAULT 0 AFTER NcesCode; ";

                WasSuccessful = ExecuteChange(
                    tableTranscriptCourses
                    , 1
                    , act
                    , sqlStatement
                );
            }
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Adds breakfast-menu settings to SysInfo_ParentMobileApp in a single ALTER. Existing rows get
    /// IsBreakfastMenuURL 1 and a null BreakfastMenuURL, since the text column has no default.
    /// </summary>
    private static bool DoUpdate_200629_4()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            sqlStatement = " ADD COLUMN `IsBreakfastMenuURL` smallint(6) NOT NULL DEFAULT '1',  ADD COLUMN `BreakfastMenuURL` text; ";

            WasSuccessful = ExecuteChange(
                "SysInfo_ParentMobileApp"
                , 4
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Adds EllBeginDate to Students, placed after LiepServicesPrimaryIndicator. That column must
    /// already exist for the ALTER to succeed, and existing students get a null date.
    /// </summary>
    private static bool DoUpdate_200701_1()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            sqlStatement = " ADD COLUMN `EllBeginDate` Date DEFAULT null AFTER `LiepServicesPrimaryIndicator`;";

            WasSuccessful = ExecuteChange(
                "Students"
                , 2
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Rebuilds static_RalvobexToCwcsCourseCodeCrosswalk as an empty table. DROP TABLE IF EXISTS
    /// lets the first step succeed whether or not the table is present, and any rows it held are
    /// lost.
    /// </summary>
    private static bool DoUpdate_200706_1()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "DROP TABLE IF EXISTS ";
            // A lone semicolon completes the drop with nothing after the table name.
            sqlStatement = ";";

            WasSuccessful = ExecuteChange(
                "static_RalvobexToCwcsCourseCodeCrosswalk"
                , 1
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "CREATE TABLE ";
            // The key is (Code, YearAsOfFall), so one course code can hold one row per year.
            // DoUpdate_200713_1 recreates this same table, differing only in declaring
            // YearAsOfFall NOT NULL.
            sqlStatement = " ( `Code` smallint(6) NOT NULL,  `RalvoBexTitle` varchar(100) DEFAULT NULL,  `Description` varchar(2000) DEFAULT NULL,  `Rigor` varchar(30) DEFAULT NULL,  `IsAdvancedPlacement` tinyint(1) DEFAULT 0,  `IsInternationalBaccalaureate` tinyint(1) DEFAULT 0,  `IsCareerTechnical` tinyint(1) DEFAULT 0,  `CwcsCode` varchar(10) DEFAULT NULL,  `Sced5Code` varchar(10) DEFAULT NULL,  `Sced6Code` varchar(10) DEFAULT NULL,  `Sced7Code` varchar(10) DEFAULT NULL,  `CteCareerPathwayType1` smallint(6)  DEFAULT NULL,  `CteCareerPathwayType2` smallint(6)  DEFAULT NULL,  `CteCareerPathwayType3` smallint(6)  DEFAULT NULL,  `ActiveYear` varchar(20) DEFAULT NULL,  `Comment` varchar(200) DEFAULT NULL,  `YearAsOfFall` smallint(6) default null,  PRIMARY KEY (`Code`,`YearAsOfFall`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            WasSuccessful = ExecuteChange(
                "static_RalvobexToCwcsCourseCodeCrosswalk"
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Deletes the PG enrollment type. When no such row exists, the statement has nothing to
    /// remove.
    /// </summary>
    private static bool DoUpdate_200706_2()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        // Update static_enrollmenttypes_ralvobex_wi
        if (WasSuccessful)
        {
            act = "DELETE FROM ";
            sqlStatement = " WHERE EnrollmentTypeCode = 'PG';";

            WasSuccessful = ExecuteChange(
                "static_enrollmenttypes_ralvobex_wi"
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Adds a nullable UserID to ListReports, so existing reports get null. In MySQL the (3) is
    /// only a display width and does not limit the int range.
    /// </summary>
    private static bool DoUpdate_200706_3()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        // Update listreports
        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            sqlStatement = " ADD COLUMN `UserID` int(3) default null;";

            WasSuccessful = ExecuteChange(
                "ListReports"
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Recreates static_SpecialEdSettings_RalvoBex_WI and loads 21 setting codes into it: the empty
    /// code, 11 school-age codes, R1 to R4 and B1 to B5.
    /// </summary>
    private static bool DoUpdate_200706_4()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "DROP TABLE IF EXISTS ";
            sqlStatement = ";";

            WasSuccessful = ExecuteChange(
                "static_SpecialEdSettings_RalvoBex_WI"
                , 1
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "CREATE TABLE ";
            // SettingCode has a plain index named EnvironmentCode rather than a primary key, so
            // duplicate codes are not rejected. varchar(5) holds every code loaded below, the
            // longest being two characters.
            sqlStatement = " ( `SettingCode` varchar(5) DEFAULT NULL, `SettingDescription` varchar(255) DEFAULT NULL, KEY `EnvironmentCode` (`SettingCode`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            WasSuccessful = ExecuteChange(
                "static_SpecialEdSettings_RalvoBex_WI"
                , 1
                , act
                , sqlStatement
            );
        }
        // Update codes
        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            // The \t escapes put tab characters between each comma and description, and SQL
            // ignores that whitespace. The first row stores an empty code with a single-space
            // description.
            sqlStatement = " VALUES ('', ' ' ), ('A',\t'A School age: Regular Class At Least 80 percent' ), ('B',\t'B School age: Regular Class 40-79 percent' ), ('C',\t'C School age: Regular Class Less Than 40 percent' ), ('D',\t'D School age: Public separate school' ), ('E',\t'E School age: Private separate school' ), ('F',\t'F School age: Public residential school' ), ('G',\t'G School age: Private residential school' ), ('I',\t'I School age: Hospital' ), ('J',\t'J School age: Homebound' ), ('S',\t'S School age: Correctional Facility' ), ('T',\t'T School age: Parentally Placed in Private Schools' ), ('R1',\t'R1 Preschool: Regular Class At Least 10 Hours Majority Sp Ed in Regular Class' ), ('R2',\t'R2 Preschool: Regular Class At Least 10 Hours Majority Sp Ed in Other Location' ), ('R3',\t'R3 Preschool: Regular Class Less Than 10 Hours Majority Sp Ed in Regular Class' ), ('R4',\t'R4 Preschool: Regular Class Less Than 10 Hours Majority Sp Ed in Other Location' ), ('B1',\t'B1 Preschool: Separate Special Education Classroom' ), ('B2',\t'B2 Preschool: Separate School' ), ('B3',\t'B3 Preschool: Residential Facility' ), ('B4',\t'B4 Preschool: Home' ), ('B5',\t'B5 Preschool: Service Provider' );";

            WasSuccessful = ExecuteChange(
                "static_SpecialEdSettings_RalvoBex_WI"
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Adds CreationDate after UpdateDate in EnrollmentHistory_WI. Existing rows get null, and the
    /// ALTER needs UpdateDate to exist.
    /// </summary>
    private static bool DoUpdate_200706_5()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        // Update EnrollmentHistory_WI table
        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            sqlStatement = " ADD COLUMN `CreationDate` datetime DEFAULT NULL AFTER `UpdateDate`;";

            WasSuccessful = ExecuteChange(
                "EnrollmentHistory_WI"
                , 2
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Same change as the method above, applied to EnrollmentHistory_NE.
    /// </summary>
    private static bool DoUpdate_200706_6()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        // Update EnrollmentHistory_NE table
        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            sqlStatement = " ADD COLUMN `CreationDate` datetime DEFAULT NULL AFTER `UpdateDate`;";

            WasSuccessful = ExecuteChange(
                "EnrollmentHistory_NE"
                , 2
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Drops and recreates the crosswalk table with YearAsOfFall NOT NULL, so the table ends up
    /// empty even if it held data.
    /// </summary>
    private static bool DoUpdate_200713_1()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "DROP TABLE IF EXISTS ";
            sqlStatement = ";";

            WasSuccessful = ExecuteChange(
                "static_RalvobexToCwcsCourseCodeCrosswalk"
                , 1
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "CREATE TABLE ";
            sqlStatement = " ( `Code` smallint(6) NOT NULL,  `RalvoBexTitle` varchar(100) DEFAULT NULL,  `Description` varchar(2000) DEFAULT NULL,  `Rigor` varchar(30) DEFAULT NULL,  `IsAdvancedPlacement` tinyint(1) DEFAULT 0,  `IsInternationalBaccalaureate` tinyint(1) DEFAULT 0,  `IsCareerTechnical` tinyint(1) DEFAULT 0,  `CwcsCode` varchar(10) DEFAULT NULL,  `Sced5Code` varchar(10) DEFAULT NULL,  `Sced6Code` varchar(10) DEFAULT NULL,  `Sced7Code` varchar(10) DEFAULT NULL,  `CteCareerPathwayType1` smallint(6)  DEFAULT NULL,  `CteCareerPathwayType2` smallint(6)  DEFAULT NULL,  `CteCareerPathwayType3` smallint(6)  DEFAULT NULL,  `ActiveYear` varchar(20) DEFAULT NULL,  `Comment` varchar(200) DEFAULT NULL,  `YearAsOfFall` smallint(6) NOT NULL,  PRIMARY KEY (`Code`,`YearAsOfFall`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            WasSuccessful = ExecuteChange(
                "static_RalvobexToCwcsCourseCodeCrosswalk"
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Rebuilds the table named by a SqlTableDefinitions_Thread_Safe constant in three steps: drop,
    /// create and load codes. The next four methods repeat this pattern for their own tables.
    /// </summary>
    private static bool DoUpdate_200713_2()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "DROP TABLE IF EXISTS ";
            sqlStatement = ";";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "CREATE TABLE ";
            // Code is the primary key, so each code may appear only once. The insert below
            // succeeds on the fresh table because its five codes are distinct, and the longest,
            // 'NotAfford' at nine characters, fits varchar(10).
            sqlStatement = " ( `Code` varchar(10) NOT NULL,  `Description` varchar(50) NOT NULL,  PRIMARY KEY (`Code`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }
        // Update codes
        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            // The empty string is a real key value, stored for 'Not Specified'. It is not null,
            // which Code NOT NULL would reject.
            sqlStatement = " VALUES  ('','Not Specified'),  ('Yes','Yes'),  ('NotAvail','No - Not Available'),  ('NotAfford','No - Not Affordable'),  ('NoOther','No - Other');";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Same drop, create and load sequence for the internet-access-type code table, loading seven
    /// codes.
    /// </summary>
    private static bool DoUpdate_200713_3()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "DROP TABLE IF EXISTS ";
            sqlStatement = ";";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "CREATE TABLE ";
            sqlStatement = " ( `Code` varchar(10) NOT NULL,  `Description` varchar(50) NOT NULL,  PRIMARY KEY (`Code`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }
        // Update codes
        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            // The longest code, 'HotSpot', has seven characters. Descriptions such as
            // 'ResidentialBroadband' are stored exactly as written.
            sqlStatement = " VALUES  ('','Not Specified'),  ('RBB','ResidentialBroadband'),  ('HotSpot','SchoolProvidedHotSpot'),  ('Sat','Satellite'),  ('DialUp','Dial-up'),  ('Other','Other'),  ('None','None');";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Same sequence for the internet-performance code table, loading four codes.
    /// </summary>
    private static bool DoUpdate_200713_4()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "DROP TABLE IF EXISTS ";
            sqlStatement = ";";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "CREATE TABLE ";
            sqlStatement = " ( `Code` varchar(10) NOT NULL,  `Description` varchar(50) NOT NULL,  PRIMARY KEY (`Code`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }
        // Update codes
        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            sqlStatement = " VALUES  ('','Not Specified'),  ('Yes','Yes - No issues'),  ('YesNC','Yes - But not consistent'),  ('No','No');";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Same sequence for the digital-device code table, loading seven codes.
    /// </summary>
    private static bool DoUpdate_200713_5()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "DROP TABLE IF EXISTS ";
            sqlStatement = ";";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "CREATE TABLE ";
            sqlStatement = " ( `Code` varchar(10) NOT NULL,  `Description` varchar(50) NOT NULL,  PRIMARY KEY (`Code`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }
        // Update codes
        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            // 'DskLapComp' is exactly ten characters, filling varchar(10) with no room to spare.
            sqlStatement = " VALUES  ('','Not Specified'),  ('DskLapComp','Desktop/Laptop'),  ('Tablet','Tablet'),  ('CB','Chromebook'),  ('SmPh','SmartPhone'),  ('None','None'),  ('Other','Other');";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Same sequence for the table named by Table_Static_DeviceAccess_RalvoBex_old, loading six
    /// codes.
    /// </summary>
    private static bool DoUpdate_200713_6()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "DROP TABLE IF EXISTS ";
            sqlStatement = ";";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccess_RalvoBex_old
                , 1
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "CREATE TABLE ";
            sqlStatement = " ( `Code` varchar(10) NOT NULL,  `Description` varchar(50) NOT NULL,  PRIMARY KEY (`Code`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccess_RalvoBex_old
                , 1
                , act
                , sqlStatement
            );
        }
        // Update codes
        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            sqlStatement = " VALUES  ('','Not Specified'),  ('PersDed','Personal - Dedicated'),  ('PersShr','Personal - Shared'),  ('SchDed','School Provided - Dedicated'),  ('SchShr','School Provided - Shared'),  ('None','None');";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccess_RalvoBex_old
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Recreates remotelearning_ralvobex empty. Its key (StuRefNum, YearAsOfFall) allows one row
    /// per student per year. Its five varchar(10) code columns match the width of Code in the five
    /// code tables above.
    /// </summary>
    private static bool DoUpdate_200713_7()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        /// Drop and recreate our table;
        if (WasSuccessful)
        {
            act = "DROP TABLE IF EXISTS ";
            sqlStatement = ";";

            WasSuccessful = ExecuteChange(
                "remotelearning_ralvobex"
                , 1
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "CREATE TABLE ";
            // Built by concatenation, each piece after the first starts with a comma or a space,
            // so the joined text stays valid. UpdateDate is NOT NULL with no default, so every
            // insert must supply it, while UpdateUsername falls back to its default.
            sqlStatement = " " +
                " (" +
                 "  `StuRefNum` bigint(20) NOT NULL DEFAULT '0'" +
                ",  `YearAsOfFall`  smallint(6) NOT NULL DEFAULT '0'" +
                ", `InternetAccessInResidence` varchar(10) DEFAULT NULL" +
                ",  `InternetAccessTypeInResidence` varchar(10) DEFAULT NULL" +
                ",  `InternetPerformance` varchar(10) DEFAULT NULL" +
                ",  `DigitalDevice` varchar(10) DEFAULT NULL" +
                ",  `DeviceAccess` varchar(10) DEFAULT NULL" +
                ",  `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN'" +
                ",  `UpdateDate` datetime NOT NULL" +
                ",  PRIMARY KEY(`StuRefNum`,`YearAsOfFall`) " +
                " ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";

            WasSuccessful = ExecuteChange(
                "remotelearning_ralvobex"
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Removes two checklist entries for every building. cb_ia_sri is one of the nine names
    /// inserted per building by DoUpdate_200629_1. The lowercase checkboxname still matches,
    /// because MySQL column names are case-insensitive.
    /// </summary>
    private static bool DoUpdate_200717_1()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "DELETE FROM ";
            sqlStatement = " where checkboxname = 'cb_ia_building_end_dates'; ";

            WasSuccessful = ExecuteChange(
                "BeginningOfYearChecklist"
                , 2
                , act
                , sqlStatement
            );
        }
        if (WasSuccessful)
        {
            act = "DELETE FROM ";
            sqlStatement = " where checkboxname = 'cb_ia_sri'; ";

            WasSuccessful = ExecuteChange(
                "BeginningOfYearChecklist"
                , 2
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Adds student list category 52, 'Remote Learning', with State 'WI'. DoUpdate_200730_2 changes
    /// that State to 'ZZ'.
    /// </summary>
    private static bool DoUpdate_200722_1()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            // An explicit column list is used here, unlike the positional inserts elsewhere, so
            // any other columns take their defaults.
            sqlStatement = " (CategoryID, CategoryName, State) VALUES  (52, 'Remote Learning', 'WI'); ";

            WasSuccessful = ExecuteChange(
                 "static_studentlistcategory"
                 , 1
                 , act
                 , sqlStatement
             );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Registers ten list items, 6000 to 6009, under category 52. Each even id selects a raw code
    /// column through rl, and the next odd id selects the matching Description through its own
    /// alias. For example, 6000 uses rl.InternetAccessInResidence and 6001 uses iair.Description.
    /// </summary>
    private static bool DoUpdate_200722_2()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "INSERT INTO ";
            // In each row the first of the three expressions may carry an AS alias, and the next
            // two are bare. For 6001 they are 'iair.Description AS InternetInRes', then
            // 'iair.Description' twice.
            sqlStatement = " VALUES (6000,52,'Internet Access in Residence Cd','remotelearning','rl.InternetAccessInResidence','rl.InternetAccessInResidence','rl.InternetAccessInResidence','ZZ',0), (6001,52,'Internet Access in Residence Txt','remotelearning','iair.Description AS InternetInRes', 'iair.Description', 'iair.Description', 'ZZ', 0),  (6002,52,'Internet Access Type in Residence Cd','remotelearning','rl.InternetAccessTypeInResidence','rl.InternetAccessTypeInResidence','rl.InternetAccessTypeInResidence','ZZ',0), (6003,52,'Internet Access Type in Residence Txt','remotelearning','iatir.Description AS InternetTypeInRes', 'iatir.Description', 'iatir.Description', 'ZZ', 0),  (6004,52,'Internet Performance Cd','remotelearning','rl.InternetPerformance','rl.InternetPerformance','rl.InternetPerformance','ZZ',0), (6005,52,'Internet Performance Txt','remotelearning','ip.Description  AS InternetPerform', 'ip.Description', 'ip.Description', 'ZZ', 0),  (6006,52,'Digital Device Cd','remotelearning','rl.DigitalDevice','rl.DigitalDevice','rl.DigitalDevice','ZZ',0), (6007,52,'Digital Device Txt','remotelearning','dd.Description AS DigitalDevice', 'dd.Description', 'dd.Description', 'ZZ', 0),  (6008,52,'Device Access Cd','remotelearning','rl.DeviceAccess','rl.DeviceAccess','rl.DeviceAccess','ZZ',0), (6009,52,'Device Access Txt','remotelearning','da.Description AS DeviceAccess', 'da.Description', 'da.Description', 'ZZ', 0);";

            WasSuccessful = ExecuteChange(
                 "static_studentlistcategoryitems"
                 , 1
                 , act
                 , sqlStatement
             );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Adds ids 6000 to 6009 to static_studentlistitems, one positional value per row. The table
    /// must therefore have a single column.
    /// </summary>
    private static bool DoUpdate_200722_3()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        // WasSuccessful is still true here, so only the year decides. This gate is 2019 rather
        // than the 2020 used elsewhere; for 2018 the method returns true without inserting.
        if (WasSuccessful && gYearToApply >= 2019)
        {
            act = "INSERT INTO ";
            sqlStatement = " VALUES (6000),(6001),(6002),(6003),(6004),(6005),(6006),(6007),(6008),(6009);";

            WasSuccessful = ExecuteChange(
                 "static_studentlistitems"
                 , 2
                 , act
                 , sqlStatement
             );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Changes the description of code 'Yes'. The new text is 34 characters, within the varchar(50)
    /// Description column, and CODE matches Code because column names are case-insensitive.
    /// </summary>
    private static bool DoUpdate_200722_4()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " SET Description = 'Yes - Internet Access In Residence' WHERE CODE = 'Yes';";

            WasSuccessful = ExecuteChange(
                SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex
                , 1
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Sets gender to 'F' only where it is null in IncomingStudentSubmissions. An empty string is
    /// not null, so such rows are left unchanged.
    /// </summary>
    private static bool DoUpdate_200722_5()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " set gender = 'F' where gender is null;";

            WasSuccessful = ExecuteChange(
                "IncomingStudentSubmissions"
                , 2
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Same null-only gender update, applied to Students.
    /// </summary>
    private static bool DoUpdate_200722_6()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " set gender = 'F' where gender is null;";

            WasSuccessful = ExecuteChange(
                "Students"
                , 2
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// WasSuccessful is declared with var but is inferred as bool, as elsewhere. The ALTER needs
    /// SendFromEmailAddress to exist in SysInfo_AdminInfo, and existing rows get null.
    /// </summary>
    private static bool DoUpdate_200724_1()
    {
        var WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            sqlStatement = " ADD COLUMN `SentFromDisplayName` VARCHAR(51) DEFAULT NULL  AFTER `SendFromEmailAddress`;";

            WasSuccessful = ExecuteChange(
                "SysInfo_AdminInfo"
                , 4
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// In MySQL bool is a synonym for tinyint(1). Default 1 turns the setting on for every existing
    /// SysInfo_AdminInfo row.
    /// </summary>
    private static bool DoUpdate_200724_2()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            sqlStatement = " ADD COLUMN IsAllowTeacherMessageCenter bool not null default 1;";

            WasSuccessful = ExecuteChange(
                "SysInfo_AdminInfo"
                , 4
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Moves category 52 to State 'ZZ', the same State value already given to its items 6000 to
    /// 6009.
    /// </summary>
    private static bool DoUpdate_200730_2()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "UPDATE ";
            sqlStatement = " SET State = 'ZZ' WHERE CategoryID = 52; ";

            WasSuccessful = ExecuteChange(
                 "static_studentlistcategory"
                 , 1
                 , act
                 , sqlStatement
             );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// ADD without COLUMN is valid MySQL. Existing rows start at 0, and DoUpdate_200730_4 may then
    /// set them to 1.
    /// </summary>
    private static bool DoUpdate_200730_3()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        if (WasSuccessful)
        {
            act = "ALTER TABLE ";
            sqlStatement = " ADD IsParentRemoteLearningQuestions tinyint(1) NOT NULL DEFAULT 0;";

            WasSuccessful = ExecuteChange(
                "SysInfo_AdminInfo"
                , 4
                , act
                , sqlStatement
            );
        }

        return WasSuccessful;
    }

    /// <summary>
    /// Turns on IsParentRemoteLearningQuestions for WI and NE databases when gYearToApply is 2020
    /// or later. The state comes from the first record returned by GetNuggetSpecs.
    /// </summary>
    private static bool DoUpdate_200730_4()
    {
        bool WasSuccessful = true;

        string act = "";
        string sqlStatement = "";

        // If GetLatestYearInDatabase returns 0, 2019 is used instead, so the specs lookup below
        // still receives a year.
        Int16 currentYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (currentYear == 0) { currentYear = 2019;  }

        Int16 numRecords = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] myData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        myData = Lic_Specs_thread_safe.GetNuggetSpecs(currentYear, out numRecords, gMyConnection);
        // Only the first record's lic_State is read. A district's other records do not affect the
        // decision.
        string myState = myData[0].lic_State;

        // The state is checked before the year. 'NE' with 2019 makes no change, and 'IA' with 2020
        // also makes no change, but both still return true.
        if (myState == "WI" || myState == "NE")
        {
            if (gYearToApply >= 2020)
            {
                if (WasSuccessful)
                {
                    act = "UPDATE ";
                    // There is no WHERE clause, so every row in SysInfo_AdminInfo gets 1.
                    sqlStatement = " SET IsParentRemoteLearningQuestions = 1;";

                    WasSuccessful = ExecuteChange(
                        "SysInfo_AdminInfo"
                        , 4
                        , act
                        , sqlStatement
                    );
                }
            }
        }

        // Returns true when the update was skipped or succeeded, and false only when ExecuteChange
        // reported failure.
        return WasSuccessful;
    }


}
