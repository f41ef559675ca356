/*
 * Builds next year's database objects for one move-up run, using MySQL SQL strings run through
 * TelmeLio.DataAccess.RunNonQueryTransaction. Table and view names come from SqlTableDefinitions,
 * either year-only or year-plus-building-number. The names of created objects are prefixed with
 * the page's pOutputSchemaPlusDot value. The Create_*_View methods define balance and attendance
 * views, and some of these read other views, so those inner views must be created first. The Copy*
 * methods create the per-building tables, and Adjust1920BuildingTablesWithDifferentSchemaThan1819
 * then alters the competency tables those calls made, so it has to run after them.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIXSharedCode.Utility;

public partial class moveup_selfserve : System.Web.UI.Page
{
    /// <summary>
    /// Creates a per-family fee view as two stacked result sets. The first sums student fee
    /// transactions by family, going through the StuContactRef link rows whose RecordType is 8. The
    /// second sums the family-level contact fee transactions. Because UNION ALL keeps both halves,
    /// a family can appear twice, once from each source. Create_FamilyFeeBalance_View reads this
    /// view and adds those rows together.
    /// </summary>
    protected void Create_ContactFeeBalanceStudents_View()
    {
        // This literal is used as a table name in the JOIN and as the column prefix, not as a
        // field name, and it does not go through GetANextYearTablename like the other tables.
        string studentsRefNumField = "StuContactRef";
        string studentFeeTransactionsTablename = SqlTableDefinitions.GetANextYearTablename("StudentFeeTransactions");
        string studentsTablename = SqlTableDefinitions.GetANextYearTablename("Students");
        string contactFeeTransactionsTablename = SqlTableDefinitions.GetANextYearTablename("ContactFeeTransactions");
        string viewName = SqlTableDefinitions.GetANextYearTablename("ContactFeeBalanceStudents_View");

        // Only the view name gets the schema prefix, so the table names inside the SELECT resolve
        // against the connection's default database. The Students join selects no columns, so it
        // only drops transactions whose StuRefNum has no Students row. Dividing by 100 turns
        // stored hundredths into whole units, e.g. amounts 1500 and -250 sum to 1250 and give
        // 12.5. Only rows with IsBeenDeleted = 0 are counted.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT " +
            studentsRefNumField + ".FamRefNum AS FamRefNum " +
            ",(SUM(" + studentFeeTransactionsTablename + ".Amount) / 100) AS Balance " +
            "FROM " +
            studentFeeTransactionsTablename + " " +
            "JOIN " + studentsTablename + " ON " + studentsTablename + ".StuRefNum = " + studentFeeTransactionsTablename + ".StuRefNum " +
            "JOIN " + studentsRefNumField + " ON " + studentFeeTransactionsTablename + ".StuRefNum = " + studentsRefNumField + ".StuRefNum " +
            "WHERE " + studentsRefNumField + ".RecordType = 8 " +
            "AND " + studentFeeTransactionsTablename + ".IsBeenDeleted = 0 " +
            "GROUP BY " + studentsRefNumField + ".FamRefNum " +
            "UNION ALL SELECT " +
            contactFeeTransactionsTablename + ".FamRefNum AS FamRefNum " +
            ",(SUM(" + contactFeeTransactionsTablename + ".Amount) / 100) AS Balance " +
            "FROM " +
            contactFeeTransactionsTablename + " " +
            "WHERE " + contactFeeTransactionsTablename + ".IsBeenDeleted = 0 " +
            "GROUP BY " + contactFeeTransactionsTablename + ".FamRefNum"
            );
    }

    /// <summary>
    /// Collapses the two possible rows per family in ContactFeeBalanceStudents_View into one total.
    /// MySQL checks the objects a view references when it is created, so the inner view must
    /// already exist before this runs.
    /// </summary>
    protected void Create_FamilyFeeBalance_View()
    {
        string viewName = SqlTableDefinitions.GetANextYearTablename("FamilyFeeBalance_View");
        string contactFeeBalanceStudnetsViewName = SqlTableDefinitions.GetANextYearTablename("ContactFeeBalanceStudents_View");

        // Worked example: a family with a student-side row of 12.50 and a contact-side row of
        // -5.00 gets a single Balance of 7.50. No further division by 100 happens here, because
        // the inner view has already scaled the amounts.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT " +
            contactFeeBalanceStudnetsViewName + ".FamRefNum AS FamRefNum " +
            ",SUM(" + contactFeeBalanceStudnetsViewName + ".Balance) AS Balance " +
            "FROM " +
            contactFeeBalanceStudnetsViewName + " " +
            "GROUP BY " + contactFeeBalanceStudnetsViewName + ".FamRefNum;"
            );
    }

    /// <summary>
    /// Per-family balance from contact fee transactions alone, leaving out student transactions.
    /// Deleted rows are excluded, and the sum is scaled from hundredths, so 2575 becomes 25.75.
    /// </summary>
    protected void Create_ContactFeeBalance_View()
    {
        string contactFeeTransactionsName = SqlTableDefinitions.GetANextYearTablename("ContactFeeTransactions");
        string viewName = SqlTableDefinitions.GetANextYearTablename("ContactFeeBalance_View");

        // Because the view aggregates with GROUP BY, MySQL cannot merge it into outer queries, and
        // ALGORITHM=UNDEFINED leaves it to evaluate through a temporary table.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT " +
            contactFeeTransactionsName + ".FamRefNum AS FamRefNum, (SUM(" + contactFeeTransactionsName + ".Amount) / 100) AS Balance " +
            "FROM " + contactFeeTransactionsName + " " +
            "WHERE (" + contactFeeTransactionsName + ".IsBeenDeleted = 0) GROUP BY " + contactFeeTransactionsName + ".FamRefNum"
            );
    }

    /// <summary>
    /// Same shape as Create_ContactFeeBalance_View but over the lunch transaction table. It gives
    /// one row per FamRefNum that has at least one row with IsBeenDeleted = 0.
    /// </summary>
    protected void Create_ContactLunchBalance_View()
    {
        string contactLunchTransactionsName = SqlTableDefinitions.GetANextYearTablename("ContactLunchTransactions");
        string viewName = SqlTableDefinitions.GetANextYearTablename("ContactLunchBalance_View");

        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT " +
            contactLunchTransactionsName + ".FamRefNum AS FamRefNum, (SUM(" + contactLunchTransactionsName + ".Amount) / 100) AS Balance " +
            "FROM " + contactLunchTransactionsName + " " +
            "WHERE (" + contactLunchTransactionsName + ".IsBeenDeleted = 0) GROUP BY " + contactLunchTransactionsName + ".FamRefNum"
            );
    }

    /// <summary>
    /// Per-student fee balance, keyed by StuRefNum rather than FamRefNum. Each student with
    /// undeleted transactions gets one row, with the summed Amount divided by 100.
    /// </summary>
    protected void Create_StudentFeeBalance_View()
    {
        string studentFeeTransactionsName = SqlTableDefinitions.GetANextYearTablename("StudentFeeTransactions");
        string viewName = SqlTableDefinitions.GetANextYearTablename("StudentFeeBalance_View");

        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT " +
            studentFeeTransactionsName + ".StuRefNum AS StuRefNum, (SUM(" + studentFeeTransactionsName + ".Amount) / 100) AS Balance " +
            "FROM " + studentFeeTransactionsName + " " +
            "WHERE (" + studentFeeTransactionsName + ".IsBeenDeleted = 0) GROUP BY " + studentFeeTransactionsName + ".StuRefNum"
            );
    }

    /// <summary>
    /// Lunch counterpart of Create_StudentFeeBalance_View: one row per StuRefNum over the undeleted
    /// lunch transactions, scaled from hundredths.
    /// </summary>
    protected void Create_StudentLunchBalance_View()
    {
        string studentLunchTransactionsName = SqlTableDefinitions.GetANextYearTablename("StudentLunchTransactions");
        string viewName = SqlTableDefinitions.GetANextYearTablename("StudentLunchBalance_View");

        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT " +
            studentLunchTransactionsName + ".StuRefNum AS StuRefNum, (SUM(" + studentLunchTransactionsName + ".Amount) / 100) AS Balance " +
            "FROM " + studentLunchTransactionsName + " " +
            "WHERE (" + studentLunchTransactionsName + ".IsBeenDeleted = 0) GROUP BY " + studentLunchTransactionsName + ".StuRefNum"
            );
    }

    /// <summary>
    /// Lunch version of Create_ContactFeeBalanceStudents_View. It filters the StuContactRef link
    /// rows on RecordType = 7 instead of 8, so fee and lunch balances can route a student to
    /// different families. UNION ALL again allows two rows per family, which
    /// Create_FamilyLunchBalance_View sums.
    /// </summary>
    protected void Create_ContactLunchBalanceStudents_View()
    {
        string studentsRefNumField = "StuContactRef";
        string studentLunchTransactionsTablename = SqlTableDefinitions.GetANextYearTablename("StudentLunchTransactions");
        string studentsTablename = SqlTableDefinitions.GetANextYearTablename("Students");
        string contactLunchTransactionTablename = SqlTableDefinitions.GetANextYearTablename("ContactLunchTransactions");
        string viewName = SqlTableDefinitions.GetANextYearTablename("ContactLunchBalanceStudents_View");

        // SQL SECURITY INVOKER checks the privileges of whoever queries the view, not those of the
        // creating user, against the unprefixed tables named here.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT " +
            studentsRefNumField + ".FamRefNum AS FamRefNum " +
            ",(SUM(" + studentLunchTransactionsTablename + ".Amount) / 100) AS Balance " +
            "FROM " +
            studentLunchTransactionsTablename + " " +
            "JOIN " + studentsTablename + " ON " + studentsTablename + ".StuRefNum = " + studentLunchTransactionsTablename + ".StuRefNum " +
            "JOIN " + studentsRefNumField + " ON " + studentLunchTransactionsTablename + ".StuRefNum = " + studentsRefNumField + ".StuRefNum " +
            "WHERE " + studentsRefNumField + ".RecordType = 7 " +
            "AND " + studentLunchTransactionsTablename + ".IsBeenDeleted = 0 " +
            "GROUP BY FamRefNum " +
            "UNION ALL SELECT " +
            contactLunchTransactionTablename + ".FamRefNum AS FamRefNum " +
            ",(SUM(" + contactLunchTransactionTablename + ".Amount) / 100) AS Balance " +
            "FROM " +
            contactLunchTransactionTablename + " " +
            "WHERE " + contactLunchTransactionTablename + ".IsBeenDeleted = 0 " +
            "GROUP BY FamRefNum"
            );
    }

    /// <summary>
    /// Sums the one or two rows per family from ContactLunchBalanceStudents_View into a single
    /// Balance. That view must exist first, e.g. 3.00 from students plus 1.25 from contact lunch
    /// gives 4.25.
    /// </summary>
    protected void Create_FamilyLunchBalance_View()
    {
        string viewName = SqlTableDefinitions.GetANextYearTablename("FamilyLunchBalance_View");
        string contactLunchBalanceStudentsViewName = SqlTableDefinitions.GetANextYearTablename("ContactLunchBalanceStudents_View");

        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT " +
            contactLunchBalanceStudentsViewName + ".FamRefNum AS FamRefNum, SUM(" + contactLunchBalanceStudentsViewName + ".Balance) AS Balance " +
            "FROM " + contactLunchBalanceStudentsViewName + " " +
            "GROUP BY " + contactLunchBalanceStudentsViewName + ".FamRefNum"
            );
    }

    /// <summary>
    /// Builds every student/day pair as the base for Attendance_View. It leaves out students whose
    /// Grade is 98, days whose AttCode is 3, and days with no DayDate.
    /// </summary>
    protected void Create_Students_DayNumbers_View()
    {
        string viewName = SqlTableDefinitions.GetANextYearTablename("students_daynumbers_view");
        string studentsTablename = SqlTableDefinitions.GetANextYearTablename("Students");
        string daynamesTablename = SqlTableDefinitions.GetANextYearTablename("DayNames");

        // The JOIN has no ON clause, so it is a cross product filtered only by the WHERE. For
        // example, 300 qualifying students and 175 qualifying days give 52,500 rows. The view size
        // grows with the product of both counts.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT `s`.`StuRefNum` AS `sturefnum`, " +
            "`d`.`DayNumber` AS `daynumber`  " +
            "FROM (`" + studentsTablename + "` `s` JOIN `" + daynamesTablename + "` `d`) " +
            "WHERE (`s`.`Grade` <> 98) AND (`d`.`AttCode` <> 3) AND (`d`.`DayDate` IS NOT NULL);"
            );
    }

    /// <summary>
    /// Produces one attendance row for every student/day pair from students_daynumbers_view,
    /// whether or not an Attendance record exists. That view must be created before this one.
    /// </summary>
    protected void Create_Attendance_View()
    {
        string viewName = SqlTableDefinitions.GetANextYearTablename("Attendance_View");
        string studentsDayNumbersViewName = SqlTableDefinitions.GetANextYearTablename("students_daynumbers_view");
        string attendanceTablename = SqlTableDefinitions.GetANextYearTablename("Attendance");

        // The LEFT JOIN keeps pairs with no Attendance row. For those pairs, AmCode and PmCode
        // read 0, UpdateUsername reads the fixed literal, UpdateDate reads the zero datetime, and
        // AddCode, DropCode and Descriptor stay NULL. Rows come out ordered by student, then by
        // day number.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            "CREATE OR REPLACE ALGORITHM=UNDEFINED DEFINER=CURRENT_USER " +
            "SQL SECURITY INVOKER " +
            "VIEW " + this.pOutputSchemaPlusDot + viewName + " AS " +
            "SELECT `x`.`daynumber` AS `DayNumber`, " +
            " `x`.`sturefnum` AS `StuRefNum`, " +
            " ifnull(`a`.`AmCode`,0) AS `AmCode`, " +
            " ifnull(`a`.`PmCode`,0) AS `PmCode`, " +
            " `a`.`AddCode` AS `AddCode`, " +
            " `a`.`DropCode` AS `DropCode`, " +
            " `a`.`Descriptor` AS `Descriptor`, " +
            " ifnull(`a`.`UpdateUsername`, 'JMCADMIN') AS `UpdateUsername`, " +
            " ifnull(`a`.`UpdateDate`, '0000-00-00 00:00:00') AS `UpdateDate`  " +
            " FROM (" + studentsDayNumbersViewName + " x " +
            " LEFT JOIN " + attendanceTablename + " `a` ON ((`x`.`daynumber` = `a`.`DayNumber`) and (`x`.`sturefnum` = `a`.`StuRefNum`))) " +
            " ORDER BY `x`.`sturefnum`,`x`.`daynumber`;"
            );
    }

    /// <summary>
    /// Creates the empty next-year standards and benchmark tables for one building. success is
    /// never changed, so the method returns true whenever it returns at all.
    /// </summary>
    protected bool CopyStandardAndBenchmarkData(int schoolNumber)
    {
        bool success = true;

        NextYearAndBuildingNumTable_CreateBlank("SB_BenchmarkGroups", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_BenchmarkInstances", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_BenchmarkResults", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_BenchmarkResultsCalculated", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_Benchmarks", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_ResultDefs", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_StandardInstances", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_StandardResults", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_StandardResultsCalculated", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_Standards", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("SB_SubjectAreas", schoolNumber);

        return success;
    }

    /// <summary>
    /// Creates the next-year gradebook tables for one building, mostly blank. Two tables go through
    /// the create-and-copy helper instead. yearAsOfFall only decides whether the competency
    /// assessment results table is made. As in the other Copy methods, the returned flag stays
    /// true.
    /// </summary>
    protected bool CopyGradeBookData(int yearAsOfFall, int schoolNumber)
    {
        bool success = true;

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_Assignments", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_Categories", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_Courses", schoolNumber);

        // Grade cutoffs are copied, and then every row with a TeacherNumber other than 0 is
        // deleted, leaving only the rows stored with TeacherNumber 0. The DELETE must follow the
        // copy, or it would act on a table that does not exist or is still empty.
        NextYearAndBuildingNumTable_CreateAndCopy("Gradebook_GradeCutoffs", schoolNumber);
        string gradeCutoffsSyntaxStart = "DELETE FROM ";
        string gradeCutoffsSyntaxEnd = " WHERE TeacherNumber != 0 ";
        // The built statement is "DELETE FROM " + schema prefix + building table name + " WHERE
        // TeacherNumber != 0 " + ";".
        ApplySyntaxToNextYearBuildingTable("Gradebook_GradeCutoffs", schoolNumber, gradeCutoffsSyntaxStart, gradeCutoffsSyntaxEnd);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_Grades", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_LessonPlans", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_MissingScores_Publish", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_Scores", schoolNumber);

        NextYearAndBuildingNumTable_CreateAndCopy("Gradebook_TeacherComments", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_SeatingCharts", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_SeatingChartsV2", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_GradeCalculation", schoolNumber);

        //progress reports
        NextYearAndBuildingNumTable_CreateBlank("Gradebook_ProgressReports", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Gradebook_ProgressReports_Office", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Gradebook_ProgressReports_Publish", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Gradebook_ProgressReports_Temp", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Gradebook_ProgressReport_AdditionalComments", schoolNumber);//comment periods
        NextYearAndBuildingNumTable_CreateBlank("Gradebook_ProgressReport_Comments", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Gradebook_ProgressReport_CourseStudents", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_SB_BenchmarkCalculation", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_SB_BenchmarkResults", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Gradebook_SB_StandardResults", schoolNumber);

        //competency
        NextYearAndBuildingNumTable_CreateBlank("gradebook_competency_assessments", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("gradebook_competency_benchmarkgroups", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("gradebook_competency_benchmarks", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("gradebook_competency_resultdefs", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("gradebook_competency_standards", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("gradebook_competency_subjectareas", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("gradebook_competency_benchmarkresults", schoolNumber);

        // The threshold is inclusive: a fall year of 2019 creates the table, and 2018 does not.
        if (yearAsOfFall >= 2019)
        {
            NextYearAndBuildingNumTable_CreateBlank("gradebook_competency_assessmentresults", schoolNumber);
        }

        return success;
    }

    /// <summary>
    /// Runs one statement against a year-only table by placing the schema-prefixed name between the
    /// two fragments and adding a semicolon. syntaxStart must end with a space and syntaxEnd must
    /// start with one, or the name runs into the keywords.
    /// </summary>
    protected void ApplySyntaxToNextYearTable(string baseTableName, string syntaxStart, string syntaxEnd)
    {
        string tableName = SqlTableDefinitions.GetANextYearTablename(baseTableName);
        TelmeLio.DataAccess.RunNonQueryTransaction(syntaxStart + this.pOutputSchemaPlusDot + tableName + syntaxEnd + ";");
    }
    /// <summary>
    /// Building-number version of ApplySyntaxToNextYearTable: the name comes from
    /// GetNextYearAndBuildingNumTablename. Each call is its own transaction, so a failing statement
    /// does not undo the ones run before it.
    /// </summary>
    protected void ApplySyntaxToNextYearBuildingTable(string baseTableName, int schoolNumber, string syntaxStart, string syntaxEnd)
    {
        string convertedTableName = SqlTableDefinitions.GetNextYearAndBuildingNumTablename(baseTableName, schoolNumber);
        TelmeLio.DataAccess.RunNonQueryTransaction(syntaxStart + this.pOutputSchemaPlusDot + convertedTableName + syntaxEnd + ";");
    }

    /// <summary>
    /// Moves the building's competency tables to the newer column layout. It adds GradeTermCode and
    /// other columns, creates the assessment results table, and then redefines primary keys. The
    /// order matters: each table's column additions come before any key that names the new columns.
    /// Several tables get their key replaced more than once, so only the last ALTER for a table
    /// sets its final key.
    /// </summary>
    protected void Adjust1920BuildingTablesWithDifferentSchemaThan1819(int schoolNumber)
    {
        string syntaxStart = "";
        string syntaxEnd = "";

        syntaxStart = "ALTER TABLE ";
        // The AFTER clauses position each new column relative to one added just before it in the
        // same statement. MySQL applies them left to right, so the list order has to stay as
        // written.
        syntaxEnd = " ADD COLUMN `Value` FLOAT(6,3) AFTER `ResultColor`, " +
            " ADD COLUMN `IsProficiencyTarget` TINYINT(1) NOT NULL DEFAULT 0 AFTER `Value`, " +
            " ADD COLUMN `SB_ID` VARCHAR(5) AFTER `IsProficiencyTarget`, " +
            " ADD COLUMN `GradeTermCode` SMALLINT(6) UNSIGNED NOT NULL AFTER `SectionID`;";
        // Like every call in this method, the statement goes to the table name for this
        // schoolNumber, so a run for one building leaves the other buildings' tables unchanged.
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_resultdefs", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " ADD COLUMN `CategoryID` INTEGER(11) UNSIGNED AFTER `AssessmentCount`, " +
            "ADD COLUMN `AssignmentID` INTEGER(11) UNSIGNED AFTER `CategoryID`, " +
            "ADD COLUMN `AssessmentCalculationType` SMALLINT(6) UNSIGNED DEFAULT 0 AFTER `AssignmentID`, " +
            "ADD COLUMN `CalculateOption` SMALLINT(6) UNSIGNED DEFAULT 1 AFTER `AssessmentCalculationType`, " +
            " ADD COLUMN `HighScoresToUse` SMALLINT(6) UNSIGNED DEFAULT 0 AFTER `CalculateOption`, " +
            " ADD COLUMN `RecentScores` SMALLINT(6) UNSIGNED DEFAULT 0 AFTER `HighScoresToUse`, " +
            " ADD COLUMN `DecayingAverage` float(10,2) UNSIGNED DEFAULT 0.00 AFTER `RecentScores`, " +
            " ADD COLUMN `ProficiencyTargetNumber` SMALLINT(6) UNSIGNED DEFAULT 0 AFTER `DecayingAverage`, " +
            " ADD COLUMN `SubjectAreaID_SB` VARCHAR(5) AFTER `ProficiencyTargetNumber`, " +
            " ADD COLUMN `StandardID_SB` VARCHAR(5) AFTER `SubjectAreaID_SB`, " +
            " ADD COLUMN `BenchmarkGroupID_SB` VARCHAR(5) AFTER `StandardID_SB`, " +
            " ADD COLUMN `BenchmarkID_SB` VARCHAR(5) AFTER `BenchmarkGroupID_SB`, " +
            " ADD COLUMN `EndOfTermDate` DATETIME AFTER `BenchmarkID_SB`, " +
            " ADD COLUMN `GradeTermCode` SMALLINT(6) UNSIGNED NOT NULL AFTER `SectionID`;";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarks", schoolNumber, syntaxStart, syntaxEnd);

        // This is a plain CREATE TABLE without IF NOT EXISTS, so MySQL rejects it if a table with
        // that name is already there. The primary key here is replaced by the later ALTER
        // statements for this table.
        syntaxStart = "CREATE TABLE ";
        syntaxEnd = " ( `CourseNumber` smallint(6) unsigned NOT NULL, " +
            " `SectionID` smallint(6) unsigned NOT NULL, " +
            " `GradeTermCode` SMALLINT(6) UNSIGNED NOT NULL, " +
            " `SubjectAreaID` varchar(5) NOT NULL, " +
            " `StandardID` varchar(5) CHARACTER SET latin1 COLLATE latin1_general_cs NOT NULL, " +
            " `BenchmarkGroupID` varchar(5) NOT NULL, " +
            " `BenchmarkID` varchar(5) CHARACTER SET latin1 COLLATE latin1_general_cs NOT NULL, " +
            " `StuRefNum` bigint(20) NOT NULL, " +
            " `CalculatedResultID` varchar(5) DEFAULT NULL, " +
            " `IsLockedResult` tinyint(1) DEFAULT '0', " +
            " PRIMARY KEY (`SubjectAreaID`,`StandardID`,`BenchmarkGroupID`,`BenchmarkID`,`StuRefNum`,`SectionID`,`CourseNumber`) USING BTREE " +
            ") " +
            "ENGINE = InnoDB DEFAULT CHARSET = latin1;";
        // The table name is built the same way as the gradebook_competency_assessmentresults table
        // that CopyGradeBookData can create when yearAsOfFall is 2019 or later.
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_assessmentresults", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " ADD COLUMN `GradeTermCode` SMALLINT(6) UNSIGNED NOT NULL AFTER `SectionID`;";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_subjectareas", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " ADD COLUMN `GradeTermCode` SMALLINT(6) UNSIGNED NOT NULL AFTER `SectionID`;";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarkgroups", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " ADD COLUMN `CategoryID` INTEGER(11) UNSIGNED AFTER `Name`, " +
            "ADD COLUMN `AssignmentID` INTEGER(11) UNSIGNED AFTER `CategoryID`, " +
            "ADD COLUMN `GradeTermCode` SMALLINT(6) UNSIGNED NOT NULL AFTER `SectionID`;";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_standards", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " ADD COLUMN `GradeTermCode` SMALLINT(6) UNSIGNED NOT NULL AFTER `SectionID`;";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarkresults", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " ADD COLUMN `CategoryID` INTEGER(11) UNSIGNED AFTER `AssessmentDate`, " +
            "ADD COLUMN `AssignmentID` INTEGER(11) UNSIGNED AFTER `CategoryID`, " +
            "ADD COLUMN `GradeTermCode` SMALLINT(6) UNSIGNED NOT NULL AFTER `SectionID`;";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_assessments", schoolNumber, syntaxStart, syntaxEnd);

        // Each DROP PRIMARY KEY needs the table to have a primary key already. These keys all
        // include GradeTermCode, which is why the ADD COLUMN statements above must run first.
        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_subjectareas", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`SectionID`, `CourseNumber`, `GradeTermCode`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarkgroups", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`ID`, `CourseNumber`, `SectionID`, `GradeTermCode`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_standards", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`ID`, `CourseNumber`, `SectionID`, `GradeTermCode`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarks", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `BenchmarkID`, `AssessmentID`, `StuRefNum`, `SectionID`, `CourseNumber`, `GradeTermCode`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarkresults", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`AssessmentID`, `CourseNumber`, `SectionID`, `StandardID`, `BenchmarkID`, `GradeTermCode`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_assessments", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `BenchmarkID`, `StuRefNum`, `SectionID`, `CourseNumber`, `GradeTermCode`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_assessmentresults", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `ID`, `GradeTermCode`); ";
        // For resultdefs, this key and the one set further down both contain CourseNumber,
        // SectionID, ID and GradeTermCode, only in a different order. The later one is what
        // remains.
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_resultdefs", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`ID`, `CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `StandardID`, `BenchmarkGroupID`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarks", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`ID`, `CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_standards", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `ID`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_subjectareas", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        // Unlike the other key changes, this one has no USING BTREE. It is the last key set for
        // benchmarkresults, so it is the one that stays.
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY(`CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `BenchmarkID`, `AssessmentID`, `StuRefNum`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarkresults", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `ID`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_standards", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `ID`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarkgroups", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `ID`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_benchmarks", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `ID`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_resultdefs", schoolNumber, syntaxStart, syntaxEnd);

        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `StandardID`, `BenchmarkID`, `AssessmentID`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_assessments", schoolNumber, syntaxStart, syntaxEnd);

        // This is the final statement of the method, and its key is the one that stays for
        // assessmentresults. It uses the same columns as the key given in the CREATE TABLE above
        // plus GradeTermCode, now with CourseNumber, SectionID and GradeTermCode first.
        syntaxStart = "ALTER TABLE ";
        syntaxEnd = " DROP PRIMARY KEY, " +
            "ADD PRIMARY KEY USING BTREE(`CourseNumber`, `SectionID`, `GradeTermCode`, `SubjectAreaID`, `StandardID`, `BenchmarkGroupID`, `BenchmarkID`, `StuRefNum`); ";
        ApplySyntaxToNextYearBuildingTable("gradebook_competency_assessmentresults", schoolNumber, syntaxStart, syntaxEnd);
    }
    protected void Adjust1920YearTablesWithDifferentSchemaThan1819()
    {
    }
    /// <summary>
    /// Creates the empty per-building tables that take incoming grades, benchmark and standard
    /// results, their acceptance records, and discipline referrals. No rows are copied, and the
    /// returned flag is always true.
    /// </summary>
    protected bool CopyIncomingTables(int schoolNumber)
    {
        bool success = true;

        NextYearAndBuildingNumTable_CreateBlank("IncomingGradesAcceptance", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("Incoming_BenchmarkResultsAcceptance", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Incoming_StandardResultsAcceptance", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("IncomingGrades", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Incoming_BenchmarkResults", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Incoming_BenchmarkResultsCalculated", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Incoming_StandardResults", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Incoming_StandardResultsCalculated", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("IncomingDisciplineReferrals", schoolNumber);

        return success;
    }

    /// <summary>
    /// Creates the remaining next-year per-building tables for cash, attendance, scheduling, email
    /// temp, photos, communication, flex scheduling and classroom news. Most start blank. The
    /// settings-style tables named in the CreateAndCopy calls go through the create-and-copy helper
    /// instead. The result is true whenever the method returns.
    /// </summary>
    protected bool CopyRemainingTables_BuildingYearSpecific(int schoolNumber)
    {
        bool success = true;

        NextYearAndBuildingNumTable_CreateBlank("CashAccounts", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("PeriodAttendance", schoolNumber);
        // Form letter configuration for both daily and period attendance goes through the copy
        // helper, while the PeriodAttendance data table above starts blank.
        NextYearAndBuildingNumTable_CreateAndCopy("attendance_formletterconfiguration", schoolNumber);
        NextYearAndBuildingNumTable_CreateAndCopy("periodattendance_formletterconfiguration", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("Prerequisites", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("schedulingaidmatrix", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("schedulingaidworkarea", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("TeacherAttendanceCounts", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("TeacherLunchCounts", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("CourseFees", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("EmailReportCards_Temp", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("EmailReportCardsMidTerm_Temp", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("EmailDisciplineReports_Temp", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("EmailSchedules_Temp", schoolNumber);


        NextYearAndBuildingNumTable_CreateBlank("StudentPhotos", schoolNumber);

        NextYearAndBuildingNumTable_CreateBlank("student_sb_forms", schoolNumber);

        //lite communication duplicate potential building-specific tables
        NextYearAndBuildingNumTable_CreateBlank("Communication", schoolNumber);
        // Incoming and email communication tables start empty for each building, alongside the
        // Communication table.
        NextYearAndBuildingNumTable_CreateBlank("IncomingCommunication", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("EmailCommunicationReports_Temp", schoolNumber);

        //Admin Dashboard ++
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_AdminDashboardSettings", schoolNumber);
        // The admin dashboard settings table is copied, while its attendance notification table
        // starts empty.
        NextYearAndBuildingNumTable_CreateBlank("messagecenter_attend_notification", schoolNumber);
        //end Admin Dashboard ++

        // Begin At Risk Indicators ++
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_AtRiskLevelSettings", schoolNumber);
        // END At Risk Indicators ++

        //flex schedule
        NextYearAndBuildingNumTable_CreateBlank("FlexSchedule", schoolNumber);
        // All five flex schedule tables start empty, so no offerings, rosters or student
        // assignments reach the new year through this method.
        NextYearAndBuildingNumTable_CreateBlank("FlexSchedule_Offerings", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("FlexSchedule_Offerings_Students", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("FlexSchedule_Rosters", schoolNumber);
        NextYearAndBuildingNumTable_CreateBlank("FlexSchedule_Rosters_Students", schoolNumber);

        // Classroom news starts empty. The parent app, grade acceptance and course comment
        // publishing settings after it are all copied.
        NextYearAndBuildingNumTable_CreateBlank("Gradebook_ClassRoomNews", schoolNumber);

        //parent app ++
        NextYearAndBuildingNumTable_CreateAndCopy("SysInfo_ParentMobileApp", schoolNumber);
        //end parent app ++
        NextYearAndBuildingNumTable_CreateAndCopy("Sysinfo_GradeAcceptanceSettings", schoolNumber);

        //Publish Course Comments ++
        //copy publish course comments settings
        NextYearAndBuildingNumTable_CreateAndCopy("Gradebook_Publish_Course_comments", schoolNumber);
        //end Publish Course Comments ++
        return success;
    }
}
