/*
 * Numbered database update steps for one partial class, each returning true while its work
 * succeeds. Most steps build a leading SQL fragment and a trailing fragment and pass them to
 * ExecuteChange with a table name and a DbSpecificTableType category. The local lWorking flag
 * chains the steps inside a method, so a false result skips every later step in it. The methods
 * share the static fields gYearToApply, gMyConnection and gVersionBeingInstalled, and many of them
 * run only for certain school years, license states or client numbers. A few steps run SQL
 * directly through the data-access helpers and write their outcome to the version log.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;


public partial class SqlDatabaseVersionUpdates
{



    /// <summary>
    /// Rebuilds a chain of year-named attendance and balance views for three client numbers only,
    /// and only for years before 2026 whose school-year data exists. All views are dropped first
    /// and then recreated in dependency order, so a view is created only after the views it selects
    /// from.
    /// </summary>
    private static bool DoUpdate_260818_4()
    {
        // Every later block checks this flag and stores the result of its own ExecuteChange call
        // back into it, so the first failure skips every remaining drop and create.
        bool lWorking = true;
        string lSqlBeginString = "";
        string lSqlConcatWithRunningSum = "";

        // Upper bound is exclusive: gYearToApply 2025 passes, 2026 does not. The existence check
        // runs only when the year test succeeds, because && short-circuits.
        if (lWorking && gYearToApply < 2026 && SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(gYearToApply), gMyConnection))
        {

            // Two-digit year pair, e.g. gYearToApply 2025 gives 25 and 26, so "2526"; 2099 gives
            // 99 and 2100 % 100 = 0, so "9900".
            string lPrevNextYear = String.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);
            // lPrevNextYear is passed as an out argument, so after this call it holds whatever the
            // method assigns, and that value, not the one formatted above, is the year suffix used
            // for every table and view name below.
            string lClientNum = GalmeNia.Common_thread_safe.GetClientNumFromMostRecentDatabaseYear(out lPrevNextYear, gMyConnection);
            // String comparison on the returned client number; any other client skips the whole
            // rebuild and the method returns true.
            if (lClientNum == "163" || lClientNum == "2643" || lClientNum == "2644")
            {
                // This table name is used as written and is not passed through GetAYearTablename,
                // so every year's balance views join the same contact-reference table.
                string lStudentContactRef = "StuContactRef";

                // Each base name is turned into its year-specific table or view name with the same
                // year suffix, so the generated SQL refers only to objects of one school year.
                string lStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", lPrevNextYear);
                string lDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", lPrevNextYear);
                string lAttendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance", lPrevNextYear);
                string lContactFeeTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", lPrevNextYear);
                string lStudentFeeTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", lPrevNextYear);
                string lContactLunchTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", lPrevNextYear);
                string lStudentLunchTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", lPrevNextYear);
                string lStudentDayNumbersView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("students_daynumbers_view", lPrevNextYear);
                string lAttendanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", lPrevNextYear);
                string lContactFeeBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeBalance_View", lPrevNextYear);
                string lContactFeeBalanceStudentsView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeBalanceStudents_View", lPrevNextYear);
                string lContactLunchBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchBalance_View", lPrevNextYear);
                string lContactLunchBalanceStudentsView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchBalanceStudents_View", lPrevNextYear);
                string lFamilyFeeBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyFeeBalance_View", lPrevNextYear);
                string lFamilyLunchBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", lPrevNextYear);
                string lStudentFeeBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeBalance_View", lPrevNextYear);
                string lStudentLunchBalanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchBalance_View", lPrevNextYear);

                //*Drop views before creating them
                if (lWorking)
                {
                    // DROP VIEW IF EXISTS succeeds even when the view is absent, so a first run on
                    // a database without these views does not stop the chain. Each drop reuses the
                    // same prefix with an empty suffix.
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lStudentDayNumbersView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lAttendanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lContactFeeBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lContactFeeBalanceStudentsView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lContactLunchBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lContactLunchBalanceStudentsView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lFamilyFeeBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lFamilyLunchBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lStudentFeeBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "DROP VIEW IF EXISTS ";
                    lSqlConcatWithRunningSum = "";
                    lWorking = ExecuteChange(lStudentLunchBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                //*create views after dropping them
                if (lWorking)
                {
                    // DEFINER=CURRENT_USER binds the view to the account running the update, and
                    // SQL SECURITY INVOKER makes MySQL check the caller's privileges on the
                    // underlying tables when the view is queried.
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    // JOIN without an ON clause is a cross join in MySQL, so every student is
                    // paired with every day. For example, 3 qualifying students and 180 qualifying
                    // days give 540 rows. Grade 98, AttCode 3 and days without a date are filtered
                    // out.
                    lSqlConcatWithRunningSum = " AS SELECT s.StuRefNum AS sturefnum," +
                                            "d.DayNumber AS daynumber " +
                                            " FROM (" + lStudents + " s JOIN " + lDayNames + " d) " +
                                            " WHERE ((s.Grade <> 98)" +
                                            " AND (d.AttCode <> 3) AND (d.DayDate is not null));";
                    lWorking = ExecuteChange(lStudentDayNumbersView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    // LEFT JOIN keeps every student-day pair from the view above even when no
                    // attendance row exists; such rows get AmCode and PmCode 0, a fixed update
                    // user and a zero date through IFNULL. MySQL requires the day-numbers view to
                    // exist when this view is created, which is why it is created first.
                    lSqlConcatWithRunningSum = " AS SELECT x.daynumber AS DayNumber,x.sturefnum AS StuRefNum" +
                                            " , IFNULL(a.AmCode, 0) AS AmCode, IFNULL(a.PmCode, 0) AS PmCode" +
                                            ", a.AddCode AS AddCode, a.DropCode AS DropCode, a.Descriptor AS Descriptor " +
                                            ", IFNULL(a.UpdateUsername, 'JMCADMIN') AS UpdateUsername, IFNULL(a.UpdateDate, '0000-00-00 00:00:00') AS UpdateDate" +
                                            " FROM (" + lStudentDayNumbersView + " x" +
                                            " LEFT JOIN " + lAttendance + " a ON(((x.daynumber = a.DayNumber)" +
                                            " AND (x.sturefnum = a.StuRefNum)))) " +
                                            " ORDER BY x.sturefnum,x.daynumber; ";
                    lWorking = ExecuteChange(lAttendanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    // Sums non-deleted contact fee amounts per family and divides by 100, e.g.
                    // amounts 1250 and -250 give 1000 / 100 = 10.0000 as Balance.
                    lSqlConcatWithRunningSum = " AS SELECT " + lContactFeeTransactions + ".FamRefNum AS FamRefNum" +
                                            ", (sum(" + lContactFeeTransactions + ".Amount) / 100) AS Balance " +
                                            " FROM " + lContactFeeTransactions +
                                            " WHERE (" + lContactFeeTransactions + ".IsBeenDeleted = 0) " +
                                            " GROUP BY " + lContactFeeTransactions + ".FamRefNum;";
                    lWorking = ExecuteChange(lContactFeeBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    // Combines per-family sums of student fee transactions, linked through
                    // contact-reference rows with RecordType 8, with the per-family contact fee
                    // sums. UNION ALL keeps both rows even when a family has identical values in
                    // each part, so the family total below counts both.
                    lSqlConcatWithRunningSum = " AS SELECT " + lStudentContactRef + ".FamRefNum AS FamRefNum" +
                                            ", (sum(" + lStudentFeeTransactions + ".Amount) / 100) AS Balance " +
                                            " FROM ((" + lStudentFeeTransactions + " JOIN " + lStudents +
                                            " ON ((" + lStudents + ".StuRefNum = " + lStudentFeeTransactions + ".StuRefNum))) " +
                                            " JOIN " + lStudentContactRef +
                                            " ON ((" + lStudentFeeTransactions + ".StuRefNum = " + lStudentContactRef + ".StuRefNum))) " +
                                            " WHERE ((" + lStudentContactRef + ".RecordType = 8)" +
                                            " AND (" + lStudentFeeTransactions + ".IsBeenDeleted = 0)) " +
                                            " GROUP BY " + lStudentContactRef + ".FamRefNum " +
                                            " UNION ALL" +
                                            " SELECT " + lContactFeeTransactions + ".FamRefNum AS FamRefNum" +
                                            ", (sum(" + lContactFeeTransactions + ".Amount) / 100) AS Balance " +
                                            " FROM " + lContactFeeTransactions +
                                            " WHERE (" + lContactFeeTransactions + ".IsBeenDeleted = 0) " +
                                            " GROUP BY " + lContactFeeTransactions + ".FamRefNum;";
                    // This view selects from the transaction tables rather than from the contact
                    // fee view created just before, so the two are created independently of each
                    // other.
                    lWorking = ExecuteChange(lContactFeeBalanceStudentsView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    lSqlConcatWithRunningSum = " AS SELECT " + lContactLunchTransactions + ".FamRefNum AS FamRefNum" +
                                            ", (sum(" + lContactLunchTransactions + ".Amount) / 100) AS Balance " +
                                            " FROM " + lContactLunchTransactions +
                                            " WHERE (" + lContactLunchTransactions + ".IsBeenDeleted = 0) " +
                                            " GROUP BY " + lContactLunchTransactions + ".FamRefNum;";
                    lWorking = ExecuteChange(lContactLunchBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    // Same shape as the fee version above, but for lunch transactions and with
                    // RecordType 7 linking students to families instead of 8.
                    lSqlConcatWithRunningSum = " AS SELECT " + lStudentContactRef + ".FamRefNum AS FamRefNum" +
                                            ", (sum(" + lStudentLunchTransactions + ".Amount) / 100) AS Balance " +
                                            " FROM ((" + lStudentLunchTransactions + " JOIN " + lStudents +
                                            " ON ((" + lStudents + ".StuRefNum = " + lStudentLunchTransactions + ".StuRefNum))) " +
                                            " JOIN " + lStudentContactRef +
                                            " ON ((" + lStudentLunchTransactions + ".StuRefNum = " + lStudentContactRef + ".StuRefNum))) " +
                                            " WHERE ((" + lStudentContactRef + ".RecordType = 7)" +
                                            " AND (" + lStudentLunchTransactions + ".IsBeenDeleted = 0)) " +
                                            " GROUP BY " + lStudentContactRef + ".FamRefNum " +
                                            " UNION ALL" +
                                            " SELECT " + lContactLunchTransactions + ".FamRefNum AS FamRefNum" +
                                            ", (sum(" + lContactLunchTransactions + ".Amount) / 100) AS Balance " +
                                            " FROM " + lContactLunchTransactions +
                                            "  WHERE (" + lContactLunchTransactions + ".IsBeenDeleted = 0) " +
                                            " GROUP BY " + lContactLunchTransactions + ".FamRefNum;";
                    lWorking = ExecuteChange(lContactLunchBalanceStudentsView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    // Totals the union rows per family. E.g. a student-side row of 12.50 and a
                    // contact-side row of -4.00 for the same FamRefNum give 8.50; a family with
                    // only one side gets that side's value. It must be created after the union
                    // view it reads.
                    lSqlConcatWithRunningSum = " AS SELECT " + lContactFeeBalanceStudentsView + ".FamRefNum AS FamRefNum" +
                                            ", sum(" + lContactFeeBalanceStudentsView + ".Balance) AS Balance " +
                                            " FROM " + lContactFeeBalanceStudentsView +
                                            " GROUP BY " + lContactFeeBalanceStudentsView + ".FamRefNum;";
                    lWorking = ExecuteChange(lFamilyFeeBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    lSqlConcatWithRunningSum = " AS SELECT " + lContactLunchBalanceStudentsView + ".FamRefNum AS FamRefNum" +
                                            ", sum(" + lContactLunchBalanceStudentsView + ".Balance) AS Balance " +
                                            " FROM " + lContactLunchBalanceStudentsView +
                                            "  GROUP BY " + lContactLunchBalanceStudentsView + ".FamRefNum;";
                    lWorking = ExecuteChange(lFamilyLunchBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    // Per-student balance from non-deleted fee transactions only, without any
                    // family link; amounts are divided by 100 just as in the family views.
                    lSqlConcatWithRunningSum = " AS SELECT " + lStudentFeeTransactions + ".StuRefNum AS StuRefNum" +
                                            ", (sum(" + lStudentFeeTransactions + ".Amount) / 100) AS Balance " +
                                            " FROM " + lStudentFeeTransactions +
                                            " WHERE (" + lStudentFeeTransactions + ".IsBeenDeleted = 0) " +
                                            " GROUP BY " + lStudentFeeTransactions + ".StuRefNum;";
                    lWorking = ExecuteChange(lStudentFeeBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }

                if (lWorking)
                {
                    lSqlBeginString = "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER SQL SECURITY INVOKER VIEW ";
                    lSqlConcatWithRunningSum = " AS SELECT " + lStudentLunchTransactions + ".StuRefNum AS StuRefNum" +
                                            ", (sum(" + lStudentLunchTransactions + ".Amount) / 100) AS Balance " +
                                            " FROM " + lStudentLunchTransactions +
                                            "  WHERE (" + lStudentLunchTransactions + ".IsBeenDeleted = 0) " +
                                            " GROUP BY " + lStudentLunchTransactions + ".StuRefNum;";
                    lWorking = ExecuteChange(lStudentLunchBalanceView, (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
                }
            }
        }

        // True when the year, data or client gate skipped everything, or when every drop and
        // create succeeded; otherwise false.
        return lWorking;
    }

    /// <summary>
    /// Updates two URL columns on one vendor's row in the year-based Integrations table, only when
    /// applying 2026 and the license state is "NE".
    /// </summary>
    private static bool DoUpdate_260819_1()
    {
        bool lWorking = true;
        string lSqlBeginString = "";
        string lSqlConcatWithRunningSum = "";

        // Latest year in the database decides which license specs are read, independently of
        // gYearToApply; a result of 0 falls back to 2025.
        short lLatestYearInDB = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (lLatestYearInDB == 0)
        {
            lLatestYearInDB = 2025;
        }
        Int16 lDbBuildingNum = 0;
        // Only the state of the first entry returned by GetNuggetSpecs is used; the building
        // number from the out argument is not read.
        string lState = Lic_Specs_thread_safe.GetNuggetSpecs(lLatestYearInDB, out lDbBuildingNum, gMyConnection)[0].lic_State;

        // Both conditions must hold: gYearToApply exactly 2026 and state exactly "NE"; otherwise
        // the method returns true without changes.
        if (gYearToApply == 2026 && lState == "NE")
        {
            if (lWorking)
            {
                lSqlBeginString = "UPDATE ";
                // The WHERE clause restricts the change to rows whose VendorName equals the given
                // literal; rows with other vendor names keep their ApiUrl.
                lSqlConcatWithRunningSum = " SET ApiUrl = 'https://app-adviser-api-prod-2027-b0b7cfcrh3g2hjbw.centralus-01.azurewebsites.net/2027/data/v3/' WHERE VendorName = 'WI RalvoBex'; ";
                lWorking = ExecuteChange("Integrations", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
            }

            if (lWorking)
            {
                lSqlBeginString = "UPDATE ";
                // Runs only after the ApiUrl update succeeded, and sets OauthUrl on the same
                // vendor's rows.
                lSqlConcatWithRunningSum = " SET OauthUrl = 'https://app-adviser-api-prod-2027-b0b7cfcrh3g2hjbw.centralus-01.azurewebsites.net/2027/' WHERE VendorName = 'WI RalvoBex'; ";
                lWorking = ExecuteChange("Integrations", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
            }
        }

        return lWorking;
    }

    /// <summary>
    /// Adds a text descriptor column to CourseSections and fills it from the numeric
    /// InstructionMedium code. The column must be added before the UPDATE, since the UPDATE writes
    /// to it.
    /// </summary>
    private static bool DoUpdate_260902_1()
    {
        bool lWorking = true;
        string lSqlBeginString = "";
        string lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // Placed after InstructionMedium; existing rows start as NULL until the UPDATE below
            // runs.
            lSqlConcatWithRunningSum = " ADD COLUMN `MediumOfInstructionDescriptor` varchar(50) DEFAULT NULL AFTER InstructionMedium;";
            lWorking = ExecuteChange("CourseSections", (int)DbSpecificTableType.Main, lSqlBeginString, lSqlConcatWithRunningSum);
        }

        if (lWorking)
        {
            lSqlBeginString = "UPDATE ";
            // Maps each InstructionMedium code to a text, e.g. 4 becomes 'Face-to-face
            // instruction' and 13 'Virtual/On-line Distance learning'. Code 0, any value outside 0
            // to 14 and NULL all fall to ELSE and get an empty string. No WHERE clause, so every
            // row is rewritten.
            lSqlConcatWithRunningSum = " SET MediumOfInstructionDescriptor = (CASE " +
                " WHEN InstructionMedium = 0 THEN ''" +
                "  WHEN InstructionMedium = 1 THEN 'Center-based instruction'" +
                "  WHEN InstructionMedium = 2 THEN 'Correspondence instruction'" +
                "  WHEN InstructionMedium = 3 THEN 'Distance Learning (other than online)'" +
                "  WHEN InstructionMedium = 4 THEN 'Face-to-face instruction'" +
                "  WHEN InstructionMedium = 5 THEN 'Independent study'" +
                "  WHEN InstructionMedium = 6 THEN 'Internship'" +
                "  WHEN InstructionMedium = 7 THEN 'Other'" +
                "  WHEN InstructionMedium = 8 THEN 'Other technology-based instruction'" +
                "  WHEN InstructionMedium = 9 THEN 'Technology-based instruction in classroom'" +
                "  WHEN InstructionMedium = 10 THEN 'Telepresence/video conference'" +
                "  WHEN InstructionMedium = 11 THEN 'Televised'" +
                "  WHEN InstructionMedium = 12 THEN 'Videotaped/prerecorded video'" +
                "  WHEN InstructionMedium = 13 THEN 'Virtual/On-line Distance learning'" +
                "  WHEN InstructionMedium = 14 THEN 'BLD' ELSE '' END);";
            // Runs only when the ALTER succeeded; if the column could not be added, this UPDATE is
            // skipped.
            lWorking = ExecuteChange("CourseSections", (int)DbSpecificTableType.Main, lSqlBeginString, lSqlConcatWithRunningSum);
        }

        return lWorking;
    }

    /// <summary>
    /// Redefines one ProgramHistory column as a non-null 50-character text with default '0'.
    /// </summary>
    static bool DoUpdate_260904_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // MODIFY COLUMN restates the whole definition, so type, nullability and default all
            // come from this text.
            lSqlConcatWithRunningSum = " MODIFY COLUMN `LanguageInstructionProgramService` varchar(50) NOT NULL DEFAULT '0';";
            lWorking = ExecuteChange("ProgramHistory", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// Adds three rows to a shared static actions table.
    /// </summary>
    static bool DoUpdate_260916_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "INSERT INTO ";
            // The INSERT has no column list, so each row's two values must match the table's full
            // column order and count.
            lSqlConcatWithRunningSum = " VALUES " +
                " (8, 'Late Arrival')," +
                " (9, 'Early Release')," +
                " (10, 'School Activity');";
            lWorking = ExecuteChange("static_medappointmentactions", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// Adds a nullable Comment column to the year-based daily appointments table.
    /// </summary>
    static bool DoUpdate_260916_2()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // No AFTER clause, so MySQL appends the column at the end of the table.
            lSqlConcatWithRunningSum = " ADD COLUMN Comment varchar(100) DEFAULT NULL;";
            lWorking = ExecuteChange("studentmedicationdailyappointments", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// Sets EndYearAsOfFall to 2021 on the 'SL' row of the shared instruction method code table.
    /// </summary>
    static bool DoUpdate_260917_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "UPDATE ";
            // Matches on MethodCode only, so every row with 'SL' gets the end year, and no other
            // row changes.
            lSqlConcatWithRunningSum = " SET EndYearAsOfFall = 2021 WHERE MethodCode = 'SL';";
            lWorking = ExecuteChange("static_CourseSectionInstructionMethodCodes_MN", (int) DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// Clears the 'SL' instruction method from course sections for Ralsavio databases, from 2022
    /// onward. The year and state lookup follows the same rule as the other state-gated steps,
    /// including the 2025 fallback.
    /// </summary>
    static bool DoUpdate_260917_2()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        short lLatestYearInDB = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (lLatestYearInDB == 0)
        {
            lLatestYearInDB = 2025;
        }
        Int16 lDbBuildingNum = 0;
        string lState = Lic_Specs_thread_safe.GetNuggetSpecs(lLatestYearInDB, out lDbBuildingNum, gMyConnection)[0].lic_State;

        // Runs from 2022 onward with no upper bound, so 2022, 2026 and later all qualify when the
        // state is "MN".
        if (gYearToApply >= 2022 && lState == "MN")
        {
            if (lWorking)
            {
                lSqlBeginString = "UPDATE ";
                // Only rows holding 'SL' are cleared to an empty string; other instruction methods
                // stay as they are.
                lSqlConcatWithRunningSum = " SET InstructionMethod = '' WHERE InstructionMethod = 'SL';";
                lWorking = ExecuteChange("CourseSections", (int)DbSpecificTableType.Main, lSqlBeginString, lSqlConcatWithRunningSum);
            }
        }
        return lWorking;
    }


    /// <summary>
    /// Remaps two post-secondary institution codes on courses for Ralsavio databases, from 2026
    /// onward. The ELSE branch keeps every other value unchanged, so the UPDATE can touch all rows
    /// without a WHERE clause.
    /// </summary>
    static bool DoUpdate_260918_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        short lLatestYearInDB = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (lLatestYearInDB == 0)
        {
            lLatestYearInDB = 2025;
        }
        Int16 lDbBuildingNum = 0;
        string lState = Lic_Specs_thread_safe.GetNuggetSpecs(lLatestYearInDB, out lDbBuildingNum, gMyConnection)[0].lic_State;

        // Lower bound is 2026, later than the 2022 bound used for the instruction method step.
        if (gYearToApply >= 2026 && lState == "MN")
        {
            if (lWorking)
            {
                lSqlBeginString = "UPDATE ";
                // E.g. 250013050 becomes 250013000 and 42200010 becomes 42200000; running it again
                // changes nothing, since neither old value remains.
                lSqlConcatWithRunningSum = " SET PostSecondaryInstitution = (CASE " +
                    " WHEN PostSecondaryInstitution = 250013050 THEN 250013000" +
                    "  WHEN PostSecondaryInstitution = 42200010 THEN 42200000 ELSE PostSecondaryInstitution END);";
                lWorking = ExecuteChange("Courses", (int)DbSpecificTableType.Main, lSqlBeginString, lSqlConcatWithRunningSum);
            }
        }
        return lWorking;
    }

    /// <summary>
    /// Adds two nullable integer cost columns to the year-based à la carte definitions table in one
    /// ALTER.
    /// </summary>
    static bool DoUpdate_260919_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // Clauses are applied left to right, so StuCostReduced exists by the time StuCostFree
            // is placed after it, giving the order StuCost, StuCostReduced, StuCostFree.
            lSqlConcatWithRunningSum = " ADD COLUMN StuCostReduced INT NULL DEFAULT NULL AFTER StuCost, ADD COLUMN StuCostFree INT NULL DEFAULT NULL AFTER StuCostReduced;";
            lWorking = ExecuteChange("MealPrices_AlaCarteDefs", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// Copies each à la carte definition with AlaCarteID 0 to 19 into a new row whose ID is 40
    /// higher, within the same price group and meal time.
    /// </summary>
    static bool DoUpdate_260922_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        // Resolves the year-based table name for gYearToApply so the INSERT's SELECT can name the
        // same table explicitly, both as source and for the existence check.
        string lNewTableName = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("MealPrices_AlaCarteDefs", (int)DbSpecificTableType.YearBased, gYearToApply, 0);

        if (lWorking)
        {
            lSqlBeginString = "INSERT INTO ";
            // E.g. a row with PriceGroupID 2, MealTimeID 1 and AlaCarteID 7 yields a row with
            // AlaCarteID 47, a NULL name and cost 0. The LEFT JOIN with dst.AlaCarteID IS NULL
            // skips targets that already exist, so a rerun inserts nothing. MySQL allows INSERT
            // ... SELECT from the same table.
            lSqlConcatWithRunningSum = " (PriceGroupID, MealTimeID, AlaCarteID, ItemName, StuCost, UpdateUser, UpdateDate)" +
                " SELECT src.PriceGroupID, src.MealTimeID, src.AlaCarteID + 40, NULL, 0, 'JMCADMIN', NOW()" +
                " FROM " + lNewTableName + " src" +
                " LEFT JOIN " + lNewTableName + " dst" +
                " ON dst.PriceGroupID = src.PriceGroupID AND dst.MealTimeID = src.MealTimeID AND dst.AlaCarteID = src.AlaCarteID + 40" +
                " WHERE src.AlaCarteID BETWEEN 0 AND 19 AND dst.AlaCarteID IS NULL;";
            // The base name is passed here, while the trailing fragment already holds the resolved
            // name for gYearToApply.
            lWorking = ExecuteChange("MealPrices_AlaCarteDefs", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// Widens the shared HealthHistory Comment column to 400 characters.
    /// </summary>
    static bool DoUpdate_260922_2()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // No NULL or DEFAULT clause is given, so after MODIFY the column takes MySQL's default
            // of nullable with a NULL default.
            lSqlConcatWithRunningSum = " MODIFY COLUMN `Comment` varchar(400);";
            lWorking = ExecuteChange("HealthHistory", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// Adds a nullable username column after ProcessedDate on the year-based meal applications
    /// table.
    /// </summary>
    static bool DoUpdate_260925_3()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            lSqlConcatWithRunningSum = " ADD COLUMN ProcessedByUsername VARCHAR(33) NULL DEFAULT NULL AFTER ProcessedDate;";
            lWorking = ExecuteChange("meals_applications", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// For 2026 only, clears the missing-lunch-application check flag when the district query below
    /// finds outstanding students.
    /// </summary>
    static bool DoUpdate_260930_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (gYearToApply == 2026)
        {
            // The query runs only inside the 2026 branch, so other years do no database read here.
            if (lWorking && DistrictHasOutstandingMissingLunchApplications())
            {
                lSqlBeginString = "UPDATE ";
                // No WHERE clause, so every row of the admin info table gets the flag 0.
                lSqlConcatWithRunningSum = " SET IsRanMissingLunchApplicationCheck = 0;";
                lWorking = ExecuteChange("SysInfo_AdminInfo", (int)DbSpecificTableType.Main, lSqlBeginString, lSqlConcatWithRunningSum);
            }
        }
        return lWorking;
    }

    /// <summary>
    /// From 2026 onward, adds, renames and removes entries in the year-based assignment code table,
    /// in that order.
    /// </summary>
    static bool DoUpdate_261002_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (gYearToApply >= 2026)
        {
            if (lWorking)
            {
                lSqlBeginString = "INSERT INTO ";
                // Adds ten code and description pairs; with no column list, each pair must match
                // the table's two-column order.
                lSqlConcatWithRunningSum = " VALUES ('020103','Art: Humanities'),('020350','Visual Arts'),('080350','Physical Education')," +
                    "('301610','Literacy in Media Information and Technology'),('890625','Advisory, instructional'),('960701','Community Education Assistant Director')," +
                    "('990145','Homeroom, non-instructional'),('990175','Teacher Planning, Professional Time'),('990335','Student Supervision, Facilitation')," +
                    "('990415','Literacy Lead');";
                lWorking = ExecuteChange("Static_StarAssignmentCodes", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
            }

            if (lWorking)
            {
                lSqlBeginString = "UPDATE ";
                // Sets new descriptions for 16 codes; ELSE keeps the current description, so rows
                // with any other code are rewritten with their own value and stay unchanged.
                lSqlConcatWithRunningSum = " SET AssignmentCodeDescription = (CASE " +
                    " WHEN AssignmentCode = '020207' THEN 'Media Arts'" +
                    "  WHEN AssignmentCode = '080100' THEN 'Health Education'" +
                    "  WHEN AssignmentCode = '102500' THEN 'Broadcast Operations'" +
                    "  WHEN AssignmentCode = '171508' THEN 'Media Production and Broadcasting'" +
                    "  WHEN AssignmentCode = '890900' THEN 'Instructional Media Specialist, by teacher request'" +
                    "  WHEN AssignmentCode = '893000' THEN 'CCDP teaching CommArts Lit'" +
                    "  WHEN AssignmentCode = '893001' THEN 'CCDP teaching Mathematics'" +
                    "  WHEN AssignmentCode = '893002' THEN 'CCDP teaching Visual Arts'" +
                    "  WHEN AssignmentCode = '893003' THEN 'CCDP teaching Science'" +
                    "  WHEN AssignmentCode = '893004' THEN 'CCDP teaching Performing Arts'" +
                    "  WHEN AssignmentCode = '893005' THEN 'CCDP teaching Social Studies'" +
                    "  WHEN AssignmentCode = '899999' THEN 'Building Reserve Substitute'" +
                    "  WHEN AssignmentCode = '940400' THEN 'Librarian, administrative time'" +
                    "  WHEN AssignmentCode = '941000' THEN 'Media Generalist, administrative time'" +
                    "  WHEN AssignmentCode = '990220' THEN 'New Peer Mentor'" +
                    "  WHEN AssignmentCode = '990700' THEN 'Teacher Leader' ELSE AssignmentCodeDescription END);";
                lWorking = ExecuteChange("Static_StarAssignmentCodes", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
            }

            if (lWorking)
            {
                lSqlBeginString = "DELETE FROM ";
                // Removes 23 codes. Runs only when the insert and update succeeded.
                lSqlConcatWithRunningSum = " WHERE AssignmentCode IN " +
                    "('020102','020300','020400','020501','020502','020601','020603','021510','021511','050200','069991','080300','080302','080306'," +
                    "'080310','080610','300373','301605','890600','890700','990150','990300','990330');";
                lWorking = ExecuteChange("Static_StarAssignmentCodes", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
            }
        }
        return lWorking;
    }

    /// <summary>
    /// For 2025 and earlier, drops the backup tables of five year-based tables and logs each drop.
    /// </summary>
    static bool DoUpdate_261006_1()
    {
        bool lWorking = true;
        // Used only in the log text, e.g. 2024 gives "2425".
        string lPrevNextYear = String.Format("{0:00}{1:00}", gYearToApply % 100, (gYearToApply + 1) % 100);
        // Includes every year up to and including 2025; later years skip all drops and return
        // true.
        if (gYearToApply <= 2025)
        {
            //*Now delete the old y,y+1 tables for the database
            SqlTableDefinitions_Thread_Safe.DropBackupTables("Attendance", gYearToApply, gYearToApply, gMyConnection);
            // Each drop is followed by its log line; the return value of DropBackupTables is not
            // read, so the log line is written regardless.
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Attendance for year: " + lPrevNextYear,
                                                    gVersionBeingInstalled, gMyConnection.Database);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("Courses", gYearToApply, gYearToApply, gMyConnection);
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Courses for year: " + lPrevNextYear,
                                                    gVersionBeingInstalled, gMyConnection.Database);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("CourseSections", gYearToApply, gYearToApply, gMyConnection);
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Course Sections for year: " + lPrevNextYear,
                                                    gVersionBeingInstalled, gMyConnection.Database);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGrades", gYearToApply, gYearToApply, gMyConnection);
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Schedules and Grades for year: " + lPrevNextYear,
                                                    gVersionBeingInstalled, gMyConnection.Database);
            SqlTableDefinitions_Thread_Safe.DropBackupTables("ScheduleGradesOther", gYearToApply, gYearToApply, gMyConnection);
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog("Database Maintenance DropBackupTables Schedules and Grades Other for year: " + lPrevNextYear,
                                                    gVersionBeingInstalled, gMyConnection.Database);
        }

        // lWorking is never changed in this method, so it always returns true.
        return lWorking;
    }

    /// <summary>
    /// Returns whether at least one student in gYearToApply has a free or reduced lunch status, is
    /// not in grade 98, has IsMember 1 and has no qualifying lunch transaction.
    /// </summary>
    static bool DistrictHasOutstandingMissingLunchApplications()
    {
        // Table names are resolved for gYearToApply with building number 0, so all four joins
        // refer to tables of the same year.
        string lStudents = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Students", (int)DbSpecificTableType.YearBased, gYearToApply, 0);
        string lStudentLunch = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("StudentLunch", (int)DbSpecificTableType.YearBased, gYearToApply, 0);
        string lStudentLunchTransactions = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("StudentLunchTransactions", (int)DbSpecificTableType.YearBased, gYearToApply, 0);
        string lContactLunchTransactions = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("ContactLunchTransactions", (int)DbSpecificTableType.YearBased, gYearToApply, 0);
        // Used as written, not resolved per year, just as in the view rebuild step above.
        string lContactStuRefTable = "StuContactRef";

        // A student counts as outstanding only when neither a non-deleted student transaction of
        // type 4, 5, 10 or 13 exists nor such a contact transaction through a contact-reference
        // row with RecordType 7. SELECT EXISTS yields one row holding 0 or 1.
        DataTable lResult = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT EXISTS ( " +
            "  SELECT 1 FROM " + lStudents + " s " +
            "  JOIN " + lStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
            "  WHERE sl.LunchStatus IN ('F', 'R') " +
            "  AND s.Grade != '98' " +
            "  AND s.IsMember = 1 " +
            "  AND NOT EXISTS (SELECT 1 FROM " + lStudentLunchTransactions + " slt " +
            "                  WHERE slt.StuRefNum = s.StuRefNum AND slt.TransactionType IN (4,5,10,13) AND slt.IsBeenDeleted = 0) " +
            "  AND NOT EXISTS (SELECT 1 FROM " + lContactLunchTransactions + " clt " +
            "                  JOIN " + lContactStuRefTable + " scr ON clt.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 " +
            "                  WHERE scr.StuRefNum = s.StuRefNum AND clt.TransactionType IN (4,5,10,13) AND clt.IsBeenDeleted = 0) " +
            ") AS HasOutstanding;", gMyConnection);

        // A null result or an empty table is treated as no outstanding students, so the caller
        // leaves the flag alone.
        if (lResult == null || lResult.Rows.Count == 0)
        {
            return false;
        }

        // Converts the 0 or 1 from EXISTS to false or true.
        return Convert.ToBoolean(lResult.Rows[0]["HasOutstanding"]);
    }

    /// <summary>
    /// Inserts a zero-filled ScheduleGradesOther row for every student of gYearToApply who lacks
    /// one, and logs how many were added.
    /// </summary>
    static bool DoUpdate_261012_1()
    {
        bool lWorking = true;

        string lStudents = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("Students", (int)DbSpecificTableType.YearBased, gYearToApply, 0);
        string lScheduleGradesOther = SqlDatabaseVersionFunctions.GetTableNameBasedOnType("ScheduleGradesOther", (int)DbSpecificTableType.YearBased, gYearToApply, 0);

        // Both year tables must exist; if either is missing the step does nothing and still
        // returns true.
        if (SqlGenericFunctions_thread_safe.TableExists(lStudents, gMyConnection) &&
            SqlGenericFunctions_thread_safe.TableExists(lScheduleGradesOther, gMyConnection))
        {
            // The LEFT JOIN with sgo.StuRefNum IS NULL selects only students without a row, so a
            // second run inserts 0 rows. E.g. 500 students with 480 existing rows insert 20.
            int lInserted = SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(
                "INSERT INTO " + lScheduleGradesOther + " " +
                "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) " +
                "SELECT s.StuRefNum, 0.000000, 0.000000, 0.000000, 0, 'JMCADMIN', NOW() " +
                "FROM " + lStudents + " s " +
                "LEFT JOIN " + lScheduleGradesOther + " sgo ON sgo.StuRefNum = s.StuRefNum " +
                "WHERE sgo.StuRefNum IS NULL;", gMyConnection);

            // The logged count is the value RunNonQueryTransaction returns for the INSERT.
            SqlDatabaseVersionFunctions.WriteMessageToDatabaseVersionLog(
                "ScheduleGradesOther backfill inserted " + lInserted.ToString() + " missing row(s) into " + lScheduleGradesOther,
                gVersionBeingInstalled, gMyConnection.Database);
        }

        // Never set to false here, so a failed insert is not reported through the return value.
        return lWorking;
    }

    /// <summary>
    /// Reworks the shared status end code table so that code '03' can have an ended row and a new
    /// row, and adds a '09' row.
    /// </summary>
    static bool DoUpdate_261008_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // The primary key is removed before the insert below adds a second row with Code '03'
            // alongside the existing one.
            lSqlConcatWithRunningSum = " DROP PRIMARY KEY;";
            lWorking = ExecuteChange("static_marss_status_end_codes", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        if (lWorking)
        {
            lSqlBeginString = "UPDATE ";
            // Gives the existing '03' row an EndYearAsOfFall of 2025.
            lSqlConcatWithRunningSum = " SET EndYearAsOfFall = 2025 WHERE Code = '03'; ";
            lWorking = ExecuteChange("static_marss_status_end_codes", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        if (lWorking)
        {
            lSqlBeginString = "INSERT INTO ";
            // No column list, so each row's six values must match the table's column order; both
            // rows carry 2026 as their second value.
            lSqlConcatWithRunningSum = " VALUES ('03',2026,null,null,'Transferred to an approved nonpublic, homeschool or out of state online learning program','')," +
                " ('09',2026,null,null,'Graduated by meeting objectives of IEP',''); ";
            lWorking = ExecuteChange("static_marss_status_end_codes", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }

        return lWorking;
    }

    /// <summary>
    /// Adds four columns to the shared CrisisEvents table in one ALTER, each placed after the one
    /// before it.
    /// </summary>
    static bool DoUpdate_261009_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // The AFTER clauses chain the columns: IsDisplaced, DisplacedStudentStatus,
            // IsCrisisHomelessIndicator, StartDate, EndDate. Existing rows get NULL, or 0 for the
            // indicator.
            lSqlConcatWithRunningSum = " ADD COLUMN DisplacedStudentStatus varchar(30) DEFAULT NULL AFTER IsDisplaced," +
                "  ADD COLUMN IsCrisisHomelessIndicator tinyint(1) NOT NULL DEFAULT 0 AFTER DisplacedStudentStatus," +
                "  ADD COLUMN StartDate datetime DEFAULT NULL AFTER IsCrisisHomelessIndicator," +
                "  ADD COLUMN EndDate datetime DEFAULT NULL AFTER StartDate;";
            lWorking = ExecuteChange("CrisisEvents", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// From 2025 onward, adds two assignment codes to the year-based table.
    /// </summary>
    static bool DoUpdate_261014_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (gYearToApply >= 2025)
        {
            if (lWorking)
            {
                lSqlBeginString = "INSERT INTO ";
                // Two-value rows without a column list, like the assignment code insert above.
                lSqlConcatWithRunningSum = " VALUES ('150120','Ralsavio Indigenous Culture and History'),('150604','Personal Finance (Social Studies)');";
                lWorking = ExecuteChange("Static_StarAssignmentCodes", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
            }
        }
        return lWorking;
    }

    /// <summary>
    /// Registers four student list category items, IDs 772 to 775 in category 51, that read the
    /// CrisisEvents columns added earlier.
    /// </summary>
    static bool DoUpdate_261015_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "INSERT INTO ";
            // The C# text \\' becomes \' in the SQL, which MySQL reads as a single quote inside
            // the string literal. The stored display expression is therefore, e.g.,
            // Date_Format(crisis.StartDate, '%m/%d/%Y') AS CrisisEvent_StartDate. The last two
            // flags mark the indicator item as yes/no and the two date items as dates.
            lSqlConcatWithRunningSum = " (CategoryItemId, CategoryID, CategoryItemName, TableName, DisplayColumnName, FilterColumnName, OrderByColumn, State, IsYesNoSelect, IsDateField) VALUES " +
                " (772,51,'Crisis Event Displaced Student Status','crisisevents','crisis.DisplacedStudentStatus AS CrisisEvent_Status','crisis.DisplacedStudentStatus','crisis.DisplacedStudentStatus','ZZ',0,0), " +
                " (773,51,'Crisis Event Homeless Indicator','crisisevents','(CASE WHEN crisis.IsCrisisHomelessIndicator=1 THEN \\'Y\\' WHEN crisis.IsCrisisHomelessIndicator=0 THEN \\'N\\' ELSE \\' \\' END) AS CrisisEvent_Homeless','crisis.IsCrisisHomelessIndicator','crisis.IsCrisisHomelessIndicator','ZZ',1,0), " +
                " (774,51,'Crisis Event Start Date','crisisevents','Date_Format(crisis.StartDate, \\'%m/%d/%Y\\') AS CrisisEvent_StartDate','crisis.StartDate','crisis.StartDate','ZZ',0,1), " +
                " (775,51,'Crisis Event End Date','crisisevents','Date_Format(crisis.EndDate, \\'%m/%d/%Y\\') AS CrisisEvent_EndDate','crisis.EndDate','crisis.EndDate','ZZ',0,1); ";
            lWorking = ExecuteChange("static_studentlistcategoryitems", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// From 2026 onward, adds item IDs 772 to 775 to the year-based list and removes 771.
    /// </summary>
    static bool DoUpdate_261015_2()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (gYearToApply >= 2026)
        {
            if (lWorking)
            {
                lSqlBeginString = "INSERT INTO ";
                // Single-value rows, so the table must have exactly one column; these IDs match
                // those inserted into the category item table.
                lSqlConcatWithRunningSum = " VALUES (772),(773),(774),(775);";
                lWorking = ExecuteChange("static_studentlistitems", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
            }
        }

        // Same year condition as above; the delete runs only after the insert succeeded, because
        // both share lWorking.
        if (gYearToApply >= 2026)
        {
            if (lWorking)
            {
                lSqlBeginString = "DELETE FROM ";
                // Removes only ItemID 771.
                lSqlConcatWithRunningSum = " WHERE ItemID IN (771);";
                lWorking = ExecuteChange("static_studentlistitems", (int)DbSpecificTableType.YearBased, lSqlBeginString, lSqlConcatWithRunningSum);
            }
        }
        return lWorking;
    }


    /// <summary>
    /// Adds three indexes to the shared login events table in one ALTER.
    /// </summary>
    static bool DoUpdate_261016_1()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // The composite indexes serve searches that filter on IPAddress or UserName and then
            // on a DateTime range, since MySQL uses the leftmost columns of an index first. MySQL
            // rejects an ADD INDEX whose name already exists on the table.
            lSqlConcatWithRunningSum = " ADD INDEX idx_DateTime (`DateTime`), " +
                "ADD INDEX idx_IPAddress_DateTime (`IPAddress`, `DateTime`), " +
                "ADD INDEX idx_UserName_DateTime (`UserName`, `DateTime`);";
            lWorking = ExecuteChange("Login_Events", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }


    /// <summary>
    /// Adds one composite index to the shared special attendance table.
    /// </summary>
    static bool DoUpdate_261016_2()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // Column order makes the index usable for filters on YearXXYY alone, YearXXYY with
            // DbBuildingNumber, or all three columns.
            lSqlConcatWithRunningSum = " ADD INDEX idx_YearXXYY_DbBuildingNumber_GradeGroup (`YearXXYY`, `DbBuildingNumber`, `GradeGroup`);";
            lWorking = ExecuteChange("SysInfo_SpecialAtt", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }

    /// <summary>
    /// Adds an index on message_ID to two shared message queue tables.
    /// </summary>
    static bool DoUpdate_261016_3()
    {
        bool lWorking = true;
        String lSqlBeginString = "";
        String lSqlConcatWithRunningSum = "";

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // The same index name is used on both tables; names only need to be unique within one
            // table.
            lSqlConcatWithRunningSum = " ADD INDEX idx_message_ID (`message_ID`);";
            lWorking = ExecuteChange("message_center_queue_v2", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }

        if (lWorking)
        {
            lSqlBeginString = "ALTER TABLE ";
            // Runs only when the first index was added, so a failure on the first table leaves
            // this one unchanged.
            lSqlConcatWithRunningSum = " ADD INDEX idx_message_ID (`message_ID`);";
            lWorking = ExecuteChange("community_message_center_queue", (int)DbSpecificTableType.SharedGlobal, lSqlBeginString, lSqlConcatWithRunningSum);
        }
        return lWorking;
    }
}
