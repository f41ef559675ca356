/*
 * Supplies part of SqlDatabaseVersionUpdates. It holds the record type for entries of the update
 * list, several sets of names that all resolve to the class's TableType_* constants, an enum of
 * tables named by member, and an update list that is empty. It also holds MySQL view builders for
 * one school year and many update routines that all end in UpdateRoutineNotHeld. The view builders
 * form table names through SqlTableDefinitions_Thread_Safe.GetAYearTablename and hand a CREATE OR
 * REPLACE statement to ExecuteChange, returning its bool. The routines share the static
 * gMyConnection, which they only read for its database name, and gNumberOfErrorsDuringUpdate.
 */
using System;
using MySql.Data.MySqlClient;

// The members of SqlDatabaseVersionUpdates that the first commit calls but that no piece of the class holds.
public partial class SqlDatabaseVersionUpdates
{
    /// <summary>
    /// One entry of the list of database updates: the dated name ApplyUpdate switches on, the version
    /// it stamps into DatabaseVersion, the fall year it is for (AllYearsInSoftware for year "ALL") and
    /// whether it is offered at all.
    /// </summary>
    public class DatabaseUpdatesRec
    {
        /// <summary>
        /// ApplyUpdate's switch compares strings exactly, so this must match a case label character
        /// for character, including case and the underscore before the sequence number.
        /// </summary>
        public string updateName;
        /// <summary>
        /// Int16 holds -32768 to 32767, so neither version part can go above 32767.
        /// </summary>
        public Int16 majorVersion;
        /// <summary>
        /// Only meaningful together with majorVersion; comparing versions needs both parts, since
        /// major 2 minor 0 is later than major 1 minor 99.
        /// </summary>
        public Int16 minorVersion;
        /// <summary>
        /// A plain number shared by real fall years and the AllYearsInSoftware marker, so code
        /// reading it has to test for the marker before treating the value as a year.
        /// </summary>
        public Int16 year;
        /// <summary>
        /// A record with this false still occupies its place in the list, so its position and
        /// versions stay visible to code that walks the list.
        /// </summary>
        public bool enabled;
    }

    // The pieces of this class name the table types (TableType_* of SQLDatabaseVersionUpdates.cs) under several sets of names. Each
    // name stands for the type its pieces use it with: the type under which the rest of the program names
    // those tables (GetYearAndBuildingNumTablename, GetAYearTablename, GetABuildingNumTablename, or plain).
    public static class TableType
    {
        /// <summary>
        /// StaticTable carries the value of TableType_PlainName, the type whose tables are named
        /// without year or building.
        /// </summary>
        public const short StaticTable = TableType_PlainName;
        /// <summary>
        /// YearlyTable carries TableType_BaseNamePlusYear, the type of tables named through
        /// GetAYearTablename.
        /// </summary>
        public const short YearlyTable = TableType_BaseNamePlusYear;
        /// <summary>
        /// Building and SystemTable both carry TableType_BaseNamePlusYearAndBuilding, so a test
        /// against either name also matches tables tagged with the other.
        /// </summary>
        public const short Building = TableType_BaseNamePlusYearAndBuilding;
        public const short SystemTable = TableType_BaseNamePlusYearAndBuilding;
    }

    /// <summary>
    /// Backed by short, so casting a member to short gives back the TableType_* value it was built
    /// from. SharedGlobal, YearBased and Main are the same three types as StaticTable, YearlyTable
    /// and Building.
    /// </summary>
    public enum DbSpecificTableType : short
    {
        /// <summary>
        /// Comparing (short)SharedGlobal with TableType.StaticTable is true, since both come from
        /// TableType_PlainName.
        /// </summary>
        SharedGlobal = TableType_PlainName,
        YearBased = TableType_BaseNamePlusYear,
        Main = TableType_BaseNamePlusYearAndBuilding
    }

    /// <summary>
    /// Covers four types. Among them is TableType_BaseNamePlusBuilding under TABLE_YR_DEF, a type
    /// that TableType and DbSpecificTableType have no name for.
    /// </summary>
    public static class ConstantsEnum
    {
        public const short TABLE_MASTER = TableType_PlainName;
        public const short SCH_DB = TableType_BaseNamePlusYear;
        /// <summary>
        /// TABLE_YR_DEF is the only name in ConstantsEnum for the base-plus-building type, whose
        /// names carry a building but no year.
        /// </summary>
        public const short TABLE_YR_DEF = TableType_BaseNamePlusBuilding;
        public const short GLOB_DB = TableType_BaseNamePlusYearAndBuilding;
    }

    /// <summary>
    /// Each member holds a table-type value. PS_SYSTEM_ADMINISTRATOR equals TableType_PlainName,
    /// PS_REGISTRAR equals TableType_BaseNamePlusYear, and LOCAL_OPERATIONS_MANAGER equals
    /// TableType_BaseNamePlusYearAndBuilding. Comparing one of these with a TableType constant
    /// therefore compares table types.
    /// </summary>
    public static class ZENRETIXFunctionLevel
    {
        public const short PS_SYSTEM_ADMINISTRATOR = TableType_PlainName;
        public const short PS_REGISTRAR = TableType_BaseNamePlusYear;
        public const short LOCAL_OPERATIONS_MANAGER = TableType_BaseNamePlusYearAndBuilding;
    }

    public static class Enumerations
    {
        /// <summary>
        /// Holds the same four types as ConstantsEnum, but as members of an enum reached as
        /// Enumerations.DbType. A cast to short gives back the TableType_* value, so these can be
        /// passed where a short table type is expected.
        /// </summary>
        public enum DbType : short
        {
            eTable = TableType_PlainName,
            eYear = TableType_BaseNamePlusYear,
            /// <summary>
            /// eSchoolPlus carries TableType_BaseNamePlusBuilding and eSisPlus carries
            /// TableType_BaseNamePlusYearAndBuilding. These are the two types whose names include a
            /// building.
            /// </summary>
            eSchoolPlus = TableType_BaseNamePlusBuilding,
            eSisPlus = TableType_BaseNamePlusYearAndBuilding
        }
    }

    /// <summary>Tables whose name is the member's name (ToString()).</summary>
    public enum ApplicationTables
    {
        /// <summary>
        /// Each member's ToString() gives its spelling with case unchanged, so the mixed casing
        /// across these members is exactly what reaches the SQL. Renaming a member changes the
        /// table the code names.
        /// </summary>
        Community_Message_Center_Phones,
        Community_Message_Center_Users,
        FormSignatures,
        IncomingGradesAcceptance,
        Incoming_BenchmarkResultsAcceptance,
        ProgramHistory,
        SpecialEdHistory,
        Static_TestCodes,
        SysInfo_AdminInfo,
        Sysinfo_GradeLevels,
        community_message_center_phone_sms_log,
        /// <summary>
        /// The lower-case members reach SQL in that form:
        /// ApplicationTables.community_message_center_queue.ToString() gives
        /// "community_message_center_queue".
        /// </summary>
        community_message_center_queue,
        courseSectionPrograms,
        messagecenter_email_log,
        phone_call_log,
        phone_sms_log,
        static_languages_biliteracy_seal,
        static_programs_ralvobex_ne,
        static_studentlistcategoryitems,
        static_studentlistitems,
        static_test_categories,
    }

    /// <summary>
    /// The list of updates with their versions. The first commit holds the update routines and the
    /// switch that runs them, but not this list, so no update is offered until it is supplied.
    /// </summary>
    public static DatabaseUpdatesRec[] GetDatabaseUpdates()
    {
        // Builds a new empty array on each call. A caller looping over it runs no iteration and
        // finds no DatabaseUpdatesRec for any update name.
        return new DatabaseUpdatesRec[0];
    }

    // The views of a school year (yearXXYY, e.g. "2324"), built as the 2025 view rebuild in
    // SqlDatabaseVersionUpdates.37.cs builds them.
    private const string CreateViewSql = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";

    /// <summary>The attendance views under the name the later update steps use.</summary>
    private static bool RecreateDatabaseViews_attendance(string yearXXYY)
    {
        // Returns whatever CreateDatabaseViews_2 returns for the same yearXXYY, so both names
        // build the same views with the same success or failure.
        return CreateDatabaseViews_2(yearXXYY);
    }

    /// <summary>One row per enrolled student (grade not 98) and school day (AttCode not 3, dated).</summary>
    private static bool Create_StudentDayNumbers_View(string yearXXYY)
    {
        // Every name here comes from GetAYearTablename with a base name and the four-digit year
        // such as "2324". The view therefore reads the tables of that one year.
        string students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string dayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        // JOIN without ON is a cross join: every student is paired with every day and WHERE only
        // filters, so 500 students and 180 qualifying days give 90,000 rows. OR REPLACE in the
        // shared prefix lets a rerun overwrite the view instead of failing. SQL SECURITY INVOKER
        // makes queries on the view run with the rights of whoever queries it.
        return ExecuteChange(SqlTableDefinitions_Thread_Safe.GetAYearTablename("students_daynumbers_view", yearXXYY), TableType_PlainName, CreateViewSql,
            " AS SELECT s.StuRefNum AS sturefnum,d.DayNumber AS daynumber  FROM (" + students + " s JOIN " + dayNames + " d) " +
            " WHERE ((s.Grade <> 98) AND (d.AttCode <> 3) AND (d.DayDate is not null));");
    }

    /// <summary>Every student-day with its attendance codes, 0 where no attendance row exists.</summary>
    private static bool Create_StudentAttendance_View(string yearXXYY)
    {
        // Reads students_daynumbers_view for the same year, so Create_StudentDayNumbers_View must
        // run first. MySQL refuses to create a view over a table or view that does not exist.
        string dayNumbersView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("students_daynumbers_view", yearXXYY);
        string attendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance", yearXXYY);
        // The LEFT JOIN keeps every student-day even when no Attendance row exists. AmCode and
        // PmCode then read 0, UpdateUsername a fixed literal name and UpdateDate the zero
        // datetime. AddCode, DropCode and Descriptor stay NULL, since they have no IFNULL. Rows
        // come out ordered by student, then day.
        return ExecuteChange(SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY), TableType_PlainName, CreateViewSql,
            " AS SELECT x.daynumber AS DayNumber,x.sturefnum AS StuRefNum , IFNULL(a.AmCode, 0) AS AmCode, IFNULL(a.PmCode, 0) AS PmCode" +
            ", a.AddCode AS AddCode, a.DropCode AS DropCode, a.Descriptor AS Descriptor " +
            ", IFNULL(a.UpdateUsername, 'JMCADMIN') AS UpdateUsername, IFNULL(a.UpdateDate, '0000-00-00 00:00:00') AS UpdateDate" +
            " FROM (" + dayNumbersView + " x LEFT JOIN " + attendance + " a ON(((x.daynumber = a.DayNumber) AND (x.sturefnum = a.StuRefNum)))) " +
            " ORDER BY x.sturefnum,x.daynumber; ");
    }

    /// <summary>Fee balances per family (contact link RecordType 8), in units of 1/100 summed and divided by 100.</summary>
    private static bool Create_ContactFeeBalanceStudents_View(string yearXXYY)
    {
        // Passes 8 as the contact link RecordType, so only StuContactRef rows of type 8 tie
        // students' fee transactions to families. Contact-level fee transactions enter whatever
        // their type, since that branch has no RecordType test.
        return CreateContactBalanceStudentsView("ContactFeeBalanceStudents_View", "StudentFeeTransactions", "ContactFeeTransactions", 8, yearXXYY);
    }

    /// <summary>Lunch balances per family (contact link RecordType 7).</summary>
    private static bool Create_ContactLunchBalanceStudents_View(string yearXXYY)
    {
        // Uses the same builder as the fee view, with the lunch tables and RecordType 7. Only
        // StuContactRef rows of type 7 link students' lunch transactions to a family.
        return CreateContactBalanceStudentsView("ContactLunchBalanceStudents_View", "StudentLunchTransactions", "ContactLunchTransactions", 7, yearXXYY);
    }

    /// <summary>
    /// Builds a view of two row sets joined by UNION ALL, each grouped by FamRefNum, so a family
    /// can appear twice: once for its students' transactions and once for its own. For family 40,
    /// student amounts 1000 and 550 and a contact amount 300 give rows (40, 15.5) and (40, 3).
    /// </summary>
    private static bool CreateContactBalanceStudentsView(string viewBase, string studentTransBase, string contactTransBase, int recordType, string yearXXYY)
    {
        string students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // studentTransBase and contactTransBase are base names, so the fee and lunch views differ
        // only in these two tables and the RecordType.
        string studentTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename(studentTransBase, yearXXYY);
        string contactTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename(contactTransBase, yearXXYY);
        // StuContactRef is written into the SQL as given. Unlike the other three tables, it is not
        // passed through GetAYearTablename and so carries no year.
        const string contactRef = "StuContactRef";
        // The first branch joins through Students, so a transaction whose StuRefNum has no
        // Students row drops out. A student linked to two families by matching StuContactRef rows
        // counts in both sums. Rows with IsBeenDeleted not 0 are left out of both branches.
        // recordType is an int, so only digits are concatenated into the SQL.
        return ExecuteChange(SqlTableDefinitions_Thread_Safe.GetAYearTablename(viewBase, yearXXYY), TableType_PlainName, CreateViewSql,
            " AS SELECT " + contactRef + ".FamRefNum AS FamRefNum, (sum(" + studentTrans + ".Amount) / 100) AS Balance " +
            " FROM ((" + studentTrans + " JOIN " + students + " ON ((" + students + ".StuRefNum = " + studentTrans + ".StuRefNum))) " +
            " JOIN " + contactRef + " ON ((" + studentTrans + ".StuRefNum = " + contactRef + ".StuRefNum))) " +
            " WHERE ((" + contactRef + ".RecordType = " + recordType + ") AND (" + studentTrans + ".IsBeenDeleted = 0)) " +
            " GROUP BY " + contactRef + ".FamRefNum  UNION ALL" +
            " SELECT " + contactTrans + ".FamRefNum AS FamRefNum, (sum(" + contactTrans + ".Amount) / 100) AS Balance " +
            " FROM " + contactTrans + " WHERE (" + contactTrans + ".IsBeenDeleted = 0)  GROUP BY " + contactTrans + ".FamRefNum;");
    }

    /// <summary>One fee balance per family, summed from ContactFeeBalanceStudents_View.</summary>
    private static bool Create_FamilyFeeBalance_View(string yearXXYY)
    {
        // Reads ContactFeeBalanceStudents_View for the same year, so
        // Create_ContactFeeBalanceStudents_View must have run first or MySQL rejects this view.
        string source = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeBalanceStudents_View", yearXXYY);
        // Grouping again by FamRefNum folds the up to two rows per family into one: (40, 15.5) and
        // (40, 3) become (40, 18.5). A family with only one kind of transaction keeps its single
        // value.
        return ExecuteChange(SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyFeeBalance_View", yearXXYY), TableType_PlainName, CreateViewSql,
            " AS SELECT " + source + ".FamRefNum AS FamRefNum, sum(" + source + ".Balance) AS Balance  FROM " + source +
            " GROUP BY " + source + ".FamRefNum;");
    }

    // Helpers some steps call whose bodies the first commit does not hold: each is reported like a
    // routine not held (the steps that call them decide whether that fails the step).
    private static void InsertRowIntoGradeAcceptanceSettingsTableIfNotExists(MySqlConnection myConnection, string yearXXYY) { UpdateRoutineNotHeld("InsertRowIntoGradeAcceptanceSettingsTableIfNotExists " + yearXXYY); }
    /// <summary>
    /// These void helpers discard UpdateRoutineNotHeld's false, so a caller gets no failure from
    /// the call itself. The only traces are the prompt and the raised gNumberOfErrorsDuringUpdate.
    /// </summary>
    private static void FixSpecialDaysAttCode_InsertUpdateSQL() { UpdateRoutineNotHeld("FixSpecialDaysAttCode_InsertUpdateSQL"); }
    /// <summary>
    /// Has no parameters; the prompt carries only the fixed name, so two calls produce identical
    /// messages and add two to the counter.
    /// </summary>
    private static void ConvertCourseNumbers() { UpdateRoutineNotHeld("ConvertCourseNumbers"); }
    /// <summary>
    /// The connection and yearXXYY are accepted but not read. Unlike the grade-acceptance helper,
    /// the reported text leaves out the year, so prompts from different years look alike.
    /// </summary>
    private static void MigratePrograms_WI(MySqlConnection myConnection, string yearXXYY) { UpdateRoutineNotHeld("MigratePrograms_WI"); }
    /// <summary>
    /// Takes a connection but reports only the fixed name, the same way MigratePrograms_WI does.
    /// </summary>
    private static void MigrateProgramHistoryTitleIServices_WI(MySqlConnection myConnection) { UpdateRoutineNotHeld("MigrateProgramHistoryTitleIServices_WI"); }
    /// <summary>
    /// The parameterless helpers, from UpdateDiscipline to FixTransferUserCourseIDs, each report
    /// just their own name, so the prompt identifies which helper a step reached.
    /// </summary>
    private static void UpdateDiscipline() { UpdateRoutineNotHeld("UpdateDiscipline"); }
    private static void SetBehaviorIncidentNumbers() { UpdateRoutineNotHeld("SetBehaviorIncidentNumbers"); }
    private static void FixTransferUserCourseIDs() { UpdateRoutineNotHeld("FixTransferUserCourseIDs"); }
    /// <summary>
    /// The one helper here with a bool result: it returns UpdateRoutineNotHeld's false, so a caller
    /// that tests it sees a failure. licState and yearXXYY are not read.
    /// </summary>
    private static bool InsertDAMIntegrationIfNotAlreadyThere(MySqlConnection myConnection, string licState, string yearXXYY) { return UpdateRoutineNotHeld("InsertDAMIntegrationIfNotAlreadyThere"); }

    /// <summary>
    /// Stands for an update routine that ApplyUpdate names but whose body the first commit does not
    /// hold: it is reported like an unknown update and counts as not applied.
    /// </summary>
    private static bool UpdateRoutineNotHeld(string updateName)
    {
        // The message carries gMyConnection's database name, or an empty string when the
        // connection is null, so this does not throw before a connection is set. The connection is
        // only read here, never opened or queried.
        SqlGenericFunctions_thread_safe.PromptProgrammer("UPDATE " + updateName + " not found.", gMyConnection == null ? "" : gMyConnection.Database);
        // Each call adds exactly one, so a run that reaches three of these routines ends with the
        // counter three higher than it started.
        gNumberOfErrorsDuringUpdate++;
        // Always false, so a step built on this never counts as applied, and any code that acts
        // only on a true result does not run for it.
        return false;
    }

    /// <summary>
    /// Each DoUpdate_ method passes its own suffix as the name, so this one prompts "UPDATE
    /// 180824_1 not found." and adds one to the counter.
    /// </summary>
    private static bool DoUpdate_180824_1() { return UpdateRoutineNotHeld("180824_1"); }
    private static bool DoUpdate_180824_2() { return UpdateRoutineNotHeld("180824_2"); }
    private static bool DoUpdate_180828_1() { return UpdateRoutineNotHeld("180828_1"); }
    private static bool DoUpdate_180828_2() { return UpdateRoutineNotHeld("180828_2"); }
    private static bool DoUpdate_180828_3() { return UpdateRoutineNotHeld("180828_3"); }
    private static bool DoUpdate_180905_1() { return UpdateRoutineNotHeld("180905_1"); }
    private static bool DoUpdate_180905_2() { return UpdateRoutineNotHeld("180905_2"); }
    private static bool DoUpdate_180905_3() { return UpdateRoutineNotHeld("180905_3"); }
    private static bool DoUpdate_180905_4() { return UpdateRoutineNotHeld("180905_4"); }
    private static bool DoUpdate_180905_5() { return UpdateRoutineNotHeld("180905_5"); }
    private static bool DoUpdate_180905_6() { return UpdateRoutineNotHeld("180905_6"); }
    private static bool DoUpdate_180905_7() { return UpdateRoutineNotHeld("180905_7"); }
    private static bool DoUpdate_180915_1() { return UpdateRoutineNotHeld("180915_1"); }
    private static bool DoUpdate_180924_1() { return UpdateRoutineNotHeld("180924_1"); }
    private static bool DoUpdate_180924_2() { return UpdateRoutineNotHeld("180924_2"); }
    private static bool DoUpdate_180924_3() { return UpdateRoutineNotHeld("180924_3"); }
    private static bool DoUpdate_180924_4() { return UpdateRoutineNotHeld("180924_4"); }
    private static bool DoUpdate_180924_5() { return UpdateRoutineNotHeld("180924_5"); }
    private static bool DoUpdate_180928_1() { return UpdateRoutineNotHeld("180928_1"); }
    private static bool DoUpdate_180928_2() { return UpdateRoutineNotHeld("180928_2"); }
    /// <summary>
    /// The 190207 series runs from _1 to _11. Each method's string matches its suffix, so the
    /// prompt names the method that actually ran.
    /// </summary>
    private static bool DoUpdate_190207_1() { return UpdateRoutineNotHeld("190207_1"); }
    private static bool DoUpdate_190207_2() { return UpdateRoutineNotHeld("190207_2"); }
    private static bool DoUpdate_190207_3() { return UpdateRoutineNotHeld("190207_3"); }
    private static bool DoUpdate_190207_4() { return UpdateRoutineNotHeld("190207_4"); }
    private static bool DoUpdate_190207_5() { return UpdateRoutineNotHeld("190207_5"); }
    private static bool DoUpdate_190207_6() { return UpdateRoutineNotHeld("190207_6"); }
    private static bool DoUpdate_190207_7() { return UpdateRoutineNotHeld("190207_7"); }
    private static bool DoUpdate_190207_8() { return UpdateRoutineNotHeld("190207_8"); }
    private static bool DoUpdate_190207_9() { return UpdateRoutineNotHeld("190207_9"); }
    private static bool DoUpdate_190207_10() { return UpdateRoutineNotHeld("190207_10"); }
    private static bool DoUpdate_190207_11() { return UpdateRoutineNotHeld("190207_11"); }
    private static bool DoUpdate_190212_1() { return UpdateRoutineNotHeld("190212_1"); }
    private static bool DoUpdate_190218_1() { return UpdateRoutineNotHeld("190218_1"); }
    private static bool DoUpdate_190227_1() { return UpdateRoutineNotHeld("190227_1"); }
    private static bool DoUpdate_190227_2() { return UpdateRoutineNotHeld("190227_2"); }
    private static bool DoUpdate_190304_1() { return UpdateRoutineNotHeld("190304_1"); }
    private static bool DoUpdate_190304_2() { return UpdateRoutineNotHeld("190304_2"); }
    /// <summary>
    /// Suffixes are not consecutive: 191120_3 stands with no _1 or _2 declared. The name passed
    /// still matches the method's own suffix.
    /// </summary>
    private static bool DoUpdate_191120_3() { return UpdateRoutineNotHeld("191120_3"); }
    private static bool DoUpdate_191122_1() { return UpdateRoutineNotHeld("191122_1"); }
    private static bool DoUpdate_191122_2() { return UpdateRoutineNotHeld("191122_2"); }
    private static bool DoUpdate_191122_3() { return UpdateRoutineNotHeld("191122_3"); }
    private static bool DoUpdate_191122_4() { return UpdateRoutineNotHeld("191122_4"); }
    private static bool DoUpdate_191126_1() { return UpdateRoutineNotHeld("191126_1"); }
    private static bool DoUpdate_191209_1() { return UpdateRoutineNotHeld("191209_1"); }
    private static bool DoUpdate_191212_1() { return UpdateRoutineNotHeld("191212_1"); }
    private static bool DoUpdate_191212_2() { return UpdateRoutineNotHeld("191212_2"); }
    private static bool DoUpdate_191212_3() { return UpdateRoutineNotHeld("191212_3"); }
    private static bool DoUpdate_191212_4() { return UpdateRoutineNotHeld("191212_4"); }
    private static bool DoUpdate_200323_2() { return UpdateRoutineNotHeld("200323_2"); }
    private static bool DoUpdate_200323_3() { return UpdateRoutineNotHeld("200323_3"); }
    private static bool DoUpdate_200323_4() { return UpdateRoutineNotHeld("200323_4"); }
    private static bool DoUpdate_200323_5() { return UpdateRoutineNotHeld("200323_5"); }
    private static bool DoUpdate_200323_6() { return UpdateRoutineNotHeld("200323_6"); }
    private static bool DoUpdate_200326_1() { return UpdateRoutineNotHeld("200326_1"); }
    private static bool DoUpdate_200327_1() { return UpdateRoutineNotHeld("200327_1"); }
    private static bool DoUpdate_200401_1() { return UpdateRoutineNotHeld("200401_1"); }
    private static bool DoUpdate_200402_1() { return UpdateRoutineNotHeld("200402_1"); }
    private static bool DoUpdate_200402_2() { return UpdateRoutineNotHeld("200402_2"); }
    private static bool DoUpdate_200402_3() { return UpdateRoutineNotHeld("200402_3"); }
    private static bool DoUpdate_200402_4() { return UpdateRoutineNotHeld("200402_4"); }
    private static bool DoUpdate_200403_1() { return UpdateRoutineNotHeld("200403_1"); }
    private static bool DoUpdate_200403_2() { return UpdateRoutineNotHeld("200403_2"); }
    private static bool DoUpdate_200403_3() { return UpdateRoutineNotHeld("200403_3"); }
    private static bool DoUpdate_200403_4() { return UpdateRoutineNotHeld("200403_4"); }
    private static bool DoUpdate_200403_5() { return UpdateRoutineNotHeld("200403_5"); }
    private static bool DoUpdate_200409_1() { return UpdateRoutineNotHeld("200409_1"); }
    private static bool DoUpdate_200413_1() { return UpdateRoutineNotHeld("200413_1"); }
    private static bool DoUpdate_200821_1() { return UpdateRoutineNotHeld("200821_1"); }
    private static bool DoUpdate_200821_2() { return UpdateRoutineNotHeld("200821_2"); }
    private static bool DoUpdate_200821_3() { return UpdateRoutineNotHeld("200821_3"); }
    private static bool DoUpdate_200821_4() { return UpdateRoutineNotHeld("200821_4"); }
    private static bool DoUpdate_200821_5() { return UpdateRoutineNotHeld("200821_5"); }
    private static bool DoUpdate_200821_6() { return UpdateRoutineNotHeld("200821_6"); }
    private static bool DoUpdate_200821_7() { return UpdateRoutineNotHeld("200821_7"); }
    private static bool DoUpdate_200824_1() { return UpdateRoutineNotHeld("200824_1"); }
    private static bool DoUpdate_200824_2() { return UpdateRoutineNotHeld("200824_2"); }
    private static bool DoUpdate_200824_3() { return UpdateRoutineNotHeld("200824_3"); }
    private static bool DoUpdate_200827_1() { return UpdateRoutineNotHeld("200827_1"); }
    private static bool DoUpdate_200827_2() { return UpdateRoutineNotHeld("200827_2"); }
    private static bool DoUpdate_200827_3() { return UpdateRoutineNotHeld("200827_3"); }
    private static bool DoUpdate_200827_4() { return UpdateRoutineNotHeld("200827_4"); }
    private static bool DoUpdate_200827_5() { return UpdateRoutineNotHeld("200827_5"); }
    private static bool DoUpdate_200903_2() { return UpdateRoutineNotHeld("200903_2"); }
    /// <summary>
    /// Declaration order has no effect on which method runs or when. 200903_2 is declared before
    /// 200903_1, and each runs only when something calls it by name.
    /// </summary>
    private static bool DoUpdate_200903_1() { return UpdateRoutineNotHeld("200903_1"); }
    private static bool DoUpdate_200902_2() { return UpdateRoutineNotHeld("200902_2"); }
    private static bool DoUpdate_200902_1() { return UpdateRoutineNotHeld("200902_1"); }
    private static bool DoUpdate_200831_1() { return UpdateRoutineNotHeld("200831_1"); }
    private static bool DoUpdate_200907_1() { return UpdateRoutineNotHeld("200907_1"); }
    private static bool DoUpdate_200907_2() { return UpdateRoutineNotHeld("200907_2"); }
    private static bool DoUpdate_200907_3() { return UpdateRoutineNotHeld("200907_3"); }
    private static bool DoUpdate_200909_1() { return UpdateRoutineNotHeld("200909_1"); }
    private static bool DoUpdate_200909_2() { return UpdateRoutineNotHeld("200909_2"); }
    private static bool DoUpdate_200909_3() { return UpdateRoutineNotHeld("200909_3"); }
    private static bool DoUpdate_200909_4() { return UpdateRoutineNotHeld("200909_4"); }
    private static bool DoUpdate_200909_5() { return UpdateRoutineNotHeld("200909_5"); }
    private static bool DoUpdate_200909_6() { return UpdateRoutineNotHeld("200909_6"); }
    private static bool DoUpdate_200910_1() { return UpdateRoutineNotHeld("200910_1"); }
    private static bool DoUpdate_200910_2() { return UpdateRoutineNotHeld("200910_2"); }
    private static bool DoUpdate_200911_1() { return UpdateRoutineNotHeld("200911_1"); }
    private static bool DoUpdate_200911_2() { return UpdateRoutineNotHeld("200911_2"); }
    private static bool DoUpdate_200914_1() { return UpdateRoutineNotHeld("200914_1"); }
    private static bool DoUpdate_200914_2() { return UpdateRoutineNotHeld("200914_2"); }
    private static bool DoUpdate_200914_3() { return UpdateRoutineNotHeld("200914_3"); }
    private static bool DoUpdate_200914_4() { return UpdateRoutineNotHeld("200914_4"); }
    private static bool DoUpdate_200917_1() { return UpdateRoutineNotHeld("200917_1"); }
    private static bool DoUpdate_200917_2() { return UpdateRoutineNotHeld("200917_2"); }
    private static bool DoUpdate_200917_3() { return UpdateRoutineNotHeld("200917_3"); }
    private static bool DoUpdate_200917_4() { return UpdateRoutineNotHeld("200917_4"); }
    private static bool DoUpdate_200921_1() { return UpdateRoutineNotHeld("200921_1"); }
    private static bool DoUpdate_200925_1() { return UpdateRoutineNotHeld("200925_1"); }
    private static bool DoUpdate_200925_2() { return UpdateRoutineNotHeld("200925_2"); }
    private static bool DoUpdate_200925_3() { return UpdateRoutineNotHeld("200925_3"); }
    private static bool DoUpdate_200925_4() { return UpdateRoutineNotHeld("200925_4"); }
    private static bool DoUpdate_201005_1() { return UpdateRoutineNotHeld("201005_1"); }
    private static bool DoUpdate_201008_1() { return UpdateRoutineNotHeld("201008_1"); }
    private static bool DoUpdate_201008_2() { return UpdateRoutineNotHeld("201008_2"); }
    private static bool DoUpdate_201008_3() { return UpdateRoutineNotHeld("201008_3"); }
    private static bool DoUpdate_201008_4() { return UpdateRoutineNotHeld("201008_4"); }
    private static bool DoUpdate_201019_1() { return UpdateRoutineNotHeld("201019_1"); }
    private static bool DoUpdate_201019_2() { return UpdateRoutineNotHeld("201019_2"); }
    private static bool DoUpdate_201019_3() { return UpdateRoutineNotHeld("201019_3"); }
    private static bool DoUpdate_201021_1() { return UpdateRoutineNotHeld("201021_1"); }
    private static bool DoUpdate_201021_2() { return UpdateRoutineNotHeld("201021_2"); }
    private static bool DoUpdate_201021_3() { return UpdateRoutineNotHeld("201021_3"); }
    private static bool DoUpdate_201021_4() { return UpdateRoutineNotHeld("201021_4"); }
    private static bool DoUpdate_201027_1() { return UpdateRoutineNotHeld("201027_1"); }
    private static bool DoUpdate_201027_2() { return UpdateRoutineNotHeld("201027_2"); }
    private static bool DoUpdate_201027_3() { return UpdateRoutineNotHeld("201027_3"); }
    private static bool DoUpdate_201027_4() { return UpdateRoutineNotHeld("201027_4"); }
    private static bool DoUpdate_201027_5() { return UpdateRoutineNotHeld("201027_5"); }
    private static bool DoUpdate_201029_1() { return UpdateRoutineNotHeld("201029_1"); }
    private static bool DoUpdate_201029_2() { return UpdateRoutineNotHeld("201029_2"); }
    private static bool DoUpdate_201106_1() { return UpdateRoutineNotHeld("201106_1"); }
    private static bool DoUpdate_201106_2() { return UpdateRoutineNotHeld("201106_2"); }
    private static bool DoUpdate_201106_3() { return UpdateRoutineNotHeld("201106_3"); }
    private static bool DoUpdate_201106_4() { return UpdateRoutineNotHeld("201106_4"); }
    private static bool DoUpdate_201106_5() { return UpdateRoutineNotHeld("201106_5"); }
    private static bool DoUpdate_201106_6() { return UpdateRoutineNotHeld("201106_6"); }
    private static bool DoUpdate_201106_7() { return UpdateRoutineNotHeld("201106_7"); }
    private static bool DoUpdate_201106_8() { return UpdateRoutineNotHeld("201106_8"); }
    private static bool DoUpdate_201110_1() { return UpdateRoutineNotHeld("201110_1"); }
    private static bool DoUpdate_201113_1() { return UpdateRoutineNotHeld("201113_1"); }
    private static bool DoUpdate_201113_2() { return UpdateRoutineNotHeld("201113_2"); }
    private static bool DoUpdate_201113_3() { return UpdateRoutineNotHeld("201113_3"); }
    private static bool DoUpdate_201113_4() { return UpdateRoutineNotHeld("201113_4"); }
    private static bool DoUpdate_201113_5() { return UpdateRoutineNotHeld("201113_5"); }
    private static bool DoUpdate_201119_1() { return UpdateRoutineNotHeld("201119_1"); }
    private static bool DoUpdate_201203_1() { return UpdateRoutineNotHeld("201203_1"); }
    private static bool DoUpdate_201203_2() { return UpdateRoutineNotHeld("201203_2"); }
    private static bool DoUpdate_201204_1() { return UpdateRoutineNotHeld("201204_1"); }
    private static bool DoUpdate_201209_1() { return UpdateRoutineNotHeld("201209_1"); }
    private static bool DoUpdate_201209_2() { return UpdateRoutineNotHeld("201209_2"); }
    private static bool DoUpdate_201209_3() { return UpdateRoutineNotHeld("201209_3"); }
    private static bool DoUpdate_201209_4() { return UpdateRoutineNotHeld("201209_4"); }
    private static bool DoUpdate_201209_5() { return UpdateRoutineNotHeld("201209_5"); }
    private static bool DoUpdate_201209_6() { return UpdateRoutineNotHeld("201209_6"); }
    private static bool DoUpdate_201209_7() { return UpdateRoutineNotHeld("201209_7"); }
    private static bool DoUpdate_201217_1() { return UpdateRoutineNotHeld("201217_1"); }
    private static bool DoUpdate_201217_2() { return UpdateRoutineNotHeld("201217_2"); }
    private static bool DoUpdate_201217_3() { return UpdateRoutineNotHeld("201217_3"); }
    private static bool DoUpdate_201217_4() { return UpdateRoutineNotHeld("201217_4"); }
    private static bool DoUpdate_201217_5() { return UpdateRoutineNotHeld("201217_5"); }
    private static bool DoUpdate_201217_6() { return UpdateRoutineNotHeld("201217_6"); }
    private static bool DoUpdate_201217_7() { return UpdateRoutineNotHeld("201217_7"); }
    private static bool DoUpdate_210105_1() { return UpdateRoutineNotHeld("210105_1"); }
    private static bool DoUpdate_210106_1() { return UpdateRoutineNotHeld("210106_1"); }
    private static bool DoUpdate_210106_2() { return UpdateRoutineNotHeld("210106_2"); }
    private static bool DoUpdate_210106_3() { return UpdateRoutineNotHeld("210106_3"); }
    private static bool DoUpdate_210106_4() { return UpdateRoutineNotHeld("210106_4"); }
    private static bool DoUpdate_210111_1() { return UpdateRoutineNotHeld("210111_1"); }
    private static bool DoUpdate_210111_2() { return UpdateRoutineNotHeld("210111_2"); }
    private static bool DoUpdate_210114_1() { return UpdateRoutineNotHeld("210114_1"); }
    private static bool DoUpdate_210114_2() { return UpdateRoutineNotHeld("210114_2"); }
    private static bool DoUpdate_210114_3() { return UpdateRoutineNotHeld("210114_3"); }
    private static bool DoUpdate_210115_1() { return UpdateRoutineNotHeld("210115_1"); }
    private static bool DoUpdate_210115_2() { return UpdateRoutineNotHeld("210115_2"); }
    private static bool DoUpdate_210119_1() { return UpdateRoutineNotHeld("210119_1"); }
    private static bool DoUpdate_210119_2() { return UpdateRoutineNotHeld("210119_2"); }
    private static bool DoUpdate_210121_1() { return UpdateRoutineNotHeld("210121_1"); }
    private static bool DoUpdate_210121_2() { return UpdateRoutineNotHeld("210121_2"); }
    private static bool DoUpdate_210121_3() { return UpdateRoutineNotHeld("210121_3"); }
    private static bool DoUpdate_210121_4() { return UpdateRoutineNotHeld("210121_4"); }
    private static bool DoUpdate_210121_5() { return UpdateRoutineNotHeld("210121_5"); }
    private static bool DoUpdate_210121_6() { return UpdateRoutineNotHeld("210121_6"); }
    private static bool DoUpdate_210127_1() { return UpdateRoutineNotHeld("210127_1"); }
    private static bool DoUpdate_210127_2() { return UpdateRoutineNotHeld("210127_2"); }
    private static bool DoUpdate_210127_3() { return UpdateRoutineNotHeld("210127_3"); }
    private static bool DoUpdate_210128_1() { return UpdateRoutineNotHeld("210128_1"); }
    private static bool DoUpdate_210201_1() { return UpdateRoutineNotHeld("210201_1"); }
    private static bool DoUpdate_210201_2() { return UpdateRoutineNotHeld("210201_2"); }
    private static bool DoUpdate_210203_1() { return UpdateRoutineNotHeld("210203_1"); }
    private static bool DoUpdate_210203_2() { return UpdateRoutineNotHeld("210203_2"); }
    private static bool DoUpdate_210205_1() { return UpdateRoutineNotHeld("210205_1"); }
    /// <summary>
    /// 210309_8 has no lower-numbered siblings declared, and the gaps change nothing, since each
    /// method is called by its exact name.
    /// </summary>
    private static bool DoUpdate_210309_8() { return UpdateRoutineNotHeld("210309_8"); }
    private static bool DoUpdate_210311_1() { return UpdateRoutineNotHeld("210311_1"); }
    private static bool DoUpdate_210311_2() { return UpdateRoutineNotHeld("210311_2"); }
    private static bool DoUpdate_210311_3() { return UpdateRoutineNotHeld("210311_3"); }
    private static bool DoUpdate_210312_1() { return UpdateRoutineNotHeld("210312_1"); }
    private static bool DoUpdate_210316_1() { return UpdateRoutineNotHeld("210316_1"); }
    private static bool DoUpdate_210316_2() { return UpdateRoutineNotHeld("210316_2"); }
    private static bool DoUpdate_210316_3() { return UpdateRoutineNotHeld("210316_3"); }
    private static bool DoUpdate_210316_4() { return UpdateRoutineNotHeld("210316_4"); }
    private static bool DoUpdate_210316_5() { return UpdateRoutineNotHeld("210316_5"); }
    private static bool DoUpdate_210322_1() { return UpdateRoutineNotHeld("210322_1"); }
    private static bool DoUpdate_210329_1() { return UpdateRoutineNotHeld("210329_1"); }
    private static bool DoUpdate_210331_1() { return UpdateRoutineNotHeld("210331_1"); }
    private static bool DoUpdate_210406_1() { return UpdateRoutineNotHeld("210406_1"); }
    private static bool DoUpdate_210406_2() { return UpdateRoutineNotHeld("210406_2"); }
    private static bool DoUpdate_210406_3() { return UpdateRoutineNotHeld("210406_3"); }
    private static bool DoUpdate_210406_4() { return UpdateRoutineNotHeld("210406_4"); }
    private static bool DoUpdate_210414_1() { return UpdateRoutineNotHeld("210414_1"); }
    private static bool DoUpdate_210414_3() { return UpdateRoutineNotHeld("210414_3"); }
    private static bool DoUpdate_210414_8() { return UpdateRoutineNotHeld("210414_8"); }
    private static bool DoUpdate_210414_9() { return UpdateRoutineNotHeld("210414_9"); }
    private static bool DoUpdate_210414_10() { return UpdateRoutineNotHeld("210414_10"); }
    private static bool DoUpdate_210414_11() { return UpdateRoutineNotHeld("210414_11"); }
    private static bool DoUpdate_210415_1() { return UpdateRoutineNotHeld("210415_1"); }
    private static bool DoUpdate_210415_2() { return UpdateRoutineNotHeld("210415_2"); }
    private static bool DoUpdate_210415_3() { return UpdateRoutineNotHeld("210415_3"); }
    private static bool DoUpdate_210420_1() { return UpdateRoutineNotHeld("210420_1"); }
    private static bool DoUpdate_210422_1() { return UpdateRoutineNotHeld("210422_1"); }
    private static bool DoUpdate_210422_2() { return UpdateRoutineNotHeld("210422_2"); }
    private static bool DoUpdate_210426_1() { return UpdateRoutineNotHeld("210426_1"); }
    private static bool DoUpdate_210426_2() { return UpdateRoutineNotHeld("210426_2"); }
    private static bool DoUpdate_210428_1() { return UpdateRoutineNotHeld("210428_1"); }
    private static bool DoUpdate_210428_2() { return UpdateRoutineNotHeld("210428_2"); }
    private static bool DoUpdate_210428_3() { return UpdateRoutineNotHeld("210428_3"); }
    private static bool DoUpdate_210429_1() { return UpdateRoutineNotHeld("210429_1"); }
    private static bool DoUpdate_210429_2() { return UpdateRoutineNotHeld("210429_2"); }
    private static bool DoUpdate_210430_1() { return UpdateRoutineNotHeld("210430_1"); }
    /// <summary>
    /// The 210815 series runs _1 to _10. A call to _10 reports "UPDATE 210815_10 not found."; the
    /// suffix is never confused with _1, because the string is a fixed literal.
    /// </summary>
    private static bool DoUpdate_210815_1() { return UpdateRoutineNotHeld("210815_1"); }
    private static bool DoUpdate_210815_2() { return UpdateRoutineNotHeld("210815_2"); }
    private static bool DoUpdate_210815_3() { return UpdateRoutineNotHeld("210815_3"); }
    private static bool DoUpdate_210815_4() { return UpdateRoutineNotHeld("210815_4"); }
    private static bool DoUpdate_210815_5() { return UpdateRoutineNotHeld("210815_5"); }
    private static bool DoUpdate_210815_6() { return UpdateRoutineNotHeld("210815_6"); }
    private static bool DoUpdate_210815_7() { return UpdateRoutineNotHeld("210815_7"); }
    private static bool DoUpdate_210815_8() { return UpdateRoutineNotHeld("210815_8"); }
    private static bool DoUpdate_210815_9() { return UpdateRoutineNotHeld("210815_9"); }
    private static bool DoUpdate_210815_10() { return UpdateRoutineNotHeld("210815_10"); }
    private static bool DoUpdate_210817_2() { return UpdateRoutineNotHeld("210817_2"); }
    private static bool DoUpdate_210824_1() { return UpdateRoutineNotHeld("210824_1"); }
    private static bool DoUpdate_210824_2() { return UpdateRoutineNotHeld("210824_2"); }
    private static bool DoUpdate_210824_3() { return UpdateRoutineNotHeld("210824_3"); }
    private static bool DoUpdate_210825_1() { return UpdateRoutineNotHeld("210825_1"); }
    private static bool DoUpdate_210901_1() { return UpdateRoutineNotHeld("210901_1"); }
    private static bool DoUpdate_210902_1() { return UpdateRoutineNotHeld("210902_1"); }
    private static bool DoUpdate_210902_2() { return UpdateRoutineNotHeld("210902_2"); }
    private static bool DoUpdate_210902_3() { return UpdateRoutineNotHeld("210902_3"); }
    private static bool DoUpdate_210909_1() { return UpdateRoutineNotHeld("210909_1"); }
    private static bool DoUpdate_210910_1() { return UpdateRoutineNotHeld("210910_1"); }
    private static bool DoUpdate_210914_1() { return UpdateRoutineNotHeld("210914_1"); }
    private static bool DoUpdate_210915_1() { return UpdateRoutineNotHeld("210915_1"); }
    private static bool DoUpdate_210922_1() { return UpdateRoutineNotHeld("210922_1"); }
    private static bool DoUpdate_210922_2() { return UpdateRoutineNotHeld("210922_2"); }
    private static bool DoUpdate_210927_1() { return UpdateRoutineNotHeld("210927_1"); }
    private static bool DoUpdate_210929_1() { return UpdateRoutineNotHeld("210929_1"); }
    private static bool DoUpdate_210929_2() { return UpdateRoutineNotHeld("210929_2"); }
    private static bool DoUpdate_211004_1() { return UpdateRoutineNotHeld("211004_1"); }
    private static bool DoUpdate_211004_2() { return UpdateRoutineNotHeld("211004_2"); }
    private static bool DoUpdate_211006_1() { return UpdateRoutineNotHeld("211006_1"); }
    private static bool DoUpdate_211006_2() { return UpdateRoutineNotHeld("211006_2"); }
    private static bool DoUpdate_211006_3() { return UpdateRoutineNotHeld("211006_3"); }
    private static bool DoUpdate_211006_4() { return UpdateRoutineNotHeld("211006_4"); }
    private static bool DoUpdate_211006_5() { return UpdateRoutineNotHeld("211006_5"); }
    private static bool DoUpdate_211011_1() { return UpdateRoutineNotHeld("211011_1"); }
    private static bool DoUpdate_211011_2() { return UpdateRoutineNotHeld("211011_2"); }
    private static bool DoUpdate_211012_1() { return UpdateRoutineNotHeld("211012_1"); }
    private static bool DoUpdate_211013_1() { return UpdateRoutineNotHeld("211013_1"); }
    private static bool DoUpdate_211013_2() { return UpdateRoutineNotHeld("211013_2"); }
    private static bool DoUpdate_211013_3() { return UpdateRoutineNotHeld("211013_3"); }
    private static bool DoUpdate_211013_4() { return UpdateRoutineNotHeld("211013_4"); }
    private static bool DoUpdate_211014_1() { return UpdateRoutineNotHeld("211014_1"); }
    private static bool DoUpdate_211014_2() { return UpdateRoutineNotHeld("211014_2"); }
    private static bool DoUpdate_211015_1() { return UpdateRoutineNotHeld("211015_1"); }
    private static bool DoUpdate_211018_1() { return UpdateRoutineNotHeld("211018_1"); }
    private static bool DoUpdate_211020_1() { return UpdateRoutineNotHeld("211020_1"); }
    private static bool DoUpdate_220511_2() { return UpdateRoutineNotHeld("220511_2"); }
    private static bool DoUpdate_220511_3() { return UpdateRoutineNotHeld("220511_3"); }
    private static bool DoUpdate_220516_1() { return UpdateRoutineNotHeld("220516_1"); }
    private static bool DoUpdate_220516_2() { return UpdateRoutineNotHeld("220516_2"); }
    private static bool DoUpdate_220519_1() { return UpdateRoutineNotHeld("220519_1"); }
    private static bool DoUpdate_220519_2() { return UpdateRoutineNotHeld("220519_2"); }
    private static bool DoUpdate_220519_3() { return UpdateRoutineNotHeld("220519_3"); }
    private static bool DoUpdate_220519_4() { return UpdateRoutineNotHeld("220519_4"); }
    private static bool DoUpdate_220519_5() { return UpdateRoutineNotHeld("220519_5"); }
    private static bool DoUpdate_220523_1() { return UpdateRoutineNotHeld("220523_1"); }
    private static bool DoUpdate_220527_1() { return UpdateRoutineNotHeld("220527_1"); }
    private static bool DoUpdate_220527_2() { return UpdateRoutineNotHeld("220527_2"); }
    private static bool DoUpdate_220527_3() { return UpdateRoutineNotHeld("220527_3"); }
    private static bool DoUpdate_220527_4() { return UpdateRoutineNotHeld("220527_4"); }
    private static bool DoUpdate_220527_5() { return UpdateRoutineNotHeld("220527_5"); }
    private static bool DoUpdate_220531_1() { return UpdateRoutineNotHeld("220531_1"); }
    private static bool DoUpdate_220531_2() { return UpdateRoutineNotHeld("220531_2"); }
    private static bool DoUpdate_220531_3() { return UpdateRoutineNotHeld("220531_3"); }
    private static bool DoUpdate_220531_4() { return UpdateRoutineNotHeld("220531_4"); }
    private static bool DoUpdate_220601_1() { return UpdateRoutineNotHeld("220601_1"); }
    private static bool DoUpdate_220601_2() { return UpdateRoutineNotHeld("220601_2"); }
    private static bool DoUpdate_220601_3() { return UpdateRoutineNotHeld("220601_3"); }
    private static bool DoUpdate_220601_4() { return UpdateRoutineNotHeld("220601_4"); }
    private static bool DoUpdate_220601_5() { return UpdateRoutineNotHeld("220601_5"); }
    private static bool DoUpdate_220606_1() { return UpdateRoutineNotHeld("220606_1"); }
    private static bool DoUpdate_220607_1() { return UpdateRoutineNotHeld("220607_1"); }
    private static bool DoUpdate_220607_2() { return UpdateRoutineNotHeld("220607_2"); }
    private static bool DoUpdate_220607_3() { return UpdateRoutineNotHeld("220607_3"); }
    private static bool DoUpdate_220607_4() { return UpdateRoutineNotHeld("220607_4"); }
    private static bool DoUpdate_220608_1() { return UpdateRoutineNotHeld("220608_1"); }
    /// <summary>
    /// From here the suffixes begin with 24 and 26, but the body is unchanged: one prompt, one
    /// added error, false.
    /// </summary>
    private static bool DoUpdate_240702_1() { return UpdateRoutineNotHeld("240702_1"); }
    private static bool DoUpdate_240702_2() { return UpdateRoutineNotHeld("240702_2"); }
    private static bool DoUpdate_240702_3() { return UpdateRoutineNotHeld("240702_3"); }
    private static bool DoUpdate_240703_1() { return UpdateRoutineNotHeld("240703_1"); }
    private static bool DoUpdate_240716_1() { return UpdateRoutineNotHeld("240716_1"); }
    private static bool DoUpdate_240717_1() { return UpdateRoutineNotHeld("240717_1"); }
    private static bool DoUpdate_240717_2() { return UpdateRoutineNotHeld("240717_2"); }
    private static bool DoUpdate_240718_1() { return UpdateRoutineNotHeld("240718_1"); }
    private static bool DoUpdate_240723_1() { return UpdateRoutineNotHeld("240723_1"); }
    private static bool DoUpdate_240723_2() { return UpdateRoutineNotHeld("240723_2"); }
    private static bool DoUpdate_240723_3() { return UpdateRoutineNotHeld("240723_3"); }
    private static bool DoUpdate_240723_4() { return UpdateRoutineNotHeld("240723_4"); }
    private static bool DoUpdate_240723_5() { return UpdateRoutineNotHeld("240723_5"); }
    private static bool DoUpdate_240723_6() { return UpdateRoutineNotHeld("240723_6"); }
    private static bool DoUpdate_240723_7() { return UpdateRoutineNotHeld("240723_7"); }
    private static bool DoUpdate_240724_1() { return UpdateRoutineNotHeld("240724_1"); }
    private static bool DoUpdate_240724_2() { return UpdateRoutineNotHeld("240724_2"); }
    private static bool DoUpdate_240724_3() { return UpdateRoutineNotHeld("240724_3"); }
    private static bool DoUpdate_240724_4() { return UpdateRoutineNotHeld("240724_4"); }
    private static bool DoUpdate_240724_5() { return UpdateRoutineNotHeld("240724_5"); }
    private static bool DoUpdate_240725_1() { return UpdateRoutineNotHeld("240725_1"); }
    private static bool DoUpdate_240725_2() { return UpdateRoutineNotHeld("240725_2"); }
    /// <summary>
    /// The 260623 series starts at _43. Each method still reports exactly its own suffix, for
    /// example "UPDATE 260623_43 not found."
    /// </summary>
    private static bool DoUpdate_260623_43() { return UpdateRoutineNotHeld("260623_43"); }
    private static bool DoUpdate_260623_44() { return UpdateRoutineNotHeld("260623_44"); }
    private static bool DoUpdate_260623_45() { return UpdateRoutineNotHeld("260623_45"); }
    private static bool DoUpdate_260623_46() { return UpdateRoutineNotHeld("260623_46"); }
    private static bool DoUpdate_260623_47() { return UpdateRoutineNotHeld("260623_47"); }
    private static bool DoUpdate_260623_48() { return UpdateRoutineNotHeld("260623_48"); }
    private static bool DoUpdate_260623_49() { return UpdateRoutineNotHeld("260623_49"); }
    private static bool DoUpdate_260623_50() { return UpdateRoutineNotHeld("260623_50"); }
    private static bool DoUpdate_260623_51() { return UpdateRoutineNotHeld("260623_51"); }
    private static bool DoUpdate_260623_52() { return UpdateRoutineNotHeld("260623_52"); }
    private static bool DoUpdate_260623_53() { return UpdateRoutineNotHeld("260623_53"); }
    private static bool DoUpdate_260623_54() { return UpdateRoutineNotHeld("260623_54"); }
    private static bool DoUpdate_260623_55() { return UpdateRoutineNotHeld("260623_55"); }
    private static bool DoUpdate_260709_1() { return UpdateRoutineNotHeld("260709_1"); }
    /// <summary>
    /// Like every DoUpdate_ method here, it takes no argument and sends no SQL to the database. Its
    /// only effects are the prompt, the counter and the false result.
    /// </summary>
    private static bool DoUpdate_260729_1() { return UpdateRoutineNotHeld("260729_1"); }
}
