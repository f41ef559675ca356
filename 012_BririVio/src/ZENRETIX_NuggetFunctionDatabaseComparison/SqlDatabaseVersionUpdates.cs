/*
 * Applies a dated series of schema and reference-data changes to a MySQL school database, with one
 * private static method for each change that returns true when all its steps succeed. Each method
 * builds an SQL verb prefix and a clause suffix and passes them, with a table name and an org-type
 * value, to the shared ExecuteChange helper. The prefix ends with a space and the suffix starts
 * with one, so a table name fits between them. Inside a method, steps are chained through retVal:
 * the first false result skips every later step and is returned. Some methods read the static
 * gYearToApply, gBuildingsList and gMyConnection to decide their scope, and some rely on earlier
 * ones having run, such as DoUpdate_211220_3 after DoUpdate_211220_1 and DoUpdate_211220_2.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using MySql.Data.MySqlClient;

    //20211217-1 - Adding the column CommonCourseNumber to the Transcript_Courses table
    public partial class SqlDatabaseVersionUpdates
    {
        //----------------------------------------------------------------------------------
        //----------------------------------------------------------------------------------
        //fix the CommonCourseNumber for transcript courses
        private static bool DoUpdate_211217_1()
        {
            // retVal starts true and becomes false as soon as any building's ALTER fails.
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            // gBuildingsList is read as a table with a BuildingNumber column. With zero rows the
            // loop never runs, and the method returns true without changing anything.
            int RowCount = gBuildingsList.Rows.Count;
            System.Int16 BuildingNum;

            for (int row = 0; row < RowCount; row++)
            {
                // Convert.ToInt16 throws if the cell is DBNull or lies outside -32768..32767, so
                // every BuildingNumber must be a small non-null integer.
                BuildingNum = Convert.ToInt16(gBuildingsList.Rows[row]["BuildingNumber"]);

                // Each building has its own Transcript_Courses table for the year in gYearToApply,
                // so the name is resolved row by row. For example, building 3 yields the
                // district-type name for building 3 and that year, and the ALTER is applied to
                // that table alone.
                string TableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Transcript_Courses", (int)SqlDatabaseVersionFunctions.TableTypes.DistrictTable, gYearToApply, BuildingNum);

                // After a failure the loop still walks the remaining rows, but this check skips
                // their ALTERs. Buildings after the failing one stay unchanged, and false is
                // returned.
                if (retVal)
                {
                    sqlCmd = "ALTER TABLE ";
                    // The new column follows RalvoBexCourseCode, so that column must already exist in
                    // each building's table. NOT NULL DEFAULT '' fills existing rows with an empty
                    // string, not NULL.
                    NextSqlCmd = " ADD COLUMN `CommonCourseNumber` VARCHAR(7) NOT NULL DEFAULT '' AFTER `RalvoBexCourseCode`; ";
                    retVal = ExecuteChange(TableName, (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
                }
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //add the StartYearAsOfFall and EndYearAsOfFall fields to the list of locations for import
        private static bool DoUpdate_211220_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            //add the new fields
            if (retVal)
            {
                sqlCmd = "ALTER TABLE ";
                // Neither column has an AFTER clause, so MySQL appends both as the last two
                // columns of the table. DoUpdate_211220_3 depends on that position when it inserts
                // rows without a column list. Both columns default to null, so existing locations
                // get no year range until later updates set one.
                NextSqlCmd = " ADD COLUMN StartYearAsOfFall smallint(6) default null, ADD COLUMN EndYearAsOfFall smallint(6) default null;";
                retVal = ExecuteChange("Static_EducationLocations_IA", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //  set the school year value for ended private schools that no longer have active data in WISEdata
        private static bool DoUpdate_211220_2()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            //now update the ended schools and the universities with the new ending year
            if (retVal)
            {
                sqlCmd = "UPDATE ";
                // Every listed LocationCode gets 2020 as its end year, and codes that match no row
                // are ignored. Some of these codes, such as '04410000', are inserted again by
                // DoUpdate_211220_3 with 2021 as the start year. This update must therefore run
                // before that insert; otherwise the newly inserted rows would also receive 2020.
                NextSqlCmd = " SET EndYearAsOfFall = 2020 WHERE LocationCode IN ('02700000', '04230000', '05040000', '12240000', '14490000', '18540000', '19670000', '20160000', '22050000', '23490000', '23670000',  '28340000', '47870000', '53010000', '53280000', '53370000', '56250000', '58680000', '64170000', '65910000', '66330000', '67500000', '70830000',  '260901', '260910', '152992', '153001', '153108', '153126', '153214', '153311', '153320', '153366', '153375', '367024', '153418', '153409', '153922', '153621', '153861', '153977',  '04410000', '01710000', '02618504', '03330000', '01268108', '61008101', '10820000', '27098501', '12060000', '13590000', '61008105', '65798503', '19650000', '06570000', '21510000', '24030000',  '17378504', '42718506', '31950000', '33128115', '10538217', '21698502', '40330000', '41048103', '60398115', '47740000', '48600000', '12788110', '12788103', '18638136', '69308503', '60398102',  '60910000', '41498104', '14768108', '18638126', '54868102', '67958105', '05858107', '10538117', '62198102', '62730000', '17378505', '65920000',  '154013', '154262', '154156', '154518', '154590'); ";
                retVal = ExecuteChange("Static_EducationLocations_IA", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //add all the missing school locations for 2021
        private static bool DoUpdate_211220_3()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            //now insert all the missing locations for 2021
            if (retVal)
            {
                sqlCmd = "INSERT INTO ";
                // The VALUES list names no columns, so each eight-value row must match the table's
                // column order exactly. The trailing 2021 and null line up with the
                // StartYearAsOfFall and EndYearAsOfFall columns appended by DoUpdate_211220_1. In
                // the C# literal, \\' becomes \' in SQL, which MySQL reads as an apostrophe inside
                // the quoted name, as in St Luke\'s College. Traced: if a row for '04410000'
                // already existed, DoUpdate_211220_2 has closed it at 2020, and this insert adds a
                // second row starting in 2021 with no end year.
                NextSqlCmd = " VALUES ('04410000', 'A-H-S-T-W', '78', 'IA', '', 0, 2021, null),('01710000', 'Alta-Aurelia', '11', 'IA', '', 0, 2021, null),('10820000', 'Central DeWitt', '23', 'IA', '', 0, 2021, null),('12060000', 'Clarion-Goldfield-Dows', '99', 'IA', '', 0, 2021, null),('13590000', 'Colo-NESCO School', '85', 'IA', '', 0, 2021, null),('19650000', 'Easton Valley', '49', 'IA', '', 0, 2021, null),('06570000', 'Eddyville-Blakesburg-Fremont', '90', 'IA', '', 0, 2021, null),('21510000', 'Exira-Elk Horn-Kimballton', '05', 'IA', '', 0, 2021, null),('24030000', 'Garner-Hayfield-Ventura', '41', 'IA', '', 0, 2021, null),('31950000', 'Greene County', '37', 'IA', '', 0, 2021, null),('40330000', 'Maple Valley - Anthon Oto', '67', 'IA', '', 0, 2021, null),('47740000', 'North Fayette Valley', '33', 'IA', '', 0, 2021, null),('03330000', 'North Union', '32', 'IA', '', 0, 2021, null),('48600000', 'Odebolt Arthur Battle Creek Ida Grove', '81', 'IA', '', 0, 2021, null),('60910000', 'South Central Calhoun', '13', 'IA', '', 0, 2021, null),('62730000', 'Sumner-Fredericksburg', '09', 'IA', '', 0, 2021, null),('65920000', 'Van Buren County', '89', 'IA', '', 0, 2021, null),('02258102', 'Ames Christian School', '', 'IA', '', 0, 2021, null),('02618504', 'Ankeny Christian Academy K-6', '', 'IA', '', 0, 2021, null),('17378505', 'Bergman Academy', '', 'IA', '', 0, 2021, null),('01268108', 'Bishop Garrigan Campus ', '', 'IA', '', 0, 2021, null),('67958112', 'Blessed Maria Assunta', '', 'IA', '', 0, 2021, null),('10538102', 'Cedar Valley Christian School', '', 'IA', '', 0, 2021, null),('27098501', 'Central Iowa Christian  School', '', 'IA', '', 0, 2021, null),('12338102', 'Clear Lake Classical School', '', 'IA', '', 0, 2021, null),('65798503', 'Des Moines Christian School 6-12', '', 'IA', '', 0, 2021, null),('60398107', 'Dual Language Academy', '', 'IA', '', 0, 2021, null),('31418103', 'Faith Academy', '', 'IA', '', 0, 2021, null),('17378507', 'Grand View Christian Middle School', '', 'IA', '', 0, 2021, null),('58058109', 'Grand View Elementary', '', 'IA', '', 0, 2021, null),('17378504', 'Grand View High School', '', 'IA', '', 0, 2021, null),('31418106', 'Heritage Christian School', '', 'IA', '', 0, 2021, null),('42718506', 'Iowa Mennonite School dba Hillcrest Academy', '', 'IA', '', 0, 2021, null),('69578225', 'Jordahl Academy', '', 'IA', '', 0, 2021, null),('17378014', 'Joshua Christian Academy', '', 'IA', '', 0, 2021, null),('33128115', 'Keokuk Catholic Schools - Saint Vincents', '', 'IA', '', 0, 2021, null),('69618148', 'La Salle Catholic School', '', 'IA', '', 0, 2021, null),('10538117', 'LaSalle Catholic Elementary School', '', 'IA', '', 0, 2021, null),('10538217', 'LaSalle Catholic Middle School', '', 'IA', '', 0, 2021, null),('21698502', 'Maharishi School', '', 'IA', '', 0, 2021, null),('05858107', 'Marquette Catholic Elementary', '', 'IA', '', 0, 2021, null),('41048105', 'Marshalltown Christian School', '', 'IA', '', 0, 2021, null),('60398115', 'Mater Dei School Immaculate Conception Center', '', 'IA', '', 0, 2021, null),('06218106', 'Morning Star Academy', '', 'IA', '', 0, 2021, null),('14768109', 'One School Global - Council Bluffs', '', 'IA', '', 0, 2021, null),('17378120', 'One School Global - Des Moines', '', 'IA', '', 0, 2021, null),('50498301', 'Ottumwa Christian School', '', 'IA', '', 0, 2021, null),('18638126', 'Our Lady of Guadalupe', '', 'IA', '', 0, 2021, null),('12788110', 'Prince of Peace Catholic High School', '', 'IA', '', 0, 2021, null),('12788103', 'Prince of Peace Elementary', '', 'IA', '', 0, 2021, null),('18638136', 'Resurrection Elementary', '', 'IA', '', 0, 2021, null),('06218110', 'Rivermont Collegiate', '', 'IA', '', 0, 2021, null),('67958105', 'Saint Edward School', '', 'IA', '', 0, 2021, null),('69308503', 'Scattergood Friends School', '', 'IA', '', 0, 2021, null),('60398102', 'Siouxland Christian School', '', 'IA', '', 0, 2021, null),('41498104', 'Spalding Catholic School', '', 'IA', '', 0, 2021, null),('14768108', 'St Albert School', '', 'IA', '', 0, 2021, null),('41048103', 'St Francis - Marshalltown', '', 'IA', '', 0, 2021, null),('67958607', 'St Joseph Elementary', '', 'IA', '', 0, 2021, null),('18638113', 'St Joseph the Worker', '', 'IA', '', 0, 2021, null),('02618101', 'St Luke the Evangelist Catholic School ', '', 'IA', '', 0, 2021, null),('62198102', 'St Mary Grade School -  Storm Lake', '', 'IA', '', 0, 2021, null),('54868102', 'St Mary\\'s Grade School - RSM', '', 'IA', '', 0, 2021, null),('61008105', 'St Teresa of Calcutta School - Ossian', '', 'IA', '', 0, 2021, null),('61008101', 'St Teresa of Calcutta School - Spillville', '', 'IA', '', 0, 2021, null),('61008107', 'St. Teresa of Calcutta School - Calmar', '', 'IA', '', 0, 2021, null),('18638163', 'Tri-State Christian', '', 'IA', '', 0, 2021, null),('07478109', 'Trinity Christian High School', '', 'IA', '', 0, 2021, null),('152992', 'Briar Cliff University', '', 'IA', '', 1, 2021, null),('153001', 'Buena Vista University', '', 'IA', '', 1, 2021, null),('153108', 'Central College', '', 'IA', '', 1, 2021, null),('153126', 'Clarke University', '', 'IA', '', 1, 2021, null),('153214', 'Des Moines Area Community College', '', 'IA', '', 1, 2021, null),('154156', 'Des Moines University', '', 'IA', '', 1, 2021, null),('153311', 'Eastern Iowa Community College', '', 'IA', '', 1, 2021, null),('153320', 'Faith Baptist Bible College and Theological Seminary', '', 'IA', '', 1, 2021, null),('153366', 'Graceland University-Lamoni', '', 'IA', '', 1, 2021, null),('153375', 'Grand View University', '', 'IA', '', 1, 2021, null),('153621', 'Iowa Wesleyan University', '', 'IA', '', 1, 2021, null),('153861', 'Maharishi University of Management', '', 'IA', '', 1, 2021, null),('153922', 'Marshalltown Community College', '', 'IA', '', 1, 2021, null),('153977', 'Mercy College of Health Sciences', '', 'IA', '', 1, 2021, null),('154013', 'Mount Mercy University', '', 'IA', '', 1, 2021, null),('260910', 'Purdue University Global - Cedar Falls', '', 'IA', '', 1, 2021, null),('153418', 'Purdue University Global - Cedar Rapids', '', 'IA', '', 1, 2021, null),('260901', 'Purdue University Global - Davenport', '', 'IA', '', 1, 2021, null),('367024', 'Purdue University Global - Des Moines', '', 'IA', '', 1, 2021, null),('153409', 'Purdue University Global - Mason City', '', 'IA', '', 1, 2021, null),('154262', 'St Luke\\'s College', '', 'IA', '', 1, 2021, null),('154518', 'Waldorf University', '', 'IA', '', 1, 2021, null),('154590', 'William Penn University', '', 'IA', '', 1, 2021, null),('153296', 'Ellsworth Community College', '', 'IA', '', 1, 2021, null),('373085', 'Ross College - Quad Cities', '', 'IA', '', 1, 2021, null),('480499', 'Shiloh University', '', 'IA', '', 1, 2021, null),('999999', 'Other - Post Secondary', '', 'IA', '', 1, 2021, null);";
                retVal = ExecuteChange("Static_EducationLocations_IA", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //add columns to the SysInfo_SchoolData table to allow for reporting class rank if doing eTranscripts
        private static bool DoUpdate_211223_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "ALTER TABLE ";
                // Existing rows receive 'SU' and 1. 'SU' is one of the TitleCode values that
                // DoUpdate_211223_2 loads into TranscriptContactPositionTitle, so the default
                // matches a listed title. This change passes the School org type, unlike the State
                // type used for that lookup table.
                NextSqlCmd = " ADD COLUMN `transcript_contact_position_title` VARCHAR(2) NOT NULL DEFAULT 'SU',  ADD COLUMN `etranscript_rank_term` SMALLINT(6) NOT NULL DEFAULT 1; ";
                retVal = ExecuteChange("SysInfo_SchoolData", (int)SqlDatabaseVersionFunctions.OrgTypes.School, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //create the TranscriptContactPositionTitle table 
        private static bool DoUpdate_211223_2()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            //drop
            if (retVal)
            {
                // DROP TABLE IF EXISTS lets this method run on a database where the table already
                // exists. Any rows already there are discarded and replaced by the eight inserted
                // below.
                sqlCmd = "DROP TABLE IF EXISTS ";
                NextSqlCmd = ";";
                retVal = ExecuteChange("TranscriptContactPositionTitle", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }
            //create
            if (retVal)
            {
                // The create must follow the drop, and the insert must follow the create, and the
                // retVal chain enforces that order. If the drop fails, neither later step runs.
                sqlCmd = "CREATE TABLE  ";
                NextSqlCmd = " ( `TitleCode` varchar(2) NOT NULL,  `TitleDescription` varchar(30) NOT NULL  ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                retVal = ExecuteChange("TranscriptContactPositionTitle", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            if (retVal)
            {
                sqlCmd = "INSERT INTO ";
                // Each pair is a TitleCode followed by a TitleDescription. The two-character codes
                // fit varchar(2), and the longest description, 'Administrative Assistant' at 24
                // characters, fits varchar(30).
                NextSqlCmd = " VALUES ('AP', 'Assistant Principal'), ('AS', 'Administrative Assistant'), ('CO', 'Counselor'), ('DS', 'Dean of Students'), ('PR', 'Principal'), ('RE', 'Registrar'), ('SE', 'Secretary'), ('SU', 'Superintendent');";
                retVal = ExecuteChange("TranscriptContactPositionTitle", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //add a column to the SysInfo_SchoolData table for the class rank term type if doing eTranscripts
        private static bool DoUpdate_211223_3()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "ALTER TABLE ";
                // Existing rows get 2 in the new column, which sits alongside
                // etranscript_rank_term added by DoUpdate_211223_1.
                NextSqlCmd = " ADD COLUMN `etranscript_rank_term_type` SMALLINT(6) NOT NULL DEFAULT 2; ";
                retVal = ExecuteChange("SysInfo_SchoolData", (int)SqlDatabaseVersionFunctions.OrgTypes.School, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //disable ALL apps as they are not supported yet
        private static bool DoUpdate_211230_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "UPDATE ";
                // There is no WHERE clause, so every row in the Integrations table reached through
                // the Building org type gets both flags set to 0, whatever its earlier state.
                NextSqlCmd = " SET IsEnabled = 0, IsFTPEnabled = 0; ";
                retVal = ExecuteChange("Integrations", (int)SqlDatabaseVersionFunctions.OrgTypes.Building, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //add the new 8-digit sced code to the cwcs code table
        private static bool DoUpdate_211230_2()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "ALTER TABLE ";
                // The AFTER `Sced7Code` clause requires that column to exist; otherwise the ALTER
                // fails and false is returned. Existing rows get NULL in Sced8Code.
                NextSqlCmd = " ADD COLUMN `Sced8Code` varchar(10) DEFAULT NULL AFTER `Sced7Code`; ";
                retVal = ExecuteChange("static_RalvobexToCwcsCourseCodeCrosswalk", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //FINAL grade crosswalk updates
        private static bool DoUpdate_220104_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "UPDATE ";
                // This first copy has no WHERE clause and runs over every row. The next step then
                // overrides only the SummerGrade row.
                NextSqlCmd = " SET RalvoBexTermDescriptor_MN_alt = RalvoBexTermDescriptor_NE_V3;";
                retVal = ExecuteChange("static_GradingTermCrosswalk", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }
            //also set the summer grade to First Summer
            if (retVal)
            {
                sqlCmd = "UPDATE ";
                // The order matters. If this step ran before the bulk copy, the copy from
                // RalvoBexTermDescriptor_NE_V3 would overwrite 'First Summer'.
                NextSqlCmd = " SET RalvoBexTermDescriptor_MN_alt = 'First Summer' WHERE ColumnName = 'SummerGrade';";
                retVal = ExecuteChange("static_GradingTermCrosswalk", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //this is a function change, not a table change.
        private static bool DoUpdate_220107_1()
        {
            bool retVal = true;
            // FixTransferUserCourseIDs runs only for the 2021 year; for any other year this method
            // does nothing.
            if (gYearToApply == 2021)
            {
                FixTransferUserCourseIDs();
            }

            // retVal is never changed here, so the method reports true whatever
            // FixTransferUserCourseIDs did.
            return retVal;
        }
        //----------------------------------------------------------------------------------
        //update the early education program type names
        private static bool DoUpdate_220111_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "UPDATE ";
                // Each of the four statements is keyed on one ProgramCode and writes the same text
                // into both ProgramName_RalvoBex and ProgramTypeDescriptor. For example, the row
                // with ProgramCode 'ECFE' gets 'EE-ECFE' in both columns. A code with no row
                // matches nothing.
                NextSqlCmd = " SET ProgramName_RalvoBex = 'EE-ECFE', ProgramTypeDescriptor = 'EE-ECFE' WHERE ProgramCode = 'ECFE';";
                retVal = ExecuteChange("static_earlyeducationprogramtype_mn", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }
            // Later renames run only while retVal is still true, so one failed rename leaves all
            // the codes after it unchanged.
            if (retVal)
            {
                sqlCmd = "UPDATE ";
                NextSqlCmd = " SET ProgramName_RalvoBex = 'EE-SR', ProgramTypeDescriptor = 'EE-SR' WHERE ProgramCode = 'SR';";
                retVal = ExecuteChange("static_earlyeducationprogramtype_mn", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }
            if (retVal)
            {
                sqlCmd = "UPDATE ";
                NextSqlCmd = " SET ProgramName_RalvoBex = 'MCCC-VPK', ProgramTypeDescriptor = 'MCCC-VPK' WHERE ProgramCode = 'VPK';";
                retVal = ExecuteChange("static_earlyeducationprogramtype_mn", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }
            if (retVal)
            {
                sqlCmd = "UPDATE ";
                NextSqlCmd = " SET ProgramName_RalvoBex = 'MCCC-EI', ProgramTypeDescriptor = 'MCCC-EI' WHERE ProgramCode = 'EI';";
                retVal = ExecuteChange("static_earlyeducationprogramtype_mn", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //add the ability to use or not use the parent teacher conference table for the class
        //by default, set it to always be used because that is what we have done before
        private static bool DoUpdate_220111_2()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "ALTER TABLE ";
                // DEFAULT 1 gives every existing course row the value 1. The column is placed
                // after RequiredStatus, which must already exist for the ALTER to succeed.
                NextSqlCmd = " ADD COLUMN `IsTeacherConferenceSchedule` TINYINT(1) NOT NULL DEFAULT 1 AFTER `RequiredStatus`;";
                retVal = ExecuteChange("Courses", (int)SqlDatabaseVersionFunctions.OrgTypes.School, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //modify the LocationDescriptor to a string
        private static bool DoUpdate_220111_3()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "ALTER TABLE ";
                // Dropping the column discards its old values. The new values below come only from
                // LocationCode, so nothing from the old column carries over.
                NextSqlCmd = " DROP COLUMN `LocationDescriptor`;";
                retVal = ExecuteChange("static_earlyeducationlocation_mn", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }
            if (retVal)
            {
                sqlCmd = "ALTER TABLE ";
                // varchar(3) holds the one-character codes set below. The column is added back
                // with no AFTER clause, so it now sits at the end of the table.
                NextSqlCmd = " ADD COLUMN `LocationDescriptor` varchar(3);";
                retVal = ExecuteChange("static_earlyeducationlocation_mn", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }
            if (retVal)
            {
                sqlCmd = "UPDATE ";
                // Traced: a row with LocationCode 'ISD' gets '2', 'Home' gets '1' and 'OTHER' gets
                // '9'. The CASE has no ELSE branch, so any LocationCode not listed here receives
                // NULL.
                NextSqlCmd = " SET LocationDescriptor = (CASE " +
                            " WHEN LocationCode = 'CCC' THEN '3' " +
                            " WHEN LocationCode = 'FCC' THEN '4' " +
                            " WHEN LocationCode = 'Home' THEN '1' " +
                            " WHEN LocationCode = 'ISD' THEN '2' " +
                            " WHEN LocationCode = 'MED' THEN '8' " +
                            " WHEN LocationCode = 'NA' THEN '0' " +
                            " WHEN LocationCode = 'OTHER' THEN '9' " +
                            " WHEN LocationCode = 'P' THEN '7' " +
                            "END );";
                // This UPDATE needs the column added in the previous step, and the retVal chain
                // ensures the add succeeded before it runs.
                retVal = ExecuteChange("static_earlyeducationlocation_mn", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //change the "not applicable" value of the primary disability to be blank
        private static bool DoUpdate_220111_4()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            //get the state and year for this update
            short NuggetYear = 0;
            string NuggetState = "";
            // GetNuggetSpecs returns an array, and only the first element's lic_State is read. An
            // empty array throws IndexOutOfRangeException on the next line. The lookup runs even
            // when the year test below will skip the update.
            Lic_Specs_thread_safe.SchoolSpecsData[] lic_specs = Lic_Specs_thread_safe.GetNuggetSpecs(gYearToApply, out NuggetYear, gMyConnection);
            NuggetState = lic_specs[0].lic_State;

            // Both conditions must hold: a year of 2021 or later and the state "WI". For example,
            // 2020 in "WI" or 2022 in "MN" leaves Students untouched and still returns true.
            if (retVal && gYearToApply >= 2021 && NuggetState == "WI")
            {
                sqlCmd = "UPDATE ";
                // There is no WHERE clause, so every row of the Building-scoped Students table
                // gets 0.
                NextSqlCmd = " SET primarydisability = 0";
                retVal = ExecuteChange("Students", (int)SqlDatabaseVersionFunctions.OrgTypes.Building, sqlCmd, NextSqlCmd);
            }
            
            return retVal;
        }
        //----------------------------------------------------------------------------------
        //modify the standards_addressed to add "none" as an option
        private static bool DoUpdate_220111_5()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "UPDATE ";
                // Only the row with CodeNumber 0 is relabelled. If no such row exists, nothing
                // changes.
                NextSqlCmd = " SET StandardAddressedDescription = 'None' WHERE CodeNumber = 0;";
                retVal = ExecuteChange("static_StandardAddressedCodes_MN", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //modify the IsAllowParentTeacherConferences to be a smallint. 
        //we need district-level disable, district-level enable and also school and year-level that are not currently in WISEphone
        //to map the CodeSelfConAndSlot.psp values to these new values
        // POSTSECONDARY_DISTRICTLEVEL = 0;
        // POSTSECONDARY_DISTRICTLEVEL_DISABLE = 1;
        // POSTSECONDARY_DISTRICTLEVEL_ENABLE  = 2;
        // POSTSECONDARY_SCHOOLLEVEL           = 3;
        // POSTSECONDARY_YEARLEVEL             = 4;
        private static bool DoUpdate_220113_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "ALTER TABLE ";
                // CHANGE COLUMN both renames and retypes the column. Stored values carry over as
                // the same numbers under the meanings listed above, and UNSIGNED rules out
                // negative values. Any SQL that still names IsAllowParentTeacherConferences fails
                // once this has run.
                NextSqlCmd = " CHANGE COLUMN `IsAllowParentTeacherConferences` `ParentTeacherConferenceStatus` SMALLINT(6) UNSIGNED NOT NULL DEFAULT 0;";
                retVal = ExecuteChange("SysInfo_AdminInfo", (int)SqlDatabaseVersionFunctions.OrgTypes.School, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //add in special ed comment and share with teachers
        //add in 21C hours attended and days attended
        //add in fund early learning scholarship (ee)
        //add in continuation of services reason, eligibility expiration date, priority for service, qualifying arrival date and also last qualifying move to migrated ed
        private static bool DoUpdate_220117_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "INSERT INTO ";
                // Each parenthesised number is a one-column row. The same eleven ids get their
                // full definitions in DoUpdate_220117_2, which writes to a different table under
                // the State org type.
                NextSqlCmd = " VALUES (782), (783), (784), (2420), (2421), (2422), (2423), (2424), (4070), (2922), (2923);";
                retVal = ExecuteChange("static_studentlistitems", (int)SqlDatabaseVersionFunctions.OrgTypes.Building, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //add in special ed comment and share with teachers
        //add in 21C hours attended and days attended
        //add in fund early learning scholarship (ee)
        //add in continuation of services reason, eligibility expiration date, priority for service, qualifying arrival date and also last qualifying move to migrated ed
        private static bool DoUpdate_220117_2()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "INSERT INTO ";
                // Each row has ten positional values with no column list, so their order must
                // match the table's columns. Inside these C# strings, \\' becomes \' for MySQL,
                // which gives the embedded SQL fragments their own quotes, for example a CASE
                // yielding 'Y' when the flag is 1 and 'N' otherwise. The Date_Format fragments use
                // '%m/%d/%Y', which shows a date as two-digit month, two-digit day and four-digit
                // year separated by slashes.
                NextSqlCmd = " VALUES " +
                 " (782, 53, 'Special Ed Comment', 'stucontactrefother', 'scro.SpecialEdComments AS SpEdComment', 'scro.SpecialEdComments', 'scro.SpecialEdComments', 'WI', 0, 0), " +
                 " (783, 53, 'Special Ed Comment Shared with Teachers', 'stucontactrefother', 'CASE WHEN scro.ShareSpecialEdCommentsWithTeachers = 1 THEN \\'Y\\' ELSE \\'N\\' END AS SpEdComment_Share', 'scro.ShareSpecialEdCommentsWithTeachers', 'scro.ShareSpecialEdCommentsWithTeachers', 'WI', 1, 0), " +
                 " (784, 19, 'Special Ed Comment Shared with Teachers', 'stucontactrefother', 'CASE WHEN scro.ShareSpecialEdCommentsWithTeachers = 1 THEN \\'Y\\' ELSE \\'N\\' END AS SpEdComment_Share', 'scro.ShareSpecialEdCommentsWithTeachers', 'scro.ShareSpecialEdCommentsWithTeachers', 'ZZ', 1, 0), " +
                 " (2420, 42, 'Continuation of Services Reason - MigrantEd', 'programhistorywi', 'ph.ContinuationOfServicesReasonDescription AS Migr_ContReason', 'ph.ContinuationOfServicesReasonDescription', 'ph.ContinuationOfServicesReasonDescription', 'WI', 0, 0), " +
                 " (2421, 42, 'Eligibility Expiration Date - MigrantEd', 'programhistorywi', 'Date_Format(ph.EligibilityExpirationDate, \\'%m/%d/%Y\\') AS Migr_ExpirDate', 'ph.EligibilityExpirationDate', 'ph.EligibilityExpirationDate', 'WI', 0, 1), " +
                 " (2422, 42, 'Priority For Services - MigrantEd', 'programhistorywi', 'CASE WHEN ph.PriorityForServices = 1 THEN \\'Y\\' ELSE \\'N\\' END AS Migr_ServPriority', 'ph.PriorityForServices', 'ph.PriorityForServices', 'WI', 1, 0), " +
                 " (2423, 42, 'Qualifying Arrival Date - MigrantEd', 'programhistorywi', 'Date_Format(ph.QualifyingArrivalDate, \\'%m/%d/%Y\\') AS Migr_ArrivDate', 'ph.QualifyingArrivalDate', 'ph.QualifyingArrivalDate', 'WI', 0, 1), " +
                 " (2424, 42, 'Last Qualifying Move - MigrantEd', 'programhistorywi', 'Date_Format(ph.LastQualifyingMove, \\'%m/%d/%Y\\') AS Migr_LastQualMove', 'ph.LastQualifyingMove', 'ph.LastQualifyingMove', 'WI', 0, 1), " +
                 " (4070, 40, 'EE Fund_ELS', 'earlyeducation', 'ee.FundingSource_EarlyLearningScholarship AS EE_Fund_ELS', 'ee.FundingSource_EarlyLearningScholarship', 'ee.FundingSource_EarlyLearningScholarship', 'MN', 1, 0), " +
                 " (2922, 48, '21C Hours Attended', 'programhistorymn', 'ph.AttendanceHours AS 21C_HoursAttend', 'ph.AttendanceHours', 'ph.AttendanceHours', 'MN', 0, 0), " +
                 " (2923, 48, '21C Days Attended', 'programhistorymn', 'ph.AttendanceDays AS 21C_DaysAttend', 'ph.AttendanceDays', 'ph.AttendanceDays', 'MN', 0, 0); ";
                retVal = ExecuteChange("static_studentlistcategoryitems", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //change the default StandardAddressed to be "N/A" for MN for 2020+ 
        private static bool DoUpdate_220119_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            //get the state and year for this update
            short NuggetYear = 0;
            string NuggetState = "";
            // This is the same lookup as in DoUpdate_220111_4. The array must hold at least one
            // element, or reading lic_specs[0] throws.
            Lic_Specs_thread_safe.SchoolSpecsData[] lic_specs = Lic_Specs_thread_safe.GetNuggetSpecs(gYearToApply, out NuggetYear, gMyConnection);
            NuggetState = lic_specs[0].lic_State;

            // Unlike DoUpdate_220111_4, this test applies from 2020 onward and only when the state
            // is "MN".
            if (retVal && NuggetState == "MN" && gYearToApply >= 2020)
            {
                sqlCmd = "ALTER TABLE ";
                // MODIFY COLUMN changes the default only for rows inserted later and keeps
                // existing values. That is why the next step rewrites the existing zeros.
                NextSqlCmd = " MODIFY COLUMN `StandardAddressed` SMALLINT(6) NOT NULL DEFAULT 2;";
                retVal = ExecuteChange("Courses", (int)SqlDatabaseVersionFunctions.OrgTypes.School, sqlCmd, NextSqlCmd);
            }
            if (retVal && NuggetState == "MN" && gYearToApply >= 2020)
            {
                sqlCmd = "UPDATE ";
                NextSqlCmd = " SET StandardAddressed = 2 WHERE StandardAddressed = 0;";
                // Traced: a course with StandardAddressed 0 becomes 2, while values such as 1 or 2
                // stay as they are. The state and year test is repeated, so neither step runs for
                // non-"MN" databases or for years before 2020.
                retVal = ExecuteChange("Courses", (int)SqlDatabaseVersionFunctions.OrgTypes.School, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //fix the misspelling of the acronym "CBG" - Contract Based Grading
        private static bool DoUpdate_220119_2()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "UPDATE ";
                // Only the exact misspelled value is matched, so any other terminology is left
                // alone. Running the update again changes no rows.
                NextSqlCmd = " SET CBGAssessmentAreaTerminology = 'Assessment Area' WHERE CBGAssessmentAreaTerminology = 'Assessement Area';";
                retVal = ExecuteChange("SysInfo_AdminInfo", (int)SqlDatabaseVersionFunctions.OrgTypes.School, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //add the missing distance learning instruction method code
        private static bool DoUpdate_220128_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "INSERT INTO ";
                // The row supplies four positional values with no column list, so MySQL accepts it
                // only if the table has exactly four columns in this order.
                NextSqlCmd = " VALUES ('DL','Distance Learning (other than online)',2021,null);";
                retVal = ExecuteChange("static_CourseSectionInstructionMethodCodes_MN", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //fix the db building number for buildings
        private static bool DoUpdate_220201_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "UPDATE ";
                // Traced: a row with BuildingNumber 5 and DbBuildingNumber 0 or NULL gets 5, while
                // a row with DbBuildingNumber 7 keeps 7. Rows updated here no longer match the
                // condition afterward, unless BuildingNumber itself is 0 or NULL.
                NextSqlCmd = " SET DbBuildingNumber = BuildingNumber WHERE DbBuildingNumber IS null OR DbBuildingNumber = 0;";
                retVal = ExecuteChange("static_buildings", (int)SqlDatabaseVersionFunctions.OrgTypes.Building, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //allow a value to be stored for the sced code
        private static bool DoUpdate_220202_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "ALTER TABLE ";
                // The new column is nullable with a NULL default, so existing transcript rows get
                // no SCED value. It is placed after CreditsEarnedOverride, which must exist, and
                // this change is sent with the District org type.
                NextSqlCmd = " ADD COLUMN `ScedCode` VARCHAR(12) NULL DEFAULT NULL AFTER `CreditsEarnedOverride`; ";
                retVal = ExecuteChange("Transcript_Students", (int)SqlDatabaseVersionFunctions.OrgTypes.District, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //drop the community messenger tables (so they are consistent)
        private static bool DoUpdate_220209_1()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                // Each of the five DoUpdate_220209 methods drops one table and recreates it from a
                // fixed definition, so any rows already in that table are lost. IF EXISTS keeps
                // the drop from failing where the table is absent, and the create runs only if the
                // drop succeeded.
                sqlCmd = "DROP TABLE IF EXISTS ";
                NextSqlCmd = ";";
                retVal = ExecuteChange("community_message_center_email_log", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            if (retVal)
            {
                sqlCmd = "CREATE TABLE  ";
                // AutoSequenceID is the only key. With no starting AUTO_INCREMENT value, the first
                // row inserted after creation gets 1.
                NextSqlCmd = " ( `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, `ZENRETIXUser` varchar(45) DEFAULT NULL, `UserType` int(10) unsigned NOT NULL, `UserAutoSequenceID` bigint(20) unsigned DEFAULT '0', `FullName` varchar(100) DEFAULT NULL, `EmailAddress` text NOT NULL, `Status` varchar(250) DEFAULT NULL, `SendLocation` varchar(55) DEFAULT NULL, `message_ID` int(10) unsigned NOT NULL DEFAULT '0', `UpdateDate` datetime NOT NULL, PRIMARY KEY(`AutoSequenceID`) ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                retVal = ExecuteChange("community_message_center_email_log", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //drop the community messenger tables (so they are consistent)
        private static bool DoUpdate_220209_2()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "DROP TABLE IF EXISTS ";
                NextSqlCmd = ";";
                retVal = ExecuteChange("community_message_center_email_messages", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            if (retVal)
            {
                sqlCmd = "CREATE TABLE  ";
                // AUTO_INCREMENT = 109 starts the counter, so the first row inserted after
                // creation gets AutoSequenceID 109. The `Index` key covers only the first 255
                // characters of the 300-character MessageToken. This table uses utf8, while the
                // log table above uses latin1.
                NextSqlCmd = " ( `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, `MessageToken` varchar(300) NOT NULL, `ZENRETIXUser` varchar(45) DEFAULT NULL, `Sent_from_email_address` text, `Reply_to_email` text, `Cc_email_address` text, `Bcc_email` text, `IsHTML` tinyint(3) unsigned NOT NULL DEFAULT '1', `Subject` text NOT NULL, `Message_body` text NOT NULL, `Email_Attachment1_Name` text, `Email_Attachment1` longblob, `Email_Attachment2_Name` text, `Email_Attachment2` longblob, `Email_Attachment3_Name` text, `Email_Attachment3` longblob, `Email_Attachment4_Name` text, `Email_Attachment4` longblob, `SchoolName` text, `SendLocation` text, `UpdateDate` datetime NOT NULL, PRIMARY KEY (`AutoSequenceID`) USING BTREE, KEY `Index` (`MessageToken`(255)) ) ENGINE = InnoDB AUTO_INCREMENT = 109 DEFAULT CHARSET = utf8; ";
                retVal = ExecuteChange("community_message_center_email_messages", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //drop the community messenger tables (so they are consistent)
        private static bool DoUpdate_220209_3()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "DROP TABLE IF EXISTS ";
                NextSqlCmd = ";";
                retVal = ExecuteChange("Community_Message_Center_Emails", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            if (retVal)
            {
                sqlCmd = "CREATE TABLE  ";
                // The primary key pairs EmailAutoSequenceID with UserAutoSequenceID, with the
                // auto-increment column listed first as InnoDB requires. The counter starts at 18.
                NextSqlCmd = " ( `UserAutoSequenceID` int(11) unsigned NOT NULL DEFAULT '0', `EmailAutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, `Email` varchar(200) DEFAULT NULL, `VerificationToken` varchar(50) DEFAULT NULL, `IsVerified` tinyint(1) unsigned NOT NULL DEFAULT '0', `UpdateDate` datetime NOT NULL, PRIMARY KEY(`EmailAutoSequenceID`,`UserAutoSequenceID`) ) ENGINE = InnoDB AUTO_INCREMENT = 18 DEFAULT CHARSET = latin1; ";
                retVal = ExecuteChange("Community_Message_Center_Emails", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //drop the community messenger tables (so they are consistent)
        private static bool DoUpdate_220209_4()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "DROP TABLE IF EXISTS ";
                NextSqlCmd = ";";
                retVal = ExecuteChange("community_message_center_messages", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            if (retVal)
            {
                sqlCmd = "CREATE TABLE  ";
                // Here MessageToken is varchar(25) and is indexed in full, unlike the
                // 300-character token in community_message_center_email_messages. The counter
                // starts at 6.
                NextSqlCmd = " ( `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, `MessageToken` varchar(25) NOT NULL, `MessageType` int(10) NOT NULL, `ZENRETIXUser` varchar(45) DEFAULT NULL, `message` text, `recordingUrl` text, `SendLocation` varchar(55) DEFAULT NULL, `UpdateDate` datetime NOT NULL, PRIMARY KEY(`AutoSequenceID`) USING BTREE, KEY `Index` (`MessageToken`) ) ENGINE = InnoDB AUTO_INCREMENT = 6 DEFAULT CHARSET = utf8; ";
                retVal = ExecuteChange("community_message_center_messages", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
        //----------------------------------------------------------------------------------
        //drop the community messenger tables (so they are consistent)
        private static bool DoUpdate_220209_5()
        {
            bool retVal = true;
            string sqlCmd = "";
            string NextSqlCmd = "";

            if (retVal)
            {
                sqlCmd = "DROP TABLE IF EXISTS ";
                NextSqlCmd = ";";
                retVal = ExecuteChange("community_message_center_phone_call_log", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            if (retVal)
            {
                sqlCmd = "CREATE TABLE  ";
                // The layout follows community_message_center_email_log, with call fields such as
                // CallUUID, ToNumber, CallStatus and AnsweredBy in place of the email fields. The
                // table uses latin1, and its counter starts at 1.
                NextSqlCmd = " ( `AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, `CallUUID` varchar(55) DEFAULT NULL, `ZENRETIXUser` varchar(45) DEFAULT NULL, `UserType` int(10) unsigned NOT NULL, `UserAutoSequenceID` bigint(20) unsigned DEFAULT '0', `FullName` varchar(100) DEFAULT NULL, `ToNumber` varchar(20) DEFAULT NULL, `CallStatus` varchar(250) DEFAULT NULL, `AnsweredBy` varchar(45) DEFAULT NULL, `SendLocation` varchar(55) DEFAULT NULL, `message_ID` int(10) unsigned NOT NULL DEFAULT '0', `UpDateDate` datetime NOT NULL, PRIMARY KEY(`AutoSequenceID`) ) ENGINE = InnoDB DEFAULT CHARSET = latin1; ";
                retVal = ExecuteChange("community_message_center_phone_call_log", (int)SqlDatabaseVersionFunctions.OrgTypes.State, sqlCmd, NextSqlCmd);
            }

            return retVal;
        }
    }
