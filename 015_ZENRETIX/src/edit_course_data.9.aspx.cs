/*
 * Builds the sections part of the course edit page. LoadCourseSections runs one wide query for the
 * sections of the selected course. It fills that query's placeholder columns from separate day,
 * period, term and enrollment queries, then binds the same table to the sections grid, one
 * state-specific grid, a teachers grid and the constraints grid. The building's reporting-state
 * code decides which lookup tables, grids and extra program data apply, and the session school
 * year picks year-bounded lookup rows. Hidden fields carry the cycle length out to the page and
 * the highlighted concurrency rows in. LoadBlockLength separately fills the block-length dropdown
 * from the periods-per-day value.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using TelmeLio;
using Telerik.Web.UI;

public partial class edit_course_data : System.Web.UI.Page
{
    #region =========================== USER DEFINED FUNCTIONS ==========================

    /// <summary>
    /// Depends on pCourseNumber, ddl_term_type, edit_allowed and the two concurrency hidden fields
    /// having their values before it runs. It refreshes the quick-links, sections, constraints,
    /// state-specific and teachers update panels itself, so callers only need to call it once after
    /// changing any of those inputs.
    /// </summary>
    protected void LoadCourseSections()
    {
        // Reporting-state code. Value 5 swaps the classroom-position table here and later turns on
        // the program-code lookup and the WI grids; 1, 4 and 6 choose their own state-specific
        // grids below, and every value other than 1, 5 and 6 shares gv_teachers_other.
        int selectedState = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string days_cycle_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // The teachers table is joined four times below (t, at1, at2, at3), once for the primary
        // teacher and once for each additional teacher number.
        string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        // Fixed lookup table names; unlike the helper-built names above, they are used as written
        // for every year and building.
        string teacher_roles = "static_teacherroles_WI";
        string classroom_position_table = "static_classroomposition_ne";
        // The classroom-position table is joined four times (cp1 to cp4), so this swap changes all
        // four teacher position descriptions at once.
        if (selectedState == 5)
        {
            classroom_position_table = "static_classroom_position_ralvobex_wi";
        }
        string bell_schedules_table = "BellSchedules";
        string rooms_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string course_sect_days_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string course_sect_periods_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsPeriods");
        string schedule_grades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string course_sect_terms_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string origination_table = "static_CourseOrigination_IA";
        string programs_table = "static_programs_cte_careerEducationProgram_ralvobex_wi";
        // Session school year. It bounds every StartYearAsOfFall/EndYearAsOfFall window in the
        // query and chooses the instruction-medium source at 2026. Convert.ToInt16 turns a missing
        // session value into 0.
        int prev_year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string instructional_delivery_mode_table_mn = "static_CourseSectionInstructionalDeliveryModes_MN";
        string instruction_methods_table_mn = "static_CourseSectionInstructionMethodCodes_MN";
        string instruction_medium_table_wi = "static_CourseSectionInstructionMediumCodes_WI";
        string language_codes_table = "static_languages_iso";
        string ralvobex_descriptors = SqlTableDefinitions.GetAYearTablename("ralvobex_descriptors");

        // Used for student counting.
        long course_number_value;
        // The course number is normalised before it goes into the SQL text: "00123" parses to 123
        // and becomes "123", while a blank or non-numeric value becomes "0". All the queries below
        // filter on this string.
        string course_number = long.TryParse(pCourseNumber, out course_number_value) ? course_number_value.ToString() : "0";
        // Building number used to restrict the student counts to members of this building.
        int bldg_number = System.Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // The maximum period number we are going to support.  Don't do a query to a building setting that does not exist.
        int periods_per_day = System.Convert.ToInt32(Common.LoadAdminSettings().Rows[0]["SchoolPeriods"].ToString());

        // How many days are there in the cycle? If missing... Get it from the number lines field which is always right.
        long days_in_the_cycle = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, DayLabels FROM " + days_cycle_table + ";").Rows.Count;
        // The cycle length is the row count of the days-cycle table. It is published in
        // hdn_number_of_days and also caps DayNumber in the section-days query.
        hdn_number_of_days.Value = Convert.ToString(days_in_the_cycle);

        // Read before the queries run; it decides which term codes the section-terms query keeps.
        string term_type = ddl_term_type.SelectedValue;

        // Year window for the du dual-credit lookup. It is appended after the inner language join,
        // so it becomes part of that join's ON clause. A section whose dual-credit row lies
        // outside the window (for example Start 2020 and End 2023 with a year of 2024) is left out
        // of the result. A section with no dual-credit match passes, because its du columns are
        // NULL.
        string historicAvailability = " AND (du.StartYearAsOfFall IS NULL OR du.StartYearAsOfFall <= " + prev_year.ToString() + 
        ") AND (du.EndYearAsOfFall IS NULL OR du.EndYearAsOfFall >= " + prev_year.ToString() + ")";

        string termDescriptionDynamicQuery;
        // From 2026 on, the instruction medium is read from MediumOfInstructionDescriptor and
        // described from the descriptors table; before that, it comes from InstructionMedium and
        // the WI medium table. Both branches alias their columns to InstructionMediumCode and
        // InstructionMediumDescription, so the grids bind the same names either way.
        if (prev_year >= 2026)
        {    
            termDescriptionDynamicQuery = 
                ", c.MediumOfInstructionDescriptor AS InstructionMediumCode, dscr.shortDescription AS InstructionMediumDescription ";
        }
        else
        {
            termDescriptionDynamicQuery = 
                ", c.InstructionMedium AS InstructionMediumCode, im.MediumDescription AS InstructionMediumDescription ";
        }
        // Must use the same year test as the select fragment above, because that fragment refers
        // to the dscr or im alias that only this join defines.
        string termDescriptionDynamicQueryOnConditionStatement;
        if (prev_year >= 2026)   
        {
             termDescriptionDynamicQueryOnConditionStatement =
                "LEFT JOIN " + ralvobex_descriptors + " dscr ON c.MediumOfInstructionDescriptor = dscr.codeValue " +
                " AND dscr.objectName = 'MediumOfInstructionDescriptors'";
        }
        else
        {
            termDescriptionDynamicQueryOnConditionStatement =
                "LEFT JOIN " + instruction_medium_table_wi + " im ON c.InstructionMedium = im.MediumCode ";
        }
        
        // Returns one row per section of the course, sorted by TermCode, PeriodDesc and SectionID.
        // Lookups are LEFT joins, so an unmatched code only leaves its description NULL; the year
        // windows on o, d, i and ccep sit in their ON clauses with the same effect. The language
        // join is inner. FteForSupplementalWeighting is stored in thousandths, so 750 reads back
        // as 0.750. PeriodDesc shows '-' for period 255 or NULL, and teacher and room names show
        // '-' when their number is 0.
        DataTable courses_table_data = DataAccess.RunSqlQuerywithDataTable(
              "SELECT "
            + "c.CourseNum " +
            ", c.SectionID " +
            ", c.Capacity " +
            ", c.TermCode " +
            ", c.BellScheduleID " +
            ", crs.CourseLevel " +
            ", bst.ScheduleName AS BellScheduleName " +
            ", c.DeliveryMethod AS DeliveryMethodCode" +
            ", d.CourseDescription AS DeliveryMethodDescription " +
            ", c.DeliveryModel AS DeliveryModelCode" +
            ", dm.CourseDescription AS DeliveryModelDescription " +
            ", c.InstructionMethod AS InstructionMethodCode" +
            ", i.MethodDescription AS InstructionMethodDescription " +
            ", c.InstructionalDeliveryMode" +
            ", idm.DeliveryModeDescription AS InstructionalDeliveryModeDescription " +
            ", c.InstructionLanguageISO" +
            ", lang_iso.LanguageNameISO AS InstructionLanguageISODescription " +
            termDescriptionDynamicQuery +
			", c.InstructionMinutesPerTerm " +
            ", c.InstructionLanguage " +
            ", c.IsMarkingIndicator" +
            ", c.IsFixedPeriod " +
            ", c.IsVirtual" +
            ", c.ClassroomType " +
            ", ' ' AS InstructionalApproachDescription " +
            ", ' ' AS InstructionApproachCode " +
            ", ' ' AS InstructionalApproachImplementationDescription " +
            ", ' ' AS InstructionApproachImplementationCode " +
            ", ' ' AS SiteBasedInitiativesDescription " +
            ", ' ' AS SiteBasedInitiativesCode " +
            ", ' ' AS SiteBasedInitiativesImplementationDescription " +
            ", ' ' AS SiteBasedInitiativesImplementationCode " +
            ", ct.ClassroomDescription as ClassroomTypeDescription " +
            ", c.DualEnrollCredit " +
            ", dc.CreditDescription as DualEnrollCreditDescription " +
            ", c.CareerEducationProgram " +
            ", ccep.ProgramName AS CareerEducationProgramDescription " +
            ", '  ' AS ProgramsDescription " +
            ", '  ' AS ProgramDescription " +
            ", c.BilingualEsl" +
            ", c.IsDistanceEducation " +
            ", c.IsVirtualOnlineEducation " +
            ", c.IsProjectBased " +
            ", c.PartTimeOpenEnrollmentDistrict " +
            ", c.InstitutionProviding " +
            ", c.Origination " +
            ", o.OriginationShortDescription " +
            ", c.ControllingDistrict" + 
            ", c.DualCredit " + 
            ", c.CountsForInstructionalUnits " + 
            ", du.CreditDescription AS DualCreditDescription " + 
            ", c.IsTeacherOfRecord_Primary " +
            ", c.AdditionalTeacher1 " +
            ", (CASE WHEN c.AdditionalTeacher1 = 0 THEN '-' ELSE at1.Teacher END) AS AdditionalTeacherName1 " +
            ", c.AdditionalTeacher2 " +
            ", (CASE WHEN c.AdditionalTeacher2 = 0 THEN '-' ELSE at2.Teacher END) AS AdditionalTeacherName2 " +
            ", c.AdditionalTeacher3 " +
            ", (CASE WHEN c.AdditionalTeacher3 = 0 THEN '-' ELSE at3.Teacher END) AS AdditionalTeacherName3 " +
            ", c.IsTeacherOfRecord_AddTeach1 " +
            ", c.IsTeacherOfRecord_AddTeach2 " +
            ", c.IsTeacherOfRecord_AddTeach3 " +
            ", c.Teacher2GradebookAccess " +
            ", (CASE WHEN c.Teacher2GradebookAccess = 2 THEN 'Full Access' WHEN c.Teacher2GradebookAccess = 1 THEN 'Attendance Only' ELSE 'No Access' END) AS Teacher2GradebookAccessName " +
            ", IFNULL(c.PrimaryTeacherRole,0) as Teacher1RoleAsNum " +
            ", tr1.RoleCode AS Teacher1Role " +
            ", IFNULL(c.AdditionalTeacherRole1,0) as Teacher2RoleAsNum " +
            ", tr2.RoleCode AS Teacher2Role " +
            ", IFNULL(c.AdditionalTeacherRole2,0) as Teacher3RoleAsNum " +
            ", tr3.RoleCode AS Teacher3Role " +
            ", IFNULL(c.AdditionalTeacherRole3,0) as Teacher4RoleAsNum " +
            ", tr4.RoleCode AS Teacher4Role " +
            ", c.PrimaryTeacherClassroomPosition " +
            ", cp1.PositionDescription AS Teacher1ClassroomPosition" +
            ", c.AdditionalTeacherClassroomPosition1 " +
            ", cp2.PositionDescription AS Teacher2ClassroomPosition" +
            ", c.AdditionalTeacherClassroomPosition2 " +
            ", cp3.PositionDescription AS Teacher3ClassroomPosition" +
            ", c.AdditionalTeacherClassroomPosition3 " +
            ", cp4.PositionDescription AS Teacher4ClassroomPosition" +
            ", CAST(c.FteForSupplementalWeighting/1000 AS DECIMAL(4,3)) AS FteForSupplementalWeighting " +
            ", IFNULL(CAST(x.TermCodeDesc AS CHAR), '-') AS TermCodeDesc " +
            ", c.Period " +
            ", IF(c.Period=255,'-',IFNULL(CAST(c.Period AS CHAR), '-')) AS PeriodDesc" +
            ", IFNULL(t.TeacherNumber, 0) AS TeacherNumber " +
            ", (CASE WHEN c.Teacher = 0 OR c.Teacher IS NULL THEN '-' ELSE t.Teacher END) AS Teacher " +
            ", r.RoomNumber" +
            ", (CASE WHEN c.Room = 0 THEN '-' ELSE r.Room END) AS Room " +

            // Add days.
            ", SPACE(2)  AS DayLabel1 " +
            ", 0 AS DayMet1 " +
            ", SPACE(2)  AS DayLabel2 " +
            ", 0 AS DayMet2 " +
            ", SPACE(2)  AS DayLabel3 " +
            ", 0 AS DayMet3 " +
            ", SPACE(2)  AS DayLabel4 " +
            ", 0 AS DayMet4 " +
            ", SPACE(2)  AS DayLabel5 " +
            ", 0 AS DayMet5 " +
            ", SPACE(2)  AS DayLabel6 " +
            ", 0 AS DayMet6 " +
            ", SPACE(2)  AS DayLabel7 " +
            ", 0 AS DayMet7 " +
            ", SPACE(2)  AS DayLabel8 " +
            ", 0 AS DayMet8 " +
            ", SPACE(2)  AS DayLabel9 " +
            ", 0 AS DayMet9 " +
            ", SPACE(2)  AS DayLabel10 " +
            ", 0 AS DayMet10" +
            ", SPACE(2)  AS DayLabel11 " +
            ", 0 AS DayMet11" +
            ", SPACE(2)  AS DayLabel12 " +
            ", 0 AS DayMet12 " +

            // Add periods.
            ", SPACE(2)  AS Period0 " +
            ", 0 AS Eligible0 " +
            ", SPACE(2)  AS Period1 " +
            ", 0 AS Eligible1 " +
            ", SPACE(2)  AS Period2 " +
            ", 0 AS Eligible2 " +
            ", SPACE(2)  AS Period3 " +
            ", 0 AS Eligible3 " +
            ", SPACE(2)  AS Period4 " +
            ", 0 AS Eligible4 " +
            ", SPACE(2)  AS Period5 " +
            ", 0 AS Eligible5 " +
            ", SPACE(2)  AS Period6 " +
            ", 0 AS Eligible6 " +
            ", SPACE(2)  AS Period7 " +
            ", 0 AS Eligible7 " +
            ", SPACE(2)  AS Period8 " +
            ", 0 AS Eligible8 " +
            ", SPACE(2)  AS Period9 " +
            ", 0 AS Eligible9 " +

            // Term types.
            ", SPACE(5) AS TermDescSem1 " +
            ", 0 AS EligibleSem1 " +
            ", SPACE(5) AS TermDescSem2 " +
            ", 0 AS EligibleSem2 " +
            ", SPACE(5) AS TermDescQtr1 " +
            ", 0 AS EligibleQtr1 " +
            ", SPACE(5) AS TermDescQtr2 " +
            ", 0 AS EligibleQtr2 " +
            ", SPACE(5) AS TermDescQtr3 " +
            ", 0 AS EligibleQtr3 " +
            ", SPACE(5) AS TermDescQtr4 " +
            ", 0 AS EligibleQtr4 " +
            ", SPACE(5) AS TermDescTri1 " +
            ", 0 AS EligibleTri1 " +
            ", SPACE(5) AS TermDescTri2 " +
            ", 0 AS EligibleTri2 " +
            ", SPACE(5) AS TermDescTri3 " +
            ", 0 AS EligibleTri3 " +
            ", SPACE(5) AS TermDescHex1 " +
            ", 0 AS EligibleHex1 " +
            ", SPACE(5) AS TermDescHex2 " +
            ", 0 AS EligibleHex2 " +
            ", SPACE(5) AS TermDescHex3 " +
            ", 0 AS EligibleHex3 " +
            ", SPACE(5) AS TermDescHex4 " +
            ", 0 AS EligibleHex4 " +
            ", SPACE(5) AS TermDescHex5 " +
            ", 0 AS EligibleHex5 " +
            ", SPACE(5) AS TermDescHex6 " +
            ", 0 AS EligibleHex6 " +
            ", SPACE(5) AS TermDescSummer " +
            ", 0 AS EligibleSummer " +

            // Enrollment holders.
            ", '00' AS SectionEnroll " +
            ", '00' AS CourseEnroll " +
            ", '00/00' As Enroll" +
            ", c.CTEdepartmentCode " +
            ", c.IsHomeroom " +
            "FROM " + course_sections_table + " c " +
            "LEFT JOIN " + courses_table + " crs ON crs.CourseNum = c.CourseNum " +
            "LEFT JOIN " + teachers_table + " t ON c.Teacher = t.TeacherNumber " +
            "LEFT JOIN " + teachers_table + " at1 ON c.AdditionalTeacher1 = at1.TeacherNumber " +
            "LEFT JOIN " + teachers_table + " at2 ON c.AdditionalTeacher2 = at2.TeacherNumber " +
            "LEFT JOIN " + teachers_table + " at3 ON c.AdditionalTeacher3 = at3.TeacherNumber " +
            "LEFT JOIN " + teacher_roles + " tr1 ON c.PrimaryTeacherRole = tr1.RowOrder " +
            "LEFT JOIN " + teacher_roles + " tr2 ON c.AdditionalTeacherRole1 = tr2.RowOrder " +
            "LEFT JOIN " + teacher_roles + " tr3 ON c.AdditionalTeacherRole2 = tr3.RowOrder " +
            "LEFT JOIN " + teacher_roles + " tr4 ON c.AdditionalTeacherRole3 = tr4.RowOrder " +
            "LEFT JOIN " + classroom_position_table + " cp1 ON c.PrimaryTeacherClassroomPosition = cp1.PositionCode " +
            "LEFT JOIN " + classroom_position_table + " cp2 ON c.AdditionalTeacherClassroomPosition1 = cp2.PositionCode " +
            "LEFT JOIN " + classroom_position_table + " cp3 ON c.AdditionalTeacherClassroomPosition2 = cp3.PositionCode " +
            "LEFT JOIN " + classroom_position_table + " cp4 ON c.AdditionalTeacherClassroomPosition3 = cp4.PositionCode " +
            "LEFT JOIN " + rooms_table + " r ON c.Room = r.RoomNumber " +
            "LEFT JOIN " + term_codes_table + " x ON c.TermCode = x.TermCode " +
            "LEFT JOIN " + origination_table + " o ON c.Origination = o.OriginationCode AND (o.StartYearAsOfFall IS NULL OR o.StartYearAsOfFall <= " + prev_year.ToString() + ") AND (o.EndYearAsOfFall IS NULL OR o.EndYearAsOfFall >= " + prev_year.ToString() + ") " +
            "LEFT JOIN " + bell_schedules_table + " bst on bst.ScheduleID = c.BellScheduleID " +
            "LEFT JOIN " + delivery_methods_table + " d ON c.DeliveryMethod = d.CourseCode AND (d.StartYearAsOfFall IS NULL OR d.StartYearAsOfFall <= " + prev_year.ToString() + ") AND (d.EndYearAsOfFall IS NULL OR d.EndYearAsOfFall >= " + prev_year.ToString() + ") " +
            "LEFT JOIN " + delivery_models_table + " dm ON c.DeliveryModel = dm.CourseCode " +
            "LEFT JOIN " + instruction_methods_table_mn + " i ON c.InstructionMethod = i.MethodCode AND (i.StartYearAsOfFall IS NULL OR i.StartYearAsOfFall <= " + prev_year.ToString() + ") AND (i.EndYearAsOfFall IS NULL OR i.EndYearAsOfFall >= " + prev_year.ToString() + ") " +
            "LEFT JOIN " + instructional_delivery_mode_table_mn + " idm ON c.InstructionalDeliveryMode = idm.DeliveryMode " +
            termDescriptionDynamicQueryOnConditionStatement +
            "LEFT JOIN " + classroom_type_table + " ct ON c.ClassroomType = ct.ClassroomCode " +
            "LEFT JOIN " + programs_table + " ccep ON ccep.ProgramID = c.CareerEducationProgram AND (ccep.StartYearAsOfFall IS NULL OR ccep.StartYearAsOfFall <= " + prev_year.ToString() + ") AND (ccep.EndYearAsOfFall IS NULL OR ccep.EndYearAsOfFall >= " + prev_year.ToString() + ") " +
            "LEFT JOIN " + dual_enrollment_credit_wi_table + " dc ON c.DualEnrollCredit = dc.CreditCode " +
            "LEFT JOIN " + dual_enrollment_credit_ne_table + " du ON c.DualCredit = du.CreditCode " +
            "JOIN " + language_codes_table + " lang_iso ON c.InstructionLanguageISO = lang_iso.LanguageCodeISO " + historicAvailability + " " +

            "WHERE c.CourseNum = " + course_number + " " +
            "ORDER BY c.TermCode, PeriodDesc, c.SectionID;".ToString()
        );

        // Once the course has any section, the term type is locked (greyed and disabled), because
        // the term slots shown for each section depend on it. lb_term_type is then enabled only
        // for users who may edit.
        if (courses_table_data.Rows.Count > 0)
        {
            ddl_term_type.BackColor = System.Drawing.Color.LightGray;
            ddl_term_type.Enabled = false;
            // edit_allowed only decides whether lb_term_type is enabled; the dropdown stays locked
            // either way.
            if (edit_allowed)
            {
                lb_term_type.Enabled = true;
            }
            else
            {
                lb_term_type.Enabled = false;
            }
        }
        else
        {
            // With no sections yet, the dropdown itself is editable only when editing is allowed.
            // lb_term_type is always disabled in this case.
            if (edit_allowed)
            {
                ddl_term_type.BackColor = System.Drawing.Color.Transparent;
                ddl_term_type.Enabled = true;
            }
            else
            {
                ddl_term_type.BackColor = System.Drawing.Color.LightGray;
                ddl_term_type.Enabled = false;
            }
            lb_term_type.Enabled = false;
        }
        // The term-type controls sit in the quick-links panel, which needs its own refresh to show
        // these changes.
        update_panel_QuickLinks.Update();

        // Held counts per section: rows in the schedule-grades table for this course, joined to
        // students who are members (IsMember = 1) of this building, grouped by the Sections
        // column. A section with no such students has no row here.
        DataTable grades_data_table = DataAccess.RunSqlQuerywithDataTable("SELECT Sections , COUNT(*) AS SecCount FROM " + schedule_grades_table + " sg JOIN " + students_table + " s ON sg.StuRefNum = s.StuRefNum WHERE sg.Courses = " + course_number + " AND s.DbBuildingNumber = " + bldg_number.ToString() + " AND s.IsMember = 1 GROUP BY Sections;".ToString());
        // Total held count for the course, with the same filters as the grouped query. This single
        // value is copied into CourseEnroll on every section row.
        string ss_count_held = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(s.StuRefNum) FROM " + schedule_grades_table + " sg JOIN " + students_table + " s ON sg.StuRefNum = s.StuRefNum WHERE sg.Courses = " + course_number + " AND s.DbBuildingNumber = " + bldg_number.ToString() + " AND s.IsMember = 1;".ToString()).Rows[0][0].ToString();
        // Day rows are joined to the cycle table to get their labels, and rows with DayNumber
        // beyond the cycle length are dropped. The ordering by DayNumber matters because the loop
        // below fills the day slots by position.
        DataTable section_days_data_table = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum , SectionID , DayNumber , DayLabels , IsDayMet , DayLabels FROM " + course_sect_days_table + " c JOIN " + days_cycle_table + " d ON c.DayNumber = d.LineNumber WHERE CourseNum = " + course_number + " AND DayNumber <= " + days_in_the_cycle.ToString() + " ORDER BY CourseNum, SectionID, DayNumber;");
        // Periods above the configured maximum are dropped. The ordering by Period decides which
        // period lands in which slot below.
        DataTable section_periods_data_table = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum , SectionID , Period , IsEligible FROM " + course_sect_periods_table + " WHERE CourseNum = " + course_number + " AND Period <= " + periods_per_day.ToString() + " ORDER BY CourseNum, SectionID, Period;");

        // Need to leave out terms that are out of context, 3-term system will not show semesters, etc.
        string terms_in_context;
        // Maps the selected term type to the term codes whose slots are shown. Section-term rows
        // for other codes are never loaded, so their slots keep the query's blank placeholder.
        switch (term_type) {
            case "1":
                terms_in_context = "(2,3)"; // Semesters.
                break;
            case "2":
                // Type "2" keeps the same codes as type "1".
                terms_in_context = "(2,3)"; // MN semester special case.
                break;
            case "4":
                terms_in_context = "(4,5,6,7)"; // Quarters.
                break;
            case "8":
                terms_in_context = "(8,9,10)"; // Trimesters.
                break;
            case "11":
                terms_in_context = "(11,12,13,14,15,16)"; // Hexameters.
                break;
            case "17":
                // Type "17" keeps the same codes as type "8".
                terms_in_context = "(8,9,10)";  // MN trimster special case.
                break;
            case "35":
                // Only code 35 is kept; the loop below writes it into the Summer slot columns.
                terms_in_context = "(35)"; // Fullyear (based on) case
                break;
            default:
                // Any other value, including an empty selection, falls back to the semester codes
                // 2 and 3.
                terms_in_context = "(2,3)"; // Semesters.
                break;
        }

        // Term codes with no match in the term-codes table are dropped by the inner join, as are
        // codes outside terms_in_context.
        DataTable section_terms_data = DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseNum , c.SectionID , c.TermCode , x.TermCodeDesc , c.IsEligible FROM " + course_sect_terms_table + " c JOIN " + term_codes_table + " x ON c.TermCode = x.TermCode WHERE c.CourseNum = " + course_number + " AND c.TermCode IN " + terms_in_context + " ORDER BY c.CourseNum, c.SectionID, c.TermCode;");

        // Fills the placeholder columns the query created for each section: enrollment ('00'),
        // days and periods (SPACE and 0) and term slots (SPACE and 0). Each row's values come from
        // the pre-loaded tables via DataTable.Select, which avoids running a query per section.
        for (int n = 0; n < courses_table_data.Rows.Count; n++)
        {
            string course_num = courses_table_data.Rows[n]["CourseNum"].ToString();
            string sec_num = courses_table_data.Rows[n]["SectionID"].ToString();
            // CourseEnroll is the course-wide held count, the same for every row.
            courses_table_data.Rows[n]["CourseEnroll"] = ss_count_held;

            string section_term_code = courses_table_data.Rows[n]["TermCode"].ToString();
            int actual_section_enrollment = 0;

            // A NULL TermCode reads as "" here, so the registered count stays 0 for that section.
            if (section_term_code != "")
            {
                // The registered count comes from ScheduleUtils for this course and this section's
                // term code, separately from the schedule-grades count.
                actual_section_enrollment = ScheduleUtils.GetRegisteredStudentCount(Convert.ToInt32(course_num), Convert.ToInt32(section_term_code));
            }

            int ss_count_held_temp = 0;
            // Picks this section's held count from the grouped query. When no group matches, the
            // count stays 0.
            DataRow[] ss_count_held_dr = grades_data_table.Select("Sections=" + sec_num);
            if (ss_count_held_dr.Length != 0)
            {
                ss_count_held_temp = Convert.ToInt32(ss_count_held_dr[0]["SecCount"].ToString());
            }
            // Enroll shows held/registered with at least two digits each. For example, 3 held and
            // 12 registered gives "03/12"; values of 100 or more print in full.
            courses_table_data.Rows[n]["Enroll"] = ss_count_held_temp.ToString("00") + "/" + actual_section_enrollment.ToString("00");
            courses_table_data.Rows[n]["SectionEnroll"] = ss_count_held_temp.ToString("00");

            // Load the rest of the data.
            string sql_where = "CourseNum = " + course_num + " AND SectionID = " + sec_num;

            // Days...
            DataRow[] drs_days = section_days_data_table.Select(sql_where);
            // Day rows fill DayLabel/DayMet slots in row order, not by DayNumber. For example, if
            // rows exist only for days 1 and 3, day 3 lands in slot 2.
            int row_count_days = drs_days.Length;
            int mets = 0;
            string day_label = "";
            for (int i = 0; i < row_count_days; i++)
            {
                day_label = drs_days[i]["DayLabels"].ToString();
                mets = Convert.ToInt32(drs_days[i]["IsDayMet"]);
                // Only the first 12 day rows have slots. Any later rows match no case and are
                // ignored.
                switch (i)
                {
                    case 0:
                        courses_table_data.Rows[n]["DayMet1"] = mets;
                        courses_table_data.Rows[n]["DayLabel1"] = day_label;
                        break;
                    case 1:
                        courses_table_data.Rows[n]["DayMet2"] = mets;
                        courses_table_data.Rows[n]["DayLabel2"] = day_label;
                        break;
                    case 2:
                        courses_table_data.Rows[n]["DayMet3"] = mets;
                        courses_table_data.Rows[n]["DayLabel3"] = day_label;
                        break;
                    case 3:
                        courses_table_data.Rows[n]["DayMet4"] = mets;
                        courses_table_data.Rows[n]["DayLabel4"] = day_label;
                        break;
                    case 4:
                        courses_table_data.Rows[n]["DayMet5"] = mets;
                        courses_table_data.Rows[n]["DayLabel5"] = day_label;
                        break;
                    case 5:
                        courses_table_data.Rows[n]["DayMet6"] = mets;
                        courses_table_data.Rows[n]["DayLabel6"] = day_label;
                        break;
                    case 6:
                        courses_table_data.Rows[n]["DayMet7"] = mets;
                        courses_table_data.Rows[n]["DayLabel7"] = day_label;
                        break;
                    case 7:
                        courses_table_data.Rows[n]["DayMet8"] = mets;
                        courses_table_data.Rows[n]["DayLabel8"] = day_label;
                        break;
                    case 8:
                        courses_table_data.Rows[n]["DayMet9"] = mets;
                        courses_table_data.Rows[n]["DayLabel9"] = day_label;
                        break;
                    case 9:
                        courses_table_data.Rows[n]["DayMet10"] = mets;
                        courses_table_data.Rows[n]["DayLabel10"] = day_label;
                        break;
                    case 10:
                        courses_table_data.Rows[n]["DayMet11"] = mets;
                        courses_table_data.Rows[n]["DayLabel11"] = day_label;
                        break;
                    case 11:
                        courses_table_data.Rows[n]["DayMet12"] = mets;
                        courses_table_data.Rows[n]["DayLabel12"] = day_label;
                        break;
                }
            }

            // Periods...
            DataRow[] drs_periods = section_periods_data_table.Select(sql_where);
            // Up to ten period rows fill Period0 to Period9 in row order. Each slot stores the
            // actual period number, so rows for periods 1, 2 and 4 give Period0=1, Period1=2 and
            // Period2=4. Rows past the tenth are ignored.
            int row_count_periods = drs_periods.Length;
            int eligible = 0;
            int period = 0;
            for (int i = 0; i < row_count_periods; i++)
            {
                period = Convert.ToInt32(drs_periods[i]["Period"]);
                eligible = Convert.ToInt32(drs_periods[i]["IsEligible"]);
                switch (i)
                {
                    case 0:
                        courses_table_data.Rows[n]["Period0"] = period;
                        courses_table_data.Rows[n]["Eligible0"] = eligible;
                        break;
                    case 1:
                        courses_table_data.Rows[n]["Period1"] = period;
                        courses_table_data.Rows[n]["Eligible1"] = eligible;
                        break;
                    case 2:
                        courses_table_data.Rows[n]["Period2"] = period;
                        courses_table_data.Rows[n]["Eligible2"] = eligible;
                        break;
                    case 3:
                        courses_table_data.Rows[n]["Period3"] = period;
                        courses_table_data.Rows[n]["Eligible3"] = eligible;
                        break;
                    case 4:
                        courses_table_data.Rows[n]["Period4"] = period;
                        courses_table_data.Rows[n]["Eligible4"] = eligible;
                        break;
                    case 5:
                        courses_table_data.Rows[n]["Period5"] = period;
                        courses_table_data.Rows[n]["Eligible5"] = eligible;
                        break;
                    case 6:
                        courses_table_data.Rows[n]["Period6"] = period;
                        courses_table_data.Rows[n]["Eligible6"] = eligible;
                        break;
                    case 7:
                        courses_table_data.Rows[n]["Period7"] = period;
                        courses_table_data.Rows[n]["Eligible7"] = eligible;
                        break;
                    case 8:
                        courses_table_data.Rows[n]["Period8"] = period;
                        courses_table_data.Rows[n]["Eligible8"] = eligible;
                        break;
                    case 9:
                        courses_table_data.Rows[n]["Period9"] = period;
                        courses_table_data.Rows[n]["Eligible9"] = eligible;
                        break;
                }
            }
            
            // Term codes...
            DataRow[] drs_terms = section_terms_data.Select(sql_where);
            // Unlike days and periods, term rows are placed by their code, not by position. Each
            // code owns fixed columns, so a missing code just leaves its slot blank.
            int row_count_terms = drs_terms.Length;
            int eligible_term = 0;
            string term = "0";
            string term_desc = "";
            for (int i = 0; i < row_count_terms; i++)
            {
                term = drs_terms[i]["TermCode"].ToString();
                term_desc = drs_terms[i]["TermCodeDesc"].ToString();
                eligible_term = Convert.ToInt32(drs_terms[i]["IsEligible"]);
                // Codes 2 and 3 fill the semester slots, 4 to 7 the quarters, 8 to 10 the
                // trimesters, 11 to 16 the Hex slots and 35 the Summer slot. Any other code is
                // skipped.
                switch (term)
                {
                    case "2":
                        courses_table_data.Rows[n]["TermDescSem1"] = term_desc;
                        courses_table_data.Rows[n]["EligibleSem1"] = eligible_term;
                        break;
                    case "3":
                        courses_table_data.Rows[n]["TermDescSem2"] = term_desc;
                        courses_table_data.Rows[n]["EligibleSem2"] = eligible_term;
                        break;
                    case "4":
                        courses_table_data.Rows[n]["TermDescQtr1"] = term_desc;
                        courses_table_data.Rows[n]["EligibleQtr1"] = eligible_term;
                        break;
                    case "5":
                        courses_table_data.Rows[n]["TermDescQtr2"] = term_desc;
                        courses_table_data.Rows[n]["EligibleQtr2"] = eligible_term;
                        break;
                    case "6":
                        courses_table_data.Rows[n]["TermDescQtr3"] = term_desc;
                        courses_table_data.Rows[n]["EligibleQtr3"] = eligible_term;
                        break;
                    case "7":
                        courses_table_data.Rows[n]["TermDescQtr4"] = term_desc;
                        courses_table_data.Rows[n]["EligibleQtr4"] = eligible_term;
                        break;
                    case "8":
                        courses_table_data.Rows[n]["TermDescTri1"] = term_desc;
                        courses_table_data.Rows[n]["EligibleTri1"] = eligible_term;
                        break;
                    case "9":
                        courses_table_data.Rows[n]["TermDescTri2"] = term_desc;
                        courses_table_data.Rows[n]["EligibleTri2"] = eligible_term;
                        break;
                    case "10":
                        courses_table_data.Rows[n]["TermDescTri3"] = term_desc;
                        courses_table_data.Rows[n]["EligibleTri3"] = eligible_term;
                        break;
                    case "11":
                        courses_table_data.Rows[n]["TermDescHex1"] = term_desc;
                        courses_table_data.Rows[n]["EligibleHex1"] = eligible_term;
                        break;
                    case "12":
                        courses_table_data.Rows[n]["TermDescHex2"] = term_desc;
                        courses_table_data.Rows[n]["EligibleHex2"] = eligible_term;
                        break;
                    case "13":
                        courses_table_data.Rows[n]["TermDescHex3"] = term_desc;
                        courses_table_data.Rows[n]["EligibleHex3"] = eligible_term;
                        break;
                    case "14":
                        courses_table_data.Rows[n]["TermDescHex4"] = term_desc;
                        courses_table_data.Rows[n]["EligibleHex4"] = eligible_term;
                        break;
                    case "15":
                        courses_table_data.Rows[n]["TermDescHex5"] = term_desc;
                        courses_table_data.Rows[n]["EligibleHex5"] = eligible_term;
                        break;
                    case "16":
                        courses_table_data.Rows[n]["TermDescHex6"] = term_desc;
                        courses_table_data.Rows[n]["EligibleHex6"] = eligible_term;
                        break;
                    case "35":
                        courses_table_data.Rows[n]["TermDescSummer"] = term_desc;
                        courses_table_data.Rows[n]["EligibleSummer"] = eligible_term;
                        break;
                }
            }
        }

        // The main grid is bound here, before the WI branch below adds program codes. Its rows
        // therefore see only the query's blank ProgramsDescription.
        gv_sections.DataSource = courses_table_data;
        gv_sections.DataBind();

        // Manage viewing of the Concurrency row.
        int row_concur = Convert.ToInt32(hdn_concurrency_grid_row_sections.Value);
        
        // Only one state-specific grid is bound for a given state code. For codes outside 1, 4, 5
        // and 6, no state-specific grid is bound.
        if (selectedState == 4)
        {
            gv_state_specific_sections_ia.DataSource = courses_table_data;
            gv_state_specific_sections_ia.DataBind();
        }
        else if (selectedState == 1)
        {
            gv_state_specific_sections_mn.DataSource = courses_table_data;
            gv_state_specific_sections_mn.DataBind();
        }
        else if (selectedState == 6)
        {
            gv_state_specific_sections_ne.DataSource = courses_table_data;
            gv_state_specific_sections_ne.DataBind();
        }
        else if (selectedState == 5)
        {
            // The same building number as bldg_number, read again as a short for the program-link
            // query.
            short bldg_number_selected = System.Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string prog_linked_table = "courseSectionPrograms";
            // Program links for this course, limited to the session year and the current building.
            DataTable program_linked_course_sect_table = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + prog_linked_table + " WHERE YearAsOfFall = " + prev_year.ToString() + " AND DbBuildingNumber = " + bldg_number_selected.ToString() + " AND CourseNum = " + course_number + ";");

            for (int n = 0; n < courses_table_data.Rows.Count; n++)
            {
                string sectionID = courses_table_data.Rows[n]["SectionID"].ToString();
                string progCodes = "";
                // get the program codes
                DataRow[] drs_progcodes = program_linked_course_sect_table.Select("SectionID=" + sectionID);
                // Sections with no program link keep the query's blank ProgramsDescription and
                // ProgramDescription.
                if (drs_progcodes.Length != 0)
                {
                    foreach (DataRow drpc in drs_progcodes)
                    {
                        // Builds a comma-separated list of codes with a trailing comma. The lines
                        // below strip it, so codes 3 and 7 give "3,7," and then "3,7".
                        progCodes = progCodes + drpc["ProgramCode"].ToString() + ",";
                    }
                    courses_table_data.Rows[n]["ProgramsDescription"] = progCodes.Substring(0, progCodes.Length - 1);
                    courses_table_data.Rows[n]["ProgramDescription"] = progCodes.Substring(0, progCodes.Length - 1);
                }
            }
            // Commits the added program codes as unchanged row values before the WI grids bind
            // them.
            courses_table_data.AcceptChanges();
            gv_state_specific_sections_wi.DataSource = courses_table_data;
            gv_state_specific_sections_wi.DataBind();
        }
        // Teachers grid by state code. Code 4, and every code other than 1, 5 and 6, uses
        // gv_teachers_other; code 5 binds two grids from the same table.
        if (selectedState == 1)
        {
            gv_teachers_mn.DataSource = courses_table_data;
            gv_teachers_mn.DataBind();
        }
        else if (selectedState == 5)
        {
            gv_teachers_wi.DataSource = courses_table_data;
            gv_teachers_wi.DataBind();
            gv_teachers_ralvobex_wi.DataSource = courses_table_data;
            gv_teachers_ralvobex_wi.DataBind();
        }
        else if (selectedState == 6)
        {
            gv_teachers_ne.DataSource = courses_table_data;
            gv_teachers_ne.DataBind();
        }
        else
        {
            gv_teachers_other.DataSource = courses_table_data;
            gv_teachers_other.DataBind();
        }

        // Manage viewing of the Concurrency row.
        if (row_concur >= 0)
        {
            // The concurrency index was read from hdn_concurrency_grid_row_sections before the
            // bindings, and it is applied only after gv_sections is bound. A value of 0 or more
            // must be a valid row index in the bound grid; a negative value means no row is
            // highlighted.
            gv_sections.Rows[row_concur].BackColor = System.Drawing.Color.Red;
        }

        // Calculate update panel...
        update_panel_course_sections.Update();

        // The constraints grid gets the same finished table, including any program codes added in
        // the WI branch.
        gv_constraints.DataSource = courses_table_data;
        gv_constraints.DataBind();

        // Manage viewing of the Concurrency row.
        int row_concur_constraint = Convert.ToInt32(hdn_concurrency_grid_row_constraints.Value);
        // Same rule as the sections grid: a negative index means no highlight, otherwise the row
        // at that index turns red.
        if (row_concur_constraint >= 0)
        {
            gv_constraints.Rows[row_concur_constraint].BackColor = System.Drawing.Color.Red;
        }

        // Calculate this update panel as well.
        update_panel_constraints.Update();
        // The state-specific and teachers panels are refreshed last, after all their grids are
        // bound.
        update_panel_state_specific_section.Update();
        update_panel_teachers.Update();
    }

    /// <summary>
    /// Fills ddl_block_length with the block lengths a user can choose, based on the periods per
    /// day reported by ScheduleUtils.
    /// </summary>
    protected void LoadBlockLength()
    {
        int periods_in_a_day = ScheduleUtils.GetPeriodsPerDay();
        DataTable dt_block = new DataTable();
        DataColumn dc_txt = new DataColumn();
        DataRow dr = null;
        dc_txt.DataType = System.Type.GetType("System.Int32");
        dc_txt.ColumnName = "BlockLength";
        dt_block.Columns.Add(dc_txt);

        // Only 1 to 9 periods per day are accepted. Zero, negative values or values of 10 and
        // above take the fallback branch.
        if (periods_in_a_day > 0 && periods_in_a_day < 10)
        {
            // Offers lengths 1 through periods+1. For example, 7 periods per day gives the choices
            // 1 to 8.
            for (int n = 1; n <= (periods_in_a_day + 1); n++)
            {
                dr = dt_block.NewRow();
                dr["BlockLength"] = n;
                dt_block.Rows.Add(dr);
            }
        }
        else
        {
            // Out of range: the value is reported through PromptProgrammer, and the dropdown still
            // gets a single choice of 1 so it is never empty.
            SqlGenericFunctions.PromptProgrammer("periodsInADay (" + periods_in_a_day.ToString() + ") is out of range.");
            dr = dt_block.NewRow();
            dr["BlockLength"] = 1;
            dt_block.Rows.Add(dr);
        }
        // Text and value both come from the BlockLength column, so the selected value is the block
        // length itself.
        ddl_block_length.DataTextField = "BlockLength";
        ddl_block_length.DataValueField = "BlockLength";
        ddl_block_length.DataSource = dt_block;
        ddl_block_length.DataBind();
    }
    #endregion
}
