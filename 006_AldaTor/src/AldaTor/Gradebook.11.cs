/*
 * Recomputes each student's stored semester or trimester percentage by blending the percentages of
 * the shorter terms inside it, such as quarters, hexes and an exam. The method first reads, for
 * the current teacher's section, the term weights, the per-term calculation settings and all grade
 * cutoffs. A first switch keyed by grade_to_calc and grading_scheme_id then filters cutoffs and
 * fetches assignment scores only for the terms the target needs. A per-student loop checks locks,
 * missing grades and cutoff agreement, weights each CalculateToDate percentage by its term weight
 * and appends one UPDATE statement to a shared string. After the loop, all queued statements are
 * sent in a single RunNonQueryTransaction call.
 */
using System;
using System.Data;

namespace AldaTor
{
    public partial class Gradebook
    {
        /// <summary>
        /// grade_to_calc selects the target. 2 and 3 feed Sem1CurrentPercentage and
        /// Sem2CurrentPercentage, and 8, 9 and 10 feed Tri1CurrentPercentage to
        /// Tri3CurrentPercentage in the per-student switch; 1 and 17 have branches only in the
        /// loading switch. grading_scheme_id picks the term family (quarters or hexes) and sets the
        /// course flags. Nothing is returned, so callers see the effect only in the grades table
        /// after the final transaction.
        /// </summary>
        public static void CalculateSecondLevelGradePercentages(Int32 course_number, Int32 course_section_id, int grade_to_calc, int grading_scheme_id)
        {
            // Every lookup below pairs this teacher number with course_number and
            // course_section_id, so the weights, settings, cutoffs, scores and students all come
            // from the same teacher's section.
            int teacher_ref_num = GetCurrentTeacherNum();
            // Physical table names are resolved at run time by SqlTableDefinitions from a base
            // name and then spliced into the SQL text, so the same code reads and writes whichever
            // table that call returns.
            string mygradestable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
            // The grade-calculation table holds one row of settings per GradeTermCode for the
            // section; it is read once into mysettings below.
            string mygradecalctable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
            // The cutoff table is read once into mygradecutoffs and then split per term with
            // DataView filters instead of one query per term.
            string mygradecutofftable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
            // This session flag is passed to every CalculateToDate and FindThePercentage call.
            // Convert.ToBoolean on a null object returns false, so a missing session value means
            // the flag is off.
            bool isRoundToDetermineGrades = Convert.ToBoolean(GetSessionObj("IsRoundToDetermineGrades"));
            // The course-specific table supplies the term weights; only its first row is read, and
            // any further rows are ignored.
            DataTable myagscheme = LoadCourseSpecificInfo(teacher_ref_num, (Int32)course_number, course_section_id);
            // All fourteen weights start at 0, so a course with no row in myagscheme contributes
            // nothing. Every weight sum below is then 0, no term data is loaded, and each
            // per-student branch that passes its gates queues a 0 instead of dividing.
            Int32 qtr1_grade_weight = 0;
            Int32 qtr2_grade_weight = 0;
            Int32 qtr3_grade_weight = 0;
            Int32 qtr4_grade_weight = 0;
            // The six hex weights split a year into six parts. Sem1 uses hexes 1 to 3, Sem2 uses
            // hexes 4 to 6, and each trimester uses a pair: 1 and 2, 3 and 4, or 5 and 6.
            Int32 hex1_grade_weight = 0;
            Int32 hex2_grade_weight = 0;
            Int32 hex3_grade_weight = 0;
            Int32 hex4_grade_weight = 0;
            Int32 hex5_grade_weight = 0;
            Int32 hex6_grade_weight = 0;
            // Four exam weights are read from separate columns. The year weight is used by the
            // year targets, S1T1 by Sem1 and Tri1, T2 by Tri2, and S2T3 by Sem2 and Tri3, as the
            // sums further down show.
            Int32 examyr_grade_weight = 0;
            Int32 exams1t1_grade_weight = 0;
            Int32 examt2_grade_weight = 0;
            Int32 examt3s2_grade_weight = 0;
            // This is a shared scratch total. The loading switch sets it to decide whether to
            // fetch data, and each per-student branch recomputes it before dividing, so its value
            // at any point reflects only its most recent assignment.
            Int32 coursesumweight = 0;
            // When the row exists, Convert.ToInt32 throws on DBNull, so every weight column must
            // hold a number. When no row exists, all weights stay 0.
            if (myagscheme.Rows.Count > 0)
            {
                // Quarter weights are relative, not percentages that must total 100. For example,
                // 1 and 1 give the same split as 50 and 50, because every blend divides by the sum
                // of the weights it used.
                qtr1_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Qtr1GradeWeight"]);
                qtr2_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Qtr2GradeWeight"]);
                qtr3_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Qtr3GradeWeight"]);
                qtr4_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Qtr4GradeWeight"]);
                hex1_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Hex1GradeWeight"]);
                hex2_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Hex2GradeWeight"]);
                hex3_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Hex3GradeWeight"]);
                hex4_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Hex4GradeWeight"]);
                hex5_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Hex5GradeWeight"]);
                hex6_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["Hex6GradeWeight"]);
                // The year exam weight is added to the four-quarter or six-hex total in the year
                // and final-exam loading branches.
                examyr_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["ExamGradeWeightYear"]);
                exams1t1_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["ExamGradeWeightS1T1"]);
                examt2_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["ExamGradeWeightT2"]);
                examt3s2_grade_weight = Convert.ToInt32(myagscheme.Rows[0]["ExamGradeWeightS2T3"]);
            }
            // One settings row per GradeTermCode is expected. The rows are picked out in memory
            // with DataTable.Select below rather than with a separate query per term.
            DataTable mysettings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType , IsGradeScaleBased , GradeScaleMax , GradeTermCode FROM " + mygradecalctable + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND TeacherNumber = " + teacher_ref_num.ToString() + ";");
            // These are the defaults used when a quarter has no settings row: calculation type 1,
            // not scale based, scale max 0. They are passed unchanged to CalculateToDate for that
            // term.
            Int32 qtr1_calc_type = 1;
            bool qtr1_is_scale = false;
            double qtr1_scale_max = 0;
            // Select filters the in-memory settings by the quarter's numeric term code. If
            // duplicate rows exist for a term, only the first match is used.
            DataRow[] rowqtr1 = mysettings.Select("GradeTermCode = " + ((int)TermNums.QTR1).ToString());
            if (rowqtr1.Length > 0)
            {
                qtr1_calc_type = Convert.ToInt32(rowqtr1[0]["GradeCalculationType"]);
                qtr1_is_scale = Convert.ToBoolean(rowqtr1[0]["IsGradeScaleBased"]);
                qtr1_scale_max = Convert.ToDouble(rowqtr1[0]["GradeScaleMax"]);
            }
            Int32 qtr2_calc_type = 1;
            bool qtr2_is_scale = false;
            double qtr2_scale_max = 0;
            // Quarter 2 follows the same pattern: defaults first, then overridden only when a
            // settings row for QTR2 exists.
            DataRow[] rowqtr2 = mysettings.Select("GradeTermCode = " + ((int)TermNums.QTR2).ToString());
            if (rowqtr2.Length > 0)
            {
                qtr2_calc_type = Convert.ToInt32(rowqtr2[0]["GradeCalculationType"]);
                qtr2_is_scale = Convert.ToBoolean(rowqtr2[0]["IsGradeScaleBased"]);
                qtr2_scale_max = Convert.ToDouble(rowqtr2[0]["GradeScaleMax"]);
            }
            Int32 qtr3_calc_type = 1;
            bool qtr3_is_scale = false;
            double qtr3_scale_max = 0;
            // Quarters 3 and 4 feed only the Sem2 and year calculations. Their settings are still
            // read for every call, whatever grade_to_calc is.
            DataRow[] rowqtr3 = mysettings.Select("GradeTermCode = " + ((int)TermNums.QTR3).ToString());
            if (rowqtr3.Length > 0)
            {
                qtr3_calc_type = Convert.ToInt32(rowqtr3[0]["GradeCalculationType"]);
                qtr3_is_scale = Convert.ToBoolean(rowqtr3[0]["IsGradeScaleBased"]);
                qtr3_scale_max = Convert.ToDouble(rowqtr3[0]["GradeScaleMax"]);
            }
            Int32 qtr4_calc_type = 1;
            bool qtr4_is_scale = false;
            double qtr4_scale_max = 0;
            DataRow[] rowqtr4 = mysettings.Select("GradeTermCode = " + ((int)TermNums.QTR4).ToString());
            if (rowqtr4.Length > 0)
            {
                qtr4_calc_type = Convert.ToInt32(rowqtr4[0]["GradeCalculationType"]);
                qtr4_is_scale = Convert.ToBoolean(rowqtr4[0]["IsGradeScaleBased"]);
                qtr4_scale_max = Convert.ToDouble(rowqtr4[0]["GradeScaleMax"]);
            }
            DataRow[] rowsem1 = mysettings.Select("GradeTermCode = " + ((int)TermNums.SEM1).ToString());
            if (rowsem1.Length > 0)
            {
                Int32 sem1_calc_type = Convert.ToInt32(rowsem1[0]["GradeCalculationType"]);
                bool sem1_is_scale = Convert.ToBoolean(rowsem1[0]["IsGradeScaleBased"]);
                double sem1_scale_max = Convert.ToDouble(rowsem1[0]["GradeScaleMax"]);
            }
            DataRow[] rowsem2 = mysettings.Select("GradeTermCode = " + ((int)TermNums.SEM2).ToString());
            if (rowsem2.Length > 0)
            {
                Int32 sem2_calc_type = Convert.ToInt32(rowsem2[0]["GradeCalculationType"]);
                bool sem2_is_scale = Convert.ToBoolean(rowsem2[0]["IsGradeScaleBased"]);
                double sem2_scale_max = Convert.ToDouble(rowsem2[0]["GradeScaleMax"]);
            }
            DataRow[] rowtri1 = mysettings.Select("GradeTermCode = " + ((int)TermNums.TRI1).ToString());
            if (rowtri1.Length > 0)
            {
                Int32 tri1_calc_type = Convert.ToInt32(rowtri1[0]["GradeCalculationType"]);
                bool tri1_is_scale = Convert.ToBoolean(rowtri1[0]["IsGradeScaleBased"]);
                double tri1_scale_max = Convert.ToDouble(rowtri1[0]["GradeScaleMax"]);
            }
            DataRow[] rowtri2 = mysettings.Select("GradeTermCode = " + ((int)TermNums.TRI2).ToString());
            if (rowtri2.Length > 0)
            {
                Int32 tri2_calc_type = Convert.ToInt32(rowtri2[0]["GradeCalculationType"]);
                bool tri2_is_scale = Convert.ToBoolean(rowtri2[0]["IsGradeScaleBased"]);
                double tri2_scale_max = Convert.ToDouble(rowtri2[0]["GradeScaleMax"]);
            }
            DataRow[] rowtri3 = mysettings.Select("GradeTermCode = " + ((int)TermNums.TRI3).ToString());
            if (rowtri3.Length > 0)
            {
                Int32 tri3_calc_type = Convert.ToInt32(rowtri3[0]["GradeCalculationType"]);
                bool tri3_is_scale = Convert.ToBoolean(rowtri3[0]["IsGradeScaleBased"]);
                double tri3_scale_max = Convert.ToDouble(rowtri3[0]["GradeScaleMax"]);
            }
            // The hex settings use the same default-then-override pattern. Each hex's three values
            // travel together into its CalculateToDate call, for example hex3_calc_type,
            // hex3_is_scale and hex3_scale_max with the hex 3 scores and cutoffs.
            Int32 hex1_calc_type = 1;
            bool hex1_is_scale = false;
            double hex1_scale_max = 0;
            DataRow[] rowhex1 = mysettings.Select("GradeTermCode = " + ((int)TermNums.HEX1).ToString());
            if (rowhex1.Length > 0)
            {
                hex1_calc_type = Convert.ToInt32(rowhex1[0]["GradeCalculationType"]);
                hex1_is_scale = Convert.ToBoolean(rowhex1[0]["IsGradeScaleBased"]);
                hex1_scale_max = Convert.ToDouble(rowhex1[0]["GradeScaleMax"]);
            }
            Int32 hex2_calc_type = 1;
            bool hex2_is_scale = false;
            double hex2_scale_max = 0;
            // If HEX2 has no settings row, hex 2 is calculated with type 1, not scale based and
            // scale max 0, even when hex 1 has explicit settings.
            DataRow[] rowhex2 = mysettings.Select("GradeTermCode = " + ((int)TermNums.HEX2).ToString());
            if (rowhex2.Length > 0)
            {
                hex2_calc_type = Convert.ToInt32(rowhex2[0]["GradeCalculationType"]);
                hex2_is_scale = Convert.ToBoolean(rowhex2[0]["IsGradeScaleBased"]);
                hex2_scale_max = Convert.ToDouble(rowhex2[0]["GradeScaleMax"]);
            }
            Int32 hex3_calc_type = 1;
            bool hex3_is_scale = false;
            double hex3_scale_max = 0;
            DataRow[] rowhex3 = mysettings.Select("GradeTermCode = " + ((int)TermNums.HEX3).ToString());
            if (rowhex3.Length > 0)
            {
                hex3_calc_type = Convert.ToInt32(rowhex3[0]["GradeCalculationType"]);
                hex3_is_scale = Convert.ToBoolean(rowhex3[0]["IsGradeScaleBased"]);
                hex3_scale_max = Convert.ToDouble(rowhex3[0]["GradeScaleMax"]);
            }
            Int32 hex4_calc_type = 1;
            bool hex4_is_scale = false;
            double hex4_scale_max = 0;
            DataRow[] rowhex4 = mysettings.Select("GradeTermCode = " + ((int)TermNums.HEX4).ToString());
            if (rowhex4.Length > 0)
            {
                hex4_calc_type = Convert.ToInt32(rowhex4[0]["GradeCalculationType"]);
                hex4_is_scale = Convert.ToBoolean(rowhex4[0]["IsGradeScaleBased"]);
                hex4_scale_max = Convert.ToDouble(rowhex4[0]["GradeScaleMax"]);
            }
            Int32 hex5_calc_type = 1;
            bool hex5_is_scale = false;
            double hex5_scale_max = 0;
            // Hexes 5 and 6 feed Sem2, in hex schemes, and Tri3.
            DataRow[] rowhex5 = mysettings.Select("GradeTermCode = " + ((int)TermNums.HEX5).ToString());
            if (rowhex5.Length > 0)
            {
                hex5_calc_type = Convert.ToInt32(rowhex5[0]["GradeCalculationType"]);
                hex5_is_scale = Convert.ToBoolean(rowhex5[0]["IsGradeScaleBased"]);
                hex5_scale_max = Convert.ToDouble(rowhex5[0]["GradeScaleMax"]);
            }
            Int32 hex6_calc_type = 1;
            bool hex6_is_scale = false;
            double hex6_scale_max = 0;
            DataRow[] rowhex6 = mysettings.Select("GradeTermCode = " + ((int)TermNums.HEX6).ToString());
            if (rowhex6.Length > 0)
            {
                hex6_calc_type = Convert.ToInt32(rowhex6[0]["GradeCalculationType"]);
                hex6_is_scale = Convert.ToBoolean(rowhex6[0]["IsGradeScaleBased"]);
                hex6_scale_max = Convert.ToDouble(rowhex6[0]["GradeScaleMax"]);
            }
            // Each exam term has its own settings, paired in the calculations with the matching
            // exam cutoffs and scores: SEM1EXAM with the Sem1 exam percentage, SEM2EXAM with Sem2,
            // and TRI1EXAM to TRI3EXAM with the three trimesters.
            Int32 sem1exam_calc_type = 1;
            bool sem1exam_is_scale = false;
            double sem1exam_scale_max = 0;
            DataRow[] rowsem1exam = mysettings.Select("GradeTermCode = " + ((int)TermNums.SEM1EXAM).ToString());
            if (rowsem1exam.Length > 0)
            {
                sem1exam_calc_type = Convert.ToInt32(rowsem1exam[0]["GradeCalculationType"]);
                sem1exam_is_scale = Convert.ToBoolean(rowsem1exam[0]["IsGradeScaleBased"]);
                sem1exam_scale_max = Convert.ToDouble(rowsem1exam[0]["GradeScaleMax"]);
            }
            Int32 sem2exam_calc_type = 1;
            bool sem2exam_is_scale = false;
            double sem2exam_scale_max = 0;
            DataRow[] rowsem2exam = mysettings.Select("GradeTermCode = " + ((int)TermNums.SEM2EXAM).ToString());
            if (rowsem2exam.Length > 0)
            {
                sem2exam_calc_type = Convert.ToInt32(rowsem2exam[0]["GradeCalculationType"]);
                sem2exam_is_scale = Convert.ToBoolean(rowsem2exam[0]["IsGradeScaleBased"]);
                sem2exam_scale_max = Convert.ToDouble(rowsem2exam[0]["GradeScaleMax"]);
            }
            // The trimester exam settings are used only when the matching trimester branch adds an
            // exam percentage. That needs a positive S1T1, T2 or S2T3 weight and the course flag
            // checked in that branch.
            Int32 tri1exam_calc_type = 1;
            bool tri1exam_is_scale = false;
            double tri1exam_scale_max = 0;
            DataRow[] rowtri1exam = mysettings.Select("GradeTermCode = " + ((int)TermNums.TRI1EXAM).ToString());
            if (rowtri1exam.Length > 0)
            {
                tri1exam_calc_type = Convert.ToInt32(rowtri1exam[0]["GradeCalculationType"]);
                tri1exam_is_scale = Convert.ToBoolean(rowtri1exam[0]["IsGradeScaleBased"]);
                tri1exam_scale_max = Convert.ToDouble(rowtri1exam[0]["GradeScaleMax"]);
            }
            Int32 tri2exam_calc_type = 1;
            bool tri2exam_is_scale = false;
            double tri2exam_scale_max = 0;
            DataRow[] rowtri2exam = mysettings.Select("GradeTermCode = " + ((int)TermNums.TRI2EXAM).ToString());
            if (rowtri2exam.Length > 0)
            {
                tri2exam_calc_type = Convert.ToInt32(rowtri2exam[0]["GradeCalculationType"]);
                tri2exam_is_scale = Convert.ToBoolean(rowtri2exam[0]["IsGradeScaleBased"]);
                tri2exam_scale_max = Convert.ToDouble(rowtri2exam[0]["GradeScaleMax"]);
            }
            Int32 tri3exam_calc_type = 1;
            bool tri3exam_is_scale = false;
            double tri3exam_scale_max = 0;
            DataRow[] rowtri3exam = mysettings.Select("GradeTermCode = " + ((int)TermNums.TRI3EXAM).ToString());
            if (rowtri3exam.Length > 0)
            {
                tri3exam_calc_type = Convert.ToInt32(rowtri3exam[0]["GradeCalculationType"]);
                tri3exam_is_scale = Convert.ToBoolean(rowtri3exam[0]["IsGradeScaleBased"]);
                tri3exam_scale_max = Convert.ToDouble(rowtri3exam[0]["GradeScaleMax"]);
            }
            DataRow[] rowyrsemexam = mysettings.Select("GradeTermCode = " + ((int)TermNums.YRsemEXAM).ToString());
            if (rowyrsemexam.Length > 0)
            {
                Int32 yrsemexam_calc_type = Convert.ToInt32(rowyrsemexam[0]["GradeCalculationType"]);
                bool yrsemexam_is_scale = Convert.ToBoolean(rowyrsemexam[0]["IsGradeScaleBased"]);
                double yrsemexam_scale_max = Convert.ToDouble(rowyrsemexam[0]["GradeScaleMax"]);
            }
            DataRow[] rowyrtriexam = mysettings.Select("GradeTermCode = " + ((int)TermNums.YRtriEXAM).ToString());
            if (rowyrtriexam.Length > 0)
            {
                Int32 yrtriexam_calc_type = Convert.ToInt32(rowyrtriexam[0]["GradeCalculationType"]);
                bool yrtriexam_is_scale = Convert.ToBoolean(rowyrtriexam[0]["IsGradeScaleBased"]);
                double yrtriexam_scale_max = Convert.ToDouble(rowyrtriexam[0]["GradeScaleMax"]);
            }
            // When this session flag is true, nodata starts true for every student, and no check
            // ever sets it back to false. Every branch that reaches its nodata test then queues 0
            // instead of a computed percentage.
            bool isgpascalc = Convert.ToBoolean(GetSessionObj("IsCalcUsingLetterGrades"));
            // All cutoffs for the section come from one query, sorted by term and then by
            // CutoffNumber from highest to lowest. Each per-term copy made below keeps that
            // descending order, because a DataView with no Sort follows the table's row order. The
            // literal 0 adds a LogicRuleLimitNumberCount column to every row.
            DataTable mygradecutoffs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeTermCode , GradeNumber , CutoffNumber , LogicRuleLimitNumber , 0 AS LogicRuleLimitNumberCount FROM " + mygradecutofftable + " WHERE TeacherNumber = " + teacher_ref_num.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " ORDER BY GradeTermCode, CutoffNumber DESC;");
            // A DataView holds one RowFilter at a time, so each term gets its own view over the
            // shared table. A view is filtered and copied only when the loading switch selects its
            // term.
            DataView myqtr1dv = new DataView(mygradecutoffs);
            DataView myqtr2dv = new DataView(mygradecutoffs);
            DataView myqtr3dv = new DataView(mygradecutoffs);
            DataView myqtr4dv = new DataView(mygradecutoffs);
            DataView myhex1dv = new DataView(mygradecutoffs);
            DataView myhex2dv = new DataView(mygradecutoffs);
            DataView myhex3dv = new DataView(mygradecutoffs);
            DataView myhex4dv = new DataView(mygradecutoffs);
            DataView myhex5dv = new DataView(mygradecutoffs);
            DataView myhex6dv = new DataView(mygradecutoffs);
            DataView mysem1examdv = new DataView(mygradecutoffs);
            DataView mysem2examdv = new DataView(mygradecutoffs);
            DataView mytri1examdv = new DataView(mygradecutoffs);
            DataView mytri2examdv = new DataView(mygradecutoffs);
            DataView mytri3examdv = new DataView(mygradecutoffs);
            DataView myyrsemexamdv = new DataView(mygradecutoffs);
            DataView myyrtriexamdv = new DataView(mygradecutoffs);
            // These empty tables are placeholders. A term the loading switch does not select keeps
            // an empty cutoff table, and that empty table is what would reach IsIdenticalCutoffs
            // or CalculateToDate for that term.
            DataTable myqtr1gradecutoffs = new DataTable();
            DataTable myqtr2gradecutoffs = new DataTable();
            DataTable myqtr3gradecutoffs = new DataTable();
            DataTable myqtr4gradecutoffs = new DataTable();
            DataTable myhex1gradecutoffs = new DataTable();
            DataTable myhex2gradecutoffs = new DataTable();
            DataTable myhex3gradecutoffs = new DataTable();
            DataTable myhex4gradecutoffs = new DataTable();
            DataTable myhex5gradecutoffs = new DataTable();
            DataTable myhex6gradecutoffs = new DataTable();
            DataTable mysem1examgradecutoffs = new DataTable();
            DataTable mysem2examgradecutoffs = new DataTable();
            DataTable mytri1examgradecutoffs = new DataTable();
            DataTable mytri2examgradecutoffs = new DataTable();
            DataTable mytri3examgradecutoffs = new DataTable();
            DataTable myyrsemexamgradecutoffs = new DataTable();
            DataTable myyrtriexamgradecutoffs = new DataTable();
            // The score tables likewise stay empty unless GetAssignmentScoreInfo fills them for a
            // term the target needs.
            DataTable myqtr1scores = new DataTable();
            DataTable myqtr2scores = new DataTable();
            DataTable myqtr3scores = new DataTable();
            DataTable myqtr4scores = new DataTable();
            DataTable myhex1scores = new DataTable();
            DataTable myhex2scores = new DataTable();
            DataTable myhex3scores = new DataTable();
            DataTable myhex4scores = new DataTable();
            DataTable myhex5scores = new DataTable();
            DataTable myhex6scores = new DataTable();
            DataTable mysem1examscores = new DataTable();
            DataTable mysem2examscores = new DataTable();
            DataTable mytri1examscores = new DataTable();
            DataTable mytri2examscores = new DataTable();
            DataTable mytri3examscores = new DataTable();
            DataTable myyrsemexamscores = new DataTable();
            DataTable myyrtriexamscores = new DataTable();
            // These flags are derived from grading_scheme_id. Schemes 2, 6, 12 and 14 set GPA and
            // semester; 18 and 23 set GPA, trimester and semester; 1, 3, 5, 7, 9, 11, 22, 24 and
            // 26 set only quarter. Any other id leaves all four false.
            bool isgpacourse = false;
            bool issemestercourse = false;
            bool istrimestercourse = false;
            bool isquartercourse = false;
            // Example: scheme 18 sets all three of isgpacourse, istrimestercourse and
            // issemestercourse. That opens the Tri1 exam gate (isgpacourse), the Tri2 exam gate
            // (istrimestercourse) and the Tri3 exam gate (issemestercourse). Every scheme that
            // sets issemestercourse also sets isgpacourse.
            switch (grading_scheme_id)
            {
                case 1:
                    isquartercourse = true;
                    break;
                case 2:
                    isgpacourse = true;
                    issemestercourse = true;
                    break;
                case 3:
                    isquartercourse = true;
                    break;
                case 5:
                    isquartercourse = true;
                    break;
                case 6:
                    isgpacourse = true;
                    issemestercourse = true;
                    break;
                case 7:
                    isquartercourse = true;
                    break;
                case 9:
                    isquartercourse = true;
                    break;
                case 11:
                    isquartercourse = true;
                    break;
                case 12:
                    isgpacourse = true;
                    issemestercourse = true;
                    break;
                case 14:
                    isgpacourse = true;
                    issemestercourse = true;
                    break;
                case 18:
                    isgpacourse = true;
                    istrimestercourse = true;
                    issemestercourse = true;
                    break;
                case 22:
                    isquartercourse = true;
                    break;
                case 23:
                    isgpacourse = true;
                    istrimestercourse = true;
                    issemestercourse = true;
                    break;
                case 24:
                    isquartercourse = true;
                    break;
                case 26:
                    isquartercourse = true;
                    break;
            }
            // This first pass runs once, outside the student loop, and loads only the cutoffs and
            // scores the chosen target uses. It must come before the loop, which reads these
            // tables for every student without reloading them.
            switch (grade_to_calc)
            {
                // Sem1 uses quarters 1 and 2 for schemes 1, 2 and the id equal to TermNums.HEX2's
                // value, and hexes 1 to 3 for schemes 5, 6 and the id equal to TermNums.HEX4's
                // value. Both families add the S1T1 exam weight to their total.
                case 2:
                    //Sem1
                    if (grading_scheme_id == 1 || grading_scheme_id == 2 || grading_scheme_id == (int)TermNums.HEX2)
                    {
                        // Example: weights 40, 40 and 20 sum to 100, so the quarter data loads. If
                        // all three are 0, nothing is fetched and the tables stay empty.
                        coursesumweight = qtr1_grade_weight + qtr2_grade_weight + exams1t1_grade_weight;
                        if (coursesumweight > 0)
                        {
                            // ToTable copies the filtered rows into a new DataTable, so the cutoff
                            // table keeps only QTR1 rows in descending CutoffNumber order.
                            myqtr1dv.RowFilter = "GradeTermCode = " + (int)TermNums.QTR1; //gets all quarter term rows
                            myqtr1gradecutoffs = myqtr1dv.ToTable();
                            myqtr2dv.RowFilter = "GradeTermCode = " + (int)TermNums.QTR2; //gets all quarter term rows
                            myqtr2gradecutoffs = myqtr2dv.ToTable();
                            // Scores are fetched with one GetAssignmentScoreInfo call per term
                            // code, using the same teacher, course and section keys as the
                            // cutoffs.
                            myqtr1scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.QTR1);
                            myqtr2scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.QTR2);
                        }
                    }
                    // For hex-based Sem1, three hexes share the semester with the S1T1 exam, so
                    // all three hexes' cutoffs and scores load together when their combined weight
                    // is positive.
                    if (grading_scheme_id == 5 || grading_scheme_id == 6 || grading_scheme_id == (int)TermNums.HEX4)
                    {
                        coursesumweight = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + exams1t1_grade_weight;
                        if (coursesumweight > 0)
                        {
                            myhex1dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX1;
                            myhex1gradecutoffs = myhex1dv.ToTable();
                            myhex2dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX2;
                            myhex2gradecutoffs = myhex2dv.ToTable();
                            myhex3dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX3;
                            myhex3gradecutoffs = myhex3dv.ToTable();
                            myhex1scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX1);
                            myhex2scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX2);
                            myhex3scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX3);
                        }
                    }
                    // The Sem1 exam loads only for GPA courses with a positive S1T1 weight.
                    // Otherwise mysem1examgradecutoffs and mysem1examscores stay empty.
                    if (isgpacourse && exams1t1_grade_weight > 0)
                    {
                        mysem1examdv.RowFilter = "GradeTermCode = " + (int)TermNums.SEM1EXAM;
                        mysem1examgradecutoffs = mysem1examdv.ToTable();
                        mysem1examscores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.SEM1EXAM);
                    }
                    break;
                // Sem2 mirrors Sem1 with quarters 3 and 4, or hexes 4 to 6, and the S2T3 exam
                // weight. Its exam gate uses issemestercourse instead of isgpacourse.
                case 3:
                    //Sem2
                    if (grading_scheme_id == 1 || grading_scheme_id == 2 || grading_scheme_id == (int)TermNums.HEX2)
                    {
                        coursesumweight = qtr3_grade_weight + qtr4_grade_weight + examt3s2_grade_weight;
                        if (coursesumweight > 0)
                        {
                            myqtr3dv.RowFilter = "GradeTermCode = " + (int)TermNums.QTR3; //gets all quarter term rows
                            myqtr3gradecutoffs = myqtr3dv.ToTable();
                            myqtr4dv.RowFilter = "GradeTermCode = " + (int)TermNums.QTR4; //gets all quarter term rows
                            myqtr4gradecutoffs = myqtr4dv.ToTable();
                            myqtr3scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.QTR3);
                            myqtr4scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.QTR4);
                        }
                    }
                    if (grading_scheme_id == 5 || grading_scheme_id == 6 || grading_scheme_id == (int)TermNums.HEX4)
                    {
                        // Example: hex weights 30, 30 and 30 plus an S2T3 weight of 10 give 100,
                        // so hexes 4, 5 and 6 load.
                        coursesumweight = hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + examt3s2_grade_weight;
                        if (coursesumweight > 0)
                        {
                            myhex4dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX4;
                            myhex4gradecutoffs = myhex4dv.ToTable();
                            myhex5dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX5;
                            myhex5gradecutoffs = myhex5dv.ToTable();
                            myhex6dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX6;
                            myhex6gradecutoffs = myhex6dv.ToTable();
                            myhex4scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX4);
                            myhex5scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX5);
                            myhex6scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX6);
                        }
                    }
                    // The SEM2EXAM cutoffs and scores load when the course is semester-flagged and
                    // S2T3 carries weight.
                    if (issemestercourse && examt3s2_grade_weight > 0)
                    {
                        mysem2examdv.RowFilter = "GradeTermCode = " + (int)TermNums.SEM2EXAM;
                        mysem2examgradecutoffs = mysem2examdv.ToTable();
                        mysem2examscores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.SEM2EXAM);
                    }
                    break;
                // Trimesters always draw on pairs of hex terms. Tri1 uses hexes 1 and 2 with the
                // S1T1 exam weight, for schemes 18, 22 and the id equal to TermNums.QTR3EXAM's
                // value; any other scheme loads no hex data for Tri1.
                case 8:
                    //Tri1
                    switch (grading_scheme_id)
                    {
                        case 18:
                        case 22:
                        case (int)TermNums.QTR3EXAM:
                            coursesumweight = hex1_grade_weight + hex2_grade_weight + exams1t1_grade_weight;
                            if (coursesumweight > 0)
                            {
                                myhex1dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX1;
                                myhex1gradecutoffs = myhex1dv.ToTable();
                                myhex2dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX2;
                                myhex2gradecutoffs = myhex2dv.ToTable();
                                myhex1scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX1);
                                myhex2scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX2);
                            }
                            break;
                    }
                    // The Tri1 exam loads for GPA courses with a positive S1T1 weight, the same
                    // weight the Sem1 exam uses.
                    if (isgpacourse && exams1t1_grade_weight > 0)
                    {
                        mytri1examdv.RowFilter = "GradeTermCode = " + (int)TermNums.TRI1EXAM;
                        mytri1examgradecutoffs = mytri1examdv.ToTable();
                        mytri1examscores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.TRI1EXAM);
                    }
                    break;
                // Tri2 uses hexes 3 and 4 with the T2 exam weight, for the same three schemes.
                case 9:
                    // Trimester 2
                    switch (grading_scheme_id)
                    {
                        case 18:
                        case 22:
                        case (int)TermNums.QTR3EXAM:
                            coursesumweight = hex3_grade_weight + hex4_grade_weight + examt2_grade_weight;
                            if (coursesumweight > 0)
                            {
                                myhex3dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX3;
                                myhex3gradecutoffs = myhex3dv.ToTable();
                                myhex4dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX4;
                                myhex4gradecutoffs = myhex4dv.ToTable();
                                myhex3scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX3);
                                myhex4scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX4);
                            }
                            break;
                    }
                    // The Tri2 exam gate is istrimestercourse. Only schemes 18 and 23 set that
                    // flag.
                    if (istrimestercourse && examt2_grade_weight > 0)
                    {
                        mytri2examdv.RowFilter = "GradeTermCode = " + (int)TermNums.TRI2EXAM;
                        mytri2examgradecutoffs = mytri2examdv.ToTable();
                        mytri2examscores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.TRI2EXAM);
                    }
                    break;
                // Tri3 uses hexes 5 and 6 with the S2T3 exam weight, the same weight Sem2 uses.
                case 10:
                    // Trimester 3
                    switch (grading_scheme_id)
                    {
                        case 18:
                        case 22:
                        case (int)TermNums.QTR3EXAM:
                            coursesumweight = hex5_grade_weight + hex6_grade_weight + examt3s2_grade_weight;
                            if (coursesumweight > 0)
                            {
                                myhex5dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX5;
                                myhex5gradecutoffs = myhex5dv.ToTable();
                                myhex6dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX6;
                                myhex6gradecutoffs = myhex6dv.ToTable();
                                myhex5scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX5);
                                myhex6scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX6);
                            }
                            break;
                    }
                    // The Tri3 exam loads for semester-flagged courses with a positive S2T3
                    // weight.
                    if (issemestercourse && examt3s2_grade_weight > 0)
                    {
                        mytri3examdv.RowFilter = "GradeTermCode = " + (int)TermNums.TRI3EXAM;
                        mytri3examgradecutoffs = mytri3examdv.ToTable();
                        mytri3examscores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.TRI3EXAM);
                    }
                    break;
                // For the year target, quarter schemes 1 and 3 sum all four quarter weights plus
                // the year exam weight, and hex schemes 5 and 7 sum all six hex weights plus that
                // exam weight.
                case 1:
                    //year
                    if (grading_scheme_id == 1 || grading_scheme_id == 3) //; Quarter
                    {
                        // Example: quarters 20 each and a year exam of 20 sum to 100, so all four
                        // quarters load.
                        coursesumweight = qtr1_grade_weight + qtr2_grade_weight + qtr3_grade_weight + qtr4_grade_weight + examyr_grade_weight;
                        if (coursesumweight > 0)
                        {
                            myqtr1dv.RowFilter = "GradeTermCode = " + (int)TermNums.QTR1; //gets all quarter term rows
                            myqtr1gradecutoffs = myqtr1dv.ToTable();
                            myqtr2dv.RowFilter = "GradeTermCode = " + (int)TermNums.QTR2; //gets all quarter term rows
                            myqtr2gradecutoffs = myqtr2dv.ToTable();
                            myqtr3dv.RowFilter = "GradeTermCode = " + (int)TermNums.QTR3; //gets all quarter term rows
                            myqtr3gradecutoffs = myqtr3dv.ToTable();
                            myqtr4dv.RowFilter = "GradeTermCode = " + (int)TermNums.QTR4; //gets all quarter term rows
                            myqtr4gradecutoffs = myqtr4dv.ToTable();
                            myqtr1scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.QTR1);
                            myqtr2scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.QTR2);
                            myqtr3scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.QTR3);
                            myqtr4scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.QTR4);
                        }
                    }
                    if (grading_scheme_id == 5 || grading_scheme_id == 7) //; Hex
                    {
                        coursesumweight = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + examyr_grade_weight;
                        if (coursesumweight > 0)
                        {
                            myhex1dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX1;
                            myhex1gradecutoffs = myhex1dv.ToTable();
                            myhex2dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX2;
                            myhex2gradecutoffs = myhex2dv.ToTable();
                            myhex3dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX3;
                            myhex3gradecutoffs = myhex3dv.ToTable();
                            myhex4dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX4;
                            myhex4gradecutoffs = myhex4dv.ToTable();
                            myhex5dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX5;
                            myhex5gradecutoffs = myhex5dv.ToTable();
                            myhex6dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX6;
                            myhex6gradecutoffs = myhex6dv.ToTable();
                            myhex1scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX1);
                            myhex2scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX2);
                            myhex3scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX3);
                            myhex4scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX4);
                            myhex5scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX5);
                            myhex6scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX6);
                        }
                    }
                    // The year exam is taken from the YRsemEXAM term for quarter-flagged courses
                    // with a positive year exam weight.
                    if (isquartercourse && examyr_grade_weight > 0)
                    {
                        myyrsemexamdv.RowFilter = "GradeTermCode = " + (int)TermNums.YRsemEXAM;
                        myyrsemexamgradecutoffs = myyrsemexamdv.ToTable();
                        myyrsemexamscores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.YRsemEXAM);
                    }
                    break;
                // The final-exam target loads all six hexes for schemes whose id equals
                // TermNums.QTR2EXAM or TermNums.QTR4EXAM.
                case 17:
                    // final exam
                    if (grading_scheme_id == (int)TermNums.QTR2EXAM || grading_scheme_id == (int)TermNums.QTR4EXAM)
                    {
                        coursesumweight = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + examyr_grade_weight;
                        if (coursesumweight > 0)
                        {
                            myhex1dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX1;
                            myhex1gradecutoffs = myhex1dv.ToTable();
                            myhex2dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX2;
                            myhex2gradecutoffs = myhex2dv.ToTable();
                            myhex3dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX3;
                            myhex3gradecutoffs = myhex3dv.ToTable();
                            myhex4dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX4;
                            myhex4gradecutoffs = myhex4dv.ToTable();
                            myhex5dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX5;
                            myhex5gradecutoffs = myhex5dv.ToTable();
                            myhex6dv.RowFilter = "GradeTermCode = " + (int)TermNums.HEX6;
                            myhex6gradecutoffs = myhex6dv.ToTable();
                            myhex1scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX1);
                            myhex2scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX2);
                            myhex3scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX3);
                            myhex4scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX4);
                            myhex5scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX5);
                            myhex6scores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.HEX6);
                        }
                    }
                    // This branch takes the year exam from YRtriEXAM, not YRsemEXAM, under the
                    // same quarter-course and year-weight gate.
                    if (isquartercourse && examyr_grade_weight > 0)
                    {
                        myyrtriexamdv.RowFilter = "GradeTermCode = " + (int)TermNums.YRtriEXAM;
                        myyrtriexamgradecutoffs = myyrtriexamdv.ToTable();
                        myyrtriexamscores = GetAssignmentScoreInfo(teacher_ref_num, course_number, course_section_id, (int)TermNums.YRtriEXAM);
                    }
                    break;
            }
            DataTable myqtrexamrounding = new DataTable();
            string errormsg = "";
            // This scratch table is passed as the first argument to every CalculateToDate call. It
            // is cleared and refilled with a single row for each student.
            DataTable myresults = new DataTable();
            DataColumn column;
            // Create new DataColumn, set DataType, ColumnName and add to DataTable.    
            column = new DataColumn();
            // The columns are added in this order with explicit CLR types. Percentage is a double
            // and PercentageDisplay a string, and the zero-filled row built per student sets every
            // one of them.
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "GradesID";
            // Add the Column to the DataColumnCollection.
            myresults.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int64");
            column.ColumnName = "StuRefNum";
            // Add the Column to the DataColumnCollection.
            myresults.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Student";
            // Add the Column to the DataColumnCollection.
            myresults.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "PercentageDisplay";
            // Add the Column to the DataColumnCollection.
            myresults.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Percentage";
            // Add the Column to the DataColumnCollection.
            myresults.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Grade";
            // Add the Column to the DataColumnCollection.
            myresults.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Boolean");
            column.ColumnName = "Locked";
            // Add the Column to the DataColumnCollection.
            myresults.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Points";
            // Add the Column to the DataColumnCollection.
            myresults.Columns.Add(column);
            // This is one row per student in the teacher's section, carrying every term's final
            // grade and lock flag. The loop processes the rows in the order returned.
            DataTable students = LoadStudentGradesByTeacherCourseSection(teacher_ref_num, (int)course_number, course_section_id);
            // query collects every UPDATE across all students and is executed only after the loop.
            // newvalue holds the integer most recently produced by FindThePercentage.
            String query = "";
            int newvalue = 0;
            bool nodata;
            // Each iteration either leaves the student out with continue when the target is
            // locked, appends UPDATE statements for the target, or appends nothing when a term
            // fails its IsGradeInGpaCalc test.
            for (int i = 0; i < students.Rows.Count; i++)
            {
                // nodata is reset from the session flag for each student, so one student's missing
                // data never carries over to the next.
                nodata = isgpascalc;
                // Clearing and re-adding a row keeps myresults at exactly one row, the current
                // student's, for every CalculateToDate call.
                myresults.Clear();
                int gradesid = Convert.ToInt32(students.Rows[i]["GradesID"]);
                // StuRefNum is read as a 64-bit value to match the Int64 column in myresults.
                long stuid = Convert.ToInt64(students.Rows[i]["StuRefNum"]);
                string studentname = students.Rows[i]["StudentName"].ToString();
                // Convert.ToInt32 and Convert.ToBoolean throw on DBNull, so the student query must
                // return a value in every one of these columns.
                int course_term_type = Convert.ToInt32(students.Rows[i]["CourseTermType"]);
                int terminfo_course_term_code = Convert.ToInt32(students.Rows[i]["TermCode"]);
                // A final grade of 0 is the value the guards below treat as missing for a weighted
                // term.
                int sem1gradefinal = Convert.ToInt32(students.Rows[i]["Sem1GradeFinal"]);
                String sem1letter = GetGradeLetter(sem1gradefinal);
                bool sem1lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedSem1GradeFinal"]);
                int sem2gradefinal = Convert.ToInt32(students.Rows[i]["Sem2GradeFinal"]);
                String sem2letter = GetGradeLetter(sem2gradefinal);
                bool sem2lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedSem2GradeFinal"]);
                int qtr1gradefinal = Convert.ToInt32(students.Rows[i]["Qtr1GradeFinal"]);
                String qtr1letter = GetGradeLetter(qtr1gradefinal);
                bool qtr1lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedQtr1GradeFinal"]);
                int qtr2gradefinal = Convert.ToInt32(students.Rows[i]["Qtr2GradeFinal"]);
                String qtr2letter = GetGradeLetter(qtr2gradefinal);
                bool qtr2lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedQtr2GradeFinal"]);
                int qtr3gradefinal = Convert.ToInt32(students.Rows[i]["Qtr3GradeFinal"]);
                String qtr3letter = GetGradeLetter(qtr3gradefinal);
                bool qtr3lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedQtr3GradeFinal"]);
                int qtr4gradefinal = Convert.ToInt32(students.Rows[i]["Qtr4GradeFinal"]);
                String qtr4letter = GetGradeLetter(qtr4gradefinal);
                bool qtr4lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedQtr4GradeFinal"]);
                int tri1gradefinal = Convert.ToInt32(students.Rows[i]["Tri1GradeFinal"]);
                String tri1letter = GetGradeLetter(tri1gradefinal);
                bool tri1lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedTri1GradeFinal"]);
                int tri2gradefinal = Convert.ToInt32(students.Rows[i]["Tri2GradeFinal"]);
                String tri2letter = GetGradeLetter(tri2gradefinal);
                bool tri2lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedTri2GradeFinal"]);
                int tri3gradefinal = Convert.ToInt32(students.Rows[i]["Tri3GradeFinal"]);
                String tri3letter = GetGradeLetter(tri3gradefinal);
                bool tri3lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedTri3GradeFinal"]);
                int hex1gradefinal = Convert.ToInt32(students.Rows[i]["Hex1GradeFinal"]);
                String hex1letter = GetGradeLetter(hex1gradefinal);
                bool hex1lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedHex1GradeFinal"]);
                int hex2gradefinal = Convert.ToInt32(students.Rows[i]["Hex2GradeFinal"]);
                String hex2letter = GetGradeLetter(hex2gradefinal);
                bool hex2lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedHex2GradeFinal"]);
                int hex3gradefinal = Convert.ToInt32(students.Rows[i]["Hex3GradeFinal"]);
                String hex3letter = GetGradeLetter(hex3gradefinal);
                bool hex3lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedHex3GradeFinal"]);
                int hex4gradefinal = Convert.ToInt32(students.Rows[i]["Hex4GradeFinal"]);
                String hex4letter = GetGradeLetter(hex4gradefinal);
                bool hex4lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedHex4GradeFinal"]);
                int hex5gradefinal = Convert.ToInt32(students.Rows[i]["Hex5GradeFinal"]);
                String hex5letter = GetGradeLetter(hex5gradefinal);
                bool hex5lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedHex5GradeFinal"]);
                int hex6gradefinal = Convert.ToInt32(students.Rows[i]["Hex6GradeFinal"]);
                String hex6letter = GetGradeLetter(hex6gradefinal);
                bool hex6lockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedHex6GradeFinal"]);
                // The semester, trimester, year and final exam variables are all read from the
                // same ExamGradeFinal and IsLockedExamGradeFinal columns, so they always hold
                // identical values.
                int examsemgradefinal = Convert.ToInt32(students.Rows[i]["ExamGradeFinal"]);
                String examsemletter = GetGradeLetter(examsemgradefinal);
                bool examsemlockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedExamGradeFinal"]);
                int examtrigradefinal = Convert.ToInt32(students.Rows[i]["ExamGradeFinal"]);
                String examtriletter = GetGradeLetter(examtrigradefinal);
                bool examtrilockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedExamGradeFinal"]);
                int examyrgradefinal = Convert.ToInt32(students.Rows[i]["ExamGradeFinal"]);
                String examyrletter = GetGradeLetter(examyrgradefinal);
                bool examyrlockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedExamGradeFinal"]);
                int examfinalgradefinal = Convert.ToInt32(students.Rows[i]["ExamGradeFinal"]);
                String examfinalletter = GetGradeLetter(examfinalgradefinal);
                bool examfinallockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedExamGradeFinal"]);
                bool yrlockstatus = Convert.ToBoolean(students.Rows[i]["IsLockedYearGradeFinal"]);
                DataTable mystudentgrades = new DataTable();
                DataTable studentscoresgpa = new DataTable();
                DataRow myrow = myresults.NewRow();
                myrow["GradesID"] = gradesid;
                myrow["StuRefNum"] = stuid;
                myrow["Student"] = stuid;
                myrow["Grade"] = 0;
                myrow["Locked"] = 0;
                myrow["Points"] = 0;
                myrow["PercentageDisplay"] = 0;//row of zeros to fill datatable for calcs if no scores
                myrow["Percentage"] = 0;//row of zeros to fill datatable for calcs if no scores
                myresults.Rows.Add(myrow);
                // This is the second pass, run per student. Each target first checks its own lock
                // flag, and continue then leaves out the whole student, so a locked stored value
                // is never rewritten.
                switch (grade_to_calc)
                {
                    case 2:
                        //Sem1
                        if (sem1lockstatus == true)
                        {
                            // continue moves to the next student before any statement is appended,
                            // so a locked Sem1 grade is left unchanged.
                            continue;
                        }
                        // Quarter-based Sem1, under the same scheme test as the loading switch, so
                        // the quarter tables it reads were filled there.
                        if (grading_scheme_id == 1 || grading_scheme_id == 2 || grading_scheme_id == (int)TermNums.HEX2)
                        {
                            // Any component with a nonzero weight whose final grade is 0 or is
                            // locked sets nodata. Because && binds tighter than ||, the three
                            // clauses are independent alternatives. Example: qtr1 weight 50 with
                            // Qtr1GradeFinal 0 zeroes Sem1 even when quarter 2 is complete, while
                            // a zero-weight component is ignored whatever its grade.
                            if ((qtr1_grade_weight != 0 && (qtr1gradefinal == 0 || qtr1lockstatus == true)) || qtr2_grade_weight != 0 && (qtr2gradefinal == 0 || qtr2lockstatus == true) || isgpacourse && exams1t1_grade_weight != 0 && (examsemgradefinal == 0 || examsemlockstatus == true))
                            {
                                nodata = true;
                            }
                            else
                            {
                                //This checks for identical cutoffs
                                if (qtr1_grade_weight > 0 && qtr2_grade_weight > 0)
                                {
                                    // The cutoff comparison runs only when both quarters carry
                                    // weight. The exam comparisons are nested inside that same
                                    // test, so a semester with just one weighted quarter never
                                    // compares against the exam cutoffs.
                                    if (!IsIdenticalCutoffs(myqtr1gradecutoffs, myqtr2gradecutoffs, course_term_type))
                                    {
                                        nodata = true;
                                    }
                                    if (isgpacourse && exams1t1_grade_weight > 0)
                                    {
                                        // The Sem1 exam cutoffs must agree with each quarter's
                                        // cutoffs; either disagreement zeroes the student's Sem1
                                        // value.
                                        if (!IsIdenticalCutoffs(myqtr1gradecutoffs, mysem1examgradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                        if (!IsIdenticalCutoffs(myqtr2gradecutoffs, mysem1examgradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                    }
                                }
                            }
                            // Zeroing is queued rather than skipped, so a student with incomplete
                            // or mismatched data ends with Sem1CurrentPercentage 0 instead of an
                            // older value.
                            if (nodata == true)
                            {
                                query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                            }
                            else if (isgpacourse)
                            {
                                // For GPA courses each weighted component must pass
                                // IsGradeInGpaCalc on its final grade, and a weight of 0 exempts
                                // that component. If any weighted one fails, no statement is
                                // queued and the stored value stays as it was.
                                if ((IsGradeInGpaCalc(qtr1gradefinal) || qtr1_grade_weight == 0) && (IsGradeInGpaCalc(qtr2gradefinal) || qtr2_grade_weight == 0) && (IsGradeInGpaCalc(examsemgradefinal) || exams1t1_grade_weight == 0))
                                {
                                    // The total is recomputed from the same three weights. A zero
                                    // total queues 0 in the else branch instead of dividing by
                                    // zero.
                                    coursesumweight = qtr1_grade_weight + qtr2_grade_weight + exams1t1_grade_weight;
                                    if (coursesumweight > 0)
                                    {
                                        // CalculateToDate receives the one-row myresults, this
                                        // term's scores and cutoffs, and its calculation settings.
                                        // Only Percentage from the first row of the returned table
                                        // is used.
                                        double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myqtr1scores, myqtr1gradecutoffs, qtr1_calc_type, qtr1_is_scale, qtr1_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myqtr2scores, myqtr2gradecutoffs, qtr2_calc_type, qtr2_is_scale, qtr2_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow3 = 0;
                                        if (exams1t1_grade_weight > 0)
                                        {
                                            // The Sem1 exam cutoffs are reloaded with
                                            // LoadCourseGradeCutoffs just before use. The
                                            // reassignment persists, so every later student in the
                                            // loop uses this reloaded table as well.
                                            mysem1examgradecutoffs = LoadCourseGradeCutoffs(teacher_ref_num, (int)course_number, course_section_id, (int)TermNums.SEM1EXAM);
                                            percentrow3 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, mysem1examscores, mysem1examgradecutoffs, sem1exam_calc_type, sem1exam_is_scale, sem1exam_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        }
                                        // This is the weighted mean of the parts. Example: weights
                                        // 40, 40 and 20 with percentages 90, 80 and 70 give (3600
                                        // + 3200 + 1400) / 100 = 82.0.
                                        double dblnewvalue = (qtr1_grade_weight * percentrow1) + (qtr2_grade_weight * percentrow2) + (exams1t1_grade_weight * percentrow3);
                                        dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                        // FindThePercentage turns the double into the int written
                                        // to the table, using the session rounding flag.
                                        newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);

                                        // The statement is appended, not executed; it runs later
                                        // with all the others in the final transaction.
                                        query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                    else
                                    {
                                        query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                }
                            }
                            else
                            {
                                // The non-GPA path leaves out the exam and blends only quarters 1
                                // and 2, but it still requires IsGradeInGpaCalc for each weighted
                                // quarter. Example: weights 50 and 50 with 88 and 92 give (4400 +
                                // 4600) / 100 = 90.0.
                                if ((IsGradeInGpaCalc(qtr1gradefinal) || qtr1_grade_weight == 0) && (IsGradeInGpaCalc(qtr2gradefinal) || qtr2_grade_weight == 0))
                                {
                                    coursesumweight = qtr1_grade_weight + qtr2_grade_weight;
                                    if (coursesumweight > 0)
                                    {
                                        double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myqtr1scores, myqtr1gradecutoffs, qtr1_calc_type, qtr1_is_scale, qtr1_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myqtr2scores, myqtr2gradecutoffs, qtr2_calc_type, qtr2_is_scale, qtr2_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double dblnewvalue = (qtr1_grade_weight * percentrow1) + (qtr2_grade_weight * percentrow2);
                                        dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                        newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);

                                        query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                    else
                                    {
                                        // A zero quarter total queues 0 rather than leaving the
                                        // student's Sem1 value untouched.
                                        query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                }
                            }
                        }
                        // Hex-based Sem1 uses three hexes and, for GPA courses, the S1T1 exam.
                        if (grading_scheme_id == 5 || grading_scheme_id == 6 || grading_scheme_id == (int)TermNums.HEX4)
                        {
                            // A weighted hex with final grade 0 or a lock, or a weighted GPA exam
                            // in the same state, sets nodata.
                            if ((hex1_grade_weight != 0 && (hex1gradefinal == 0 || hex1lockstatus == true)) || hex2_grade_weight != 0 && (hex2gradefinal == 0 || hex2lockstatus == true) || hex3_grade_weight != 0 && (hex3gradefinal == 0 || hex3lockstatus == true) || isgpacourse && exams1t1_grade_weight != 0 && (examsemgradefinal == 0 || examsemlockstatus == true))
                            {
                                nodata = true;
                            }
                            else
                            {
                                //This checks for identical cutoffs
                                if (hex1_grade_weight > 0 && hex2_grade_weight > 0 && !IsIdenticalCutoffs(myhex1gradecutoffs, myhex2gradecutoffs, course_term_type))
                                {
                                    nodata = true;
                                }
                                if (hex1_grade_weight > 0 && hex3_grade_weight > 0 && !IsIdenticalCutoffs(myhex1gradecutoffs, myhex3gradecutoffs, course_term_type))
                                {
                                    nodata = true;
                                }
                                if (hex2_grade_weight > 0 && hex3_grade_weight > 0 && !IsIdenticalCutoffs(myhex2gradecutoffs, myhex3gradecutoffs, course_term_type))
                                {
                                    nodata = true;
                                }
                                // The exam cutoffs used for this comparison are loaded into a
                                // local table with LoadCourseGradeCutoffs. The calculation below
                                // uses mysem1examgradecutoffs from the loading switch.
                                if (isgpacourse)
                                {
                                    if (exams1t1_grade_weight > 0)
                                    {
                                        // All three hexes are compared with the exam whenever S1T1
                                        // carries weight, even when a hex's own weight is 0.
                                        DataTable mysem1examcutoffs = LoadCourseGradeCutoffs(teacher_ref_num, (int)course_number, course_section_id, (int)TermNums.SEM1EXAM);
                                        if (!IsIdenticalCutoffs(myhex1gradecutoffs, mysem1examcutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                        if (!IsIdenticalCutoffs(mysem1examcutoffs, myhex2gradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                        if (!IsIdenticalCutoffs(mysem1examcutoffs, myhex3gradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                    }
                                }//end of checking for identical cutoffs
                            }
                            if (nodata == true)
                            {
                                query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                            }
                            else if (isgpacourse)
                            {
                                // Every weighted hex and the weighted exam must pass
                                // IsGradeInGpaCalc; otherwise nothing is queued for this student.
                                if ((IsGradeInGpaCalc(hex1gradefinal) || hex1_grade_weight == 0) && (IsGradeInGpaCalc(hex2gradefinal) || hex2_grade_weight == 0) && (IsGradeInGpaCalc(hex3gradefinal) || hex3_grade_weight == 0) && (IsGradeInGpaCalc(examsemgradefinal) || exams1t1_grade_weight == 0))
                                {
                                    coursesumweight = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + exams1t1_grade_weight;
                                    if (coursesumweight > 0)
                                    {
                                        double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex1scores, myhex1gradecutoffs, hex1_calc_type, hex1_is_scale, hex1_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex2scores, myhex2gradecutoffs, hex2_calc_type, hex2_is_scale, hex2_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow3 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex3scores, myhex3gradecutoffs, hex3_calc_type, hex3_is_scale, hex3_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow4 = 0;
                                        if (exams1t1_grade_weight > 0)
                                        {
                                            percentrow4 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, mysem1examscores, mysem1examgradecutoffs, sem1exam_calc_type, sem1exam_is_scale, sem1exam_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        }
                                        // Example: hex weights 30, 30 and 30 plus exam 10, with
                                        // 80, 90, 70 and 100, give (2400 + 2700 + 2100 + 1000) /
                                        // 100 = 82.0.
                                        double dblnewvalue = (hex1_grade_weight * percentrow1) + (hex2_grade_weight * percentrow2) + (hex3_grade_weight * percentrow3) + (exams1t1_grade_weight * percentrow4);
                                        dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                        newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                        query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                    else
                                    {
                                        query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                }
                            }
                            else
                            {
                                // The non-GPA hex path blends the three hexes only. Example:
                                // weights 1, 1 and 1 with 90, 80 and 70 give 240 / 3 = 80.0, which
                                // shows the weights are relative.
                                if ((IsGradeInGpaCalc(hex1gradefinal) || hex1_grade_weight == 0) && (IsGradeInGpaCalc(hex2gradefinal) || hex2_grade_weight == 0) && (IsGradeInGpaCalc(hex3gradefinal) || hex3_grade_weight == 0))
                                {
                                    coursesumweight = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight;
                                    if (coursesumweight > 0)
                                    {
                                        double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex1scores, myhex1gradecutoffs, hex1_calc_type, hex1_is_scale, hex1_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex2scores, myhex2gradecutoffs, hex2_calc_type, hex2_is_scale, hex2_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow3 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex3scores, myhex3gradecutoffs, hex3_calc_type, hex3_is_scale, hex3_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double dblnewvalue = (hex1_grade_weight * percentrow1) + (hex2_grade_weight * percentrow2) + (hex3_grade_weight * percentrow3);
                                        dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                        newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                        query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                    else
                                    {
                                        query = query + "UPDATE " + mygradestable + " SET Sem1CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                }
                            }
                        }
                        break;
                    case 3:
                        //Sem2
                        if (sem2lockstatus == true)
                        {
                            // A locked Sem2 leaves out the whole student, so no other target is
                            // considered for this row.
                            continue;
                        }
                        // Quarter-based Sem2 reads the quarter 3 and 4 tables and, when filled,
                        // the SEM2EXAM tables from the loading switch.
                        if (grading_scheme_id == 1 || grading_scheme_id == 2 || grading_scheme_id == (int)TermNums.HEX2)
                        {
                            // The exam clause is gated by issemestercourse and the S2T3 weight,
                            // and it checks the shared ExamGradeFinal value and its lock.
                            if ((qtr3_grade_weight != 0 && (qtr3gradefinal == 0 || qtr3lockstatus == true)) || qtr4_grade_weight != 0 && (qtr4gradefinal == 0 || qtr4lockstatus == true) || issemestercourse && examt3s2_grade_weight != 0 && (examsemgradefinal == 0 || examsemlockstatus == true))
                            {
                                nodata = true;
                            }
                            else
                            {
                                //This checks for identical cutoffs
                                if (qtr3_grade_weight > 0 && qtr4_grade_weight > 0)
                                {
                                    // As in Sem1, the exam comparisons run only when both quarters
                                    // are weighted.
                                    if (!IsIdenticalCutoffs(myqtr3gradecutoffs, myqtr4gradecutoffs, course_term_type))
                                    {
                                        nodata = true;
                                    }
                                    if (issemestercourse && examt3s2_grade_weight > 0)
                                    {
                                        if (!IsIdenticalCutoffs(myqtr3gradecutoffs, mysem2examgradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                        if (!IsIdenticalCutoffs(mysem2examgradecutoffs, myqtr4gradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                    }
                                }
                            }
                            // Incomplete or mismatched data queues Sem2CurrentPercentage 0 for
                            // this student.
                            if (nodata == true)
                            {
                                query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                            }
                            else if (issemestercourse)
                            {
                                // issemestercourse selects the exam-inclusive path here, where
                                // Sem1 used isgpacourse. The grading-scheme switch sets the two
                                // together for every scheme that sets issemestercourse.
                                if ((IsGradeInGpaCalc(qtr3gradefinal) || qtr3_grade_weight == 0) && (IsGradeInGpaCalc(qtr4gradefinal) || qtr4_grade_weight == 0) && (IsGradeInGpaCalc(examsemgradefinal) || examt3s2_grade_weight == 0))
                                {
                                    // A zero total for the two quarters and the exam queues 0
                                    // instead of dividing.
                                    coursesumweight = qtr3_grade_weight + qtr4_grade_weight + examt3s2_grade_weight;
                                    if (coursesumweight > 0)
                                    {
                                        double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myqtr3scores, myqtr3gradecutoffs, qtr3_calc_type, qtr3_is_scale, qtr3_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myqtr4scores, myqtr4gradecutoffs, qtr4_calc_type, qtr4_is_scale, qtr4_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow3 = 0;
                                        if (examt3s2_grade_weight > 0)
                                        {
                                            percentrow3 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, mysem2examscores, mysem2examgradecutoffs, sem2exam_calc_type, sem2exam_is_scale, sem2exam_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        }
                                        // Example: weights 45, 45 and 10 with 70, 80 and 90 give
                                        // (3150 + 3600 + 900) / 100 = 76.5, which
                                        // FindThePercentage then turns into an int using the
                                        // rounding flag.
                                        double dblnewvalue = (qtr3_grade_weight * percentrow1) + (qtr4_grade_weight * percentrow2) + (examt3s2_grade_weight * percentrow3);
                                        dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                        newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                        query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                    else
                                    {
                                        query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                }
                            }
                            else
                            {
                                // For courses that are not semester-flagged, Sem2 blends quarters
                                // 3 and 4 only, still gated by IsGradeInGpaCalc on each weighted
                                // quarter.
                                if ((IsGradeInGpaCalc(qtr3gradefinal) || qtr3_grade_weight == 0) && (IsGradeInGpaCalc(qtr4gradefinal) || qtr4_grade_weight == 0))
                                {
                                    coursesumweight = qtr3_grade_weight + qtr4_grade_weight;
                                    if (coursesumweight > 0)
                                    {
                                        double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myqtr3scores, myqtr3gradecutoffs, qtr3_calc_type, qtr3_is_scale, qtr3_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myqtr4scores, myqtr4gradecutoffs, qtr4_calc_type, qtr4_is_scale, qtr4_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        // Example: weights 1 and 3 with 60 and 100 give (60 + 300)
                                        // / 4 = 90.0.
                                        double dblnewvalue = (qtr3_grade_weight * percentrow1) + (qtr4_grade_weight * percentrow2);
                                        dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                        newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                        query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                    else
                                    {
                                        query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                }
                            }
                        }
                        // Hex-based Sem2 uses hexes 4 to 6 and, for semester-flagged courses, the
                        // S2T3 exam.
                        if (grading_scheme_id == 5 || grading_scheme_id == 6 || grading_scheme_id == (int)TermNums.HEX4)
                        {
                            // A weighted hex or exam with final grade 0 or a lock sets nodata.
                            if ((hex4_grade_weight != 0 && (hex4gradefinal == 0 || hex4lockstatus == true)) || hex5_grade_weight != 0 && (hex5gradefinal == 0 || hex5lockstatus == true) || hex6_grade_weight != 0 && (hex6gradefinal == 0 || hex6lockstatus == true) || issemestercourse && examt3s2_grade_weight != 0 && (examsemgradefinal == 0 || examsemlockstatus == true))
                            {
                                nodata = true;
                            }
                            else
                            {
                                //This checks for identical cutoffs
                                if (hex4_grade_weight > 0 && hex5_grade_weight > 0 && !IsIdenticalCutoffs(myhex4gradecutoffs, myhex5gradecutoffs, course_term_type))
                                {
                                    nodata = true;
                                }
                                if (hex4_grade_weight > 0 && hex6_grade_weight > 0 && !IsIdenticalCutoffs(myhex4gradecutoffs, myhex6gradecutoffs, course_term_type))
                                {
                                    nodata = true;
                                }
                                if (hex5_grade_weight > 0 && hex6_grade_weight > 0 && !IsIdenticalCutoffs(myhex5gradecutoffs, myhex6gradecutoffs, course_term_type))
                                {
                                    nodata = true;
                                }
                                // The exam comparisons run whenever S2T3 carries weight, however
                                // many of the hexes are weighted.
                                if (issemestercourse)
                                {
                                    if (examt3s2_grade_weight > 0)
                                    {
                                        if (!IsIdenticalCutoffs(myhex4gradecutoffs, mysem2examgradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                        if (!IsIdenticalCutoffs(mysem2examgradecutoffs, myhex5gradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                        if (!IsIdenticalCutoffs(mysem2examgradecutoffs, myhex6gradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                    }
                                }//end of checking for identical cutoffs
                            }
                            // Any failed check queues Sem2CurrentPercentage 0.
                            if (nodata == true)
                            {
                                query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                            }
                            else if (issemestercourse)
                            {
                                // Every weighted hex and the weighted exam must pass
                                // IsGradeInGpaCalc before anything is computed or queued.
                                if ((IsGradeInGpaCalc(hex4gradefinal) || hex4_grade_weight == 0) && (IsGradeInGpaCalc(hex5gradefinal) || hex5_grade_weight == 0) && (IsGradeInGpaCalc(hex6gradefinal) || hex6_grade_weight == 0) && (IsGradeInGpaCalc(examsemgradefinal) || examt3s2_grade_weight == 0))
                                {
                                    coursesumweight = hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + examt3s2_grade_weight;
                                    if (coursesumweight > 0)
                                    {
                                        double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex4scores, myhex4gradecutoffs, hex4_calc_type, hex4_is_scale, hex4_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex5scores, myhex5gradecutoffs, hex5_calc_type, hex5_is_scale, hex5_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow3 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex6scores, myhex6gradecutoffs, hex6_calc_type, hex6_is_scale, hex6_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow4 = 0;
                                        if (examt3s2_grade_weight > 0)
                                        {
                                            percentrow4 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, mysem2examscores, mysem2examgradecutoffs, sem2exam_calc_type, sem2exam_is_scale, sem2exam_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        }
                                        // Example: weights 25, 25, 25 and 25 with 100, 80, 60 and
                                        // 40 give (2500 + 2000 + 1500 + 1000) / 100 = 70.0.
                                        double dblnewvalue = (hex4_grade_weight * percentrow1) + (hex5_grade_weight * percentrow2) + (hex6_grade_weight * percentrow3) + (examt3s2_grade_weight * percentrow4);
                                        dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                        newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                        query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                    else
                                    {
                                        query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                }
                            }
                            else
                            {
                                // The path without the exam blends hexes 4 to 6 by weight alone.
                                if ((IsGradeInGpaCalc(hex4gradefinal) || hex4_grade_weight == 0) && (IsGradeInGpaCalc(hex5gradefinal) || hex5_grade_weight == 0) && (IsGradeInGpaCalc(hex6gradefinal) || hex6_grade_weight == 0))
                                {
                                    coursesumweight = hex4_grade_weight + hex5_grade_weight + hex6_grade_weight;
                                    if (coursesumweight > 0)
                                    {
                                        double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex4scores, myhex4gradecutoffs, hex4_calc_type, hex4_is_scale, hex4_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex5scores, myhex5gradecutoffs, hex5_calc_type, hex5_is_scale, hex5_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        double percentrow3 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex6scores, myhex6gradecutoffs, hex6_calc_type, hex6_is_scale, hex6_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                        // Example: weights 2, 1 and 1 with 90, 70 and 50 give (180
                                        // + 70 + 50) / 4 = 75.0.
                                        double dblnewvalue = (hex4_grade_weight * percentrow1) + (hex5_grade_weight * percentrow2) + (hex6_grade_weight * percentrow3);
                                        dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                        newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                        query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                    else
                                    {
                                        query = query + "UPDATE " + mygradestable + " SET Sem2CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                    }
                                }
                            }
                        }
                        break;
                    case 8:
                        //Tri1
                        if (tri1lockstatus == true)
                        {
                            // A locked Tri1 leaves out the student before any check, so nothing is
                            // queued for this row.
                            continue;
                        }
                        // Only schemes 18, 22 and the id equal to TermNums.QTR3EXAM's value
                        // compute trimesters; for any other scheme this switch matches nothing and
                        // no statement is queued.
                        switch (grading_scheme_id)
                        {
                            case 18:
                            case 22:
                            case (int)TermNums.QTR3EXAM:
                                // The Tri1 guard checks hexes 1 and 2 and, for GPA courses with an
                                // S1T1 weight, the shared exam final grade and lock.
                                if ((hex1_grade_weight != 0 && (hex1gradefinal == 0 || hex1lockstatus == true)) ||
                                    hex2_grade_weight != 0 && (hex2gradefinal == 0 || hex2lockstatus == true) ||
                                    isgpacourse && exams1t1_grade_weight != 0 && (examtrigradefinal == 0 || examtrilockstatus == true))
                                {
                                    nodata = true;
                                }
                                else
                                {
                                    //This checks for identical cutoffs
                                    if (hex1_grade_weight > 0 && hex2_grade_weight > 0)
                                    {
                                        // Cutoffs are compared only when both hexes are weighted,
                                        // and the Tri1 exam comparisons are nested inside that
                                        // test.
                                        if (!IsIdenticalCutoffs(myhex1gradecutoffs, myhex2gradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                        if (isgpacourse && exams1t1_grade_weight > 0)
                                        {
                                            if (!IsIdenticalCutoffs(myhex1gradecutoffs, mytri1examgradecutoffs, course_term_type))
                                            {
                                                nodata = true;
                                            }
                                            if (!IsIdenticalCutoffs(mytri1examgradecutoffs, myhex2gradecutoffs, course_term_type))
                                            {
                                                nodata = true;
                                            }
                                        }
                                    }
                                }
                                // Incomplete or mismatched data queues Tri1CurrentPercentage 0.
                                if (nodata == true)
                                {
                                    query = query + "UPDATE " + mygradestable + " SET Tri1CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                }
                                else if (isgpacourse)
                                {
                                    // The GPA path needs each weighted component to pass
                                    // IsGradeInGpaCalc; a failure queues nothing.
                                    if ((IsGradeInGpaCalc(hex1gradefinal) || hex1_grade_weight == 0) && (IsGradeInGpaCalc(hex2gradefinal) || hex2_grade_weight == 0) && (IsGradeInGpaCalc(examtrigradefinal) || exams1t1_grade_weight == 0))
                                    {
                                        coursesumweight = hex1_grade_weight + hex2_grade_weight + exams1t1_grade_weight;
                                        if (coursesumweight > 0)
                                        {
                                            double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex1scores, myhex1gradecutoffs, hex1_calc_type, hex1_is_scale, hex1_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex2scores, myhex2gradecutoffs, hex2_calc_type, hex2_is_scale, hex2_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            double percentrow3 = 0;
                                            if (exams1t1_grade_weight > 0)
                                            {
                                                percentrow3 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, mytri1examscores, mytri1examgradecutoffs, tri1exam_calc_type, tri1exam_is_scale, tri1exam_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            }
                                            // Example: weights 35, 35 and 30 with 100, 80 and 60
                                            // give (3500 + 2800 + 1800) / 100 = 81.0.
                                            double dblnewvalue = (hex1_grade_weight * percentrow1) + (hex2_grade_weight * percentrow2) + (exams1t1_grade_weight * percentrow3);
                                            dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                            newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                            query = query + "UPDATE " + mygradestable + " SET Tri1CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                        else
                                        {
                                            query = query + "UPDATE " + mygradestable + " SET Tri1CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                    }
                                }
                                else
                                {
                                    // The non-GPA Tri1 path blends hexes 1 and 2 only.
                                    if ((IsGradeInGpaCalc(hex1gradefinal) || hex1_grade_weight == 0) && (IsGradeInGpaCalc(hex2gradefinal) || hex2_grade_weight == 0))
                                    {
                                        coursesumweight = hex1_grade_weight + hex2_grade_weight;
                                        if (coursesumweight > 0)
                                        {
                                            double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex1scores, myhex1gradecutoffs, hex1_calc_type, hex1_is_scale, hex1_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex2scores, myhex2gradecutoffs, hex2_calc_type, hex2_is_scale, hex2_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            // Example: weights 2 and 1 with 90 and 60 give (180 +
                                            // 60) / 3 = 80.0.
                                            double dblnewvalue = (hex1_grade_weight * percentrow1) + (hex2_grade_weight * percentrow2);
                                            dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                            newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                            query = query + "UPDATE " + mygradestable + " SET Tri1CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                        else
                                        {
                                            query = query + "UPDATE " + mygradestable + " SET Tri1CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    case 9:
                        // Trimester 2
                        if (tri2lockstatus == true)
                        {
                            // A locked Tri2 leaves out the student entirely.
                            continue;
                        }
                        // Tri2 accepts the same three schemes as Tri1.
                        switch (grading_scheme_id)
                        {
                            case 18:
                            case 22:
                            case (int)TermNums.QTR3EXAM:
                                // The Tri2 guard checks hexes 3 and 4 and, for trimester courses
                                // with a T2 weight, the shared exam final grade and lock.
                                if ((hex3_grade_weight != 0 && (hex3gradefinal == 0 || hex3lockstatus == true)) ||
                                    hex4_grade_weight != 0 && (hex4gradefinal == 0 || hex4lockstatus == true) ||
                                    istrimestercourse && examt2_grade_weight != 0 && (examtrigradefinal == 0 || examtrilockstatus == true))
                                {
                                    nodata = true;
                                }
                                else
                                {
                                    //This checks for identical cutoffs
                                    if (hex3_grade_weight > 0 && hex4_grade_weight > 0)
                                    {
                                        // Both hexes must be weighted before any comparison,
                                        // including the two against the Tri2 exam cutoffs.
                                        if (!IsIdenticalCutoffs(myhex3gradecutoffs, myhex4gradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                        if (istrimestercourse && examt2_grade_weight > 0)
                                        {
                                            if (!IsIdenticalCutoffs(myhex3gradecutoffs, mytri2examgradecutoffs, course_term_type))
                                            {
                                                nodata = true;
                                            }
                                            if (!IsIdenticalCutoffs(mytri2examgradecutoffs, myhex4gradecutoffs, course_term_type))
                                            {
                                                nodata = true;
                                            }
                                        }
                                    }
                                }
                                // Any failed check queues Tri2CurrentPercentage 0.
                                if (nodata == true)
                                {
                                    query = query + "UPDATE " + mygradestable + " SET Tri2CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                }
                                else if (istrimestercourse)
                                {
                                    // istrimestercourse selects the path that includes the T2
                                    // exam; only schemes 18 and 23 set it.
                                    if ((IsGradeInGpaCalc(hex3gradefinal) || hex3_grade_weight == 0) && (IsGradeInGpaCalc(hex4gradefinal) || hex4_grade_weight == 0) && (IsGradeInGpaCalc(examtrigradefinal) || examt2_grade_weight == 0))
                                    {
                                        coursesumweight = hex3_grade_weight + hex4_grade_weight + examt2_grade_weight;
                                        if (coursesumweight > 0)
                                        {
                                            double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex3scores, myhex3gradecutoffs, hex3_calc_type, hex3_is_scale, hex3_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex4scores, myhex4gradecutoffs, hex4_calc_type, hex4_is_scale, hex4_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            double percentrow3 = 0;
                                            if (examt2_grade_weight > 0)
                                            {
                                                percentrow3 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, mytri2examscores, mytri2examgradecutoffs, tri2exam_calc_type, tri2exam_is_scale, tri2exam_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            }
                                            // Example: weights 40, 40 and 20 with 85, 75 and 95
                                            // give (3400 + 3000 + 1900) / 100 = 83.0.
                                            double dblnewvalue = (hex3_grade_weight * percentrow1) + (hex4_grade_weight * percentrow2) + (examt2_grade_weight * percentrow3);
                                            dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                            newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                            query = query + "UPDATE " + mygradestable + " SET Tri2CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                        else
                                        {
                                            query = query + "UPDATE " + mygradestable + " SET Tri2CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                    }
                                }
                                else
                                {
                                    // Without the trimester flag, Tri2 blends hexes 3 and 4 only.
                                    if ((IsGradeInGpaCalc(hex3gradefinal) || hex3_grade_weight == 0) && (IsGradeInGpaCalc(hex4gradefinal) || hex4_grade_weight == 0))
                                    {
                                        coursesumweight = hex3_grade_weight + hex4_grade_weight;
                                        if (coursesumweight > 0)
                                        {
                                            double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex3scores, myhex3gradecutoffs, hex3_calc_type, hex3_is_scale, hex3_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex4scores, myhex4gradecutoffs, hex4_calc_type, hex4_is_scale, hex4_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            // Example: weights 50 and 50 with 72 and 78 give 7500
                                            // / 100 = 75.0.
                                            double dblnewvalue = (hex3_grade_weight * percentrow1) + (hex4_grade_weight * percentrow2);
                                            dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                            newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                            query = query + "UPDATE " + mygradestable + " SET Tri2CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                        else
                                        {
                                            query = query + "UPDATE " + mygradestable + " SET Tri2CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    case 10:
                        // Trimester 3
                        if (tri3lockstatus == true)
                        {
                            // A locked Tri3 leaves out the student entirely.
                            continue;
                        }
                        // Tri3 accepts the same three schemes as the other trimesters.
                        switch (grading_scheme_id)
                        {
                            case 18:
                            case 22:
                            case (int)TermNums.QTR3EXAM:
                                // The Tri3 guard checks hexes 5 and 6 and, for semester-flagged
                                // courses with an S2T3 weight, the shared exam final grade and
                                // lock.
                                if ((hex5_grade_weight != 0 && (hex5gradefinal == 0 || hex5lockstatus == true)) ||
                                    hex6_grade_weight != 0 && (hex6gradefinal == 0 || hex6lockstatus == true) ||
                                    issemestercourse && examt3s2_grade_weight != 0 && (examtrigradefinal == 0 || examtrilockstatus == true))
                                {
                                    nodata = true;
                                }
                                else
                                {
                                    //This checks for identical cutoffs
                                    if (hex5_grade_weight > 0 && hex6_grade_weight > 0)
                                    {
                                        // Both hexes must be weighted before the hex and Tri3 exam
                                        // cutoff comparisons run.
                                        if (!IsIdenticalCutoffs(myhex5gradecutoffs, myhex6gradecutoffs, course_term_type))
                                        {
                                            nodata = true;
                                        }
                                        if (issemestercourse && examt3s2_grade_weight > 0)
                                        {
                                            if (!IsIdenticalCutoffs(myhex5gradecutoffs, mytri3examgradecutoffs, course_term_type))
                                            {
                                                nodata = true;
                                            }
                                            if (!IsIdenticalCutoffs(mytri3examgradecutoffs, myhex6gradecutoffs, course_term_type))
                                            {
                                                nodata = true;
                                            }
                                        }
                                    }
                                }
                                // Any failed check queues Tri3CurrentPercentage 0.
                                if (nodata == true)
                                {
                                    query = query + "UPDATE " + mygradestable + " SET Tri3CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                }
                                else if (issemestercourse)
                                {
                                    // issemestercourse selects the path that includes the S2T3
                                    // exam for Tri3.
                                    if ((IsGradeInGpaCalc(hex5gradefinal) || hex5_grade_weight == 0) && (IsGradeInGpaCalc(hex6gradefinal) || hex6_grade_weight == 0) && (IsGradeInGpaCalc(examtrigradefinal) || examt3s2_grade_weight == 0))
                                    {
                                        coursesumweight = hex5_grade_weight + hex6_grade_weight + examt3s2_grade_weight;
                                        if (coursesumweight > 0)
                                        {
                                            double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex5scores, myhex5gradecutoffs, hex5_calc_type, hex5_is_scale, hex5_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex6scores, myhex6gradecutoffs, hex6_calc_type, hex6_is_scale, hex6_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            double percentrow3 = 0;
                                            if (examt3s2_grade_weight > 0)
                                            {
                                                percentrow3 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, mytri3examscores, mytri3examgradecutoffs, tri3exam_calc_type, tri3exam_is_scale, tri3exam_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            }
                                            // Example: weights 30, 30 and 40 with 90, 70 and 80
                                            // give (2700 + 2100 + 3200) / 100 = 80.0.
                                            double dblnewvalue = (hex5_grade_weight * percentrow1) + (hex6_grade_weight * percentrow2) + (examt3s2_grade_weight * percentrow3);
                                            dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                            newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                            query = query + "UPDATE " + mygradestable + " SET Tri3CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                        else
                                        {
                                            query = query + "UPDATE " + mygradestable + " SET Tri3CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                    }
                                }
                                else
                                {
                                    // Without the semester flag, Tri3 blends hexes 5 and 6 only.
                                    if ((IsGradeInGpaCalc(hex5gradefinal) || hex5_grade_weight == 0) && (IsGradeInGpaCalc(hex6gradefinal) || hex6_grade_weight == 0))
                                    {
                                        coursesumweight = hex5_grade_weight + hex6_grade_weight;
                                        if (coursesumweight > 0)
                                        {
                                            double percentrow1 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex5scores, myhex5gradecutoffs, hex5_calc_type, hex5_is_scale, hex5_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            double percentrow2 = Convert.ToDouble(CalculateToDate(myresults, (int)course_number, myhex6scores, myhex6gradecutoffs, hex6_calc_type, hex6_is_scale, hex6_scale_max, errormsg, isRoundToDetermineGrades, out myqtrexamrounding).Rows[0]["Percentage"]);
                                            // Example: weights 3 and 1 with 80 and 40 give (240 +
                                            // 40) / 4 = 70.0.
                                            double dblnewvalue = (hex5_grade_weight * percentrow1) + (hex6_grade_weight * percentrow2);
                                            dblnewvalue = dblnewvalue / Convert.ToDouble(coursesumweight);
                                            newvalue = FindThePercentage(dblnewvalue, isRoundToDetermineGrades);
                                            query = query + "UPDATE " + mygradestable + " SET Tri3CurrentPercentage = " + newvalue + " WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                        else
                                        {
                                            query = query + "UPDATE " + mygradestable + " SET Tri3CurrentPercentage = 0 WHERE GradesID = " + gradesid + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StuRefNum = " + stuid + ";";
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
            // The update runs only when at least one statement was queued. If every student was
            // locked or failed the IsGradeInGpaCalc gates, no update call is made.
            if (query != "")//query has string
            {
                // Every queued UPDATE is passed to RunNonQueryTransaction in one call, after all
                // students have been processed.
                TelmeLio.DataAccess.RunNonQueryTransaction(query);
            }
        }
    }
}
