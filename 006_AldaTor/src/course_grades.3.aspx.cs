/*
 * Recomputes one derived grade, picked by grade_to_calc, for every student row of the gv_main
 * grid. It writes that grade into the row's dropdowns and, for the Sem and Tri grades, into a
 * current-percentage label. Course weights, per-term calculation settings and grade cutoffs are
 * read once. A first switch then loads the cutoff and assignment-score tables the chosen grade
 * needs, and every row shares them. Inside the row loop a second switch either averages component
 * letter-grade values or recomputes weighted percentages from scores and maps them to a grade id
 * through the cutoffs. Locked target grades keep their current selection.
 */
using System;
using System.Data;

using System.Web.UI.WebControls;
using System.Web.UI;


public partial class course_grades : System.Web.UI.Page
{
    /// <summary>
    /// grade_to_calc is compared with (int)Gradebook.GradeType members. A value that matches no
    /// case leaves both switches idle: each row is still read from the grid, but nothing on it
    /// changes. The method takes its inputs from hidden fields, grid controls and session values,
    /// not from parameters. So gv_main must already be bound with one row per student before this
    /// runs, and its column visibility must mark which terms apply.
    /// </summary>
    protected void CalculateGrades(int grade_to_calc)
    {
        // Both hidden fields must hold integer text, or Convert.ToInt32 throws FormatException.
        // Together they name the section whose weights, settings, cutoffs and scores drive every
        // load in the first switch. The Year and YearTri row paths also reach into other sections,
        // through section ids read from each grid row.
        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        // The teacher number is looked up from the course and section. It is then the third key in
        // every settings, cutoff and score query below, so all of that data belongs to the teacher
        // of this section.
        int teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

        //GENERATE GRADE WEIGHTS
        bool is_round_to_determine_grades = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        // Only the first row of this table is read. If it has no rows, every weight stays 0 and
        // every grade_total sum below is 0. The first switch then loads nothing, and the row paths
        // take their zero-total branches, which select "0" in unlocked target dropdowns instead of
        // computing a grade.
        DataTable course_specific_info = AldaTor.Gradebook.LoadCourseSpecificInfo(teacher_number, course_number, course_section_id);
        // Weights are whole numbers that are summed and used as multipliers. For example,
        // Qtr1GradeWeight 40, Qtr2GradeWeight 40 and ExamGradeWeightS1T1 20 give a Sem1
        // grade_total of 100. Each component then counts for its weight over that total: 0.4, 0.4
        // and 0.2. A weight of 0 removes its component from both the sum and the eligibility
        // tests.
        int qtr1_grade_weight = 0, qtr2_grade_weight = 0, qtr3_grade_weight = 0, qtr4_grade_weight = 0, sem1_grade_weight = 0, sem2_grade_weight = 0;
        // The three tri weights are used only by the YearTri path, and only when it averages the
        // selected Tri1, Tri2 and Tri3 letter grades. No score-based path reads them.
        int tri1_grade_weight = 0, tri2_grade_weight = 0, tri3_grade_weight = 0;
        // The six hex weights feed three different groupings below. hex1-hex3 and hex4-hex6 build
        // Sem1 and Sem2. The pairs hex1-hex2, hex3-hex4 and hex5-hex6 build Tri1, Tri2 and Tri3.
        // All six together build Year and YearTri when their other columns are hidden.
        int hex1_grade_weight = 0, hex2_grade_weight = 0, hex3_grade_weight = 0, hex4_grade_weight = 0, hex5_grade_weight = 0, hex6_grade_weight = 0;
        // Four exam weights serve seven grade types. exam_s1t1 is shared by Sem1 and Tri1, exam_t2
        // is used by Tri2 only, exam_s2t3 is shared by Sem2 and Tri3, and exam_year is shared by
        // Year and YearTri. summer_grade_weight is the only weight Summer uses. Each exam weight
        // is forced to 0 further down when its grid column is hidden.
        int summer_grade_weight = 0, exam_year_grade_weight = 0, exam_s1t1_grade_weight = 0, exam_t2_grade_weight = 0, exam_s2t3_grade_weight = 0;
        // grade_total is one scratch sum that every block in both switches reuses. Each block
        // reassigns it from its own weights before testing it or dividing by it. So the value left
        // by one block never decides what the next block does.
        int grade_total = 0;
        // A missing course row is tolerated here; everything below still runs, with all weights at
        // 0.
        if (course_specific_info.Rows.Count > 0)
        {
            // Convert.ToInt32 throws InvalidCastException on DBNull. Each of these weight columns
            // must therefore be non-null in the course row, or the calculation stops before any
            // grid row is touched.
            qtr1_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Qtr1GradeWeight"]);
            qtr2_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Qtr2GradeWeight"]);
            qtr3_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Qtr3GradeWeight"]);
            qtr4_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Qtr4GradeWeight"]);
            sem1_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Sem1GradeWeight"]);
            sem2_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Sem2GradeWeight"]);
            tri1_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Tri1GradeWeight"]);
            tri2_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Tri2GradeWeight"]);
            tri3_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Tri3GradeWeight"]);
            hex1_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Hex1GradeWeight"]);
            hex2_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Hex2GradeWeight"]);
            hex3_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Hex3GradeWeight"]);
            hex4_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Hex4GradeWeight"]);
            hex5_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Hex5GradeWeight"]);
            hex6_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["Hex6GradeWeight"]);
            summer_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["SummerGradeWeight"]);
            exam_year_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["ExamGradeWeightYear"]);
            // The S1T1 weight is stored once. It later multiplies the ExamSem1 total in the Sem1
            // paths and the ExamTri1 total in the Tri1 paths, so changing it moves both grades.
            exam_s1t1_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["ExamGradeWeightS1T1"]);
            exam_t2_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["ExamGradeWeightT2"]);
            exam_s2t3_grade_weight = Convert.ToInt32(course_specific_info.Rows[0]["ExamGradeWeightS2T3"]);
        }


        //GRADE CALCULATION INFO
        int qtr1_grade_calculation_type = 1, qtr2_grade_calculation_type = 1, qtr3_grade_calculation_type = 1, qtr4_grade_calculation_type = 1;
        // Every term starts as calculation type 1, not scale based, with a scale max of 0. These
        // defaults remain for any term with no row in the calculation-settings table. Calculation
        // type 3 on any component of a grade sends that grade to the letter-value averaging path
        // instead of the score-based one.
        int hex1_grade_calculation_type = 1, hex2_grade_calculation_type = 1, hex3_grade_calculation_type = 1, hex4_grade_calculation_type = 1, hex5_grade_calculation_type = 1, hex6_grade_calculation_type = 1;
        int exam_sem1_grade_calculation_type = 1, exam_sem2_grade_calculation_type = 1, exam_tri1_grade_calculation_type = 1, exam_tri2_grade_calculation_type = 1, exam_tri3_grade_calculation_type = 1;
        int exam_year_grade_calculation_type = 1, exam_year_tri_grade_calculation_type = 1;
        bool qtr1_is_grade_scale_based = false, qtr2_is_grade_scale_based = false, qtr3_is_grade_scale_based = false, qtr4_is_grade_scale_based = false;
        bool hex1_is_grade_scale_based = false, hex2_is_grade_scale_based = false, hex3_is_grade_scale_based = false, hex4_is_grade_scale_based = false, hex5_is_grade_scale_based = false, hex6_is_grade_scale_based = false;
        bool exam_sem1_is_grade_scale_based = false, exam_sem2_is_grade_scale_based = false, exam_tri1_is_grade_scale_based = false, exam_tri2_is_grade_scale_based = false, exam_tri3_is_grade_scale_based = false;
        bool exam_year_is_grade_scale_based = false, exam_year_tri_is_grade_scale_based = false;
        // The scale max goes to CalculateToDate with each term. In the percentage passes it also
        // divides the returned total when the term is scale based: 3.2 with a max of 4 becomes 0.8
        // before weighting.
        double qtr1_grade_scale_max = 0, qtr2_grade_scale_max = 0, qtr3_grade_scale_max = 0, qtr4_grade_scale_max = 0;
        double hex1_grade_scale_max = 0, hex2_grade_scale_max = 0, hex3_grade_scale_max = 0, hex4_grade_scale_max = 0, hex5_grade_scale_max = 0, hex6_grade_scale_max = 0;
        double exam_sem1_grade_scale_max = 0, exam_sem2_grade_scale_max = 0, exam_tri1_grade_scale_max = 0, exam_tri2_grade_scale_max = 0, exam_tri3_grade_scale_max = 0;
        double exam_year_grade_scale_max = 0, exam_year_tri_grade_scale_max = 0;
        // One query fetches the settings rows for every term of this course, section and teacher.
        // The lookups below pick each term out of this in-memory table with DataTable.Select, so
        // there is one query per term set. The integer keys are formatted into the SQL text. The
        // table name comes from SqlTableDefinitions.GetYearAndBuildingNumTablename.
        DataTable course_grade_calculation = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType" +
                                                                                              " , IsGradeScaleBased" +
                                                                                              " , GradeScaleMax" +
                                                                                              " , GradeTermCode" +
                                                                                         " FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation") +
                                                                                        " WHERE CourseNumber = " + course_number.ToString() +
                                                                                          " AND SectionID = " + course_section_id.ToString() +
                                                                                          " AND TeacherNumber = " + teacher_number.ToString() + ";");

        // Select filters on GradeTermCode, and only the first match is read, so any later rows
        // with the same term code are ignored. An empty result leaves Qtr1 on the defaults set
        // above.
        DataRow[] rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Qtr1).ToString());
        if (rows.Length > 0)
        {
            // GradeCalculationType, IsGradeScaleBased and GradeScaleMax must be non-null in the
            // matched row, because each Convert call throws InvalidCastException on DBNull.
            qtr1_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            qtr1_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            qtr1_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        // rows is reassigned before each term's check, so a Qtr1 match never carries into the Qtr2
        // lookup or any later one.
        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Qtr2).ToString());
        if (rows.Length > 0)
        {
            qtr2_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            qtr2_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            qtr2_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Qtr3).ToString());
        if (rows.Length > 0)
        {
            qtr3_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            qtr3_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            qtr3_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Qtr4).ToString());
        if (rows.Length > 0)
        {
            qtr4_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            qtr4_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            qtr4_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        // The six hex terms are looked up the same way. The Year and YearTri score paths later
        // replace the settings of hex1 to hex3, or hex1 to hex4, with settings read from other
        // sections. The values read here are therefore not final for those paths.
        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Hex1).ToString());
        if (rows.Length > 0)
        {
            hex1_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            hex1_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            hex1_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Hex2).ToString());
        if (rows.Length > 0)
        {
            hex2_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            hex2_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            hex2_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Hex3).ToString());
        if (rows.Length > 0)
        {
            hex3_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            hex3_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            hex3_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Hex4).ToString());
        if (rows.Length > 0)
        {
            hex4_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            hex4_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            hex4_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Hex5).ToString());
        if (rows.Length > 0)
        {
            hex5_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            hex5_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            hex5_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.Hex6).ToString());
        if (rows.Length > 0)
        {
            hex6_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            hex6_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            hex6_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        // Exam settings are kept per exam term code. ExamSem1 and ExamTri1 are separate lookups
        // even though the S1T1 weight multiplies both. Sem1 reads the former and Tri1 the latter.
        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.ExamSem1).ToString());
        if (rows.Length > 0)
        {
            exam_sem1_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            exam_sem1_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            exam_sem1_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.ExamSem2).ToString());
        if (rows.Length > 0)
        {
            exam_sem2_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            exam_sem2_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            exam_sem2_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        // ExamTri1 settings are read only by the Tri1 row path. There they decide the letter-path
        // test, the scale flag for mapping, and the arguments to CalculateToDate.
        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.ExamTri1).ToString());
        if (rows.Length > 0)
        {
            exam_tri1_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            exam_tri1_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            exam_tri1_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.ExamTri2).ToString());
        if (rows.Length > 0)
        {
            exam_tri2_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            exam_tri2_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            exam_tri2_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        // ExamTri3 settings go with Tri3 and ExamSem2 settings go with Sem2. Both exams are
        // weighted by exam_s2t3_grade_weight and gated by the same grid column.
        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.ExamTri3).ToString());
        if (rows.Length > 0)
        {
            exam_tri3_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            exam_tri3_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            exam_tri3_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        // ExamYear settings serve the Year path. There the calculation type joins the letter-path
        // test, and the scale values go to CalculateToDate for the year exam's score.
        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.ExamYear).ToString());
        if (rows.Length > 0)
        {
            exam_year_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            exam_year_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            exam_year_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        // ExamYearTri is the exam term used by YearTri. No separate weight is read for it, so
        // exam_year_grade_weight weights it.
        rows = course_grade_calculation.Select("GradeTermCode = " + ((int)Gradebook.GradeType.ExamYearTri).ToString());
        if (rows.Length > 0)
        {
            exam_year_tri_grade_calculation_type = Convert.ToInt32(rows[0]["GradeCalculationType"]);
            exam_year_tri_is_grade_scale_based = Convert.ToBoolean(rows[0]["IsGradeScaleBased"]);
            exam_year_tri_grade_scale_max = Convert.ToDouble(rows[0]["GradeScaleMax"]);
        }

        // OTHER DATAVIEWS AND DATATABLES
        bool is_calc_using_letter_grades = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsCalcUsingLetterGrades"));
        // The cutoffs of all terms for this section come back in one table, ordered by term code
        // and then by CutoffNumber from highest to lowest. LogicRuleLimitNumberCount is added as a
        // constant 0 in every row, so that column exists in every filtered cutoff table handed on
        // below.
        DataTable grade_cutoffs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeTermCode" +
                                                                                   " , GradeNumber" +
                                                                                   " , CutoffNumber" +
                                                                                   " , LogicRuleLimitNumber" +
                                                                                   " , 0 AS LogicRuleLimitNumberCount" +
                                                                              " FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs") +
                                                                             " WHERE TeacherNumber = " + teacher_number.ToString() +
                                                                               " AND CourseNumber = " + course_number.ToString() +
                                                                               " AND SectionID = " + course_section_id.ToString() +
                                                                        " ORDER BY GradeTermCode" +
                                                                               ", CutoffNumber DESC;");
        // Each term gets its own DataView over the same cutoff table, so setting RowFilter on one
        // view does not change what another shows. ToTable later turns a filtered view into a
        // separate table with only that term's rows, in the source table's order.
        DataView grade_cutoffs_qtr1 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_qtr2 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_qtr3 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_qtr4 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_hex1 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_hex2 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_hex3 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_hex4 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_hex5 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_hex6 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_exam_sem1 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_exam_sem2 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_exam_year = new DataView(grade_cutoffs);
        DataView grade_cutoffs_exam_tri1 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_exam_tri2 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_exam_tri3 = new DataView(grade_cutoffs);
        DataView grade_cutoffs_exam_year_tri = new DataView(grade_cutoffs);
        DataView grade_cutoffs_summer = new DataView(grade_cutoffs);
        // Cutoff tables start empty and are filled by the first switch only for the terms the
        // chosen grade needs. A per-row comparison or calculation that names a skipped term
        // receives one of these empty tables.
        DataTable grade_cutoffs_qtr1_dt = new DataTable();
        DataTable grade_cutoffs_qtr2_dt = new DataTable();
        DataTable grade_cutoffs_qtr3_dt = new DataTable();
        DataTable grade_cutoffs_qtr4_dt = new DataTable();
        DataTable grade_cutoffs_hex1_dt = new DataTable();
        DataTable grade_cutoffs_hex2_dt = new DataTable();
        DataTable grade_cutoffs_hex3_dt = new DataTable();
        DataTable grade_cutoffs_hex4_dt = new DataTable();
        DataTable grade_cutoffs_hex5_dt = new DataTable();
        DataTable grade_cutoffs_hex6_dt = new DataTable();
        DataTable grade_cutoffs_exam_sem1_dt = new DataTable();
        DataTable grade_cutoffs_exam_sem2_dt = new DataTable();
        DataTable grade_cutoffs_exam_year_dt = new DataTable();
        DataTable grade_cutoffs_exam_tri1_dt = new DataTable();
        DataTable grade_cutoffs_exam_tri2_dt = new DataTable();
        DataTable grade_cutoffs_exam_tri3_dt = new DataTable();
        DataTable grade_cutoffs_exam_year_tri_dt = new DataTable();
        DataTable grade_cutoffs_summer_dt = new DataTable();
        // Score tables are filled from GetAssignmentScoreInfo for the terms in play. Like the
        // cutoff tables, every grid row shares them, except where the Year and YearTri paths
        // reload some of them per row from other sections.
        DataTable grade_score_info_qtr1_dt = new DataTable();
        DataTable grade_score_info_qtr2_dt = new DataTable();
        DataTable grade_score_info_qtr3_dt = new DataTable();
        DataTable grade_score_info_qtr4_dt = new DataTable();
        DataTable grade_score_info_hex1_dt = new DataTable();
        DataTable grade_score_info_hex2_dt = new DataTable();
        DataTable grade_score_info_hex3_dt = new DataTable();
        DataTable grade_score_info_hex4_dt = new DataTable();
        DataTable grade_score_info_hex5_dt = new DataTable();
        DataTable grade_score_info_hex6_dt = new DataTable();
        // The _copy tables are made with DataTable.Copy, which duplicates schema and rows. The
        // grade passes read the originals and the percentage passes read the copies, so the two
        // passes never share a score table.
        DataTable grade_score_info_qtr1_copy_dt = new DataTable();
        DataTable grade_score_info_qtr2_copy_dt = new DataTable();
        DataTable grade_score_info_qtr3_copy_dt = new DataTable();
        DataTable grade_score_info_qtr4_copy_dt = new DataTable();
        DataTable grade_score_info_hex1_copy_dt = new DataTable();
        DataTable grade_score_info_hex2_copy_dt = new DataTable();
        DataTable grade_score_info_hex3_copy_dt = new DataTable();
        DataTable grade_score_info_hex4_copy_dt = new DataTable();
        DataTable grade_score_info_hex5_copy_dt = new DataTable();
        DataTable grade_score_info_hex6_copy_dt = new DataTable();
        DataTable grade_score_info_exam_sem1_dt = new DataTable();
        DataTable grade_score_info_exam_sem2_dt = new DataTable();
        DataTable grade_score_info_exam_year_dt = new DataTable();
        DataTable grade_score_info_exam_tri1_dt = new DataTable();
        DataTable grade_score_info_exam_tri2_dt = new DataTable();
        DataTable grade_score_info_exam_tri3_dt = new DataTable();
        DataTable grade_score_info_exam_year_tri_dt = new DataTable();
        DataTable grade_score_info_exam_sem1_copy_dt = new DataTable();
        DataTable grade_score_info_exam_sem2_copy_dt = new DataTable();
        DataTable grade_score_info_exam_tri1_copy_dt = new DataTable();
        DataTable grade_score_info_exam_tri2_copy_dt = new DataTable();
        DataTable grade_score_info_exam_tri3_copy_dt = new DataTable();
        DataTable grade_score_info_summer_dt = new DataTable();

        // These four flags come from the visibility of grid columns 1, 10, 16 and 19. Each hidden
        // column forces one exam weight to 0, which removes that exam from every sum and average
        // below. Each visible column enables the exam checks that test the matching flag.
        bool is_hex1_enabled = false, is_hex2_enabled = false, is_hex3_enabled = false, is_hex4_enabled = false;
        // Column 1 governs the S1T1 exam weight, which both Sem1 and Tri1 use.
        if (gv_main.Columns[1].Visible)
            is_hex1_enabled = true;
        else
            exam_s1t1_grade_weight = 0;
        // Column 10 governs the T2 exam weight, which only Tri2 uses.
        if (gv_main.Columns[10].Visible)
            is_hex2_enabled = true;
        else
            exam_t2_grade_weight = 0;
        // Column 16 governs the S2T3 exam weight, which both Sem2 and Tri3 use.
        if (gv_main.Columns[16].Visible)
            is_hex3_enabled = true;
        else
            exam_s2t3_grade_weight = 0;
        // Column 19 governs the year exam weight, which both Year and YearTri use.
        if (gv_main.Columns[19].Visible)
            is_hex4_enabled = true;
        else
            exam_year_grade_weight = 0;


        // This switch only loads data: filtered cutoff tables and assignment score tables for the
        // component terms of the requested grade. A component group loads only when all of its
        // grid columns are visible and its weights, exam included, sum above 0. Otherwise the rows
        // later receive the empty tables declared above.
        switch (grade_to_calc)
        {
            // Sem1 can draw on qtr1 and qtr2, on hex1 to hex3, or on both. The two blocks are
            // independent, so when all five columns are visible both sets of tables are loaded.
            case (int)Gradebook.GradeType.Sem1:
                if (gv_main.Columns[2].Visible && gv_main.Columns[3].Visible)   //qtr1, qtr2
                {
                    // The exam weight is part of the sum. A course with both qtr weights at 0 but
                    // an S1T1 exam weight of 20 still loads the qtr tables here.
                    grade_total = qtr1_grade_weight + qtr2_grade_weight + exam_s1t1_grade_weight;
                    if (grade_total > 0)
                    {
                        // The view is filtered to the Qtr1 term code, and ToTable copies the
                        // matching cutoff rows into a new table. The shared cutoff table and the
                        // other views are left untouched.
                        grade_cutoffs_qtr1.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Qtr1).ToString();
                        grade_cutoffs_qtr1_dt = grade_cutoffs_qtr1.ToTable();

                        grade_cutoffs_qtr2.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Qtr2).ToString();
                        grade_cutoffs_qtr2_dt = grade_cutoffs_qtr2.ToTable();

                        // Score data is fetched once here, per term code, for this teacher, course
                        // and section, and then serves every student row.
                        grade_score_info_qtr1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Qtr1);
                        grade_score_info_qtr2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Qtr2);
                        // The copies go to the percentage pass and the originals to the grade
                        // pass.
                        grade_score_info_qtr1_copy_dt = grade_score_info_qtr1_dt.Copy();
                        grade_score_info_qtr2_copy_dt = grade_score_info_qtr2_dt.Copy();
                    }
                }

                // grade_total is recomputed from hex1 to hex3 and the exam, replacing the value
                // the qtr block left. This test therefore depends only on the hex group.
                if (gv_main.Columns[4].Visible && gv_main.Columns[5].Visible && gv_main.Columns[7].Visible) //hex1, hex2, hex3
                {
                    grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + exam_s1t1_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_hex1.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex1).ToString();
                        grade_cutoffs_hex1_dt = grade_cutoffs_hex1.ToTable();

                        grade_cutoffs_hex2.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex2).ToString();
                        grade_cutoffs_hex2_dt = grade_cutoffs_hex2.ToTable();

                        grade_cutoffs_hex3.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex3).ToString();
                        grade_cutoffs_hex3_dt = grade_cutoffs_hex3.ToTable();

                        grade_score_info_hex1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex1);
                        grade_score_info_hex2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex2);
                        grade_score_info_hex3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex3);
                        grade_score_info_hex1_copy_dt = grade_score_info_hex1_dt.Copy();
                        grade_score_info_hex2_copy_dt = grade_score_info_hex2_dt.Copy();
                        grade_score_info_hex3_copy_dt = grade_score_info_hex3_dt.Copy();
                    }
                }

                // The exam loads only when column 1 is visible and its weight is positive. A
                // hidden column 1 has already set the weight to 0, so in practice the weight
                // decides.
                if (is_hex1_enabled && exam_s1t1_grade_weight > 0)
                {
                    // These ExamSem1 cutoffs are what the qtr comparison in the row pass checks
                    // against. Some row branches later replace this table by reloading it.
                    grade_cutoffs_exam_sem1.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.ExamSem1).ToString();
                    grade_cutoffs_exam_sem1_dt = grade_cutoffs_exam_sem1.ToTable();

                    grade_score_info_exam_sem1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamSem1);
                    grade_score_info_exam_sem1_copy_dt = grade_score_info_exam_sem1_dt.Copy();
                }
                break;

            // Sem2 has the same shape as Sem1. It uses qtr3 and qtr4 (columns 12 and 13), hex4 to
            // hex6 (columns 9, 14 and 15), the S2T3 exam weight and the ExamSem2 term.
            case (int)Gradebook.GradeType.Sem2:
                if (gv_main.Columns[12].Visible && gv_main.Columns[13].Visible)  //qtr3, qtr4
                {
                    // With qtr3 at 40, qtr4 at 40 and S2T3 at 0 the sum is 80. That is still above
                    // 0, so the qtr tables load with no exam.
                    grade_total = qtr3_grade_weight + qtr4_grade_weight + exam_s2t3_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_qtr3.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Qtr3).ToString();
                        grade_cutoffs_qtr3_dt = grade_cutoffs_qtr3.ToTable();

                        grade_cutoffs_qtr4.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Qtr4).ToString();
                        grade_cutoffs_qtr4_dt = grade_cutoffs_qtr4.ToTable();

                        grade_score_info_qtr3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Qtr3);
                        grade_score_info_qtr4_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Qtr4);
                        grade_score_info_qtr3_copy_dt = grade_score_info_qtr3_dt.Copy();
                        grade_score_info_qtr4_copy_dt = grade_score_info_qtr4_dt.Copy();
                    }
                }

                // Column 9 is grouped with 14 and 15 here, the same indices the row pass tests for
                // hex4 to hex6.
                if (gv_main.Columns[9].Visible && gv_main.Columns[14].Visible && gv_main.Columns[15].Visible)    //hex4, hex5, hex6
                {
                    grade_total = hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_s2t3_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_hex4.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex4).ToString();
                        grade_cutoffs_hex4_dt = grade_cutoffs_hex4.ToTable();

                        grade_cutoffs_hex5.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex5).ToString();
                        grade_cutoffs_hex5_dt = grade_cutoffs_hex5.ToTable();

                        grade_cutoffs_hex6.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex6).ToString();
                        grade_cutoffs_hex6_dt = grade_cutoffs_hex6.ToTable();

                        grade_score_info_hex4_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex4);
                        grade_score_info_hex5_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex5);
                        grade_score_info_hex6_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex6);
                        grade_score_info_hex4_copy_dt = grade_score_info_hex4_dt.Copy();
                        grade_score_info_hex5_copy_dt = grade_score_info_hex5_dt.Copy();
                        grade_score_info_hex6_copy_dt = grade_score_info_hex6_dt.Copy();
                    }
                }

                // The Sem2 exam is gated by column 16 through is_hex3_enabled, the same flag that
                // gates the Tri3 exam.
                if (is_hex3_enabled && exam_s2t3_grade_weight > 0)
                {
                    grade_cutoffs_exam_sem2.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.ExamSem2).ToString();
                    grade_cutoffs_exam_sem2_dt = grade_cutoffs_exam_sem2.ToTable();

                    grade_score_info_exam_sem2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamSem2);
                    grade_score_info_exam_sem2_copy_dt = grade_score_info_exam_sem2_dt.Copy();
                }
                break;

            // Tri1 uses only hex1 and hex2 (columns 4 and 5) and reuses the S1T1 exam weight. Its
            // exam cutoffs and scores, however, come from the ExamTri1 term rather than ExamSem1.
            case (int)Gradebook.GradeType.Tri1:
                if (gv_main.Columns[4].Visible && gv_main.Columns[5].Visible)    //hex1, hex2
                {
                    // Example: hex1 at 30, hex2 at 30 and S1T1 at 40 sum to 100, so both hex terms
                    // load their tables.
                    grade_total = hex1_grade_weight + hex2_grade_weight + exam_s1t1_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_hex1.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex1).ToString();
                        grade_cutoffs_hex1_dt = grade_cutoffs_hex1.ToTable();

                        grade_cutoffs_hex2.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex2).ToString();
                        grade_cutoffs_hex2_dt = grade_cutoffs_hex2.ToTable();

                        grade_score_info_hex1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex1);
                        grade_score_info_hex2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex2);
                        grade_score_info_hex1_copy_dt = grade_score_info_hex1_dt.Copy();
                        grade_score_info_hex2_copy_dt = grade_score_info_hex2_dt.Copy();
                    }
                }

                // This is the same gate as the Sem1 exam, column 1 and a positive S1T1 weight, but
                // it loads the ExamTri1 term code.
                if (is_hex1_enabled && exam_s1t1_grade_weight > 0)
                {
                    grade_cutoffs_exam_tri1.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.ExamTri1).ToString();
                    grade_cutoffs_exam_tri1_dt = grade_cutoffs_exam_tri1.ToTable();

                    grade_score_info_exam_tri1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamTri1);
                    grade_score_info_exam_tri1_copy_dt = grade_score_info_exam_tri1_dt.Copy();
                }
                break;

            // Tri2 pairs hex3 and hex4 (columns 7 and 9) with the T2 exam. It is the only grade
            // that reads exam_t2_grade_weight.
            case (int)Gradebook.GradeType.Tri2:
                if (gv_main.Columns[7].Visible && gv_main.Columns[9].Visible)    //hex3, hex4
                {
                    grade_total = hex3_grade_weight + hex4_grade_weight + exam_t2_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_hex3.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex3).ToString();
                        grade_cutoffs_hex3_dt = grade_cutoffs_hex3.ToTable();

                        grade_cutoffs_hex4.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex4).ToString();
                        grade_cutoffs_hex4_dt = grade_cutoffs_hex4.ToTable();

                        grade_score_info_hex3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex3);
                        grade_score_info_hex4_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex4);
                        grade_score_info_hex3_copy_dt = grade_score_info_hex3_dt.Copy();
                        grade_score_info_hex4_copy_dt = grade_score_info_hex4_dt.Copy();
                    }
                }

                // The Tri2 exam is gated by column 10 through is_hex2_enabled.
                if (is_hex2_enabled && exam_t2_grade_weight > 0)
                {
                    grade_cutoffs_exam_tri2.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.ExamTri2).ToString();
                    grade_cutoffs_exam_tri2_dt = grade_cutoffs_exam_tri2.ToTable();

                    grade_score_info_exam_tri2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamTri2);
                    grade_score_info_exam_tri2_copy_dt = grade_score_info_exam_tri2_dt.Copy();
                }
                break;

            // Tri3 pairs hex5 and hex6 (columns 14 and 15) with the S2T3 exam weight. It loads the
            // ExamTri3 term for the exam.
            case (int)Gradebook.GradeType.Tri3:
                if (gv_main.Columns[14].Visible && gv_main.Columns[15].Visible)    //hex5, hex6
                {
                    grade_total = hex5_grade_weight + hex6_grade_weight + exam_s2t3_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_hex5.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex5).ToString();
                        grade_cutoffs_hex5_dt = grade_cutoffs_hex5.ToTable();

                        grade_cutoffs_hex6.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex6).ToString();
                        grade_cutoffs_hex6_dt = grade_cutoffs_hex6.ToTable();

                        grade_score_info_hex5_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex5);
                        grade_score_info_hex6_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex6);
                        grade_score_info_hex5_copy_dt = grade_score_info_hex5_dt.Copy();
                        grade_score_info_hex6_copy_dt = grade_score_info_hex6_dt.Copy();
                    }
                }

                if (is_hex3_enabled && exam_s2t3_grade_weight > 0)
                {
                    grade_cutoffs_exam_tri3.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.ExamTri3).ToString();
                    grade_cutoffs_exam_tri3_dt = grade_cutoffs_exam_tri3.ToTable();

                    grade_score_info_exam_tri3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamTri3);
                    grade_score_info_exam_tri3_copy_dt = grade_score_info_exam_tri3_dt.Copy();
                }
                break;

            // Year loads the four qtr terms, the six hex terms, or both. In the row pass, Year
            // uses the Sem grades when their columns are visible and falls back to these component
            // groups otherwise.
            case (int)Gradebook.GradeType.Year:
                if (gv_main.Columns[2].Visible && gv_main.Columns[3].Visible && gv_main.Columns[12].Visible && gv_main.Columns[13].Visible)    //qtr1, qtr2, qtr3, qtr4
                {
                    // Year sums four qtr weights plus the year exam weight. For example, 20 for
                    // each qtr and 20 for the exam give 100.
                    grade_total = qtr1_grade_weight + qtr2_grade_weight + qtr3_grade_weight + qtr4_grade_weight + exam_year_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_qtr1.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Qtr1).ToString();
                        grade_cutoffs_qtr1_dt = grade_cutoffs_qtr1.ToTable();

                        grade_cutoffs_qtr2.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Qtr2).ToString();
                        grade_cutoffs_qtr2_dt = grade_cutoffs_qtr2.ToTable();

                        grade_cutoffs_qtr3.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Qtr3).ToString();
                        grade_cutoffs_qtr3_dt = grade_cutoffs_qtr3.ToTable();

                        grade_cutoffs_qtr4.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Qtr4).ToString();
                        grade_cutoffs_qtr4_dt = grade_cutoffs_qtr4.ToTable();

                        grade_score_info_qtr1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Qtr1);
                        grade_score_info_qtr2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Qtr2);
                        grade_score_info_qtr3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Qtr3);
                        grade_score_info_qtr4_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Qtr4);
                        grade_score_info_qtr1_copy_dt = grade_score_info_qtr1_dt.Copy();
                        grade_score_info_qtr2_copy_dt = grade_score_info_qtr2_dt.Copy();
                        grade_score_info_qtr3_copy_dt = grade_score_info_qtr3_dt.Copy();
                        grade_score_info_qtr4_copy_dt = grade_score_info_qtr4_dt.Copy();
                    }
                }

                // All six hex columns (4, 5, 7, 9, 14 and 15) must be visible for the hex tables
                // to load.
                if (gv_main.Columns[4].Visible && gv_main.Columns[5].Visible && gv_main.Columns[7].Visible && gv_main.Columns[9].Visible && gv_main.Columns[14].Visible && gv_main.Columns[15].Visible) //hex1 - hex6
                {
                    grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_year_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_hex1.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex1).ToString();
                        grade_cutoffs_hex1_dt = grade_cutoffs_hex1.ToTable();

                        grade_cutoffs_hex2.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex2).ToString();
                        grade_cutoffs_hex2_dt = grade_cutoffs_hex2.ToTable();

                        grade_cutoffs_hex3.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex3).ToString();
                        grade_cutoffs_hex3_dt = grade_cutoffs_hex3.ToTable();

                        grade_cutoffs_hex4.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex4).ToString();
                        grade_cutoffs_hex4_dt = grade_cutoffs_hex4.ToTable();

                        grade_cutoffs_hex5.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex5).ToString();
                        grade_cutoffs_hex5_dt = grade_cutoffs_hex5.ToTable();

                        grade_cutoffs_hex6.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex6).ToString();
                        grade_cutoffs_hex6_dt = grade_cutoffs_hex6.ToTable();

                        grade_score_info_hex1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex1);
                        grade_score_info_hex2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex2);
                        grade_score_info_hex3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex3);
                        grade_score_info_hex4_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex4);
                        grade_score_info_hex5_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex5);
                        grade_score_info_hex6_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex6);
                        grade_score_info_hex1_copy_dt = grade_score_info_hex1_dt.Copy();
                        grade_score_info_hex2_copy_dt = grade_score_info_hex2_dt.Copy();
                        grade_score_info_hex3_copy_dt = grade_score_info_hex3_dt.Copy();
                        grade_score_info_hex4_copy_dt = grade_score_info_hex4_dt.Copy();
                        grade_score_info_hex5_copy_dt = grade_score_info_hex5_dt.Copy();
                        grade_score_info_hex6_copy_dt = grade_score_info_hex6_dt.Copy();
                    }
                }

                // Year exam cutoffs and scores load when column 19 is visible and the weight is
                // positive. No _copy table is made here, and the Year row pass reads only the
                // original.
                if (is_hex4_enabled && exam_year_grade_weight > 0)
                {
                    grade_cutoffs_exam_year.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.ExamYear).ToString();
                    grade_cutoffs_exam_year_dt = grade_cutoffs_exam_year.ToTable();

                    grade_score_info_exam_year_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamYear);
                }
                break;

            // YearTri loads only the six hex terms. Its tri-grade path in the row pass works from
            // dropdown values and reads no tables. The exam part uses the ExamYearTri term with
            // the year exam weight.
            case (int)Gradebook.GradeType.YearTri:
                if (gv_main.Columns[4].Visible && gv_main.Columns[5].Visible && gv_main.Columns[7].Visible && gv_main.Columns[9].Visible && gv_main.Columns[14].Visible && gv_main.Columns[15].Visible) //hex1 - hex6
                {
                    grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_year_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_hex1.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex1).ToString();
                        grade_cutoffs_hex1_dt = grade_cutoffs_hex1.ToTable();

                        grade_cutoffs_hex2.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex2).ToString();
                        grade_cutoffs_hex2_dt = grade_cutoffs_hex2.ToTable();

                        grade_cutoffs_hex3.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex3).ToString();
                        grade_cutoffs_hex3_dt = grade_cutoffs_hex3.ToTable();

                        grade_cutoffs_hex4.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex4).ToString();
                        grade_cutoffs_hex4_dt = grade_cutoffs_hex4.ToTable();

                        grade_cutoffs_hex5.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex5).ToString();
                        grade_cutoffs_hex5_dt = grade_cutoffs_hex5.ToTable();

                        grade_cutoffs_hex6.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Hex6).ToString();
                        grade_cutoffs_hex6_dt = grade_cutoffs_hex6.ToTable();

                        grade_score_info_hex1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex1);
                        grade_score_info_hex2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex2);
                        grade_score_info_hex3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex3);
                        grade_score_info_hex4_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex4);
                        grade_score_info_hex5_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex5);
                        grade_score_info_hex6_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Hex6);
                        grade_score_info_hex1_copy_dt = grade_score_info_hex1_dt.Copy();
                        grade_score_info_hex2_copy_dt = grade_score_info_hex2_dt.Copy();
                        grade_score_info_hex3_copy_dt = grade_score_info_hex3_dt.Copy();
                        grade_score_info_hex4_copy_dt = grade_score_info_hex4_dt.Copy();
                        grade_score_info_hex5_copy_dt = grade_score_info_hex5_dt.Copy();
                        grade_score_info_hex6_copy_dt = grade_score_info_hex6_dt.Copy();
                    }
                }

                if (is_hex4_enabled && exam_year_grade_weight > 0)
                {
                    grade_cutoffs_exam_year_tri.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.ExamYearTri).ToString();
                    grade_cutoffs_exam_year_tri_dt = grade_cutoffs_exam_year_tri.ToTable();

                    grade_score_info_exam_year_tri_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamYearTri);
                }
                break;

            // Summer loads a single term when column 21 is visible and summer_grade_weight is
            // positive.
            case (int)Gradebook.GradeType.Summer:
                if (gv_main.Columns[21].Visible) //summer
                {
                    grade_total = summer_grade_weight;
                    if (grade_total > 0)
                    {
                        grade_cutoffs_summer.RowFilter = "GradeTermCode = " + ((int)Gradebook.GradeType.Summer).ToString();
                        grade_cutoffs_summer_dt = grade_cutoffs_summer.ToTable();

                        grade_score_info_summer_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.Summer);
                    }
                }
                break;
        }

        //*******  UPDATE LABELS AND DROPDOWNS  ********
        DataTable calc_results = new DataTable();
        string where = "";
        // new_grades is a one-row scratch table that describes the current student and is refilled
        // on every loop pass. Each CalculateToDate call receives it along with one term's scores,
        // cutoffs and settings. The code then reads the Percentage column from the first row of
        // the table CalculateToDate returns.
        DataTable new_grades = new DataTable();
        DataColumn col = new DataColumn();
        col = new DataColumn();
        // Column types are set by type name through System.Type.GetType. They must match the
        // values the loop assigns: Int32 for the grade row id, Int64 for the student number, and
        // Double for Percentage.
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "GradesID";
        new_grades.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int64");
        col.ColumnName = "StuRefNum";
        new_grades.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Student";
        new_grades.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "PercentageDisplay";
        new_grades.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "Percentage";
        new_grades.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Grade";
        new_grades.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Boolean");
        col.ColumnName = "Locked";
        new_grades.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Points";
        new_grades.Columns.Add(col);

        // Each grid row is one student. Everything above is shared, and everything from here is
        // per row. Results are written straight into the row's dropdowns and labels, so the page
        // shows the new selections when it renders.
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            // Clearing removes the previous student's row, so new_grades holds exactly one row
            // whenever it reaches CalculateToDate.
            new_grades.Clear();
            // The flag starts true whenever letter-grade mode is on. It is declared once per row,
            // not per block, so within one case a value set by the qtr block is still set when the
            // hex block runs.
            bool new_grade_does_not_exist = is_calc_using_letter_grades;
            // this_total holds whatever weighted value the last block computed: a letter-value
            // average, a score-based total or a percentage total.
            double this_total = 0.00;
            // Label text must be numeric, because Convert.ToInt32 and Convert.ToInt64 throw
            // FormatException otherwise, which stops the loop at that row.
            int grades_id = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_grades_id")).Text);
            long stu_ID = Convert.ToInt64(((Label)gv_main.Rows[i].FindControl("lbl_sturefnum")).Text);
            string stuName = Convert.ToString(((Label)gv_main.Rows[i].FindControl("lbl_student")).Text);
            // course_term_type is passed on to IsIdenticalCutoffs, which decides for this row
            // whether two terms' cutoffs count as the same.
            int course_term_type = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_course_term_type")).Text);
            // For each component grade, the selected item's Value is parsed as the grade id and
            // its Text is kept as the grade label. SelectedItem is null when nothing is selected,
            // so each dropdown needs a selection. Further down, an id of 0 is treated as no grade
            // entered.
            DropDownList ddl_qtr1_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr1_grade"));
            int qtr1_grade_id = Convert.ToInt32(ddl_qtr1_grade.SelectedItem.Value);
            string qtr1_grade = Convert.ToString(ddl_qtr1_grade.SelectedItem.Text);
            // Lock checkboxes matter in two ways. A locked component grade blocks score-based
            // recalculation of any grade built from it. A locked target grade is never
            // overwritten.
            bool qtr1_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_qtr1_grade_locked")).Checked;
            DropDownList ddl_qtr2_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr2_grade"));
            int qtr2_grade_id = Convert.ToInt32(ddl_qtr2_grade.SelectedItem.Value);
            string qtr2_grade = Convert.ToString(ddl_qtr2_grade.SelectedItem.Text);
            bool qtr2_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_qtr2_grade_locked")).Checked;
            DropDownList ddl_qtr3_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr3_grade"));
            int qtr3_grade_id = Convert.ToInt32(ddl_qtr3_grade.SelectedItem.Value);
            string qtr3_grade = Convert.ToString(ddl_qtr3_grade.SelectedItem.Text);
            bool qtr3_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_qtr3_grade_locked")).Checked;
            DropDownList ddl_qtr4_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr4_grade"));
            int qtr4_grade_id = Convert.ToInt32(ddl_qtr4_grade.SelectedItem.Value);
            string qtr4_grade = Convert.ToString(ddl_qtr4_grade.SelectedItem.Text);
            bool qtr4_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_qtr4_grade_locked")).Checked;
            // The Sem and Tri grades are targets in their own cases, where their dropdowns are
            // set. For Year and YearTri they are components, averaged by letter value.
            DropDownList ddl_sem1_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_sem1_grade"));
            int sem1_grade_id = Convert.ToInt32(ddl_sem1_grade.SelectedItem.Value);
            string sem1_grade = Convert.ToString(ddl_sem1_grade.SelectedItem.Text);
            bool sem1_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_sem1_grade_locked")).Checked;
            DropDownList ddl_sem2_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_sem2_grade"));
            int sem2_grade_id = Convert.ToInt32(ddl_sem2_grade.SelectedItem.Value);
            string sem2_grade = Convert.ToString(ddl_sem2_grade.SelectedItem.Text);
            bool sem2_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_sem2_grade_locked")).Checked;
            DropDownList ddl_tri1_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_tri1_grade"));
            int tri1_grade_id = Convert.ToInt32(ddl_tri1_grade.SelectedItem.Value);
            string tri1_grade = Convert.ToString(ddl_tri1_grade.SelectedItem.Text);
            bool tri1_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_tri1_grade_locked")).Checked;
            DropDownList ddl_tri2_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_tri2_grade"));
            int tri2_grade_id = Convert.ToInt32(ddl_tri2_grade.SelectedItem.Value);
            string tri2_grade = Convert.ToString(ddl_tri2_grade.SelectedItem.Text);
            bool tri2_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_tri2_grade_locked")).Checked;
            DropDownList ddl_tri3_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_tri3_grade"));
            int tri3_grade_id = Convert.ToInt32(ddl_tri3_grade.SelectedItem.Value);
            string tri3_grade = Convert.ToString(ddl_tri3_grade.SelectedItem.Text);
            bool tri3_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_tri3_grade_locked")).Checked;
            DropDownList ddl_hex1_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_hex1_grade"));
            int hex1_grade_id = Convert.ToInt32(ddl_hex1_grade.SelectedItem.Value);
            string hex1_grade = Convert.ToString(ddl_hex1_grade.SelectedItem.Text);
            bool hex1_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex1_grade_locked")).Checked;
            DropDownList ddl_hex2_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_hex2_grade"));
            int hex2_grade_id = Convert.ToInt32(ddl_hex2_grade.SelectedItem.Value);
            string hex2_grade = Convert.ToString(ddl_hex2_grade.SelectedItem.Text);
            bool hex2_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex2_grade_locked")).Checked;
            DropDownList ddl_hex3_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_hex3_grade"));
            int hex3_grade_id = Convert.ToInt32(ddl_hex3_grade.SelectedItem.Value);
            string hex3_grade = Convert.ToString(ddl_hex3_grade.SelectedItem.Text);
            bool hex3_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex3_grade_locked")).Checked;
            DropDownList ddl_hex4_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_hex4_grade"));
            int hex4_grade_id = Convert.ToInt32(ddl_hex4_grade.SelectedItem.Value);
            string hex4_grade = Convert.ToString(ddl_hex4_grade.SelectedItem.Text);
            bool hex4_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex4_grade_locked")).Checked;
            DropDownList ddl_hex5_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_hex5_grade"));
            int hex5_grade_id = Convert.ToInt32(ddl_hex5_grade.SelectedItem.Value);
            string hex5_grade = Convert.ToString(ddl_hex5_grade.SelectedItem.Text);
            bool hex5_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex5_grade_locked")).Checked;
            DropDownList ddl_hex6_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_hex6_grade"));
            int hex6_grade_id = Convert.ToInt32(ddl_hex6_grade.SelectedItem.Value);
            string hex6_grade = Convert.ToString(ddl_hex6_grade.SelectedItem.Text);
            bool hex6_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex6_grade_locked")).Checked;
            // Only the dropdown and its lock are taken for the year grade. It is never a component
            // here, so no id or text is read.
            DropDownList ddl_year_grade = ((DropDownList)gv_main.Rows[i].FindControl("ddl_year_grade"));
            bool year_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_year_grade_locked")).Checked;
            // The year exam's id, text and lock play the same roles in Year and YearTri that the
            // Sem exams play in Sem1 and Sem2.
            DropDownList ddl_exam_grade_year = ((DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_year"));
            int exam_grade_year_id = Convert.ToInt32(ddl_exam_grade_year.SelectedItem.Value);
            string exam_grade_year = Convert.ToString(ddl_exam_grade_year.SelectedItem.Text);
            bool exam_grade_year_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_year_locked")).Checked;
            // The S1T1 exam dropdown is the exam component for both Sem1 and Tri1. Its id also
            // decides whether the exam part of a percentage is included.
            DropDownList ddl_exam_grade_s1_t1 = ((DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_s1_t1"));
            int exam_grade_s1_t1_id = Convert.ToInt32(ddl_exam_grade_s1_t1.SelectedItem.Value);
            string exam_grade_s1_t1 = Convert.ToString(ddl_exam_grade_s1_t1.SelectedItem.Text);
            bool exam_grade_s1_t1_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_s1_t1_locked")).Checked;
            DropDownList ddl_exam_grade_t2 = ((DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_t2"));
            int exam_grade_t2_id = Convert.ToInt32(ddl_exam_grade_t2.SelectedItem.Value);
            string exam_grade_t2 = Convert.ToString(ddl_exam_grade_t2.SelectedItem.Text);
            bool exam_grade_t2_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_t2_locked")).Checked;
            DropDownList ddl_exam_grade_s2_t3 = ((DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_s2_t3"));
            int exam_grade_s2_t3_id = Convert.ToInt32(ddl_exam_grade_s2_t3.SelectedItem.Value);
            string exam_grade_s2_t3 = Convert.ToString(ddl_exam_grade_s2_t3.SelectedItem.Text);
            bool exam_grade_s2_t3_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_s2_t3_locked")).Checked;
            // These section ids point at other sections of the course. Year reloads qtr1/qtr2 or
            // hex1-hex3 data from course_section_id_sem1. YearTri reloads hex1/hex2 from
            // course_section_id_tri1 and hex3/hex4 from course_section_id_tri2. A value of 0
            // changes which settings those paths read.
            int course_section_id_sem1 = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_course_section_id_sem1")).Text);
            int course_section_id_tri1 = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_course_section_id_tri1")).Text);
            int course_section_id_tri2 = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_course_section_id_tri2")).Text);
            // Every row has these percentage labels. Each Sem and Tri case resets its own label to
            // "0" before deciding whether to compute a value.
            Label lbl_sem1_current_percentage = ((Label)gv_main.Rows[i].FindControl("lbl_sem1_current_percentage"));
            Label lbl_sem2_current_percentage = ((Label)gv_main.Rows[i].FindControl("lbl_sem2_current_percentage"));
            Label lbl_tri1_current_percentage = ((Label)gv_main.Rows[i].FindControl("lbl_tri1_current_percentage"));
            Label lbl_tri2_current_percentage = ((Label)gv_main.Rows[i].FindControl("lbl_tri2_current_percentage"));
            Label lbl_tri3_current_percentage = ((Label)gv_main.Rows[i].FindControl("lbl_tri3_current_percentage"));

            // The scratch row carries the student's row id, reference number and name. Its
            // remaining fields are set to 0 as placeholders.
            DataRow newRow = new_grades.NewRow();
            newRow["GradesID"] = grades_id;
            newRow["StuRefNum"] = stu_ID;
            newRow["Student"] = stuName;
            newRow["Grade"] = 0;
            newRow["Locked"] = 0;
            newRow["Points"] = 0;
            newRow["PercentageDisplay"] = 0;
            newRow["Percentage"] = 0;
            new_grades.Rows.Add(newRow);

            // calc_the_percentages decides whether the percentage label is recomputed at the end
            // of a block. It starts true for each row. The conditions that push a grade onto the
            // letter path clear it, with one exception for an exam that has no grade.
            bool calc_the_percentages = true;

            // This switch handles the current row. Each Sem and Tri component group classifies the
            // row as letter path or score path, sets the target dropdown, then recomputes the
            // percentage label. Year and YearTri only set the year dropdown.
            switch (grade_to_calc)
            {
                case (int)Gradebook.GradeType.Sem1:
                    // The label is reset first, so it shows 0 whenever neither block below
                    // produces a percentage.
                    lbl_sem1_current_percentage.Text = "0";
                    if (gv_main.Columns[2].Visible && gv_main.Columns[3].Visible)   //qtr1, qtr2
                    {
                        // Letter-grade mode, or calculation type 3 on qtr1, qtr2 or the ExamSem1
                        // term, sends Sem1 straight to the letter-value path with no percentage.
                        if (is_calc_using_letter_grades || qtr1_grade_calculation_type == 3 || qtr2_grade_calculation_type == 3 || exam_sem1_grade_calculation_type == 3)
                        {
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                        }
                        else if ((qtr1_grade_weight != 0 && (qtr1_grade_id == 0 || qtr1_locked)) || (qtr2_grade_weight != 0 && (qtr2_grade_id == 0 || qtr2_locked)) || (is_hex1_enabled && exam_s1t1_grade_weight != 0 && (exam_grade_s1_t1_id == 0 || exam_grade_s1_t1_locked)))
                        {
                            // This branch is reached when a weighted qtr term has no grade (id 0)
                            // or is locked. The weighted S1T1 exam does the same when column 1 is
                            // visible. The score-based grade is then not attempted, and the letter
                            // values that are selected are averaged instead.
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;

                            // This is the only case here that still gets a percentage: the S1T1
                            // exam is weighted, has no grade, is unlocked, and at least one qtr
                            // term carries weight. The percentage pass then leaves the exam out by
                            // reducing grade_total.
                            if (is_hex1_enabled && exam_s1t1_grade_weight != 0 && exam_grade_s1_t1_id == 0 && exam_grade_s1_t1_locked == false && (qtr1_grade_weight > 0 || qtr2_grade_weight > 0))
                                calc_the_percentages = true;
                        }
                        else if (qtr1_grade_weight > 0 && qtr2_grade_weight > 0)
                        {
                            // Cutoffs are compared only when both qtr terms carry weight. The
                            // combined score path maps its total through a single table. So when
                            // Qtr1 and Qtr2 cutoffs differ for this row's course_term_type, the
                            // grade falls back to letter values and no percentage is shown.
                            if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr1_dt, grade_cutoffs_qtr2_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            // With a weighted exam, each qtr term must also match the ExamSem1
                            // cutoffs filtered in the first switch. Any mismatch has the same
                            // effect as above.
                            if (is_hex1_enabled && exam_s1t1_grade_weight > 0)
                            {
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr1_dt, grade_cutoffs_exam_sem1_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr2_dt, grade_cutoffs_exam_sem1_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                            }
                        }
                        // Letter-value path. Each component's selected grade text becomes a number
                        // through GetGradeValue. The numbers are averaged by weight and snapped
                        // back to a grade id with FindGradeClosestToValue.
                        if (new_grade_does_not_exist)
                        {
                            // With column 1 visible, the S1T1 exam joins the average. Otherwise
                            // its weight is already 0, and the two-term form below is used.
                            if (is_hex1_enabled)
                            {
                                // Each component must either pass IsGradeInGpaCalc for its
                                // selected id or carry no weight. If any weighted component fails,
                                // the unlocked Sem1 dropdown is set to "0" instead of an average.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr1_grade_id) || qtr1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr2_grade_id) || qtr2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s1_t1_id) || exam_s1t1_grade_weight == 0))
                                {
                                    // The sum is tested again because all three weights can be 0,
                                    // which would leave nothing to divide by.
                                    grade_total = qtr1_grade_weight + qtr2_grade_weight + exam_s1t1_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        // Each grade value is multiplied by its weight and the sum
                                        // is divided by grade_total. The closest grade id to that
                                        // average becomes the dropdown's value.
                                        this_total = (qtr1_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr1_grade) + qtr2_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr2_grade) + exam_s1t1_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_s1_t1)) / grade_total;
                                        // Assigning SelectedValue throws if the id is not among
                                        // the dropdown's items. Every id produced here and below
                                        // must therefore exist in the target dropdown, including
                                        // "0".
                                        if (sem1_locked == false)
                                            ddl_sem1_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (sem1_locked == false)
                                        ddl_sem1_grade.SelectedValue = "0";
                                }
                                else if (sem1_locked == false)
                                    ddl_sem1_grade.SelectedValue = "0";
                            }
                            else
                            {
                                // With column 1 hidden, only qtr1 and qtr2 take part, under the
                                // same GPA eligibility test.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr1_grade_id) || qtr1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr2_grade_id) || qtr2_grade_weight == 0))
                                {
                                    grade_total = qtr1_grade_weight + qtr2_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (qtr1_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr1_grade) + qtr2_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr2_grade)) / grade_total;
                                        if (sem1_locked == false)
                                            ddl_sem1_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (sem1_locked == false)
                                        ddl_sem1_grade.SelectedValue = "0";
                                }
                                else if (sem1_locked == false)
                                    ddl_sem1_grade.SelectedValue = "0";
                            }
                        }
                        else if (is_hex1_enabled)
                        {
                            // Score path with the S1T1 exam. It is reached only when no weighted
                            // component is missing or locked and no cutoff mismatch was found, so
                            // the grade can be rebuilt from assignment scores.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr1_grade_id) || qtr1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr2_grade_id) || qtr2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s1_t1_id) || exam_s1t1_grade_weight == 0))
                            {
                                grade_total = qtr1_grade_weight + qtr2_grade_weight + exam_s1t1_grade_weight;
                                if (grade_total > 0)
                                {
                                    // CalculateToDate gets the one-row student table, the Qtr1
                                    // scores and cutoffs, and the Qtr1 settings. The Percentage in
                                    // the first row it returns is this student's Qtr1 total.
                                    // calc_results is overwritten by every call.
                                    double this_qtr1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr1_dt, grade_cutoffs_qtr1_dt, qtr1_grade_calculation_type, qtr1_is_grade_scale_based, qtr1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_qtr2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr2_dt, grade_cutoffs_qtr2_dt, qtr2_grade_calculation_type, qtr2_is_grade_scale_based, qtr2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_exam_total = 0;
                                    if (exam_s1t1_grade_weight > 0)
                                    {
                                        // The ExamSem1 cutoffs are reloaded through
                                        // LoadCourseGradeCutoffs and stored back into the shared
                                        // variable. Rows processed later therefore see this
                                        // reloaded table rather than the one filtered in the first
                                        // switch.
                                        grade_cutoffs_exam_sem1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamSem1);
                                        this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_sem1_dt, grade_cutoffs_exam_sem1_dt, exam_sem1_grade_calculation_type, exam_sem1_is_grade_scale_based, exam_sem1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    }
                                    // This is the weighted average of the three totals. Example:
                                    // weights 40, 40 and 20 with totals 90, 80 and 70 give (3600 +
                                    // 3200 + 1400) / 100 = 82.
                                    this_total = (qtr1_grade_weight * this_qtr1_total + qtr2_grade_weight * this_qtr2_total + exam_s1t1_grade_weight * this_exam_total) / grade_total;
                                    int grade_id = 0;
                                    // One table maps the total. With a weighted exam it is the
                                    // ExamSem1 cutoffs, otherwise the Qtr1 cutoffs. Where both qtr
                                    // terms carry weight, the checks above already required the
                                    // tables to match.
                                    if (exam_s1t1_grade_weight > 0)
                                    {
                                        // FindTheGradeUsingScale is used only when all three
                                        // components are scale based. A single non-scale component
                                        // switches the mapping to FindTheGrade.
                                        if (qtr1_is_grade_scale_based && qtr2_is_grade_scale_based && exam_sem1_is_grade_scale_based)
                                            grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_sem1_dt, is_round_to_determine_grades);
                                        else
                                            grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_sem1_dt, is_round_to_determine_grades);
                                    }
                                    else if (qtr1_is_grade_scale_based && qtr2_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_qtr1_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_qtr1_dt, is_round_to_determine_grades);
                                    // The computed id replaces the selection unless the Sem1 grade
                                    // is locked.
                                    if (sem1_locked == false)
                                        ddl_sem1_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (sem1_locked == false)
                                    ddl_sem1_grade.SelectedValue = "0";
                            }
                            else if (sem1_locked == false)
                                ddl_sem1_grade.SelectedValue = "0";
                        }
                        else
                        {
                            // Score path without the exam. It follows the same steps with only
                            // Qtr1 and Qtr2, and the Qtr1 cutoffs map the total.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr1_grade_id) || qtr1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr2_grade_id) || qtr2_grade_weight == 0))
                            {
                                grade_total = qtr1_grade_weight + qtr2_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_qtr1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr1_dt, grade_cutoffs_qtr1_dt, qtr1_grade_calculation_type, qtr1_is_grade_scale_based, qtr1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_qtr2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr2_dt, grade_cutoffs_qtr2_dt, qtr2_grade_calculation_type, qtr2_is_grade_scale_based, qtr2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    // Example: weights 50 and 50 with totals 88 and 76 give (4400
                                    // + 3800) / 100 = 82.
                                    this_total = (qtr1_grade_weight * this_qtr1_total + qtr2_grade_weight * this_qtr2_total) / grade_total;
                                    int grade_id = 0;
                                    if (qtr1_is_grade_scale_based && qtr2_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_qtr1_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_qtr1_dt, is_round_to_determine_grades);
                                    if (sem1_locked == false)
                                        ddl_sem1_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (sem1_locked == false)
                                    ddl_sem1_grade.SelectedValue = "0";
                            }
                            else if (sem1_locked == false)
                                ddl_sem1_grade.SelectedValue = "0";
                        }

                        // The percentage pass runs after the grade is set and reads the _copy
                        // score tables. grade_total is rebuilt with the exam weight so that the
                        // exam can be taken out of it below when it has no grade.
                        grade_total = qtr1_grade_weight + qtr2_grade_weight + exam_s1t1_grade_weight;
                        // This is skipped when the row took the letter path, had a locked or
                        // missing qtr term, or had a cutoff mismatch. The label then keeps the "0"
                        // set at the top of the case.
                        if (calc_the_percentages && grade_total > 0)
                        {
                            // This is the same CalculateToDate call as in the grade pass, but it
                            // reads the copied Qtr1 scores.
                            double this_qtr1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr1_copy_dt, grade_cutoffs_qtr1_dt, qtr1_grade_calculation_type, qtr1_is_grade_scale_based, qtr1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            // A scale-based total is divided by its scale max before weighting, so
                            // 3.2 on a scale of 4 enters the sum as 0.8.
                            if (qtr1_is_grade_scale_based) this_qtr1_total /= qtr1_grade_scale_max;
                            double this_qtr2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr2_copy_dt, grade_cutoffs_qtr2_dt, qtr2_grade_calculation_type, qtr2_is_grade_scale_based, qtr2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (qtr2_is_grade_scale_based) this_qtr2_total /= qtr2_grade_scale_max;
                            double this_exam_total = 0;
                            // The exam contributes only when column 1 is visible and the S1T1
                            // weight is positive. Otherwise this_exam_total stays 0 and its weight
                            // is already 0.
                            if (is_hex1_enabled && exam_s1t1_grade_weight > 0)
                            {
                                // An exam id above 0 means a grade was entered. The copied exam
                                // scores are then calculated against freshly loaded ExamSem1
                                // cutoffs. With no grade, the exam weight is taken out of
                                // grade_total instead.
                                if (exam_grade_s1_t1_id > 0)
                                {
                                    grade_cutoffs_exam_sem1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamSem1);
                                    this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_sem1_copy_dt, grade_cutoffs_exam_sem1_dt, exam_sem1_grade_calculation_type, exam_sem1_is_grade_scale_based, exam_sem1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    if (exam_sem1_is_grade_scale_based) this_exam_total /= exam_sem1_grade_scale_max;
                                }
                                else
                                    grade_total -= exam_s1t1_grade_weight;     //don't compute exam average if not found
                            }
                            // Example with weights 40, 40 and 20, qtr totals 90 and 80, and no
                            // exam grade: grade_total is 80, and the result is (3600 + 3200 + 20 ×
                            // 0) / 80 = 85. If the exam still counted as zero, the result would be
                            // 68.
                            this_total = (qtr1_grade_weight * this_qtr1_total + qtr2_grade_weight * this_qtr2_total + exam_s1t1_grade_weight * this_exam_total) / grade_total;
                            // FindThePercentage turns the weighted total into the figure shown,
                            // with is_round_to_determine_grades passed through. Its result goes
                            // into the label as text.
                            double grade_percentage = AldaTor.Gradebook.FindThePercentage(this_total, is_round_to_determine_grades);
                            lbl_sem1_current_percentage.Text = grade_percentage.ToString();
                        }
                    }

                    // The hex1-hex3 group for Sem1 (columns 4, 5 and 7). When both groups are
                    // visible it runs after the qtr group, and its writes to ddl_sem1_grade and
                    // the label come last. Flags left by the qtr group are still in effect here.
                    if (gv_main.Columns[4].Visible && gv_main.Columns[5].Visible && gv_main.Columns[7].Visible)   //hex1, hex2, hex3
                    {
                        // The letter-path triggers are the same as for the qtr group, applied to
                        // hex1, hex2 and hex3 and to the ExamSem1 calculation type.
                        if (is_calc_using_letter_grades || hex1_grade_calculation_type == 3 || hex2_grade_calculation_type == 3 || hex3_grade_calculation_type == 3 || exam_sem1_grade_calculation_type == 3)
                        {
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                        }
                        else if ((hex1_grade_weight != 0 && (hex1_grade_id == 0 || hex1_locked)) || (hex2_grade_weight != 0 && (hex2_grade_id == 0 || hex2_locked)) || (hex3_grade_weight != 0 && (hex3_grade_id == 0 || hex3_locked)) || (is_hex1_enabled && exam_s1t1_grade_weight != 0 && (exam_grade_s1_t1_id == 0 || exam_grade_s1_t1_locked)))
                        {
                            // Any weighted hex term that has no grade or is locked blocks the
                            // score path. The weighted S1T1 exam does the same when column 1 is
                            // visible.
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                            // As with the qtr group, an exam that is missing but unlocked still
                            // allows the percentage, provided any hex term carries weight.
                            if (is_hex1_enabled && exam_s1t1_grade_weight != 0 && exam_grade_s1_t1_id == 0 && exam_grade_s1_t1_locked == false && (hex1_grade_weight > 0 || hex2_grade_weight > 0 || hex3_grade_weight > 0))
                                calc_the_percentages = true;
                        }
                        else
                        {
                            // Unlike the qtr group, cutoffs are compared pair by pair, and each
                            // pair only when both of its terms carry weight: hex1 with hex2, hex1
                            // with hex3, then hex2 with hex3.
                            if (hex1_grade_weight > 0 && hex2_grade_weight > 0 && AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex2_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            if (hex1_grade_weight > 0 && hex3_grade_weight > 0 && AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex3_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            if (hex2_grade_weight > 0 && hex3_grade_weight > 0 && AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex2_dt, grade_cutoffs_hex3_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            if (is_hex1_enabled && exam_s1t1_grade_weight > 0)
                            {
                                // Here the ExamSem1 cutoffs are loaded into a local table for the
                                // comparison, separate from the table filtered in the first
                                // switch. All three hex tables must match it, whatever their
                                // weights.
                                DataTable exam_cutoffs_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamSem1);
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, exam_cutoffs_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(exam_cutoffs_dt, grade_cutoffs_hex2_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(exam_cutoffs_dt, grade_cutoffs_hex3_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                            }
                        }
                        if (new_grade_does_not_exist)
                        {
                            if (is_hex1_enabled)
                            {
                                // Letter-value path with the exam. All four components must each
                                // be GPA-eligible or carry no weight.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s1_t1_id) || exam_s1t1_grade_weight == 0))
                                {
                                    grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + exam_s1t1_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        // This is the letter-value average over hex1, hex2, hex3
                                        // and the exam, each multiplied by its weight and divided
                                        // by their summed weights.
                                        this_total = (hex1_grade_weight * AldaTor.Gradebook.GetGradeValue(hex1_grade) + hex2_grade_weight * AldaTor.Gradebook.GetGradeValue(hex2_grade) + hex3_grade_weight * AldaTor.Gradebook.GetGradeValue(hex3_grade) + exam_s1t1_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_s1_t1)) / grade_total;
                                        if (sem1_locked == false)
                                            ddl_sem1_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (sem1_locked == false)
                                        ddl_sem1_grade.SelectedValue = "0";
                                }
                                else if (sem1_locked == false)
                                    ddl_sem1_grade.SelectedValue = "0";
                            }
                            else
                            {
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0))
                                {
                                    grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (hex1_grade_weight * AldaTor.Gradebook.GetGradeValue(hex1_grade) + hex2_grade_weight * AldaTor.Gradebook.GetGradeValue(hex2_grade) + hex3_grade_weight * AldaTor.Gradebook.GetGradeValue(hex3_grade)) / grade_total;
                                        if (sem1_locked == false)
                                            ddl_sem1_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (sem1_locked == false)
                                        ddl_sem1_grade.SelectedValue = "0";
                                }
                                else if (sem1_locked == false)
                                    ddl_sem1_grade.SelectedValue = "0";
                            }
                        }
                        else if (is_hex1_enabled)
                        {
                            // Score path with the exam for hex1 to hex3. It is reached only when
                            // every weighted component has an unlocked grade and the compared
                            // cutoffs matched.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s1_t1_id) || exam_s1t1_grade_weight == 0))
                            {
                                grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + exam_s1t1_grade_weight;
                                if (grade_total > 0)
                                {
                                    // Each hex total comes from CalculateToDate using that term's
                                    // original scores, cutoffs and settings, and is read from the
                                    // first returned row.
                                    double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_exam_total = 0;
                                    // The exam total uses grade_cutoffs_exam_sem1_dt as it stands
                                    // at this point: either the first-switch table or a table
                                    // reloaded by an earlier block or row.
                                    if (exam_s1t1_grade_weight > 0)
                                        this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_sem1_dt, grade_cutoffs_exam_sem1_dt, exam_sem1_grade_calculation_type, exam_sem1_is_grade_scale_based, exam_sem1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    // Example: hex weights 20, 20 and 20 and exam weight 40, with
                                    // totals 90, 85, 80 and 70, give (1800 + 1700 + 1600 + 2800) /
                                    // 100 = 79.
                                    this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total + hex3_grade_weight * this_hex3_total + exam_s1t1_grade_weight * this_exam_total) / grade_total;
                                    int grade_id = 0;
                                    // The mapping table follows the qtr group: ExamSem1 cutoffs
                                    // with a weighted exam, hex1 cutoffs otherwise. The scale
                                    // variant needs every component to be scale based.
                                    if (exam_s1t1_grade_weight > 0)
                                    {
                                        if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && hex3_is_grade_scale_based && exam_sem1_is_grade_scale_based)
                                            grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_sem1_dt, is_round_to_determine_grades);
                                        else
                                            grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_sem1_dt, is_round_to_determine_grades);
                                    }
                                    else if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && hex3_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                    if (sem1_locked == false)
                                        ddl_sem1_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (sem1_locked == false)
                                    ddl_sem1_grade.SelectedValue = "0";
                            }
                            else if (sem1_locked == false)
                                ddl_sem1_grade.SelectedValue = "0";
                        }
                        else
                        {
                            // Score path without the exam. The weighted total of hex1 to hex3 is
                            // mapped through hex1's cutoffs.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0))
                            {
                                grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total + hex3_grade_weight * this_hex3_total) / grade_total;
                                    int grade_id = 0;
                                    if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && hex3_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                    if (sem1_locked == false)
                                        ddl_sem1_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (sem1_locked == false)
                                    ddl_sem1_grade.SelectedValue = "0";
                            }
                            else if (sem1_locked == false)
                                ddl_sem1_grade.SelectedValue = "0";
                        }

                        // Percentage pass for the hex group. It reads the copied score tables and,
                        // as before, takes the exam weight out of grade_total when the exam has no
                        // grade.
                        grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + exam_s1t1_grade_weight;
                        if (calc_the_percentages && grade_total > 0)
                        {
                            // Each copied hex total is divided by its scale max when that term is
                            // scale based, before it is weighted.
                            double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_copy_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex1_is_grade_scale_based) this_hex1_total /= hex1_grade_scale_max;
                            double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_copy_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex2_is_grade_scale_based) this_hex2_total /= hex2_grade_scale_max;
                            double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_copy_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex3_is_grade_scale_based) this_hex3_total /= hex3_grade_scale_max;
                            double this_exam_total = 0;
                            if (is_hex1_enabled && exam_s1t1_grade_weight > 0)
                            {
                                if (exam_grade_s1_t1_id > 0)
                                {
                                    // The exam cutoffs are reloaded and stored back in the shared
                                    // variable here as well, before the copied exam scores are
                                    // calculated.
                                    grade_cutoffs_exam_sem1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamSem1);
                                    this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_sem1_copy_dt, grade_cutoffs_exam_sem1_dt, exam_sem1_grade_calculation_type, exam_sem1_is_grade_scale_based, exam_sem1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    if (exam_sem1_is_grade_scale_based) this_exam_total /= exam_sem1_grade_scale_max;
                                }
                                else
                                    grade_total -= exam_s1t1_grade_weight;     //don't compute exam average if not found
                            }
                            // Example: hex weights 20, 20 and 20, exam weight 40, and no exam
                            // grade. grade_total drops to 60, so totals 90, 85 and 80 give 5100 /
                            // 60 = 85.
                            this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total + hex3_grade_weight * this_hex3_total + exam_s1t1_grade_weight * this_exam_total) / grade_total;
                            double grade_percentage = AldaTor.Gradebook.FindThePercentage(this_total, is_round_to_determine_grades);
                            lbl_sem1_current_percentage.Text = grade_percentage.ToString();
                        }
                    }
                    break;

                // Sem2 follows the Sem1 shape. It uses qtr3 and qtr4 (columns 12 and 13), hex4 to
                // hex6 (columns 9, 14 and 15), the S2T3 exam gated by column 16, and the ExamSem2
                // term. ddl_sem2_grade and lbl_sem2_current_percentage are the targets.
                case (int)Gradebook.GradeType.Sem2:
                    lbl_sem2_current_percentage.Text = "0";
                    if (gv_main.Columns[12].Visible && gv_main.Columns[13].Visible)   //qtr3, qtr4
                    {
                        // Letter-grade mode, or calculation type 3 on qtr3, qtr4 or ExamSem2,
                        // forces the letter path with no percentage.
                        if (is_calc_using_letter_grades || qtr3_grade_calculation_type == 3 || qtr4_grade_calculation_type == 3 || exam_sem2_grade_calculation_type == 3)
                        {
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                        }
                        else if ((qtr3_grade_weight != 0 && (qtr3_grade_id == 0 || qtr3_locked)) || (qtr4_grade_weight != 0 && (qtr4_grade_id == 0 || qtr4_locked)) || (is_hex3_enabled && exam_s2t3_grade_weight != 0 && (exam_grade_s2_t3_id == 0 || exam_grade_s2_t3_locked)))
                        {
                            // A weighted qtr3 or qtr4 that has no grade or is locked blocks the
                            // score path. So does the weighted S2T3 exam in that state when column
                            // 16 is visible.
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                            // An exam that is missing and unlocked, with at least one weighted qtr
                            // term, keeps the percentage pass enabled.
                            if (is_hex3_enabled && exam_s2t3_grade_weight != 0 && exam_grade_s2_t3_id == 0 && exam_grade_s2_t3_locked == false && (qtr3_grade_weight > 0 || qtr4_grade_weight > 0))
                                calc_the_percentages = true;
                        }
                        else if (qtr3_grade_weight > 0 && qtr4_grade_weight > 0)
                        {
                            // The qtr3 and qtr4 cutoffs must match when both terms carry weight.
                            if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr3_dt, grade_cutoffs_qtr4_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            if (is_hex3_enabled && exam_s2t3_grade_weight > 0)
                            {
                                // With a weighted exam, the ExamSem2 cutoffs filtered in the first
                                // switch are compared with qtr3 and then with qtr4.
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr3_dt, grade_cutoffs_exam_sem2_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_exam_sem2_dt, grade_cutoffs_qtr4_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                            }
                        }
                        if (new_grade_does_not_exist)
                        {
                            // Column 16 visible brings the S2T3 exam into the letter-value
                            // average.
                            if (is_hex3_enabled)
                            {
                                // Each of qtr3, qtr4 and the S2T3 exam must be GPA-eligible or
                                // carry no weight, or the unlocked Sem2 dropdown is set to "0".
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr3_grade_id) || qtr3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr4_grade_id) || qtr4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s2_t3_id) || exam_s2t3_grade_weight == 0))
                                {
                                    grade_total = qtr3_grade_weight + qtr4_grade_weight + exam_s2t3_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (qtr3_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr3_grade) + qtr4_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr4_grade) + exam_s2t3_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_s2_t3)) / grade_total;
                                        if (sem2_locked == false)
                                            ddl_sem2_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (sem2_locked == false)
                                        ddl_sem2_grade.SelectedValue = "0";
                                }
                                else if (sem2_locked == false)
                                    ddl_sem2_grade.SelectedValue = "0";
                            }
                            else
                            {
                                // With column 16 hidden, only the qtr3 and qtr4 grade values are
                                // averaged.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr3_grade_id) || qtr3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr4_grade_id) || qtr4_grade_weight == 0))
                                {
                                    grade_total = qtr3_grade_weight + qtr4_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (qtr3_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr3_grade) + qtr4_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr4_grade)) / grade_total;
                                        if (sem2_locked == false)
                                            ddl_sem2_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (sem2_locked == false)
                                        ddl_sem2_grade.SelectedValue = "0";
                                }
                                else if (sem2_locked == false)
                                    ddl_sem2_grade.SelectedValue = "0";
                            }
                        }
                        else if (is_hex3_enabled)
                        {
                            // Score path with the exam. It is reached only when nothing is missing
                            // or locked and no cutoff mismatch was found.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr3_grade_id) || qtr3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr4_grade_id) || qtr4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s2_t3_id) || exam_s2t3_grade_weight == 0))
                            {
                                grade_total = qtr3_grade_weight + qtr4_grade_weight + exam_s2t3_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_qtr3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr3_dt, grade_cutoffs_qtr3_dt, qtr3_grade_calculation_type, qtr3_is_grade_scale_based, qtr3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_qtr4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr4_dt, grade_cutoffs_qtr4_dt, qtr4_grade_calculation_type, qtr4_is_grade_scale_based, qtr4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_exam_total = 0;
                                    if (exam_s2t3_grade_weight > 0)
                                        this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_sem2_dt, grade_cutoffs_exam_sem2_dt, exam_sem2_grade_calculation_type, exam_sem2_is_grade_scale_based, exam_sem2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    // Example: weights 45, 45 and 10 with totals 92, 84 and 60
                                    // give (4140 + 3780 + 600) / 100 = 85.2.
                                    this_total = (qtr3_grade_weight * this_qtr3_total + qtr4_grade_weight * this_qtr4_total + exam_s2t3_grade_weight * this_exam_total) / grade_total;
                                    int grade_id = 0;
                                    // A weighted exam maps through the ExamSem2 cutoffs and
                                    // otherwise through the qtr3 cutoffs. Scale mapping needs
                                    // every component to be scale based.
                                    if (exam_s2t3_grade_weight > 0)
                                    {
                                        if (qtr3_is_grade_scale_based && qtr4_is_grade_scale_based && exam_sem2_is_grade_scale_based)
                                            grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_sem2_dt, is_round_to_determine_grades);
                                        else
                                            grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_sem2_dt, is_round_to_determine_grades);
                                    }
                                    else if (qtr3_is_grade_scale_based && qtr4_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_qtr3_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_qtr3_dt, is_round_to_determine_grades);
                                    if (sem2_locked == false)
                                        ddl_sem2_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (sem2_locked == false)
                                    ddl_sem2_grade.SelectedValue = "0";
                            }
                            else if (sem2_locked == false)
                                ddl_sem2_grade.SelectedValue = "0";
                        }
                        else
                        {
                            // Score path without the exam. The weighted qtr3 and qtr4 totals are
                            // mapped through the qtr3 cutoffs.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr3_grade_id) || qtr3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr4_grade_id) || qtr4_grade_weight == 0))
                            {
                                grade_total = qtr3_grade_weight + qtr4_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_qtr3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr3_dt, grade_cutoffs_qtr3_dt, qtr3_grade_calculation_type, qtr3_is_grade_scale_based, qtr3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_qtr4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr4_dt, grade_cutoffs_qtr4_dt, qtr4_grade_calculation_type, qtr4_is_grade_scale_based, qtr4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    this_total = (qtr3_grade_weight * this_qtr3_total + qtr4_grade_weight * this_qtr4_total) / grade_total;
                                    int grade_id = 0;
                                    if (qtr3_is_grade_scale_based && qtr4_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_qtr3_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_qtr3_dt, is_round_to_determine_grades);
                                    if (sem2_locked == false)
                                        ddl_sem2_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (sem2_locked == false)
                                    ddl_sem2_grade.SelectedValue = "0";
                            }
                            else if (sem2_locked == false)
                                ddl_sem2_grade.SelectedValue = "0";
                        }

                        // Percentage pass for Sem2 over the copied score tables. grade_total
                        // includes the exam weight until an ungraded exam removes it.
                        grade_total = qtr3_grade_weight + qtr4_grade_weight + exam_s2t3_grade_weight;
                        if (calc_the_percentages && grade_total > 0)
                        {
                            double this_qtr3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr3_copy_dt, grade_cutoffs_qtr3_dt, qtr3_grade_calculation_type, qtr3_is_grade_scale_based, qtr3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (qtr3_is_grade_scale_based) this_qtr3_total /= qtr3_grade_scale_max;
                            double this_qtr4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr4_copy_dt, grade_cutoffs_qtr4_dt, qtr4_grade_calculation_type, qtr4_is_grade_scale_based, qtr4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (qtr4_is_grade_scale_based) this_qtr4_total /= qtr4_grade_scale_max;
                            double this_exam_total = 0;
                            if (is_hex3_enabled && exam_s2t3_grade_weight > 0)
                            {
                                if (exam_grade_s2_t3_id > 0)
                                {
                                    // The ExamSem2 cutoffs are reloaded and stored in the shared
                                    // variable before the copied exam scores are calculated.
                                    grade_cutoffs_exam_sem2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamSem2);
                                    this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_sem2_copy_dt, grade_cutoffs_exam_sem2_dt, exam_sem2_grade_calculation_type, exam_sem2_is_grade_scale_based, exam_sem2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    if (exam_sem2_is_grade_scale_based) this_exam_total /= exam_sem2_grade_scale_max;
                                }
                                else
                                    grade_total -= exam_s2t3_grade_weight;     //don't compute exam average if not found
                            }
                            // Example with no exam grade: weights 45 and 45 leave grade_total at
                            // 90, so totals 92 and 84 give 7920 / 90 = 88.
                            this_total = (qtr3_grade_weight * this_qtr3_total + qtr4_grade_weight * this_qtr4_total + exam_s2t3_grade_weight * this_exam_total) / grade_total;
                            double grade_percentage = AldaTor.Gradebook.FindThePercentage(this_total, is_round_to_determine_grades);
                            lbl_sem2_current_percentage.Text = grade_percentage.ToString();
                        }
                    }

                    // The hex4-hex6 group for Sem2 (columns 9, 14 and 15). When both groups are
                    // visible it runs after the qtr group, and its results are the ones left on
                    // the row.
                    if (gv_main.Columns[9].Visible && gv_main.Columns[14].Visible && gv_main.Columns[15].Visible)     //hex4, hex5, hex6
                    {
                        // Letter-grade mode, or calculation type 3 on hex4, hex5, hex6 or
                        // ExamSem2, forces the letter path.
                        if (is_calc_using_letter_grades || hex4_grade_calculation_type == 3 || hex5_grade_calculation_type == 3 || hex6_grade_calculation_type == 3 || exam_sem2_grade_calculation_type == 3)
                        {
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                        }
                        else if ((hex4_grade_weight != 0 && (hex4_grade_id == 0 || hex4_locked)) || (hex5_grade_weight != 0 && (hex5_grade_id == 0 || hex5_locked)) || (hex6_grade_weight != 0 && (hex6_grade_id == 0 || hex6_locked)) || (is_hex3_enabled && exam_s2t3_grade_weight != 0 && (exam_grade_s2_t3_id == 0 || exam_grade_s2_t3_locked)))
                        {
                            // A weighted hex term without a grade or locked, or the weighted S2T3
                            // exam in that state, blocks the score path and the percentage.
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                            // An exam that is missing and unlocked, with any weighted hex term,
                            // keeps the percentage pass enabled.
                            if (is_hex3_enabled && exam_s2t3_grade_weight != 0 && exam_grade_s2_t3_id == 0 && exam_grade_s2_t3_locked == false && (hex4_grade_weight > 0 || hex5_grade_weight > 0 || hex6_grade_weight > 0))
                                calc_the_percentages = true;
                        }
                        else
                        {
                            // The hex cutoffs are compared pairwise, each pair only when both
                            // terms carry weight: hex4 with hex5, hex4 with hex6, then hex5 with
                            // hex6.
                            if (hex4_grade_weight > 0 && hex5_grade_weight > 0 && AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex4_dt, grade_cutoffs_hex5_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            if (hex4_grade_weight > 0 && hex6_grade_weight > 0 && AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex4_dt, grade_cutoffs_hex6_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            if (hex5_grade_weight > 0 && hex6_grade_weight > 0 && AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex5_dt, grade_cutoffs_hex6_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            // The exam comparisons here use the ExamSem2 table from the first
                            // switch, or a later reload of it, rather than a fresh local load.
                            if (is_hex3_enabled && exam_s2t3_grade_weight > 0)
                            {
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex4_dt, grade_cutoffs_exam_sem2_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_exam_sem2_dt, grade_cutoffs_hex5_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_exam_sem2_dt, grade_cutoffs_hex6_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                            }
                        }
                        if (new_grade_does_not_exist)
                        {
                            if (is_hex3_enabled)
                            {
                                // Four components must each be GPA-eligible or weightless before
                                // the letter average is taken.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s2_t3_id) || exam_s2t3_grade_weight == 0))
                                {
                                    grade_total = hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_s2t3_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        // The letter values of hex4, hex5, hex6 and the S2T3 exam
                                        // are averaged by weight and snapped to the closest grade
                                        // id.
                                        this_total = (hex4_grade_weight * AldaTor.Gradebook.GetGradeValue(hex4_grade) + hex5_grade_weight * AldaTor.Gradebook.GetGradeValue(hex5_grade) + hex6_grade_weight * AldaTor.Gradebook.GetGradeValue(hex6_grade) + exam_s2t3_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_s2_t3)) / grade_total;
                                        if (sem2_locked == false)
                                            ddl_sem2_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (sem2_locked == false)
                                        ddl_sem2_grade.SelectedValue = "0";
                                }
                                else if (sem2_locked == false)
                                    ddl_sem2_grade.SelectedValue = "0";
                            }
                            else
                            {
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0))
                                {
                                    grade_total = hex4_grade_weight + hex5_grade_weight + hex6_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (hex4_grade_weight * AldaTor.Gradebook.GetGradeValue(hex4_grade) + hex5_grade_weight * AldaTor.Gradebook.GetGradeValue(hex5_grade) + hex6_grade_weight * AldaTor.Gradebook.GetGradeValue(hex6_grade)) / grade_total;
                                        if (sem2_locked == false)
                                            ddl_sem2_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (sem2_locked == false)
                                        ddl_sem2_grade.SelectedValue = "0";
                                }
                                else if (sem2_locked == false)
                                    ddl_sem2_grade.SelectedValue = "0";
                            }
                        }
                        else if (is_hex3_enabled)
                        {
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s2_t3_id) || exam_s2t3_grade_weight == 0))
                            {
                                grade_total = hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_s2t3_grade_weight;
                                if (grade_total > 0)
                                {
                                    // Each hex total comes from CalculateToDate with that term's
                                    // original scores, cutoffs and settings.
                                    double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_exam_total = 0;
                                    if (exam_s2t3_grade_weight > 0)
                                        this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_sem2_dt, grade_cutoffs_exam_sem2_dt, exam_sem2_grade_calculation_type, exam_sem2_is_grade_scale_based, exam_sem2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    // Example: weights 25, 25, 25 and 25 with totals 80, 84, 88
                                    // and 92 give (2000 + 2100 + 2200 + 2300) / 100 = 86.
                                    this_total = (hex4_grade_weight * this_hex4_total + hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total + exam_s2t3_grade_weight * this_exam_total) / grade_total;
                                    int grade_id = 0;
                                    // A weighted exam maps through the ExamSem2 cutoffs, otherwise
                                    // through hex4's. The scale variant needs all components to be
                                    // scale based.
                                    if (exam_s2t3_grade_weight > 0)
                                    {
                                        if (hex4_is_grade_scale_based && hex5_is_grade_scale_based && hex6_is_grade_scale_based && exam_sem2_is_grade_scale_based)
                                            grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_sem2_dt, is_round_to_determine_grades);
                                        else
                                            grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_sem2_dt, is_round_to_determine_grades);
                                    }
                                    else if (hex4_is_grade_scale_based && hex5_is_grade_scale_based && hex6_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex4_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex4_dt, is_round_to_determine_grades);
                                    if (sem2_locked == false)
                                        ddl_sem2_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (sem2_locked == false)
                                    ddl_sem2_grade.SelectedValue = "0";
                            }
                            else if (sem2_locked == false)
                                ddl_sem2_grade.SelectedValue = "0";
                        }
                        else
                        {
                            // Score path without the exam over hex4 to hex6, mapped through hex4's
                            // cutoffs.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0))
                            {
                                grade_total = hex4_grade_weight + hex5_grade_weight + hex6_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    this_total = (hex4_grade_weight * this_hex4_total + hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total) / grade_total;
                                    int grade_id = 0;
                                    if (hex4_is_grade_scale_based && hex5_is_grade_scale_based && hex6_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex4_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex4_dt, is_round_to_determine_grades);
                                    if (sem2_locked == false)
                                        ddl_sem2_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (sem2_locked == false)
                                    ddl_sem2_grade.SelectedValue = "0";
                            }
                            else if (sem2_locked == false)
                                ddl_sem2_grade.SelectedValue = "0";
                        }

                        // Percentage pass for the hex4-hex6 group over the copied score tables.
                        grade_total = hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_s2t3_grade_weight;
                        if (calc_the_percentages && grade_total > 0)
                        {
                            double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_copy_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex4_is_grade_scale_based) this_hex4_total /= hex4_grade_scale_max;
                            double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_copy_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex5_is_grade_scale_based) this_hex5_total /= hex5_grade_scale_max;
                            double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_copy_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex6_is_grade_scale_based) this_hex6_total /= hex6_grade_scale_max;
                            double this_exam_total = 0;
                            if (is_hex3_enabled && exam_s2t3_grade_weight > 0)
                            {
                                if (exam_grade_s2_t3_id > 0)
                                {
                                    // The ExamSem2 cutoffs are reloaded and kept in the shared
                                    // variable before the copied exam scores are used.
                                    grade_cutoffs_exam_sem2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamSem2);
                                    this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_sem2_copy_dt, grade_cutoffs_exam_sem2_dt, exam_sem2_grade_calculation_type, exam_sem2_is_grade_scale_based, exam_sem2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    if (exam_sem2_is_grade_scale_based) this_exam_total /= exam_sem2_grade_scale_max;
                                }
                                else
                                    grade_total -= exam_s2t3_grade_weight;      //don't compute exam average if not found
                            }
                            // Example with no exam grade: hex weights 25, 25 and 25 and exam
                            // weight 25. grade_total is 75, so totals 80, 84 and 88 give 6300 / 75
                            // = 84.
                            this_total = (hex4_grade_weight * this_hex4_total + hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total + exam_s2t3_grade_weight * this_exam_total) / grade_total;
                            double grade_percentage = AldaTor.Gradebook.FindThePercentage(this_total, is_round_to_determine_grades);
                            lbl_sem2_current_percentage.Text = grade_percentage.ToString();
                        }
                    }
                    break;

                // Tri1 uses hex1 and hex2 (columns 4 and 5). Its exam component is the S1T1
                // dropdown and weight, but its settings, cutoffs and scores come from the ExamTri1
                // term. The targets are ddl_tri1_grade and lbl_tri1_current_percentage.
                case (int)Gradebook.GradeType.Tri1:
                    lbl_tri1_current_percentage.Text = "0";
                    if (gv_main.Columns[4].Visible && gv_main.Columns[5].Visible)    //hex1, hex2
                    {
                        // The ExamTri1 calculation type, not the ExamSem1 one, joins the
                        // letter-path test here.
                        if (is_calc_using_letter_grades || hex1_grade_calculation_type == 3 || hex2_grade_calculation_type == 3 || exam_tri1_grade_calculation_type == 3)
                        {
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                        }
                        else if ((hex1_grade_weight != 0 && (hex1_grade_id == 0 || hex1_locked)) || (hex2_grade_weight != 0 && (hex2_grade_id == 0 || hex2_locked)) || (is_hex1_enabled && exam_s1t1_grade_weight != 0 && (exam_grade_s1_t1_id == 0 || exam_grade_s1_t1_locked)))
                        {
                            // A weighted hex1 or hex2 without a grade or locked, or the weighted
                            // S1T1 exam in that state when column 1 is visible, blocks the score
                            // path.
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                            // A missing but unlocked S1T1 exam, with hex1 or hex2 weighted, still
                            // lets the percentage be computed without the exam.
                            if (is_hex1_enabled && exam_s1t1_grade_weight != 0 && exam_grade_s1_t1_id == 0 && exam_grade_s1_t1_locked == false && (hex1_grade_weight > 0 || hex2_grade_weight > 0))
                                calc_the_percentages = true;
                        }
                        else if (hex1_grade_weight > 0 && hex2_grade_weight > 0)
                        {
                            // The hex1 and hex2 cutoffs must match when both carry weight.
                            if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex2_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            if (is_hex1_enabled && exam_s1t1_grade_weight > 0)
                            {
                                // With a weighted exam, both hex terms are compared with the
                                // ExamTri1 cutoffs filtered in the first switch.
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_exam_tri1_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_exam_tri1_dt, grade_cutoffs_hex2_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                            }
                        }
                        if (new_grade_does_not_exist)
                        {
                            if (is_hex1_enabled)
                            {
                                // Letter path with the exam. hex1, hex2 and the S1T1 exam must
                                // each be GPA-eligible or carry no weight.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s1_t1_id) || exam_s1t1_grade_weight == 0))
                                {
                                    grade_total = hex1_grade_weight + hex2_grade_weight + exam_s1t1_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        // The weighted average of the three letter values is
                                        // snapped to the closest grade id, unless Tri1 is locked.
                                        this_total = (hex1_grade_weight * AldaTor.Gradebook.GetGradeValue(hex1_grade) + hex2_grade_weight * AldaTor.Gradebook.GetGradeValue(hex2_grade) + exam_s1t1_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_s1_t1)) / grade_total;
                                        if (tri1_locked == false)
                                            ddl_tri1_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (tri1_locked == false)
                                        ddl_tri1_grade.SelectedValue = "0";
                                }
                                else if (tri1_locked == false)
                                    ddl_tri1_grade.SelectedValue = "0";
                            }
                            else
                            {
                                // With column 1 hidden, only the hex1 and hex2 letter values are
                                // averaged.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0))
                                {
                                    grade_total = hex1_grade_weight + hex2_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (hex1_grade_weight * AldaTor.Gradebook.GetGradeValue(hex1_grade) + hex2_grade_weight * AldaTor.Gradebook.GetGradeValue(hex2_grade)) / grade_total;
                                        if (tri1_locked == false)
                                            ddl_tri1_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (tri1_locked == false)
                                        ddl_tri1_grade.SelectedValue = "0";
                                }
                                else if (tri1_locked == false)
                                    ddl_tri1_grade.SelectedValue = "0";
                            }
                        }
                        else if (is_hex1_enabled)
                        {
                            // Score path with the exam. It is reached only when nothing weighted
                            // is missing or locked and no cutoff mismatch was found.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s1_t1_id) || exam_s1t1_grade_weight == 0))
                            {
                                grade_total = hex1_grade_weight + hex2_grade_weight + exam_s1t1_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_exam_total = 0;
                                    // The exam total uses the ExamTri1 scores, cutoffs and
                                    // settings, while the weight and dropdown are the shared S1T1
                                    // ones.
                                    if (exam_s1t1_grade_weight > 0)
                                        this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_tri1_dt, grade_cutoffs_exam_tri1_dt, exam_tri1_grade_calculation_type, exam_tri1_is_grade_scale_based, exam_tri1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    // Example: weights 35, 35 and 30 with totals 80, 90 and 60
                                    // give (2800 + 3150 + 1800) / 100 = 77.5.
                                    this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total + exam_s1t1_grade_weight * this_exam_total) / grade_total;
                                    int grade_id = 0;
                                    // A weighted exam maps through the ExamTri1 cutoffs, otherwise
                                    // through hex1's. All components must be scale based for the
                                    // scale variant.
                                    if (exam_s1t1_grade_weight > 0)
                                    {
                                        if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && exam_tri1_is_grade_scale_based)
                                            grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_tri1_dt, is_round_to_determine_grades);
                                        else
                                            grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_tri1_dt, is_round_to_determine_grades);
                                    }
                                    else if (hex1_is_grade_scale_based && hex2_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                    if (tri1_locked == false)
                                        ddl_tri1_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (tri1_locked == false)
                                    ddl_tri1_grade.SelectedValue = "0";
                            }
                            else if (tri1_locked == false)
                                ddl_tri1_grade.SelectedValue = "0";
                        }
                        else
                        {
                            // Score path without the exam over hex1 and hex2, mapped through
                            // hex1's cutoffs.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0))
                            {
                                grade_total = hex1_grade_weight + hex2_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total) / grade_total;
                                    int grade_id = 0;
                                    if (hex1_is_grade_scale_based && hex2_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                    if (tri1_locked == false)
                                        ddl_tri1_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (tri1_locked == false)
                                    ddl_tri1_grade.SelectedValue = "0";
                            }
                            else if (tri1_locked == false)
                                ddl_tri1_grade.SelectedValue = "0";
                        }

                        // Percentage pass for Tri1 over the copied score tables, with the exam
                        // weight dropped when the exam has no grade.
                        grade_total = hex1_grade_weight + hex2_grade_weight + exam_s1t1_grade_weight;
                        if (calc_the_percentages && grade_total > 0)
                        {
                            double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_copy_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex1_is_grade_scale_based) this_hex1_total /= hex1_grade_scale_max;
                            double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_copy_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex2_is_grade_scale_based) this_hex2_total /= hex2_grade_scale_max;
                            double this_exam_total = 0;
                            if (is_hex1_enabled && exam_s1t1_grade_weight > 0)
                            {
                                if (exam_grade_s1_t1_id > 0)
                                {
                                    // The ExamTri1 cutoffs are reloaded and stored in the shared
                                    // variable before the copied exam scores are calculated.
                                    grade_cutoffs_exam_tri1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamTri1);
                                    this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_tri1_copy_dt, grade_cutoffs_exam_tri1_dt, exam_tri1_grade_calculation_type, exam_tri1_is_grade_scale_based, exam_tri1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    if (exam_tri1_is_grade_scale_based) this_exam_total /= exam_tri1_grade_scale_max;
                                }
                                else
                                    grade_total -= exam_s1t1_grade_weight;      //don't compute exam average if not found
                            }
                            // Example with no exam grade: weights 35 and 35 leave grade_total at
                            // 70, so totals 80 and 90 give 5950 / 70 = 85.
                            this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total + exam_s1t1_grade_weight * this_exam_total) / grade_total;
                            double grade_percentage = AldaTor.Gradebook.FindThePercentage(this_total, is_round_to_determine_grades);
                            lbl_tri1_current_percentage.Text = grade_percentage.ToString();
                        }
                    }
                    break;

                // Tri2 pairs hex3 and hex4 (columns 7 and 9) with the T2 exam, gated by column 10
                // through is_hex2_enabled. Its exam settings, cutoffs and scores come from the
                // ExamTri2 term.
                case (int)Gradebook.GradeType.Tri2:
                    lbl_tri2_current_percentage.Text = "0";
                    if (gv_main.Columns[7].Visible && gv_main.Columns[9].Visible)    //hex3, hex4
                    {
                        // Letter-grade mode, or calculation type 3 on hex3, hex4 or ExamTri2,
                        // forces the letter path.
                        if (is_calc_using_letter_grades || hex3_grade_calculation_type == 3 || hex4_grade_calculation_type == 3 || exam_tri2_grade_calculation_type == 3)
                        {
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                        }
                        else if ((hex3_grade_weight != 0 && (hex3_grade_id == 0 || hex3_locked)) || (hex4_grade_weight != 0 && (hex4_grade_id == 0 || hex4_locked)) || (is_hex2_enabled && exam_t2_grade_weight != 0 && (exam_grade_t2_id == 0 || exam_grade_t2_locked)))
                        {
                            // A weighted hex3 or hex4 without a grade or locked, or the weighted
                            // T2 exam in that state, blocks the score path.
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                            // A missing but unlocked T2 exam, with hex3 or hex4 weighted, still
                            // allows the percentage without the exam.
                            if (is_hex2_enabled && exam_t2_grade_weight != 0 && exam_grade_t2_id == 0 && exam_grade_t2_locked == false && (hex3_grade_weight > 0 || hex4_grade_weight > 0))
                                calc_the_percentages = true;
                        }
                        else if (hex3_grade_weight > 0 && hex4_grade_weight > 0)
                        {
                            // The hex3 and hex4 cutoffs must match when both carry weight.
                            if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex3_dt, grade_cutoffs_hex4_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            if (is_hex2_enabled && exam_t2_grade_weight > 0)
                            {
                                // With a weighted T2 exam, both hex terms must also match the
                                // ExamTri2 cutoffs from the first switch.
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex3_dt, grade_cutoffs_exam_tri2_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_exam_tri2_dt, grade_cutoffs_hex4_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                            }
                        }
                        if (new_grade_does_not_exist)
                        {
                            if (is_hex2_enabled)
                            {
                                // hex3, hex4 and the T2 exam must each be GPA-eligible or
                                // weightless for the letter average.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_t2_id) || exam_t2_grade_weight == 0))
                                {
                                    grade_total = hex3_grade_weight + hex4_grade_weight + exam_t2_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        // The weighted letter values of hex3, hex4 and the T2 exam
                                        // are averaged and snapped to the closest grade id.
                                        this_total = (hex3_grade_weight * AldaTor.Gradebook.GetGradeValue(hex3_grade) + hex4_grade_weight * AldaTor.Gradebook.GetGradeValue(hex4_grade) + exam_t2_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_t2)) / grade_total;
                                        if (tri2_locked == false)
                                            ddl_tri2_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (tri2_locked == false)
                                        ddl_tri2_grade.SelectedValue = "0";
                                }
                                else if (tri2_locked == false)
                                    ddl_tri2_grade.SelectedValue = "0";
                            }
                            else
                            {
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0))
                                {
                                    grade_total = hex3_grade_weight + hex4_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (hex3_grade_weight * AldaTor.Gradebook.GetGradeValue(hex3_grade) + hex4_grade_weight * AldaTor.Gradebook.GetGradeValue(hex4_grade)) / grade_total;
                                        if (tri2_locked == false)
                                            ddl_tri2_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (tri2_locked == false)
                                        ddl_tri2_grade.SelectedValue = "0";
                                }
                                else if (tri2_locked == false)
                                    ddl_tri2_grade.SelectedValue = "0";
                            }
                        }
                        else if (is_hex2_enabled)
                        {
                            // Score path with the T2 exam. It is reached only when nothing
                            // weighted is missing or locked and no cutoff mismatch was found.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_t2_id) || exam_t2_grade_weight == 0))
                            {
                                grade_total = hex3_grade_weight + hex4_grade_weight + exam_t2_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_exam_total = 0;
                                    if (exam_t2_grade_weight > 0)
                                        this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_tri2_dt, grade_cutoffs_exam_tri2_dt, exam_tri2_grade_calculation_type, exam_tri2_is_grade_scale_based, exam_tri2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    // Example: weights 25, 25 and 50 with totals 88, 92 and 70
                                    // give (2200 + 2300 + 3500) / 100 = 80.
                                    this_total = (hex3_grade_weight * this_hex3_total + hex4_grade_weight * this_hex4_total + exam_t2_grade_weight * this_exam_total) / grade_total;
                                    int grade_id = 0;
                                    // A weighted exam maps through the ExamTri2 cutoffs, otherwise
                                    // through hex3's. The scale variant needs all components to be
                                    // scale based.
                                    if (exam_t2_grade_weight > 0)
                                    {
                                        if (hex3_is_grade_scale_based && hex4_is_grade_scale_based && exam_tri2_is_grade_scale_based)
                                            grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_tri2_dt, is_round_to_determine_grades);
                                        else
                                            grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_tri2_dt, is_round_to_determine_grades);
                                    }
                                    else if (hex3_is_grade_scale_based && hex4_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex3_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex3_dt, is_round_to_determine_grades);
                                    if (tri2_locked == false)
                                        ddl_tri2_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (tri2_locked == false)
                                    ddl_tri2_grade.SelectedValue = "0";
                            }
                            else if (tri2_locked == false)
                                ddl_tri2_grade.SelectedValue = "0";
                        }
                        else
                        {
                            // Score path without the exam over hex3 and hex4, mapped through
                            // hex3's cutoffs.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0))
                            {
                                grade_total = hex3_grade_weight + hex4_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    this_total = (hex3_grade_weight * this_hex3_total + hex4_grade_weight * this_hex4_total) / grade_total;
                                    int grade_id = 0;
                                    if (hex3_is_grade_scale_based && hex4_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex3_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex3_dt, is_round_to_determine_grades);
                                    if (tri2_locked == false)
                                        ddl_tri2_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (tri2_locked == false)
                                    ddl_tri2_grade.SelectedValue = "0";
                            }
                            else if (tri2_locked == false)
                                ddl_tri2_grade.SelectedValue = "0";
                        }

                        // Percentage pass for Tri2 over the copied score tables.
                        grade_total = hex3_grade_weight + hex4_grade_weight + exam_t2_grade_weight;
                        if (calc_the_percentages && grade_total > 0)
                        {
                            double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_copy_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex3_is_grade_scale_based) this_hex3_total /= hex3_grade_scale_max;
                            double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_copy_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex4_is_grade_scale_based) this_hex4_total /= hex4_grade_scale_max;
                            double this_exam_total = 0;
                            if (is_hex2_enabled && exam_t2_grade_weight > 0)
                            {
                                // Only a graded T2 exam is calculated. An ungraded one has its
                                // weight taken out of grade_total.
                                if (exam_grade_t2_id > 0)
                                {
                                    grade_cutoffs_exam_tri2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamTri2);
                                    this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_tri2_copy_dt, grade_cutoffs_exam_tri2_dt, exam_tri2_grade_calculation_type, exam_tri2_is_grade_scale_based, exam_tri2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    if (exam_tri2_is_grade_scale_based) this_exam_total /= exam_tri2_grade_scale_max;
                                }
                                else
                                    grade_total -= exam_t2_grade_weight;      //don't compute exam average if not found
                            }
                            // Example with no exam grade: weights 25 and 25 leave grade_total at
                            // 50, so totals 88 and 92 give 4500 / 50 = 90.
                            this_total = (hex3_grade_weight * this_hex3_total + hex4_grade_weight * this_hex4_total + exam_t2_grade_weight * this_exam_total) / grade_total;
                            double grade_percentage = AldaTor.Gradebook.FindThePercentage(this_total, is_round_to_determine_grades);
                            lbl_tri2_current_percentage.Text = grade_percentage.ToString();
                        }
                    }
                    break;

                // Tri3 pairs hex5 and hex6 (columns 14 and 15) with the S2T3 exam, gated by column
                // 16. Its exam settings, cutoffs and scores come from the ExamTri3 term.
                case (int)Gradebook.GradeType.Tri3:
                    lbl_tri3_current_percentage.Text = "0";
                    if (gv_main.Columns[14].Visible && gv_main.Columns[15].Visible)    //hex5, hex6
                    {
                        // Letter-grade mode, or calculation type 3 on hex5, hex6 or ExamTri3,
                        // forces the letter path.
                        if (is_calc_using_letter_grades || hex5_grade_calculation_type == 3 || hex6_grade_calculation_type == 3 || exam_tri3_grade_calculation_type == 3)
                        {
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                        }
                        else if ((hex5_grade_weight != 0 && (hex5_grade_id == 0 || hex5_locked)) || (hex6_grade_weight != 0 && (hex6_grade_id == 0 || hex6_locked)) || (is_hex3_enabled && exam_s2t3_grade_weight != 0 && (exam_grade_s2_t3_id == 0 || exam_grade_s2_t3_locked)))
                        {
                            // A weighted hex5 or hex6 without a grade or locked, or the weighted
                            // S2T3 exam in that state, blocks the score path.
                            new_grade_does_not_exist = true;
                            calc_the_percentages = false;
                            // A missing but unlocked S2T3 exam, with hex5 or hex6 weighted, still
                            // allows the percentage without the exam.
                            if (is_hex3_enabled && exam_s2t3_grade_weight != 0 && exam_grade_s2_t3_id == 0 && exam_grade_s2_t3_locked == false && (hex5_grade_weight > 0 || hex6_grade_weight > 0))
                                calc_the_percentages = true;
                        }
                        else if (hex5_grade_weight > 0 && hex6_grade_weight > 0)
                        {
                            // The hex5 and hex6 cutoffs must match when both carry weight.
                            if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex5_dt, grade_cutoffs_hex6_dt, course_term_type) == false)
                            {
                                new_grade_does_not_exist = true;
                                calc_the_percentages = false;
                            }
                            if (is_hex3_enabled && exam_s2t3_grade_weight > 0)
                            {
                                // With a weighted exam, both hex terms must also match the
                                // ExamTri3 cutoffs from the first switch.
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex5_dt, grade_cutoffs_exam_tri3_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_exam_tri3_dt, grade_cutoffs_hex6_dt, course_term_type) == false)
                                {
                                    new_grade_does_not_exist = true;
                                    calc_the_percentages = false;
                                }
                            }
                        }
                        if (new_grade_does_not_exist)
                        {
                            if (is_hex3_enabled)
                            {
                                // hex5, hex6 and the S2T3 exam must each be GPA-eligible or
                                // weightless for the letter average.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s2_t3_id) || exam_s2t3_grade_weight == 0))
                                {
                                    grade_total = hex5_grade_weight + hex6_grade_weight + exam_s2t3_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (hex5_grade_weight * AldaTor.Gradebook.GetGradeValue(hex5_grade) + hex6_grade_weight * AldaTor.Gradebook.GetGradeValue(hex6_grade) + exam_s2t3_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_s2_t3)) / grade_total;
                                        if (tri3_locked == false)
                                            ddl_tri3_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (tri3_locked == false)
                                        ddl_tri3_grade.SelectedValue = "0";
                                }
                                else if (tri3_locked == false)
                                    ddl_tri3_grade.SelectedValue = "0";
                            }
                            else
                            {
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0))
                                {
                                    grade_total = hex5_grade_weight + hex6_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (hex5_grade_weight * AldaTor.Gradebook.GetGradeValue(hex5_grade) + hex6_grade_weight * AldaTor.Gradebook.GetGradeValue(hex6_grade)) / grade_total;
                                        if (tri3_locked == false)
                                            ddl_tri3_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else if (tri3_locked == false)
                                        ddl_tri3_grade.SelectedValue = "0";
                                }
                                else if (tri3_locked == false)
                                    ddl_tri3_grade.SelectedValue = "0";
                            }
                        }
                        else if (is_hex3_enabled)
                        {
                            // Score path with the exam. It is reached only when nothing weighted
                            // is missing or locked and no cutoff mismatch was found.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_s2_t3_id) || exam_s2t3_grade_weight == 0))
                            {
                                grade_total = hex5_grade_weight + hex6_grade_weight + exam_s2t3_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_exam_total = 0;
                                    if (exam_s2t3_grade_weight > 0)
                                        this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_tri3_dt, grade_cutoffs_exam_tri3_dt, exam_tri3_grade_calculation_type, exam_tri3_is_grade_scale_based, exam_tri3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    // Example: weights 40, 40 and 20 with totals 75, 85 and 95
                                    // give (3000 + 3400 + 1900) / 100 = 83.
                                    this_total = (hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total + exam_s2t3_grade_weight * this_exam_total) / grade_total;
                                    int grade_id = 0;
                                    // A weighted exam maps through the ExamTri3 cutoffs, otherwise
                                    // through hex5's.
                                    if (exam_s2t3_grade_weight > 0)
                                    {
                                        if (hex5_is_grade_scale_based && hex6_is_grade_scale_based && exam_tri3_is_grade_scale_based)
                                            grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_tri3_dt, is_round_to_determine_grades);
                                        else
                                            grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_tri3_dt, is_round_to_determine_grades);
                                    }
                                    else if (hex5_is_grade_scale_based && hex6_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex5_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex5_dt, is_round_to_determine_grades);
                                    if (tri3_locked == false)
                                        ddl_tri3_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (tri3_locked == false)
                                    ddl_tri3_grade.SelectedValue = "0";
                            }
                            else if (tri3_locked == false)
                                ddl_tri3_grade.SelectedValue = "0";
                        }
                        else
                        {
                            // Score path without the exam over hex5 and hex6, mapped through
                            // hex5's cutoffs.
                            if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0))
                            {
                                grade_total = hex5_grade_weight + hex6_grade_weight;
                                if (grade_total > 0)
                                {
                                    double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    this_total = (hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total) / grade_total;
                                    int grade_id = 0;
                                    if (hex5_is_grade_scale_based && hex6_is_grade_scale_based)
                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex5_dt, is_round_to_determine_grades);
                                    else
                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex5_dt, is_round_to_determine_grades);
                                    if (tri3_locked == false)
                                        ddl_tri3_grade.SelectedValue = grade_id.ToString();
                                }
                                else if (tri3_locked == false)
                                    ddl_tri3_grade.SelectedValue = "0";
                            }
                            else if (tri3_locked == false)
                                ddl_tri3_grade.SelectedValue = "0";
                        }

                        // Percentage pass for Tri3 over the copied score tables.
                        grade_total = hex5_grade_weight + hex6_grade_weight + exam_s2t3_grade_weight;
                        if (calc_the_percentages && grade_total > 0)
                        {
                            double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_copy_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex5_is_grade_scale_based) this_hex5_total /= hex5_grade_scale_max;
                            double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_copy_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                            if (hex6_is_grade_scale_based) this_hex6_total /= hex6_grade_scale_max;
                            double this_exam_total = 0;
                            if (is_hex3_enabled && exam_s2t3_grade_weight > 0)
                            {
                                if (exam_grade_s2_t3_id > 0)
                                {
                                    // The ExamTri3 cutoffs are reloaded and stored in the shared
                                    // variable before the copied exam scores are calculated.
                                    grade_cutoffs_exam_tri3_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamTri3);
                                    this_exam_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_tri3_copy_dt, grade_cutoffs_exam_tri3_dt, exam_tri3_grade_calculation_type, exam_tri3_is_grade_scale_based, exam_tri3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                    if (exam_tri3_is_grade_scale_based) this_exam_total /= exam_tri3_grade_scale_max;
                                }
                                else
                                    grade_total -= exam_s2t3_grade_weight;      //don't compute exam average if not found
                            }
                            // Example with no exam grade: weights 40 and 40 leave grade_total at
                            // 80, so totals 75 and 85 give 6400 / 80 = 80.
                            this_total = (hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total + exam_s2t3_grade_weight * this_exam_total) / grade_total;
                            double grade_percentage = AldaTor.Gradebook.FindThePercentage(this_total, is_round_to_determine_grades);
                            lbl_tri3_current_percentage.Text = grade_percentage.ToString();
                        }
                    }
                    break;

                // Year only sets ddl_year_grade and computes no percentage label.
                case (int)Gradebook.GradeType.Year:
                    // This single test on year_locked and column 20 replaces the per-assignment
                    // lock checks the Sem and Tri cases use. No assignment below tests the lock
                    // again.
                    if (year_locked == false && gv_main.Columns[20].Visible)
                    {
                        // When columns 8 and 18 are visible, the year grade is the letter-value
                        // average of the selected Sem1 and Sem2 grades, plus the year exam when
                        // column 19 is visible. The qtr and hex paths are then skipped.
                        if (gv_main.Columns[8].Visible && gv_main.Columns[18].Visible)   //sem1, sem2
                        {
                            if (is_hex4_enabled)
                            {
                                // Sem1, Sem2 and the year exam must each be GPA-eligible or
                                // weightless, or the year dropdown is set to "0".
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(sem1_grade_id) || sem1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(sem2_grade_id) || sem2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_year_id) || exam_year_grade_weight == 0))
                                {
                                    grade_total = sem1_grade_weight + sem2_grade_weight + exam_year_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        // Sem1GradeWeight and Sem2GradeWeight from the course row
                                        // weight the two grade values, and the average is snapped
                                        // to the closest grade id.
                                        this_total = (sem1_grade_weight * AldaTor.Gradebook.GetGradeValue(sem1_grade) + sem2_grade_weight * AldaTor.Gradebook.GetGradeValue(sem2_grade) + exam_year_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_year)) / grade_total;
                                        ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else
                                        ddl_year_grade.SelectedValue = "0";
                                }
                                else
                                    ddl_year_grade.SelectedValue = "0";
                            }
                            else
                            {
                                // With column 19 hidden, only the two Sem grade values are
                                // averaged.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(sem1_grade_id) || sem1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(sem2_grade_id) || sem2_grade_weight == 0))
                                {
                                    grade_total = sem1_grade_weight + sem2_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (sem1_grade_weight * AldaTor.Gradebook.GetGradeValue(sem1_grade) + sem2_grade_weight * AldaTor.Gradebook.GetGradeValue(sem2_grade)) / grade_total;
                                        ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else
                                        ddl_year_grade.SelectedValue = "0";
                                }
                                else
                                    ddl_year_grade.SelectedValue = "0";
                            }
                        }
                        else
                        {
                            // With the Sem columns hidden, the year grade is rebuilt from the four
                            // qtr terms when columns 2, 3, 12 and 13 are all visible.
                            if (gv_main.Columns[2].Visible && gv_main.Columns[3].Visible && gv_main.Columns[12].Visible && gv_main.Columns[13].Visible)   //qtr1, qtr2, qtr3, qtr4
                            {
                                // Letter-grade mode or calculation type 3 on any qtr term or on
                                // ExamYear triggers the letter path. Year has no percentage, so
                                // only the one flag is set.
                                if (is_calc_using_letter_grades || qtr1_grade_calculation_type == 3 || qtr2_grade_calculation_type == 3 || qtr3_grade_calculation_type == 3 || qtr4_grade_calculation_type == 3 || exam_year_grade_calculation_type == 3)
                                    new_grade_does_not_exist = true;
                                else if ((qtr1_grade_weight != 0 && (qtr1_grade_id == 0 || qtr1_locked)) || (qtr2_grade_weight != 0 && (qtr2_grade_id == 0 || qtr2_locked)) || (qtr3_grade_weight != 0 && (qtr3_grade_id == 0 || qtr3_locked)) || (qtr4_grade_weight != 0 && (qtr4_grade_id == 0 || qtr4_locked)) || (is_hex4_enabled && exam_year_grade_weight != 0 && (exam_grade_year_id == 0 || exam_grade_year_locked)))
                                    new_grade_does_not_exist = true;
                                else if (qtr1_grade_weight > 0 && qtr2_grade_weight > 0 && qtr3_grade_weight > 0 && qtr4_grade_weight > 0)
                                {
                                    // When all four qtr terms carry weight, the Qtr1 and Qtr2
                                    // cutoffs are reloaded from the row's course_section_id_sem1
                                    // section, overwriting the shared tables. Qtr3 and Qtr4 keep
                                    // this section's first-switch tables, and each is compared
                                    // with qtr1's.
                                    grade_cutoffs_qtr1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr1);
                                    grade_cutoffs_qtr2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr2);
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr1_dt, grade_cutoffs_qtr2_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr1_dt, grade_cutoffs_qtr3_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr1_dt, grade_cutoffs_qtr4_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (is_hex4_enabled && exam_year_grade_weight > 0)
                                    {
                                        // The ExamYear cutoffs are loaded fresh from this section
                                        // into a local table, and all four qtr tables are compared
                                        // with it.
                                        DataTable exam_cutoffs_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, (int)Gradebook.GradeType.ExamYear);
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr1_dt, exam_cutoffs_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr2_dt, exam_cutoffs_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr3_dt, exam_cutoffs_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_qtr4_dt, exam_cutoffs_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                    }
                                }

                                // Letter path: the qtr grade values, plus the year exam when
                                // column 19 is visible, are averaged by weight.
                                if (new_grade_does_not_exist)
                                {
                                    if (is_hex4_enabled)
                                    {
                                        if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr1_grade_id) || qtr1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr2_grade_id) || qtr2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr3_grade_id) || qtr3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr4_grade_id) || qtr4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_year_id) || exam_year_grade_weight == 0))
                                        {
                                            grade_total = qtr1_grade_weight + qtr2_grade_weight + qtr3_grade_weight + qtr4_grade_weight + exam_year_grade_weight;
                                            if (grade_total > 0)
                                            {
                                                // Five letter values are weighted and divided by
                                                // their summed weights, then snapped to the closest
                                                // grade id.
                                                this_total = (qtr1_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr1_grade) + qtr2_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr2_grade) + qtr3_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr3_grade) + qtr4_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr4_grade) + exam_year_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_year)) / grade_total;
                                                ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                            }
                                            else
                                                ddl_year_grade.SelectedValue = "0";
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                    else
                                    {
                                        // With column 19 hidden, only the four qtr values are
                                        // averaged.
                                        if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr1_grade_id) || qtr1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr2_grade_id) || qtr2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr3_grade_id) || qtr3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr4_grade_id) || qtr4_grade_weight == 0))
                                        {
                                            grade_total = qtr1_grade_weight + qtr2_grade_weight + qtr3_grade_weight + qtr4_grade_weight;
                                            if (grade_total > 0)
                                            {
                                                this_total = (qtr1_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr1_grade) + qtr2_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr2_grade) + qtr3_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr3_grade) + qtr4_grade_weight * AldaTor.Gradebook.GetGradeValue(qtr4_grade)) / grade_total;
                                                ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                            }
                                            else
                                                ddl_year_grade.SelectedValue = "0";
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                }
                                else
                                {
                                    // Score path: the Qtr1 and Qtr2 settings are replaced with
                                    // values from another section before any score is calculated.
                                    DataTable qtr1_calc_info = new DataTable();
                                    DataTable qtr2_calc_info = new DataTable();
                                    // If the row has no sem1 section id, this section's Qtr3 and
                                    // Qtr4 settings stand in for the Qtr1 and Qtr2 ones. Otherwise
                                    // the Qtr1 and Qtr2 settings of course_section_id_sem1 are
                                    // used.
                                    if (course_section_id_sem1 == 0)
                                    {
                                        qtr1_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id, teacher_number, (int)Gradebook.GradeType.Qtr3);
                                        qtr2_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id, teacher_number, (int)Gradebook.GradeType.Qtr4);
                                    }
                                    else
                                    {
                                        qtr1_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id_sem1, teacher_number, (int)Gradebook.GradeType.Qtr1);
                                        qtr2_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id_sem1, teacher_number, (int)Gradebook.GradeType.Qtr2);
                                    }
                                    // Rows[0] needs GetGradeCalculationInfo to return at least one
                                    // row, or IndexOutOfRangeException is thrown. The replaced
                                    // settings stay in the shared variables for later rows.
                                    qtr1_grade_calculation_type = Convert.ToInt32(qtr1_calc_info.Rows[0]["GradeCalculationType"]);
                                    qtr1_is_grade_scale_based = Convert.ToBoolean(qtr1_calc_info.Rows[0]["IsGradeScaleBased"]);
                                    qtr1_grade_scale_max = Convert.ToDouble(qtr1_calc_info.Rows[0]["GradeScaleMax"]);

                                    qtr2_grade_calculation_type = Convert.ToInt32(qtr2_calc_info.Rows[0]["GradeCalculationType"]);
                                    qtr2_is_grade_scale_based = Convert.ToBoolean(qtr2_calc_info.Rows[0]["IsGradeScaleBased"]);
                                    qtr2_grade_scale_max = Convert.ToDouble(qtr2_calc_info.Rows[0]["GradeScaleMax"]);

                                    if (is_hex4_enabled)
                                    {
                                        if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr1_grade_id) || qtr1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr2_grade_id) || qtr2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr3_grade_id) || qtr3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr4_grade_id) || qtr4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_year_id) || exam_year_grade_weight == 0))
                                        {
                                            grade_total = qtr1_grade_weight + qtr2_grade_weight + qtr3_grade_weight + qtr4_grade_weight + exam_year_grade_weight;
                                            if (grade_total > 0)
                                            {
                                                // The Qtr1 scores and cutoffs are reloaded from
                                                // course_section_id_sem1 for each row that gets here
                                                // and stored in the shared variables.
                                                grade_score_info_qtr1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr1);
                                                grade_cutoffs_qtr1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr1);
                                                double this_qtr1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr1_dt, grade_cutoffs_qtr1_dt, qtr1_grade_calculation_type, qtr1_is_grade_scale_based, qtr1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                grade_score_info_qtr2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr2);
                                                grade_cutoffs_qtr2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr2);
                                                double this_qtr2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr2_dt, grade_cutoffs_qtr2_dt, qtr2_grade_calculation_type, qtr2_is_grade_scale_based, qtr2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                // Qtr3 and Qtr4 use the tables the first switch
                                                // loaded for this section.
                                                double this_qtr3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr3_dt, grade_cutoffs_qtr3_dt, qtr3_grade_calculation_type, qtr3_is_grade_scale_based, qtr3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                double this_qtr4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr4_dt, grade_cutoffs_qtr4_dt, qtr4_grade_calculation_type, qtr4_is_grade_scale_based, qtr4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                double this_exam_year_total = 0;
                                                // The year exam uses the first-switch ExamYear
                                                // scores and cutoffs. With a zero weight it stays 0
                                                // and adds nothing.
                                                if (exam_year_grade_weight > 0)
                                                    this_exam_year_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_year_dt, grade_cutoffs_exam_year_dt, exam_year_grade_calculation_type, exam_year_is_grade_scale_based, exam_year_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                // Example: weights of 20 for each qtr term and 20
                                                // for the exam, with totals 90, 85, 80, 75 and 70,
                                                // give (1800 + 1700 + 1600 + 1500 + 1400) / 100 =
                                                // 80.
                                                this_total = (qtr1_grade_weight * this_qtr1_total + qtr2_grade_weight * this_qtr2_total + qtr3_grade_weight * this_qtr3_total + qtr4_grade_weight * this_qtr4_total + exam_year_grade_weight * this_exam_year_total) / grade_total;
                                                int grade_id = 0;
                                                // A weighted year exam maps through the ExamYear
                                                // cutoffs. Otherwise the qtr1 cutoffs just reloaded
                                                // from the sem1 section do.
                                                if (exam_year_grade_weight > 0)
                                                {
                                                    if (qtr1_is_grade_scale_based && qtr2_is_grade_scale_based && qtr3_is_grade_scale_based && qtr4_is_grade_scale_based && exam_year_is_grade_scale_based)
                                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_year_dt, is_round_to_determine_grades);
                                                    else
                                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_year_dt, is_round_to_determine_grades);
                                                }
                                                else if (qtr1_is_grade_scale_based && qtr2_is_grade_scale_based && qtr3_is_grade_scale_based && qtr4_is_grade_scale_based)
                                                    grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_qtr1_dt, is_round_to_determine_grades);
                                                else
                                                    grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_qtr1_dt, is_round_to_determine_grades);
                                                // There is no lock test here, because the whole case
                                                // already required year_locked to be false.
                                                ddl_year_grade.SelectedValue = grade_id.ToString();
                                            }
                                            else
                                                ddl_year_grade.SelectedValue = "0";
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                    else
                                    {
                                        // Without the year exam, the four qtr totals are weighted,
                                        // and the reloaded qtr1 cutoffs map the result.
                                        if ((AldaTor.Gradebook.IsGradeInGpaCalc(qtr1_grade_id) || qtr1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr2_grade_id) || qtr2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr3_grade_id) || qtr3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(qtr4_grade_id) || qtr4_grade_weight == 0))
                                        {
                                            grade_total = qtr1_grade_weight + qtr2_grade_weight + qtr3_grade_weight + qtr4_grade_weight;
                                            if (grade_total > 0)
                                            {
                                                grade_score_info_qtr1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr1);
                                                grade_cutoffs_qtr1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr1);
                                                double this_qtr1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr1_dt, grade_cutoffs_qtr1_dt, qtr1_grade_calculation_type, qtr1_is_grade_scale_based, qtr1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                grade_score_info_qtr2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr2);
                                                grade_cutoffs_qtr2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Qtr2);
                                                double this_qtr2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr2_dt, grade_cutoffs_qtr2_dt, qtr2_grade_calculation_type, qtr2_is_grade_scale_based, qtr2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                double this_qtr3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr3_dt, grade_cutoffs_qtr3_dt, qtr3_grade_calculation_type, qtr3_is_grade_scale_based, qtr3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                double this_qtr4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_qtr4_dt, grade_cutoffs_qtr4_dt, qtr4_grade_calculation_type, qtr4_is_grade_scale_based, qtr4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                // Example: weights of 25 each with totals 90, 80, 70
                                                // and 60 give (2250 + 2000 + 1750 + 1500) / 100 =
                                                // 75.
                                                this_total = (qtr1_grade_weight * this_qtr1_total + qtr2_grade_weight * this_qtr2_total + qtr3_grade_weight * this_qtr3_total + qtr4_grade_weight * this_qtr4_total) / grade_total;
                                                int grade_id = 0;
                                                if (qtr1_is_grade_scale_based && qtr2_is_grade_scale_based && qtr3_is_grade_scale_based && qtr4_is_grade_scale_based)
                                                    grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_qtr1_dt, is_round_to_determine_grades);
                                                else
                                                    grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_qtr1_dt, is_round_to_determine_grades);
                                                ddl_year_grade.SelectedValue = grade_id.ToString();
                                            }
                                            else
                                                ddl_year_grade.SelectedValue = "0";
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                }
                            }

                            // Still with the Sem columns hidden, the hex group runs after the qtr
                            // group when all six hex columns are visible. If both run, this
                            // group's selection is the one left in ddl_year_grade.
                            // new_grade_does_not_exist still holds what the qtr group set.
                            if (gv_main.Columns[4].Visible && gv_main.Columns[5].Visible && gv_main.Columns[7].Visible && gv_main.Columns[9].Visible && gv_main.Columns[14].Visible && gv_main.Columns[15].Visible)    //hex1 - hex6
                            {
                                // Letter-grade mode or calculation type 3 on any hex term or on
                                // ExamYear triggers the letter path.
                                if (is_calc_using_letter_grades || hex1_grade_calculation_type == 3 || hex2_grade_calculation_type == 3 || hex3_grade_calculation_type == 3 || hex4_grade_calculation_type == 3 || hex5_grade_calculation_type == 3 || hex6_grade_calculation_type == 3 || exam_year_grade_calculation_type == 3)
                                    new_grade_does_not_exist = true;
                                else if ((hex1_grade_weight != 0 && (hex1_grade_id == 0 || hex1_locked)) || (hex2_grade_weight != 0 && (hex2_grade_id == 0 || hex2_locked)) || (hex3_grade_weight != 0 && (hex3_grade_id == 0 || hex3_locked)) || (hex4_grade_weight != 0 && (hex4_grade_id == 0 || hex4_locked)) || (hex5_grade_weight != 0 && (hex5_grade_id == 0 || hex5_locked)) || (hex6_grade_weight != 0 && (hex6_grade_id == 0 || hex6_locked)) || (is_hex4_enabled && exam_year_grade_weight != 0 && (exam_grade_year_id == 0 || exam_grade_year_locked)))
                                    new_grade_does_not_exist = true;
                                else if (hex1_grade_weight > 0 && hex2_grade_weight > 0 && hex3_grade_weight > 0 && hex4_grade_weight > 0 && hex5_grade_weight > 0 && hex6_grade_weight > 0)
                                {
                                    // When all six hex terms carry weight, the hex1-hex3 cutoffs
                                    // are reloaded from course_section_id_sem1. hex4-hex6 keep
                                    // this section's first-switch tables, and each is compared
                                    // with hex1's.
                                    grade_cutoffs_hex1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex1);
                                    grade_cutoffs_hex2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex2);
                                    grade_cutoffs_hex3_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex3);
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex2_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex3_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex4_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex5_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex6_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    // The exam comparisons here use the first-switch ExamYear
                                    // table, not a fresh local load as in the qtr group.
                                    if (is_hex4_enabled && exam_year_grade_weight > 0)
                                    {
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_exam_year_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex2_dt, grade_cutoffs_exam_year_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex3_dt, grade_cutoffs_exam_year_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex4_dt, grade_cutoffs_exam_year_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex5_dt, grade_cutoffs_exam_year_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                        if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex6_dt, grade_cutoffs_exam_year_dt, course_term_type) == false)
                                            new_grade_does_not_exist = true;
                                    }
                                }

                                if (new_grade_does_not_exist)
                                {
                                    if (is_hex4_enabled)
                                    {
                                        // Seven components must each be GPA-eligible or weightless
                                        // before the letter average is taken.
                                        if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_year_id) || exam_year_grade_weight == 0))
                                        {
                                            grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_year_grade_weight;
                                            if (grade_total > 0)
                                            {
                                                // The letter values of the six hex terms and the
                                                // year exam are averaged by weight and snapped to
                                                // the closest grade id.
                                                this_total = (hex1_grade_weight * AldaTor.Gradebook.GetGradeValue(hex1_grade) + hex2_grade_weight * AldaTor.Gradebook.GetGradeValue(hex2_grade) + hex3_grade_weight * AldaTor.Gradebook.GetGradeValue(hex3_grade) + hex4_grade_weight * AldaTor.Gradebook.GetGradeValue(hex4_grade) + hex5_grade_weight * AldaTor.Gradebook.GetGradeValue(hex5_grade) + hex6_grade_weight * AldaTor.Gradebook.GetGradeValue(hex6_grade) + exam_year_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_year)) / grade_total;
                                                ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                            }
                                            else
                                                ddl_year_grade.SelectedValue = "0";
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                    else
                                    {
                                        if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0))
                                        {
                                            grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight;
                                            if (grade_total > 0)
                                            {
                                                this_total = (hex1_grade_weight * AldaTor.Gradebook.GetGradeValue(hex1_grade) + hex2_grade_weight * AldaTor.Gradebook.GetGradeValue(hex2_grade) + hex3_grade_weight * AldaTor.Gradebook.GetGradeValue(hex3_grade) + hex4_grade_weight * AldaTor.Gradebook.GetGradeValue(hex4_grade) + hex5_grade_weight * AldaTor.Gradebook.GetGradeValue(hex5_grade) + hex6_grade_weight * AldaTor.Gradebook.GetGradeValue(hex6_grade)) / grade_total;
                                                ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                            }
                                            else
                                                ddl_year_grade.SelectedValue = "0";
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                }
                                else
                                {
                                    // Score path: the hex1-hex3 settings are replaced with values
                                    // from another section before scoring.
                                    DataTable hex1_calc_info = new DataTable();
                                    DataTable hex2_calc_info = new DataTable();
                                    DataTable hex3_calc_info = new DataTable();
                                    // With no sem1 section id, this section's Hex4, Hex5 and Hex6
                                    // settings stand in for hex1, hex2 and hex3. Otherwise the
                                    // Hex1-Hex3 settings of course_section_id_sem1 are read.
                                    if (course_section_id_sem1 == 0)
                                    {
                                        hex1_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id, teacher_number, (int)Gradebook.GradeType.Hex4);
                                        hex2_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id, teacher_number, (int)Gradebook.GradeType.Hex5);
                                        hex3_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id, teacher_number, (int)Gradebook.GradeType.Hex6);
                                    }
                                    else
                                    {
                                        hex1_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id_sem1, teacher_number, (int)Gradebook.GradeType.Hex1);
                                        hex2_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id_sem1, teacher_number, (int)Gradebook.GradeType.Hex2);
                                        hex3_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id_sem1, teacher_number, (int)Gradebook.GradeType.Hex3);
                                    }
                                    // Each settings table must have at least one row, because
                                    // Rows[0] throws on an empty one.
                                    hex1_grade_calculation_type = Convert.ToInt32(hex1_calc_info.Rows[0]["GradeCalculationType"]);
                                    hex1_is_grade_scale_based = Convert.ToBoolean(hex1_calc_info.Rows[0]["IsGradeScaleBased"]);
                                    hex1_grade_scale_max = Convert.ToDouble(hex1_calc_info.Rows[0]["GradeScaleMax"]);

                                    hex2_grade_calculation_type = Convert.ToInt32(hex2_calc_info.Rows[0]["GradeCalculationType"]);
                                    hex2_is_grade_scale_based = Convert.ToBoolean(hex2_calc_info.Rows[0]["IsGradeScaleBased"]);
                                    hex2_grade_scale_max = Convert.ToDouble(hex2_calc_info.Rows[0]["GradeScaleMax"]);

                                    hex3_grade_calculation_type = Convert.ToInt32(hex3_calc_info.Rows[0]["GradeCalculationType"]);
                                    hex3_is_grade_scale_based = Convert.ToBoolean(hex3_calc_info.Rows[0]["IsGradeScaleBased"]);
                                    hex3_grade_scale_max = Convert.ToDouble(hex3_calc_info.Rows[0]["GradeScaleMax"]);

                                    if (is_hex4_enabled)
                                    {
                                        if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_year_id) || exam_year_grade_weight == 0))
                                        {
                                            grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_year_grade_weight;
                                            if (grade_total > 0)
                                            {
                                                // The hex1-hex3 scores and cutoffs are reloaded for
                                                // each row from course_section_id_sem1 and kept in
                                                // the shared variables.
                                                grade_score_info_hex1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex1);
                                                grade_cutoffs_hex1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex1);
                                                double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                grade_score_info_hex2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex2);
                                                grade_cutoffs_hex2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex2);
                                                double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                grade_score_info_hex3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex3);
                                                grade_cutoffs_hex3_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex3);
                                                double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                // hex4-hex6 use this section's first-switch tables.
                                                double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                double this_exam_year_total = 0;
                                                if (exam_year_grade_weight > 0)
                                                    this_exam_year_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_year_dt, grade_cutoffs_exam_year_dt, exam_year_grade_calculation_type, exam_year_is_grade_scale_based, exam_year_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                // Example: weights of 10 for each hex term and 40
                                                // for the exam, with totals 90, 90, 80, 80, 70, 70
                                                // and 60, give 7200 / 100 = 72.
                                                this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total + hex3_grade_weight * this_hex3_total + hex4_grade_weight * this_hex4_total + hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total + exam_year_grade_weight * this_exam_year_total) / grade_total;
                                                int grade_id = 0;
                                                // A weighted exam maps through the ExamYear cutoffs,
                                                // otherwise through the reloaded hex1 cutoffs. The
                                                // scale variant needs all seven components to be
                                                // scale based.
                                                if (exam_year_grade_weight > 0)
                                                {
                                                    if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && hex3_is_grade_scale_based && hex4_is_grade_scale_based && hex5_is_grade_scale_based && hex6_is_grade_scale_based && exam_year_is_grade_scale_based)
                                                        grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_year_dt, is_round_to_determine_grades);
                                                    else
                                                        grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_year_dt, is_round_to_determine_grades);
                                                }
                                                else if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && hex3_is_grade_scale_based && hex4_is_grade_scale_based && hex5_is_grade_scale_based && hex6_is_grade_scale_based)
                                                    grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                                else
                                                    grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                                ddl_year_grade.SelectedValue = grade_id.ToString();
                                            }
                                            else
                                                ddl_year_grade.SelectedValue = "0";
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                    else
                                    {
                                        // Without the year exam, the six hex totals are weighted
                                        // and mapped through hex1's cutoffs.
                                        if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0))
                                        {
                                            grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight;
                                            if (grade_total > 0)
                                            {
                                                grade_score_info_hex1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex1);
                                                grade_cutoffs_hex1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex1);
                                                double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                grade_score_info_hex2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex2);
                                                grade_cutoffs_hex2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex2);
                                                double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                grade_score_info_hex3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex3);
                                                grade_cutoffs_hex3_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_sem1, (int)Gradebook.GradeType.Hex3);
                                                double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                                double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                                // Example: weights 10, 10, 10, 20, 20 and 30 with
                                                // totals 100, 90, 80, 70, 60 and 50 give 6800 / 100
                                                // = 68.
                                                this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total + hex3_grade_weight * this_hex3_total + hex4_grade_weight * this_hex4_total + hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total) / grade_total;
                                                int grade_id = 0;
                                                if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && hex3_is_grade_scale_based && hex4_is_grade_scale_based && hex5_is_grade_scale_based && hex6_is_grade_scale_based)
                                                    grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                                else
                                                    grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                                ddl_year_grade.SelectedValue = grade_id.ToString();
                                            }
                                            else
                                                ddl_year_grade.SelectedValue = "0";
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                }
                            }
                        }
                    }
                    break;

                // YearTri also sets only ddl_year_grade, under the same unlocked-and-column-20
                // condition as Year.
                case (int)Gradebook.GradeType.YearTri:
                    if (year_locked == false && gv_main.Columns[20].Visible)
                    {
                        // When columns 6, 11 and 17 are visible, the Tri1, Tri2 and Tri3 letter
                        // values are averaged by the tri weights, plus the year exam when column
                        // 19 is visible.
                        if (gv_main.Columns[6].Visible && gv_main.Columns[11].Visible && gv_main.Columns[17].Visible)   //tri1, tri2, tri3
                        {
                            if (is_hex4_enabled)
                            {
                                // The tri grades and the year exam must each be GPA-eligible or
                                // weightless, or the year dropdown is set to "0".
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(tri1_grade_id) || tri1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(tri2_grade_id) || tri2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(tri3_grade_id) || tri3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_year_id) || exam_year_grade_weight == 0))
                                {
                                    grade_total = tri1_grade_weight + tri2_grade_weight + tri3_grade_weight + exam_year_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        // The weighted tri and exam values are divided by their
                                        // summed weights and snapped to the closest grade id.
                                        this_total = (tri1_grade_weight * AldaTor.Gradebook.GetGradeValue(tri1_grade) + tri2_grade_weight * AldaTor.Gradebook.GetGradeValue(tri2_grade) + tri3_grade_weight * AldaTor.Gradebook.GetGradeValue(tri3_grade) + exam_year_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_year)) / grade_total;
                                        ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else
                                        ddl_year_grade.SelectedValue = "0";
                                }
                                else
                                    ddl_year_grade.SelectedValue = "0";
                            }
                            else
                            {
                                // With column 19 hidden, only the three tri values are averaged.
                                if ((AldaTor.Gradebook.IsGradeInGpaCalc(tri1_grade_id) || tri1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(tri2_grade_id) || tri2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(tri3_grade_id) || tri3_grade_weight == 0))
                                {
                                    grade_total = tri1_grade_weight + tri2_grade_weight + tri3_grade_weight;
                                    if (grade_total > 0)
                                    {
                                        this_total = (tri1_grade_weight * AldaTor.Gradebook.GetGradeValue(tri1_grade) + tri2_grade_weight * AldaTor.Gradebook.GetGradeValue(tri2_grade) + tri3_grade_weight * AldaTor.Gradebook.GetGradeValue(tri3_grade)) / grade_total;
                                        ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                    }
                                    else
                                        ddl_year_grade.SelectedValue = "0";
                                }
                                else
                                    ddl_year_grade.SelectedValue = "0";
                            }
                        }
                        else if (gv_main.Columns[4].Visible && gv_main.Columns[5].Visible && gv_main.Columns[7].Visible && gv_main.Columns[9].Visible && gv_main.Columns[14].Visible && gv_main.Columns[15].Visible)    //hex1 - hex6
                        {
                            // When the tri columns are not all visible, the six hex terms are used
                            // instead. The letter-path test reads the ExamYearTri calculation
                            // type, while every weight test reads exam_year_grade_weight.
                            if (is_calc_using_letter_grades || hex1_grade_calculation_type == 3 || hex2_grade_calculation_type == 3 || hex3_grade_calculation_type == 3 || hex4_grade_calculation_type == 3 || hex5_grade_calculation_type == 3 || hex6_grade_calculation_type == 3 || exam_year_tri_grade_calculation_type == 3)
                                new_grade_does_not_exist = true;
                            else if ((hex1_grade_weight != 0 && (hex1_grade_id == 0 || hex1_locked)) || (hex2_grade_weight != 0 && (hex2_grade_id == 0 || hex2_locked)) || (hex3_grade_weight != 0 && (hex3_grade_id == 0 || hex3_locked)) || (hex4_grade_weight != 0 && (hex4_grade_id == 0 || hex4_locked)) || (hex5_grade_weight != 0 && (hex5_grade_id == 0 || hex5_locked)) || (hex6_grade_weight != 0 && (hex6_grade_id == 0 || hex6_locked)) || (is_hex4_enabled && exam_year_grade_weight != 0 && (exam_grade_year_id == 0 || exam_grade_year_locked)))
                                new_grade_does_not_exist = true;
                            else if (hex1_grade_weight > 0 && hex2_grade_weight > 0 && hex3_grade_weight > 0 && hex4_grade_weight > 0 && hex5_grade_weight > 0 && hex6_grade_weight > 0)
                            {
                                // hex1 and hex2 cutoffs are reloaded from course_section_id_tri1,
                                // and hex3 and hex4 from course_section_id_tri2. hex5 and hex6
                                // keep this section's first-switch tables, and each is compared
                                // with hex1's.
                                grade_cutoffs_hex1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex1);
                                grade_cutoffs_hex2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex2);
                                grade_cutoffs_hex3_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex3);
                                grade_cutoffs_hex4_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex4);
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex2_dt, course_term_type) == false)
                                    new_grade_does_not_exist = true;
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex3_dt, course_term_type) == false)
                                    new_grade_does_not_exist = true;
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex4_dt, course_term_type) == false)
                                    new_grade_does_not_exist = true;
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex5_dt, course_term_type) == false)
                                    new_grade_does_not_exist = true;
                                if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_hex6_dt, course_term_type) == false)
                                    new_grade_does_not_exist = true;
                                if (is_hex4_enabled && exam_year_grade_weight > 0)
                                {
                                    // The exam comparisons use the ExamYearTri cutoffs filtered in
                                    // the first switch.
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex1_dt, grade_cutoffs_exam_year_tri_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex2_dt, grade_cutoffs_exam_year_tri_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex3_dt, grade_cutoffs_exam_year_tri_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex4_dt, grade_cutoffs_exam_year_tri_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex5_dt, grade_cutoffs_exam_year_tri_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                    if (AldaTor.Gradebook.IsIdenticalCutoffs(grade_cutoffs_hex6_dt, grade_cutoffs_exam_year_tri_dt, course_term_type) == false)
                                        new_grade_does_not_exist = true;
                                }
                            }

                            if (new_grade_does_not_exist)
                            {
                                if (is_hex4_enabled)
                                {
                                    // The letter path with the year exam needs all seven
                                    // components to be GPA-eligible or weightless.
                                    if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_year_id) || exam_year_grade_weight == 0))
                                    {
                                        grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_year_grade_weight;
                                        if (grade_total > 0)
                                        {
                                            // The six hex letter values and the year exam are
                                            // averaged by weight and snapped to the closest grade
                                            // id.
                                            this_total = (hex1_grade_weight * AldaTor.Gradebook.GetGradeValue(hex1_grade) + hex2_grade_weight * AldaTor.Gradebook.GetGradeValue(hex2_grade) + hex3_grade_weight * AldaTor.Gradebook.GetGradeValue(hex3_grade) + hex4_grade_weight * AldaTor.Gradebook.GetGradeValue(hex4_grade) + hex5_grade_weight * AldaTor.Gradebook.GetGradeValue(hex5_grade) + hex6_grade_weight * AldaTor.Gradebook.GetGradeValue(hex6_grade) + exam_year_grade_weight * AldaTor.Gradebook.GetGradeValue(exam_grade_year)) / grade_total;
                                            ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                    else
                                        ddl_year_grade.SelectedValue = "0";
                                }
                                else
                                {
                                    if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0))
                                    {
                                        grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight;
                                        if (grade_total > 0)
                                        {
                                            this_total = (hex1_grade_weight * AldaTor.Gradebook.GetGradeValue(hex1_grade) + hex2_grade_weight * AldaTor.Gradebook.GetGradeValue(hex2_grade) + hex3_grade_weight * AldaTor.Gradebook.GetGradeValue(hex3_grade) + hex4_grade_weight * AldaTor.Gradebook.GetGradeValue(hex4_grade) + hex5_grade_weight * AldaTor.Gradebook.GetGradeValue(hex5_grade) + hex6_grade_weight * AldaTor.Gradebook.GetGradeValue(hex6_grade)) / grade_total;
                                            ddl_year_grade.SelectedValue = Convert.ToString(AldaTor.Gradebook.FindGradeClosestToValue(this_total));
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                    else
                                        ddl_year_grade.SelectedValue = "0";
                                }
                            }
                            else
                            {
                                // Score path: the hex1-hex4 settings are replaced two at a time,
                                // each pair from its own section.
                                DataTable hex1_calc_info = new DataTable();
                                DataTable hex2_calc_info = new DataTable();
                                // With no tri1 section id, this section's Hex5 and Hex6 settings
                                // stand in for hex1 and hex2.
                                if (course_section_id_tri1 == 0)
                                {
                                    hex1_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id, teacher_number, (int)Gradebook.GradeType.Hex5);
                                    hex2_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id, teacher_number, (int)Gradebook.GradeType.Hex6);
                                }
                                else
                                {
                                    hex1_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id_tri1, teacher_number, (int)Gradebook.GradeType.Hex1);
                                    hex2_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id_tri1, teacher_number, (int)Gradebook.GradeType.Hex2);
                                }
                                hex1_grade_calculation_type = Convert.ToInt32(hex1_calc_info.Rows[0]["GradeCalculationType"]);
                                hex1_is_grade_scale_based = Convert.ToBoolean(hex1_calc_info.Rows[0]["IsGradeScaleBased"]);
                                hex1_grade_scale_max = Convert.ToDouble(hex1_calc_info.Rows[0]["GradeScaleMax"]);

                                hex2_grade_calculation_type = Convert.ToInt32(hex2_calc_info.Rows[0]["GradeCalculationType"]);
                                hex2_is_grade_scale_based = Convert.ToBoolean(hex2_calc_info.Rows[0]["IsGradeScaleBased"]);
                                hex2_grade_scale_max = Convert.ToDouble(hex2_calc_info.Rows[0]["GradeScaleMax"]);

                                DataTable hex3_calc_info = new DataTable();
                                DataTable hex4_calc_info = new DataTable();
                                // With no tri2 section id, hex3 and hex4 also take this section's
                                // Hex5 and Hex6 settings. Otherwise the Hex3 and Hex4 settings of
                                // course_section_id_tri2 are used.
                                if (course_section_id_tri2 == 0)
                                {
                                    hex3_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id, teacher_number, (int)Gradebook.GradeType.Hex5);
                                    hex4_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id, teacher_number, (int)Gradebook.GradeType.Hex6);
                                }
                                else
                                {
                                    hex3_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id_tri2, teacher_number, (int)Gradebook.GradeType.Hex3);
                                    hex4_calc_info = AldaTor.Gradebook.GetGradeCalculationInfo(course_number, course_section_id_tri2, teacher_number, (int)Gradebook.GradeType.Hex4);
                                }
                                // As with the other settings tables, at least one row must come
                                // back, or Rows[0] throws.
                                hex3_grade_calculation_type = Convert.ToInt32(hex3_calc_info.Rows[0]["GradeCalculationType"]);
                                hex3_is_grade_scale_based = Convert.ToBoolean(hex3_calc_info.Rows[0]["IsGradeScaleBased"]);
                                hex3_grade_scale_max = Convert.ToDouble(hex3_calc_info.Rows[0]["GradeScaleMax"]);

                                hex4_grade_calculation_type = Convert.ToInt32(hex4_calc_info.Rows[0]["GradeCalculationType"]);
                                hex4_is_grade_scale_based = Convert.ToBoolean(hex4_calc_info.Rows[0]["IsGradeScaleBased"]);
                                hex4_grade_scale_max = Convert.ToDouble(hex4_calc_info.Rows[0]["GradeScaleMax"]);

                                if (is_hex4_enabled)
                                {
                                    if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(exam_grade_year_id) || exam_year_grade_weight == 0))
                                    {
                                        grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight + exam_year_grade_weight;
                                        if (grade_total > 0)
                                        {
                                            // hex1 and hex2 scores and cutoffs are reloaded from
                                            // course_section_id_tri1 for each row.
                                            grade_score_info_hex1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex1);
                                            grade_cutoffs_hex1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex1);
                                            double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                            grade_score_info_hex2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex2);
                                            grade_cutoffs_hex2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex2);
                                            double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                            // hex3 and hex4 scores and cutoffs are reloaded from
                                            // course_section_id_tri2 for each row.
                                            grade_score_info_hex3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex3);
                                            grade_cutoffs_hex3_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex3);
                                            double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                            grade_score_info_hex4_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex4);
                                            grade_cutoffs_hex4_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex4);
                                            double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                            // hex5 and hex6 use this section's first-switch
                                            // tables.
                                            double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                            double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                            double this_exam_year_total = 0;
                                            // The exam contribution uses the ExamYearTri scores,
                                            // cutoffs and settings, weighted by
                                            // exam_year_grade_weight.
                                            if (exam_year_grade_weight > 0)
                                                this_exam_year_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_exam_year_tri_dt, grade_cutoffs_exam_year_tri_dt, exam_year_tri_grade_calculation_type, exam_year_tri_is_grade_scale_based, exam_year_tri_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                            // Example: weights of 15 for each hex term and 10 for
                                            // the exam, with totals 80, 80, 90, 90, 70, 70 and
                                            // 100, give (1200 + 1200 + 1350 + 1350 + 1050 + 1050 +
                                            // 1000) / 100 = 82.
                                            this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total + hex3_grade_weight * this_hex3_total + hex4_grade_weight * this_hex4_total + hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total + exam_year_grade_weight * this_exam_year_total) / grade_total;
                                            int grade_id = 0;
                                            // A weighted exam maps through the ExamYearTri
                                            // cutoffs, otherwise through the hex1 cutoffs reloaded
                                            // from the tri1 section.
                                            if (exam_year_grade_weight > 0)
                                            {
                                                if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && hex3_is_grade_scale_based && hex4_is_grade_scale_based && hex5_is_grade_scale_based && hex6_is_grade_scale_based && exam_year_tri_is_grade_scale_based)
                                                    grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_exam_year_tri_dt, is_round_to_determine_grades);
                                                else
                                                    grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_exam_year_tri_dt, is_round_to_determine_grades);
                                            }
                                            else if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && hex3_is_grade_scale_based && hex4_is_grade_scale_based && hex5_is_grade_scale_based && hex6_is_grade_scale_based)
                                                grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                            else
                                                grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                            ddl_year_grade.SelectedValue = grade_id.ToString();
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                    else
                                        ddl_year_grade.SelectedValue = "0";
                                }
                                else
                                {
                                    // Without the year exam, the six hex totals are weighted and
                                    // mapped through hex1's cutoffs.
                                    if ((AldaTor.Gradebook.IsGradeInGpaCalc(hex1_grade_id) || hex1_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex2_grade_id) || hex2_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex3_grade_id) || hex3_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex4_grade_id) || hex4_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex5_grade_id) || hex5_grade_weight == 0) && (AldaTor.Gradebook.IsGradeInGpaCalc(hex6_grade_id) || hex6_grade_weight == 0))
                                    {
                                        grade_total = hex1_grade_weight + hex2_grade_weight + hex3_grade_weight + hex4_grade_weight + hex5_grade_weight + hex6_grade_weight;
                                        if (grade_total > 0)
                                        {
                                            grade_score_info_hex1_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex1);
                                            grade_cutoffs_hex1_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex1);
                                            double this_hex1_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex1_dt, grade_cutoffs_hex1_dt, hex1_grade_calculation_type, hex1_is_grade_scale_based, hex1_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                            grade_score_info_hex2_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex2);
                                            grade_cutoffs_hex2_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri1, (int)Gradebook.GradeType.Hex2);
                                            double this_hex2_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex2_dt, grade_cutoffs_hex2_dt, hex2_grade_calculation_type, hex2_is_grade_scale_based, hex2_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                            grade_score_info_hex3_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex3);
                                            grade_cutoffs_hex3_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex3);
                                            double this_hex3_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex3_dt, grade_cutoffs_hex3_dt, hex3_grade_calculation_type, hex3_is_grade_scale_based, hex3_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                            grade_score_info_hex4_dt = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex4);
                                            grade_cutoffs_hex4_dt = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id_tri2, (int)Gradebook.GradeType.Hex4);
                                            double this_hex4_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex4_dt, grade_cutoffs_hex4_dt, hex4_grade_calculation_type, hex4_is_grade_scale_based, hex4_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);

                                            double this_hex5_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex5_dt, grade_cutoffs_hex5_dt, hex5_grade_calculation_type, hex5_is_grade_scale_based, hex5_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                            double this_hex6_total = Convert.ToDouble(AldaTor.Gradebook.CalculateToDate(new_grades, course_number, grade_score_info_hex6_dt, grade_cutoffs_hex6_dt, hex6_grade_calculation_type, hex6_is_grade_scale_based, hex6_grade_scale_max, where, is_round_to_determine_grades, out calc_results).Rows[0]["Percentage"]);
                                            // Example: weights of 15 for hex1 to hex4 and 20 for
                                            // hex5 and hex6, with totals 80, 80, 90, 90, 70 and
                                            // 70, give (1200 + 1200 + 1350 + 1350 + 1400 + 1400) /
                                            // 100 = 79.
                                            this_total = (hex1_grade_weight * this_hex1_total + hex2_grade_weight * this_hex2_total + hex3_grade_weight * this_hex3_total + hex4_grade_weight * this_hex4_total + hex5_grade_weight * this_hex5_total + hex6_grade_weight * this_hex6_total) / grade_total;
                                            int grade_id = 0;
                                            if (hex1_is_grade_scale_based && hex2_is_grade_scale_based && hex3_is_grade_scale_based && hex4_is_grade_scale_based && hex5_is_grade_scale_based && hex6_is_grade_scale_based)
                                                grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                            else
                                                grade_id = AldaTor.Gradebook.FindTheGrade(this_total, grade_cutoffs_hex1_dt, is_round_to_determine_grades);
                                            ddl_year_grade.SelectedValue = grade_id.ToString();
                                        }
                                        else
                                            ddl_year_grade.SelectedValue = "0";
                                    }
                                    else
                                        ddl_year_grade.SelectedValue = "0";
                                }
                            }
                        }
                    }
                    // After the switch the loop moves to the next row. This method writes no
                    // grades to the database, so the new selections live only in the grid
                    // controls.
                    break;
            }
        }
    }
}
