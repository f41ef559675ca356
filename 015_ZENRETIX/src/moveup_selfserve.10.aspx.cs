/*
 * Rolls a school's data forward into next-year tables. Course and system-info tables are copied
 * per building, with year-specific columns reset afterwards. Next year's Students table is built
 * from the move-up plan held in Session["MoveUp_UI"], and companion tables (lunch, schedule
 * grades, alert settings, bus info) are filled for the students that were added.
 * CollectStudentData is the core: for each selected plan row it stages matching current-year
 * students in a temp table, rewrites grade, building and reporting fields, removes duplicates and
 * appends the rest. The shared fields studentsAdded, familiesAdded and catchUpAdded record what
 * was appended, and the Populate methods narrow their copies to studentsAdded when runPlan.Later
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelmeLio;

public partial class moveup_selfserve : System.Web.UI.Page
{
    /// <summary>
    /// Copies the six course-related tables for one building.
    /// NextYearAndBuildingNumTable_CreateAndCopy returns the next-year table name, and that name is
    /// used to reset columns in the copy. The method always returns true, whatever the statements
    /// do.
    /// </summary>
    protected bool CopyCourseData(int schoolNumber)
    {
        bool returnValue = true;
        string nyTableName = "";

        NextYearAndBuildingNumTable_CreateAndCopy("Courses", schoolNumber);
        NextYearAndBuildingNumTable_CreateAndCopy("CourseSectionsDays", schoolNumber);
        nyTableName = NextYearAndBuildingNumTable_CreateAndCopy("CourseSections", schoolNumber);
        // Clears GoogleCourseID on every copied section, so next year's sections start with no
        // course ID carried over from this year.
        DataAccess.RunNonQueryTransaction("UPDATE " + pOutputSchemaPlusDot + nyTableName + " SET GoogleCourseID = NULL");
        nyTableName = NextYearAndBuildingNumTable_CreateAndCopy("CourseSectionsPeriods", schoolNumber);
        // Recomputes IsEligible from Period: period 0 becomes 0 and periods 1 to 9 become 1. A row
        // with any other period (for example Period=10) keeps the IsEligible value copied from
        // this year.
        DataAccess.RunNonQueryTransaction("UPDATE " + pOutputSchemaPlusDot + nyTableName + " SET IsEligible=0 WHERE Period=0;");
        DataAccess.RunNonQueryTransaction("UPDATE " + pOutputSchemaPlusDot + nyTableName + " SET IsEligible=1 WHERE Period>=1 AND Period<=" + 9.ToString() + ";");
        NextYearAndBuildingNumTable_CreateAndCopy("CourseSectionsTerms", schoolNumber);

        nyTableName = NextYearAndBuildingNumTable_CreateAndCopy("EndingDays", schoolNumber);
        // Zeroes Value on every copied EndingDays row.
        DataAccess.RunNonQueryTransaction("UPDATE " + pOutputSchemaPlusDot + nyTableName + " SET Value=0;");
        
        return returnValue;
    }

    /// <summary>
    /// Clones this year's DatabaseVersion row into next year, keeping MajorVersion and MinorVersion
    /// and stamping NOW(). For example, a schoolSpecsYear of 2024 deletes any Year='2025' row and
    /// copies from Year='2024'.
    /// </summary>
    protected void AddDatabaseVersion()
    {
        int cySchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The DELETE runs before the INSERT so that a repeated call leaves one next-year row, not
        // two. If no row exists for the current year, next year ends up with no row.
        DataAccess.RunNonQueryTransaction("DELETE FROM DatabaseVersion WHERE Year='" + (cySchoolSpecsYear + 1).ToString() + "'; INSERT INTO DatabaseVersion (Year,MajorVersion,MinorVersion,UpdateDate) SELECT " + (cySchoolSpecsYear + 1).ToString() + ",MajorVersion,MinorVersion,NOW() FROM DatabaseVersion WHERE Year='" + cySchoolSpecsYear.ToString() + "';");
    }

    /// <summary>
    /// Reverses AddDatabaseVersion by deleting only the next-year row. The current year's row is
    /// left untouched.
    /// </summary>
    protected void RemoveDatabaseVersion()
    {
        int cySchoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataAccess.RunNonQueryTransaction("DELETE FROM DatabaseVersion WHERE Year='" + (cySchoolSpecsYear + 1).ToString() + "';");
    }

    /// <summary>
    /// Copies one building's SysInfo tables to next year and creates blank conference and
    /// event-schedule tables. Date and capture fields that belong to a single year are reset. The
    /// result is always true.
    /// </summary>
    protected bool CopyTables_BuildingYearSpecificWithDistrict(int schoolNumber, bool appendToExistingData)
    {
        bool returnValue = true;
        string nyTableName = "";

        //####################################
        //SysInfo_Comments
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_Comments", schoolNumber);
        //####################################
        //SysInfo_Cutoffs
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_Cutoffs", schoolNumber);
        //####################################
        //SysInfo_DaysCycle
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_DaysCycle", schoolNumber);
        //####################################
        //SysInfo_FeeNoticeMsg
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_FeeNoticeMsg", schoolNumber);
        //####################################
        //SysInfo_GradeValues
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_GradeValues", schoolNumber);
        //###################################
        //SysInfo_LunchCounts
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_LunchCounts", schoolNumber);
        //####################################
        //SysInfo_LunchNoticeMsg
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_LunchNoticeMsg", schoolNumber);
        //####################################
        //SysInfo_SchoolData
        nyTableName = NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_SchoolData", schoolNumber);
        // Resets the year-bound school fields: YearCapture becomes 0, and the third-Friday and
        // October-one dates are nulled.
        DataAccess.RunNonQueryTransaction("UPDATE " + pOutputSchemaPlusDot + nyTableName + " SET YearCapture=0,ThirdFridayDate=NULL,OctoberOneChildCountDate=NULL; ");
        //####################################
        //SysInfo_Reasons
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_Reasons", schoolNumber);
        //####################################
        //SysInfo_ReportCardFormattingOptions, SysInfo_ReportCardFormattingOptionsHeaderSeries
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_ReportCardFormattingOptions", schoolNumber);
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_ReportCardFormattingOptionsHeaderSeries", schoolNumber);
        //####################################
        //SysInfo_RestrictCAESubmissionDate
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_RestrictCAESubmissionDate", schoolNumber);
        //####################################
        //SysInfo_Rooms
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_Rooms", schoolNumber);
        //####################################
        //SysInfo_SchoolData_OptionalFields_IA
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_SchoolData_OptionalFields_IA", schoolNumber);
        //####################################
        //SysInfo_SpecialAtt
        if (!appendToExistingData && pOutputSchema.Length == 0)
        {
            // SpecialAtt rows are seeded only on a fresh run into the default schema, where
            // pOutputSchema is empty. Append runs skip these inserts so they are not repeated. One
            // INSERT runs for each of the 19 grade-group codes below.
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "KA");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "KB");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "KC");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "KD");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "EC");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "HK");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "KG");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "01");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "02");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "03");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "04");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "05");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "06");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "07");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "08");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "09");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "10");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "11");
            InsertSpecialAttRowsForGradeGroup(schoolNumber, "12");
        }

        // The student submission settings are copied like the other SysInfo tables. They have no
        // reset step.
        NextYearAndBuildingNumTable_CreateAndCopy("Sysinfo_StudentSubmissionSettings", schoolNumber);
        //####################################
        //SysInfo_StudyData
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_StudyData", schoolNumber);
        //####################################
        //ConferenceAppointments
        NextYearAndBuildingNumTable_CreateBlank("ConferenceAppointments", schoolNumber);
        //####################################
        //SysInfo_Conferences
        NextYearAndBuildingNumTable_CreateBlank("SysInfo_Conferences", schoolNumber);
        //####################################
        //SysInfo_TermDates
        nyTableName = NextYearAndBuildingNumTable_CreateAndCopy("Sysinfo_TermDates", schoolNumber);
        // Term rows carry over, but StartDate and EndDate are nulled, so next year's dates must be
        // entered again.
        DataAccess.RunNonQueryTransaction("UPDATE " + pOutputSchemaPlusDot + nyTableName + " SET StartDate=NULL,EndDate=NULL;");
        //####################################
        //EventSchedule
        NextYearAndBuildingNumTable_CreateBlank("EventSchedule", schoolNumber);
        //####################################

        return returnValue;
    }

    /// <summary>
    /// Inserts next-year SysInfo_SpecialAtt rows for one grade group into the shared table. The
    /// year is stored in the YearXXYY column, taken from Session["nextSQLYear"], and is not part of
    /// the table name. One row is written per next-year DayNames row whose AttCode is non-zero.
    /// That DayNames table must already exist before this is called.
    /// </summary>
    protected void InsertSpecialAttRowsForGradeGroup(int schoolNumber, string gradeGroupID)
    {
        string sqlTableNameWithoutYear = "SysInfo_SpecialAtt";
        string nextYearPart = SqlTableDefinitions.GetANextYearTablename("DayNames");
        string nextYear = HttpContext.Current.Session["nextSQLYear"].ToString();
        DataAccess.RunNonQueryTransaction("INSERT INTO " + pOutputSchemaPlusDot + sqlTableNameWithoutYear + " (YearXXYY, DbBuildingNumber, GradeGroup, DayNumber, AttCode, UpdateUserName, UpdateDate) SELECT '" + nextYear + "', " + schoolNumber.ToString() + ", '" + gradeGroupID + "', DayNumber, AttCode, 'JMCADMIN', NOW() FROM " + nextYearPart + " WHERE AttCode<>0;");
    }

    /// <summary>
    /// Builds next year's Students from the move-up plan. Each plan row is handled in the same temp
    /// table: empty it, fill it with the matching current-year students, rewrite their fields, drop
    /// any already present next year, then append. Companion lunch and schedule rows are added
    /// while the temp table still holds that batch.
    /// </summary>
    protected void CollectStudentData(bool appendToExistingData)
    {
        string SqlTableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string SqlTableName_NextYearStudents = SqlTableDefinitions.GetANextYearTablename("Students");
        // Both license flags read building index 1's lic_StateRpting, comparing it to 1 and 4.
        // They choose which extra student filters and updates apply below.
        bool lic_schoolmentor = Lic_Specs.GetABuildingSpecsByIndex(1).lic_StateRpting == 1;
        bool lic_schooltool = Lic_Specs.GetABuildingSpecsByIndex(1).lic_StateRpting == 4;
        string SqlTableName_Marss = SqlTableDefinitions.GetAYearTablename("Marss");

        if (!appendToExistingData)
        {
            // A fresh run refuses to overwrite an existing next-year Students table and throws
            // instead. Append mode reuses whatever table is already there.
            if (SqlGenericFunctions.TableExists(pOutputSchema, SqlTableName_NextYearStudents))
            {
                throw new System.Exception("Next year's " + "Students" + " table already exists!");
            }
            else
            {
                NextYearTable_CreateBlank("Students");
            }
        }

        // Each plan row has a MoveUp flag, From and To building numbers, and From and To grade
        // strings.
        DataTable dt_movingUp = (DataTable)Session["MoveUp_UI"];

        string tempTable = SqlTableName_NextYearStudents + "_TEMP";
        // Dropping the table first clears any copy left by a run that failed before the final
        // drop, so the CREATE below does not fail.
        DropMyTempTableIfExists(pOutputSchemaPlusDot, tempTable);
        // The temp table copies the next-year Students structure. Both INSERT ... SELECT *
        // statements below rely on the current-year and next-year Students tables having the same
        // column order.
        DataAccess.RunNonQueryTransaction("CREATE TABLE " + pOutputSchemaPlusDot + tempTable + " LIKE " + pOutputSchemaPlusDot + SqlTableName_NextYearStudents + ";");

        //get schools by level for cy to move PKs into the right building if the right building is in the district
        DataTable dt_schools_by_grade_cy = DataAccess.RunSqlQuerywithDataTable("SELECT Grade, KindergartenGroup, BuildingNumber FROM " + SqlTableName_Students + " GROUP BY Grade, KindergartenGroup, BuildingNumber;");


        for (int i = 0; i < dt_movingUp.Rows.Count; i++)
        {
            // A row is processed only when it is ticked for move-up and RowInThisRun accepts its
            // destination building.
            if (Convert.ToBoolean(dt_movingUp.Rows[i]["MoveUp"]) && RowInThisRun(Convert.ToInt32(dt_movingUp.Rows[i]["ToBuildingNum"])))
            {
                int fromBldNum = Convert.ToInt32(dt_movingUp.Rows[i]["FromBuildingNum"]);
                string fromGrade = Convert.ToString(dt_movingUp.Rows[i]["FromGrade"]);
                int toBldNum = Convert.ToInt32(dt_movingUp.Rows[i]["ToBuildingNum"]);
                string toGrade = Convert.ToString(dt_movingUp.Rows[i]["ToGrade"]);

                string gradeQuery = "";
                // The grade stays 100 if GetGradeAndGroupFromGradeString does not recognise the
                // string. For example, "KB" gives " AND Grade=0 AND KindergartenGroup=2", and "7"
                // gives " AND Grade=7".
                int gradeToLookFor = 100;
                int kgGroupToLookFor = 0;
                GetGradeAndGroupFromGradeString(fromGrade, ref gradeToLookFor, ref kgGroupToLookFor);
                gradeQuery = " AND Grade=" + gradeToLookFor.ToString();
                // PS and KG both map to Grade 0, so PS students are told apart through Marss. A PS
                // student needs a Marss row with StateAidCategory between '41' and '45' as text.
                // The student must also have no row for Marss grade '0' to '6' with a category
                // outside that range.
                if (fromGrade == "PS")
                {
                    gradeQuery += " AND StuRefNum IN (SELECT StuRefNum FROM " + SqlTableName_Marss + " WHERE StateAidCategory>='41' AND StateAidCategory<='45')";
                    gradeQuery += " AND StuRefNum NOT IN (SELECT StuRefNum FROM " + SqlTableName_Marss + " WHERE Grade IN ('0','1','2','3','4','5','6') AND (StateAidCategory<'41' OR StateAidCategory>'45'))";
                }
                else if (gradeToLookFor == 0)
                {
                    gradeQuery += " AND KindergartenGroup=" + kgGroupToLookFor.ToString();
                    if (lic_schoolmentor == true)
                    {
                        gradeQuery += " AND (StuRefNum NOT IN (SELECT StuRefNum FROM " + SqlTableName_Marss + " WHERE StateAidCategory>='41' AND StateAidCategory<='45')";
                        gradeQuery += " OR StuRefNum IN (SELECT StuRefNum FROM " + SqlTableName_Marss + " WHERE Grade IN ('0','1','2','3','4','5','6') AND (StateAidCategory<'41' OR StateAidCategory>'45')))";
                    }
                }

                // The temp table is cleared for each plan row, so it holds only this row's
                // students when the later steps run.
                DataAccess.RunNonQueryTransaction("DELETE FROM " + pOutputSchemaPlusDot + tempTable + ";");
                DataAccess.RunNonQueryTransaction("INSERT INTO " + pOutputSchemaPlusDot + tempTable + " SELECT * FROM " + SqlTableName_Students + " stu WHERE stu.DbBuildingNumber=" + fromBldNum.ToString() + gradeQuery);

                // Under the lic_schooltool license, non-adult students whose latest enrollment
                // exit code is 6, 7, 8 or 13 are removed. Each student costs one lookup query and
                // possibly one DELETE.
                if (lic_schooltool && fromGrade != "Adult")
                {
                    //drop students who have exited during the year.
                    string SqlTableName_Enrollmenthistory = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
                    DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + pOutputSchemaPlusDot + tempTable + ";");

                    for (int j = 0; j < dt_students.Rows.Count; j++)
                    {
                        string stuRefNum = dt_students.Rows[j]["StuRefNum"].ToString();
                        int exitCode = GetExitCode(stuRefNum, SqlTableName_Enrollmenthistory);
                        if (exitCode == 6 || exitCode == 7 || exitCode == 8 || exitCode == 13)
                        {
                            DataAccess.RunNonQueryTransaction("DELETE FROM " + pOutputSchemaPlusDot + tempTable + " WHERE StuRefNum=" + stuRefNum + ";");
                        }
                    }
                }

                // Only students changing building lose their locker number and combination, and
                // have Homeroom set to 0.
                if (fromBldNum != toBldNum)
                {
                    //null these SmartCard fields
                    SqlMassUpdateValuesNoQuotes(pOutputSchemaPlusDot, tempTable, "LockerNumber", "NULL");
                    SqlMassUpdateValuesNoQuotes(pOutputSchemaPlusDot, tempTable, "LockerCombination", "NULL");
                    SqlMassUpdateValuesNoQuotes(pOutputSchemaPlusDot, tempTable, "Homeroom", "0");
                }

                //call this procedure even if moving to the same building
                MassUpdateMultipleFields(pOutputSchemaPlusDot, tempTable);

                //handle special cases
                if (fromBldNum != toBldNum)
                {
                    // BuildingNumber moves only for students whose BuildingNumber equals
                    // DbBuildingNumber. Students with a different BuildingNumber keep it. This
                    // must run before the next line overwrites DbBuildingNumber, because the
                    // comparison uses the old value.
                    DataAccess.RunNonQueryTransaction("UPDATE " + pOutputSchemaPlusDot + tempTable + " SET BuildingNumber=" + toBldNum.ToString() + " WHERE BuildingNumber=DbBuildingNumber;");
                }

                // Every staged student now belongs to the destination database building.
                SqlMassUpdateValuesNoQuotes(pOutputSchemaPlusDot, tempTable, "DbBuildingNumber", toBldNum.ToString());

                //Traditional movement from a source location just changes the data to the destination location.
                int gradeToLookForTo = 100;
                int kgGroupToLookForTo = 0;
                // The destination grade string is converted the same way as the source grade. For
                // example, "KA" becomes Grade 0 with KindergartenGroup 1, and "9" becomes Grade 9
                // with group 0.
                GetGradeAndGroupFromGradeString(toGrade, ref gradeToLookForTo, ref kgGroupToLookForTo);

                SqlMassUpdateValuesNoQuotes(pOutputSchemaPlusDot, tempTable, "Grade", gradeToLookForTo.ToString());
                SqlMassUpdateValuesNoQuotes(pOutputSchemaPlusDot, tempTable, "KindergartenGroup", kgGroupToLookForTo.ToString());

                // The source grade and group come from the earlier conversion, and the destination
                // values from this one. The flag is set only when GetIowaPKorKG classifies the
                // source as "PK" and the destination as "KG".
                if (lic_schooltool && GetIowaPKorKG(gradeToLookFor, kgGroupToLookFor, fromBldNum) == "PK" && GetIowaPKorKG(gradeToLookForTo, kgGroupToLookForTo, toBldNum) == "KG")
                {
                    SqlMassUpdateValuesNoQuotes(pOutputSchemaPlusDot, tempTable, "PreschoolAttendance", "1");
                }

                // Students already present in next year's Students are removed from the batch, so
                // append runs and repeats do not insert them twice.
                if (CountDuplicateStudents(pOutputSchemaPlusDot, tempTable, SqlTableName_NextYearStudents) > 0)
                {
                    DeleteDuplicateStudents(pOutputSchemaPlusDot, tempTable, SqlTableName_NextYearStudents);
                }

                // The IDs are read after duplicate removal, so studentsAdded holds only students
                // actually appended. The later Populate methods and
                // MassUpdateBuildingNumberWhereAppropriate filter on this list.
                DataTable tempTableData = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + pOutputSchemaPlusDot + tempTable + ";");
                foreach (DataRow dataRow in tempTableData.Rows)
                {
                    studentsAdded.Add(Convert.ToInt64(dataRow["StuRefNum"]));
                }

                // catchUpAdded counts only non-adult students, and only when a run plan exists and
                // CatchesUp accepts the destination building.
                if (runPlan != null && CatchesUp(runPlan, toBldNum) && fromGrade != "Adult")
                {
                    catchUpAdded += tempTableData.Rows.Count;
                }

                // Appends the finished batch to next year's Students. The companion inserts below
                // depend on the temp table still holding this batch.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + pOutputSchemaPlusDot + SqlTableName_NextYearStudents + " SELECT * FROM " + pOutputSchemaPlusDot + tempTable + " temp;");

                //populate all companion tables (one row queries against Students, synced by StuRefNum.

                //studentlunch
                PopulateStuLunchRecordsForTheseStudents(pOutputSchemaPlusDot, tempTable);

                //scheduleaverages - note this could be optimized for Moving to the same place only, because studentId doesn't change.

                PopulateScheduleGradesOtherRecordsForTheseStudents(pOutputSchemaPlusDot, tempTable);

            }
        }

        // Runs once, after every plan row has been processed. A fresh run passes null, so all
        // next-year students are considered. Append mode passes studentsAdded and touches only
        // those students.
        MassUpdateBuildingNumberWhereAppropriate(pOutputSchemaPlusDot, ref dt_schools_by_grade_cy, appendToExistingData ? studentsAdded : null); //called after all temp tables are created

        DropMyTempTableIfExists(pOutputSchemaPlusDot, tempTable);
    }

    /// <summary>
    /// Drops the named table in the given schema if it exists. An absent table is not an error.
    /// </summary>
    protected void DropMyTempTableIfExists(string outputSchemaPlusDot, string table)
    {
        DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + outputSchemaPlusDot + table + ";");
    }

    /// <summary>
    /// Returns the ExitCode of the student's highest SequenceID enrollment row, or 0 when the
    /// student has no rows. For example, rows with sequence 1 (exit 0) and sequence 3 (exit 7) give
    /// 7.
    /// </summary>
    protected int GetExitCode(string stuRefNum, string enrollhist_table)
    {
        int retVal = 0;

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ExitCode FROM " + enrollhist_table + " WHERE StuRefNum=" + stuRefNum + " GROUP BY StuRefNum, SequenceID  ORDER BY StuRefNum, SequenceID DESC LIMIT 1;");
        if (dt.Rows.Count > 0)
        {
            retVal = Convert.ToInt32(dt.Rows[0]["ExitCode"]);
        }

        return retVal;
    }

    /// <summary>
    /// Adds a StudentLunch row with status 'P' and charges allowed for each staged student that has
    /// none yet. The LEFT JOIN ... IS NULL makes a repeat call add nothing. Single quotes in the
    /// user name are doubled so it fits inside the SQL string literal.
    /// </summary>
    protected void PopulateStuLunchRecordsForTheseStudents(string outputSchemaPlusDot, string temp_table)
    {
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName.Replace("'", "''");
        string studentLunchTable = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
        DataAccess.RunNonQueryTransaction("INSERT INTO  " + outputSchemaPlusDot + studentLunchTable + " (StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) SELECT stu.StuRefNum, 'P', 1, '" + userName + "', NOW() FROM " + outputSchemaPlusDot + temp_table + " stu LEFT JOIN " + outputSchemaPlusDot + studentLunchTable + " sl ON sl.StuRefNum=stu.StuRefNum WHERE sl.StuRefNum IS NULL;");
    }

    /// <summary>
    /// Adds a zeroed ScheduleGradesOther row (earned, attempted, grade points and raised-grade
    /// count all 0) for each staged student that lacks one. It uses the same anti-join pattern as
    /// the lunch rows, so a repeat call adds nothing.
    /// </summary>
    protected void PopulateScheduleGradesOtherRecordsForTheseStudents(string outputSchemaPlusDot, string temp_table)
    {
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName.Replace("'", "''");
        string scheduleGradesOtherTable = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");
        DataAccess.RunNonQueryTransaction("INSERT INTO  " + outputSchemaPlusDot + scheduleGradesOtherTable + " (StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) SELECT stu.StuRefNum, 0.000000 AS Earned, 0.000000 AS Attempted, 0.000000 AS GradePoints, 0 AS PrevNumRaisedGrades, '" + userName + "', NOW() AS UpdateDate FROM " + outputSchemaPlusDot + temp_table + " stu LEFT JOIN " + outputSchemaPlusDot + scheduleGradesOtherTable + " sgo ON sgo.StuRefNum=stu.StuRefNum WHERE sgo.StuRefNum IS NULL;");
    }

    /// <summary>
    /// Creates next year's Nugget only if it does not exist yet, cloning the current-year table and
    /// rows into the output schema. It then rewrites lic_yearAsOfFall in the nugget specs, so a
    /// second call does nothing. Setting quietly to true suppresses the browser alert.
    /// </summary>
    protected void CreateNextYearNugget(bool quietly)
    {
        string cy_nugget_SqlTableName = SqlTableDefinitions.GetAYearTablename("Nugget");
        string ny_nugget_SqlTableName = SqlTableDefinitions.GetANextYearTablename("Nugget");

        if (!SqlGenericFunctions.TableExists(pOutputSchema, ny_nugget_SqlTableName))
        {
            string sql = "CREATE TABLE " + pOutputSchemaPlusDot + ny_nugget_SqlTableName + " LIKE " + cy_nugget_SqlTableName + ";";
            sql += "INSERT INTO  " + pOutputSchemaPlusDot + ny_nugget_SqlTableName + " SELECT * FROM " + cy_nugget_SqlTableName + ";";
            DataAccess.RunNonQueryTransaction(sql);

            int nextYearSelectedYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
            // The next-year key is two two-digit years. For example, schoolSpecsYear 2024 gives a
            // next year of 2025 and nextSQLYear "2526".
            string nextSQLYear = string.Format("{0:00}{1:00}", nextYearSelectedYear % 100, (nextYearSelectedYear + 1) % 100);

            short arraySizeslicSpecs = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] slicSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            slicSpecs = Lic_Specs.GetNuggetSpecs(nextSQLYear, out arraySizeslicSpecs);

            // Only the first arraySizeslicSpecs entries returned by GetNuggetSpecs are updated.
            // For 2025, lic_yearAsOfFall becomes 25.
            for (int i = 0; i < arraySizeslicSpecs; i++)
            {
                slicSpecs[i].lic_yearAsOfFall = Convert.ToByte(nextYearSelectedYear % 100);
            }

            Lic_Specs.SetNuggetSpecs(nextSQLYear, (int)arraySizeslicSpecs, slicSpecs);  //If you don't have all the Nugget Specs to set, some valuable data will be lost.

            if (!quietly)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "okScript", "<script language='javascript'>alert(\"Next year's Nugget has been created.\"); </script>", false);
            }
        }
    }


    #region Utility functions, which should be put somewhere else, but are duplicated in Utilities for WebData

    /// <summary>
    /// Maps a grade string to the numeric Grade and KindergartenGroup. EC is 0/5, KA to KD are 0/1
    /// to 0/4, HK is 0/6, and KG and PS are both 0/0. "1" to "12" map to their number and Adult
    /// maps to 98. The group is always reset to 0, but the grade is left unchanged for an unlisted
    /// string such as "01", which is why callers start it at 100.
    /// </summary>
    protected void GetGradeAndGroupFromGradeString(string theGradeStr, ref int gradeToLookFor, ref int kgGroupToLookFor)
    {
        kgGroupToLookFor = 0;

        switch (theGradeStr)
        {
            case "EC":
                gradeToLookFor = 0;
                kgGroupToLookFor = 5;
                break;
            case "KA":
                gradeToLookFor = 0;
                kgGroupToLookFor = 1;
                break;
            case "KB":
                gradeToLookFor = 0;
                kgGroupToLookFor = 2;
                break;
            case "KC":
                gradeToLookFor = 0;
                kgGroupToLookFor = 3;
                break;
            case "KD":
                gradeToLookFor = 0;
                kgGroupToLookFor = 4;
                break;
            case "HK":
                gradeToLookFor = 0;
                kgGroupToLookFor = 6;
                break;
            case "KG":
                gradeToLookFor = 0;
                kgGroupToLookFor = 0;
                break;
            case "10":
            case "11":
            case "12":
            case "1":
            case "2":
            case "3":
            case "4":
            case "5":
            case "6":
            case "7":
            case "8":
            case "9":
                gradeToLookFor = Convert.ToInt32(theGradeStr);
                break;
            case "PS":
                gradeToLookFor = 0;
                break;
            case "Adult":
                gradeToLookFor = 98;
                break;
        }
    }

    /// <summary>
    /// Returns every row of the static_marssgradelevels table.
    /// MassUpdateBuildingNumberWhereAppropriate walks these rows.
    /// </summary>
    protected DataTable LoadMarssGrades()
    {
        string table_name = "static_marssgradelevels";

        return DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + table_name + ";");
    }

    /// <summary>
    /// Converts a grade and its grade-zero group to a Marss level. A positive group gives grade +
    /// group, otherwise the result is grade + 6. For example, grade 0 with group 2 gives "2", and
    /// grade 3 with group 0 gives "9". Non-numeric input makes Convert.ToInt16 throw.
    /// </summary>
    public static string GetMarssGradeLevelFromGradeAndGradeZeroGroup(string grade, string grade_zero_group)
    {
        int iGrade = Convert.ToInt16(grade);
        int iGradeZeroGroup = Convert.ToInt16(grade_zero_group);
        int iMarssGradeLevel = 0;

        if (iGradeZeroGroup > 0)
        {
            iMarssGradeLevel = (iGrade + iGradeZeroGroup);
        }
        else
        {
            iMarssGradeLevel = (iGrade + 6);
        }

        return iMarssGradeLevel.ToString();
    }

    /// <summary>
    /// For each Marss grade level, it looks at the students of that grade and group in both years.
    /// If they sit in exactly one building this year and exactly one next year, and the two differ,
    /// next year's students are moved to this year's building. The data table is only read, even
    /// though it is passed by ref.
    /// </summary>
    protected void MassUpdateBuildingNumberWhereAppropriate(string outputSchemaPlusDot, ref DataTable dt_schools_by_grade_cy, List<long> onlyStudents)  //move some kids from one building to another - if the building they're coming from has those grades.
    {
        string SqlTableName_Students = SqlTableDefinitions.GetANextYearTablename("Students");  //don't forget this will use this year's "pDistrictData" to determine what table prefix to use

        // An empty list means nothing was appended in this run, so there is nothing to move. A
        // null list means all next-year students are in scope.
        if (onlyStudents != null && onlyStudents.Count == 0)
        {
            return;
        }

        string extraWhereForOnlyStudents = onlyStudents != null ? " AND StuRefNum IN (" + IdList(onlyStudents) + ")" : "";

        DataTable dt_schools_by_grade_ny = DataAccess.RunSqlQuerywithDataTable("SELECT Grade, KindergartenGroup, BuildingNumber FROM " + outputSchemaPlusDot + SqlTableName_Students + " WHERE 1=1" + extraWhereForOnlyStudents +" GROUP BY Grade, KindergartenGroup, BuildingNumber;");
        DataTable dt_marssgradelevels = LoadMarssGrades();

        for (int i = 0; i < dt_marssgradelevels.Rows.Count; i++)
        {
            int marssGradeType = Convert.ToInt32(dt_marssgradelevels.Rows[i]["MarssGradeType"]);
            string marssGradeDescriptor = dt_marssgradelevels.Rows[i]["MarssGradeDescriptor"].ToString();
            string gradeForSchool = "";
            string groupForSchool = "0";

            //PK-12; PK-05; PK, KG; KA; 01-12
            if (marssGradeType < 7)
            {
                groupForSchool = marssGradeType.ToString();
                gradeForSchool = "0";
            }
            else
            {
                groupForSchool = "0";
                gradeForSchool = marssGradeDescriptor;
            }

            // Levels with an empty descriptor are skipped entirely.
            if (marssGradeDescriptor != "")  //this will skip inhome because this stuff is handled elsewhere...
            {
                string criteria = "Grade=" + gradeForSchool + " AND KindergartenGroup=" + groupForSchool;

                DataRow[] dtrs_schools_by_grade_cy = dt_schools_by_grade_cy.Select(criteria);

                // Zero or several current-year buildings for the grade and group make the target
                // ambiguous, so nothing is changed. The same check is applied to next year just
                // below.
                if (dtrs_schools_by_grade_cy.Length == 1)
                {
                    int cyBuildingNumber = Convert.ToInt32(dtrs_schools_by_grade_cy[0]["BuildingNumber"]);

                    string criteria_ny = "Grade=" + gradeForSchool + " AND KindergartenGroup=" + groupForSchool;
                    DataRow[] dtrs_schools_by_grade_ny = dt_schools_by_grade_ny.Select(criteria_ny);

                    if (dtrs_schools_by_grade_ny.Length == 1)
                    {
                        int nyBuildingNumber = Convert.ToInt32(dtrs_schools_by_grade_ny[0]["BuildingNumber"]);

                        //always update the nyBuildingNumber to the cyBuildingNumber if they don't match. DOES NOT DEAL WITH SpecialAssignment=1
                        if (cyBuildingNumber != nyBuildingNumber)
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + outputSchemaPlusDot + SqlTableName_Students + " SET BuildingNumber=" + cyBuildingNumber.ToString() + " WHERE Grade=" + gradeForSchool + " AND KindergartenGroup=" + groupForSchool + extraWhereForOnlyStudents + ";");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets next year's state-reporting and program fields on the given table. Homeless is set to
    /// 99 when building index 1 is in state "IA", and to 0 otherwise. The second statement then
    /// sets the listed flags and codes to 0, 99 or NULL for every row.
    /// </summary>
    protected void MassUpdateMultipleFields(string outputSchemaPlusDot, string tableName)
    {
        string SqlToRun = "";

        //Standard for both Iowa and Ralsavio - i'll treat Nebraska as Ralsavio fields for now.
        if (Lic_Specs.GetABuildingSpecsByIndex(1).lic_State == "IA")
        {
            SqlToRun = "UPDATE " + outputSchemaPlusDot + tableName + " SET Homeless=99;";
        }
        else
        {
            SqlToRun = "UPDATE " + outputSchemaPlusDot + tableName + " SET Homeless=0;";
        }

        DataAccess.RunNonQueryTransaction(SqlToRun);

        SqlToRun = "UPDATE " + outputSchemaPlusDot + tableName + " SET MN_EconomicIndicator=0,IA_d0335_21stCentury=0,IsTruancyIndicator=0,IsActivityCheck=0,EarlyIntServCheck=0,HomelessStuServCheck=0,IA_d0305_SupplementalServices=99,Title1SchoolChoiceStatus=99,MN_TitleOneParticipation=0,IsTitle1Math=0,StudentOptionTransfer=99,UnaccompaniedYouth=99,Program1=0,Program2=0,Program3=0,PkFundedBy_HeadStart=0,PkFundedBy_CDCC=0,PkFundedBy_Empowerment=0,PkFundedBy_Parent=0,PkFundedBy_Title1=0,PkFundedBy_SWVPP=0,PkFundedBy_Other=0,ReasonNoAssessment_ELDA=99,ReasonNoAssessment_Reading=99,ReasonNoAssessment_Math=99,ReasonNoAssessment_Science=99,HomelessServedThroughMcKinneyVento=99,EarlyInterveningServices=0,OptOutRalsavioCare=0,OptOutGeneralAssistMedicalCare=0,PreschoolAttendanceCheck=0,SwvppHours=0,SwvppParentPaidTuition=0,SwvppEmpowermentTuitionAssistance=0,IsSportsParticipation=0,Title1SchoolChoiceSchool=NULL,StateWideVoluntaryPreschool=99,PreschoolStandards=99,KindergartenLiteracyAssessment=99,IA_DiplomaCategory=99,IA_PostGradLocation=99,IA_PostGradPlan=99,PreschoolProgramOneType=99,PreschoolProgramOneHours=0.0,PreschoolProgramOneSession=NULL,PreschoolProgramTwoType=99,PreschoolProgramTwoHours=0.0,PreschoolProgramTwoSession=NULL,LastStuRegistrationDate=NULL,LastStuEthnicityCheckDate=NULL;";

        DataAccess.RunNonQueryTransaction(SqlToRun);
    }

    /// <summary>
    /// Copies the three parent-alert configuration tables into next year, creating each blank
    /// next-year table first. The attendance and missing-scores tables are keyed by family and
    /// student, while lunch balance is keyed by family. In Later runs, the per-student copies are
    /// limited to studentsAdded.
    /// </summary>
    protected void PopulateParentAlertSettingsFromLastYear()
    {
        string cy_table = "";
        string ny_table = "";
        string SqlTableName_NextYearStudents = SqlTableDefinitions.GetANextYearTablename("Students");

        bool isLater = runPlan != null && runPlan.Later;
        // "-1" is used when studentsAdded is empty, so the IN list is never empty.
        string studentFilterExpression = isLater ? 
            (" AND cy.StuRefNum IN (" + (studentsAdded.Count > 0 ? IdList(studentsAdded) : "-1") + ")") : "";

        NextYearTable_CreateBlank("ContactsAlertConfigurationAttendance");
        cy_table = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
        ny_table = SqlTableDefinitions.GetANextYearTablename("ContactsAlertConfigurationAttendance");
        // Copies rows only for students present in next year's Students and only for pairs not
        // already there. GROUP BY FamRefNum,StuRefNum keeps one row per pair.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + pOutputSchemaPlusDot + ny_table + " SELECT cy.* FROM " + cy_table + " cy JOIN " + pOutputSchemaPlusDot + SqlTableName_NextYearStudents + " nystu ON nystu.StuRefNum=cy.StuRefNum LEFT JOIN " + pOutputSchemaPlusDot + ny_table + " ny ON ny.FamRefNum = cy.FamRefNum AND ny.StuRefNum = cy.StuRefNum WHERE ny.FamRefNum IS NULL" + studentFilterExpression + " GROUP BY FamRefNum,StuRefNum;");

        NextYearTable_CreateBlank("ContactsAlertConfigurationMissingScores");
        cy_table = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
        ny_table = SqlTableDefinitions.GetANextYearTablename("ContactsAlertConfigurationMissingScores");
        DataAccess.RunNonQueryTransaction("INSERT INTO " + pOutputSchemaPlusDot + ny_table + " SELECT cy.* FROM " + cy_table + " cy JOIN " + pOutputSchemaPlusDot + SqlTableName_NextYearStudents + " nystu ON nystu.StuRefNum=cy.StuRefNum LEFT JOIN " + pOutputSchemaPlusDot + ny_table + " ny ON ny.FamRefNum = cy.FamRefNum AND ny.StuRefNum = cy.StuRefNum WHERE ny.FamRefNum IS NULL" + studentFilterExpression + " GROUP BY FamRefNum,StuRefNum;");

        NextYearTable_CreateBlank("ContactsAlertConfigurationLunchBalance");
        cy_table = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationLunchBalance");
        ny_table = SqlTableDefinitions.GetANextYearTablename("ContactsAlertConfigurationLunchBalance");

        // In Later runs, the families still missing next year are recorded in familiesAdded before
        // the insert. The list then matches exactly the families the next statement copies.
        if (isLater)
        {
            DataTable missingFamilies = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cy.FamRefNum FROM " + cy_table + " cy LEFT JOIN " + pOutputSchemaPlusDot + ny_table + " ny ON ny.FamRefNum=cy.FamRefNum WHERE ny.FamRefNum IS NULL;");

            foreach(DataRow row in missingFamilies.Rows)
            {
                familiesAdded.Add(Convert.ToInt64(row["FamRefNum"]));
            }
        }

        // Lunch-balance rows are copied per family, for every family not yet present next year,
        // with no student filter.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + pOutputSchemaPlusDot + ny_table + " SELECT cy.* FROM " + cy_table + " cy LEFT JOIN " + pOutputSchemaPlusDot + ny_table + " ny ON ny.FamRefNum=cy.FamRefNum WHERE ny.FamRefNum IS NULL;");
    }
    /// <summary>
    /// Copies this year's bus info into the existing next-year table, one row per student and
    /// LocationType. Only students in next year's Students are copied, and pairs already present
    /// are skipped. In Later runs, the copy is limited to studentsAdded, using "-1" when that list
    /// is empty.
    /// </summary>
    protected void PopulateStudentBusInfoFromLastYear()
    {
        string cy_table = "";
        string ny_table = "";
        string SqlTableName_NextYearStudents = SqlTableDefinitions.GetANextYearTablename("Students");

        cy_table = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        ny_table = SqlTableDefinitions.GetANextYearTablename("studentbusinfo");

        DataAccess.RunNonQueryTransaction("INSERT INTO " + pOutputSchemaPlusDot + ny_table + " (StuRefNum, LocationType, Description, RouteBusNumber, RouteBusDriver, ShuttleBus, ShuttleBusDriver, AuthorizedBy, DateAuthorized, RouteBusPickupTimeAM, RouteBusPickupLocationAM, RouteBusPickupTimePM, RouteBusPickupLocationPM, HardSurfacePickupTimeAM, HardSurfacePickupLocationAM, HardSurfacePickupTimePM, HardSurfacePickupLocationPM, BusNote, UpdateUsername, UpdateDate) SELECT cy.StuRefNum, cy.LocationType, cy.Description, cy.RouteBusNumber, cy.RouteBusDriver, cy.ShuttleBus, cy.ShuttleBusDriver, cy.AuthorizedBy, cy.DateAuthorized, cy.RouteBusPickupTimeAM, cy.RouteBusPickupLocationAM, cy.RouteBusPickupTimePM, cy.RouteBusPickupLocationPM, cy.HardSurfacePickupTimeAM, cy.HardSurfacePickupLocationAM, cy.HardSurfacePickupTimePM, cy.HardSurfacePickupLocationPM, cy.BusNote, cy.UpdateUsername, cy.UpdateDate FROM " + cy_table + " cy LEFT JOIN " + pOutputSchemaPlusDot + ny_table + " ny ON ny.StuRefNum=cy.StuRefNum AND ny.LocationType=cy.LocationType JOIN " + pOutputSchemaPlusDot + SqlTableName_NextYearStudents + " nystu ON nystu.StuRefNum=cy.StuRefNum WHERE ny.StuRefNum IS NULL" + (runPlan != null && runPlan.Later ? " AND cy.StuRefNum IN (" + (studentsAdded.Count > 0 ? IdList(studentsAdded) : "-1") + ")" : "") + ";");
    }
    #endregion
}
