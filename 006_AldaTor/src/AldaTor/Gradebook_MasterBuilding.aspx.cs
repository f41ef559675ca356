/*
 * Copies one teacher's standards-based gradebook results for the current acceptance terms into the
 * office-side results tables. It loads three snapshots: the gradebook rows, the existing office
 * plain results and the existing office calculated results. Each gradebook row is then turned into
 * SQL text for a delete, update or insert, plus an acceptance-log insert. The statements are
 * collected in seven string buffers, each statement ending in a marker token. Each buffer is then
 * split on its marker and run in batches of up to 500 statements, in a fixed order: plain-result
 * deletes, updates and inserts; then calculated-result deletes, updates and inserts; then the
 * acceptance log.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using TelmeLio;
using PrireTia;
using BririVio;
using GalmeNia;
using FileHelpers;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using Newtonsoft.Json;

namespace AldaTor
{
    /// <summary>
    /// SB Gradebook functionality that transfers grades entered in the
    /// Gradebook to the Office side so that they can be viewed from there as well.
    /// This process copies the new info to the office side when saving from the
    /// Gradebook side. It also copies/replaces existing results.
    /// </summary>
    public partial class Gradebook
    {
        /// <summary>
        /// This routine sends gradebook standard results to the office side.
        /// </summary>
        public static void SendGradebookStandardResultsToOffice(int teacher_number, string teacher_name) {
            // Every table name except the teachers table comes from
            // GetYearAndBuildingNumTablename; the teachers table name comes from
            // GetAYearTablename.
            string omsResultsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
            string standardResultsCalculatedTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
            string gradebookStandardResultsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
            string incomingStandardResultsAcceptanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance");
            string gradeAcceptanceSettingsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_GradeAcceptanceSettings");
            string courseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string sysTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            // This year fills the Year column in every lookup filter, delete, update and insert
            // below. It is not read from the gradebook rows, so office rows stored under any other
            // year never count as existing.
            int yearMasterbuilding = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
            // The cleaned name is stored as UpdateUsername on every written row. It also selects
            // this teacher's G-prefixed rows in the office-table queries, which match on name
            // rather than number.
            string teacher_nameClean = GalmeNia.Common_thread_safe.StringCleaner(teacher_name);
            // The term text is placed unquoted inside each IN (...) clause, so it must already be
            // text that is valid SQL inside an IN list.
            string term = PrireTia.Common.GetGradeAcceptanceAssessmentTermsSB();

            // We only need to acquire the dates once.
            DataTable acceptanceSettingsForDates = DataAccess.RunSqlQuerywithDataTable("SELECT FromDate , ToDate , IsGrades , IsGradesMidterm , IsGradesSB , IsYearSemester , IsSemester1 , IsSemester2 , IsQuarter1 , IsQuarter2 , IsQuarter3 , IsQuarter4 , IsTrimester1 , IsTrimester2 , IsTrimester3 , IsHex1 , IsHex2 , IsHex3 , IsHex4 , IsHex5 , IsHex6 , IsYearTrimester , IsSummer FROM " + gradeAcceptanceSettingsTablename + ";");
            bool isGradesMidterm = Convert.ToBoolean(acceptanceSettingsForDates.Rows[0]["IsGradesMidterm"]);
            // Rows[0] needs at least one settings row; an empty settings table throws here. Only
            // the first row is read.
            string tempAcceptanceFromDate = acceptanceSettingsForDates.Rows[0]["FromDate"].ToString();
            if (tempAcceptanceFromDate == "")
            {
                // An empty date becomes the bare SQL literal NULL. A date becomes a quoted,
                // reformatted literal. Either way the result is spliced unquoted into each
                // acceptance insert.
                tempAcceptanceFromDate = "NULL";
            }
            else
            {
                tempAcceptanceFromDate = "'" + Common_thread_safe.ReformatDateForMySQL(tempAcceptanceFromDate) + "'";
            }
            string tempAcceptanceToDate = acceptanceSettingsForDates.Rows[0]["ToDate"].ToString();
            if (tempAcceptanceToDate == "")
            {
                tempAcceptanceToDate = "NULL";
            }
            else
            {
                tempAcceptanceToDate = "'" + Common_thread_safe.ReformatDateForMySQL(tempAcceptanceToDate) + "'";
            }

            // Computed once and quoted, this description is shared by every acceptance-log row
            // written in this run.
            string gradeAcceptanceGrades = "'" + GalmeNia.Common_thread_safe.StringCleaner(GetGradeAcceptanceGrades()) + "'";

            // The first half joins each result to its course section on characters 2 to 5 of
            // StandardInstanceID (SUBSTRING is 1-based, start 2, length 4). For example, an ID
            // "X1234Y" gives course "1234". The result's TeacherNumber must be the section's main
            // teacher. Sections qualify when this teacher is the main teacher, or is
            // AdditionalTeacher1 with Teacher2GradebookAccess = 2. The second half adds G-prefixed
            // instance IDs owned by this teacher number, which bypass the section join. Dates come
            // back as mm/dd/yyyy text.
            DataTable gradebookStandardResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sr.SubjectAreaID , sr.StandardID , sr.StandardInstanceID , DATE_FORMAT(sr.Date, '%m/%d/%Y') AS ResultDate , sr.ResultID , sr.ResultPercent , sr.IsCalculated , sr.TeacherNumber , sr.Teacher , sr.Comment , sr.Term , sr.GradeLevel , sr.StuRefNum FROM " + gradebookStandardResultsTablename + " sr JOIN " + courseSectionsTablename + " cs ON cs.CourseNum = SUBSTRING(sr.StandardInstanceID, 2, 4) AND cs.Teacher = sr.TeacherNumber WHERE sr.Term IN (" + term + ") AND (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess = 2)) UNION SELECT SubjectAreaID , StandardID , StandardInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS ResultDate , ResultID , ResultPercent , IsCalculated , TeacherNumber , Teacher , Comment , Term , GradeLevel , StuRefNum FROM " + gradebookStandardResultsTablename + " WHERE Term IN (" + term + ") AND StandardInstanceId LIKE 'G%' AND TeacherNumber = " + teacher_number.ToString() + ";");
            // This snapshot holds existing office plain results, filtered the same way. The
            // section's teacher is tied to the row's Teacher name through the teachers table, and
            // G-prefixed rows are matched by cleaned name. ResultDate uses the same mm/dd/yyyy
            // format as the gradebook query, so the DataTable lookups below can compare the two as
            // equal text.
            DataTable baseStandardsResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sr.Teacher , sr.SubjectAreaID , sr.StandardID , sr.StandardInstanceID , DATE_FORMAT(sr.Date, '%m/%d/%Y') AS ResultDate , sr.ResultID , sr.Comment , sr.Term , sr.GradeLevel , sr.Year , sr.StuRefNum , sr.Teacher FROM " + omsResultsTablename + " sr JOIN " + courseSectionsTablename + " cs ON cs.CourseNum = SUBSTRING(sr.StandardInstanceID, 2, 4) JOIN " + sysTeachersTablename + " t ON t.TeacherNumber = cs.Teacher AND t.Teacher = sr.Teacher WHERE (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess = 2)) AND sr.Term IN (" + term + ") UNION SELECT Teacher , SubjectAreaID , StandardID , StandardInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS ResultDate , ResultID , Comment , Term , GradeLevel , Year , StuRefNum , Teacher FROM " + omsResultsTablename + " WHERE Term IN (" + term + ") AND StandardInstanceId LIKE 'G%' AND Teacher = '" + teacher_nameClean + "';");
            // This is the calculated-results snapshot, built like the plain one. A NULL
            // ResultPercent comes back as 0, but only the presence of a matching row is used
            // below.
            DataTable baseStandardCalculatedResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT src.Teacher , src.SubjectAreaID , src.StandardID , src.StandardInstanceID , DATE_FORMAT(src.Date, '%m/%d/%Y') AS ResultDate , IFNULL(src.ResultPercent, 0) AS ResultPercent , src.Comment , src.Term , src.GradeLevel , src.Year , src.StuRefNum , src.Teacher FROM " + standardResultsCalculatedTablename + " src JOIN " + courseSectionsTablename + " cs ON cs.CourseNum = SUBSTRING(src.StandardInstanceID, 2, 4) JOIN " + sysTeachersTablename + " t ON t.TeacherNumber = cs.Teacher AND t.Teacher = src.Teacher WHERE (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess = 2)) AND src.Term IN (" + term + ") UNION SELECT Teacher , SubjectAreaID , StandardID , StandardInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS ResultDate , IFNULL(ResultPercent, 0) AS ResultPercent , Comment , Term , GradeLevel , Year , StuRefNum , Teacher FROM " + standardResultsCalculatedTablename + " WHERE Term IN (" + term + ") AND StandardInstanceId LIKE 'G%' AND Teacher = '" + teacher_nameClean + "';");

            // Buffer R holds deletes from the plain results table. Every statement ends with a
            // marker token instead of a semicolon; the batch loops split on that marker later.
            string queriesR = "";
            // Buffer Q holds updates to existing plain results.
            string queriesQ = "";
            // Buffer S holds deletes from the calculated results table.
            string queriesS = "";
            // Buffer T holds updates to existing calculated results.
            string queriesT = "";
            // Buffer U holds inserts into the calculated results table.
            string queriesU = "";
            // Buffer X holds acceptance-log inserts, one for every gradebook row that gets written
            // to either office table.
            string queriesX = "";
            // Buffer V holds inserts into the plain results table.
            string queriesV = "";

            // Each pass adds statements to the buffers but runs none. Nothing reaches the database
            // until the loop has finished, so an exception in any row leaves the office tables
            // untouched.
            for (int i = 0; i < gradebookStandardResults.Rows.Count; i++)
            {
                string subjectAreaID = gradebookStandardResults.Rows[i]["SubjectAreaID"].ToString();
                string standardID = gradebookStandardResults.Rows[i]["StandardID"].ToString();
                string standardInstanceID = gradebookStandardResults.Rows[i]["StandardInstanceID"].ToString();
                string resultDate = gradebookStandardResults.Rows[i]["ResultDate"].ToString();
                string resultID = gradebookStandardResults.Rows[i]["ResultID"].ToString();
                string resultPercent = gradebookStandardResults.Rows[i]["ResultPercent"].ToString();
                string comment = gradebookStandardResults.Rows[i]["Comment"].ToString();
                string tempTerm = gradebookStandardResults.Rows[i]["Term"].ToString();
                // Convert throws on DBNull for GradeLevel, StuRefNum, IsCalculated and
                // TeacherNumber, so gradebook rows must carry values in those columns.
                int tempGradeLevel = Convert.ToInt32(gradebookStandardResults.Rows[i]["GradeLevel"]);
                long stuRefNum = Convert.ToInt64(gradebookStandardResults.Rows[i]["StuRefNum"]);
                bool isCalculated = Convert.ToBoolean(gradebookStandardResults.Rows[i]["IsCalculated"]);
                int teacherNumber = Convert.ToInt32(gradebookStandardResults.Rows[i]["TeacherNumber"]);
                string teacher = gradebookStandardResults.Rows[i]["Teacher"].ToString();

                // Cleanup a few items for the query.
                string subjectAreaIDSelect = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(subjectAreaID);
                string subjectAreaIDClean = GalmeNia.Common_thread_safe.StringCleaner(subjectAreaID);

                string standardIDSelect = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standardID);
                string standardIDClean = GalmeNia.Common_thread_safe.StringCleaner(standardID);

                string teacherClean = GalmeNia.Common_thread_safe.StringCleaner(teacher);

                string standardInstanceIDSelect = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(standardInstanceID);
                string standardInstanceIDClean = GalmeNia.Common_thread_safe.StringCleaner(standardInstanceID);

                string tempTermSelect = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(tempTerm);
                string tempTermClean = GalmeNia.Common_thread_safe.StringCleaner(tempTerm);

                string resultIDString = "";
                // A non-empty ResultID becomes a quoted cleaned literal and an empty one becomes
                // NULL. The value lands unquoted in SET and VALUES, so the quotes must be added
                // here.
                if (resultID != "")
                {
                    resultIDString = "'" + GalmeNia.Common_thread_safe.StringCleaner(resultID) + "'";
                }
                else
                {
                    resultIDString = "NULL";
                }

                string commentString = "";
                // Comments follow the same rule. An empty comment is written as NULL, which clears
                // any earlier office comment on update.
                if (comment != "")
                {
                    commentString = "'" + GalmeNia.Common_thread_safe.StringCleaner(comment) + "'";
                }
                else
                {
                    commentString = "NULL";
                }

                // This checks whether the full key (subject area, standard, instance, date, term,
                // grade level, year, student) already exists among the office plain results. The
                // date is still in mm/dd/yyyy form here, to match the snapshot's formatted
                // ResultDate.
                DataRow[] existResultR = baseStandardsResults.Select("SubjectAreaID = '" + subjectAreaIDSelect + "' AND StandardID = '" + standardIDSelect + "' AND StandardInstanceID = '" + standardInstanceIDSelect + "' AND ResultDate = '" + resultDate + "' AND Term = '" + tempTermSelect + "' AND GradeLevel = " + tempGradeLevel.ToString() + " AND Year = " + yearMasterbuilding.ToString() + " AND StuRefNum = " + stuRefNum.ToString());

                // This is the same key lookup against the calculated-results snapshot. It decides
                // between update and insert for calculated rows, and whether a delete is needed
                // for plain rows.
                DataRow[] existResultQ = baseStandardCalculatedResults.Select("SubjectAreaID = '" + subjectAreaIDSelect + "' AND StandardID = '" + standardIDSelect + "' AND StandardInstanceID = '" + standardInstanceIDSelect + "' AND ResultDate = '" + resultDate + "' AND Term = '" + tempTermSelect + "' AND GradeLevel = " + tempGradeLevel.ToString() + " AND Year = " + yearMasterbuilding.ToString() + " AND StuRefNum = " + stuRefNum.ToString());

                // The date is reformatted only after both lookups, because they compare against
                // the mm/dd/yyyy text. From here on resultDate is used inside SQL literals.
                resultDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(resultDate);

                // If this is a calculated result...
                if (isCalculated)
                {
                    // We need a percent value for this, so if there isn't one, skip it.
                    if (resultPercent != "")
                    {
                        // The percent is stored times ten as an integer. Convert.ToInt32 rounds to
                        // nearest, with halves going to even. For example, "87.25" gives 872.5,
                        // which becomes 872, and "87.5" gives 875. Text that is not numeric
                        // throws.
                        int tempResultPercent = Convert.ToInt32(Convert.ToDouble(resultPercent) * 10);

                        // If this combination exists already in the main SB_StandardResults table, then delete that result (to avoid duplication).
                        if (existResultR.Length > 0)
                        {
                            // A calculated result replaces any plain result with the same key, so
                            // the student does not end up with both kinds of row for one standard,
                            // date and term.
                            queriesR = queriesR + "DELETE FROM " + omsResultsTablename
                                    + " WHERE SubjectAreaID = '" + subjectAreaIDClean + "' AND StandardID = '" + standardIDClean
                                    + "' AND StandardInstanceID = '" + standardInstanceIDClean + "' AND Date = '" + resultDate
                                    + "' AND Term = '" + tempTermClean + "' AND GradeLevel = " + tempGradeLevel.ToString()
                                    + " AND Year = " + yearMasterbuilding.ToString() + " AND StuRefNum = " + stuRefNum.ToString()
                                    + "EndOfDeleteSQL";
                        }

                        // If the combination exists in the calculated results table, update that one instead of inserting.
                        if (existResultQ.Length > 0)
                        {
                            // An existing calculated row gets its percent, teacher and comment
                            // overwritten, and UpdateUsername and UpdateDate are stamped.
                            queriesT = queriesT + "UPDATE " + standardResultsCalculatedTablename + " SET ResultPercent = "
                                + tempResultPercent.ToString() + " , Teacher = '" + teacherClean + "' , Comment = " + commentString
                                + " , UpdateUsername = '" + teacher_nameClean + "' , UpdateDate = NOW()"
                                + " WHERE SubjectAreaID = '" + subjectAreaIDClean + "' AND StandardID = '" + standardIDClean
                                + "' AND StandardInstanceID = '" + standardInstanceIDClean + "' AND Date = '" + resultDate
                                + "' AND Term = '" + tempTermClean + "' AND GradeLevel = " + tempGradeLevel.ToString()
                                + " AND Year = " + yearMasterbuilding.ToString() + " AND StuRefNum = " + stuRefNum.ToString()
                                + "EndOfUpdateSQL";
                        }
                        else
                        {
                            // The ON DUPLICATE KEY UPDATE clause makes MySQL overwrite the row on
                            // a key collision instead of failing. This covers a row that is absent
                            // from the snapshot but present by the time the batch runs.
                            queriesU = queriesU + "INSERT INTO " + standardResultsCalculatedTablename + " ("
                                + "SubjectAreaID, StandardID, StandardInstanceID, Date, ResultPercent , Teacher , Comment , "
                                + "Term, GradeLevel, Year, StuRefNum, UpdateUsername, UpdateDate)"
                                + " VALUES ('" + subjectAreaIDClean + "', '" + standardIDClean + "', '" + standardInstanceIDClean
                                + "', '" + resultDate + "', " + tempResultPercent.ToString()
                                + ", '" + teacherClean + "', " + commentString + ", " + "'"
                                + tempTermClean + "', " + tempGradeLevel.ToString() + ", " + yearMasterbuilding.ToString()
                                + ", " + stuRefNum.ToString() + ", '" + teacher_nameClean
                                + "', NOW()) ON DUPLICATE KEY UPDATE ResultPercent = "
                                + tempResultPercent.ToString() + " , Teacher = '" + teacherClean + "' , Comment = " + commentString
                                + " , UpdateUsername = '" + teacher_nameClean + "' , UpdateDate = NOW()"
                                + "EndOfInsertSQL";
                        }

                        // bool.ToString() yields True or False, which MySQL reads as its boolean
                        // literals. The acceptance dates and description are the values computed
                        // before the loop. A calculated row with an empty percent never reaches
                        // this point, so it gets no acceptance row either.
                        queriesX = queriesX + "INSERT INTO " + incomingStandardResultsAcceptanceTablename
                            + " (TeacherNumber, TeacherName, StuRefNum , "
                            + " SubjectAreaID, StandardID, StandardInstanceID, Date , Term , IsCalculated, "
                            + " AcceptanceFromDate, AcceptanceToDate, AcceptanceGradesDescription, UpdateDate) "
                            + " VALUES (" + teacherNumber.ToString() + ",'" + teacherClean
                            + "'," + stuRefNum.ToString() + ",'" + subjectAreaIDClean + "','" + standardIDClean + "','"
                            + standardInstanceIDClean + "','" + resultDate + "','" + tempTermClean + "'," + isCalculated.ToString()
                            + "," + tempAcceptanceFromDate + "," + tempAcceptanceToDate + ", " + gradeAcceptanceGrades
                            + ", NOW())"
                            + "EndOfInsertSQL";
                    }
                }
                else
                {
                    // This is a non-calculated result. If it does not have a result and also does not have a comment, then don't save it.
                    if (resultID != "" || comment != "")
                    {
                        // If this combination exists already in the calculated SB_StandardResultsCalculated table, then delete that result (to avoid duplication).
                        if (existResultQ.Length > 0)
                        {
                            // This mirrors the calculated branch: a plain result removes any
                            // calculated row with the same key.
                            queriesS = queriesS + "DELETE FROM " + standardResultsCalculatedTablename
                                    + " WHERE SubjectAreaID = '" + subjectAreaIDClean + "' AND StandardID = '" + standardIDClean
                                    + "' AND StandardInstanceID = '" + standardInstanceIDClean + "' AND Date = '" + resultDate
                                    + "' AND Term = '" + tempTermClean + "' AND GradeLevel = " + tempGradeLevel.ToString()
                                    + " AND Year = " + yearMasterbuilding.ToString() + " AND StuRefNum = " + stuRefNum.ToString()
                                    + "EndOfDeleteSQL";
                        }

                        // If the combination exists in the Result table, update that one instead of inserting.
                        if (existResultR.Length > 0)
                        {
                            // An existing plain row gets its ResultID, teacher and comment
                            // replaced. If the ResultID is empty but a comment exists, the
                            // ResultID is set to NULL.
                            queriesQ = queriesQ + "UPDATE " + omsResultsTablename + " SET ResultID = " + resultIDString
                                + " , Teacher = '" + teacherClean + "' , Comment = " + commentString
                                + " , UpdateUsername = '" + teacher_nameClean + "' , UpdateDate = NOW()"
                                + " WHERE SubjectAreaID = '" + subjectAreaIDClean + "' AND StandardID = '" + standardIDClean
                                + "' AND StandardInstanceID = '" + standardInstanceIDClean + "' AND Date = '" + resultDate
                                + "' AND Term = '" + tempTermClean + "' AND GradeLevel = " + tempGradeLevel.ToString()
                                + " AND Year = " + yearMasterbuilding.ToString() + " AND StuRefNum = " + stuRefNum.ToString()
                                + "EndOfUpdateSQL";
                        }
                        else
                        {
                            // Plain rows not found in the snapshot are inserted, with the same
                            // overwrite-on-duplicate behaviour as the calculated insert.
                            queriesV = queriesV + "INSERT INTO " + omsResultsTablename + " ("
                                + "SubjectAreaID, StandardID, StandardInstanceID, Date, ResultID , Teacher , Comment , "
                                + "Term, GradeLevel, Year, StuRefNum, UpdateUsername, UpdateDate)"
                                + " VALUES ('" + subjectAreaIDClean + "', '" + standardIDClean + "', '" + standardInstanceIDClean
                                + "', '" + resultDate + "', " + resultIDString
                                + ", '" + teacherClean + "', " + commentString + ", " + "'"
                                + tempTermClean + "', " + tempGradeLevel.ToString() + ", " + yearMasterbuilding.ToString()
                                + ", " + stuRefNum.ToString() + ", '" + teacher_nameClean
                                + "', NOW()) ON DUPLICATE KEY UPDATE ResultID = " + resultIDString
                                + " , Teacher = '" + teacherClean + "' , Comment = " + commentString
                                + " , UpdateUsername = '" + teacher_nameClean + "' , UpdateDate = NOW()"
                                + "EndOfInsertSQL";
                        }

                        // Plain rows get the same acceptance-log insert, with IsCalculated False.
                        queriesX = queriesX + "INSERT INTO " + incomingStandardResultsAcceptanceTablename
                            + " (TeacherNumber, TeacherName, StuRefNum , "
                            + " SubjectAreaID, StandardID, StandardInstanceID, Date , Term , IsCalculated, "
                            + " AcceptanceFromDate, AcceptanceToDate, AcceptanceGradesDescription, UpdateDate) "
                            + " VALUES (" + teacherNumber.ToString() + ",'" + teacherClean
                            + "'," + stuRefNum.ToString() + ",'" + subjectAreaIDClean + "','" + standardIDClean + "','"
                            + standardInstanceIDClean + "','" + resultDate + "','" + tempTermClean + "'," + isCalculated.ToString()
                            + "," + tempAcceptanceFromDate + "," + tempAcceptanceToDate + ", " + gradeAcceptanceGrades
                            + ", NOW())"
                            + "EndOfInsertSQL";
                    }
                }
            }

            // Delete (From the Office StandardResults table).
            if (queriesR != "")
            {
                // This and each following block run the same batch loop over one buffer. Text
                // after the last marker is empty, so the loop stops at Length - 1. For example,
                // 1200 statements run as batches of 500, 500 and 200, each joined with semicolons
                // into one RunNonQueryTransaction call.
                string queryToRun = "";
                string[] splitSQLToRun = queriesR.Split(new string[] { "EndOfDeleteSQL" }, StringSplitOptions.None);
                int numQueries = 0;

                for (int i = 0; i < (splitSQLToRun.Length - 1); i++)
                {
                    queryToRun = queryToRun + splitSQLToRun[i] + ";";

                    numQueries++;
                    // At 500 accumulated statements, the batch is sent and the counters reset.
                    // Batches are separate calls; nothing in this method groups them into one
                    // unit.
                    if (numQueries >= 500)
                    {
                        if (queryToRun != "")
                        {
                            DataAccess.RunNonQueryTransaction(queryToRun);
                            queryToRun = "";
                            numQueries = 0;
                        }
                    }
                }

                // This sends the final partial batch. With fewer than 500 statements in total, it
                // is the only call made.
                if (numQueries > 0)
                {
                    if (queryToRun != "")
                    {
                        DataAccess.RunNonQueryTransaction(queryToRun);
                        queryToRun = "";
                        numQueries = 0;
                    }
                }
            }

            // Update (On the Office StandardResults table).
            if (queriesQ != "")
            {
                // Updates to the plain results table are split on the update marker, not the
                // insert or delete marker. Each buffer must be split on the same token its
                // statements were built with.
                string queryToRun = "";
                string[] splitSQLToRun = queriesQ.Split(new string[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
                int numQueries = 0;

                for (int i = 0; i < (splitSQLToRun.Length - 1); i++)
                {
                    queryToRun = queryToRun + splitSQLToRun[i] + ";";

                    numQueries++;
                    // This uses the same 500-statement flush as the delete block.
                    if (numQueries >= 500)
                    {
                        if (queryToRun != "")
                        {
                            DataAccess.RunNonQueryTransaction(queryToRun);
                            queryToRun = "";
                            numQueries = 0;
                        }
                    }
                }

                // This flushes the remaining plain-result updates.
                if (numQueries > 0)
                {
                    if (queryToRun != "")
                    {
                        DataAccess.RunNonQueryTransaction(queryToRun);
                        queryToRun = "";
                        numQueries = 0;
                    }
                }
            }

            // Insert (into the Office StandardResults table).
            if (queriesV != "")
            {
                // Plain-result inserts run after that table's deletes and updates have been sent.
                string queryToRun = "";
                string[] splitSQLToRun = queriesV.Split(new string[] { "EndOfInsertSQL" }, StringSplitOptions.None);
                int numQueries = 0;

                for (int i = 0; i < (splitSQLToRun.Length - 1); i++)
                {
                    queryToRun = queryToRun + splitSQLToRun[i] + ";";

                    numQueries++;
                    // This uses the same 500-statement flush.
                    if (numQueries >= 500)
                    {
                        if (queryToRun != "")
                        {
                            DataAccess.RunNonQueryTransaction(queryToRun);
                            queryToRun = "";
                            numQueries = 0;
                        }
                    }
                }

                // This flushes the remaining plain-result inserts.
                if (numQueries > 0)
                {
                    if (queryToRun != "")
                    {
                        DataAccess.RunNonQueryTransaction(queryToRun);
                        queryToRun = "";
                        numQueries = 0;
                    }
                }
            }

            // Delete (From the office CalculatedResults table).
            if (queriesS != "")
            {
                // Calculated-table deletes, queued by plain rows, run only after all plain-table
                // work has been sent.
                string queryToRun = "";
                string[] splitSQLToRun = queriesS.Split(new string[] { "EndOfDeleteSQL" }, StringSplitOptions.None);
                int numQueries = 0;

                for (int i = 0; i < (splitSQLToRun.Length - 1); i++)
                {
                    queryToRun = queryToRun + splitSQLToRun[i] + ";";

                    numQueries++;
                    // This uses the same 500-statement flush.
                    if (numQueries >= 500)
                    {
                        if (queryToRun != "")
                        {
                            DataAccess.RunNonQueryTransaction(queryToRun);
                            queryToRun = "";
                            numQueries = 0;
                        }
                    }
                }

                // This flushes the remaining calculated-table deletes.
                if (numQueries > 0)
                {
                    if (queryToRun != "")
                    {
                        DataAccess.RunNonQueryTransaction(queryToRun);
                        queryToRun = "";
                        numQueries = 0;
                    }
                }
            }

            // Update (On the Office Calculated Results table).
            if (queriesT != "")
            {
                // Calculated-table updates are split on the update marker.
                string queryToRun = "";
                string[] splitSQLToRun = queriesT.Split(new string[] { "EndOfUpdateSQL" }, StringSplitOptions.None);
                int numQueries = 0;

                for (int i = 0; i < (splitSQLToRun.Length - 1); i++)
                {
                    queryToRun = queryToRun + splitSQLToRun[i] + ";";

                    numQueries++;
                    // This uses the same 500-statement flush.
                    if (numQueries >= 500)
                    {
                        if (queryToRun != "")
                        {
                            DataAccess.RunNonQueryTransaction(queryToRun);
                            queryToRun = "";
                            numQueries = 0;
                        }
                    }
                }

                // This flushes the remaining calculated-table updates.
                if (numQueries > 0)
                {
                    if (queryToRun != "")
                    {
                        DataAccess.RunNonQueryTransaction(queryToRun);
                        queryToRun = "";
                        numQueries = 0;
                    }
                }
            }

            // Insert (into the Office Calculated Results table).
            if (queriesU != "")
            {
                // Calculated-table inserts run after that table's deletes and updates.
                string queryToRun = "";
                string[] splitSQLToRun = queriesU.Split(new string[] { "EndOfInsertSQL" }, StringSplitOptions.None);
                int numQueries = 0;

                for (int i = 0; i < (splitSQLToRun.Length - 1); i++)
                {
                    queryToRun = queryToRun + splitSQLToRun[i] + ";";

                    numQueries++;
                    // This uses the same 500-statement flush.
                    if (numQueries >= 500)
                    {
                        if (queryToRun != "")
                        {
                            DataAccess.RunNonQueryTransaction(queryToRun);
                            queryToRun = "";
                            numQueries = 0;
                        }
                    }
                }

                // This flushes the remaining calculated-table inserts.
                if (numQueries > 0)
                {
                    if (queryToRun != "")
                    {
                        DataAccess.RunNonQueryTransaction(queryToRun);
                        queryToRun = "";
                        numQueries = 0;
                    }
                }
            }

            // Insert (into the incoming results acceptance table).
            if (queriesX != "")
            {
                // Acceptance-log inserts run last, once both office tables have been sent. Every
                // written row, plain or calculated, contributes one insert here.
                string queryToRun = "";
                string[] splitSQLToRun = queriesX.Split(new string[] { "EndOfInsertSQL" }, StringSplitOptions.None);
                int numQueries = 0;

                for (int i = 0; i < (splitSQLToRun.Length - 1); i++)
                {
                    queryToRun = queryToRun + splitSQLToRun[i] + ";";

                    numQueries++;
                    // This uses the same 500-statement flush.
                    if (numQueries >= 500)
                    {
                        if (queryToRun != "")
                        {
                            DataAccess.RunNonQueryTransaction(queryToRun);
                            queryToRun = "";
                            numQueries = 0;
                        }
                    }
                }

                // This flushes the remaining acceptance-log inserts, which ends the transfer.
                if (numQueries > 0)
                {
                    if (queryToRun != "")
                    {
                        DataAccess.RunNonQueryTransaction(queryToRun);
                        queryToRun = "";
                        numQueries = 0;
                    }
                }
            }
        }
    }
}
