/*
 * Applies one batch of dated schema and reference-data changes to a MySQL database, one static
 * method per version tag written in the comment above it. Each method builds a statement as two
 * fragments, a leading verb and everything after the table name. It passes them with a table name
 * and a number to ExecuteChange. Steps are chained through a local success flag, so a failed step
 * skips the rest of that method and the method returns false. Inside a method the order matters:
 * fixed ids are deleted before the same ids are inserted, a table is dropped before it is
 * recreated, and a column is added before the UPDATE that fills it. Some methods also depend on
 * columns added by earlier methods in this batch.
 */
using System;
using MySql.Data.MySqlClient;

public partial class SqlDatabaseVersionUpdates
{
    // v220915.1
    private static bool DoUpdate_220915_1()
    {
        // Starts true so the first guarded step runs. Each ExecuteChange result is stored back
        // here and the method returns it. The same pattern repeats in every method below.
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        
        if( success )
        {
            SqlStmt1 = "DELETE FROM ";
            // Removes every row whose LanguageCodeMN is in this fixed list. A DELETE that matches
            // no rows changes nothing, so running the step again removes nothing more.
            SqlStmt2 = " WHERE LanguageCodeMN IN (5,28,32,35,42,62,70,74,95,107,126,148,188,249,257,266,269,273,297,310,317,355);";
            // The two fragments read as one statement once the table name sits between them:
            // DELETE FROM static_languages_mn WHERE ….
            success = ExecuteChange("static_languages_mn", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v220921.1
    private static bool DoUpdate_220921_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";


        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Adds three columns in one ALTER. Existing rows get NULL ResidencyStatus, FTE 100 and
            // partTimeInstructionalMinutes 0 from the defaults. DoUpdate_221005_2 later makes
            // partTimeInstructionalMinutes nullable with a NULL default.
            SqlStmt2 = " ADD COLUMN `ResidencyStatus` VARCHAR(25) NULL AFTER `OverrideMembershipFFM`,  ADD COLUMN `FTE` SMALLINT(6) NOT NULL DEFAULT '100' AFTER `ResidencyStatus`,  ADD COLUMN `partTimeInstructionalMinutes` SMALLINT(6) NOT NULL DEFAULT '0' AFTER `FTE`; ";
            success = ExecuteChange("EnrollmentHistory_WI", 2, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v220921.2
    private static bool DoUpdate_220921_2()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";


        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // The column is nullable with a NULL default, so existing rows are left with no
            // refresh date until something writes one.
            SqlStmt2 = " ADD COLUMN `CalcRefreshDate` DATETIME NULL DEFAULT NULL AFTER `CreationDate`; ";
            success = ExecuteChange("EnrollmentHistory_WI", 2, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v220921.3
    private static bool DoUpdate_220921_3()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";


        if (success)
        {
            SqlStmt1 = "DROP TABLE IF EXISTS ";
            // Nothing follows the table name in a DROP, so the second fragment is only the
            // terminator.
            SqlStmt2 = @";";
            success = ExecuteChange("SIF_validations", 1, SqlStmt1, SqlStmt2);
        }
        
        // The drop runs first, so IF NOT EXISTS always finds the table gone and creates it empty.
        // Any rows the table held before this update are lost.
        if( success )
        {
            SqlStmt1 = "CREATE TABLE IF NOT EXISTS ";
            // The new table has four NOT NULL columns and no primary key or index, so duplicate
            // rows are not rejected.
            SqlStmt2 = @" ( `YearAsofFall` SMALLINT(6) NOT NULL,  `Type` varchar(255) NOT NULL,  `NaturalKey` varchar(255) NOT NULL,  `Comment` VARCHAR(255) NOT NULL);";
            success = ExecuteChange("SIF_validations", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v220921.5
    private static bool DoUpdate_220921_5()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if( success )
        {
            SqlStmt1 = "ALTER TABLE ";
            // The parenthesized ADD COLUMN list adds both columns in one statement. With no AFTER
            // clause they go at the end of the table, and existing rows get NULL in each.
            SqlStmt2 = " ADD COLUMN (ConcerningScoreColor varchar(20), ConcerningScorePercent smallint(3)); ";
            success = ExecuteChange("Gradebook_TeacherPreferences", 2, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v220926.1
    private static bool DoUpdate_220926_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";
        
        if (success)
        {
            SqlStmt1 = "DROP TABLE IF EXISTS ";
            SqlStmt2 = @";";
            // Same drop-then-create sequence as DoUpdate_220921_3, so this table is rebuilt empty
            // on each run.
            success = ExecuteChange("student_titleI_services", 1, SqlStmt1, SqlStmt2);
        }

        if( success )
        {
            SqlStmt1 = "CREATE TABLE IF NOT EXISTS ";
            // AutoSequenceID is an AUTO_INCREMENT primary key, so inserts that omit it get the
            // next number. ParentAutoSequenceID is required, while the student, code and year
            // columns may be NULL.
            SqlStmt2 = @" ( `AutoSequenceID` INT NOT NULL AUTO_INCREMENT,  `ParentAutoSequenceID` INT NOT NULL,  `StuRefNum` BIGINT(20) NULL,  `ServiceCode` VARCHAR(20) NULL,  `YearAsOfFall` SMALLINT(6) NULL,  PRIMARY KEY(`AutoSequenceID`)); ";
            success = ExecuteChange("student_titleI_services", 1, SqlStmt1, SqlStmt2);

        }

        return success;
    }

    // v220927.1
    private static bool DoUpdate_220927_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "DROP TABLE IF EXISTS ";
            SqlStmt2 = @";";
            // The table name comes from a constant on SqlTableDefinitions_Thread_Safe rather than
            // a literal, and the drop and the create both use that same constant.
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_BetaTestParticipation, 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "CREATE TABLE IF NOT EXISTS ";
            // Because createDate has ON UPDATE CURRENT_TIMESTAMP, it changes whenever the row is
            // updated, not only when it is inserted. isTestEnabled defaults to 1.
            SqlStmt2 = @" ( `test_issue_key` int(11) NOT NULL, `isTestEnabled` tinyint(1) NOT NULL DEFAULT '1', `createDate` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP, PRIMARY KEY(`test_issue_key`) ) ENGINE = InnoDB DEFAULT CHARSET = utf8; ";
            success = ExecuteChange(SqlTableDefinitions_Thread_Safe.Table_BetaTestParticipation, 1, SqlStmt1, SqlStmt2);

        }

        return success;
    }

    // v220928.1
    private static bool DoUpdate_220928_1()
    {
        bool success = true;

        // A result of 0 is treated as no year found, and 2021 is used instead, so GetNuggetSpecs
        // always receives a nonzero year.
        Int16 latestYear = SqlDatabaseVersionFunctions.GetLatestYearInDatabase(gMyConnection);
        if (latestYear == 0)
            latestYear = 2021;

        Int16 lic_GradesCount = 0;
        // The count of grades comes back through the out parameter and is not used further here.
        // Only the first element of the returned array is read.
        Lic_Specs_thread_safe.SchoolSpecsData[] lgs = Lic_Specs_thread_safe.GetNuggetSpecs(latestYear, out lic_GradesCount, gMyConnection);

        // The migration runs only when the first spec's lic_State equals NE exactly. For any other
        // state the method does nothing and returns true.
        if (lgs[0].lic_State == "NE")
        {
            MigrateProgramHistoryTitleIServices_WI(gMyConnection);
        }

        // Nothing in this method sets success to false, so it returns true whether or not the
        // migration ran.
        return success;
    }

    // v220929.1
    private static bool DoUpdate_220929_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";
        
        if( success )
        {
            SqlStmt1 = "DELETE FROM ";
            // Clears the two old category item ids. The insert below adds different ids, 2680 and
            // 2681.
            SqlStmt2 = " WHERE CategoryItemID IN (2620,2621); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }

        if( success )
        {
            SqlStmt1 = "INSERT INTO ";

            // The VALUES rows have no column list, so each row's ten values must follow the
            // table's column order. The text fields hold ready-made SQL pieces: a select
            // expression with its alias, then the bare column used twice.
            SqlStmt2 =  @" VALUES " +
                        @"  (2680,45,'T1 Service Cd','tI_services_ne', 's_tI_s.ServiceCode AS T1_ServiceCd', 's_tI_s.ServiceCode', 's_tI_s.ServiceCode', 'NE', 0, 0), " +
                        @"  (2681,45,'T1 Service Txt','tI_services_ne', 'pht1s.ServiceDescription AS T1_ServiceTxt', 'pht1s.ServiceDescription', 'pht1s.ServiceDescription', 'NE', 0, 0); ";

            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }
        return success;
    }

    // v220929.2
    private static bool DoUpdate_220929_2()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if( success )
        {
            SqlStmt1 = "DELETE FROM ";
            // Pairs with DoUpdate_220929_1: the same ids are removed from static_studentlistitems,
            // and the new category item ids are added as one-value rows.
            SqlStmt2 = @" WHERE ItemId IN (2620,2621);";
            success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "INSERT INTO ";
            SqlStmt2 = @" VALUES (2680),(2681);";

            success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
        }


        return success;
    }

    // v220929.3
    private static bool DoUpdate_220929_3()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if( success )
        {
            SqlStmt1 = "UPDATE ";
            // Only the five listed program codes get StartYearAsOfFall 2022. Every other row in
            // the table is left unchanged.
            SqlStmt2 = " SET StartYearAsOfFall = 2022 WHERE ProgramCode IN ('WLWLP','WLPBS','WLGBS','WLPMS','WLGMS'); ";
            success = ExecuteChange("static_programs_ralvobex_mn", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v220930.1
    private static bool DoUpdate_220930_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if( success )
        {
            SqlStmt1 = "DELETE FROM ";
            // Clears most of the ids inserted at the end of this method, so those rows can be
            // added again without duplicate keys. Id 2399 is not in this list.
            SqlStmt2 = " WHERE CategoryItemID IN (2380,2381,2382,2383,2384,2385,2386,2390); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }

        if( success )
        {
            SqlStmt1 = "UPDATE ";

            // The UPDATE has no WHERE, so it visits every row. The ELSE branch writes each row's
            // own name back, so only the listed ids change. For example, 2300 becomes 'SSEPA SpEd
            // Status (IDEA Eligible)', while an id such as 2500 keeps its current name.
            SqlStmt2 =  @" SET CategoryItemName = " +
                        @" (CASE " +
                        @"  WHEN CategoryItemID = 2300 THEN 'SSEPA SpEd Status (IDEA Eligible)' " +
                        @"  WHEN CategoryItemID = 2301 THEN 'SSEPA Begin Date' " +
                        @"  WHEN CategoryItemID = 2302 THEN 'SSEPA End Date' " +
                        @"  WHEN CategoryItemID = 2303 THEN 'SSEPA IEP Status' " +
                        @"  WHEN CategoryItemID = 2304 THEN 'SSEPA IEP Begin Date' " +
                        @"  WHEN CategoryItemID = 2305 THEN 'SSEPA IEP End Date' " +
                        @"  WHEN CategoryItemID = 2306 THEN 'SSEPA Parent Placed Private' " +
                        @"  WHEN CategoryItemID = 2307 THEN 'SSEPA FAPE Responsible School Cd' " +
                        @"  WHEN CategoryItemID = 2308 THEN 'SSEPA FAPE Responsible School Txt' " +
                        @"  WHEN CategoryItemID = 2310 THEN 'SSEPA Setting Cd' " +
                        @"  WHEN CategoryItemID = 2311 THEN 'SSEPA Setting Txt' " +
                        @"  WHEN CategoryItemID = 2320 THEN 'SSEPA Prim Dis Cd' " +
                        @"  WHEN CategoryItemID = 2321 THEN 'SSEPA Prim Dis Txt' " +
                        @"  WHEN CategoryItemID = 2330 THEN 'SSEPA Sec Dis1 Cd' " +
                        @"  WHEN CategoryItemID = 2331 THEN 'SSEPA Sec Dis1 Txt' " +
                        @"  WHEN CategoryItemID = 2340 THEN 'SSEPA Sec Dis2 Cd' " +
                        @"  WHEN CategoryItemID = 2341 THEN 'SSEPA Sec Dis2 Txt' " +
                        @"  WHEN CategoryItemID = 2350 THEN 'SSEPA Sec Dis3 Cd' " +
                        @"  WHEN CategoryItemID = 2351 THEN 'SSEPA Sec Dis3 Txt' " +
                        @"  WHEN CategoryItemID = 2360 THEN 'SSEPA Sec Dis4 Cd' " +
                        @"  WHEN CategoryItemID = 2361 THEN 'SSEPA Sec Dis4 Txt' " +
                        @"  WHEN CategoryItemID = 2370 THEN 'SSEPA Sec Dis5 Cd' " +
                        @"  WHEN CategoryItemID = 2371 THEN 'SSEPA Sec Dis5 Txt' " +
                        @"  WHEN CategoryItemID = 2372 THEN 'SSEPA SpEd Last Evaluation Date' " +
                        @"  WHEN CategoryItemID = 2373 THEN 'SSEPA Reason Exited Cd' " +
                        @"  WHEN CategoryItemID = 2374 THEN 'SSEPA Reason Exited Txt' " +
                        @"  ELSE CategoryItemName END);";
            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }

        if( success )
        {
            SqlStmt1 = "INSERT INTO ";

            // These are verbatim strings, so each \' reaches MySQL as written. MySQL reads it as a
            // quote inside the quoted value. The select text for 2390 therefore becomes
            // Date_Format(seh.ResponsibilityBeginDate, '%m/%d/%Y') AS SE_ResponsibilityDate.
            SqlStmt2 =  @" VALUES " +
                        @"  (2399,41,'SpEd History Record Type','specialedhistory', 'seh.RecordType AS SE_RecordType', 'seh.RecordType', 'seh.RecordType', 'WI', 0, 0), " +
                        @"  (2390,41,'SEORA Responsibility Date','specialedhistory', 'Date_Format(seh.ResponsibilityBeginDate, \'%m/%d/%Y\') AS SE_ResponsibilityDate', 'seh.ResponsibilityBeginDate', 'seh.ResponsibilityBeginDate', 'WI', 0, 1), " +
                        @"  (2380,41,'SSEPEA Consent to Eval Rec Date','specialedhistory', 'Date_Format(seh.ConsentToEvaluationReceivedDate, \'%m/%d/%Y\') AS SE_ConsentDate', 'seh.ConsentToEvaluationReceivedDate', 'seh.ConsentToEvaluationReceivedDate', 'WI', 0, 1), " +
                        @"  (2381,41,'SSEPEA Elgibility Determine Date','specialedhistory', 'Date_Format(seh.EligibilityDeterminationDate, \'%m/%d/%Y\') AS SE_EligibilityDate', 'seh.EligibilityDeterminationDate', 'seh.EligibilityDeterminationDate', 'WI', 0, 1), " +
                        @"  (2382,41,'SSEPEA Eval Complete','specialedhistory', 'CASE WHEN seh.EvaluationCompleteIndicator = 1 THEN \'Y\' ELSE \'N\' END AS SE_EvalCompl', 'seh.EvaluationCompleteIndicator', 'seh.EvaluationCompleteIndicator', 'WI', 1, 0), " +
                        @"  (2383,41,'SSEPEA IDEA Indicator','specialedhistory', 'CASE WHEN seh.IdeaIndicator = 1 THEN \'Y\' ELSE \'N\' END AS SE_IDEA', 'seh.IdeaIndicator', 'seh.IdeaIndicator', 'WI', 1, 0), " +
                        @"  (2384,41,'SSEPEA Eval Delay Reason Cd','specialedhistory', 'seh.EvaluationDelayReasonDescriptor AS SE_EvalDelayReasCd', 'seh.EvaluationDelayReasonDescriptor', 'seh.EvaluationDelayReasonDescriptor', 'WI', 0, 0), " +
                        @"  (2385,41,'SSEPEA Eval Delay Reason Txt','specialedhistory', 'edr.Description AS SE_EvalDelayReasCd', 'edr.Description', 'edr.Description', 'WI', 0, 0), " +
                        @"  (2386,41,'SSEPEA Eval Late Reason','specialedhistory', 'seh.EvaluationLateReason AS SE_EvalLateReas', 'seh.EvaluationLateReason', 'seh.EvaluationLateReason', 'WI', 0, 0); ";

            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }
        return success;
    }

    // v220930.2
    private static bool DoUpdate_220930_2()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if( success )
        {
            SqlStmt1 = "DELETE FROM ";
            // Lists every id inserted by DoUpdate_220930_1, including 2399, and removes them
            // before adding them back as one-value rows.
            SqlStmt2 = @" WHERE ItemId IN (2380,2381,2382,2383,2384,2385,2386,2390,2399);";
            success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "INSERT INTO ";
            SqlStmt2 = @" VALUES (2380),(2381),(2382),(2383),(2384),(2385),(2386),(2390),(2399);";

            success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221004.1
    private static bool DoUpdate_221004_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "DELETE FROM ";
            // Deletes all fourteen ids, 2860 through 2873, that the insert below adds back, so the
            // insert does not collide with rows left from an earlier run.
            SqlStmt2 = " WHERE CategoryItemID IN (2860,2861,2862,2863,2864,2865,2866,2867,2868,2869,2870,2871,2872,2873); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "INSERT INTO ";

            // Several rows select columns added in DoUpdate_220921_1, such as ResidencyStatus, FTE
            // and partTimeInstructionalMinutes. The "Is Calculated" rows turn a flag into text,
            // for example IsCalculatedTFS = 1 gives 'Y' and any other value gives 'N'.
            SqlStmt2 = @" VALUES " +
                        @"  (2860, 47, 'TFS Status', 'enrollmenthistory_WI', 'ehwi.OverrideTFS AS EH_TFS_Status', 'ehwi.OverrideTFS', 'ehwi.OverrideTFS', 'WI', 0, 0), " +
                        @"  (2861, 47, 'TFS Status Is Calculated', 'enrollmenthistory_WI', '(CASE WHEN ehwi.IsCalculatedTFS = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_TFS_IsCalc', 'ehwi.IsCalculatedTFS', 'ehwi.IsCalculatedTFS', 'WI', 1, 0), " +
                        @"  (2862, 47, 'OCT1 Status', 'enrollmenthistory_WI', 'ehwi.OverrideOCT1 AS EH_OCT1_Status', 'ehwi.OverrideOCT1', 'ehwi.OverrideOCT1', 'WI', 0, 0), " +
                        @"  (2863, 47, 'OCT1 Status Is Calculated', 'enrollmenthistory_WI', '(CASE WHEN ehwi.IsCalculatedOCT1 = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_OCT1_IsCalc', 'ehwi.IsCalculatedOCT1', 'ehwi.IsCalculatedOCT1', 'WI', 1, 0), " +
                        @"  (2864, 47, 'TFS Membership', 'enrollmenthistory_WI', 'ehwi.OverrideMembershipTFS AS EH_TFS_Member', 'ehwi.OverrideMembershipTFS', 'ehwi.OverrideMembershipTFS', 'WI', 0, 0), " +
                        @"  (2865, 47, 'TFS Membership Is Calculated', 'enrollmenthistory_WI', '(CASE WHEN ehwi.IsCalculatedMembershipTFS = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_TFS_Memb_IsCalc', 'ehwi.IsCalculatedMembershipTFS', 'ehwi.IsCalculatedMembershipTFS', 'WI', 1, 0), " +
                        @"  (2866, 47, 'SFJ Membership', 'enrollmenthistory_WI', 'ehwi.OverrideMembershipSFJ AS EH_SFJ_Member', 'ehwi.OverrideMembershipSFJ', 'ehwi.OverrideMembershipSFJ', 'WI', 0, 0), " +
                        @"  (2867, 47, 'SFJ Membership Is Calculated', 'enrollmenthistory_WI', '(CASE WHEN ehwi.IsCalculatedMembershipSFJ = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_SFJ_Memb_IsCalc', 'ehwi.IsCalculatedMembershipSFJ', 'ehwi.IsCalculatedMembershipSFJ', 'WI', 1, 0), " +
                        @"  (2868, 47, 'FFM Membership', 'enrollmenthistory_WI', 'ehwi.OverrideMembershipFFM AS EH_FFM_Member', 'ehwi.OverrideMembershipFFM', 'ehwi.OverrideMembershipFFM', 'WI', 0, 0), " +
                        @"  (2869, 47, 'FFM Membership Is Calculated', 'enrollmenthistory_WI', '(CASE WHEN ehwi.IsCalculatedMembershipFFM = 1 THEN  \'Y\' ELSE \'N\' END) AS EH_FFM_Memb_IsCalc', 'ehwi.IsCalculatedMembershipFFM', 'ehwi.IsCalculatedMembershipFFM', 'WI', 1, 0), " +
                        @"  (2870, 47, 'Residency Status Cd', 'enrollmenthistory_WI', 'ehwi.ResidencyStatus AS EH_ResStatusCd', 'ehwi.ResidencyStatus', 'ehwi.ResidencyStatus', 'WI', 0, 0), " +
                        @"  (2871, 47, 'Residency Status Txt', 'enrollmenthistory_WI', 'ralvobex_descr_residency.description AS EH_ResStatusTxt', 'ralvobex_descr_residency.description', 'ralvobex_descr_residency.description', 'WI', 0, 0), " +
                        @"  (2872, 47, 'FTE', 'enrollmenthistory_WI', 'ehwi.FTE AS EH_FTE', 'ehwi.FTE', 'ehwi.FTE', 'WI', 0, 0), " +
                        @"  (2873, 47, 'Part-Time Instructional Minutes', 'enrollmenthistory_WI', 'ehwi.partTimeInstructionalMinutes AS EH_PtTmInstMins', 'ehwi.partTimeInstructionalMinutes', 'ehwi.partTimeInstructionalMinutes', 'WI', 0, 0);";

            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221004.2
    private static bool DoUpdate_221004_2()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        // Both steps run only when gYearToApply is 2022 or later. For an earlier year nothing is
        // executed and the method returns true.
        if (gYearToApply >= 2022)
        {
            if (success)
            {
                SqlStmt1 = "DELETE FROM ";
                SqlStmt2 = @" WHERE ItemId IN (2860,2861,2862,2863,2864,2865,2866,2867,2868,2869,2870,2871,2872,2873);";
                success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
            }

            if (success)
            {
                SqlStmt1 = "INSERT INTO ";
                SqlStmt2 = @" VALUES (2860),(2861),(2862),(2863),(2864),(2865),(2866),(2867),(2868),(2869),(2870),(2871),(2872),(2873);";

                success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
            }
        }

        return success;
    }

    // v221005.1
    private static bool DoUpdate_221005_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";


        if (success)
        {
            SqlStmt1 = "INSERT INTO ";
            // Unlike most inserts here, this one names its two columns, so it does not depend on
            // the table's column order.
            SqlStmt2 = " (`EnrollmentTypeCode`, `EnrollmentTypeDescription`) VALUES ('M', 'Membership');";
            success = ExecuteChange("static_enrollmenttypes_ralvobex_wi", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221005.2
    private static bool DoUpdate_221005_2()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";


        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Relaxes the column added in DoUpdate_220921_1 from NOT NULL DEFAULT 0 to nullable
            // with a NULL default. Rows that already hold 0 keep that value.
            SqlStmt2 = " CHANGE COLUMN `partTimeInstructionalMinutes` `partTimeInstructionalMinutes` SMALLINT(6) NULL DEFAULT NULL; ";
            success = ExecuteChange("EnrollmentHistory_WI", 2, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221005.3
    private static bool DoUpdate_221005_3()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "INSERT INTO ";
            // Adds two rows of five positional values for year 2022. The third value is NULL, and
            // the name is repeated in the last two fields.
            SqlStmt2 = @" VALUES " +
                        @"  ('CA', 2022, NULL, 'Challenge academy', 'Challenge academy'), " +
                        @"  ('5B', 2022, NULL, '5 yr old Blended', '5 yr old Blended');";

            success = ExecuteChange("static_programs_ralvobex", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221007.1
    private static bool DoUpdate_221007_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Both new columns are NOT NULL with an empty-string default, so existing rows start
            // with '' until DoUpdate_221007_2 fills them.
            SqlStmt2 = " ADD COLUMN `RegisteringPerson1_RelationDescriptor` varchar(25) not null default '' after `RegisteringPerson1_Type`,  ADD COLUMN `RegisteringPerson2_RelationDescriptor` varchar(25) not null default '' after `RegisteringPerson2_Type`; ";
            success = ExecuteChange("earlyeducation_mn", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221007.2
    private static bool DoUpdate_221007_2()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "UPDATE ";
            // The UPDATE has no WHERE and the CASE ends with ELSE '', so every row is overwritten.
            // A row with type '1727' and Year 2022 becomes 'Father'. The same type with Year 2021
            // becomes ''. Types 0000, 9991 and 9992 also become ''.
            SqlStmt2 = @" SET RegisteringPerson1_RelationDescriptor = (CASE " +
                        @"  WHEN RegisteringPerson1_Type = '0000' AND Year = 2022 THEN ''" +
                        @"  WHEN RegisteringPerson1_Type = '1726' AND Year = 2022 THEN 'CourtAppointedGuardian' " +
                        @"  WHEN RegisteringPerson1_Type = '1727' AND Year = 2022 THEN 'Father' " +
                        @"  WHEN RegisteringPerson1_Type = '1734' AND Year = 2022 THEN 'CourtAppointedGuardian' " +
                        @"  WHEN RegisteringPerson1_Type = '1735' AND Year = 2022 THEN 'Mother' " +
                        @"  WHEN RegisteringPerson1_Type = '1798' AND Year = 2022 THEN 'CourtAppointedGuardian' " +
                        @"  WHEN RegisteringPerson1_Type = '1799' AND Year = 2022 THEN 'CourtAppointedGuardian' " +
                        @"  WHEN RegisteringPerson1_Type = '9991' AND Year = 2022 THEN '' " +
                        @"  WHEN RegisteringPerson1_Type = '9992' AND Year = 2022 THEN '' ELSE '' END);";
            success = ExecuteChange("earlyeducation_mn", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "UPDATE ";
            // Applies the same mapping to the second registering person. It must follow
            // DoUpdate_221007_1, which creates both descriptor columns.
            SqlStmt2 = @" SET RegisteringPerson2_RelationDescriptor = (CASE " +
                        @"  WHEN RegisteringPerson2_Type = '0000' AND Year = 2022 THEN ''" +
                        @"  WHEN RegisteringPerson2_Type = '1726' AND Year = 2022 THEN 'CourtAppointedGuardian' " +
                        @"  WHEN RegisteringPerson2_Type = '1727' AND Year = 2022 THEN 'Father' " +
                        @"  WHEN RegisteringPerson2_Type = '1734' AND Year = 2022 THEN 'CourtAppointedGuardian' " +
                        @"  WHEN RegisteringPerson2_Type = '1735' AND Year = 2022 THEN 'Mother' " +
                        @"  WHEN RegisteringPerson2_Type = '1798' AND Year = 2022 THEN 'CourtAppointedGuardian' " +
                        @"  WHEN RegisteringPerson2_Type = '1799' AND Year = 2022 THEN 'CourtAppointedGuardian' " +
                        @"  WHEN RegisteringPerson2_Type = '9991' AND Year = 2022 THEN '' " +
                        @"  WHEN RegisteringPerson2_Type = '9992' AND Year = 2022 THEN '' ELSE '' END);";
            success = ExecuteChange("earlyeducation_mn", 1, SqlStmt1, SqlStmt2);
        }


        return success;
    }

    // v221010.1
    private static bool DoUpdate_221010_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "DELETE FROM ";
            // Replaces the single item 1872 by deleting it first and inserting it again with the
            // values below.
            SqlStmt2 = " WHERE CategoryItemID IN (1872); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "INSERT INTO ";

            // The select text sends '  ' AS MigrantDuration, a fixed two-space literal, instead of
            // reading a table column. State code ZZ is used where other rows here use WI, MN or
            // NE.
            SqlStmt2 = @" VALUES " +
                        @"  (1872, 12, 'Migrant Duration', 'stucontactrefother', '\'  \' AS MigrantDuration', 'MigrantDuration', 'MigrantDuration', 'ZZ', 0, 0);";

            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221010.2
    private static bool DoUpdate_221010_2()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "DELETE FROM ";
            // Same delete-then-insert for id 1872 in static_studentlistitems, matching
            // DoUpdate_221010_1.
            SqlStmt2 = @" WHERE ItemId IN (1872);";
            success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "INSERT INTO ";
            SqlStmt2 = @" VALUES (1872);";

            success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
        }


        return success;
    }

    // v221010.3
    private static bool DoUpdate_221010_3()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "DELETE FROM ";
            SqlStmt2 = " WHERE CategoryItemID IN (4071,4072,4073,4074); ";
            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "INSERT INTO ";

            // The text columns refer to the RelationDescriptor columns added in DoUpdate_221007_1,
            // and to two description aliases for the relation text.
            SqlStmt2 = @" VALUES " +
                        @"  (4071, 40, 'EE RP1_RelCd', 'earlyeducation', 'ee.RegisteringPerson1_RelationDescriptor AS EE_RP1_RelCd', 'ee.RegisteringPerson1_RelationDescriptor', 'ee.RegisteringPerson1_RelationDescriptor', 'MN', 0, 0), " +
                        @"  (4072, 40, 'EE RP1_RelTxt', 'earlyeducation', 'ralvobex_descr_relation1.description AS EE_RP1_RelTxt', 'ralvobex_descr_relation1.description', 'ralvobex_descr_relation1.description', 'MN', 0, 0), " +
                        @"  (4073, 40, 'EE RP2_RelCd', 'earlyeducation', 'ee.RegisteringPerson2_RelationDescriptor AS EE_RP2_RelCd', 'ee.RegisteringPerson2_RelationDescriptor', 'ee.RegisteringPerson2_RelationDescriptor', 'MN', 0, 0), " +
                        @"  (4074, 40, 'EE RP2_RelTxt', 'earlyeducation', 'ralvobex_descr_relation2.description AS EE_RP2_RelTxt', 'ralvobex_descr_relation2.description', 'ralvobex_descr_relation2.description', 'MN', 0, 0);";

            success = ExecuteChange("static_studentlistcategoryitems", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221010.4
    private static bool DoUpdate_221010_4()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        // Runs only when gYearToApply is 2022 or later. Otherwise it returns true without changing
        // anything.
        if (gYearToApply >= 2022)
        {
            if (success)
            {
                SqlStmt1 = "DELETE FROM ";
                // The delete list is a separate set of ids from the four inserted below. This step
                // removes those eighteen items, and the next step adds 4071 to 4074.
                SqlStmt2 = @" WHERE ItemId IN (4004,4005,4006,4010,4011,4012,4018,4019,4020,4021,4022,4023,4024,4025,4026,4027,4045,4065);";
                success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
            }

            if (success)
            {
                SqlStmt1 = "INSERT INTO ";
                SqlStmt2 = @" VALUES (4071),(4072),(4073),(4074);";

                success = ExecuteChange("static_studentlistitems", 2, SqlStmt1, SqlStmt2);
            }
        }

        return success;
    }

    // v221012.1
    private static bool DoUpdate_221012_1()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Converts the table's character set and collation before the new columns are added,
            // so LanguageCode is created under utf8mb4.
            SqlStmt2 = " CONVERT TO CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci; ";
            success = ExecuteChange("MessageCenter_Messages", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Adds MessageGroupID and replaces the primary key with the pair (AutoSequenceID,
            // MessageGroupID) in one ALTER. Every existing row gets 0 from the default at this
            // point.
            SqlStmt2 = " ADD COLUMN `MessageGroupID` INTEGER UNSIGNED NOT NULL DEFAULT 0 AFTER `AutoSequenceID`,  DROP PRIMARY KEY, ADD PRIMARY KEY(`AutoSequenceID`, `MessageGroupID`); ";
            success = ExecuteChange("MessageCenter_Messages", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Gives every existing message a LanguageCode of en-US through the default.
            SqlStmt2 = " ADD COLUMN `LanguageCode` VARCHAR(10) NOT NULL DEFAULT 'en-US' AFTER `MessageGroupID`; ";
            success = ExecuteChange("MessageCenter_Messages", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "UPDATE ";
            // Must run after the column is added. It copies each row's own id into the group, so a
            // row with AutoSequenceID 17 ends with MessageGroupID 17 and key (17, 17). Rows
            // inserted later without a value get 0.
            SqlStmt2 = " SET `MessageGroupID`= AutoSequenceID; ";
            success = ExecuteChange("MessageCenter_Messages", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221012.2
    private static bool DoUpdate_221012_2()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";


        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            SqlStmt2 = " CONVERT TO CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci; ";
            // Same four-step sequence as DoUpdate_221012_1: convert the charset, add the group
            // column and composite key, add the language column, then copy AutoSequenceID into
            // MessageGroupID.
            success = ExecuteChange("MessageCenter_Email_Messages", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            SqlStmt2 = " ADD COLUMN `MessageGroupID` INTEGER UNSIGNED NOT NULL DEFAULT 0 AFTER `AutoSequenceID`,  DROP PRIMARY KEY, ADD PRIMARY KEY(`AutoSequenceID`, `MessageGroupID`); ";
            success = ExecuteChange("MessageCenter_Email_Messages", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            SqlStmt2 = " ADD COLUMN `LanguageCode` VARCHAR(10) NOT NULL DEFAULT 'en-US' AFTER `MessageGroupID`; ";
            success = ExecuteChange("MessageCenter_Email_Messages", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "UPDATE ";
            SqlStmt2 = " SET `MessageGroupID`= AutoSequenceID; ";
            success = ExecuteChange("MessageCenter_Email_Messages", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221012.3
    private static bool DoUpdate_221012_3()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Adds only the column. This method has no UPDATE, so existing queue rows keep
            // MessageGroupID 0.
            SqlStmt2 = " ADD COLUMN `MessageGroupID` INTEGER UNSIGNED NOT NULL DEFAULT 0 AFTER `message_ID`; ";
            success = ExecuteChange("message_center_queue_v2", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221012.5
    private static bool DoUpdate_221012_5()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Existing contacts get en-US through the NOT NULL default.
            SqlStmt2 = " ADD COLUMN `MessageCenterLang` VARCHAR(10) NOT NULL DEFAULT 'en-US' AFTER `IsGATEVolunteer`; ";
            success = ExecuteChange("Contacts", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221012.6
    private static bool DoUpdate_221012_6()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Adds the same language column, with the same en-US default, after SMS_Gateway.
            SqlStmt2 = " ADD COLUMN `MessageCenterLang` VARCHAR(10) NOT NULL DEFAULT 'en-US' AFTER `SMS_Gateway`; ";
            success = ExecuteChange("StuContactRefOther", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221019.3
    private static bool DoUpdate_221019_3()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            // Adds the group column after message_ID, with 0 as the default until the backfill
            // below runs.
            SqlStmt2 = " ADD COLUMN `MessageGroupID` INT(10) UNSIGNED NOT NULL DEFAULT 0 AFTER `message_ID`; ";
            success = ExecuteChange("messagecenter_email_log", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "UPDATE ";
            // Copies message_ID into MessageGroupID for every row, because there is no WHERE. A
            // row with message_ID 42 ends with group 42.
            SqlStmt2 = " SET `MessageGroupID`= message_ID; ";
            success = ExecuteChange("messagecenter_email_log", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221019.4
    private static bool DoUpdate_221019_4()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            SqlStmt2 = " ADD COLUMN `MessageGroupID` INT(10) UNSIGNED NOT NULL DEFAULT 0 AFTER `message_ID`;";
            // Same add-then-backfill pair as DoUpdate_221019_3, applied to phone_call_log.
            success = ExecuteChange("phone_call_log", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "UPDATE ";
            SqlStmt2 = " SET `MessageGroupID`= message_ID; ";
            // Runs only when the ALTER succeeded, because the column it writes must already exist.
            success = ExecuteChange("phone_call_log", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }

    // v221019.5
    private static bool DoUpdate_221019_5()
    {
        bool success = true;
        string SqlStmt1 = "";
        string SqlStmt2 = "";

        if (success)
        {
            SqlStmt1 = "ALTER TABLE ";
            SqlStmt2 = " ADD COLUMN `MessageGroupID` INT(10) UNSIGNED NOT NULL DEFAULT 0 AFTER `message_ID`;";
            // Same add-then-backfill pair, applied to phone_sms_log.
            success = ExecuteChange("phone_sms_log", 1, SqlStmt1, SqlStmt2);
        }

        if (success)
        {
            SqlStmt1 = "UPDATE ";
            // After this step each existing SMS log row's MessageGroupID equals its message_ID.
            SqlStmt2 = " SET `MessageGroupID`= message_ID; ";
            success = ExecuteChange("phone_sms_log", 1, SqlStmt1, SqlStmt2);
        }

        return success;
    }
}
