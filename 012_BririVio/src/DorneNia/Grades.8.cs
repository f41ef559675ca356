/*
 * Maps pairs of integer term codes to yes/no answers through fixed switch tables, and recomputes
 * each student's cumulative attempted, earned and grade-point totals from the building's
 * transcript tables so they can be compared with the year's ScheduleGradesOther row.
 * RectifyCumulTranscriptDiffs only reports: it runs CheckTranscriptDataForAStudent for each
 * student and collects the mismatches into a DataSet. UseTranscriptDataAll writes: its session
 * overload reads request-bound settings and passes them as plain values to a second overload,
 * which selects students and calls UseTranscriptDataForAStudent to update or insert each row. Both
 * paths call the same TransCalc helpers in the same order, and they build SQL with student and
 * filter values passed through SqlNumber.
 */
using System;
using System.Data;
using System.Linq;
using JMCG = BririVio;

namespace DorneNia
{
    public partial class Grades : Grades_thread_safe
    {
        /// <summary>
        /// Looks up whether intTerm belongs with reqTerm by switching on reqTerm and then testing
        /// intTerm against a fixed list for that case. Some reqTerm cases name the intTerms to
        /// accept and others name the intTerms to reject. For example, reqTerm 2 with intTerm 4
        /// falls to the default branch and returns true, while reqTerm 2 with intTerm 3 returns
        /// false. The lists are close to IsTermInEnvelopeTerm but do not match it case by case, so
        /// changing one method does not change the other.
        /// </summary>
        public static bool DisplayOnReportCard(int reqTerm, int intTerm)
        {
            // Starts as false, so any reqTerm with no case here (for example 0 or 18) returns
            // false for every intTerm.
            bool returnValue = false;
            switch (reqTerm)
            {
                // These six reqTerms accept every intTerm except 35. For example, reqTerm 7 with
                // intTerm 1 returns true, and reqTerm 7 with intTerm 35 returns false.
                case 1:
                case 3:
                case 7:
                case 10:
                case 16:
                case 17:
                    switch (intTerm)
                    {
                        case 35:
                            break;
                        default:
                            returnValue = true;
                            break;
                    }
                    break;
                // This exclusion list is repeated unchanged under reqTerm 5 and reqTerm 13, so
                // those three cases answer alike. Any intTerm not listed, including 35 or an
                // unknown value such as 99, returns true.
                case 2:
                    switch (intTerm)
                    {
                        case 3:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                        case 14:
                        case 15:
                        case 16:
                            returnValue = false;
                            break;
                        default:
                            returnValue = true;
                            break;
                    }
                    break;
                // Only intTerm 4 or 11 returns true here. Every other intTerm keeps the initial
                // false.
                case 4:
                    if (intTerm == 4 || intTerm == 11)
                    {
                        returnValue = true;
                    }
                    break;
                case 5:
                    switch (intTerm)
                    {
                        case 3:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                        case 14:
                        case 15:
                        case 16:
                            returnValue = false;
                            break;
                        default:
                            returnValue = true;
                            break;
                    }
                    break;
                // Excludes only five intTerms, so 6, 9 and 14, which are rejected under reqTerm 2,
                // are accepted here.
                case 6:
                    switch (intTerm)
                    {
                        case 3:
                        case 7:
                        case 10:
                        case 15:
                        case 16:
                            returnValue = false;
                            break;
                        default:
                            returnValue = true;
                            break;
                    }
                    break;
                // Same accept list as reqTerm 12. Any intTerm not listed keeps the initial false.
                case 8:
                    switch (intTerm)
                    {
                        case 4:
                        case 8:
                        case 11:
                        case 12:
                            returnValue = true;
                            break;
                    }
                    break;
                // reqTerm 14 has this same accept list, and reqTerm 15 uses it with intTerm 15
                // added.
                case 9:
                    switch (intTerm)
                    {
                        case 2:
                        case 4:
                        case 5:
                        case 8:
                        case 9:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                            returnValue = true;
                            break;
                    }
                    break;
                // Only an exact match with intTerm 11 returns true.
                case 11:
                    if (intTerm == 11)
                    {
                        returnValue = true;
                    }
                    break;
                case 12:
                    switch (intTerm)
                    {
                        case 4:
                        case 8:
                        case 11:
                        case 12:
                            returnValue = true;
                            break;
                    }
                    break;
                case 13:
                    switch (intTerm)
                    {
                        case 3:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                        case 14:
                        case 15:
                        case 16:
                            returnValue = false;
                            break;
                        default:
                            returnValue = true;
                            break;
                    }
                    break;
                case 14:
                    switch (intTerm)
                    {
                        case 2:
                        case 4:
                        case 5:
                        case 8:
                        case 9:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                            returnValue = true;
                            break;
                    }
                    break;
                case 15:
                    switch (intTerm)
                    {
                        case 2:
                        case 4:
                        case 5:
                        case 8:
                        case 9:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                            returnValue = true;
                            break;
                    }
                    break;
                // reqTerm 35 returns true for every intTerm. In IsTermInEnvelopeTerm, envTerm 35
                // accepts only intTerm 35.
                case 35:
                    returnValue = true;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Same shape as DisplayOnReportCard, but almost every envTerm lists the intTerms to
        /// accept. Apart from envTerm 1 and 17, an intTerm that is not listed returns false.
        /// DisplayOnStudentDataPrint repeats these lists as its second test.
        /// </summary>
        public static bool IsTermInEnvelopeTerm(int envTerm, int intTerm)
        {
            bool returnValue = false;

            switch (envTerm)
            {
                // The only case built as an exclusion: every intTerm except 35 returns true, so
                // envTerm 1 with intTerm 17 is true.
                case 1:
                case 17:
                    switch (intTerm)
                    {
                        case 35:
                            break;
                        default:
                            returnValue = true;
                            break;
                    }
                    break;
                case 2:
                    switch (intTerm)
                    {
                        case 2:
                        case 4:
                        case 5:
                        case 8:
                        case 11:
                        case 12:
                        case 13:
                            returnValue = true;
                            break;
                    }
                    break;
                // Accepts 1 and 17 as well as its own group, so envTerm 3 with intTerm 1 returns
                // true.
                case 3:
                    switch (intTerm)
                    {
                        case 1:
                        case 3:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                            returnValue = true;
                            break;
                    }
                    break;
                case 4:
                    if (intTerm == 4 || intTerm == 11)
                    {
                        returnValue = true;
                    }
                    break;
                case 5:
                    switch (intTerm)
                    {
                        case 2:
                        case 5:
                        case 8:
                        case 12:
                        case 13:
                            returnValue = true;
                            break;
                    }
                    break;
                case 6:
                    switch (intTerm)
                    {
                        case 6:
                        case 9:
                        case 14:
                            returnValue = true;
                            break;
                    }
                    break;
                // Like envTerm 3, but without 6, 9 and 14.
                case 7:
                    switch (intTerm)
                    {
                        case 1:
                        case 3:
                        case 7:
                        case 10:
                        case 15:
                        case 16:
                        case 17:
                            returnValue = true;
                            break;
                    }
                    break;
                case 8:
                    switch (intTerm)
                    {
                        case 4:
                        case 8:
                        case 11:
                        case 12:
                            returnValue = true;
                            break;
                    }
                    break;
                case 9:
                    switch (intTerm)
                    {
                        case 2:
                        case 5:
                        case 9:
                        case 13:
                        case 14:
                            returnValue = true;
                            break;
                    }
                    break;
                // Differs from envTerm 7 only by also accepting intTerm 6.
                case 10:
                    switch (intTerm)
                    {
                        case 1:
                        case 3:
                        case 6:
                        case 7:
                        case 10:
                        case 15:
                        case 16:
                        case 17:
                            returnValue = true;
                            break;
                    }
                    break;
                case 11:
                    if (intTerm == 11)
                    {
                        returnValue = true;
                    }
                    break;
                // Unlike envTerm 8, this list leaves out intTerm 11.
                case 12:
                    switch (intTerm)
                    {
                        case 4:
                        case 8:
                        case 12:
                            returnValue = true;
                            break;
                    }
                    break;
                case 13:
                    switch (intTerm)
                    {
                        case 2:
                        case 5:
                        case 13:
                            returnValue = true;
                            break;
                    }
                    break;
                case 14:
                    switch (intTerm)
                    {
                        case 9:
                        case 14:
                            returnValue = true;
                            break;
                    }
                    break;
                case 15:
                    switch (intTerm)
                    {
                        case 6:
                        case 15:
                            returnValue = true;
                            break;
                    }
                    break;
                // Same as envTerm 7 without intTerm 15.
                case 16:
                    switch (intTerm)
                    {
                        case 1:
                        case 3:
                        case 7:
                        case 10:
                        case 16:
                        case 17:
                            returnValue = true;
                            break;
                    }
                    break;
                // Only intTerm 35 is accepted. This is much narrower than reqTerm 35 in
                // DisplayOnReportCard.
                case 35:
                    if (intTerm == 35)
                    {
                        returnValue = true;
                    }
                    break;
                // Explicit default: any envTerm not listed (for example 0 or 18) returns false.
                default:
                    returnValue = false;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Applies two filters in a row. First, gradeScheme sets which groups of intTerm are
        /// allowed. Second, reqTerm decides whether intTerm falls within it. Both must pass for a
        /// true result. For example, gradeScheme 5 allows the group that contains intTerm 12, and
        /// reqTerm 2 lists 12, so the result is true. The same pair with reqTerm 6 returns false,
        /// and gradeScheme 4 with intTerm 12 returns false at the first filter.
        /// </summary>
        public static bool DisplayOnStudentDataPrint(int reqTerm, int intTerm, int gradeScheme)
        {
            bool returnValue = false;
            // Each flag stands for one group of intTerm values, as mapped in the second switch.
            // All start false, so an unknown scheme allows no term.
            bool old_E = false;
            bool N = false;
            bool G = false;
            bool O = false;
            bool EG = false;
            bool BG = false;
            bool showTerm = false;

            // Turns the scheme number into flags. Several schemes give identical flag sets: 8, 15,
            // 19, 21 and 25 set only EG, and 4, 13 and 17 set only O. A gradeScheme outside 1 to
            // 29 sets nothing, so the method then returns false whatever the terms.
            switch (gradeScheme)
            {
                case 1:
                    old_E = true;
                    N = true;
                    O = true;
                    break;

                case 2:
                    N = true;
                    O = true;
                    break;

                case 3:
                    old_E = true;
                    O = true;
                    break;

                case 4:
                    O = true;
                    break;

                case 5:
                    old_E = true;
                    N = true;
                    EG = true;
                    break;

                case 6:
                    N = true;
                    EG = true;
                    break;

                case 7:
                    old_E = true;
                    EG = true;
                    break;

                case 8:
                    EG = true;
                    break;

                case 9:
                    old_E = true;
                    N = true;
                    break;

                case 10:
                    N = true;
                    break;

                case 11:
                    old_E = true;
                    break;

                case 12:
                    N = true;
                    O = true;
                    break;

                case 13:
                    O = true;
                    break;

                case 14:
                    N = true;
                    EG = true;
                    break;

                case 15:
                    EG = true;
                    break;

                case 16:
                    N = true;
                    break;

                case 17:
                    O = true;
                    break;

                case 18:
                    // G is set only by schemes 18, 20, 22, 23, 26 and 27, so intTerms 8, 9 and 10
                    // can pass only under those schemes.
                    G = true;
                    EG = true;
                    break;

                case 19:
                    EG = true;
                    break;

                case 20:
                    G = true;
                    break;

                case 21:
                    EG = true;
                    break;

                case 22:
                    old_E = true;
                    G = true;
                    EG = true;
                    break;

                case 23:
                    G = true;
                    EG = true;
                    break;

                case 24:
                    old_E = true;
                    EG = true;
                    break;

                case 25:
                    EG = true;
                    break;

                case 26:
                    old_E = true;
                    G = true;
                    break;

                case 27:
                    G = true;
                    break;

                case 28:
                    old_E = true;
                    break;

                case 29:
                    // BG is set only here, so intTerm 35 can pass only with gradeScheme 29.
                    BG = true;
                    break;
            }

            // Picks the one flag that covers intTerm. For example, intTerm 6 reads O and intTerm
            // 17 reads old_E. An intTerm not listed, such as 18, leaves showTerm false, so the
            // method returns false.
            switch (intTerm)
            {
                case 1:
                case 17:
                    showTerm = old_E;
                    break;

                case 2:
                case 3:
                    showTerm = N;
                    break;

                case 8:
                case 9:
                case 10:
                    showTerm = G;
                    break;

                case 4:
                case 5:
                case 6:
                case 7:
                    showTerm = O;
                    break;

                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    showTerm = EG;
                    break;

                case 35:
                    showTerm = BG;
                    break;
            }

            // The value was already false. When showTerm is false, the reqTerm switch below is
            // skipped entirely.
            returnValue = false;
            if (showTerm)
            {
                // Case by case, this switch gives the same answers as
                // IsTermInEnvelopeTerm(reqTerm, intTerm), including the exclusion of 35 under 1
                // and 17 and the 35-only rule under 35. Any change to one list must be copied to
                // the other to keep them in step.
                switch (reqTerm)
                {
                    case 1:
                    case 17:
                        switch (intTerm)
                        {
                            case 35:
                                break;

                            default:
                                // showTerm is always true inside this block, so this assignment
                                // and the matching ones below set true.
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 2:
                        switch (intTerm)
                        {
                            case 2:
                            case 4:
                            case 5:
                            case 8:
                            case 11:
                            case 12:
                            case 13:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 3:
                        switch (intTerm)
                        {
                            case 1:
                            case 17:
                            case 3:
                            case 6:
                            case 7:
                            case 9:
                            case 10:
                            case 14:
                            case 15:
                            case 16:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 4:
                        switch (intTerm)
                        {
                            case 4:
                            case 11:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 5:
                        switch (intTerm)
                        {
                            case 5:
                            case 12:
                            case 13:
                            case 8:
                            case 2:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 6:
                        switch (intTerm)
                        {
                            case 6:
                            case 14:
                            case 9:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 7:
                        switch (intTerm)
                        {
                            case 7:
                            case 15:
                            case 16:
                            case 10:
                            case 3:
                            case 1:
                            case 17:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 8:
                        switch (intTerm)
                        {
                            case 4:
                            case 8:
                            case 11:
                            case 12:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 9:
                        switch (intTerm)
                        {
                            case 2:
                            case 5:
                            case 9:
                            case 13:
                            case 14:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 10:
                        switch (intTerm)
                        {
                            case 6:
                            case 7:
                            case 10:
                            case 15:
                            case 16:
                            case 17:
                            case 1:
                            case 3:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 11:
                        switch (intTerm)
                        {
                            case 11:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 12:
                        switch (intTerm)
                        {
                            case 4:
                            case 8:
                            case 12:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 13:
                        switch (intTerm)
                        {
                            case 2:
                            case 5:
                            case 13:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 14:
                        switch (intTerm)
                        {
                            case 9:
                            case 14:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 15:
                        switch (intTerm)
                        {
                            case 6:
                            case 15:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    case 16:
                        switch (intTerm)
                        {
                            case 7:
                            case 16:
                            case 1:
                            case 3:
                                returnValue = showTerm;
                                break;
                        }
                        break;

                    // For reqTerm 35, both filters must pass: intTerm must be 35, which means BG
                    // must be set, which means gradeScheme must be 29.
                    case 35:
                        switch (intTerm)
                        {
                            case 35:
                                returnValue = showTerm;
                                break;
                        }
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Read-only audit over every student in the current building. Each student is run through
        /// CheckTranscriptDataForAStudent, and the mismatches are gathered into a two-table
        /// DataSet. Nothing is written to ScheduleGradesOther.
        /// </summary>
        public static System.Data.DataSet RectifyCumulTranscriptDiffs()
        {
            string class_student_yearxxyy = SqlTableDefinitions.GetAYearTablename("Students");
            string class_transstu_buildingtable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");

            int client_number = Lic_Specs.GetClientNumAsLong();
            // The rounding setting is read once here and reused for every student in the loop.
            int roundplaces = Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);

            // The student list excludes Grade 98 and is limited to the current building number.
            // MySQL CONCAT with IFNULL on the middle name gives, for example, "Doe, Jane " with a
            // trailing space when there is no middle name.
            System.Data.DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName FROM " + class_student_yearxxyy + " WHERE Grade <> 98 AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ";");

            // Each counter counts students whose value differs by more than 0.0009 on that one
            // measure. A single student can add to several counters, so their sum can exceed the
            // number of rows in the diff grid.
            int numEarnedDiffs = 0;
            int numAttemptedDiffs = 0;
            int numGradePtsDiffs = 0;
            int numNewRecords = 0;

            System.Data.DataSet returnDataSet = new System.Data.DataSet();

            //variables we need for each iteration
            System.Data.DataColumn dcol;
            System.Data.DataRow drow = null;

            //create datatable to hold comparison info on differences
            System.Data.DataTable dtDiffs = new System.Data.DataTable();
            // The column names and types set the layout of the second returned table. Callers read
            // the Prev values (as stored) and the Calc values (as recomputed) by these names.
            dcol = new System.Data.DataColumn("StuRefNum", System.Type.GetType("System.String"));
            dtDiffs.Columns.Add(dcol);
            dcol = new System.Data.DataColumn("FullName", System.Type.GetType("System.String"));
            dtDiffs.Columns.Add(dcol);
            dcol = new System.Data.DataColumn("PrevAtt", System.Type.GetType("System.Double"));
            dtDiffs.Columns.Add(dcol);
            dcol = new System.Data.DataColumn("PrevEarn", System.Type.GetType("System.Double"));
            dtDiffs.Columns.Add(dcol);
            dcol = new System.Data.DataColumn("PrevGP", System.Type.GetType("System.Double"));
            dtDiffs.Columns.Add(dcol);
            dcol = new System.Data.DataColumn("CalcAtt", System.Type.GetType("System.Double"));
            dtDiffs.Columns.Add(dcol);
            dcol = new System.Data.DataColumn("CalcEarn", System.Type.GetType("System.Double"));
            dtDiffs.Columns.Add(dcol);
            dcol = new System.Data.DataColumn("CalcGP", System.Type.GetType("System.Double"));
            dtDiffs.Columns.Add(dcol);

            //loop through each student, check their transcript
            foreach (System.Data.DataRow sturow in dtStudents.Rows)
            {
                // A fresh entry is created for each student. CheckTranscriptDataForAStudent fills
                // it only when it returns true, so a student is added to the grid only when that
                // call returns true.
                VelleLor.TranscriptCheck entry = new VelleLor.TranscriptCheck();
                if (CheckTranscriptDataForAStudent(entry, sturow["StuRefNum"].ToString(), client_number, roundplaces))
                {
                    // A new record has all Prev values set to 0, so it usually also raises the
                    // difference counters. For example, CalcAttempted 3.0 against PrevAttempted 0
                    // counts as both a new record and an attempted difference.
                    if (entry.NewRecord)
                    {
                        numNewRecords++;
                    }
                    // Uses the same 0.0009 tolerance as the check that chose this student. For
                    // example, 12.5 against 12.5008 is not counted, but 12.5 against 12.501 is.
                    if (Math.Abs(entry.PrevAttempted - entry.CalcAttempted) > 0.0009)
                    {
                        numAttemptedDiffs++;
                    }
                    if (Math.Abs(entry.PrevEarned - entry.CalcEarned) > 0.0009)
                    {
                        numEarnedDiffs++;
                    }
                    if (Math.Abs(entry.PrevGradePts - entry.CalcGradePts) > 0.0009)
                    {
                        numGradePtsDiffs++;
                    }
                    //then add row to datatable to create grid
                    drow = dtDiffs.NewRow();
                    drow["StuRefNum"] = entry.StuRefNum;

                    // The name comes from the student query, not from the entry, which carries no
                    // name.
                    drow["FullName"] = sturow["FullName"].ToString();
                    drow["PrevAtt"] = entry.PrevAttempted;
                    drow["PrevEarn"] = entry.PrevEarned;
                    drow["PrevGP"] = entry.PrevGradePts;
                    drow["CalcAtt"] = entry.CalcAttempted;
                    drow["CalcEarn"] = entry.CalcEarned;
                    drow["CalcGP"] = entry.CalcGradePts;

                    dtDiffs.Rows.Add(drow);
                }
            }

            // Builds the summary as a one-row table by selecting the four counts as literal
            // columns (AttDiff, EarnDiff, GPDiff, NewStu) through the database. The values are
            // ints produced by this method.
            System.Data.DataTable dtSummary = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " + numAttemptedDiffs + " AS AttDiff, " + numEarnedDiffs + " AS EarnDiff, " + numGradePtsDiffs + " AS GPDiff, " + numNewRecords + " AS NewStu;");

            // Order matters to callers: Tables[0] is the summary row and Tables[1] is the
            // per-student grid.
            returnDataSet.Tables.Add(dtSummary);
            returnDataSet.Tables.Add(dtDiffs);

            return returnDataSet;
        }

        /// <summary>
        /// Recomputes one student's cumulative totals and compares them with the stored
        /// ScheduleGradesOther row. It returns true and fills entry only when the stored row
        /// differs by more than 0.0009 on any measure, or when no row exists but a computed value
        /// is non-zero. Otherwise it returns false and leaves entry unchanged. It reads session
        /// state and writes nothing.
        /// </summary>
        public static bool CheckTranscriptDataForAStudent(VelleLor.TranscriptCheck entry, string sturefnum, int client_number, int roundPlaces)
        {
            //initializing table variables 
            string class_transstu_buildingtable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
            string class_transbase_buildingtable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Base");
            string class_transcours_buildingtable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
            string class_transgrades = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
            string class_student_yearxxyy = SqlTableDefinitions.GetAYearTablename("Students");
            string class_schoolgradeother_yearxxyy = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");

            int intGrade = 0;
            int intResStatus = 0;
            int intTransported = 0;

            //we need a count of grade, res status, and transported to know which grade offsets to use
            System.Data.DataTable dtStuCount = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Grade, IFNULL(ResidentStatus,0) AS ResidentStatus, IFNULL(Transported,0) AS Transported FROM " + class_student_yearxxyy + " WHERE StuRefNum = " + SqlNumber(sturefnum) + ";");

            // Rows[0] is read without a count check, so the student must have a row in this year's
            // Students table. If the row is missing, this line throws, whereas
            // UseTranscriptDataForAStudent skips such a student. ResidentStatus and Transported
            // default to 0 through IFNULL in the query.
            intGrade = System.Convert.ToInt32(dtStuCount.Rows[0]["Grade"]);
            intResStatus = System.Convert.ToInt32(dtStuCount.Rows[0]["ResidentStatus"]);
            intTransported = System.Convert.ToInt32(dtStuCount.Rows[0]["Transported"]);

            //get all of the transcript data for this student's SCO and TRBASE records
            string strSql = "SELECT ts.StuRefNum, ts.CourseNum, ts.Year, ts.IsStudentInGPA, ts.TermNumber, tc.IsCourseInGPA, ts.GradeNumber, "
            + " tg.GradeValue, tg.RaisedValue, tg.LoweredValue, tg.IsGradeInGPA, tc.GradingScaleType, tg.IsGradeInGCR, tc.CourseWeight, tc.Divisor, "
            + " ts.IsStudentInGCR, tc.IsCourseInGCR, tg.IsGradeInGCR, ts.IsTransferGrade, ts.GradeLevel "
            + " , IFNULL(ts.CreditsEarnedOverride, 0) AS CreditsEarnedOverride "
            + " , IFNULL(ts.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride "
            + " FROM " + class_transstu_buildingtable + " ts "
            + " JOIN " + class_transcours_buildingtable + " tc "
            + " ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year "
            + " JOIN " + class_transgrades + " tg "
            + " ON ts.Year = tg.Year AND ts.GradeNumber = tg.GradeNumber "
            + " WHERE StuRefNum = " + SqlNumber(sturefnum) + ";";

            // Holds one row per transcript grade, combining the student record with its course and
            // grade definitions for the same year. Override columns come back as 0 when null. This
            // table and the base table below are the only transcript inputs to the TransCalc
            // helpers.
            System.Data.DataTable dtTransvallsmipl = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql);
            // All base transcript rows for the student, passed alongside the joined rows.
            System.Data.DataTable dtTransitideeby = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + class_transbase_buildingtable + " WHERE StuRefNum = " + SqlNumber(sturefnum) + ";");


            //calc GPA up to current year
            VelleLor.GPAData gpaData = new VelleLor.GPAData();
            // Must run inside a web request with session state, because the calculation year comes
            // from the session.
            int schoolyear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            //we need these to get the current year GP and credit data 
            TransCalcCumGPA(gpaData, dtTransitideeby, dtTransvallsmipl, 1, schoolyear, 0, intGrade, intResStatus, intTransported, client_number, roundPlaces);
            // Called after TransCalcCumGPA with the same year-range arguments. It returns the
            // earned credits, whereas the GPA call fills gpaData in place.
            double creditsEarned = TransCalcCumCredit(dtTransitideeby, dtTransvallsmipl, 1, schoolyear, 0, intGrade, client_number);

            // Current-year transfer grades are handled in a separate step. This call receives the
            // gpaData filled above, and the credit call below receives creditsEarned and returns
            // the value that replaces it, so both must run after the cumulative calls.
            TransCalcCumGPATransferCY(gpaData, dtTransvallsmipl, intGrade, intResStatus, intTransported, schoolyear, client_number, roundPlaces);
            creditsEarned = TransCalcCumCreditTransferCY(dtTransvallsmipl, creditsEarned, schoolyear);


            //this gets the grade data for a student to compare
            strSql = "SELECT Earned, Attempted, GradePoints, PrevNumRaisedGrades FROM " + class_schoolgradeother_yearxxyy + " WHERE StuRefNum = " + SqlNumber(sturefnum) + ";";
            // At most the first row is used. The fourth column is selected but not compared.
            System.Data.DataTable dtCurGradeOth = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql);

            //if student has a schedule grade other record, we need to check to see if it differs
            if (dtCurGradeOth.Rows.Count > 0)
            {

                //report because of diff
                if ((Math.Abs(gpaData.CumWeight - Convert.ToDouble(dtCurGradeOth.Rows[0]["Attempted"])) > 0.0009) || (Math.Abs(gpaData.CumPoints - Convert.ToDouble(dtCurGradeOth.Rows[0]["GradePoints"])) > 0.0009) || (Math.Abs(creditsEarned - Convert.ToDouble(dtCurGradeOth.Rows[0]["Earned"])) > 0.0009))
                {
                    // Both sides are recorded, so the grid can show stored and recomputed values
                    // side by side.
                    entry.StuRefNum = sturefnum;
                    entry.NewRecord = false;
                    entry.PrevAttempted = Convert.ToDouble(dtCurGradeOth.Rows[0]["Attempted"]);
                    entry.PrevEarned = Convert.ToDouble(dtCurGradeOth.Rows[0]["Earned"]);
                    entry.PrevGradePts = Convert.ToDouble(dtCurGradeOth.Rows[0]["GradePoints"]);
                    entry.CalcAttempted = gpaData.CumWeight;
                    entry.CalcEarned = creditsEarned;
                    entry.CalcGradePts = gpaData.CumPoints;
                    return true;
                }
                // A stored row within tolerance on all three measures is not reported.
                return false;
            }
            else //new record *most likely to happen in STU-DNT mode with new first term classes if no one has looked up previous grades yet in that term
            {

                //check to see if a record needs to be written
                if ((gpaData.CumWeight != 0) || (creditsEarned != 0) || (gpaData.CumPoints != 0))
                {
                    entry.StuRefNum = sturefnum;
                    entry.NewRecord = true;

                    // Prev values are zero because nothing is stored yet. This is what makes a new
                    // record also count as a difference in RectifyCumulTranscriptDiffs.
                    entry.PrevAttempted = 0d;
                    entry.PrevEarned = 0d;
                    entry.PrevGradePts = 0d;

                    entry.CalcAttempted = gpaData.CumWeight;
                    entry.CalcEarned = creditsEarned;
                    entry.CalcGradePts = gpaData.CumPoints;
                    return true;
                }
            }
            // Reached only when no stored row exists and every computed value is zero.
            return false;
        }

        /// <summary>
        /// Session-bound entry point. It collects the SQL year and a user name from the session,
        /// opens nothing itself, and hands a new connection object to the Grades_thread_safe
        /// overload, returning that overload's int result unchanged.
        /// </summary>
        public static int EnsureScheduleGradesOtherRows()
        {
            //Gets the needed variables
            string currentYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            // Fallback name used when the session holds no CurrentUserSettings or its UserName is
            // null or empty.
            string callingUser = "EnsureSGO";
            CurrentUserSettings user = System.Web.HttpContext.Current.Session["currUserObject"] as CurrentUserSettings;
            if (user != null)
            {
                if (string.IsNullOrEmpty(user.UserName) == false)
                {
                    callingUser = user.UserName;
                }
            }

            // Built from the shared connection string. The overload receives it as a parameter, so
            // it needs no session values of its own.
            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            //calling an overloaded function in the threadsafe class
            return Grades_thread_safe.EnsureScheduleGradesOtherRows(currentYear, callingUser, myConnection, 0L);
        }

        /// <summary>
        /// Session-bound overload. It reads the year, building, client number and rounding setting
        /// on the request thread and forwards them together with a new connection. The second
        /// overload and everything it calls take only plain values and the connection.
        /// </summary>
        public static void UseTranscriptDataAll(int MainFilterType, string MainFilterValue, string FilterYear)
        {
            //School and client and bldgNumber specs aren't thread safe, so these are coming from the session object
            int school_year_as_of_fall = System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            string yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

            // The building number comes from the current license specs and selects the
            // building-numbered transcript tables.
            int bldgNum = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            //used for conditional logic steps
            int client_number = Lic_Specs.GetClientNumAsLong();
            // Read once per run and passed down to every student's GPA calculation.
            int roundPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);

            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            //pass, built out functions below
            UseTranscriptDataAll(MainFilterType, MainFilterValue, FilterYear,
                school_year_as_of_fall,
                client_number,
                roundPlaces,
                bldgNum,
                yearXXYY,
                myConnection);
        }

        /// <summary>
        /// Chooses the set of students from the filter arguments, then recomputes and writes each
        /// one in turn through UseTranscriptDataForAStudent, all on the single connection it is
        /// given.
        /// </summary>
        public static void UseTranscriptDataAll(int MainFilterType, string MainFilterValue, string FilterYear,
            int school_year_as_of_fall,
            int client_number,
            int roundPlaces,
            int bldgNum,
            string yearXXYY,
            MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            //initializing table values
            string class_student_yearxxyy = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string class_transstu_numtable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", bldgNum);

            //Variable we need to build out the string as well as our select variable, uses the 3 parameters passed to this function
            string strAs400Select = "";
            // MainFilterType 1 keeps students with a transcript row of grade number
            // MainFilterValue in FilterYear. Type 2 does the same for course number. Any other
            // value selects every student in the building and ignores both filter values. For
            // example, type 2 with "1234" and "2020" processes only students holding course 1234
            // in year 2020.
            switch (MainFilterType)
            {
                case 1: //grade
                    // DISTINCT is needed because one student can have several matching transcript
                    // rows, and each student should be processed once. If MainFilterValue is not
                    // numeric, SqlNumber yields NULL, "= NULL" matches no row in SQL, and no
                    // student is processed.
                    strAs400Select = "SELECT DISTINCT s.StuRefNum FROM " + class_student_yearxxyy + " s JOIN " + class_transstu_numtable + " ts ON s.StuRefNum = ts.StuRefNum WHERE s.Grade < 98 AND ts.GradeNumber = " + SqlNumber(MainFilterValue) + " AND ts.Year = " + SqlNumber(FilterYear) + " AND s.DbBuildingNumber = " + bldgNum.ToString() + ";";
                    break;
                case 2: //course
                    strAs400Select = "SELECT DISTINCT s.StuRefNum FROM " + class_student_yearxxyy + " s JOIN " + class_transstu_numtable + " ts ON s.StuRefNum = ts.StuRefNum WHERE s.Grade < 98 AND ts.CourseNum = " + SqlNumber(MainFilterValue) + " AND ts.Year = " + SqlNumber(FilterYear) + " AND s.DbBuildingNumber = " + bldgNum.ToString() + ";";
                    break;
                default:
                    // This branch excludes students with Grade 98 or higher, whereas
                    // RectifyCumulTranscriptDiffs excludes only Grade 98. A student with Grade 99
                    // is therefore audited there but not updated here.
                    strAs400Select = "SELECT s.StuRefNum FROM " + class_student_yearxxyy + " s WHERE s.Grade < 98 AND s.DbBuildingNumber = " + bldgNum.ToString() + ";";
                    break;
            }

            //Datatable we will loop through
            System.Data.DataTable dtTransStu = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strAs400Select, myConnection);

            //Loop through that datatable of student references
            foreach (System.Data.DataRow dr in dtTransStu.Rows)
            {
                // Each student is handled independently on the shared connection. The loop has no
                // catch, so an exception for one student ends the run for the students after it.
                UseTranscriptDataForAStudent(dr["StuRefNum"].ToString(),
                    school_year_as_of_fall,
                    client_number,
                    roundPlaces,
                    bldgNum,
                    yearXXYY,
                    myConnection);
            }
        }

        /// <summary>
        /// Write-side counterpart of CheckTranscriptDataForAStudent. It builds the same inputs,
        /// calls the same TransCalc helpers in the same order, and then updates or inserts the
        /// student's ScheduleGradesOther row. It uses the passed connection and values instead of
        /// session state.
        /// </summary>
        public static void UseTranscriptDataForAStudent(string sturefnum,
            int school_year_as_of_fall,
            int client_number,
            int roundPlaces,
            int bldgNum,
            string yearXXYY,
            MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            //we need these tables

            string class_transstu_buildingtable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", bldgNum);
            string class_transbase_buildingtable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Base", bldgNum);
            string class_transcours_buildingtable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", bldgNum);
            string class_transgrades = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", bldgNum);
            string class_student_yearxxyy = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string class_schoolgradeother_yearxxyy = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGradesOther", yearXXYY);

            int intGrade = 0;
            int intResStatus = 0;
            int intTransported = 0;

            //we need a count of grade, res status, and transported to know which grade offsets to use
            string strAs400Select = "SELECT Grade,IFNULL(ResidentStatus,0) AS ResidentStatus,IFNULL(Transported,0) AS Transported FROM " + class_student_yearxxyy + " WHERE StuRefNum = " + SqlNumber(sturefnum) + ";";

            System.Data.DataTable dtStuCount = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strAs400Select, myConnection);

            // A student with no row in this year's Students table is skipped silently, with
            // nothing computed or written.
            if (dtStuCount.Rows.Count > 0)
            {
                intGrade = System.Convert.ToInt32(dtStuCount.Rows[0]["Grade"]);
                intResStatus = System.Convert.ToInt32(dtStuCount.Rows[0]["ResidentStatus"]);
                intTransported = System.Convert.ToInt32(dtStuCount.Rows[0]["Transported"]);

                //get all of the transcript data for this student's SCO and TRBASE records
                strAs400Select = "SELECT ts.StuRefNum, ts.CourseNum, ts.Year, ts.IsStudentInGPA, ts.TermNumber, tc.IsCourseInGPA, ts.GradeNumber, "
                + " tg.GradeValue, tg.RaisedValue, tg.LoweredValue, tg.IsGradeInGPA, tc.GradingScaleType, tg.IsGradeInGCR, tc.CourseWeight, tc.Divisor, "
                + " ts.IsStudentInGCR, tc.IsCourseInGCR, tg.IsGradeInGCR, ts.IsTransferGrade, ts.GradeLevel "
                + " , IFNULL(ts.CreditsEarnedOverride, 0) AS CreditsEarnedOverride "
                + " , IFNULL(ts.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride "
                + " FROM " + class_transstu_buildingtable + " ts "
                + " JOIN " + class_transcours_buildingtable + " tc "
                + " ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year "
                + " JOIN " + class_transgrades + " tg "
                + " ON ts.Year = tg.Year AND ts.GradeNumber = tg.GradeNumber "
                + " WHERE StuRefNum = " + SqlNumber(sturefnum) + ";";

                // Same joined transcript query as the check path, so both paths compute from
                // identical inputs.
                System.Data.DataTable dtTransvallsmipl = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strAs400Select, myConnection);
                strAs400Select = "SELECT * FROM " + class_transbase_buildingtable + " WHERE StuRefNum = " + SqlNumber(sturefnum) + ";";

                System.Data.DataTable dtTransitideeby = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strAs400Select, myConnection);

                //calc GPA up to current year
                VelleLor.GPAData gpaData = new VelleLor.GPAData();
                // Comes from the session overload's schoolSpecsYear value, so it matches the year
                // used by CheckTranscriptDataForAStudent in the same session.
                int schoolyear = school_year_as_of_fall;

                //we need these to get the current year GP and credit data
                double creditsEarned = 0;
                // Order matters: the cumulative GPA and credit calls run first, and the
                // current-year transfer calls then take gpaData and creditsEarned as left by them.
                TransCalcCumGPA(gpaData, dtTransitideeby, dtTransvallsmipl, 1, schoolyear, 0, intGrade, intResStatus, intTransported, client_number, roundPlaces);
                creditsEarned = TransCalcCumCredit(dtTransitideeby, dtTransvallsmipl, 1, schoolyear, 0, intGrade, client_number);

                TransCalcCumGPATransferCY(gpaData, dtTransvallsmipl, intGrade, intResStatus, intTransported, schoolyear, client_number, roundPlaces);
                creditsEarned = TransCalcCumCreditTransferCY(dtTransvallsmipl, creditsEarned, schoolyear);

                //this gets the grade data for a student to compare
                strAs400Select = "SELECT Earned, "
                + "Attempted, "
                + "GradePoints, "
                + "PrevNumRaisedGrades "
                + "FROM " + class_schoolgradeother_yearxxyy + " WHERE StuRefNum = " + SqlNumber(sturefnum) + ";";

                // Only Rows[0] is used, so if a student had several rows the first one returned is
                // the one compared.
                System.Data.DataTable dtCurGradeOth = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strAs400Select, myConnection);

                //if student has a schedule grade other record, we need to check to see if we need to update it
                if (dtCurGradeOth.Rows.Count > 0)
                {
                    //do update because of diff
                    if ((Math.Abs(gpaData.CumWeight - Convert.ToDouble(dtCurGradeOth.Rows[0]["Attempted"])) > 0.0005) || (Math.Abs(gpaData.CumPoints - Convert.ToDouble(dtCurGradeOth.Rows[0]["GradePoints"])) > 0.0005) || (Math.Abs(creditsEarned - Convert.ToDouble(dtCurGradeOth.Rows[0]["Earned"])) > 0.0005))
                    {
                        // Overwrites all four values and stamps UpdateDate with the server time.
                        // The WHERE clause matches by StuRefNum, so every row for that student is
                        // updated.
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + class_schoolgradeother_yearxxyy + " SET Earned = " + creditsEarned + ", " +
                            "Attempted = " + gpaData.CumWeight + ", " +
                            "GradePoints = " + gpaData.CumPoints + ", " +
                            "PrevNumRaisedGrades = " + gpaData.RaisedGrades + ", " +
                            "UpdateDate = NOW() " +
                            "WHERE StuRefNum = " + SqlNumber(sturefnum) + ";",
                            myConnection
                            );
                    }
                    //no differences, but the update date is still refreshed for this client
                    else if (client_number == 1668)
                    {
                        // Writes the same full UPDATE as the branch above, so for client 1668 the
                        // stored values, including PrevNumRaisedGrades, are rewritten on every run
                        // even when they already match.
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + class_schoolgradeother_yearxxyy + " SET Earned = " + creditsEarned + ", " +
                            "Attempted = " + gpaData.CumWeight + ", " +
                            "GradePoints = " + gpaData.CumPoints + ", " +
                            "PrevNumRaisedGrades = " + gpaData.RaisedGrades + ", " +
                            "UpdateDate = NOW() " +
                            "WHERE StuRefNum = " + SqlNumber(sturefnum) + ";",
                            myConnection
                            );

                    }
                }
                else //insert record *most likely to happen in STU-DNT mode with new first term classes if no one has looked up previous grades yet in that term
                {
                    //just insert regardless, since there's no SGO record to begin with
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + class_schoolgradeother_yearxxyy + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateDate) VALUES (" + SqlNumber(sturefnum) + ", " + creditsEarned + ", " + gpaData.CumWeight + ", " + gpaData.CumPoints + ", " + gpaData.RaisedGrades + ", NOW());",
                        myConnection
                        );
                }
            }
        }

        //numeric values are written into the SQL as plain numbers only
        private static string SqlNumber(string value)
        {
            // Turns a string into a numeric SQL literal, or into NULL when it is not a number.
            // Only the parsed decimal reaches the SQL text, never the raw string.
            decimal number;
            // NumberStyles.Float accepts surrounding spaces, a leading sign, a decimal point and
            // an exponent, but not thousands separators. With the invariant culture, "1,000"
            // fails, while " 007 " parses as 7. A null input also fails to parse.
            if (decimal.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                // Invariant formatting always uses a period as the decimal separator. Decimal
                // keeps the scale of its input, so "12.50" is written as 12.50.
                return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers place this in comparisons such as "StuRefNum = NULL", which no row satisfies
            // in SQL. A non-numeric student reference therefore selects or updates nothing. In the
            // INSERT, the literal NULL is stored as the StuRefNum value.
            return "NULL";
        }

    }
}
