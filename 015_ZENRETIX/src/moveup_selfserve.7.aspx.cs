/*
 * Builds the wording for the self-serve move-up page and undoes a move-up that fails. Before a
 * run, TakeSnapshot records next year's database objects, this year's schedule locks, the
 * database-version flag, next year's building settings and, for a later stage, which students the
 * later-stage tables already hold. UndoFailedRun and UndoFailedLaterStage compare the database
 * with that snapshot and remove only what is new, using the page fields runPlan, studentsAdded and
 * familiesAdded. ChoiceLines turns a MoveUpRunRecord into plain sentences about grade and group
 * choices, and the Show methods fill the labels for the done, failed, already-done, not-yet and
 * past-year states.
 */
using AjaxControlToolkit;
using TelmeLio;
using VellaRio;
using BririVio;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;

public partial class moveup_selfserve : System.Web.UI.Page
{
    /// <summary>
    /// Maps each question's Key to its Answer and skips empty answers. If two questions share a
    /// key, the later one wins. Answer must not be null, because its Length is read.
    /// </summary>
    protected static Dictionary<string, string> AnswersOf(List<WhereQuestion> questions)
    {
        Dictionary<string, string> answers = new Dictionary<string, string>();
        foreach (WhereQuestion q in questions)
        {
            if (q.Answer.Length > 0) { answers[q.Key] = q.Answer; }
        }
        return answers;
    }

    /// <summary>
    /// The grade lines from building notes come first. Then each "group" answer whose destination
    /// moved in this run gets one sentence. The answer picks the wording: Group_None means not
    /// copied, an answer equal to From means the group stayed, and anything else means the group
    /// went to AnswerText. A null Answers list gives no group lines.
    /// </summary>
    protected static List<string> ChoiceLines(MoveUpRunRecord record, string nextYear)
    {
        List<string> lines = GradeChoiceLines(record, nextYear);
        foreach (MoveUpAnswer answer in record.Answers ?? new List<MoveUpAnswer>())
        {
            if (answer.Question != "group" || !GroupMovedInRun(record, answer)) { continue; }

            string text = answer.Name + ": your " + answer.FromText + OneOrMany(answer.Students, " child", " children");
            if (answer.Answer == Group_None)
            {
                lines.Add(text + OneOrMany(answer.Students, " wasn't", " weren't") + " copied into " + nextYear + ".");
            }
            else if (answer.Answer == answer.From)
            {
                lines.Add(text + " stayed in " + answer.FromText + " for another year.");
            }
            else
            {
                lines.Add(text + " went to " + answer.AnswerText + " in " + nextYear + ".");
            }
        }
        return lines;
    }

    /// <summary>
    /// Decides whether a group answer belongs to the buildings in this run, so that a later stage
    /// does not report groups that went to buildings moved earlier or still waiting.
    /// </summary>
    protected static bool GroupMovedInRun(MoveUpRunRecord record, MoveUpAnswer answer)
    {
        // With no per-stage list the run covers the whole district, so every group counts.
        if (record.BuildingsThisRun == null) { return true; }

        // A new list is built so the AddRange calls below do not change record.BuildingsThisRun.
        // The destination can be in any of the three lists.
        List<MoveUpStageBuilding> buildings = new List<MoveUpStageBuilding>(record.BuildingsThisRun);
        buildings.AddRange(record.BuildingsMovedBefore ?? new List<MoveUpStageBuilding>());
        buildings.AddRange(record.BuildingsStillToMove ?? new List<MoveUpStageBuilding>());
        int number;
        foreach (MoveUpStageBuilding building in buildings)
        {
            // The first building whose name ends AnswerText after " at " settles the answer. For
            // example, if AnswerText is "Grade 6 at North" and North's Number is "3", the result
            // is HasStageBuilding(BuildingsThisRun, 3). A matching building whose Number does not
            // parse is passed over.
            if ((answer.AnswerText ?? "").EndsWith(" at " + building.Name, StringComparison.Ordinal)
                && int.TryParse(building.Number, out number))
            {
                return HasStageBuilding(record.BuildingsThisRun, number);
            }
        }
        // If no building name matched, the answer's own Number is used. If that does not parse
        // either, the group is not counted.
        if (int.TryParse(answer.Number, out number)) { return HasStageBuilding(record.BuildingsThisRun, number); }
        return false;
    }

    /// <summary>
    /// Reads each building's Notes. "adds_grade_N" with N from 1 to 12 means the grade below N
    /// stayed in the building and moved on to N. "leaves_after_grade_N" with N from 0 to 11 means
    /// that grade left the district. Any other note, or a value outside its range, adds no line.
    /// Null Notes count as none.
    /// </summary>
    protected static List<string> GradeChoiceLines(MoveUpRunRecord record, string nextYear)
    {
        List<string> lines = new List<string>();
        foreach (MoveUpRunBuilding building in record.Buildings)
        {
            foreach (string note in building.Notes ?? new List<string>())
            {
                int grade;
                // For example, "adds_grade_9" passes the range check and uses GradersName(8),
                // GradersName(9) and GradeName("9"). "adds_grade_13" fails the check, and it does
                // not match the other prefix either, so it is ignored.
                if (note.StartsWith("adds_grade_", StringComparison.Ordinal)
                    && int.TryParse(note.Substring("adds_grade_".Length), out grade) && grade >= 1 && grade <= 12)
                {
                    lines.Add(building.Name + ": your " + GradersName(grade - 1) + " stayed there as " + GradersName(grade) + ". " + GradeName(grade.ToString()) + " is new there in " + nextYear + ".");
                }
                else if (note.StartsWith("leaves_after_grade_", StringComparison.Ordinal)
                    && int.TryParse(note.Substring("leaves_after_grade_".Length), out grade) && grade >= 0 && grade <= 11)
                {
                    // For example, "leaves_after_grade_5" gives GradersName(5). The ranges keep
                    // grade - 1 and grade at 0 or above and at most 12.
                    lines.Add(building.Name + ": your " + GradersName(grade) + " left the district. They weren't copied into " + nextYear + ".");
                }
            }
        }
        return lines;
    }

    // save the report; try again a few times while the file is still locked
    protected void SaveRunRecord(MoveUpRunRecord record, string logFolderFull)
    {
        // Up to five attempts. Only IOException and UnauthorizedAccessException are retried. Any
        // other exception, or a failure on the fifth attempt, is written to the warning log. The
        // method never throws, so the caller goes on even if the report was not saved.
        for (int attempt = 1; attempt <= 5; attempt++)
        {
            try
            {
                record.Save(logFolderFull);
                return;
            }
            catch (Exception saveEx)
            {
                bool locked = saveEx is IOException || saveEx is UnauthorizedAccessException;
                if (attempt < 5 && locked)
                {
                    // The waits grow as 100, 200, 300 and 400 ms, so at most one second is spent
                    // waiting before the last attempt.
                    Thread.Sleep(100 * attempt);
                    continue;
                }
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                    "Move up run record could not be saved: " + saveEx.Message);
                return;
            }
        }
    }

    // the student tables a later move-up builds or fills in next year
    protected static string[] LaterStageStudentTables()
    {
        // TakeSnapshot records the StuRefNum values in each of these tables, and
        // UndoFailedLaterStage deletes, from the same tables, the added students that were not
        // there before. The list should stay the same for both calls.
        return new[]
        {
            SqlTableDefinitions.GetANextYearTablename("StudentLunch"),
            SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther"),
            SqlTableDefinitions.GetANextYearTablename("studentbusinfo"),
            SqlTableDefinitions.GetANextYearTablename("ContactsAlertConfigurationAttendance"),
            SqlTableDefinitions.GetANextYearTablename("ContactsAlertConfigurationMissingScores")
        };
    }

    // everything we need to put back next year if the move-up fails part way
    protected MoveUpSnapshot TakeSnapshot()
    {
        MoveUpSnapshot snapshot = new MoveUpSnapshot();
        // The time comes from the database server's NOW() in a format that can go straight back
        // into SQL. Undo compares it with SysInfo_SpecialAtt.UpdateDate, so both sides use the
        // database's clock rather than the web server's clock.
        snapshot.TakenAt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DATE_FORMAT(NOW(), '%Y-%m-%d %H:%i:%s') AS TakenAt;").Rows[0]["TakenAt"].ToString();

        DataTable existing = NextYearObjects();
        // Each object is stored as "Kind|Name". Undo builds the same key from NextYearObjects, so
        // the two formats must match or every object would look new and be dropped.
        foreach (DataRow dr in existing.Rows) { snapshot.NextYearObjects.Add(dr["Kind"] + "|" + dr["Name"]); }

        string lockTable = SqlTableDefinitions.GetAYearTablename("ScheduleLock");
        // If the lock table is missing, no locks are recorded and undo has none to put back.
        if (SqlGenericFunctions.TableExists(lockTable))
        {
            DataTable locks = DataAccess.RunSqlQuerywithDataTable("SELECT BuildingNumber, LockValue FROM " + lockTable + ";");
            // If two rows share a BuildingNumber, the last one read is kept.
            foreach (DataRow dr in locks.Rows) { snapshot.ScheduleLocks[Convert.ToInt32(dr["BuildingNumber"])] = Convert.ToInt32(dr["LockValue"]); }
        }

        DataTable version = DataAccess.RunSqlQuerywithDataTable(
            "SELECT COUNT(*) AS N FROM DatabaseVersion WHERE Year='" + NextYearAsOfFall() + "';");
        // When this is false, undo removes next year's database version because the run must have
        // added it.
        snapshot.HadDatabaseVersion = Convert.ToInt32(version.Rows[0]["N"]) > 0;

        foreach (DataRow dr in NextYearBuildingSettings().Rows)
        {
            // Only keys are stored. Undo deletes settings that are new, but it does not put back
            // the old values of settings that changed.
            snapshot.BuildingSettings.Add(BuildingSettingKey(dr));
        }

        // Only a later stage records student ids. The first stage undoes its work by dropping
        // every new next-year table, so it does not need them.
        if (runPlan != null && runPlan.Later)
        {
            foreach (string table in LaterStageStudentTables())
            {
                HashSet<long> ids = new HashSet<long>();
                // A missing table is stored as an empty set, so undo treats every added student
                // found in it as new.
                if (SqlGenericFunctions.TableExists(table))
                {
                    foreach (DataRow dr in DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum FROM " + table + ";").Rows)
                    {
                        ids.Add(Convert.ToInt64(dr["StuRefNum"]));
                    }
                }
                // The table name is the key, so LaterStageStudentTables must give the same names
                // at undo time.
                snapshot.StudentRows[table] = ids;
            }
        }
        return snapshot;
    }

    // every table, view, procedure and function in next year's data, whether or not this run made them
    protected DataTable NextYearObjects()
    {
        // A MySQL regular expression: optional digits and an underscore, then NextYearXXYY(), then
        // an underscore. With X for that value, it matches "X_Name" and "7_X_Name" but not
        // "Name_X".
        string prefix = "'^([0-9]+_)?" + NextYearXXYY() + "_'";
        // table_type gives "BASE TABLE" or "VIEW". The aliases Name and Kind fix the column order
        // that the routine rows below depend on.
        DataTable objects = DataAccess.RunSqlQuerywithDataTable(
            "SELECT table_name AS Name, table_type AS Kind FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name REGEXP " + prefix + ";");
        foreach (DataRow dr in DataAccess.RunSqlQuerywithDataTable(
            "SELECT routine_name AS Name, routine_type AS Kind FROM information_schema.routines WHERE routine_schema = DATABASE() AND routine_name REGEXP " + prefix + ";").Rows)
        {
            // Procedures and functions are added to the same table, so callers get one list with a
            // Kind of "PROCEDURE" or "FUNCTION".
            objects.Rows.Add(dr["Name"].ToString(), dr["Kind"].ToString());
        }
        return objects;
    }

    protected DataTable NextYearBuildingSettings()
    {
        // If there is no settings table, the result has no rows, so the snapshot and both undo
        // paths find nothing to compare.
        if (!SqlGenericFunctions.TableExists("building_settings")) { return new DataTable(); }
        // Settings are filed by the spring year. For example, a next year that starts in fall N is
        // stored as N + 1.
        int nextYear = NextYearAsOfFall() + 1;
        return DataAccess.RunSqlQuerywithDataTable(
            "SELECT SettingName, UserRecordNumber, DbBuildingNumber FROM building_settings WHERE YearAsOfSpring = " + nextYear + ";");
    }

    protected string BuildingSettingKey(DataRow dr)
    {
        // The same three-part key is used in TakeSnapshot and in both undo paths, so a setting
        // matches only if its name, user and building are all the same.
        return dr["SettingName"] + "|" + dr["UserRecordNumber"] + "|" + dr["DbBuildingNumber"];
    }

    /// <summary>
    /// A later stage is handed off as a whole. For the first stage, the undo restores the saved
    /// locks, deletes new calendar rows and new settings, removes the database version if it was
    /// added, and drops every new next-year object. Returns true if every step ran and false if one
    /// threw. Steps done before a failure stay done.
    /// </summary>
    protected bool UndoFailedRun(MoveUpSnapshot snapshot)
    {
        if (runPlan != null && runPlan.Later) { return UndoFailedLaterStage(snapshot); }

        // what names the step in progress, so a failure message says which part was not put back.
        string what = "this year's schedule locks";
        try
        {
            string lockTable = SqlTableDefinitions.GetAYearTablename("ScheduleLock");
            string restore = "";
            foreach (KeyValuePair<int, int> pair in snapshot.ScheduleLocks)
            {
                // All lock updates are joined into one batch and run in a single transaction.
                restore += "UPDATE " + lockTable + " SET LockValue = " + pair.Value + " WHERE BuildingNumber = " + pair.Key + ";";
            }
            if (restore.Length > 0) { DataAccess.RunNonQueryTransaction(restore); }

            what = "next year's attendance calendar";
            int calendarRowsRemoved = 0;
            if (SqlGenericFunctions.TableExists("SysInfo_SpecialAtt"))
            {
                // Only rows for next year with an UpdateDate at or after TakenAt are removed.
                // Older calendar rows stay.
                calendarRowsRemoved = DataAccess.RunNonQueryTransaction(
                    "DELETE FROM SysInfo_SpecialAtt WHERE YearXXYY = '" + NextYearXXYY() + "' AND UpdateDate >= '" + snapshot.TakenAt + "';");
            }

            what = "next year's building settings";
            int next = NextYearAsOfFall() + 1;
            foreach (DataRow dr in NextYearBuildingSettings().Rows)
            {
                // Settings that were in the snapshot are left as they now are.
                if (!snapshot.BuildingSettings.Contains(BuildingSettingKey(dr)))
                {
                    // Single quotes in the setting name are doubled, and the number columns are
                    // converted before they go into the SQL.
                    DataAccess.RunNonQueryTransaction(
                        "DELETE FROM building_settings WHERE SettingName = '" + dr["SettingName"].ToString().Replace("'", "''") +
                        "' AND UserRecordNumber = " + Convert.ToInt32(dr["UserRecordNumber"]) +
                        " AND YearAsOfSpring = " + next +
                        " AND DbBuildingNumber = " + Convert.ToInt64(dr["DbBuildingNumber"]) + ";");
                }
            }

            what = "next year's database version";
            if (!snapshot.HadDatabaseVersion) { RemoveDatabaseVersion(); }

            what = "next year's tables";
            List<string> views = new List<string>();
            List<string> tables = new List<string>();
            List<string> programs = new List<string>();
            foreach (DataRow dr in NextYearObjects().Rows)
            {
                string kind = dr["Kind"].ToString();
                // Objects that existed before the run are kept, even if the run changed them.
                if (snapshot.NextYearObjects.Contains(kind + "|" + dr["Name"])) { continue; }

                // Backticks inside a name are doubled so the quoted name stays intact in MySQL.
                string name = "`" + dr["Name"].ToString().Replace("`", "``") + "`";
                if (kind == "VIEW") { views.Add(name); }
                else if (kind == "PROCEDURE" || kind == "FUNCTION") { programs.Add(kind + " IF EXISTS " + name); }
                else { tables.Add(name); }
            }
            // views, then tables, then programs
            DropInGroups("DROP VIEW IF EXISTS ", views);
            // Every object that is not a view or a routine, such as a "BASE TABLE", is dropped as
            // a table.
            DropInGroups("DROP TABLE IF EXISTS ", tables);
            // MySQL's DROP PROCEDURE and DROP FUNCTION take one name each, so routines are dropped
            // one statement at a time.
            foreach (string command in programs)
            {
                DataAccess.RunNonQueryTransaction("DROP " + command + ";");
            }

            // Clears what SqlGenericFunctions_thread_safe holds about school-year data, so later
            // checks look again now that next year's tables are gone.
            SqlGenericFunctions_thread_safe.ForgetSchoolYearDataExists();

            // The counts are of objects this undo dropped or rows it deleted, not of what the run
            // created.
            WriteRunLog("UNDONE", "dropped " + CountText(tables.Count, "table", "tables") + ", " + CountText(views.Count, "view", "views") +
                " and " + CountText(programs.Count, "procedure", "procedures") + "; removed " + CountText(calendarRowsRemoved, "attendance calendar row", "attendance calendar rows") +
                (snapshot.HadDatabaseVersion ? "" : " and next year's database version") + "; put back this year's schedule locks");
            return true;
        }
        catch (Exception undoEx)
        {
            // The same reset also runs on failure, because some tables may already have been
            // dropped before the error.
            SqlGenericFunctions_thread_safe.ForgetSchoolYearDataExists();
            // Line breaks are replaced so the error stays on one line of the run log.
            WriteRunLog("UNDO FAILED", what + ": " + undoEx.Message.Replace("\r", " ").Replace("\n", " "));
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                "Move up (self-serve) could not put back " + what + " after a failed run: " + undoEx.Message);
            return false;
        }
    }

    // put back next year's copies of the buildings one later move-up was about to copy
    protected bool UndoFailedLaterStage(MoveUpSnapshot snapshot)
    {
        // Undoes only what this stage touched: locks, added students and families, settings and
        // AdminInfo for runPlan.Buildings, and new next-year objects. Buildings in
        // runPlan.MovedBefore keep their next-year data.
        string what = "this year's schedule locks";
        try
        {
            string lockTable = SqlTableDefinitions.GetAYearTablename("ScheduleLock");
            string restore = "";
            // A building with no saved lock value is left as it is.
            foreach (int number in runPlan.Buildings)
            {
                if (snapshot.ScheduleLocks.ContainsKey(number))
                {
                    restore += "UPDATE " + lockTable + " SET LockValue = " + snapshot.ScheduleLocks[number] + " WHERE BuildingNumber = " + number + ";";
                }
            }
            if (restore.Length > 0) { DataAccess.RunNonQueryTransaction(restore); }

            what = "next year's students";
            string students = SqlTableDefinitions.GetANextYearTablename("Students");
            int studentsRemoved = 0;
            foreach (string table in LaterStageStudentTables())
            {
                if (!SqlGenericFunctions.TableExists(table)) { continue; }

                // For example, if studentsAdded is {5, 6, 7} and the table held 6 before the run,
                // rows for 5 and 7 are deleted and 6's rows stay.
                HashSet<long> before = snapshot.StudentRows.ContainsKey(table) ? snapshot.StudentRows[table] : new HashSet<long>();
                List<long> added = new List<long>();
                foreach (long id in studentsAdded)
                {
                    if (!before.Contains(id)) { added.Add(id); }
                }
                DeleteInGroups(table, "StuRefNum", added);
            }
            // Here every id in studentsAdded is deleted, with no snapshot check. The affected-row
            // count is what the log reports as students removed.
            if (SqlGenericFunctions.TableExists(students)) { studentsRemoved = DeleteInGroups(students, "StuRefNum", studentsAdded); }

            what = "next year's lunch balance alerts";
            string balance = SqlTableDefinitions.GetANextYearTablename("ContactsAlertConfigurationLunchBalance");
            // Lunch balance alerts are keyed by family, so familiesAdded is used instead of
            // student ids.
            if (SqlGenericFunctions.TableExists(balance)) { DeleteInGroups(balance, "FamRefNum", familiesAdded); }

            what = "next year's building settings";
            int next = NextYearAsOfFall() + 1;
            foreach (DataRow dr in NextYearBuildingSettings().Rows)
            {
                // A setting is deleted only if it is new and belongs to one of the buildings in
                // this stage, so settings for buildings that moved earlier survive.
                if (!snapshot.BuildingSettings.Contains(BuildingSettingKey(dr)) && runPlan.Buildings.Contains(Convert.ToInt32(dr["DbBuildingNumber"])))
                {
                    DataAccess.RunNonQueryTransaction(
                        "DELETE FROM building_settings WHERE SettingName = '" + dr["SettingName"].ToString().Replace("'", "''") +
                        "' AND UserRecordNumber = " + Convert.ToInt32(dr["UserRecordNumber"]) +
                        " AND YearAsOfSpring = " + next +
                        " AND DbBuildingNumber = " + Convert.ToInt64(dr["DbBuildingNumber"]) + ";");
                }
            }

            what = "next year's AdminInfo for the buildings moving up";
            foreach (int number in runPlan.Buildings)
            {
                string adminInfo = SqlTableDefinitions.GetNextYearAndBuildingNumTablename("SysInfo_AdminInfo", number);
                // The whole per-building AdminInfo table is emptied, not only the rows this run
                // wrote.
                if (SqlGenericFunctions.TableExists(adminInfo)) { DataAccess.RunNonQueryTransaction("DELETE FROM " + adminInfo + ";"); }
            }

            what = "next year's new tables";
            List<string> views = new List<string>();
            List<string> tables = new List<string>();
            List<string> programs = new List<string>();
            foreach (DataRow dr in NextYearObjects().Rows)
            {
                string kind = dr["Kind"].ToString();
                // Tables made by an earlier stage are in the snapshot and are kept. Only objects
                // created since the snapshot are dropped.
                if (snapshot.NextYearObjects.Contains(kind + "|" + dr["Name"])) { continue; }

                string name = "`" + dr["Name"].ToString().Replace("`", "``") + "`";
                if (kind == "VIEW") { views.Add(name); }
                else if (kind == "PROCEDURE" || kind == "FUNCTION") { programs.Add(kind + " IF EXISTS " + name); }
                else { tables.Add(name); }
            }
            // views, then tables, then programs
            DropInGroups("DROP VIEW IF EXISTS ", views);
            DropInGroups("DROP TABLE IF EXISTS ", tables);
            foreach (string command in programs)
            {
                DataAccess.RunNonQueryTransaction("DROP " + command + ";");
            }

            SqlGenericFunctions_thread_safe.ForgetSchoolYearDataExists();

            // Only the number of new tables is logged. Views and routines are dropped but not
            // counted in this message.
            WriteRunLog("UNDONE", "later move-up of " + NumbersText(runPlan.Buildings) + ": removed " + CountText(studentsRemoved, "student", "students") +
                " it added and their rows, emptied next year's AdminInfo for " + NumbersText(runPlan.Buildings) + ", dropped " + CountText(tables.Count, "new table", "new tables") +
                "; put back this year's schedule locks for " + NumbersText(runPlan.Buildings) + "; " + NumbersText(runPlan.MovedBefore) + " not touched");
            return true;
        }
        catch (Exception undoEx)
        {
            SqlGenericFunctions_thread_safe.ForgetSchoolYearDataExists();
            WriteRunLog("UNDO FAILED", what + ": " + undoEx.Message.Replace("\r", " ").Replace("\n", " "));
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                "Move up (self-serve) could not put back " + what + " after a failed later move-up: " + undoEx.Message);
            return false;
        }
    }

    // delete rows in pieces of 500 ids at a time
    protected int DeleteInGroups(string table, string column, List<long> ids)
    {
        // Each group of up to 500 ids is its own DELETE and its own transaction, and the
        // affected-row counts are added up. For example, 1,234 ids run as 500, 500 and 234. An
        // empty list runs no query and returns 0.
        int deleted = 0;
        for (int from = 0; from < ids.Count; from += 500)
        {
            int count = Math.Min(500, ids.Count - from);
            deleted += DataAccess.RunNonQueryTransaction(
                "DELETE FROM " + table + " WHERE " + column + " IN (" + IdList(ids.GetRange(from, count)) + ");");
        }
        return deleted;
    }

    /// <summary>
    /// Joins up to 50 quoted names into each DROP statement. For example, 120 names run as 50, 50
    /// and 20. An empty list runs nothing.
    /// </summary>
    protected void DropInGroups(string dropCommand, List<string> names)
    {
        for (int from = 0; from < names.Count; from += 50)
        {
            int count = Math.Min(50, names.Count - from);
            DataAccess.RunNonQueryTransaction(dropCommand + string.Join(", ", names.GetRange(from, count)) + ";");
        }
    }

    protected void ShowDone(int studentsMoving, MoveUpRunRecord record)
    {
        string nextYear = YearLongText(NextYearAsOfFall());
        string thisYear = YearLongText(ThisYearAsOfFall());
        List<MoveUpStageBuilding> waiting = StillWaitingOf(record.BuildingsStillToMove);
        // The run is partial when any building from BuildingsStillToMove is left after
        // StillWaitingOf. Partial changes the title and the list of next steps.
        bool partial = waiting.Count > 0;

        // The same filter is used on this run's buildings. one and oneWaiting choose between
        // singular and plural wording.
        List<MoveUpStageBuilding> ran = StillWaitingOf(record.BuildingsThisRun);
        string nowText = StageNamesText(ran);
        string waitingText = StageNamesText(waiting);
        bool one = ran.Count == 1;
        bool oneWaiting = partial && waiting.Count == 1;

        lbl_done_title.Text = partial
            ? "Done! " + H(nowText) + (one ? " is" : " are") + " ready for next year."
            : "Done! " + nextYear + " is set up.";
        lbl_done_count.Text = CountText(studentsMoving, "student", "students") + (studentsMoving == 1 ? " was" : " were") + " copied into " + nextYear + ".";
        lbl_done_catch_up.Text = H("Also added " + CountText(record.CatchUpStudents, "new student", "new students") + " who enrolled after " + StageNamesText(record.BuildingsMovedBefore) + " moved up.");
        // The catch-up sentence is always built but is shown only when CatchUpStudents is above
        // zero.
        lbl_done_catch_up.Visible = record.CatchUpStudents > 0;
        lbl_done_partial.Text = H(waitingText + (oneWaiting ? " is" : " are") + " still on " + thisYear + ". When " + (oneWaiting ? "it's" : "they're") + " ready to move up, open File > Move Up to Next Year again while you're working in " + thisYear + ".");
        lbl_done_partial.Visible = partial;
        lbl_done_grades.Text = LinesHtml(ChoiceLines(record, nextYear));
        // The grade lines are shown only if ChoiceLines produced text.
        lbl_done_grades.Visible = lbl_done_grades.Text.Length > 0;
        lbl_done_signed.Text = H(SignedByText(record.SignedBy));
        lbl_done_signed.Visible = record.SignedBy != null;
        lbl_done_copy.Text = CopyText(record);
        lbl_done_copy.Visible = lbl_done_copy.Text.Length > 0;

        List<string> next = new List<string>();
        string turnedOff = "Schedule Students, Schedule a Student, Scheduling Aid, Bulk Load Courses and Drop Courses";
        // A partial run lists eight next steps, about working in the buildings that moved and
        // waiting on charges. A full run lists five.
        if (partial)
        {
            string aheadItem = SwitchYearItemText(NextYearAsOfFall());
            next.Add("To work in the " + aheadItem + " school year at " + nowText + ", go to Switch Year on the right side of this page and choose " + aheadItem + " from the list. Then, under Switch Building, choose " + (one ? nowText : "the building you want to work in") + ".");
            next.Add(RepeatGradeText(NextYearAsOfFall()));
            next.Add("For students going to " + nowText + " next year, anything you change in " + thisYear + " from now on won't be copied to " + nextYear + ". Students you enroll there later are added when the rest of the district moves up.");
            next.Add("So nobody builds next year's schedules in " + thisYear + " by mistake, these tools are turned off in " + thisYear + " at " + nowText + ": " + turnedOff + ".");
            next.Add("If " + nowText + (one ? " still needs" : " still need") + " those tools in " + thisYear + ", you can turn them back on in Schedules > Develop > Locking Options.");
            next.Add("You can still change a student's " + thisYear + " schedule by hand in Schedules > Student > Edit Schedules.");
            next.Add("Please wait to enter " + nextYear + " lunch or fee charges until every building has moved up. As soon as there's a lunch or fee entry in " + nextYear + ", online payments of that kind are turned off for " + thisYear + ".");
            next.Add("Parents see next year only for children whose building has moved up.");
        }
        else
        {
            next.Add(SwitchYearText(NextYearAsOfFall()));
            next.Add(RepeatGradeText(NextYearAsOfFall()));
            next.Add("Anything you add or change in " + thisYear + " from now on won't be copied to " + nextYear + ".");
            next.Add("So nobody builds next year's schedules in " + thisYear + " by mistake, these tools are turned off in " + thisYear + ": " + turnedOff + ". To turn them back on, go to Schedules > Develop > Locking Options.");
            next.Add("You can still change a student's " + thisYear + " schedule by hand in Schedules > Student > Edit Schedules.");
        }
        rpt_done_next.DataSource = next;
        rpt_done_next.DataBind();

        lbl_duplicates_title.Text = "Please fix these Student IDs in " + nextYear;
        // rpt_duplicates must already be bound before this call. The panel shows only when it has
        // items.
        pnl_duplicates.Visible = rpt_duplicates.Items.Count > 0;

        ShowStep(4, 5);
        ShowFeedback(record);
    }

    protected void ShowFailed(MoveUpRunRecord record)
    {
        string nextYear = YearLongText(NextYearAsOfFall());
        // A record whose Undo is "done" is treated as if nothing changed.
        bool undone = record != null && record.Undo == "done";

        // The two panels never show together. No record, or an undone record, shows "nothing
        // changed". A record that was not undone shows "stopped".
        pnl_failed_stopped.Visible = record != null && !undone;
        pnl_failed_nothing_changed.Visible = record == null || undone;
        if (record == null)
        {
            lbl_failed_title.Text = "The move-up couldn't start.";
            lbl_failed_nothing_detail.Text = "";
            lbl_failed_nothing_say.Text = "&ldquo;Our move-up wouldn't start.&rdquo;";
        }
        else if (undone)
        {
            lbl_failed_title.Text = "The move-up didn't work.";
            lbl_failed_nothing_detail.Text = "Everything was put back the way it was, and you can keep working in " + YearLongText(ThisYearAsOfFall()) + ".";
            lbl_failed_nothing_say.Text = "&ldquo;Our move-up to " + nextYear + " didn't work.&rdquo;";
        }
        else
        {
            lbl_failed_title.Text = "The move-up stopped before it finished.";
            lbl_failed_partly.Text = nextYear + " is only partly set up, and zenretix needs to fix it.";
            lbl_failed_say.Text = "&ldquo;Our move-up to " + nextYear + " stopped.&rdquo;";
            lbl_failed_started.Text = "It started " + RunStartedText(record) + ".";
            lbl_failed_keep_working.Text = "You can keep working in " + YearLongText(ThisYearAsOfFall()) + " while you wait.";
        }
        ShowStep(5, 0);
    }

    protected void ShowAlready(MoveUpRunRecord record)
    {
        string nextYear = YearLongText(NextYearAsOfFall());
        string thisYear = YearLongText(ThisYearAsOfFall());
        string district = DistrictName();
        lbl_title.Text = "Move up to " + nextYear;
        lbl_subtitle.Text = H(district) + " has already moved up. There's nothing more to do here.";
        lbl_already_title.Text = nextYear + " is already set up.";
        // The run date is looked up only when there is a record. An empty date drops the "on ..."
        // part of the sentence.
        string when = record != null ? RunDateText(record) : "";
        string whenText;
        if (record == null)
        {
            whenText = "Every building in " + district + " has moved up to " + nextYear + ".";
        }
        else if (record.Stage > 1)
        {
            whenText = "Every building in " + district + " has moved up to " + nextYear + "." +
                (when.Length > 0 ? " The last of them moved up on " + when + "." : "");
        }
        else
        {
            whenText = district + (when.Length > 0 ? " moved up to " + nextYear + " on " + when + "." : " has moved up to " + nextYear + ".");
        }
        // The run-by sentence is added only when the record has no SignedBy and RunByText returns
        // something.
        if (record != null && record.SignedBy == null && !string.IsNullOrEmpty(RunByText(record)))
        {
            whenText += " It was done by " + RunByText(record) + ".";
        }
        lbl_already_when.Text = H(whenText);
        lbl_already_grades.Text = record != null ? LinesHtml(ChoiceLines(record, nextYear)) : "";
        lbl_already_grades.Visible = lbl_already_grades.Text.Length > 0;
        lbl_already_signed.Text = record != null ? H(SignedByText(record.SignedBy)) : "";
        lbl_already_signed.Visible = lbl_already_signed.Text.Length > 0;
        DateTime finished;
        // The copy text is shown only within an hour of FinishedUtc. For example, 40 minutes after
        // finishing it shows, 2 hours after it does not. A FinishedUtc that does not parse hides
        // it.
        bool recent = record != null && MoveUpRunRecord.TryParseUtc(record.FinishedUtc, out finished) && DateTime.UtcNow - finished < TimeSpan.FromHours(1);
        lbl_already_copy.Text = recent ? CopyText(record) : "";
        lbl_already_copy.Visible = lbl_already_copy.Text.Length > 0;
        lbl_already_next.Text = H(SwitchYearText(NextYearAsOfFall()));
        lbl_already_this_year.Text = H("You can still work in " + thisYear + " whenever you need to. Anything you change in " + thisYear + " from now on won't be copied to " + nextYear + ". To come back to it later, choose " + SwitchYearItemText(ThisYearAsOfFall()) + " under Switch Year.");
        lbl_already_repeat.Text = H(RepeatGradeText(NextYearAsOfFall()));
        ShowStep(6, 0);
        ShowFeedback(record);
    }

    protected void ShowNotYet()
    {
        string thisYear = YearLongText(ThisYearAsOfFall());
        string nextYear = YearLongText(NextYearAsOfFall());
        lbl_title.Text = "Move up";
        lbl_subtitle.Text = "It isn't time to move up to " + nextYear + " yet.";
        lbl_not_yet_title.Text = "You're working in " + thisYear + ".";
        List<MoveUpStageBuilding> waiting;
        lbl_not_yet_moved.Text = H(MovedUpToThisYearText(out waiting));
        lbl_not_yet_moved.Visible = lbl_not_yet_moved.Text.Length > 0;
        // True before the first of December of the fall year, so the note about when the update
        // usually comes is shown only before then.
        bool christmasTimeIsNear = DateTime.Today < new DateTime(ThisYearAsOfFall(), 12, 1);
        lbl_not_yet_when.Text = "Moving up to " + nextYear + " is done near the end of the " + thisYear +
            " school year. It opens after zenretix's update for " + nextYear + (christmasTimeIsNear ? ", which usually comes in December " + ThisYearAsOfFall() : "") + ".";
        string waitingText = StageNamesText(waiting);
        bool one = waiting.Count == 1;
        // If no buildings are waiting, there is nothing to do. If the previous year is not yet
        // past, the user is told to switch to it to move them up. Otherwise they are told to
        // phone.
        if (waiting.Count == 0)
        {
            lbl_not_yet_what.Text = "There's nothing for you to do on this page for now.";
        }
        else if (!IsPastYear(ThisYearAsOfFall() - 1))
        {
            lbl_not_yet_what.Text = H("To move up " + waitingText + ", go to Switch Year on the right side of this page and choose " + SwitchYearItemText(ThisYearAsOfFall() - 1) +
                " from the list. This page will open again so you can move " + (one ? "it" : "them") + " up.");
        }
        else
        {
            lbl_not_yet_what.Text = H("If " + waitingText + (one ? " was" : " were") + " supposed to move up too, please call zenretix at ") +
                "<a href=\"tel:+18005550100\">(800) 555-0100</a>.";
        }
        lbl_not_yet_what.Visible = true;
        ShowStep(7, 0);
    }

    // the year in use right now, as the year it starts in by fall ("2025-26" starts in fall 2025, so 2025)
    // switches to the new one on 1 October
    protected static int YearInUseAsOfFall()
    {
        // Example: in March of year Y it returns Y - 1, and in November of Y it returns Y.
        DateTime today = DateTime.Today;
        return today >= new DateTime(today.Year, 10, 1) ? today.Year : today.Year - 1;
    }

    protected static bool IsPastYear(int yearAsOfFall)
    {
        // True only when the following year has already started by YearInUseAsOfFall and its data
        // exists. For example, with Y in use, Y - 1 is past if data for Y exists.
        return yearAsOfFall + 1 <= YearInUseAsOfFall() && SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(yearAsOfFall + 1));
    }

    protected void ShowPastYear()
    {
        string thisYear = YearLongText(ThisYearAsOfFall());
        int yearInUse = YearInUseAsOfFall();
        // Points the user to the year in use only when yearInUse is at most 2027 and its data
        // exists. Otherwise the page tells them to phone.
        bool doneAtToday = yearInUse <= 2027 && SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(yearInUse));
        lbl_title.Text = "Move up";
        lbl_subtitle.Text = doneAtToday ? "Moving up is done from " + YearLongText(yearInUse) + "." : "Moving up isn't done from a past school year.";
        lbl_not_yet_title.Text = "You're working in " + thisYear + ", a past school year.";
        lbl_not_yet_moved.Visible = false;
        lbl_not_yet_when.Text = doneAtToday
            ? "To move up, go to Switch Year on the right side of this page and choose " + SwitchYearItemText(yearInUse) + " from the list. This page will open again."
            : "To move up, please call zenretix at <a href=\"tel:+18005550100\">(800) 555-0100</a>.";
        lbl_not_yet_what.Text = H("You can still work in " + thisYear + " whenever you need to.");
        lbl_not_yet_what.Visible = true;
        ShowStep(7, 0);
    }
}
