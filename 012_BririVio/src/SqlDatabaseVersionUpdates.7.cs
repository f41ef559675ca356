/*
 * Applies a series of MySQL schema and reference-data changes, with each method bundling the
 * statements for one update step and reporting success as a bool. Each statement is written as a
 * prefix that ends just before a table name and a suffix that starts just after it. Both strings
 * go to ExecuteChange together with that table name and a small integer, and the bool it returns
 * is kept in lResult. Within a method the statements run in order, and each runs only while
 * lResult is still true, so the first failure skips the rest and the method returns false. Some
 * methods also read the shared gYearToApply value and run nothing, returning true, when it is
 * below 2019.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using System.Data.Common;
using Telerik.Web.UI;

public partial class SqlDatabaseVersionUpdates
{




    #region "Private Subroutines: Procedures: Functions executed for version updates"

        #region "2019.06.03.8"
            /// <summary>
            /// Redefines the primary key on four gradebook competency tables, and only does so when
            /// gYearToApply is 2019 or later. The four changes are chained, so if the standards
            /// table fails, the subject-area and benchmark-result tables keep their old keys and
            /// the caller gets false.
            /// </summary>
            private static bool DoUpdate_190603_8()
            {
                // lResult carries success from one statement to the next; starting it at true lets
                // the first guarded block run.
                bool lResult = true;

                // Both strings are reassigned before every ExecuteChange call, so these empty
                // starting values are never sent.
                String lString1 = "";
                String lString2 = "";

                // gYearToApply is not set in this method; when it is below 2019, every statement
                // is skipped and lResult is still true, so the caller sees success with nothing
                // changed.
                if (gYearToApply >= 2019)
                {
                    if (lResult)
                    {
                        lString1 = "ALTER TABLE ";
                        // Dropping and re-adding the key in one ALTER TABLE statement replaces it
                        // in a single step; if existing rows hold duplicate combinations of these
                        // seven columns, MySQL rejects the statement and lResult becomes false.
                        lString2 = " DROP PRIMARY KEY, ADD PRIMARY KEY USING BTREE(`ID`, `CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `StandardID`, `BenchmarkGroupID`); ";
                        lResult = ExecuteChange("gradebook_competency_benchmarks", 4, lString1, lString2);
                    };

                    if (lResult)
                    {
                        lString1 = "ALTER TABLE ";
                        // The five key columns here are the same as the first five columns of the
                        // benchmarks key above, in the same order.
                        lString2 = " DROP PRIMARY KEY, ADD PRIMARY KEY USING BTREE(`ID`, `CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`); ";
                        lResult = ExecuteChange("gradebook_competency_standards", 4, lString1, lString2);
                    };

                    if (lResult)
                    {
                        lString1 = "ALTER TABLE ";
                        // ID comes last in this key, after CourseNumber, SectionID and
                        // GradeTermCode; in a composite B-tree index, lookups can use leading
                        // columns, so the column order decides which searches the key can serve.
                        lString2 = " DROP PRIMARY KEY, ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `ID`); ";
                        lResult = ExecuteChange("gradebook_competency_subjectareas", 4, lString1, lString2);
                    };

                    if (lResult)
                    {
                        lString1 = "ALTER TABLE ";
                        // This nine-column key has no ID column and omits the USING BTREE clause,
                        // so MySQL uses its default index type for the table's engine.
                        lString2 = " DROP PRIMARY KEY, ADD PRIMARY KEY(`CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `BenchmarkID`, `AssessmentID`, `StuRefNum`); ";
                        lResult = ExecuteChange("gradebook_competency_benchmarkresults", 4, lString1, lString2);
                    };
                };

                // Holds the outcome of the last statement attempted, or true when the year check
                // skipped them all.
                return lResult;
            }
        #endregion

        #region "2019.06.03.9"
            /// <summary>
            /// Adds IsMultipleBirth to StuContactRefOther. Because the column is NOT NULL with
            /// DEFAULT 0, MySQL fills every existing row with 0 as the column is added. AFTER
            /// places it right after Birthplace, so the statement fails and false is returned if
            /// Birthplace does not exist.
            /// </summary>
            private static bool DoUpdate_190603_9()
            {
                bool lResult = true;

                String lString1 = "";
                String lString2 = "";

                // lResult was just set to true, so this block always runs; the guard matches the
                // chained form used by the multi-step methods.
                if (lResult)
                {
                    lString1 = "ALTER TABLE ";
                    lString2 = " ADD COLUMN  `IsMultipleBirth` TINYINT(1) UNSIGNED NOT NULL DEFAULT 0 AFTER `Birthplace` ;";
                    lResult = ExecuteChange("StuContactRefOther", 1, lString1, lString2);
                };

                return lResult;
            }
        #endregion

        #region "2019.06.10.1"
        /// <summary>
        /// Adds two three-character language columns to StuContactRefOther, each NOT NULL with
        /// default 'ns', so existing rows receive 'ns' in both. The second column is positioned
        /// AFTER the first, so the two steps must run in this order. If the first fails, the guard
        /// skips the second, which could not find its anchor column anyway.
        /// </summary>
        private static bool DoUpdate_190610_1()
        {
            bool lResult = true;


            String lString1 = "";
            String lString2 = "";

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                // 'ns' is the same value the following method inserts into static_languages_iso
                // with the text 'Not specified'.
                lString2 = " ADD COLUMN  `BiliteracySeal2ndLanguage` varchar(3) NOT NULL DEFAULT 'ns' AFTER `GradYear` ;";
                lResult = ExecuteChange("StuContactRefOther", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                lString2 = " ADD COLUMN  `BiliteracySeal3rdLanguage` varchar(3) NOT NULL DEFAULT 'ns' AFTER `BiliteracySeal2ndLanguage` ;";
                lResult = ExecuteChange("StuContactRefOther", 1, lString1, lString2);
            }

            return lResult;
        }
        #endregion

        #region "2019.06.10.2"
        /// <summary>
        /// Extends static_languages_iso with a Note column, adds three language rows, then fills
        /// Note for two separate groups of codes. The order matters because the insert supplies a
        /// value for Note.
        /// </summary>
        private static bool DoUpdate_190610_2()
        {
            bool lResult = true;


            String lString1 = "";
            String lString2 = "";

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                // ADD COLUMN without AFTER appends Note as the last column, and DEFAULT NULL gives
                // every existing row NULL there.
                lString2 = " ADD COLUMN `Note` varchar(40) DEFAULT NULL;";
                lResult = ExecuteChange("static_languages_iso", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "INSERT INTO  ";
                // An INSERT without a column list must give one value per column in table order;
                // each row here carries three values, the empty string landing in the Note column
                // just appended, which is why the ALTER has to run first.
                lString2 = " VALUES  ('ns', 'Not specified', ''),  ('mol', 'Moldavian; Moldovan', ''),  ('mis', 'Uncoded languages', '');";
                lResult = ExecuteChange("static_languages_iso", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "UPDATE ";
                // Only rows whose LanguageCodeISO appears in this nine-code list get the note;
                // codes absent from the table are simply not matched, and the three rows inserted
                // above keep Note as the empty string.
                lString2 = " SET Note = ' - Not valid beginning 2017-2018' WHERE LanguageCodeISO IN ('gan', 'hak', 'cmn', 'nan', 'mnp', '555', 'wuu', 'hsn', 'yue');";
                lResult = ExecuteChange("static_languages_iso", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "UPDATE ";
                // The list is built from concatenated literals, each starting with a space, so the
                // joined SQL stays well formed. None of these codes appear in the previous
                // update's list, so the two updates do not overwrite each other's notes.
                lString2 = " SET Note = ' - Not valid beginning 2019-2020' WHERE LanguageCodeISO IN ('afh', 'akk', 'ang', 'arc', 'art', 'ave', 'chb', 'chg', " +
                            " 'chu', 'cop', 'dum', 'egy', 'elx', 'enm', 'epo', 'frm', 'fro', 'gez', 'gmh', 'goh', 'got', 'grc', 'ido', 'ile', 'ina', " +
                            " 'jbo', 'kaw', 'lat', 'mga', 'mnc', 'non', 'nwc', 'osa', 'pal', 'peo', 'phn', 'pli', 'pro', 'sam', 'san', 'sga', 'sux', " +
                            " 'syc', 'tlh', 'uga', 'vol', 'zxx');";
                lResult = ExecuteChange("static_languages_iso", 1, lString1, lString2);
            }

            // Returns false if any of the four statements failed, with the later ones not
            // attempted.
            return lResult;
        }
        #endregion

        #region "2019.06.12.1"
        /// <summary>
        /// Adds TuitionedOutAccountableSchool to EnrollmentHistoryV3 right after DestinationCode.
        /// It is nullable with DEFAULT NULL, so existing rows get NULL, and the statement fails if
        /// DestinationCode is missing.
        /// </summary>
        private static bool DoUpdate_190612_1()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                lString2 = " ADD COLUMN `TuitionedOutAccountableSchool` varchar(6) DEFAULT NULL AFTER `DestinationCode`;";
                lResult = ExecuteChange("EnrollmentHistoryV3", 2, lString1, lString2);
            }

            return lResult;
        }
        #endregion
    
    
        #region "2019.06.14.1"
        /// <summary>
        /// Deletes nine early-education standard rows from CourseEarlyEducationStandards_MN by
        /// exact StandardCode match.
        /// </summary>
        private static bool DoUpdate_190614_1()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "DELETE FROM ";
                // Codes not present in the table are ignored; a DELETE that matches no rows is not
                // a SQL error.
                lString2 = " WHERE StandardCode IN ('99.B5.All', '99.B5.1', '99.B5.2', '99.B5.3', '99.B5.4', '99.B5.5', '99.B5.6', '99.B5.7', '99.B5.8');";
                lResult = ExecuteChange("CourseEarlyEducationStandards_MN", 1, lString1, lString2);
            }

            return lResult;
        }
        #endregion

        #region "2019.06.14.2"
        /// <summary>
        /// Appends a nullable 200-character MealsHowTo column to SysInfo_AdminInfo; with DEFAULT
        /// NULL and no AFTER clause, it goes last and existing rows read NULL.
        /// </summary>
        private static bool DoUpdate_190614_2()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                lString2 = " ADD COLUMN MealsHowTo varchar(200) DEFAULT NULL; ";
                lResult = ExecuteChange("SysInfo_AdminInfo", 4, lString1, lString2);
            }

            return lResult;
        }
        #endregion

        #region "2019.06.14.3"
        /// <summary>
        /// Adds HeadStart to meals_applications_children after RunawayHomeless.
        /// </summary>
        private static bool DoUpdate_190614_3()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                // With neither NOT NULL nor DEFAULT, the column is nullable and existing rows
                // receive NULL, not 0.
                lString2 = " ADD COLUMN HeadStart tinyint(1) AFTER RunawayHomeless; ";
                lResult = ExecuteChange("meals_applications_children", 2, lString1, lString2);
            }

            return lResult;
        }
        #endregion
        
        #region "2019.06.14.4"
        /// <summary>
        /// Adds one entry-code row to static_enrollmententrycodes_ia, but only when gYearToApply is
        /// 2019 or later; for earlier years nothing runs and true is returned.
        /// </summary>
        private static bool DoUpdate_190614_4()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (gYearToApply >= 2019)
            {
                if (lResult)
                {
                    lString1 = "INSERT INTO ";
                    // Three values with no column list, so the table must have exactly three
                    // columns in this order; if it enforces a unique key and the row is already
                    // there, the insert fails and false is returned.
                    lString2 = " VALUES  (45,51,'51 - Open Enrolled Out - Co-Curricular');";
                    lResult = ExecuteChange("static_enrollmententrycodes_ia", 2, lString1, lString2);
                }
            }

            return lResult;
        }
        #endregion

        #region "2019.06.14.5"
        /// <summary>
        /// Revises static_ServiceOrFacilityTypes_ia when gYearToApply is 2019 or later. It relabels
        /// code 1, removes code 7 and relabels code 12. Each long description starts with its code
        /// number, for example code 12 becomes '12 Alternative School Program', while the short
        /// description leaves the number out.
        /// </summary>
        private static bool DoUpdate_190614_5()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (gYearToApply >= 2019)
            {
                if (lResult)
                {
                    lString1 = "UPDATE ";
                    // The SET clause is split across concatenated literals that each begin with a
                    // space, so the joined text keeps its word breaks.
                    lString2 = " SET ServiceOrFacilityShortDescription = 'Day Treatment or District Contracted', " +
                               " ServiceOrFacilityDescription = '1 Day Treatment or District Contracted' " +
                               " WHERE ServiceOrFacilityCode = 1;";
                    lResult = ExecuteChange("static_ServiceOrFacilityTypes_ia", 2, lString1, lString2);
                }

                if (lResult)
                {
                    lString1 = "DELETE FROM ";
                    // Removing code 7 does not depend on the relabel before it, but it still runs
                    // only if that UPDATE succeeded; an UPDATE matching no row is not an error, so
                    // a missing code 1 does not stop the chain.
                    lString2 = " WHERE ServiceOrFacilityCode = 7;";
                    lResult = ExecuteChange("static_ServiceOrFacilityTypes_ia", 2, lString1, lString2);
                }

                if (lResult)
                {
                    lString1 = "UPDATE ";
                    lString2 = " SET ServiceOrFacilityShortDescription = 'Alternative School Program', " +
                               " ServiceOrFacilityDescription = '12 Alternative School Program' " +
                               " WHERE ServiceOrFacilityCode = 12;";
                    lResult = ExecuteChange("static_ServiceOrFacilityTypes_ia", 2, lString1, lString2);
                }
            }

            return lResult;
        }
        #endregion

        #region "2019.06.14.6"
        /// <summary>
        /// Removes reason code 7 from static_ReasonsNotAssessed_Science when gYearToApply is 2019
        /// or later, and otherwise changes nothing and returns true.
        /// </summary>
        private static bool DoUpdate_190614_6()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (gYearToApply >= 2019)
            {
                if (lResult)
                {
                    lString1 = "DELETE FROM ";
                    lString2 = " WHERE ReasonCode = 7;";
                    lResult = ExecuteChange("static_ReasonsNotAssessed_Science", 2, lString1, lString2);
                }
            }

            return lResult;
        }
        #endregion
        
        #region "2019.06.14.7"
        /// <summary>
        /// Inserts one action-taken row into static_discipline_action_taken. With four values and
        /// no column list, the table must have exactly four columns in this order, the last two
        /// being a short label and the full label.
        /// </summary>
        private static bool DoUpdate_190614_7()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "INSERT INTO ";
                lString2 = " VALUES (19, 1019, 'Ind Behav Support Plan', 'Individualized Behavior Support Plan');";
                lResult = ExecuteChange("static_discipline_action_taken", 1, lString1, lString2);
            }

            return lResult;
        }
        #endregion

        #region "2019.06.18.1"
        /// <summary>
        /// Replaces a block of static_languages_mn rows by deleting codes 417 through 442 and then
        /// inserting fresh rows. Deleting first lets the insert run even when some of these codes
        /// already exist. The insert holds 24 rows while the delete covers 26 codes; 424 and 435
        /// are not re-inserted, so after this method those two codes are absent.
        /// </summary>
        private static bool DoUpdate_190618_1()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "DELETE FROM ";
                // The IN list names every integer from 417 to 442, 26 codes in all.
                lString2 = " WHERE LanguageCodeMN IN (417,418,419,420,421,422,423,424,425,426,427,428,429,430,431,432,433,434,435,436,437,438,439,440,441,442);";
                lResult = ExecuteChange("static_languages_mn", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "INSERT INTO ";
                // Each row has two values, so the table has two columns. In the C# text, \\'
                // becomes \' in the SQL, which MySQL reads as a literal quote; for example
                // 'Ma\'di' stores Ma'di, and row 440 carries two such quotes.
                lString2 = " VALUES " +
                           "(417, 'Bisaya, Basaya, Dusun, Tutong'), " +
                           "(418, 'Idoma'), " +
                           "(419, 'Low German'), " +
                           "(420, 'Kunama'), " +
                           "(421, 'Tem, Cocotoli (Kokotoli), Temba, Tim, Timu'), " +
                           "(422, 'Ma\\'di'), " +
                           "(423, 'Bari'), " +
                           "(425, 'Mam'), " +
                           "(426, 'K\\'iche'), " +
                           "(427, 'Abon'), " +
                           "(428, 'Efutu'), " +
                           "(429, 'Amazigh'), " +
                           "(430, 'Larteh'), " +
                           "(431, 'Mina'), " +
                           "(432, 'Saurashtra'), " +
                           "(433, 'Tulu'), " +
                           "(434, 'Lebanese'), " +
                           "(436, 'Apache'), " +
                           "(437, 'Rohingya'), " +
                           "(438, 'Nuwaubic'), " +
                           "(439, 'Kaqchikel'), " +
                           "(440, 'Nda\\'nda, Bangwa,Bamileke - Nda\\'nda'), " +
                           "(441, 'Tojolabal, Chanabal, Cometico'), " +
                           "(442, 'Jakalteko');";
                // Nothing in this method restores the deleted rows if this insert fails; the
                // delete stands and false is returned.
                lResult = ExecuteChange("static_languages_mn", 1, lString1, lString2);
            }

            return lResult;
        }
        #endregion

        #region "2019.06.18.2"
        /// <summary>
        /// Rebuilds static_marss_status_end_codes from scratch. It drops any existing table,
        /// creates it with Code as the primary key plus validity-year, comment, title and
        /// description columns, and then fills it with one row per status end code.
        /// </summary>
        private static bool DoUpdate_190618_2()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "DROP TABLE IF EXISTS ";
                // DROP TABLE IF EXISTS does not fail on a missing table, so both a first run and a
                // rerun reach the CREATE; without it, CREATE TABLE would fail when the table
                // already exists and stop the chain.
                lString2 = ";";
                lResult = ExecuteChange("static_marss_status_end_codes", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "CREATE TABLE  ";
                // Code is a two-character primary key, so each code may appear only once. The two
                // year columns are nullable, and Description allows up to 2000 characters for the
                // long explanatory text.
                lString2 = " ( `Code` varchar(2) NOT NULL, " +
                            " `StartYearAsOfFall` smallint(6) default null, " +
                            " `EndYearAsOfFall` smallint(6) default null, " +
                            " `Comment` varchar(200) default null, " +
                            " `Title` varchar(200) NOT NULL, " +
                            " `Description` varchar(2000) DEFAULT NULL, " +
                            " PRIMARY KEY(`Code`) " +
                            " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                lResult = ExecuteChange("static_marss_status_end_codes", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "INSERT INTO ";
                // Each row gives six values in the CREATE's column order. In the data, only
                // EndYearAsOfFall is ever set, to 2019, and every row that sets it also carries a
                // Comment naming a replacement code; for example '15' ends in 2019 with 'Use code
                // 18 starting FY 2020'. \\' becomes \' in SQL and is stored as a quote. \\’
                // becomes \’, and because MySQL drops a backslash before a character with no
                // escape meaning, ’ is stored.
                lString2 = " VALUES " +
                        "('', null, null, null, '', ''), " +
                        "('00', null, null, null, 'Used for fall reporting unless the students have been withdrawn prior to the fall submission date', " +
                        "'Used for fall reporting for students who were not withdrawn before the date the fall data are submitted. Status End 40 may also be reported on the fall submission for students who are enrolled as of the file extract date, as long as the last day of the school year is reported as the Status End Date. Records in which a Status End code greater than zero, and Status End Date of other than zero, should also have attendance and membership reported, even in the fall. This allows Ralsavio Automated Reporting Student System (MARSS) programming to generate average daily membership (ADM) which is used for tuition billing in the fall.'), " +
                        "('01', null, 2019, 'Use code 99 starting FY 2020', 'Change in students grade level', " +
                        "'Used when students change grade level during the school year (mid-year promotion or demotion) but do not change schools. Example: A common example is when a kindergarten student has an individualized family service plan (IFSP) or individualized education program (IEP) written mid-year and changes from grade KA to HK. It is not necessary to create a new enrollment status record when students change classrooms within the same grade and school.'), " +
                        "('02', null, 2019, 'Use code 99 starting FY 2020', 'Transferred to another public school in the same district', " +
                        "'Used when students transfer to another public school within the same district. Also used when students change both grade level and schools within the same district. If the students never enroll in another school in the same district, change the Status End code to an appropriate leaver code. Note: The change in school outweighs a change in grade level for this data element.'), " +
                        "('03', null, null, null, 'Transferred to an approved nonpublic school', " +
                        "'Used when public school students transfer to a Ralsavio nonpublic or home school determined to be in compliance with the Compulsory Instruction Law, even if the student is participating in shared-time instruction. Status End code 03 is also used when students transfer to a residential care and treatment program that provides its own instruction. The students are reported with State Aid Category (SAC) 28 by the district in which the facility is located. The school should have written documentation indicating that the student has enrolled in the nonpublic school, e.g., request for transcript from the nonpublic school. Use Status End code 03 when shared-time students leave the public school to return fulltime to a nonpublic school. Use Status End code 03 when shared-time students leave the public school to return fulltime to a nonpublic school.'), " +
                        "('04', null, null, null, 'Students moved outside of the district and enrolled in another Ralsavio district', " +
                        "'The result of a change in the district of residence, as well as the district of enrollment, requires a new enrollment record be generated. The student must enroll in a subsequent public school; otherwise, use a dropout Status End code. Use Status End code 04 when: The students and their parents / legal guardians physically move outside the original district of residence and the student enrolls in another Ralsavio school district OR Child of divorced parents moves in with the other parent and changes the district of attendance OR Students without an IFSP/ IEP are placed outside the district in a foster home. Status End code 04 should not be used for students who are not self-supporting and who move or transfer outside the district of residence but their parents/guardians do not move. The appropriate code would depend upon the reason for placing the students outside the resident district. The school should have written documentation indicating that the student has enrolled in another school, e.g., request for transcript. Use code 41 for students who dropped out but re-enrolled in another district by October 1 of the following school year. Refer to Procedure Number 13.'), " +
                        "('05', null, null, null, 'Students transferred to a school in another state or moved outside of the country.', " +
                        "'Used when: Students and their parents/ legal guardians physically move to another state and the students enroll in a school in the other state OR Students move outside the United States to another country OR Foreign exchange students leave midyear to return to their home country. These result in a change in the district of residence. Refer to Status End code 04 above for additional discussion. The school should have written documentation showing that the student enrolled in a school in another state, e.g., request for transcript. The school should also have written documentation when a family moves outside the country; however, a request for transcript is not necessary. In this case, the documentation might be notes taken by a school official after a conversation with a parent. Without written documentation the student should be reported under one of the dropout Status End codes. Students who remain enrolled on the last day of the school year should have Status End code 40.When the transfer or move occurs over the summer, report the student as a summer leaver. Refer to MARSS Procedure 12.'), " +
                        "('06', null, null, null, 'Students left school after reaching compulsory attendance age without written election', " +
                        "'Ralsavio Statutes, section 120A.22, subdivision 8, requires student and parent to meet with school staff prior to withdrawal. Used when students age 17 or older withdraw from school without written election. The department is aware that it is sometimes very difficult for school districts to identify a specific reason students drop out. Therefore, the intent of the dropout definitions is to serve as a guide for school district staff to identify, to their best ability, the main reason students drop out.'), " +
                        "('07', null, null, null, 'Students left school after reaching compulsory attendance age with written election', " +
                        "'Used when students age 17 sign a written election to withdraw from school pursuant to Ralsavio Statutes, section 120A.22, subdivision 8. The department is aware that it is sometimes very difficult for school districts to identify a specific reason students drop out. Therefore, the intent of the dropout definitions is to serve as a guide for school district staff to identify, to their best ability, the main reason students drop out.'), " +
                        "('08', null, null, null, 'Students graduated from a public school', " +
                        "'Used for students, with or without an IEP, who earned a public high school diploma during or at the end of the fiscal year. Students who are granted a diploma, but at the time were not enrolled in a Ralsavio public school district, can be reported as summer graduates. This would apply to students who leave high school prior to graduation and pay for their own postsecondary courses, not through the Postsecondary Enrollment Option (PSEO) program.'), " +
                        "('11', null, null, null, 'Deceased', 'Deceased'), " +
                        "('12', null, null, null, 'Students excused from attending school for a physical or mental disability; does not include treatment centers, if instruction is provided', " +
                        "'Used when students are not receiving instruction due to a permanent physical or mental disability (e.g., a student is in a coma). Usually an official document issued by a physician or other responsible authority is needed to waive the education component.'), " +
                        "('13', null, null, null, 'Students committed to a correctional facility', " +
                        "'Used when students are committed to a correctional facility under the jurisdiction of the Department of Corrections and that agency is providing the education component. Examples: McGinnis (Red Wing) and Ralph Rosenberger (St. Cloud). It should also be used for students placed in other correctional type facilities such as county home schools, detention/juvenile centers and sheriff\\'s ranches.'), " +
                        "('14', null, null, null, 'Students withdrawn after 15 consecutive days absence – expected back', " +
                        "'Used when students have been absent but the district expects them back sometime during the same school year. Use Status End code 14 for the following student absences: Absent for 15 consecutive school days during the regular school year and no notice of withdrawal or request for records have been received OR Absent for five(5) consecutive school days during summer term at a learning year program OR Independent Study(IS) students who, due to failure to meet with the IS teacher, have broken the program\\’s attendance policy and have been withdrawn.Alternative programs should use a different Status End if it better describes the reason for the student\\’s withdrawal(e.g., moved, transferred) OR Extended absence from school due to students\\’ temporary physical or mental condition OR Students on an extended vacation. Status End code 14 should be used for students with a temporary disability, who are not receiving instruction, but are expected to return to school during the current school year. Refer to Status End code 22 for students who are placed in treatment centers where the local public school district provides instruction. Example: Students hospitalized and unable to receive homebound instruction. Note: When Status End code 14 is the students last Status End code, they are considered dropouts. When students withdraw with a Status End code 14 and transfer elsewhere, Status End code 14 must be changed to the appropriate transfer code, otherwise the students will be counted as dropouts.'), " +
                        "('15', null, 2019, 'Use code 18 starting FY 2020', 'Students left school because of marriage', " +
                        "'Used when students have indicated to district staff that they left school to get married. Status End code 15 and/or a new enrollment record is not required when students marry but remain enrolled in the same school. However, if the marriage results in a change in the district of residence, the enrollment status record must be terminated and the students withdrawn and re-enrolled with the new resident district number, report Status End 99.'), " +
                        "('16', null, null, null, 'Students were expelled and did not return to school during the year', " +
                        "'Used when students are expelled from school and no educational component was provided. If students re-enroll in another school, the Status End code should be changed to appropriately reflect the new status. For example, use Status End code 20 for students who transfer to another school district but do not move.'), " +
                        "('17', null, 2019, 'Use code 18 starting FY 2020', 'Students leave school due to pregnancy', " +
                        "'Used when students are known to be pregnant and drop out of school due to pregnancy, or do not return to school after convalescence.'), " +
                        "('18', null, null, null, 'Students withdrew, no transcript requested, or transferred to a non-approved nonpublic school', " +
                        "'Used when: Students have left school and their whereabouts are unknown(i.e., runaway, habitual truant) OR The district has not received a request for a transcript or a Notification of Change in Student Enrollment form indicating that the students have enrolled elsewhere OR The students enrolled in a non - approved nonpublic school.'), " +
                        "('20', null, null, null, 'Students transferred to another district, but did not move', " +
                        "'Used when students transfer to another Ralsavio public school, but have not changed residency. This would include transfers to another Ralsavio public school district, charter school, tribal contract/grant school or private alternative school without also moving. Examples: Students transfer to another district via open enrollment, graduation incentives (GI), or for special education services OR Students with an IFSP/ IEP who leave the resident district to go into foster care. Note: Students without an IFSP/IEP placed in foster care at another district have a Status End code 04. To report a Status End code 20, request for records/transcripts should be on file.'), " +
                        "('21', null, null, null, 'Early Childhood withdrawal; IFSP/IEP objectives were met', " +
                        "'Used when Early Childhood Special Education (ECSE) students have met the goals and objectives of their IFSP/IEP. Use Status End code 25 for prekindergarten children who received evaluation services only and did not qualify.'), " +
                        "('22', null, 2019, 'Use code 20 starting FY 2020', 'Students withdrew to enter a care and/or treatment program; instruction is provided', " +
                        "'Used when students have been placed by the court, a medical authority or a parent/guardian in a care and treatment facility. This placement does not imply that students are in foster care. If students without an IEP were initially placed in foster care and then placed for care and treatment, Status End code 04 should be used.'), " +
                        "('23', null, null, null, 'Kindergarten withdrawal, expected back next year', " +
                        "'Used when students withdraw from kindergarten, due to immaturity, but are expected to enroll in kindergarten next year.'), " +
                        "('24', null, null, null, 'Withdrew to receive homebound services', " +
                        "'Used when students are withdrawn to start receiving homebound services regardless of the district that provides the homebound instruction. There may or may not be a lapse of membership between the two enrollment records.'), " +
                        "('25', null, null, null, 'Early Childhood (EC) students evaluated only', " +
                        "'Used for EC students who were evaluated and determined not to need special education services.'), " +
                        "('26', null, null, null, 'EC students withdrawn by parents', " +
                        "'Used for EC special education students whose parents withdraw them prior to meeting IFSP/IEP requirements.'), " +
                        "('27', null, null, null, 'EC students that transition at age 3', " +
                        "'Used for EC students who exit Part C and are eligible for Part B (transition from age 2-3).'), " +
                        "('28', null, null, null, 'EC students not eligible for Part B exiting Part C with referrals', " +
                        "'Used for EC students who are not eligible for Part B and are exiting Part C with referrals to other programs. “Referrals to other programs” as children exit Part C means that the IFSP team has made a connection on behalf of the child/family with an early learning program in the community that the family may be interested in now that the child is not going to participate in ECSE due to the child\\’s end of eligibility. Typically this means that a connection has been made with School Readiness, Head Start or a community education prekindergarten (pre-K) program. There is no obligation on the part of the IFSP team to follow-up on the referral, as the child is no longer a child with a disability; it is simply a connection.'), " +
                        "('29', null, null, null, 'EC Students not eligible for Part B exiting Part C with no referrals', " +
                        "'Used for ECSE students who are not eligible for Part B and exit Part C with no referrals.'), " +
                        "('30', null, null, null, 'EC Students Part B eligibility not yet determined', " +
                        "'Used for ECSE students when Part B eligibility is not yet determined.'), " +
                        "('31', null, 2019, 'Use code 18 starting FY 2020', 'Students left school for social reasons', " +
                        "'Used when students do not get along with other students or staff. Also used when students exhibit disciplinary problems and choose to leave school.'), " +
                        "('32', null, 2019, 'Use code 18 starting FY 2020', 'Students left school for financial reasons', " +
                        "'Used when students leave school to obtain employment.'), " +
                        "('33', null, 2019, 'Use code 18 starting FY 2020', 'Students left school for family environment reasons', " +
                        "'Used when students leave school because of their family situation, e.g., abuse, dysfunctional family. Also used when immunizations are not up to date.'), " +
                        "('34', null, null, null, 'Students left school for reasons unknown', " +
                        "'Used for: Grades K-12 students who leave school and reason is unknown OR Grade ECSE students who exit Part C, and attempts to contact the family are unsuccessful.'), " +
                        "('35', null, 2019, 'Use code 18 starting FY 2020', 'Students left school after attaining age 21 and did not graduate', " +
                        "'Use when students without a diploma reach age 21 or students with a diploma who reach age 22, but have not earned a high school diploma or leave school prior to completing the school year. These students do not need to have a summer leaver record reported the following fall because programming knows these students have aged out. Use Status End 40 for students who remain enrolled through the end of the school year and do not graduate. Effective Fiscal Year (FY) 2017 and FY 2018, Students with Limited Interrupted Formal Education (SLIFE) who were enrolled in an early/middle college program the preceding school year, who did not graduate and who are age 21, but not yet 22, are eligible to remain enrolled in school for one more school year and generate state aid. These students will error on the local MARSS edit due to age 21; however, keep the enrollment record in the MARSS B student file. Notify the Ralsavio Department of Education (MDE) of the student\\’s name, student number, district and school of enrollment through the MARSS email address. From the MARSS record, we can calculate the student\\’s ADM and add that to the summary ADM databases so that the district generates state aid. If MDE is notified in the fall, the student can be added to the compensatory student counts for the following year\\’s revenue.'), " +
                        "('36', null, null, null, 'Students enrolled in a postsecondary institution (baccalaureate credit) without receiving a high school diploma', " +
                        "'Used when students withdraw from school to attend a postsecondary institution to pursue a baccalaureate degree without earning a high school diploma. Do not use this code for secondary students who participate in the PSEO program full time at a postsecondary institution and do not attend high school classes. These students are considered enrolled in high school.'), " +
                        "('37', null, 2019, 'Use code 18 starting FY 2020', 'Students left school to attend a General Educational Development (GED) program', " +
                        "'Used when students leave school during the school year to attend a program to obtain a GED rather than a diploma. Students enrolled in GED preparation programs are not reported on MARSS.'), " +
                        "('40', null, null, null, 'End-of-year, students were enrolled the last day of school', " +
                        "'Use code 40 whether or not students were promoted to the next grade and for seniors who do not graduate. Use code 08 if the students graduated. On the Fall MARSS files, Status End code 40 may also be reported on the fall submission for students who are enrolled as of the file extract date as long as the last day of the school year is reported as the Status End Date. Records in which a Status End code greater than zero and Status End Date of other than zero should also have attendance and membership reported, even in the fall. This allows MARSS programming to generate ADM which is used for tuition billing in the fall.'), " +
                        "('41', null, 2019, 'Use code 18 starting FY 2020', 'Students dropped out of school during the current school year, but re-enrolled somewhere by the following October 1', " +
                        "'Use code 41 for students originally coded with one of the dropout Status End codes listed in Appendix F, during the current school year, but enrolled in an eligible school by October 1 of the following school year. An eligible school is defined as a Ralsavio public school, traditional nonpublic school, an approved home school or a school in another state or country. The school may or may not be located within the school district that assigns code 41. This code may be assigned to students who re-enroll before the end of the current school year, during the summer term at an area learning center (ALC), Learning Year Program Site, or during the following September. For state and federal reporting purposes, it is important that the dropout Status End code be changed to either a transfer, move or re-enrollment code when students re-enroll in another district prior to October 1. For state reporting purposes, students reported with a Status End code of 41 will not be considered dropouts per the federal definition. Seniors who leave school prior to the last day of school without having completed all graduation requirements and are not transferring into another district are considered dropouts.'), " +
                        "('50', null, 2019, 'Use code 99 starting FY 2020', 'Students\\’ special education data has changed', " +
                        "'Used for students who have changes in their special education data. This would include the Special Education Evaluation Status (SEES), Primary Disability and Instructional Setting. Examples: SEES has changed from 1, 2, 3 or 8 to 4 or 6; or from a 4 or 6 to a 7  OR  Instructional Setting changes  OR  Primary Disability changes  OR  Prekindergarten child was evaluated and qualified for services, but the parents refused services.'), " +
                        "('60', null, null, null, 'Pre-school Screening (PS) student no referral done', " +
                        "'Pre-school Screening (PS) student no referral done.'), " +
                        "('61', null, null, null, 'PS student referral to special education', " +
                        "'PS student referral to special education.'), " +
                        "('62', null, null, null, 'PS student referral to health care provider', " +
                        "'PS student referral to health care provider.'), " +
                        "('63', null, null, null, 'PS student referral to special education and health care provider', " +
                        "'PS student referral to special education and health care provider.'), " +
                        "('64', null, null, null, 'PS student referral to early childhood programs (e.g., School Readiness, Head Start, ECFE, family literacy)', " +
                        "'PS student referral to early childhood programs (e.g., School Readiness, Head Start, ECFE, family literacy)'), " +
                        "('65', null, null, null, 'PS student referral done, parents refused services', " +
                        "'PS student referral done, parents refused services'), " +
                        "('66', null, null, null, 'PS student rescreen planned.', " +
                        "'PS student rescreen planned'), " +
                        "('99', null, null, null, 'Students\\' enrollment status has changed, necessitating the closing of one status record and the opening of a new one', " +
                        "'Used for the following reasons: Percent Enrolled has changed OR Dual or concurrently enrolled. Status End Dates that are the same for students dual or concurrently enrolled at the high school and State-Approved Alternative Program (SAAP) OR SAAP reports code 99 OR High school reports Status End code 08 – graduates, or dropout code, or 40 OR The school or SAAP with the earlier Status End Date should code the student with a Status End code 99. The school or SAAP with the later Status End Date gives the student the appropriate Status End code OR When a student moves out of the district, but remains enrolled at the same school, a new student record must be created. The first student enrollment record will have the Status End code of 99. The new student enrollment record reflects: the change in resident district number, the Last Location of Attendance code on this record indicates why the new enrollment record was needed, and the Status End code will indicate why the record was closed, e.g., Status End code of 40 for end-of-year OR When a student transfers into a different school within the same district, a new student record must be created. The first student record has a Status End code of 02 and the second record would reflect the new school number. The Status End code on the second student record will indicate why the enrollment ended OR When a student stops receiving early intervening services and no IEP is written.'); ";
                // All rows go in a single INSERT, so one bad row, such as a repeated Code under
                // the primary key, would fail the whole statement and leave the newly created
                // table empty. No code repeats in the current list.
                lResult = ExecuteChange("static_marss_status_end_codes", 1, lString1, lString2);
            }

            return lResult;
        }
        #endregion

        #region "2019.06.19.1"
        /// <summary>
        /// Reshapes EnrollmentHistory_WI by dropping two flag columns and then adding
        /// EnrollmentType. The values held in the dropped columns are discarded by the first step
        /// and are not read by the second. Every existing row receives the default 'P', the same
        /// code the following method inserts as 'Primary'.
        /// </summary>
        private static bool DoUpdate_190619_1()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                // Both columns are dropped in one statement, so either both go or neither does; if
                // either is missing, MySQL rejects it and the add step is skipped.
                lString2 = " DROP COLUMN `IsParentPlacedPrivate`, DROP COLUMN `IsPrimaryEnrollment`; ";
                lResult = ExecuteChange("EnrollmentHistory_WI", 2, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                // DEFAULT 'P' without NOT NULL fills existing rows with 'P' but still allows NULL
                // to be stored later.
                lString2 = " ADD COLUMN `EnrollmentType` varchar(3) default 'P' AFTER `Grade`;";
                lResult = ExecuteChange("EnrollmentHistory_WI", 2, lString1, lString2);
            }

            return lResult;
        }
        #endregion

        #region "2019.06.19.2"
        /// <summary>
        /// Rebuilds static_enrollmenttypes_ralvobex_wi by dropping it, creating it with a
        /// three-character primary key and inserting four codes. The key width matches the
        /// EnrollmentType column added by the previous method, and the longest code, 'PPP', fills
        /// it exactly.
        /// </summary>
        private static bool DoUpdate_190619_2()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "DROP TABLE IF EXISTS ";
                // The drop lets a rerun recreate the table instead of failing on CREATE TABLE.
                lString2 = ";";
                lResult = ExecuteChange("static_enrollmenttypes_ralvobex_wi", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "CREATE TABLE  ";
                lString2 = " ( `EnrollmentTypeCode` varchar(3) NOT NULL, " +
                            " `EnrollmentTypeDescription` varchar(120) NOT NULL, " +
                            " PRIMARY KEY(`EnrollmentTypeCode`) " +
                            " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                lResult = ExecuteChange("static_enrollmenttypes_ralvobex_wi", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "INSERT INTO ";
                // Two values per row, code then description; the primary key rejects a repeated
                // code, failing the whole insert.
                lString2 = " VALUES " +
                           " ( 'P', 'Primary'), " +
                           " ( 'PPP', 'Parent Placed Private'), " +
                           " ( 'C', 'Coursework'), " +
                           " ( 'PG', 'Program');";
                lResult = ExecuteChange("static_enrollmenttypes_ralvobex_wi", 1, lString1, lString2);
            }

            return lResult;
        }
        #endregion

        #region "2019.06.25.1"
        /// <summary>
        /// Rebuilds static_dualenrollmentcreditcodes_ne by dropping it, creating it and filling it
        /// with credit codes bounded by year ranges.
        /// </summary>
        private static bool DoUpdate_190625_1()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "DROP TABLE IF EXISTS ";
                lString2 = ";";
                lResult = ExecuteChange("static_dualenrollmentcreditcodes_ne", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "CREATE TABLE  ";
                // The table has no primary key, so the same CreditCode can appear more than once;
                // rows are told apart only by their StartYearAsOfFall and EndYearAsOfFall bounds.
                lString2 = " ( `CreditCode` smallint(6) NOT NULL, `StartYearAsOfFall` smallint(6) default null,  `EndYearAsOfFall` smallint(6) default null," +
                           " `CreditDescription` varchar(120) NOT NULL " +
                           " ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                lResult = ExecuteChange("static_dualenrollmentcreditcodes_ne", 1, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "INSERT INTO ";
                // Codes 0, 1 and 2 each appear twice with different meanings. For example, code 1
                // reads 'No' on the row ending 2018 and 'Dual Enrolled - Credit Received' on the
                // row starting 2019, so a lookup by code alone returns two rows and must also
                // filter by year.
                lString2 = " VALUES " +
                           " ( 0, null, 2018, 'Not Applicable'), " +
                           " ( 1, null, 2018, 'No'), " +
                           " ( 2, null, 2018, 'Yes'), " +
                           " ( 0, 2019, null, 'Not Dual Enrolled'), " +
                           " ( 1, 2019, null, 'Dual Enrolled - Credit Received'), " +
                           " ( 2, 2019, null, 'Dual Enrolled - Credit Not Received');";
                lResult = ExecuteChange("static_dualenrollmentcreditcodes_ne", 1, lString1, lString2);
            }

            return lResult;
        }
        #endregion
        
        #region "2019.06.25.2"
        /// <summary>
        /// Makes the two permission flags in Sysinfo_StudentSubmissionSettings default to 0 and
        /// then turns both off in every existing row.
        /// </summary>
        private static bool DoUpdate_190625_2()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                // MODIFY COLUMN replaces the whole column definition, so with no NOT NULL given,
                // both columns become nullable; the new default only applies to rows inserted
                // later.
                lString2 = " MODIFY COLUMN IsAllowAddNewStudent tinyint(1) default 0, MODIFY COLUMN IsAllowEmergencyContactEdit tinyint(1) default 0;";
                lResult = ExecuteChange("Sysinfo_StudentSubmissionSettings", 4, lString1, lString2);
            }

            if (lResult)
            {
                lString1 = "UPDATE ";
                // The UPDATE has no WHERE clause, so every row, including any that had a flag set
                // to 1, ends with both flags at 0; the default change alone would leave existing
                // values untouched.
                lString2 = " SET IsAllowAddNewStudent = 0, IsAllowEmergencyContactEdit = 0;";
                lResult = ExecuteChange("Sysinfo_StudentSubmissionSettings", 4, lString1, lString2);
            }

            return lResult;
        }
        #endregion

        #region "2019.06.25.3"
        /// <summary>
        /// Adds FamRefNum, a signed bigint, to meals_applications right after ApplicationID. With
        /// neither NOT NULL nor DEFAULT, existing rows receive NULL, and the statement fails if
        /// ApplicationID does not exist.
        /// </summary>
        private static bool DoUpdate_190625_3()
        {
            bool lResult = true;

            string lString1 = "";
            string lString2 = "";

            if (lResult)
            {
                lString1 = "ALTER TABLE ";
                lString2 = " ADD FamRefNum bigint AFTER ApplicationID;";
                lResult = ExecuteChange("meals_applications", 2, lString1, lString2);
            }

            return lResult;
        }
        #endregion


    #endregion
}
