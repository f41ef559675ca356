    /*
     * Applies a series of one-off database schema and data changes, one private method per change,
     * each returning true on success. Every method builds a SQL statement from a prefix (the
     * leading keywords), a table name and a suffix (the rest of the statement). It passes the
     * three, with a numeric argument, to ExecuteChange, whose boolean result gates the following
     * steps, so the first failure skips everything after it. Some changes run only for certain
     * values of gYearToApply, one repeats an insert for each row of gBuildingsList, and two hand a
     * two-digit year pair such as "1920" to CreateDatabaseViews_2 or CreateDatabaseViews_3. The
     * SQL uses MySQL syntax.
     */
    using System;
    using System.Data;
    using Telerik.Web.UI;

    /// <summary>
    /// This class supports administrative routines for managing updates to the SQL database.
    /// </summary>
    public partial class SqlDatabaseVersionUpdates
    {

        /// <summary>
        /// Rebuilds the crosswalk table from IAC codes to career pathway codes in three steps:
        /// drop, create, fill. The drop comes first, so running this again replaces the table and
        /// its rows instead of failing on an existing table or on duplicate keys.
        /// </summary>
        private static bool DoUpdate_190718_1()
        {
            // result starts true and is reassigned by each ExecuteChange call, and each later step
            // checks it first. A false from the drop therefore skips both the create and the
            // insert, and the method returns that false.
            bool result = true;
            // Both strings are overwritten before every call. prefix holds the statement up to
            // where the table name goes, and suffix holds everything after it.
            string prefix = string.Empty;
            string suffix = string.Empty;

            if (result)
            {
                prefix = "DROP TABLE IF EXISTS ";
                suffix = ";";
                // All three calls on this table pass 1. The value is not interpreted in this
                // method and goes to ExecuteChange as given.
                result = ExecuteChange("static_Programs_CTE_IacCodesToCareerPathwayCrosswalkV2_WI", 1, prefix, suffix);
            }
            if (result)
            {
                prefix = "CREATE TABLE ";
                // IacCode is the primary key, so each code can appear only once. CareerPathwayCode
                // is stored as text of up to 10 characters even though every value inserted below
                // is a number. The description allows up to 300 characters.
                suffix = " (" +
                    "  `IacCode` varchar(10) NOT NULL," +
                    "  `CareerPathwayCode` varchar(10) NOT NULL," +
                    "  `CareerPathwayDescription` varchar(300) NOT NULL," +
                    "  PRIMARY KEY (`IacCode`)" +
                    ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                result = ExecuteChange("static_Programs_CTE_IacCodesToCareerPathwayCrosswalkV2_WI", 1, prefix, suffix);
            }
            if (result)
            {
                prefix = "INSERT INTO ";
                // One multi-row INSERT supplies every row. The pathway code and description are
                // repeated on each row instead of being looked up, so the two must be kept in step
                // by hand. For example, '9.09' carries 14 with 'Marketing, Sales and Service' and
                // '44.05' carries 7 with 'Government & Public Administration'. A repeated IacCode
                // in this list would be rejected by the primary key and would fail the whole
                // statement.
                suffix = @" VALUES
              ('1.01', '1', 'Agriculture, Food and Natural Resources'),
              ('1.02', '1', 'Agriculture, Food and Natural Resources'),
              ('1.03', '1', 'Agriculture, Food and Natural Resources'),
              ('1.04', '1', 'Agriculture, Food and Natural Resources'),
              ('1.05', '1', 'Agriculture, Food and Natural Resources'),
              ('1.06', '1', 'Agriculture, Food and Natural Resources'),
              ('1.07', '1', 'Agriculture, Food and Natural Resources'),
              ('1.08', '1', 'Agriculture, Food and Natural Resources'),
              ('1.09', '1', 'Agriculture, Food and Natural Resources'),
              ('1.10', '1', 'Agriculture, Food and Natural Resources'),
              ('1.11', '1', 'Agriculture, Food and Natural Resources'),
              ('1.12', '1', 'Agriculture, Food and Natural Resources'),
              ('1.99', '1', 'Agriculture, Food and Natural Resources'),
              ('3.01', '1', 'Agriculture, Food and Natural Resources'),
              ('3.02', '1', 'Agriculture, Food and Natural Resources'),
              ('3.03', '1', 'Agriculture, Food and Natural Resources'),
              ('3.05', '1', 'Agriculture, Food and Natural Resources'),
              ('3.06', '1', 'Agriculture, Food and Natural Resources'),
              ('3.99', '1', 'Agriculture, Food and Natural Resources'),
              ('4.02', '2', 'Architecture and Construction'),
              ('4.04', '2', 'Architecture and Construction'),
              ('4.05', '2', 'Architecture and Construction'),
              ('4.06', '2', 'Architecture and Construction'),
              ('4.09', '2', 'Architecture and Construction'),
              ('4.99', '2', 'Architecture and Construction'),
              ('9.01', '3', 'Arts, A/V Technology and Communications'),
              ('9.04', '3', 'Arts, A/V Technology and Communications'),
              ('9.07', '3', 'Arts, A/V Technology and Communications'),
              ('9.09', '14', 'Marketing, Sales and Service'),
              ('9.99', '3', 'Arts, A/V Technology and Communications'),
              ('10.01', '3', 'Arts, A/V Technology and Communications'),
              ('10.02', '3', 'Arts, A/V Technology and Communications'),
              ('10.03', '3', 'Arts, A/V Technology and Communications'),
              ('11.01', '11', 'Information Technology'),
              ('11.02', '11', 'Information Technology'),
              ('11.03', '11', 'Information Technology'),
              ('11.04', '11', 'Information Technology'),
              ('11.05', '11', 'Information Technology'),
              ('11.06', '4', 'Business, Management and Administration'),
              ('11.07', '11', 'Information Technology'),
              ('11.08', '11', 'Information Technology'),
              ('11.09', '11', 'Information Technology'),
              ('11.10', '11', 'Information Technology'),
              ('11.99', '11', 'Information Technology'),
              ('12.04', '10', 'Human Services'),
              ('12.05', '9', 'Hospitality and Tourism'),
              ('12.99', '9', 'Hospitality and Tourism'),
              ('13.01', '5', 'Education and Training'),
              ('13.15', '5', 'Education and Training'),
              ('13.99', '5', 'Education and Training'),
              ('14.01', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.02', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.03', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.04', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.05', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.06', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.07', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.08', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.09', '11', 'Information Technology'),
              ('14.10', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.11', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.12', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.13', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.14', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.18', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.19', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.20', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.21', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.22', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.23', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.24', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.25', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.27', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.28', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.31', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.32', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.33', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.34', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.35', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.36', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.37', '4', 'Business, Management and Administration'),
              ('14.38', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.39', '15', 'Science, Technology, Engineering and Mathematics'),
              ('14.99', '15', 'Science, Technology, Engineering and Mathematics'),
              ('15.01', '2', 'Architecture and Construction'),
              ('15.02', '2', 'Architecture and Construction'),
              ('15.03', '13', 'Manufacturing'),
              ('15.04', '13', 'Manufacturing'),
              ('15.05', '1', 'Agriculture, Food and Natural Resources'),
              ('15.06', '13', 'Manufacturing'),
              ('15.07', '13', 'Manufacturing'),
              ('15.08', '13', 'Manufacturing'),
              ('15.09', '1', 'Agriculture, Food and Natural Resources'),
              ('15.10', '2', 'Architecture and Construction'),
              ('15.11', '13', 'Manufacturing'),
              ('15.12', '13', 'Manufacturing'),
              ('15.13', '2', 'Architecture and Construction'),
              ('15.14', '15', 'Science, Technology, Engineering and Mathematics'),
              ('15.15', '13', 'Manufacturing'),
              ('15.99', '13', 'Manufacturing'),
              ('19.01', '10', 'Human Services'),
              ('19.02', '5', 'Education and Training'),
              ('19.04', '5', 'Education and Training'),
              ('19.05', '8', 'Health Science'),
              ('19.06', '5', 'Education and Training'),
              ('19.07', '10', 'Human Services'),
              ('19.09', '13', 'Manufacturing'),
              ('19.99', '5', 'Education and Training'),
              ('22.03', '12', 'Law, Public Safety, Corrections and Security'),
              ('22.99', '12', 'Law, Public Safety, Corrections and Security'),
              ('26.01', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.02', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.03', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.04', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.05', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.07', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.08', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.09', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.10', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.11', '8', 'Health Science'),
              ('26.12', '1', 'Agriculture, Food and Natural Resources'),
              ('26.13', '15', 'Science, Technology, Engineering and Mathematics'),
              ('26.99', '15', 'Science, Technology, Engineering and Mathematics'),
              ('30.08', '15', 'Science, Technology, Engineering and Mathematics'),
              ('30.16', '6', 'Finance'),
              ('30.17', '15', 'Science, Technology, Engineering and Mathematics'),
              ('30.18', '15', 'Science, Technology, Engineering and Mathematics'),
              ('30.19', '15', 'Science, Technology, Engineering and Mathematics'),
              ('31.01', '9', 'Hospitality and Tourism'),
              ('31.03', '9', 'Hospitality and Tourism'),
              ('31.05', '5', 'Education and Training'),
              ('31.99', '9', 'Hospitality and Tourism'),
              ('40.02', '15', 'Science, Technology, Engineering and Mathematics'),
              ('40.05', '15', 'Science, Technology, Engineering and Mathematics'),
              ('40.08', '15', 'Science, Technology, Engineering and Mathematics'),
              ('40.99', '15', 'Science, Technology, Engineering and Mathematics'),
              ('41.01', '8', 'Health Science'),
              ('41.02', '13', 'Manufacturing'),
              ('41.03', '13', 'Manufacturing'),
              ('41.99', '13', 'Manufacturing'),
              ('42.01', '10', 'Human Services'),
              ('43.01', '12', 'Law, Public Safety, Corrections and Security'),
              ('43.02', '12', 'Law, Public Safety, Corrections and Security'),
              ('44.02', '10', 'Human Services'),
              ('44.04', '4', 'Business, Management and Administration'),
              ('44.05', '7', 'Government & Public Administration'),
              ('44.07', '10', 'Human Services'),
              ('44.99', '7', 'Government & Public Administration'),
              ('45.04', '10', 'Human Services'),
              ('45.05', '10', 'Human Services'),
              ('45.06', '4', 'Business, Management and Administration'),
              ('45.11', '5', 'Education and Training'),
              ('45.12', '7', 'Government & Public Administration'),
              ('46.01', '2', 'Architecture and Construction'),
              ('46.02', '2', 'Architecture and Construction'),
              ('46.03', '2', 'Architecture and Construction'),
              ('46.04', '2', 'Architecture and Construction'),
              ('46.05', '2', 'Architecture and Construction'),
              ('46.99', '2', 'Architecture and Construction'),
              ('47.01', '13', 'Manufacturing'),
              ('47.02', '2', 'Architecture and Construction'),
              ('47.03', '13', 'Manufacturing'),
              ('47.04', '13', 'Manufacturing'),
              ('47.06', '16', 'Transportation, Distribution and Logistics'),
              ('47.99', '16', 'Transportation, Distribution and Logistics'),
              ('48.05', '13', 'Manufacturing'),
              ('48.07', '13', 'Manufacturing'),
              ('48.99', '13', 'Manufacturing'),
              ('49.01', '16', 'Transportation, Distribution and Logistics'),
              ('49.02', '16', 'Transportation, Distribution and Logistics'),
              ('49.03', '16', 'Transportation, Distribution and Logistics'),
              ('49.99', '16', 'Transportation, Distribution and Logistics'),
              ('50.04', '3', 'Arts, A/V Technology and Communications'),
              ('50.06', '3', 'Arts, A/V Technology and Communications'),
              ('50.07', '3', 'Arts, A/V Technology and Communications'),
              ('50.09', '3', 'Arts, A/V Technology and Communications'),
              ('50.99', '3', 'Arts, A/V Technology and Communications'),
              ('51.01', '8', 'Health Science'),
              ('51.02', '8', 'Health Science'),
              ('51.04', '8', 'Health Science'),
              ('51.05', '8', 'Health Science'),
              ('51.06', '8', 'Health Science'),
              ('51.07', '8', 'Health Science'),
              ('51.08', '8', 'Health Science'),
              ('51.09', '8', 'Health Science'),
              ('51.10', '8', 'Health Science'),
              ('51.11', '8', 'Health Science'),
              ('51.15', '10', 'Human Services'),
              ('51.18', '8', 'Health Science'),
              ('51.20', '8', 'Health Science'),
              ('51.22', '8', 'Health Science'),
              ('51.23', '8', 'Health Science'),
              ('51.24', '8', 'Health Science'),
              ('51.25', '1', 'Agriculture, Food and Natural Resources'),
              ('51.26', '8', 'Health Science'),
              ('51.27', '8', 'Health Science'),
              ('51.31', '8', 'Health Science'),
              ('51.38', '8', 'Health Science'),
              ('51.39', '8', 'Health Science'),
              ('52.02', '4', 'Business, Management and Administration'),
              ('52.03', '6', 'Finance'),
              ('52.04', '4', 'Business, Management and Administration'),
              ('52.06', '6', 'Finance'),
              ('52.07', '4', 'Business, Management and Administration'),
              ('52.08', '6', 'Finance'),
              ('52.09', '9', 'Hospitality and Tourism'),
              ('52.10', '4', 'Business, Management and Administration'),
              ('52.11', '4', 'Business, Management and Administration'),
              ('52.12', '11', 'Information Technology'),
              ('52.13', '4', 'Business, Management and Administration'),
              ('52.14', '14', 'Marketing, Sales and Service'),
              ('52.16', '6', 'Finance'),
              ('52.17', '6', 'Finance'),
              ('52.18', '14', 'Marketing, Sales and Service'),
              ('52.19', '14', 'Marketing, Sales and Service'),
              ('52.99', '4', 'Business, Management and Administration');";
                // Runs only if both the drop and the create reported success, so rows are never
                // sent to a table whose creation failed.
                result = ExecuteChange("static_Programs_CTE_IacCodesToCareerPathwayCrosswalkV2_WI", 1, prefix, suffix);
            }

            // True only when all three statements reported success.
            return result;
        }

        /// <summary>
        /// Removes Attendance rows whose DayNumber is 0, for years from 2019 on.
        /// </summary>
        private static bool DoUpdate_190723_1()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;

            // For a gYearToApply below 2019 nothing runs and result stays true, so the method
            // reports success without touching the table. For 2019 or later the delete runs.
            if (gYearToApply >= 2019)
            {
                if (result)
                {
                    prefix = "DELETE FROM ";
                    // The WHERE clause limits the delete to DayNumber 0, and rows with any other
                    // day number are kept. A second run finds no matching rows and deletes
                    // nothing.
                    suffix = "  WHERE (DayNumber=0);";
                    result = ExecuteChange("Attendance", 2, prefix, suffix);
                }
            }

            return result;
        }

        /// <summary>
        /// Recreates database views through CreateDatabaseViews_3, but only for years before 2018.
        /// </summary>
        private static bool DoUpdate_190723_2()
        {
            bool result = true;
            // nextYear joins the last two digits of the year and of the following year, each
            // padded to two digits. For example, 2017 gives "1718", and 2099 gives "9900" because
            // 2100 % 100 is 0.
            string nextYear = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);

            // From 2018 on the views are not touched and the method returns true.
            if (gYearToApply < 2018)
            {
                if (result)
                { 
                    result = CreateDatabaseViews_3(nextYear);
                }
            }

            return result;
        }

        /// <summary>
        /// Drops and recreates the NE enrollment history table, so any rows already in it are
        /// discarded when this runs.
        /// </summary>
        private static bool DoUpdate_190723_3()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;

            if (result)
            {
                prefix = "DROP TABLE IF EXISTS ";
                suffix = ";";
                // Every call on this table passes 2 as the numeric argument, where the crosswalk
                // table above uses 1.
                result = ExecuteChange("EnrollmentHistory_NE", 2, prefix, suffix);
            }
            if (result)
            {
                prefix = "CREATE TABLE ";
                // The composite key (StuRefNum, SequenceID) lets one student hold several history
                // rows told apart by SequenceID, and a second row with the same pair is rejected.
                // FTE defaults to 100, and SequenceID and ResidencyStatus default to 0. The entry
                // and exit codes and dates may be NULL. UpdateDate is NOT NULL with no default, so
                // inserts are expected to supply it.
                suffix = "" +
                    "  (" +
                    "  `StuRefNum` bigint(20) NOT NULL DEFAULT '0'," +
                    "  `SequenceID` smallint(6) NOT NULL DEFAULT 0," +
                    "  `DbBuildingNumber` bigint(20) NOT NULL," +
                    "  `FTE` smallint(6) NOT NULL DEFAULT 100," +
                    "  `ResidencyStatus` smallint(6) NOT NULL DEFAULT 0," +
                    "  `EntryCode` varchar(6) DEFAULT NULL," +
                    "  `ExitCode` varchar(6) DEFAULT NULL," +
                    "  `EntryDate` date DEFAULT NULL," +
                    "  `ExitDate` date DEFAULT NULL," +
                    "  `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN'," +
                    "  `UpdateDate` datetime NOT NULL," +
                    "  PRIMARY KEY(`StuRefNum`,`SequenceID`)" +
                    "  ) " +
                    "  ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                result = ExecuteChange("EnrollmentHistory_NE", 2, prefix, suffix);
            }

            return result;
        }

        /// <summary>
        /// Replaces three beginning-of-year checklist entries with three others, which are added
        /// once for each building.
        /// </summary>
        private static bool DoUpdate_190723_4()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;

            if (result)
            {
                // Deletes the three named checkboxes for all buildings at once, because the WHERE
                // clause tests only CheckboxName and not BuildingNum.
                prefix = "DELETE FROM ";
                suffix = @" 
                           WHERE CheckboxName IN ('cb_online_application','cb_lunch_status','cb_extend_benefits'); ";
                result = ExecuteChange("BeginningOfYearChecklist", 2, prefix, suffix);
            }

            if (result)
            {
                // Buildings are read from gBuildingsList by row index and by the BuildingNumber
                // column. With zero rows the loop body never runs, no checklist rows are added,
                // and result keeps the value returned by the delete.
                int recordCount = gBuildingsList.Rows.Count;
                string buildingNumber = string.Empty;

                if (result)
                {
                    // Nothing is checked between iterations, so an insert is attempted for every
                    // building. Afterwards, result holds the outcome of the last building's
                    // insert.
                    for (int i = 0; i < recordCount; i++)
                    {
                        // ToString turns the cell value into text, which the format below places
                        // inside single quotes.
                        buildingNumber = gBuildingsList.Rows[i]["BuildingNumber"].ToString();
                        prefix = "INSERT INTO ";
                        // {0} appears three times and is filled with the same building number.
                        // Building 12, for example, yields ('cb_uncheck_last_year', '12'),
                        // ('cb_check_this_year', '12') and ('cb_locker_num_combination', '12') in
                        // one statement. The column list names only CheckboxName and BuildingNum,
                        // so any other columns take their defaults.
                        suffix = string.Format(@"           
                              (CheckboxName, BuildingNum) VALUES
                                 ('cb_uncheck_last_year', '{0}')," +
                                @"  ('cb_check_this_year', '{0}')," +
                                @"  ('cb_locker_num_combination', '{0}'); ",
                            buildingNumber);
                        result = ExecuteChange("BeginningOfYearChecklist", 2, prefix, suffix);

                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Clears the IsParentMealsApplication flag in SysInfo_AdminInfo wherever it is set.
        /// </summary>
        private static bool DoUpdate_190724_1()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;

            if (result)
            {
                prefix = "UPDATE ";
                // The UPDATE is limited to rows already set to 1, so other values are left
                // untouched and a second run matches no rows.
                suffix = @"
                SET IsParentMealsApplication=0 WHERE IsParentMealsApplication=1; ";
                result = ExecuteChange("SysInfo_AdminInfo", 4, prefix, suffix);
            }

            return result;
        }

        /// <summary>
        /// Adds three grading-option columns to Gradebook_Categories, only for years before 2019.
        /// </summary>
        private static bool DoUpdate_190724_2()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;

            // For 2019 or later nothing runs and the method returns true.
            if (gYearToApply < 2019)
            {
                if (result)
                {
                    prefix = "ALTER TABLE ";
                    // All three columns are added in one ALTER TABLE, each placed with AFTER.
                    // DecayingAverage is placed after RecentScores, which is why RecentScores is
                    // listed before it in the same statement. Existing rows get the defaults 1, 0
                    // and 0.00. MySQL rejects adding a column that already exists, so a second run
                    // on the same table fails.
                    suffix = @" 
                    ADD COLUMN `CalculateOption` SMALLINT(6) NOT NULL DEFAULT 1 AFTER `AssignmentWeights`, " +
                    @" ADD COLUMN `RecentScores` SMALLINT(6) NOT NULL DEFAULT 0 AFTER `LowScoresToDrop`, " +
                    @" ADD COLUMN `DecayingAverage` FLOAT(10,2) NOT NULL DEFAULT 0 AFTER `RecentScores`;";
                    result = ExecuteChange("Gradebook_Categories", 4, prefix, suffix);
                }
            }

            return result;
        }

        /// <summary>
        /// Adds two columns to the NE enrollment history table that DoUpdate_190723_3 creates. The
        /// first ALTER places its column after DbBuildingNumber, a column from that table
        /// definition.
        /// </summary>
        private static bool DoUpdate_190725_1()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;

            if (result)
            {
                prefix = "ALTER TABLE ";
                // Existing rows receive IsCalculatedAttendance 1.
                suffix = @" 
                    ADD COLUMN `IsCalculatedAttendance` tinyint(1) NOT NULL DEFAULT '1' AFTER `DbBuildingNumber`;";
                result = ExecuteChange("EnrollmentHistory_NE", 2, prefix, suffix);
            }
            if (result)
            {
                prefix = "ALTER TABLE ";
                // This step names IsCalculatedAttendance in its AFTER clause, so it depends on the
                // first ALTER having succeeded, and the result check skips it otherwise. The
                // column is unsigned float(5,2), so stored values range from 0.00 to 999.99.
                suffix = @" 
                    ADD COLUMN `StudentDaysEnrolled` float(5, 2) UNSIGNED DEFAULT 0.00 AFTER `IsCalculatedAttendance`;";
                result = ExecuteChange("EnrollmentHistory_NE", 2, prefix, suffix);
            }

            return result;
        }

        /// <summary>
        /// Registers enrollment history fields for the student list feature in three parts: two new
        /// categories, their items, and five further IA items in the existing categories 6 and 11.
        /// </summary>
        private static bool DoUpdate_190730_1()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;

            if (result)
            {
                prefix = "INSERT INTO ";
                // The VALUES list names no columns, so the values must follow the table's column
                // order: id 46, a display name and the two-letter code NE.
                suffix = @" VALUES 
                (46, 'Enrollment History', 'NE');";
                result = ExecuteChange("static_studentlistcategory", 1, prefix, suffix);
            }
            if (result)
            {
                prefix = "INSERT INTO ";
                // Category 47 is the WI counterpart of 46. The item rows below refer to 46 and 47
                // in their second value.
                suffix = @" VALUES 
                (47, 'Enrollment History', 'WI');";
                result = ExecuteChange("static_studentlistcategory", 1, prefix, suffix);
            }
            if (result)
            {
                prefix = "INSERT INTO ";
                // Each NE item row holds, in order: the item id, category 46, a display name, a
                // table name, a select fragment with its AS alias, two further column references,
                // the code NE, and a final flag that is 1 only on the Y/N CASE row. In this
                // verbatim string the backslash is kept literally, so MySQL receives \' and reads
                // it as a quote inside the fragment's literal. This gives, for example,
                // Date_Format(ehne.EntryDate, '%m/%d/%Y').
                suffix = @" VALUES 
                (2700, 46, 'Entry Date', 'enrollmenthistory_NE', 'Date_Format(ehne.EntryDate, \'%m/%d/%Y\') AS EH_EntryDate', 'ehne.EntryDate', 'ehne.EntryDate', 'NE', 0),
                (2701, 46, 'Entry Code', 'enrollmenthistory_NE', 'ehne.EntryCode AS EH_EntryCode', 'ehne.EntryCode', 'ehne.EntryCode', 'NE', 0),
                (2702, 46, 'Entry Code Txt', 'enrollmenthistory_NE', 'ehneec.AddCodeDesc AS EH_EntryCdTxt', 'ehneec.AddCodeDesc', 'ehneec.AddCodeDesc', 'NE', 0),
                (2703, 46, 'Exit Date', 'enrollmenthistory_NE', 'Date_Format(ehne.ExitDate, \'%m/%d/%Y\') AS EH_ExitDate', 'ehne.ExitDate', 'ehne.ExitDate', 'NE', 0),
                (2704, 46, 'Exit Code', 'enrollmenthistory_NE', 'ehne.ExitCode AS EH_ExitCode', 'ehne.ExitCode', 'ehne.ExitCode', 'NE', 0),
                (2705, 46, 'Exit Code Txt', 'enrollmenthistory_NE', 'ehnedc.DropCodeDesc AS EH_ExitCdTxt', 'ehnedc.DropCodeDesc', 'ehnedc.DropCodeDesc', 'NE', 0),
                (2710, 46, 'Calculated Attendance', 'enrollmenthistory_NE', '(CASE WHEN ehne.IsCalculatedAttendance = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_Calc', 'ehne.IsCalculatedAttendance', 'ehne.IsCalculatedAttendance', 'NE', 1),
                (2711, 46, 'Student Days Enrolled', 'enrollmenthistory_NE', 'ehne.StudentDaysEnrolled AS EH_DaysEnr', 'ehne.StudentDaysEnrolled', 'ehne.StudentDaysEnrolled', 'NE', 0),
                (2720, 46, 'FTE', 'enrollmenthistory_NE', 'ehne.FTE AS EH_FTE', 'ehne.FTE', 'ehne.FTE', 'NE', 0),
                (2730, 46, 'Residency Status Cd', 'enrollmenthistory_NE', 'ehne.ResidencyStatus AS EH_ResStat', 'ehne.ResidencyStatus', 'ehne.ResidencyStatus', 'NE', 0),
                (2731, 46, 'Residency Status Txt', 'enrollmenthistory_NE', 'ehners.ResidentStatusDescription AS EH_ResStatTxt', 'ehners.ResidentStatusDescription', 'ehners.ResidentStatusDescription', 'NE', 0);";
                // The fragments use the table aliases ehne, ehneec, ehnedc and ehners. These rows
                // only reference those aliases and never declare them.
                result = ExecuteChange("static_studentlistcategoryitems", 1, prefix, suffix);
            }

            if (result)
            {
                prefix = "INSERT INTO ";
                // Same layout for WI under category 47, with IDs from 2800 to 2851. The four Y/N
                // CASE rows (2820, 2821, 2822 and 2830) are the ones ending in 1.
                suffix = @" VALUES 
                (2800, 47, 'Entry Date', 'enrollmenthistory_WI', 'Date_Format(ehwi.EntryDate, \'%m/%d/%Y\') AS EH_EntryDate', 'ehwi.EntryDate', 'ehwi.EntryDate', 'WI', 0),
                (2801, 47, 'Entry Code', 'enrollmenthistory_WI', 'ehwi.EntryCode AS EH_EntryCode', 'ehwi.EntryCode', 'ehwi.EntryCode', 'WI', 0),
                (2802, 47, 'Entry Code Txt', 'enrollmenthistory_WI', 'ehwiec.AddCodeDesc AS EH_EntryCdTxt', 'ehwiec.AddCodeDesc', 'ehwiec.AddCodeDesc', 'WI', 0),
                (2803, 47, 'Exit Date', 'enrollmenthistory_WI', 'Date_Format(ehwi.ExitDate, \'%m/%d/%Y\') AS EH_ExitDate', 'ehwi.ExitDate', 'ehwi.ExitDate', 'WI', 0),
                (2804, 47, 'Exit Code', 'enrollmenthistory_WI', 'ehwi.ExitCode AS EH_ExitCode', 'ehwi.ExitCode', 'ehwi.ExitCode', 'WI', 0),
                (2805, 47, 'Exit Code Txt', 'enrollmenthistory_WI', 'ehwidc.DropCodeDesc AS EH_ExitCdTxt', 'ehwidc.DropCodeDesc', 'ehwidc.DropCodeDesc', 'WI', 0),
                (2810, 47, 'Enrollment Type Cd', 'enrollmenthistory_WI', 'ehwi.EnrollmentType AS EH_EnrollTypeCd', 'ehwi.EnrollmentType', 'ehwi.EnrollmentType', 'WI', 0),
                (2811, 47, 'Enrollment Type Txt', 'enrollmenthistory_WI', 'ehwiet.EnrollmentTypeDescription AS EH_EnrTypeTxt', 'ehwiet.EnrollmentTypeDescription', 'ehwiet.EnrollmentTypeDescription', 'WI', 0),
                (2820, 47, 'Repeat Grade', 'enrollmenthistory_WI', 
                '(CASE WHEN ehwi.IsRepeatGrade = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_RepeatGrade', 'ehwi.IsRepeatGrade', 'ehwi.IsRepeatGrade', 'WI', 1),
                (2821, 47, 'Completed School Term', 'enrollmenthistory_WI', '(CASE WHEN ehwi.IsCompletedSchoolTerm = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_CompleteSchTrm', 'ehwi.IsCompletedSchoolTerm', 'ehwi.IsCompletedSchoolTerm', 'WI', 1),
                (2822, 47, 'Private Choice Participant', 'enrollmenthistory_WI', '(CASE WHEN ehwi.IsPrivateSchoolChoiceParticipant = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_PrivChoice', 'ehwi.IsPrivateSchoolChoiceParticipant', 'ehwi.IsPrivateSchoolChoiceParticipant', 'WI', 1),
                (2830, 47, 'Calculated Attendance', 'enrollmenthistory_WI', '(CASE WHEN ehwi.IsCalculatedAttendance = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_CalcAtt', 'ehwi.IsCalculatedAttendance', 'ehwi.IsCalculatedAttendance', 'WI', 1),
                (2831, 47, 'Actual Days Attendance', 'enrollmenthistory_WI', 'ehwi.ActualDaysAttendance AS EH_ActualDays', 'ehwi.ActualDaysAttendance', 'ehwi.ActualDaysAttendance', 'WI', 0),
                (2832, 47, 'Possible Days Attendance', 'enrollmenthistory_WI', 'ehwi.PossibleDaysAttendance AS EH_PossibDays', 'ehwi.PossibleDaysAttendance', 'ehwi.PossibleDaysAttendance', 'WI', 0),
                (2840, 47, 'Expected Transfer Ed Org', 'enrollmenthistory_WI', 'ehwi.ExpectedTransferEducationOrganization AS EH_ExpTransEdOrg', 'ehwi.ExpectedTransferEducationOrganization', 'ehwi.ExpectedTransferEducationOrganization', 'WI', 0),
                (2841, 47, 'Expected Transfer Ed Org Txt', 'enrollmenthistory_WI', 'ehwietlea.NameOfInstitution AS EH_ExpTransEdOrgTxt', 'ehwietlea.NameOfInstitution', 'ehwietlea.NameOfInstitution', 'WI', 0),
                (2850, 47, 'Expected Transfer School', 'enrollmenthistory_WI', 'ehwi.ExpectedTransferSchool AS EH_ExpTransSchool', 'ehwi.ExpectedTransferSchool', 'ehwi.ExpectedTransferSchool', 'WI', 0),
                (2851, 47, 'Expected Transfer School Txt', 'enrollmenthistory_WI', 'ehwietsch.NameOfInstitution AS EH_ExpTransSchoolTxt', 'ehwietsch.NameOfInstitution', 'ehwietsch.NameOfInstitution', 'WI', 0);";
                result = ExecuteChange("static_studentlistcategoryitems", 1, prefix, suffix);
            }

            if (result)
            {
                prefix = "INSERT INTO ";
                // These five rows belong to categories 6 and 11 and carry the code IA. Rows 1857
                // and 1859 name biliteracy_seal_2 and biliteracy_seal_3 and read the language name
                // through the aliases bs2 and bs3.
                suffix = @" VALUES 
                (1856, 6, 'Biliteracy Seal 2nd Language Cd', 'stucontactrefother', 'scro.BiliteracySeal2ndLanguage AS BSeal2Cd', 'scro.BiliteracySeal2ndLanguage', 'scro.BiliteracySeal2ndLanguage', 'IA', 0),
                (1857, 6, 'Biliteracy Seal 2nd Language Txt', 'biliteracy_seal_2', 'bs2.LanguageNameISO AS BSeal2Txt', 'bs2.LanguageNameISO', 'bs2.LanguageNameISO', 'IA', 0),
                (1858, 6, 'Biliteracy Seal 3rd Language Cd', 'stucontactrefother', 'scro.BiliteracySeal3rdLanguage AS BSeal3Cd', 'scro.BiliteracySeal3rdLanguage', 'scro.BiliteracySeal3rdLanguage', 'IA', 0),
                (1859, 6, 'Biliteracy Seal 3rd Language Txt', 'biliteracy_seal_3', 'bs3.LanguageNameISO AS BSeal3Txt', 'bs3.LanguageNameISO', 'bs3.LanguageNameISO', 'IA', 0),
                (913, 11, 'Tuitioned Out Accountable School', 'enrollmenthistory', 'eh.TuitionedOutAccountableSchool AS TuitOutAcctSch', 'eh.TuitionedOutAccountableSchool', 'eh.TuitionedOutAccountableSchool', 'IA', 0);";
                // A failure on any of the four inserts stops the rest. This method does nothing to
                // undo the inserts that already ran, so a rerun would meet IDs already present.
                result = ExecuteChange("static_studentlistcategoryitems", 1, prefix, suffix);
            }

            return result;
        }

        /// <summary>
        /// Adds item IDs created by DoUpdate_190730_1 to static_studentlistitems, for years from
        /// 2019 on.
        /// </summary>
        private static bool DoUpdate_190730_2()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;
            {
                int buildingsCount = gBuildingsList.Rows.Count;

                // The three year checks are identical. For years before 2019 no insert runs and
                // the method returns true. For 2019 or later all three run in order, each only if
                // the previous one succeeded.
                if (gYearToApply >= 2019)
                {
                    if (result)
                    {
                        prefix = "INSERT INTO ";
                        // Each parenthesised value is a single-column row. These 11 values are the
                        // NE item IDs from the category 46 rows.
                        suffix = " VALUES (2700),(2701),(2702),(2703),(2704),(2705),(2710),(2711),(2720),(2730),(2731);";
                        result = ExecuteChange("static_studentlistitems", 2, prefix, suffix);
                    }
                }
                if (gYearToApply >= 2019)
                {
                    if (result)
                    {
                        prefix = "INSERT INTO ";
                        // WI item IDs from the category 47 rows, one row per value.
                        suffix = " VALUES (2800),(2801),(2802),(2803),(2804),(2805),(2810),(2811),(2820),(2821),(2830),(2831),(2832),(2840),(2841),(2850),(2851);";
                        result = ExecuteChange("static_studentlistitems", 2, prefix, suffix);
                    }
                }
                if (gYearToApply >= 2019)
                {
                    if (result)
                    {
                        prefix = "INSERT INTO ";
                        // The IA item IDs that DoUpdate_190730_1 placed in categories 6 and 11.
                        suffix = " VALUES (1856),(1857),(1858),(1859),(913);";
                        result = ExecuteChange("static_studentlistitems", 2, prefix, suffix);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Recreates views through CreateDatabaseViews_2 for any year. nextYear is built the same
        /// way as in DoUpdate_190723_2, so 2019 gives "1920".
        /// </summary>
        private static bool DoUpdate_190801_1()
        {
            bool result =  true;
            string nextYear = string.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);

            if (result)
            { 
                result = CreateDatabaseViews_2(nextYear);
            }

            return result;
        }

        /// <summary>
        /// Resets the account-balance import checklist entry to a single row for building number 0.
        /// </summary>
        private static bool DoUpdate_190802_3()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;

            if (result)
            {
                // The delete first removes this checkbox for every building. A successful insert
                // below then leaves one such row however many existed before, and a rerun ends in
                // the same state.
                prefix = "DELETE FROM ";
                suffix = " WHERE CheckboxName = 'cb_import_account_balances'; ";
                result = ExecuteChange("BeginningOfYearChecklist", 2, prefix, suffix);
            }
            if (result)
            {
                prefix = "INSERT INTO ";
                // Unlike DoUpdate_190723_4, this adds one row with BuildingNum 0 instead of one
                // row per building, and the 0 is written as an unquoted number.
                suffix = string.Format(@"           
                              (CheckboxName, BuildingNum) VALUES
                                 ('cb_import_account_balances', 0); ");
                result = ExecuteChange("BeginningOfYearChecklist", 2, prefix, suffix);
            }

            return result;
        }

        /// <summary>
        /// Adds three columns to SpecialEdHistory, each in its own ALTER statement and each gated
        /// on the one before.
        /// </summary>
        private static bool DoUpdate_190806_1()
        {
            bool result = true;
            string prefix = String.Empty;
            string suffix = string.Empty;

            if (result)
            {
                prefix = "ALTER TABLE ";
                // The two hours-per-week columns are unsigned float(5,2) with a default of 0.00,
                // so their values range from 0.00 to 999.99.
                suffix = @" 
                    ADD COLUMN `SpecialEducationHoursPerWeek` float(5, 2) UNSIGNED DEFAULT 0.00 AFTER `Percentage`;";
                result = ExecuteChange("SpecialEdHistory", 1, prefix, suffix);
            }
            if (result)
            {
                prefix = "ALTER TABLE ";
                // This column is placed after SpecialEducationHoursPerWeek, so it relies on the
                // previous ALTER having added that column. The result check skips this step if
                // that ALTER failed.
                suffix = @" 
                    ADD COLUMN `SchoolHoursPerWeek` float(5, 2) UNSIGNED DEFAULT 0.00 AFTER `SpecialEducationHoursPerWeek`;";
                result = ExecuteChange("SpecialEdHistory", 1, prefix, suffix);
            }
            if (result)
            {
                prefix = "ALTER TABLE ";
                // InitialSpecialEducationEntryDate is nullable and starts as NULL on existing
                // rows. Because each column has its own statement, a failure part way leaves the
                // earlier columns in place, and a rerun then fails on the first column that
                // already exists.
                suffix = @" 
                    ADD COLUMN `InitialSpecialEducationEntryDate` DATE DEFAULT NULL AFTER `SpecialEdStatus`;";
                result = ExecuteChange("SpecialEdHistory", 1, prefix, suffix);
            }

            // True only when all three ALTER statements reported success.
            return result;
        }

    }
