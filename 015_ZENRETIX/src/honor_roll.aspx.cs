/*
 * Builds honor roll lists. A search loads the honor-roll students, their scheduled course grades
 * and the grade value table once, runs Grades.CalculateHonorRollGPA for each configured honor
 * roll, and binds each result to a numbered label and grid set. The export handlers run the same
 * pipeline but merge the results through MergeHonorTable into one table that
 * Common.ExportFile_To_Text receives through session. The calculate handler turns gradebook scores
 * into a Qtr2GradeMid or Qtr4GradeMid grade per student through GetAssignmentScoreInfoByDates,
 * CalculateToDate and the cutoff lookups, writing one UPDATE batch per teacher. Term choices
 * persist as preferences keyed to the session year plus one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TelmeLio;
using DorneNia;
using PrireTia;
using ElsaVo;
using GalmeNia;

public partial class honor_roll : System.Web.UI.Page
{
    # region "***REPORT MODIFICATION VARIABLES AND CONSTANTS***"

    # region "***GRADE CONSTANTS***"
    /// <summary>
    /// Score codes compared as exact strings against the Score text read from the gradebook scores
    /// table. GetAssignmentScoreInfoByDates maps each one to a short ScoreDisplay token, and
    /// CalculateToDate and IsAObveDexSpecialScore use them to decide whether a slot is skipped,
    /// counted as missing, or replaced by a zero or half-point score. Any Score text that is not
    /// exactly one of these strings falls through to the default branch and is later parsed as a
    /// number, so a differently formatted code would be handled as an ordinary score.
    /// </summary>
    private const string ExemptScore = "99999";
    /// <summary>
    /// LateExemptScore and MissingExemptScore count toward a category's MissingScores and are then
    /// left out of the average. The one exception is the drop-lowest step, where they are scored as
    /// zero (or half points) and can therefore be the score that gets dropped.
    /// </summary>
    private const string LateExemptScore = "99998";
    /// <summary>
    /// LateIncludedScore and MissingIncludedScore are the two codes CalculateToDate turns into a
    /// real value: the score becomes "0", or half the assignment's points when
    /// Lic_Specs.Is_MI_LI_Count_Half_Client returns true, and the assignment's possible points
    /// still count, so the student is marked down for it.
    /// </summary>
    private const string LateIncludedScore = "99997";
    private const string MissingExemptScore = "99996";
    private const string MissingIncludedScore = "99995";
    /// <summary>
    /// HandedIn_ExemptScore, PendingScore and IncompleteScore are skipped everywhere in
    /// CalculateToDate: they add neither points nor weight, are passed over when picking the lowest
    /// score to drop, and, unlike the late and missing codes, are never counted in MissingScores.
    /// </summary>
    private const string HandedIn_ExemptScore = "99994";
    private const string PendingScore = "99993";
    private const string IncompleteScore = "99992";
    /// <summary>
    /// These five codes are the set IsAObveDexSpecialScore recognises. CalculateToDate treats all
    /// of them like ExemptScore, so a slot holding one of them contributes nothing to points,
    /// weights or the drop-lowest choice, though GetAssignmentScoreInfoByDates still gives each its
    /// own display token.
    /// </summary>
    private const string ExemplaryScore = "99991";
    private const string MeetingScore = "99990";
    private const string ApproachingScore = "99989";
    private const string NotYetScore = "99988";
    private const string CollectedScore = "99987";
    # endregion

    # endregion

    #region "***PAGE LOADING CODE***"

    /// <summary>
    /// Runs on every request, first load and postback alike. Both export buttons are registered
    /// with the page's ScriptManager as postback controls, so they trigger a full postback instead
    /// of an asynchronous one, which is what lets Common.ExportFile_To_Text send a file back.
    /// ScriptManager.GetCurrent returns null when the page has no ScriptManager, so the page
    /// depends on one being present.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_export);
        scriptManager.RegisterPostBackControl(btn_export_all);

        // All control setup happens only on the first request; on postbacks the dropdown items,
        // radio selections and visibility flags come back from view state, and rebinding here
        // would reset the user's choices before the click handlers read them.
        if (!Page.IsPostBack)
        {
            // Shows the not-in-district panel when Lic_Specs.LoggedIntoDistrict is false and the
            // in-district panel otherwise.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // Check user privileges
            CurrentUserSettings.GetCurrentUserPriv(3);

            // Load all the term types
            ddl_term_types.DataSource = Courses.LoadTermTypes();
            // TermTypeID becomes each item's value, and those values are the strings tested by the
            // switch statements in the search, export and ResetPage code: "2", "4", "8", "11" and
            // "35". A term type outside that set shows no term list and leaves the GPA term code
            // at zero.
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();

            // remove the School Year and Master Schedule Year options
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            // Set the value based on what's in the "stored" Preferences
            ddl_term_types.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);

            // ResetPage reads ddl_term_types.SelectedItem, so it has to run after the stored term
            // type has been applied; otherwise the visible radio list could belong to a different
            // term type than the one shown in the dropdown.
            ResetPage();

            // Each term list is restored from a preference stored under the session school year
            // plus one, the same keys btn_search_Click writes back after a search. The defaults
            // are term codes that ObtainTermNameFromTermNumber names Sem 1, Qtr 1, Tri 1 and Hex
            // 1. The summer list has no stored preference and keeps its markup selection. A
            // populated ListControl throws when SelectedValue names a value it does not contain,
            // so each stored preference has to match an item in its list.
            rbl_Semesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");
            rbl_Quarters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");
            rbl_Trimesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");
            rbl_Weeks.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");

            // The export-all button is only switched on here, for buildings where
            // Lic_Specs.IsResponsibilityGPAClient is true; the same check later decides whether
            // the Responsibility GPA column survives in both export files.
            if (Lic_Specs.IsResponsibilityGPAClient())
            {
                btn_export_all.Visible = true;
            }

            // The calculate grades place holder is only shown for one client.
            int clientNum = Lic_Specs.GetClientNumAsLong();
            // Hidden first and then shown only when the client number matches, so the
            // calculate-grades controls stay off for every other client.
            ph_calculate_grades.Visible = false;
            if (clientNum == 7043)
            {
                ph_calculate_grades.Visible = true;
            }
        }
    }

    #endregion

    #region "***SEARCH CODE***"

    /// <summary>
    /// Search handler. It turns the selected term type and term into one GPA term code, loads three
    /// source tables once, and for each configured honor roll asks Grades.CalculateHonorRollGPA for
    /// that roll's students and binds them to the matching numbered label and grid set. Every pass
    /// gets the same tables; only honor_roll_index changes. Preferences are saved only after all
    /// queries and bindings have succeeded, so a failing query leaves the stored choices as they
    /// were.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Converting Checked to a string and back gives the same bool. It decides whether the
        // fourth grid column is shown; the export path reads cb_print.Checked directly inside
        // MergeHonorTable instead.
        bool print_include_gpa = Convert.ToBoolean(cb_print.Checked.ToString());

        pnl_data.Visible = true;
        string gpa_term_code_type = ddl_term_types.SelectedItem.Value;

        int theGPAterm = 0;
        DateTime curDate = System.DateTime.Now;
        String strSqlDateFormat = curDate.Date.ToString("yyyy-MM-dd");

        // The dropdown value picks which radio list supplies the term code. For example, type "4"
        // reads rbl_Quarters, and a selected value of "5" gives term code 5, which
        // ObtainTermNameFromTermNumber labels "Qtr 2". A term type not listed here leaves
        // theGPAterm at 0, which is still passed to CalculateHonorRollGPA and produces an empty
        // term label.
        switch (gpa_term_code_type)
        {
            case "4":
                theGPAterm = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                break;
            case "2":
                theGPAterm = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                break;
            case "8":
                theGPAterm = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                break;
            case "11":
                theGPAterm = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                break;
            case "35":
                theGPAterm = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                break;
        }

        // Pull data
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        // Students and ScheduleGrades come from tables named by year only, while courses, course
        // sections and grade values come from year-and-building tables; students are narrowed to
        // this building by the DbBuildingNumber filter instead. The grading schemes table has one
        // fixed name for all years and buildings.
        string gradeTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gradeValuesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string gradingSchemesTable = "static_gradingschemes";

        // Fill in all the variables requried by the Calculate GPA function
        int clientNumber = Lic_Specs.GetClientNumAsLong();
        // Building is the license building number as a string, the same value spliced into the
        // DbBuildingNumber filters below, and is passed on to CalculateHonorRollGPA.
        string Building = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // One row per student flagged IsInHonorRoll in this building. GPA and IsOnHonorRoll are
        // zero literals, so the table handed to CalculateHonorRollGPA already carries those
        // columns. Rows are grouped by grade, then sorted by last name with apostrophes removed,
        // so a name written with an apostrophe sorts as if it had none, then by first and middle
        // name.
        DataTable theStudents = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum " +
                                                                        ", StudentID " +
                                                                        ", LastName AS StudentLastName " +
                                                                        ", FirstName AS StudentFirstName " +
                                                                        ", CONCAT(LastName, ', ', FirstName) AS StudentName " +
                                                                        ", Grade " +
                                                                        ", 0.000 AS GPA " +
                                                                        ", 0 AS IsOnHonorRoll " +
                                                                    "FROM " + studentTable + " " +
                                                                    "WHERE IsInHonorRoll = 1 " +
                                                                        "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                                                    "ORDER BY Grade, REPLACE(LastName, '''', ''), FirstName, MiddleName;");

        // One row per student per scheduled course section, with every term grade column the GPA
        // routine may read plus course weight, honor-roll and grading-scheme flags. Sections
        // without a period, without a term code or with term code '0' are left out, and null
        // credit overrides come back as 0. The two export handlers use a similar query without the
        // period filters, so a search and an export can work from different course rows.
        DataTable theStudentCourses = DataAccess.RunSqlQuerywithDataTable("SELECT sg.StuRefNum " +
                                                                                ", c.CourseNum " +
                                                                                ", c.CourseName " +
                                                                                ", c.Weight " +
                                                                                ", c.CourseTermType " +
                                                                                ", c.GradingSchemeID " +
                                                                                ", c.IsTermExam " +
                                                                                ", c.GradingScale " +
                                                                                ", c.IsHonorRoll " +
                                                                                ", cs.TermCode " +
                                                                                ", gs.IsYearSem1Gr " +
                                                                                ", gs.IsTermGrade " +
                                                                                ", gs.IsSubTerm1Gr " +
                                                                                ", gs.IsSubTerm2Gr " +
                                                                                ", gs.IsSubTerm3Gr " +
                                                                                ", sg.ExamGrade " +
                                                                                ", sg.YearGrade " +
                                                                                ", sg.Qtr1Grade " +
                                                                                ", sg.Qtr2Grade " +
                                                                                ", sg.Qtr2GradeMid " +
                                                                                ", sg.Qtr3Grade " +
                                                                                ", sg.Qtr4Grade " +
                                                                                ", sg.Qtr4GradeMid " +
                                                                                ", sg.Sem1Grade " +
                                                                                ", sg.Sem2Grade " +
                                                                                ", sg.Tri1Grade " +
                                                                                ", sg.Tri2Grade " +
                                                                                ", sg.Tri3Grade " +
                                                                                ", sg.Hex1Grade " +
                                                                                ", sg.Hex2Grade " +
                                                                                ", sg.Hex3Grade " +
                                                                                ", sg.Hex4Grade " +
                                                                                ", sg.Hex5Grade " +
                                                                                ", sg.Hex6Grade " +
                                                                                ", sg.SummerGrade " +
                                                                                ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride " +
                                                                                ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " +
                                                                            "FROM " + studentTable + " s " +
                                                                                "JOIN " + gradeTable + " sg ON s.StuRefNum = sg.StuRefNum " +
                                                                                "JOIN " + courseTable + " c ON c.CourseNum = sg.Courses " +
                                                                                "JOIN " + gradingSchemesTable + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                                                                                "JOIN " + courseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                                                            "WHERE s.IsInHonorRoll = 1 " +
                                                                                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                                                                "AND cs.Period <> 255 " +  // 255 - fake period number
                                                                                "AND cs.Period IS NOT NULL " + 
                                                                                "AND cs.TermCode <> '0' " +
                                                                                "AND cs.TermCode IS NOT NULL " +
                                                                            "ORDER BY s.StuRefNum, c.CourseNum;");

        // The whole grade values table for this year and building, read once and passed unchanged
        // to every CalculateHonorRollGPA call in the loop below.
        DataTable theGradeValues = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue " +
                                                                        "FROM " + gradeValuesTable + ";");

        // The honor roll count comes from the building's license settings. Only indices 0 to 4
        // have a case in the switch below, so a count above five still fills at most five grids,
        // and a count of zero runs no pass at all.
        int num_of_honorRolls = Lic_Specs.CurrentBuildingSpecs().lic_NumOfHonorRolls;
        // The session school year is read as an int for the override check; the preference calls
        // read the same value as a short and add one.
        int currentYr = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // One client used five honor rolls up to the 2014 school year.
        if (clientNumber == 1161 && currentYr <= 2014)
        {
            num_of_honorRolls = 5;
        }

        // Titles for the five grid slots, each license honor name with " Honor Roll" appended. The
        // fifth slot is empty, so when a building is configured for five rolls outside the
        // override below, the fifth grid gets a blank title.
        string[] honorRollNames = { Lic_Specs.CurrentBuildingSpecs().lic_HonorName1 + " Honor Roll", 
                                    Lic_Specs.CurrentBuildingSpecs().lic_HonorName2 + " Honor Roll", 
                                    Lic_Specs.CurrentBuildingSpecs().lic_HonorName3 + " Honor Roll", 
                                    Lic_Specs.CurrentBuildingSpecs().lic_HonorName4 + " Honor Roll", 
                                    ""};

        // This override must use the same condition as the count override above; the two together
        // keep the loop count and the names array in step, five names for five passes.
        if (clientNumber == 1161 && currentYr <= 2014)
        {
            honorRollNames = new string[] { Lic_Specs.CurrentBuildingSpecs().lic_HonorName1 + " Honor Roll",
                                            Lic_Specs.CurrentBuildingSpecs().lic_HonorName2 + " Honor Roll",
                                            Lic_Specs.CurrentBuildingSpecs().lic_HonorName3 + " Honor Roll",
                                            "Exceeds Standard (E) Honor Roll",
                                            "Meets Standard (M) Honor Roll"};
        }

        // Loop through each Honor Roll criteria that has been defined
        for (int honor_roll_index = 0; honor_roll_index < num_of_honorRolls; honor_roll_index++)
        {
            // The cases differ only in which numbered label and grid set they fill. All five call
            // CalculateHonorRollGPA with the same three tables and false as the last argument,
            // while btn_export_all_Click passes true.
            switch (honor_roll_index)
            {
                case 0:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll0 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    // The term label is recomputed from theGPAterm on every pass, so all grids
                    // shown by one search carry the same term name, for example "Tri 2" for term
                    // code 9.
                    lbl_honor_roll_name_0.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_0.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    // Column 3 is set in both branches because a grid column's visibility is kept
                    // in view state across postbacks; setting it only when hiding would leave it
                    // hidden after a later search with the box ticked.
                    if (!print_include_gpa)
                    {
                        gv_honor_roll_0.Columns[3].Visible = false;
                    }
                    else
                    {
                        gv_honor_roll_0.Columns[3].Visible = true;
                    }

                    // Bind to data grid.
                    gv_honor_roll_0.DataSource = theStudentsFinalizedHonorRoll0;
                    gv_honor_roll_0.DataBind();
                    break;
                // Second honor roll into label and grid set 1; the steps match case 0.
                case 1:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll1 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    lbl_honor_roll_name_1.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_1.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    if (!print_include_gpa)
                    {
                        gv_honor_roll_1.Columns[3].Visible = false;
                    }
                    else
                    {
                        gv_honor_roll_1.Columns[3].Visible = true;
                    }

                    // Bind to data grid.
                    gv_honor_roll_1.DataSource = theStudentsFinalizedHonorRoll1;
                    gv_honor_roll_1.DataBind();
                    break;
                case 2:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll2 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    lbl_honor_roll_name_2.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_2.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    if (!print_include_gpa)
                    {
                        gv_honor_roll_2.Columns[3].Visible = false;
                    }
                    else
                    {
                        gv_honor_roll_2.Columns[3].Visible = true;
                    }

                    // Bind to data grid.
                    gv_honor_roll_2.DataSource = theStudentsFinalizedHonorRoll2;
                    gv_honor_roll_2.DataBind();
                    break;
                case 3:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll3 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    lbl_honor_roll_name_3.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_3.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    if (!print_include_gpa)
                    {
                        gv_honor_roll_3.Columns[3].Visible = false;
                    }
                    else
                    {
                        gv_honor_roll_3.Columns[3].Visible = true;
                    }

                    // Bind to data grid.
                    gv_honor_roll_3.DataSource = theStudentsFinalizedHonorRoll3;
                    gv_honor_roll_3.DataBind();
                    break;
                // Fifth slot, reached only when the count is at least five; outside the override
                // its title is the blank fifth entry of honorRollNames.
                case 4:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll4 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    lbl_honor_roll_name_4.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_4.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    if (!print_include_gpa)
                    {
                        gv_honor_roll_4.Columns[3].Visible = false;
                    }
                    else
                    {
                        gv_honor_roll_4.Columns[3].Visible = true;
                    }

                    // Bind to data grid.
                    gv_honor_roll_4.DataSource = theStudentsFinalizedHonorRoll4;
                    gv_honor_roll_4.DataBind();
                    break;
            }

            // Enabling print inside the loop means the button is turned on only after at least one
            // honor roll was bound; with a count of zero it keeps whatever state it already had.
            btn_print.Enabled = true;
        }
        // Asks update_panel_data to re-render once, after all grids and labels are set, so
        // everything filled by this search is sent back together.
        update_panel_data.Update();

        // Save Preferences
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
        // The keys match those Page_Load reads, each stored under the session year plus one. The
        // summer selection is not saved, so it always comes back as its markup default on the next
        // first load.
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);
    }

    #endregion

    #region "***PAGE EXPORTS***"

    /// <summary>
    /// Export handler. It repeats the search pipeline, but instead of binding grids it folds every
    /// honor roll's result into one flat table of student, contact, advisor and honor-roll columns
    /// and hands it to Common.ExportFile_To_Text through session. A student who qualifies for
    /// several rolls appears once per roll, with that roll's name in the Honor Roll column. The
    /// on-page labels are still filled, although the results panel is hidden.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        string gpa_term_code_type = ddl_term_types.SelectedItem.Value;

        int theGPAterm = 0;
        string termval = "";
        // These session values, with ExportFileDataTable added at the end, are what this handler
        // leaves for Common.ExportFile_To_Text; the header-row count is stored as the string "0",
        // and the delimiter makes a comma-separated file.
        Session["ExportFileName"] = "Honor_Roll.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);

        // Hides the on-page results; this request delivers its output as a file instead.
        pnl_data.Visible = false;

        // Each case records the term twice: as an int for the GPA routine and as the selected
        // string for the Static_Terms lookup. A term type outside these cases leaves termval
        // empty, and Convert.ToInt32 on an empty string throws FormatException when the term query
        // below is built, so nothing is exported.
        switch (gpa_term_code_type)
        {
            case "4":
                theGPAterm = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                termval = rbl_Quarters.SelectedValue;
                break;
            case "2":
                theGPAterm = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                termval = rbl_Semesters.SelectedValue;
                break; 
            case "8":
                theGPAterm = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                termval = rbl_Trimesters.SelectedValue;
                break;
            case "11":
                theGPAterm = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                termval = rbl_Weeks.SelectedValue;
                break;
            case "35":
                theGPAterm = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                termval = rbl_Summer.SelectedValue;
                break;
        }

        // Pull data
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        // SysInfo_Teachers supplies each student's advisor through the homeroom join below;
        // contacts, student-contact links and term descriptions use fixed table names shared
        // across years and buildings.
        string gradeTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string teacherTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string courseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gradeValuesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string gradingSchemesTable = "static_gradingschemes";

        string contactTable = "Contacts";
        string stuContactRefTable = "StuContactRef";
        string staticTermsTable = "Static_Terms";

        // Fill in all the variables requried by the Calculate GPA function
        int clientNumber = Lic_Specs.GetClientNumAsLong();
        string Building = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Fetches the term's description for the Term column. The code passes through
        // Convert.ToInt32 before being spliced in, so the text that reaches the query is an
        // integer's string form. If Static_Terms has no row for that code, Rows[0] throws and the
        // export stops before any file is produced.
        string termDesc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + staticTermsTable + " WHERE TermCode = " + Convert.ToInt32(termval).ToString()).Rows[0]["TermCodeDesc"].ToString();

        // Columns before the blank line are the export columns in export order; those after it are
        // lookup fields, most removed again from the cloned export table. Stu # is cast to text,
        // and Honor Roll starts as 31 spaces so it is a string column that can later hold a roll
        // name. The term description is embedded as a quoted literal after backslashes and single
        // quotes are doubled, so Qtr's becomes 'Qtr''s'. The primary contact is the linked contact
        // with RecordType 1, and GROUP BY keeps one row per student.
        DataTable theStudents = DataAccess.RunSqlQuerywithDataTable("SELECT  CAST(( s.StudentID) AS CHAR(100)) AS 'Stu #' " +
                                                                            ", CONCAT(s.LastName, ', ', s.FirstName) AS  'Full Name' " +
                                                                            ", s.FirstName AS 'First Name' " +
                                                                            ", s.LastName AS 'Last Name' " + 
                                                                            ", s.Grade " +
                                                                            ", 0.000 AS GPA " +
                                                                            ", 0.000 AS 'Responsibility GPA' " +
                                                                            ", SPACE(31) AS 'Honor Roll' " +
                                                                            ", '" + termDesc.Replace("\\", "\\\\").Replace("'", "''") + "' AS Term " +
                                                                            ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS 'Primary Contact' " +
                                                                            ", c.Address " +
                                                                            ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS 'City, State Zip' " +
                                        
                                                                            ", s.StuRefNum " +
                                                                            ", c.FamRefNum " +
                                                                            ", s.StudentID " +
                                                                            ", s.LastName AS StudentLastName " +
                                                                            ", s.FirstName AS StudentFirstName " +
                                                                            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                                            ", s.Gender " +
                                                                            ", 0 AS IsOnHonorRoll " +
                                                                            ", t.Teacher AS Advisor " +
                                                                        "FROM " + studentTable + " s " +
                                                                            "LEFT JOIN " + stuContactRefTable + " sc ON sc.StuRefNum = s.StuRefNum AND sc.RecordType = 1 " +
                                                                            "LEFT JOIN " + contactTable + " c ON c.FamRefNum = sc.FamRefNum " +
                                                                            "LEFT JOIN " + teacherTable + " t ON s.Homeroom = t.TeacherNumber " +
                                                                        "WHERE IsInHonorRoll = 1 " +
                                                                            "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                                                       "GROUP BY s.StudentID " +
                                                                        "ORDER BY Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");


        // Same course query as the search but without the period filters, so sections without a
        // period, or on the excluded period number, also feed the exported results.
        DataTable theStudentCourses = DataAccess.RunSqlQuerywithDataTable("SELECT sg.StuRefNum " +
                                                                                ", c.CourseNum " +
                                                                                ", c.CourseName " +
                                                                                ", c.Weight " +
                                                                                ", c.CourseTermType " +
                                                                                ", c.GradingSchemeID " +
                                                                                ", c.IsTermExam " +
                                                                                ", c.GradingScale " +
                                                                                ", c.IsHonorRoll " +
                                                                                ", cs.TermCode " +
                                                                                ", gs.IsYearSem1Gr " +
                                                                                ", gs.IsTermGrade " +
                                                                                ", gs.IsSubTerm1Gr " +
                                                                                ", gs.IsSubTerm2Gr " +
                                                                                ", gs.IsSubTerm3Gr " +
                                                                                ", sg.ExamGrade " +
                                                                                ", sg.YearGrade " +
                                                                                ", sg.Qtr1Grade " +
                                                                                ", sg.Qtr2Grade " +
                                                                                ", sg.Qtr2GradeMid " +
                                                                                ", sg.Qtr3Grade " +
                                                                                ", sg.Qtr4Grade " +
                                                                                ", sg.Qtr4GradeMid " +
                                                                                ", sg.Sem1Grade " +
                                                                                ", sg.Sem2Grade " +
                                                                                ", sg.Tri1Grade " +
                                                                                ", sg.Tri2Grade " +
                                                                                ", sg.Tri3Grade " +
                                                                                ", sg.Hex1Grade " +
                                                                                ", sg.Hex2Grade " +
                                                                                ", sg.Hex3Grade " +
                                                                                ", sg.Hex4Grade " +
                                                                                ", sg.Hex5Grade " +
                                                                                ", sg.Hex6Grade " +
                                                                                ", sg.SummerGrade " +
                                                                                ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride " +
                                                                                ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " +
                                                                            "FROM " + studentTable + " s " +
                                                                                "JOIN " + gradeTable + " sg ON s.StuRefNum = sg.StuRefNum " +
                                                                                "JOIN " + courseTable + " c ON c.CourseNum = sg.Courses " +
                                                                                "JOIN " + gradingSchemesTable + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                                                                                "JOIN " + courseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                                                            "WHERE s.IsInHonorRoll = 1 " +
                                                                                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                                                                "AND cs.TermCode <> '0' " +
                                                                                "AND cs.TermCode IS NOT NULL " +
                                                                            "ORDER BY s.StuRefNum, c.CourseNum;");

        DataTable theGradeValues = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue " +
                                                                        "FROM " + gradeValuesTable + ";");

        int num_of_honorRolls = Lic_Specs.CurrentBuildingSpecs().lic_NumOfHonorRolls;
        int currentYr = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // One client used five honor rolls up to the 2014 school year.
        if (clientNumber == 1161 && currentYr <= 2014)
        {
            num_of_honorRolls = 5;
        }

        string[] honorRollNames = { Lic_Specs.CurrentBuildingSpecs().lic_HonorName1 + " Honor Roll", 
                                        Lic_Specs.CurrentBuildingSpecs().lic_HonorName2 + " Honor Roll", 
                                        Lic_Specs.CurrentBuildingSpecs().lic_HonorName3 + " Honor Roll", 
                                        Lic_Specs.CurrentBuildingSpecs().lic_HonorName4 + " Honor Roll", 
                                        ""};

        if (clientNumber == 1161 && currentYr <= 2014)
        {
            honorRollNames = new string[] { Lic_Specs.CurrentBuildingSpecs().lic_HonorName1 + " Honor Roll",
                                            Lic_Specs.CurrentBuildingSpecs().lic_HonorName2 + " Honor Roll",
                                            Lic_Specs.CurrentBuildingSpecs().lic_HonorName3 + " Honor Roll",
                                            "Exceeds Standard (E) Honor Roll",
                                            "Meets Standard (M) Honor Roll"};
        }

        // Clone copies only the column layout, giving an empty table shaped like theStudents. The
        // six lookup columns are dropped from it, which is why MergeHonorTable has to find each
        // student in theStudents by StuRefNum rather than in this table. StudentName and
        // IsOnHonorRoll stay through the merge and are removed from the final copy.
        DataTable dt_final_export = theStudents.Clone();
        dt_final_export.Columns.Remove("Gender");
        dt_final_export.Columns.Remove("StudentFirstName");
        dt_final_export.Columns.Remove("StudentLastName");
        dt_final_export.Columns.Remove("StudentID");
        dt_final_export.Columns.Remove("FamRefNum");
        dt_final_export.Columns.Remove("StuRefNum");

        // Loop through each Honor Roll criteria that has been defined
        for (int honor_roll_index = 0; honor_roll_index < num_of_honorRolls; honor_roll_index++)
        {
            // Each pass names its roll from honorRollNames, and MergeHonorTable copies that label
            // text into the Honor Roll column; no grid is bound here. Rows accumulate in pass
            // order, so the file lists every student of the first roll before those of the second.
            switch (honor_roll_index)
            {
                case 0:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll0 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    lbl_honor_roll_name_0.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_0.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    // MergeHonorTable returns the same table it received with rows appended, so
                    // reassigning dt_final_export keeps one growing table across all passes.
                    dt_final_export = MergeHonorTable(lbl_honor_roll_name_0.Text, theStudentsFinalizedHonorRoll0, dt_final_export, theStudents);
                    break;
                case 1:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll1 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    lbl_honor_roll_name_1.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_1.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    dt_final_export = MergeHonorTable(lbl_honor_roll_name_1.Text, theStudentsFinalizedHonorRoll1, dt_final_export, theStudents);
                    break;
                case 2:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll2 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    lbl_honor_roll_name_2.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_2.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    dt_final_export = MergeHonorTable(lbl_honor_roll_name_2.Text, theStudentsFinalizedHonorRoll2, dt_final_export, theStudents);
                    break;
                case 3:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll3 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    lbl_honor_roll_name_3.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_3.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    dt_final_export = MergeHonorTable(lbl_honor_roll_name_3.Text, theStudentsFinalizedHonorRoll3, dt_final_export, theStudents);
                    break;
                case 4:
                    // Parse the database objects into the necessary format
                    DataTable theStudentsFinalizedHonorRoll4 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, false);

                    lbl_honor_roll_name_4.Text = honorRollNames[honor_roll_index];
                    lbl_term_name_4.Text = ObtainTermNameFromTermNumber(theGPAterm);

                    dt_final_export = MergeHonorTable(lbl_honor_roll_name_4.Text, theStudentsFinalizedHonorRoll4, dt_final_export, theStudents);
                    break;
            }
        }

        // DataView.ToTable with no arguments copies every row of dt_final_export in view order,
        // with no sort or filter set; the column removals below change only this copy.
        DataView view = new DataView(dt_final_export);
        DataTable distinctValues = view.ToTable();

        distinctValues.Columns.Remove("StudentName");
        distinctValues.Columns.Remove("IsOnHonorRoll");
        // The Responsibility GPA column survives only for buildings where
        // IsResponsibilityGPAClient is true, even though MergeHonorTable fills it whenever
        // cb_print is checked.
        if (!Lic_Specs.IsResponsibilityGPAClient())
        {
            distinctValues.Columns.Remove("Responsibility GPA");
        }
        // The finished table is stored in session immediately before the export call, so the file
        // is built from this request's data.
        Session["ExportFileDataTable"] = distinctValues;
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Appends one export row per row of dt_honor. Each honor row's StuRefNum is looked up in
    /// dt_student and the display columns are copied from the first match; honor rows whose student
    /// is not found are skipped. GPA and Responsibility GPA come from the honor row's GPA and
    /// RespGPA columns, and only when cb_print is checked, so dt_honor must carry both columns in
    /// that case. honor_table_name fills Honor Roll, and dt_export is returned with the rows added.
    /// </summary>
    protected DataTable MergeHonorTable(string honor_table_name, DataTable dt_honor, DataTable dt_export, DataTable dt_student)
    {
        long stuRefNum = 0;
        string dt_selectStr = "";
        for (int i = 0; i < dt_honor.Rows.Count; i++)
        {
            // Convert.ToInt64 throws InvalidCastException on a DBNull StuRefNum, so every honor
            // row must carry a student reference.
            stuRefNum = Convert.ToInt64(dt_honor.Rows[i]["StuRefNum"]);
            dt_selectStr = "StuRefNum = " + stuRefNum.ToString();
            // The filter string compares a numeric column with numeric text, so no quoting is
            // needed; an empty match array means the student is absent from dt_student and the
            // honor row adds nothing.
            DataRow[] foundRow = dt_student.Select(dt_selectStr);
            if (foundRow.Count() > 0)
            {
                // Columns cloned from a query result can disallow nulls, and Rows.Add rejects a
                // row holding a null in such a column. Allowing nulls here lets a row be added
                // with GPA and Responsibility GPA left empty when cb_print is unchecked. Setting
                // the flags again for later matches changes nothing after the first time.
                dt_export.Columns["GPA"].AllowDBNull = true;
                dt_export.Columns["Honor Roll"].AllowDBNull = true;
                dt_export.Columns["Responsibility GPA"].AllowDBNull = true;

                DataRow row = dt_export.NewRow();
                // Display values are copied from the student lookup row as strings; the term and
                // contact columns are therefore identical in every roll's row for the same
                // student.
                row["Stu #"] = foundRow[0]["Stu #"].ToString();
                row["Full Name"] = foundRow[0]["Full Name"].ToString();
                row["First Name"] = foundRow[0]["First Name"].ToString();
                row["Last Name"] = foundRow[0]["Last Name"].ToString();
                row["Grade"] = foundRow[0]["Grade"].ToString();
                row["Advisor"] = foundRow[0]["Advisor"].ToString();
                if (cb_print.Checked)
                {
                    // The GPA cells take the honor row's values as they are, keeping whatever
                    // numeric form CalculateHonorRollGPA produced.
                    row["GPA"] = dt_honor.Rows[i]["GPA"];
                    row["Responsibility GPA"] = dt_honor.Rows[i]["RespGPA"];
                }
                // Every row added in one call gets the same roll title, for example "Gold Honor
                // Roll" when the license name is Gold.
                row["Honor Roll"] = honor_table_name;
                row["Term"] = foundRow[0]["Term"].ToString();
                row["Primary Contact"] = foundRow[0]["Primary Contact"].ToString();
                row["Address"] = foundRow[0]["Address"].ToString();
                row["City, State Zip"] = foundRow[0]["City, State Zip"].ToString();

                // Rows are only ever appended, so calling this twice with the same honor table
                // would list its students twice.
                dt_export.Rows.Add(row);
            }
        }
        return dt_export;
    }

    /// <summary>
    /// Exports every honor-roll-flagged student in one pass: CalculateHonorRollGPA is called once
    /// with index 0 and true as its last argument, and each returned row gets the Honor Roll text
    /// "All Students". The file name differs and the course query lacks the Qtr2GradeMid and
    /// Qtr4GradeMid columns; otherwise the steps match btn_export_Click, including the
    /// FormatException when the term type has no case.
    /// </summary>
    protected void btn_export_all_Click(object sender, EventArgs e)
    {
        string gpa_term_code_type = ddl_term_types.SelectedItem.Value;

        int theGPAterm = 0;
        string termval = "";
        // Same session values as btn_export_Click, except for the file name, so the two exports do
        // not share a download name.
        Session["ExportFileName"] = "Honor_Roll_All_Students.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);

        pnl_data.Visible = false;

        switch (gpa_term_code_type)
        {
            case "4":
                theGPAterm = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                termval = rbl_Quarters.SelectedValue;
                break;
            case "2":
                theGPAterm = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                termval = rbl_Semesters.SelectedValue;
                break;
            case "8":
                theGPAterm = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                termval = rbl_Trimesters.SelectedValue;
                break;
            case "11":
                theGPAterm = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                termval = rbl_Weeks.SelectedValue;
                break;
            case "35":
                theGPAterm = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                termval = rbl_Summer.SelectedValue;
                break;
        }

        // Pull data
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string gradeTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string teacherTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string courseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gradeValuesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string gradingSchemesTable = "static_gradingschemes";

        string contactTable = "Contacts";
        string stuContactRefTable = "StuContactRef";
        string staticTermsTable = "Static_Terms";

        // Fill in all the variables requried by the Calculate GPA function
        int clientNumber = Lic_Specs.GetClientNumAsLong();
        string Building = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        string termDesc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + staticTermsTable + " WHERE TermCode = " + Convert.ToInt32(termval).ToString()).Rows[0]["TermCodeDesc"].ToString();

        // Identical to the student query in btn_export_Click, including the escaped term literal
        // and one row per student.
        DataTable theStudents = DataAccess.RunSqlQuerywithDataTable("SELECT  CAST(( s.StudentID) AS CHAR(100)) AS 'Stu #' " +
                                                                           ", CONCAT(s.LastName, ', ', s.FirstName) AS  'Full Name' " +
                                                                           ", s.FirstName AS 'First Name' " +
                                                                           ", s.LastName AS 'Last Name' " +
                                                                           ", s.Grade " +
                                                                           ", 0.000 AS GPA " +
                                                                           ", 0.000 AS 'Responsibility GPA' " +
                                                                           ", SPACE(31) AS 'Honor Roll' " +
                                                                           ", '" + termDesc.Replace("\\", "\\\\").Replace("'", "''") + "' AS Term " +
                                                                           ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS 'Primary Contact' " +
                                                                           ", c.Address " +
                                                                           ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS 'City, State Zip' " +

                                                                           ", s.StuRefNum " +
                                                                           ", c.FamRefNum " +
                                                                           ", s.StudentID " +
                                                                           ", s.LastName AS StudentLastName " +
                                                                           ", s.FirstName AS StudentFirstName " +
                                                                           ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                                           ", s.Gender " +
                                                                           ", 0 AS IsOnHonorRoll " +
                                                                           ", t.Teacher AS Advisor " +
                                                                       "FROM " + studentTable + " s " +
                                                                           "LEFT JOIN " + stuContactRefTable + " sc ON sc.StuRefNum = s.StuRefNum AND sc.RecordType = 1 " +
                                                                           "LEFT JOIN " + contactTable + " c ON c.FamRefNum = sc.FamRefNum " +
                                                                           "LEFT JOIN " + teacherTable + " t ON s.Homeroom = t.TeacherNumber " +
                                                                       "WHERE IsInHonorRoll = 1 " +
                                                                           "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                                                       "GROUP BY s.StudentID " +
                                                                           "ORDER BY Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");


        // Unlike the other two course queries, this one lists neither Qtr2GradeMid nor
        // Qtr4GradeMid, so those two columns are absent from the table passed to
        // CalculateHonorRollGPA in this export.
        DataTable theStudentCourses = DataAccess.RunSqlQuerywithDataTable("SELECT sg.StuRefNum " +
                                                                                ", c.CourseNum " +
                                                                                ", c.CourseName " +
                                                                                ", c.Weight " +
                                                                                ", c.CourseTermType " +
                                                                                ", c.GradingSchemeID " +
                                                                                ", c.IsTermExam " +
                                                                                ", c.GradingScale " +
                                                                                ", c.IsHonorRoll " +
                                                                                ", cs.TermCode " +
                                                                                ", gs.IsYearSem1Gr " +
                                                                                ", gs.IsTermGrade " +
                                                                                ", gs.IsSubTerm1Gr " +
                                                                                ", gs.IsSubTerm2Gr " +
                                                                                ", gs.IsSubTerm3Gr " +
                                                                                ", sg.ExamGrade " +
                                                                                ", sg.YearGrade " +
                                                                                ", sg.Qtr1Grade " +
                                                                                ", sg.Qtr2Grade " +
                                                                                ", sg.Qtr3Grade " +
                                                                                ", sg.Qtr4Grade " +
                                                                                ", sg.Sem1Grade " +
                                                                                ", sg.Sem2Grade " +
                                                                                ", sg.Tri1Grade " +
                                                                                ", sg.Tri2Grade " +
                                                                                ", sg.Tri3Grade " +
                                                                                ", sg.Hex1Grade " +
                                                                                ", sg.Hex2Grade " +
                                                                                ", sg.Hex3Grade " +
                                                                                ", sg.Hex4Grade " +
                                                                                ", sg.Hex5Grade " +
                                                                                ", sg.Hex6Grade " +
                                                                                ", sg.SummerGrade " +
                                                                                ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride " +
                                                                                ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " +
                                                                            "FROM " + studentTable + " s " +
                                                                                "JOIN " + gradeTable + " sg ON s.StuRefNum = sg.StuRefNum " +
                                                                                "JOIN " + courseTable + " c ON c.CourseNum = sg.Courses " +
                                                                                "JOIN " + gradingSchemesTable + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                                                                                "JOIN " + courseSectionTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                                                            "WHERE s.IsInHonorRoll = 1 " +
                                                                                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                                                                "AND cs.TermCode <> '0' " +
                                                                                "AND cs.TermCode IS NOT NULL " +
                                                                            "ORDER BY s.StuRefNum, c.CourseNum;");

        DataTable theGradeValues = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue " +
                                                                        "FROM " + gradeValuesTable + ";");

        DataTable dt_final_export = theStudents.Clone();
        dt_final_export.Columns.Remove("Gender");
        dt_final_export.Columns.Remove("StudentFirstName");
        dt_final_export.Columns.Remove("StudentLastName");
        dt_final_export.Columns.Remove("StudentID");
        dt_final_export.Columns.Remove("FamRefNum");
        dt_final_export.Columns.Remove("StuRefNum");

        // The loop body runs exactly once, with honor_roll_index 0; the true argument is the only
        // difference from the first pass of the other two handlers.
        for (int honor_roll_index = 0; honor_roll_index < 1; honor_roll_index++)
        {
            if (honor_roll_index == 0)
            {
                // Parse the database objects into the necessary format
                DataTable theStudentsFinalizedHonorRoll0 = Grades.CalculateHonorRollGPA(theGPAterm, theStudents, theStudentCourses, theGradeValues, honor_roll_index, clientNumber, Building, true);

                // The label text doubles as the Honor Roll value that MergeHonorTable writes into
                // every row.
                lbl_honor_roll_name_0.Text = "All Students";
                lbl_term_name_0.Text = ObtainTermNameFromTermNumber(theGPAterm);

                dt_final_export = MergeHonorTable(lbl_honor_roll_name_0.Text, theStudentsFinalizedHonorRoll0, dt_final_export, theStudents);
            }
        }
        DataView view = new DataView(dt_final_export);
        DataTable distinctValues = view.ToTable();

        // StudentName and IsOnHonorRoll are removed only from the copy, after the merge, because
        // they were part of the cloned layout.
        distinctValues.Columns.Remove("StudentName");
        distinctValues.Columns.Remove("IsOnHonorRoll");
        if(!Lic_Specs.IsResponsibilityGPAClient())
        {
            distinctValues.Columns.Remove("Responsibility GPA");
        }
        Session["ExportFileDataTable"] = distinctValues;
        Common.ExportFile_To_Text();
    }
    #endregion

    #region "***Update Panel Code***"

    /// <summary>
    /// Shows only the radio list that matches the selected term type, enables search and the print
    /// box, and sets the results panel height for that list. A term type with no case here changes
    /// nothing, so the previously shown list stays visible. It ends by refreshing
    /// update_panel_search so the change reaches the browser after the dropdown's postback.
    /// </summary>
    protected void ResetPage()
    {
        switch (ddl_term_types.SelectedItem.Value)
        {
            case "4":
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                cb_print.Visible = true;
                btn_search.Enabled = true;

                // An int assigned to Height becomes a pixel unit; the heights differ per term type
                // and only size the results panel.
                pnl_data.Height = 450;

                break;
            case "2":
                rbl_Quarters.Visible = false; ;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                cb_print.Visible = true;
                btn_search.Enabled = true;

                pnl_data.Height = 490;

                break;
            case "8":
                rbl_Quarters.Visible = false; ;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                cb_print.Visible = true;
                btn_search.Enabled = true;
                pnl_data.Height = 470;
                break;
            case "11":
                rbl_Quarters.Visible = false; ;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                cb_print.Visible = true;
                btn_search.Enabled = true;
                pnl_data.Height = 410;
                break;
            case "35":
                rbl_Quarters.Visible = false; ;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                cb_print.Visible = true;
                btn_search.Enabled = true;
                pnl_data.Height = 490;
                break;
        }
        // Update the update panel
        update_panel_search.Update();
    }

    /// <summary>
    /// Only swaps which term list is visible; the search does not rerun, so grids from an earlier
    /// search stay on the page until the next search.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ResetPage();
    }

    #endregion

    #region "Additional Tools Tab"

    /// <summary>
    /// needed to convert the stored GPA term code into the actual name of the term.
    /// </summary>
    /// <param name="theGPAterm"></param>
    /// <returns></returns>
    protected string ObtainTermNameFromTermNumber(int theGPAterm)
    {
        // Codes with no case, such as 0, 1 or 17, return an empty string. For example, 7 gives
        // "Qtr 4", 13 gives "Hex 3" and 35 gives "Summer".
        string theGPAname = "";
        switch (theGPAterm)
        {
            case 2:
                theGPAname = "Sem 1";
                break;
            case 3:
                theGPAname = "Sem 2";
                break;
            case 4:
                theGPAname = "Qtr 1";
                break;
            case 5:
                theGPAname = "Qtr 2";
                break;
            case 6:
                theGPAname = "Qtr 3";
                break;
            case 7:
                theGPAname = "Qtr 4";
                break;
            case 8:
                theGPAname = "Tri 1";
                break;
            case 9:
                theGPAname = "Tri 2";
                break;
            case 10:
                theGPAname = "Tri 3";
                break;
            case 11:
                theGPAname = "Hex 1";
                break;
            case 12:
                theGPAname = "Hex 2";
                break;
            case 13:
                theGPAname = "Hex 3";
                break;
            case 14:
                theGPAname = "Hex 4";
                break;
            case 15:
                theGPAname = "Hex 5";
                break;
            case 16:
                theGPAname = "Hex 6";
                break;
            case 35:
                theGPAname = "Summer";
                break;
        }
        return theGPAname;
    }

    #endregion

    #region "Calculation Code"

    /// <summary>
    /// Recomputes a mid-term grade for every gradebook course section and writes it into
    /// ScheduleGrades. It reads the term code from rbl_grade_calc and that term's date range, then
    /// walks teachers one at a time: for each of a teacher's sections it loads scores and cutoffs,
    /// runs CalculateToDate for each enrolled student separately, and appends one UPDATE per
    /// student. Only the Qtr2Mid and Qtr4Mid codes produce updates; any other code runs the loops
    /// and writes nothing.
    /// </summary>
    protected void btn_calculate_grades_Click(object sender, EventArgs e)
    {
        // rbl_grade_calc must have a selection, since Convert.ToInt32 of an empty SelectedValue
        // throws. The number is compared with the TermGrades.GradeTerm values below and spliced
        // into every query as the grade term code.
        int cur_term_code = Convert.ToInt32(rbl_grade_calc.SelectedValue);
        string tableName_Gradebook_Grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string tableName_Gradebook_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string tableName_Gradebook_GradeCals = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation"); 
        string tableName_SysInfo_TermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string tableName_Gradebook_TeacherPreferences = SqlTableDefinitions.GetAYearTablename("Gradebook_TeacherPreferences");
        string tableName_SysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tableName_SysInfo_Teachers_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string tableName_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        // The user name goes through Common_thread_safe.StringCleaner before being placed inside
        // quotes in each UPDATE. The cast expects the session to hold a CurrentUserSettings
        // object; a missing one makes UserName throw a NullReferenceException.
        string thisUser = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        int bldgnum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Reads the chosen term's start and end dates; if the term code has no row, Rows[0] throws
        // before anything is written.
        DataTable dt_term_dates_data = DataAccess.RunSqlQuerywithDataTable("SELECT StartDate " +
                                                                            ", EndDate " +
                                                                           "FROM " + tableName_SysInfo_TermDates + " " +
                                                                           "WHERE TermCode = " + cur_term_code.ToString() + ";");

        // The dates are kept as text: GetAssignmentScoreInfoByDates reformats them for MySQL, and
        // CalculateToDate places them inside # # date literals in its row filters.
        string date_from = dt_term_dates_data.Rows[0]["StartDate"].ToString();
        string date_to = dt_term_dates_data.Rows[0]["EndDate"].ToString();

        // Every teacher, course and section in this year and building's gradebook courses table;
        // both the distinct teacher list and each teacher's section list are drawn from this one
        // table.
        DataTable courseSectionData = DataAccess.RunSqlQuerywithDataTable("SELECT TeacherNumber " +
                                                                              ", CourseNumber " +
                                                                              ", SectionID " +
                                                                           "FROM " + tableName_Gradebook_Courses + ";");

        // One row per distinct TeacherNumber, so each teacher's UPDATE batch is built and sent
        // exactly once.
        DataTable dt_teacher_list = Common_thread_safe.SelectDistinct(courseSectionData, "TeacherNumber");
        // All gradebook enrolments, one row per student per course section, read once and filtered
        // in memory for each section inside the loop.
        DataTable dt_grades = DataAccess.RunSqlQuerywithDataTable("SELECT GradesID " +
                                                                        ", StuRefNum " +
                                                                        ", CourseNumber " +
                                                                        ", SectionID " +
                                                                   "FROM " + tableName_Gradebook_Grades + ";");

        // Gradebook preferences for teachers assigned to this building; only the rounding flag is
        // used below. A teacher without a row here keeps the default false, so FindTheGrade
        // truncates instead of rounding for that teacher.
        DataTable dt_teacher_prefs = DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber " +
                                                                            ", p.IsRoundToCutoffs AS IsRoundToDetermineGrades " +
                                                                            ", p.IsCalcUsesLetterGrades " +
                                                                         "FROM " + tableName_SysInfo_Teachers + " t " +
                                                                            "JOIN " + tableName_SysInfo_Teachers_Buildings + " tb ON t.TeacherNumber = tb.TeacherNumber " + 
                                                                            "JOIN " + tableName_Gradebook_TeacherPreferences + " p ON t.TeacherNumber = p.TeacherNumber " + 
                                                                          "WHERE tb.BuildingNumber = " + bldgnum.ToString() + ";");

        // theSQL is reset per teacher, so statements are batched per teacher and sent in a single
        // RunNonQueryTransaction call after all of that teacher's sections are processed. When a
        // later teacher's call fails, the earlier teachers' batches have already been sent.
        for (int i = 0; i < dt_teacher_list.Rows.Count; i++)
        {
            string theSQL = "";
            int teacher_number = Convert.ToInt32(dt_teacher_list.Rows[i]["TeacherNumber"]);

            bool is_round_to_determine_grades_pref = false;
            DataRow[] foundRow = dt_teacher_prefs.Select("TeacherNumber = " + teacher_number.ToString());
            if (foundRow.Length > 0)
            {
                is_round_to_determine_grades_pref = Convert.ToBoolean(foundRow[0]["IsRoundToDetermineGrades"]);
            }

            // Get the Umbrella course list for the teacher.
            DataRow[] course_list = courseSectionData.Select("TeacherNumber = " + teacher_number.ToString());
            // Every section of this teacher from the gradebook courses table, each evaluated with
            // its own scores, cutoffs and calculation settings.
            for (int j = 0; j < course_list.Length; j++)
            {
                int course_number = Convert.ToInt32(course_list[j]["CourseNumber"]);
                int course_section_id = Convert.ToInt32(course_list[j]["SectionID"]);

                DataTable dt_grade_cutoffs = new DataTable();
                DataTable dt_scores = new DataTable();
                // Scores and cutoffs are loaded only for the two mid-term codes; for any other
                // code both tables stay empty and the per-student switch below appends no SQL.
                switch (cur_term_code)
                {
                    case (int)TermGrades.GradeTerm.Qtr2Mid:

                        // Scores for this section limited to assignments and single-assignment
                        // categories dated within the term, one row per enrolled student per slot,
                        // with score codes already given display tokens.
                        dt_scores = GetAssignmentScoreInfoByDates(teacher_number, course_number, course_section_id, cur_term_code,
                                                                     date_from, date_to);

                        dt_grade_cutoffs = LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, cur_term_code);
                        break;

                    case (int)TermGrades.GradeTerm.Qtr4Mid:

                        dt_scores = GetAssignmentScoreInfoByDates(teacher_number, course_number, course_section_id, cur_term_code,
                                                                     date_from, date_to);

                        dt_grade_cutoffs = LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, cur_term_code);
                        break;
                }

                // The section's calculation settings for this term. Without a row the defaults are
                // the Weighted enum value, a non-scale grade and a scale maximum of 0.
                // CalculateToDate treats the value 1 as weighted and any other value as
                // unweighted.
                string sql1 = "SELECT GradeCalculationType " +
                                ", IsGradeScaleBased " +
                                ", GradeScaleMax " +
                            "FROM " + tableName_Gradebook_GradeCals + " " +
                            "WHERE CourseNumber = " + course_number.ToString() + " " +
                                "AND SectionID = " + course_section_id.ToString() + " " +
                                "AND TeacherNumber = " + teacher_number.ToString() + " " +
                                "AND GradeTermCode = " + cur_term_code.ToString() + ";";
                DataTable dt_grade_calcs = DataAccess.RunSqlQuerywithDataTable(sql1);

                int grade_calculation_type = (int)TermGrades.GradeCalculationType.Weighted;
                bool IsGradeScaleBased = false;
                double grade_scale_max = 0;
                if (dt_grade_calcs.Rows.Count > 0)
                {
                    grade_calculation_type = Convert.ToInt32((dt_grade_calcs.Rows[0]["GradeCalculationType"]));
                    IsGradeScaleBased = Convert.ToBoolean(dt_grade_calcs.Rows[0]["IsGradeScaleBased"]);
                    grade_scale_max = Convert.ToDouble(dt_grade_calcs.Rows[0]["GradeScaleMax"]);
                }

                DataTable dt_categoriesPartials = new DataTable();
                DataTable dt_main = new DataTable();

                // dt_main is the single-row working table CalculateToDate fills: Percentage and
                // Grade are overwritten in place for the one student it holds.
                DataColumn theColumn = new DataColumn();
                theColumn = new DataColumn();
                theColumn.DataType = System.Type.GetType("System.Int64");
                theColumn.ColumnName = "StuRefNum";
                dt_main.Columns.Add(theColumn);
                theColumn = new DataColumn();
                theColumn.DataType = System.Type.GetType("System.Double");
                theColumn.ColumnName = "Percentage";
                dt_main.Columns.Add(theColumn);
                theColumn = new DataColumn();
                theColumn.DataType = System.Type.GetType("System.String");
                theColumn.ColumnName = "Grade";
                dt_main.Columns.Add(theColumn);

                // Get List of Students in this.Course - using this as settings profile are per student per course
                DataRow[] stu_list = dt_grades.Select("CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString());

                // Enrolments are matched by course and section only, not by teacher. dt_main is
                // cleared and refilled with a single zero row for each student, so CalculateToDate
                // computes one student at a time and Rows[0] after the call is that student.
                foreach (DataRow stu in stu_list)
                {
                    dt_main.Clear();
                    long stu_refnum = Convert.ToInt64(stu["StuRefNum"]);
                    DataRow row = dt_main.NewRow();
                    row["StuRefNum"] = stu_refnum;
                    row["Grade"] = 0;
                    row["Percentage"] = 0;
                    dt_main.Rows.Add(row);
                    switch (cur_term_code)
                    {
                        case (int)TermGrades.GradeTerm.Qtr2Mid:

                            // dt_scores and dt_grade_cutoffs are shared by every student of the
                            // section. CalculateToDate flags DroppedAssignment on dt_scores rows,
                            // but the rows it selects belong to this student alone, so later
                            // students start with their own rows unflagged. The per-category
                            // breakdown returned through the out parameter is not used here.
                            DataTable dt_temp = CalculateToDate(dt_main, course_number, dt_scores, dt_grade_cutoffs, grade_calculation_type,
                                IsGradeScaleBased, grade_scale_max, date_from, date_to,
                                is_round_to_determine_grades_pref, out dt_categoriesPartials);

                            double perc = Convert.ToDouble(dt_temp.Rows[0]["Percentage"]);
                            int ourGrade = 0;
                            // A Grade of 0 from CalculateToDate, which happens when the section
                            // has no cutoffs or nothing was counted, leaves ourGrade at 0, and
                            // that 0 is what the UPDATE stores in Qtr2GradeMid. Otherwise the
                            // grade number is looked up again from the stored Percentage, with the
                            // scale or the percent routine chosen by the section's
                            // IsGradeScaleBased setting, and the UPDATE for this student, course
                            // and section is appended to the teacher's batch.
                            if (Convert.ToInt32(dt_temp.Rows[0]["Grade"]) > 0)
                            {
                                // Set the Grade (and the letter) - since we are going with a letter system all the way, need to convert % back into letter and store
                                if (IsGradeScaleBased)
                                {
                                    ourGrade = FindTheGradeUsingScale(perc, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                                }
                                else
                                {
                                    ourGrade = FindTheGrade(perc, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                                }
                            }

                            //at this point we should have a % completion for the course (the Percentage variable) and the ourGrade variable should have the numeric grade level they would fall to to store into the DB table
                            theSQL += "UPDATE " + tableName_ScheduleGrades + " SET Qtr2GradeMid = " + ourGrade.ToString() + " " +
                    ", UpdateUserName = '" + thisUser + "' " +
                    ", UpdateDate = NOW() " +
                    "WHERE StuRefNum = " + stu_refnum.ToString() + " " +
                    "AND Courses = " + course_number.ToString() + " " +
                    "AND Sections = " + course_section_id.ToString() + ";";

                            break;

                        // Same steps as the Qtr2Mid case, writing the result to Qtr4GradeMid.
                        case (int)TermGrades.GradeTerm.Qtr4Mid:

                            DataTable dt_temp1 = CalculateToDate(dt_main, course_number, dt_scores, dt_grade_cutoffs, grade_calculation_type,
                                IsGradeScaleBased, grade_scale_max, date_from, date_to,
                                is_round_to_determine_grades_pref, out dt_categoriesPartials);
                            double perc1 = Convert.ToDouble(dt_temp1.Rows[0]["Percentage"]);
                            int ourGrade1 = 0;
                            if (Convert.ToInt32(dt_temp1.Rows[0]["Grade"]) > 0)
                            {
                                if (IsGradeScaleBased)
                                {
                                    ourGrade1 = FindTheGradeUsingScale(perc1, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                                }
                                else
                                {
                                    ourGrade1 = FindTheGrade(perc1, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                                }
                            }

                            //at this point we should have a % completion for the course (the Percentage variable) and the ourGrade variable should have the numeric grade level they would fall to to store into the DB table
                            theSQL += "UPDATE " + tableName_ScheduleGrades + " SET Qtr4GradeMid = " + ourGrade1.ToString() + " " +
                         ", UpdateUserName = '" + thisUser + "' " +
                          ", UpdateDate = NOW() " +
                          "WHERE StuRefNum = " + stu_refnum.ToString() + " " +
                          "AND Courses = " + course_number.ToString() + " " +
                          "AND Sections = " + course_section_id.ToString() + ";";
                            break;

                        default:
                            // default case of no valid grade term code being sent.
                            break;
                    }
                }
            }
            // Teachers whose sections produced no updates send nothing to the database.
            if (theSQL != "")
            {
                DataAccess.RunNonQueryTransaction(theSQL);
            }
        }
    }

    /// <summary>
    /// Returns the section's cutoffs for one term, one GradeNumber per CutoffNumber. An empty
    /// result makes CalculateToDate set Grade to 0, and both lookup routines return 0 when given no
    /// rows.
    /// </summary>
    protected DataTable LoadCourseGradeCutoffs(int teacher_number, int course_number, int course_section_id, int grade_term_code)
    {
        // Ordered By CutoffNumber DESC so that do not break loop early when going through the grade cutoffs
        string tableName_Gradebook_GradeCutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
        // Filtered by teacher as well as course, section and term, so two teachers sharing a
        // section keep separate cutoff sets.
        string sql = "SELECT GradeNumber " +
                        ", CutoffNumber " +
                    "FROM " + tableName_Gradebook_GradeCutoffs + " " +
                    "WHERE TeacherNumber = " + teacher_number.ToString() + " " +
                        "AND CourseNumber = " + course_number.ToString() + " " +
                        "AND SectionID = " + course_section_id.ToString() + " " +
                        "AND GradeTermCode = " + grade_term_code.ToString() + " " +
                    "ORDER BY CutoffNumber DESC;";
        return DataAccess.RunSqlQuerywithDataTable(sql);
    }

    /// <summary>
    /// Builds the per-student score sheet for one teacher, course section and term within a date
    /// range. The first query fetches the stored scores; the second lists every slot, meaning each
    /// assignment of a regular category plus each single-assignment category as AssignmentID 0, for
    /// every student enrolled in the section. Each slot is paired in memory with its score by
    /// student, category and assignment, so a slot without a score still appears, with an empty
    /// Score and ScoresID 0.
    /// </summary>
    protected DataTable GetAssignmentScoreInfoByDates(int teacher_number, int course_number, int course_section_id, int grade_term_code, string date_from, string date_to)
    {
        string tableName_Gradebook_Grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string tableName_Gradebook_Scores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string tableName_Gradebook_Categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string tableName_Gradebook_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

        // Both dates are reformatted because they are compared as quoted literals against
        // AssignmentDate and CategoryDate in both queries; the range includes both end dates.
        date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
        date_to = Common_thread_safe.ReformatDateForMySQL(date_to);


        // The first part takes scores on dated assignments of regular categories, joining through
        // the assignment; the second takes scores stored directly on a single-assignment category,
        // where AssignmentID is 0 and the category's own date is checked. UNION removes exact
        // duplicate rows, and ScoresID keeps distinct scores apart.
        string strSQL1 = "SELECT s.ScoresID " +
                            ", s.StuRefNum " +
                            ", s.CategoryID " +
                            ", s.AssignmentID " +
                            ", s.Score " +
                            ", s.ScoreNote " +
                        "FROM " + tableName_Gradebook_Scores + " s " +
                            "JOIN " + tableName_Gradebook_Assignments + " ass ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID " +
                            "JOIN " + tableName_Gradebook_Categories + " cat ON cat.CategoryID = ass.CategoryID " +
                        "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
                            "AND cat.SectionID = " + course_section_id.ToString() + " " +
                            "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                            "AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
                            "AND cat.IsSingleAssignmentCategory = 0 " +
                            "AND ass.AssignmentDate >= '" + date_from + "' " +
                            "AND ass.AssignmentDate <= '" + date_to + "' " +
                    "UNION " +
                     "SELECT s.ScoresID " +
                        ", s.StuRefNum " +
                        ", s.CategoryID " +
                        ", s.AssignmentID " +
                        ", s.Score " +
                        ", s.ScoreNote " +
                     "FROM " + tableName_Gradebook_Scores + " s " +
                        "JOIN " + tableName_Gradebook_Categories + " cat ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 " +
                     "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
                        "AND cat.SectionID = " + course_section_id.ToString() + " " +
                        "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                        "AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
                        "AND cat.CategoryDate >= '" + date_from + "' " +
                        "AND cat.CategoryDate <= '" + date_to + "' " +
                        "AND cat.IsSingleAssignmentCategory = 1;";

        //here we are going to get the scores and return a datatable with those in it
        DataTable dt_scores = DataAccess.RunSqlQuerywithDataTable(strSQL1);

        // Get All Scores, Assignments and Categories for a particular teacher, course and section
        DataTable dt_scores_final = new DataTable();

        // The shape CalculateToDate expects. AssignmentDate is typed DateTime so date-range
        // filters with # # literals can compare it, DroppedAssignment starts false on every row
        // and is later flipped by the drop and recent-scores steps, and Score stays a string so
        // the special codes can be compared as text.
        DataColumn theColumn = new DataColumn();
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Int64");
        theColumn.ColumnName = "StuRefNum";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Int32");
        theColumn.ColumnName = "ScoresID";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Int32");
        theColumn.ColumnName = "CategoryID";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "CategoryName";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Int32");
        theColumn.ColumnName = "AssignmentID";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "AssignmentName";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.DateTime");
        theColumn.ColumnName = "AssignmentDate";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Double");
        theColumn.ColumnName = "AssignmentPoints";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Double");
        theColumn.ColumnName = "AssignmentWeight";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Int32");
        theColumn.ColumnName = "AssignmentWeightsCalculation";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Int32");
        theColumn.ColumnName = "CalculateOption";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Int32");
        theColumn.ColumnName = "LowScoresToDrop";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Int32");
        theColumn.ColumnName = "RecentScores";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Double");
        theColumn.ColumnName = "DecayingAverage";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Boolean");
        theColumn.ColumnName = "IsExtraCredit";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Double");
        theColumn.ColumnName = "CategoryWeight";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.Boolean");
        theColumn.ColumnName = "DroppedAssignment";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "AssignmentDateOrder";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "Score";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "ScoreDisplay";
        dt_scores_final.Columns.Add(theColumn);
        theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "ScoreNote";
        dt_scores_final.Columns.Add(theColumn);

        // Lists each slot for each enrolled student from Gradebook_Grades joined to the section's
        // categories. The single-assignment branch presents the category as an assignment:
        // AssignmentID 0, the category name as its name, CategoryPoints as points and
        // CategoryWeight as weight, which is why CalculateToDate sees equal assignment and
        // category weights on such rows. Rows are sorted by student, category sort order,
        // category, assignment sort order, then date; the two sort columns are not copied into the
        // result.
        string strSQL = "SELECT g.StuRefNum " +
                            ", cat.CategoryID " +
                            ", cat.CategoryName " +
                            ", ass.AssignmentID " +
                            ", ass.AssignmentName " +
                            ", Date_Format(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
                            ", ass.AssignmentPoints " +
                            ", ass.AssignmentWeight " +
                            ", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
                            ", cat.CalculateOption " +
                            ", cat.LowScoresToDrop " +
                            ", cat.RecentScores " +
                            ", cat.DecayingAverage " +
                            ", cat.IsExtraCredit " +
                            ", cat.CategoryWeight " +
                            ", ass.AssignmentDate AS AssignmentDateOrder " +
                            ", cat.SortOrder AS CategorySortOrder " +
                            ", ass.SortOrder AS AssignmentSortOrder " +
                      "FROM " + tableName_Gradebook_Grades + " g " +
                            "JOIN " + tableName_Gradebook_Categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                            "JOIN " + tableName_Gradebook_Assignments + " ass ON cat.CategoryID = ass.CategoryID " +
                      "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
                            "AND cat.SectionID = " + course_section_id.ToString() + " " +
                            "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                            "AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
                            "AND cat.IsSingleAssignmentCategory = 0 " +
                            "AND ass.AssignmentDate >= '" + date_from + "' " +
                            "AND ass.AssignmentDate <= '" + date_to + "' " +
                    "UNION " +
                    "SELECT g.StuRefNum " +
                        ", cat.CategoryID " +
                        ", cat.CategoryName " +
                        ", 0 AS AssignmentID " +
                        ", cat.CategoryName AS AssignmentName " +
                        ", Date_Format(cat.CategoryDate, '%m/%d/%Y') AS AssignmentDate " +
                        ", cat.CategoryPoints AS AssignmentPoints " +
                        ", cat.CategoryWeight AS AssignmentWeight " +
                        ", cat.AssignmentWeights AS AssignmentWeightsCalculation " +
                        ", cat.CalculateOption " +
                        ", cat.LowScoresToDrop " +
                        ", cat.RecentScores " +
                        ", cat.DecayingAverage " +
                        ", cat.IsExtraCredit " +
                        ", cat.CategoryWeight " +
                        ", cat.CategoryDate AS AssignmentDateOrder " +
                        ", cat.SortOrder AS CategorySortOrder " +
                        ", 0 AS AssignmentSortOrder " +
                    "FROM " + tableName_Gradebook_Grades + " g " +
                        "JOIN " + tableName_Gradebook_Categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                    "WHERE cat.CourseNumber = " + course_number.ToString() + " " +
                        "AND cat.SectionID = " + course_section_id.ToString() + " " +
                        "AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                        "AND cat.TeacherNumber = " + teacher_number.ToString() + " " +
                        "AND cat.IsSingleAssignmentCategory = 1 " +
                        "AND cat.CategoryDate >= '" + date_from + "' " +
                        "AND cat.CategoryDate <= '" + date_to + "' " +
                  "ORDER BY StuRefNum, CategorySortOrder ASC, CategoryID, AssignmentSortOrder, AssignmentDateOrder;";

        DataTable dt_cat_ass_scores = DataAccess.RunSqlQuerywithDataTable(strSQL);

        // Each slot row is copied into dt_scores_final in query order, so rows stay grouped by
        // student and then by category in sort order.
        for (int i = 0; i < dt_cat_ass_scores.Rows.Count; i++)
        {
            long StuRefNum = Convert.ToInt64(dt_cat_ass_scores.Rows[i]["StuRefNum"]);
            int CategoryID = Convert.ToInt32(dt_cat_ass_scores.Rows[i]["CategoryID"]);
            int AssignmentID = Convert.ToInt32(dt_cat_ass_scores.Rows[i]["AssignmentID"]);
            string CategoryName = dt_cat_ass_scores.Rows[i]["CategoryName"].ToString();
            string AssignmentName = dt_cat_ass_scores.Rows[i]["AssignmentName"].ToString();
            // The date arrives as month/day/year text from Date_Format and is written into the
            // DateTime AssignmentDate column, while AssignmentDateOrder keeps the unformatted
            // database date as text.
            string dateString = dt_cat_ass_scores.Rows[i]["AssignmentDate"].ToString();
            double AssignmentPoints = Convert.ToDouble(dt_cat_ass_scores.Rows[i]["AssignmentPoints"]);
            double AssignmentWeight = Convert.ToDouble(dt_cat_ass_scores.Rows[i]["AssignmentWeight"]);
            int AssignmentWeightsCalculation = Convert.ToInt32(dt_cat_ass_scores.Rows[i]["AssignmentWeightsCalculation"]);
            int CalculateOption = Convert.ToInt32(dt_cat_ass_scores.Rows[i]["CalculateOption"]);
            int LowScoresToDrop = Convert.ToInt32(dt_cat_ass_scores.Rows[i]["LowScoresToDrop"]);
            int RecentScores = Convert.ToInt32(dt_cat_ass_scores.Rows[i]["RecentScores"]);
            double DecayingAverage = Convert.ToDouble(dt_cat_ass_scores.Rows[i]["DecayingAverage"]);
            bool IsExtraCredit = Convert.ToBoolean(dt_cat_ass_scores.Rows[i]["IsExtraCredit"]);
            double CategoryWeight = Convert.ToDouble(dt_cat_ass_scores.Rows[i]["CategoryWeight"]);
            string assignmentdate_order = dt_cat_ass_scores.Rows[i]["AssignmentDateOrder"].ToString();

            int ScoresID = 0;
            string Score = "";
            string ScoreNote = "";
            // Finds this student's score for the slot; when several rows match, the first is used.
            // No match leaves Score empty, ScoresID 0 and the note empty, which the default branch
            // stores as an unscored slot.
            DataRow[] tempRow1 = dt_scores.Select("StuRefNum = " + StuRefNum.ToString() + " AND CategoryID = " + CategoryID.ToString() + " AND AssignmentID = " + AssignmentID.ToString());
            if (tempRow1.Count() > 0)
            {
                ScoresID = Convert.ToInt32(tempRow1[0]["ScoresID"]);
                Score = tempRow1[0]["Score"].ToString();
                ScoreNote = tempRow1[0]["ScoreNote"].ToString();
            }

            // Each special code is kept in Score and given a ScoreDisplay token: ExemptScore X,
            // HandedIn_ExemptScore HI, LateExemptScore LX, LateIncludedScore LI,
            // MissingExemptScore M, MissingIncludedScore MI, PendingScore P, IncompleteScore I,
            // ExemplaryScore E, MeetingScore MT, ApproachingScore A, NotYetScore N and
            // CollectedScore C. Only the late, missing and default branches copy AssignmentName;
            // elsewhere it stays null, and CalculateToDate never reads it.
            switch (Score)
            {
                case ExemptScore:
                    DataRow exemptRow = dt_scores_final.NewRow();
                    exemptRow["StuRefNum"] = StuRefNum;
                    exemptRow["ScoresID"] = ScoresID;
                    exemptRow["CategoryID"] = CategoryID;
                    exemptRow["CategoryName"] = CategoryName;
                    exemptRow["AssignmentID"] = AssignmentID;
                    exemptRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    exemptRow["AssignmentDateOrder"] = assignmentdate_order;
                    exemptRow["AssignmentPoints"] = AssignmentPoints;
                    exemptRow["AssignmentWeight"] = AssignmentWeight;
                    exemptRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    exemptRow["CalculateOption"] = CalculateOption;
                    exemptRow["LowScoresToDrop"] = LowScoresToDrop;
                    exemptRow["RecentScores"] = RecentScores;
                    exemptRow["DecayingAverage"] = DecayingAverage;
                    exemptRow["IsExtraCredit"] = IsExtraCredit;
                    exemptRow["CategoryWeight"] = CategoryWeight;
                    exemptRow["DroppedAssignment"] = false;
                    exemptRow["Score"] = ExemptScore;
                    exemptRow["ScoreDisplay"] = "X";
                    exemptRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(exemptRow);
                    break;
                case HandedIn_ExemptScore:
                    exemptRow = dt_scores_final.NewRow();
                    exemptRow["StuRefNum"] = StuRefNum;
                    exemptRow["ScoresID"] = ScoresID;
                    exemptRow["CategoryID"] = CategoryID;
                    exemptRow["CategoryName"] = CategoryName;
                    exemptRow["AssignmentID"] = AssignmentID;
                    exemptRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    exemptRow["AssignmentDateOrder"] = assignmentdate_order;
                    exemptRow["AssignmentPoints"] = AssignmentPoints;
                    exemptRow["AssignmentWeight"] = AssignmentWeight;
                    exemptRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    exemptRow["CalculateOption"] = CalculateOption;
                    exemptRow["LowScoresToDrop"] = LowScoresToDrop;
                    exemptRow["RecentScores"] = RecentScores;
                    exemptRow["DecayingAverage"] = DecayingAverage;
                    exemptRow["IsExtraCredit"] = IsExtraCredit;
                    exemptRow["CategoryWeight"] = CategoryWeight;
                    exemptRow["DroppedAssignment"] = false;
                    exemptRow["Score"] = HandedIn_ExemptScore;
                    exemptRow["ScoreDisplay"] = "HI";
                    exemptRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(exemptRow);
                    break;
                case LateExemptScore:
                    DataRow missingRow = dt_scores_final.NewRow();
                    missingRow["StuRefNum"] = StuRefNum;
                    missingRow["ScoresID"] = ScoresID;
                    missingRow["CategoryID"] = CategoryID;
                    missingRow["CategoryName"] = CategoryName;
                    missingRow["AssignmentID"] = AssignmentID;
                    missingRow["AssignmentName"] = AssignmentName;
                    missingRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    missingRow["AssignmentDateOrder"] = assignmentdate_order;
                    missingRow["AssignmentPoints"] = AssignmentPoints;
                    missingRow["AssignmentWeight"] = AssignmentWeight;
                    missingRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    missingRow["CalculateOption"] = CalculateOption;
                    missingRow["LowScoresToDrop"] = LowScoresToDrop;
                    missingRow["RecentScores"] = RecentScores;
                    missingRow["DecayingAverage"] = DecayingAverage;
                    missingRow["IsExtraCredit"] = IsExtraCredit;
                    missingRow["CategoryWeight"] = CategoryWeight;
                    missingRow["DroppedAssignment"] = false;
                    missingRow["Score"] = LateExemptScore;
                    missingRow["ScoreDisplay"] = "LX";
                    missingRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(missingRow);
                    break;
                case LateIncludedScore:
                    missingRow = dt_scores_final.NewRow();
                    missingRow["StuRefNum"] = StuRefNum;
                    missingRow["ScoresID"] = ScoresID;
                    missingRow["CategoryID"] = CategoryID;
                    missingRow["CategoryName"] = CategoryName;
                    missingRow["AssignmentID"] = AssignmentID;
                    missingRow["AssignmentName"] = AssignmentName;
                    missingRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    missingRow["AssignmentDateOrder"] = assignmentdate_order;
                    missingRow["AssignmentPoints"] = AssignmentPoints;
                    missingRow["AssignmentWeight"] = AssignmentWeight;
                    missingRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    missingRow["CalculateOption"] = CalculateOption;
                    missingRow["LowScoresToDrop"] = LowScoresToDrop;
                    missingRow["RecentScores"] = RecentScores;
                    missingRow["DecayingAverage"] = DecayingAverage;
                    missingRow["IsExtraCredit"] = IsExtraCredit;
                    missingRow["CategoryWeight"] = CategoryWeight;
                    missingRow["DroppedAssignment"] = false;
                    missingRow["Score"] = LateIncludedScore;
                    missingRow["ScoreDisplay"] = "LI";
                    missingRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(missingRow);
                    break;
                case MissingExemptScore:
                    missingRow = dt_scores_final.NewRow();
                    missingRow["StuRefNum"] = StuRefNum;
                    missingRow["ScoresID"] = ScoresID;
                    missingRow["CategoryID"] = CategoryID;
                    missingRow["CategoryName"] = CategoryName;
                    missingRow["AssignmentID"] = AssignmentID;
                    missingRow["AssignmentName"] = AssignmentName;
                    missingRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    missingRow["AssignmentDateOrder"] = assignmentdate_order;
                    missingRow["AssignmentPoints"] = AssignmentPoints;
                    missingRow["AssignmentWeight"] = AssignmentWeight;
                    missingRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    missingRow["CalculateOption"] = CalculateOption;
                    missingRow["LowScoresToDrop"] = LowScoresToDrop;
                    missingRow["RecentScores"] = RecentScores;
                    missingRow["DecayingAverage"] = DecayingAverage;
                    missingRow["IsExtraCredit"] = IsExtraCredit;
                    missingRow["CategoryWeight"] = CategoryWeight;
                    missingRow["DroppedAssignment"] = false;
                    missingRow["Score"] = MissingExemptScore;
                    missingRow["ScoreDisplay"] = "M";
                    missingRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(missingRow);
                    break;
                case MissingIncludedScore:
                    missingRow = dt_scores_final.NewRow();
                    missingRow["StuRefNum"] = StuRefNum;
                    missingRow["ScoresID"] = ScoresID;
                    missingRow["CategoryID"] = CategoryID;
                    missingRow["CategoryName"] = CategoryName;
                    missingRow["AssignmentID"] = AssignmentID;
                    missingRow["AssignmentName"] = AssignmentName;
                    missingRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    missingRow["AssignmentDateOrder"] = assignmentdate_order;
                    missingRow["AssignmentPoints"] = AssignmentPoints;
                    missingRow["AssignmentWeight"] = AssignmentWeight;
                    missingRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    missingRow["CalculateOption"] = CalculateOption;
                    missingRow["LowScoresToDrop"] = LowScoresToDrop;
                    missingRow["RecentScores"] = RecentScores;
                    missingRow["DecayingAverage"] = DecayingAverage;
                    missingRow["IsExtraCredit"] = IsExtraCredit;
                    missingRow["CategoryWeight"] = CategoryWeight;
                    missingRow["DroppedAssignment"] = false;
                    missingRow["Score"] = MissingIncludedScore;
                    missingRow["ScoreDisplay"] = "MI";
                    missingRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(missingRow);
                    break;
                case PendingScore:
                    missingRow = dt_scores_final.NewRow();
                    missingRow["StuRefNum"] = StuRefNum;
                    missingRow["ScoresID"] = ScoresID;
                    missingRow["CategoryID"] = CategoryID;
                    missingRow["CategoryName"] = CategoryName;
                    missingRow["AssignmentID"] = AssignmentID;
                    missingRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    missingRow["AssignmentDateOrder"] = assignmentdate_order;
                    missingRow["AssignmentPoints"] = AssignmentPoints;
                    missingRow["AssignmentWeight"] = AssignmentWeight;
                    missingRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    missingRow["CalculateOption"] = CalculateOption;
                    missingRow["LowScoresToDrop"] = LowScoresToDrop;
                    missingRow["RecentScores"] = RecentScores;
                    missingRow["DecayingAverage"] = DecayingAverage;
                    missingRow["IsExtraCredit"] = IsExtraCredit;
                    missingRow["CategoryWeight"] = CategoryWeight;
                    missingRow["DroppedAssignment"] = false;
                    missingRow["Score"] = PendingScore;
                    missingRow["ScoreDisplay"] = "P";
                    missingRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(missingRow);
                    break;
                case IncompleteScore:
                    missingRow = dt_scores_final.NewRow();
                    missingRow["StuRefNum"] = StuRefNum;
                    missingRow["ScoresID"] = ScoresID;
                    missingRow["CategoryID"] = CategoryID;
                    missingRow["CategoryName"] = CategoryName;
                    missingRow["AssignmentID"] = AssignmentID;
                    missingRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    missingRow["AssignmentDateOrder"] = assignmentdate_order;
                    missingRow["AssignmentPoints"] = AssignmentPoints;
                    missingRow["AssignmentWeight"] = AssignmentWeight;
                    missingRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    missingRow["CalculateOption"] = CalculateOption;
                    missingRow["LowScoresToDrop"] = LowScoresToDrop;
                    missingRow["RecentScores"] = RecentScores;
                    missingRow["DecayingAverage"] = DecayingAverage;
                    missingRow["IsExtraCredit"] = IsExtraCredit;
                    missingRow["CategoryWeight"] = CategoryWeight;
                    missingRow["DroppedAssignment"] = false;
                    missingRow["Score"] = IncompleteScore;
                    missingRow["ScoreDisplay"] = "I";
                    missingRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(missingRow);
                    break;
                case ExemplaryScore:
                    exemptRow = dt_scores_final.NewRow();
                    exemptRow["StuRefNum"] = StuRefNum;
                    exemptRow["ScoresID"] = ScoresID;
                    exemptRow["CategoryID"] = CategoryID;
                    exemptRow["CategoryName"] = CategoryName;
                    exemptRow["AssignmentID"] = AssignmentID;
                    exemptRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    exemptRow["AssignmentDateOrder"] = assignmentdate_order;
                    exemptRow["AssignmentPoints"] = AssignmentPoints;
                    exemptRow["AssignmentWeight"] = AssignmentWeight;
                    exemptRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    exemptRow["CalculateOption"] = CalculateOption;
                    exemptRow["LowScoresToDrop"] = LowScoresToDrop;
                    exemptRow["RecentScores"] = RecentScores;
                    exemptRow["DecayingAverage"] = DecayingAverage;
                    exemptRow["IsExtraCredit"] = IsExtraCredit;
                    exemptRow["CategoryWeight"] = CategoryWeight;
                    exemptRow["DroppedAssignment"] = false;
                    exemptRow["Score"] = ExemplaryScore;
                    exemptRow["ScoreDisplay"] = "E";
                    exemptRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(exemptRow);
                    break;
                case MeetingScore:
                    exemptRow = dt_scores_final.NewRow();
                    exemptRow["StuRefNum"] = StuRefNum;
                    exemptRow["ScoresID"] = ScoresID;
                    exemptRow["CategoryID"] = CategoryID;
                    exemptRow["CategoryName"] = CategoryName;
                    exemptRow["AssignmentID"] = AssignmentID;
                    exemptRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    exemptRow["AssignmentDateOrder"] = assignmentdate_order;
                    exemptRow["AssignmentPoints"] = AssignmentPoints;
                    exemptRow["AssignmentWeight"] = AssignmentWeight;
                    exemptRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    exemptRow["CalculateOption"] = CalculateOption;
                    exemptRow["LowScoresToDrop"] = LowScoresToDrop;
                    exemptRow["RecentScores"] = RecentScores;
                    exemptRow["DecayingAverage"] = DecayingAverage;
                    exemptRow["IsExtraCredit"] = IsExtraCredit;
                    exemptRow["CategoryWeight"] = CategoryWeight;
                    exemptRow["DroppedAssignment"] = false;
                    exemptRow["Score"] = MeetingScore;
                    exemptRow["ScoreDisplay"] = "MT";
                    exemptRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(exemptRow);
                    break;
                case ApproachingScore:
                    exemptRow = dt_scores_final.NewRow();
                    exemptRow["StuRefNum"] = StuRefNum;
                    exemptRow["ScoresID"] = ScoresID;
                    exemptRow["CategoryID"] = CategoryID;
                    exemptRow["CategoryName"] = CategoryName;
                    exemptRow["AssignmentID"] = AssignmentID;
                    exemptRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    exemptRow["AssignmentDateOrder"] = assignmentdate_order;
                    exemptRow["AssignmentPoints"] = AssignmentPoints;
                    exemptRow["AssignmentWeight"] = AssignmentWeight;
                    exemptRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    exemptRow["CalculateOption"] = CalculateOption;
                    exemptRow["LowScoresToDrop"] = LowScoresToDrop;
                    exemptRow["RecentScores"] = RecentScores;
                    exemptRow["DecayingAverage"] = DecayingAverage;
                    exemptRow["IsExtraCredit"] = IsExtraCredit;
                    exemptRow["CategoryWeight"] = CategoryWeight;
                    exemptRow["DroppedAssignment"] = false;
                    exemptRow["Score"] = ApproachingScore;
                    exemptRow["ScoreDisplay"] = "A";
                    exemptRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(exemptRow);
                    break;
                case NotYetScore:
                    exemptRow = dt_scores_final.NewRow();
                    exemptRow["StuRefNum"] = StuRefNum;
                    exemptRow["ScoresID"] = ScoresID;
                    exemptRow["CategoryID"] = CategoryID;
                    exemptRow["CategoryName"] = CategoryName;
                    exemptRow["AssignmentID"] = AssignmentID;
                    exemptRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    exemptRow["AssignmentDateOrder"] = assignmentdate_order;
                    exemptRow["AssignmentPoints"] = AssignmentPoints;
                    exemptRow["AssignmentWeight"] = AssignmentWeight;
                    exemptRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    exemptRow["CalculateOption"] = CalculateOption;
                    exemptRow["LowScoresToDrop"] = LowScoresToDrop;
                    exemptRow["RecentScores"] = RecentScores;
                    exemptRow["DecayingAverage"] = DecayingAverage;
                    exemptRow["IsExtraCredit"] = IsExtraCredit;
                    exemptRow["CategoryWeight"] = CategoryWeight;
                    exemptRow["DroppedAssignment"] = false;
                    exemptRow["Score"] = NotYetScore;
                    exemptRow["ScoreDisplay"] = "N";
                    exemptRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(exemptRow);
                    break;
                case CollectedScore:
                    exemptRow = dt_scores_final.NewRow();
                    exemptRow["StuRefNum"] = StuRefNum;
                    exemptRow["ScoresID"] = ScoresID;
                    exemptRow["CategoryID"] = CategoryID;
                    exemptRow["CategoryName"] = CategoryName;
                    exemptRow["AssignmentID"] = AssignmentID;
                    exemptRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    exemptRow["AssignmentDateOrder"] = assignmentdate_order;
                    exemptRow["AssignmentPoints"] = AssignmentPoints;
                    exemptRow["AssignmentWeight"] = AssignmentWeight;
                    exemptRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    exemptRow["CalculateOption"] = CalculateOption;
                    exemptRow["LowScoresToDrop"] = LowScoresToDrop;
                    exemptRow["RecentScores"] = RecentScores;
                    exemptRow["DecayingAverage"] = DecayingAverage;
                    exemptRow["IsExtraCredit"] = IsExtraCredit;
                    exemptRow["CategoryWeight"] = CategoryWeight;
                    exemptRow["DroppedAssignment"] = false;
                    exemptRow["Score"] = CollectedScore;
                    exemptRow["ScoreDisplay"] = "C";
                    exemptRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(exemptRow);
                    break;
                // Numeric and empty scores are stored and displayed as they are, so an unscored
                // slot has both Score and ScoreDisplay empty.
                default:
                    DataRow regRow = dt_scores_final.NewRow();
                    regRow["StuRefNum"] = StuRefNum;
                    regRow["ScoresID"] = ScoresID;
                    regRow["CategoryID"] = CategoryID;
                    regRow["CategoryName"] = CategoryName;
                    regRow["AssignmentID"] = AssignmentID;
                    regRow["AssignmentName"] = AssignmentName;
                    regRow["AssignmentDate"] = dt_cat_ass_scores.Rows[i]["AssignmentDate"];
                    regRow["AssignmentDateOrder"] = assignmentdate_order;
                    regRow["AssignmentPoints"] = AssignmentPoints;
                    regRow["AssignmentWeight"] = AssignmentWeight;
                    regRow["AssignmentWeightsCalculation"] = AssignmentWeightsCalculation;
                    regRow["CalculateOption"] = CalculateOption;
                    regRow["LowScoresToDrop"] = LowScoresToDrop;
                    regRow["RecentScores"] = RecentScores;
                    regRow["DecayingAverage"] = DecayingAverage;
                    regRow["IsExtraCredit"] = IsExtraCredit;
                    regRow["CategoryWeight"] = CategoryWeight;
                    regRow["DroppedAssignment"] = false;
                    regRow["Score"] = Score;
                    regRow["ScoreDisplay"] = Score;
                    regRow["ScoreNote"] = ScoreNote;
                    dt_scores_final.Rows.Add(regRow);
                    break;
            }
        }
        return dt_scores_final;
    }
    
    /// <summary>
    /// Computes one overall value per row of dt_main plus a per-category breakdown. The student's
    /// rows of dt_scores within the dates are walked in CategoryID order, each category is
    /// evaluated once at its first row, and the results go into dt_categoriesPartials. Step 2 then
    /// combines that student's partial rows into Percentage, and Grade is looked up from the
    /// cutoffs. grade_calculation_type 1 uses category weights; any other value sums points.
    /// dt_main is updated in place and returned.
    /// </summary>
    protected DataTable CalculateToDate(DataTable dt_main, int courseNum, DataTable dt_scores, DataTable dt_grade_cutoffs,
                                 int grade_calculation_type, bool IsGradeScaleBased, double grade_scale_max,
                                 string date_from, string date_to, bool is_round_to_determine_grades_pref,
                                 out DataTable dt_categoriesPartials_out)
    {
        // Standard Points Counts
        // Regular Assignments:
        //      Add all the students score info * the weight from the category
        // Extra Credit:
        //      Add all the students score info * the weight from the category
        // After:
        //      any Extra Credit add the percentage 
        //          This is already handled because Extra Credit uses the same formula as above, but the value is not totaled into the total points.

        // Category calc types
        // Cumulative Grading - Get the total points and value achieved and divide.
        // 1. Dropped Grading - Drop x amount of scores in each category - get the rest and divide
        // 2. Recent Grading -  Most Recent x amount of scores in each category - get the rest and divide
        // 3. Decaying Average - each further score is blended into the running average by the DecayingAverage factor
        DataTable dt_categoriesPartials = new DataTable();

        // Each category evaluated for a student adds one row here: its weighted share
        // (PartialWeightedAverage, always zero in the unweighted path), its displayed average
        // (RoundedAverage), how many scores counted as missing, and whether it is extra credit.
        // Rows for every student of dt_main accumulate in this one table, so step 2 filters by
        // StuRefNum.
        DataColumn dataColumn = new DataColumn();
        dataColumn = new DataColumn();
        dataColumn.DataType = System.Type.GetType("System.Int64");
        dataColumn.ColumnName = "StuRefNum";
        dt_categoriesPartials.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = System.Type.GetType("System.Int32");
        dataColumn.ColumnName = "CategoryID";
        dt_categoriesPartials.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = System.Type.GetType("System.Double");
        dataColumn.ColumnName = "PartialWeightedAverage";
        dt_categoriesPartials.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = System.Type.GetType("System.Double");
        dataColumn.ColumnName = "RoundedAverage";
        dt_categoriesPartials.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = System.Type.GetType("System.Int32");
        dataColumn.ColumnName = "MissingScores";
        dt_categoriesPartials.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = System.Type.GetType("System.Boolean");
        dataColumn.ColumnName = "IsExtraCredit";
        dt_categoriesPartials.Columns.Add(dataColumn);

        // The client number is used only to ask Lic_Specs.Is_MI_LI_Count_Half_Client whether
        // late-included and missing-included scores are worth half the assignment's points instead
        // of zero.
        int clientNum = Lic_Specs.GetClientNumAsLong();

        // Weighted grade calculation style
        if (grade_calculation_type == 1)
        {
            // overallWeightTotal sums the weights of this student's non-extra-credit categories
            // that had a usable score; step 2 divides by it, so categories with nothing usable do
            // not pull the result down.
            for (int i = 0; i < dt_main.Rows.Count; i++)
            {
                double overallWeightTotal = 0;
                long stu_refnum = Convert.ToInt64(dt_main.Rows[i]["StuRefNum"]);

                // The date range is applied again on the DateTime column. Sorting by CategoryID
                // makes each category's rows consecutive, so the lastCategory comparison evaluates
                // every category once, at its first row, and the remaining rows of that category
                // only update lastCategory.
                string select_str = "StuRefNum = " + stu_refnum.ToString() + " AND AssignmentDate >= #" + date_from + "# AND AssignmentDate <= #" + date_to + "# ";
                DataRow[] orderedRows = dt_scores.Select(select_str, "CategoryID");

                string tempScore = "";
                double tempPointValueNoExtraCredit = 0;
                double tempValue = 0;
                double tempOurValue = 0;
                int lastCategory = 0;
                foreach (DataRow row in orderedRows)
                {
                    int CategoryID = Convert.ToInt32(row["CategoryID"]);
                    int AssignmentID = Convert.ToInt32(row["AssignmentID"]);
                    int missingCount = 0;

                    if (CategoryID != lastCategory)
                    {
                        // Load the Category calculation information.
                        double assignmentWeightAsPercent = Math.Round(Convert.ToDouble(row["AssignmentWeight"]), 1, MidpointRounding.AwayFromZero);
                        double catWeightAsPercent = Math.Round(Convert.ToDouble(row["CategoryWeight"]), 1, MidpointRounding.AwayFromZero);

                        // All rows of a category carry the same calculation settings, because
                        // GetAssignmentScoreInfoByDates copies them from the category, so reading
                        // them from the first row is enough.
                        int calcOption = Convert.ToInt32(row["CalculateOption"]);
                        int lowScoresDrop = Convert.ToInt32(row["LowScoresToDrop"]);
                        int recentScores = Convert.ToInt32(row["RecentScores"]);
                        // DecayingAverage is used below as the weight given to each newer score,
                        // so 0.4 means a new score counts for 40 percent of the blended value.
                        double decayingAverage = Convert.ToDouble(row["DecayingAverage"]); //percentage based
                        bool isExtraCredit = Convert.ToBoolean(row["IsExtraCredit"]);

                        // AssignmentID 0 marks a single-assignment category whose one row is the
                        // category's whole score; any other ID sends the category through the
                        // regular path, which reselects all of its rows.
                        if (AssignmentID == 0)
                        {
                            // for single assignment categories
                            tempScore = Convert.ToString(row["Score"]);
                            double tempAssignmentPoints = Convert.ToDouble(row["AssignmentPoints"]);

                            // An empty score or a late or missing exempt code counts as one
                            // missing score unless the category is extra credit. Included late or
                            // missing codes then become "0", or half the points for clients set up
                            // that way, so 25 points gives "12.5". An empty extra-credit score
                            // becomes "0" so it is evaluated as a zero rather than skipped.
                            if (tempScore == "" || tempScore == LateExemptScore || tempScore == MissingExemptScore)
                            {
                                if (!isExtraCredit)
                                {
                                    missingCount++;
                                }
                            }
                            if (tempScore == LateIncludedScore || tempScore == MissingIncludedScore)
                            {
                                tempScore = "0";
                                if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                {
                                    double totalScore = 0.5 * tempAssignmentPoints;
                                    tempScore = totalScore.ToString("N1");
                                }
                            }
                            if (tempScore == "" && isExtraCredit == true)
                            {
                                tempScore = "0";
                            }


                            // Despite its name, tempPointValueNoExtraCredit holds the points
                            // possible for extra-credit rows too.
                            tempPointValueNoExtraCredit = tempAssignmentPoints;

                            // Skipped scores add a zero partial row marked not extra credit and
                            // add nothing to overallWeightTotal, so they neither raise nor lower
                            // the result. The same zero row is written below when the category is
                            // worth zero points or has zero weight, and those checks come before
                            // the division, so it never divides by zero.
                            if (tempScore == ExemptScore || tempScore == "" || tempScore == LateExemptScore || tempScore == MissingExemptScore || tempScore == HandedIn_ExemptScore
                              || tempScore == PendingScore || tempScore == IncompleteScore || IsAObveDexSpecialScore(tempScore))
                            {
                                DataRow tempRow = dt_categoriesPartials.NewRow();
                                tempRow["StuRefNum"] = stu_refnum;
                                tempRow["CategoryID"] = CategoryID;
                                tempRow["PartialWeightedAverage"] = 0;
                                tempRow["RoundedAverage"] = 0;
                                tempRow["MissingScores"] = missingCount;
                                tempRow["IsExtraCredit"] = false;
                                dt_categoriesPartials.Rows.Add(tempRow);
                            }
                            else
                            {
                                if (tempPointValueNoExtraCredit == 0)
                                {
                                    DataRow tempRow = dt_categoriesPartials.NewRow();
                                    tempRow["StuRefNum"] = stu_refnum;
                                    tempRow["CategoryID"] = CategoryID;
                                    tempRow["PartialWeightedAverage"] = 0;
                                    tempRow["RoundedAverage"] = 0;
                                    tempRow["MissingScores"] = missingCount;
                                    tempRow["IsExtraCredit"] = false;
                                    dt_categoriesPartials.Rows.Add(tempRow);
                                }
                                else
                                {
                                    if (catWeightAsPercent == 0)
                                    {
                                        DataRow tempRow = dt_categoriesPartials.NewRow();
                                        tempRow["StuRefNum"] = stu_refnum;
                                        tempRow["CategoryID"] = CategoryID;
                                        tempRow["PartialWeightedAverage"] = 0;
                                        tempRow["RoundedAverage"] = 0;
                                        tempRow["MissingScores"] = missingCount;
                                        tempRow["IsExtraCredit"] = false;
                                        dt_categoriesPartials.Rows.Add(tempRow);
                                    }
                                    else
                                    {
                                        // Only non-extra-credit weight enters the divisor. For a
                                        // row worth 20 points scored 18 with category weight 25.0,
                                        // tempValue is 0.9, the partial is 25 / 10000 × 0.9 =
                                        // 0.00225, RoundedAverage is 90 and 25 is added to
                                        // overallWeightTotal. On a grade scale with maximum 4,
                                        // tempValue would be 3.6 and RoundedAverage 3.6.
                                        if (isExtraCredit == false)
                                        {
                                            overallWeightTotal += assignmentWeightAsPercent;
                                        }
                                        tempValue = Convert.ToDouble(tempScore) / tempPointValueNoExtraCredit;
                                        if (IsGradeScaleBased)
                                        {
                                            tempValue = tempValue * grade_scale_max;
                                        }

                                        DataRow tempRow = dt_categoriesPartials.NewRow();
                                        tempRow["StuRefNum"] = stu_refnum;
                                        tempRow["CategoryID"] = CategoryID;
                                        tempRow["PartialWeightedAverage"] = (catWeightAsPercent / 10000) * (tempValue);
                                        if (IsGradeScaleBased)
                                        {
                                            tempRow["RoundedAverage"] = tempValue;
                                        }
                                        else
                                        {
                                            tempRow["RoundedAverage"] = (tempValue * 100);
                                        }
                                        tempRow["MissingScores"] = missingCount;
                                        tempRow["IsExtraCredit"] = isExtraCredit;
                                        dt_categoriesPartials.Rows.Add(tempRow);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //******* NORMAL CATEGORIES START HERE ******************

                            double cat_weighted_total = 0;
                            // cat_weight_total sums the assignment weights of the category's
                            // active scored rows; the category's own value is the weighted mean of
                            // their score-to-points ratios.
                            double cat_weight_total = 0;

                            // catRows are this student's rows for the category within the dates.
                            // They are the same DataRow objects held in dt_scores, so
                            // DroppedAssignment flags written to them stay in dt_scores.
                            select_str = "StuRefNum = " + stu_refnum.ToString() + " AND AssignmentDate >= #" + date_from + "# AND AssignmentDate <= #" + date_to + "# AND CategoryID = " + CategoryID.ToString();
                            DataRow[] catRows = dt_scores.Select(select_str);
                            int totalForCat = catRows.Length;

                            // Drop-lowest runs lowScoresDrop passes, capped at the row count. Each
                            // pass scans rows not yet dropped, skips exempt, handed-in, pending,
                            // incomplete, blank and special codes, scores late and missing codes
                            // as zero or half points, and flags the row with the lowest
                            // score-to-points ratio. Ties keep the earlier row because the
                            // comparison is strict, so ratios 0.5, 0.9, 0.5 with one drop flag the
                            // first row.
                            if (calcOption == 1 && lowScoresDrop > 0)
                            {
                                if (lowScoresDrop > totalForCat)
                                {
                                    lowScoresDrop = totalForCat;
                                }
                                // dropIndex starts at -1 so a first pass that finds no candidate
                                // flags nothing.
                                int dropIndex = -1;

                                for (int j = 0; j < lowScoresDrop; j++)
                                {
                                    double lowestScore = 0;
                                    // maxLow starts at 1000 so any real ratio becomes the first
                                    // candidate; a zero-point row counts as ratio 0 and is dropped
                                    // ahead of any row with a positive ratio.
                                    double maxLow = 1000;
                                    int tempCount = 0;
                                    foreach (DataRow cRow in catRows)
                                    {
                                        if (Convert.ToBoolean(cRow["DroppedAssignment"]))
                                        {
                                            tempCount++;
                                        }
                                        else
                                        {
                                            int tempCatID = Convert.ToInt32(cRow["CategoryID"]);
                                            int tempAssignmentID = Convert.ToInt32(cRow["AssignmentID"]);
                                            double tempAssignmentPoints = Convert.ToDouble(cRow["AssignmentPoints"]);
                                            string tScore = Convert.ToString(cRow["Score"]);

                                            if (tScore == ExemptScore || tScore == "" || tScore == HandedIn_ExemptScore
                                                || tScore == PendingScore || tScore == IncompleteScore || IsAObveDexSpecialScore(tScore))
                                            {
                                                // tempCount counts every row, including skipped and
                                                // already dropped ones, so dropIndex is a position
                                                // in catRows.
                                                tempCount++;
                                            }
                                            else
                                            {
                                                if (tScore == LateExemptScore || tScore == LateIncludedScore || tScore == MissingExemptScore || tScore == MissingIncludedScore)
                                                {
                                                    tScore = "0";
                                                    if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                                    {
                                                        double totalScore = 0.5 * tempAssignmentPoints;
                                                        tScore = totalScore.ToString("N1");
                                                    }
                                                }
                                                tempPointValueNoExtraCredit = tempAssignmentPoints;

                                                if (tempPointValueNoExtraCredit == 0)
                                                {
                                                    lowestScore = 0;
                                                }
                                                else
                                                {
                                                    lowestScore = Convert.ToDouble(tScore) / tempPointValueNoExtraCredit;
                                                    if (IsGradeScaleBased)
                                                    {
                                                        lowestScore = lowestScore * grade_scale_max;
                                                    }
                                                }
                                                if (lowestScore < maxLow)
                                                {
                                                    maxLow = lowestScore;
                                                    dropIndex = tempCount;
                                                }
                                                tempCount++;
                                            }
                                        }
                                    }
                                    if (dropIndex >= 0)
                                    {
                                        // The flag goes on the dt_scores row itself; the next pass
                                        // counts that row as dropped and looks for the next
                                        // lowest.
                                        catRows[dropIndex]["DroppedAssignment"] = true;
                                    }
                                }
                            }
                            // Recent scores: rows with no date are flagged first, then the
                            // category's rows are taken newest first, AssignmentID descending
                            // breaking ties, and every row past the first recentScores is flagged.
                            // With five dated rows and recentScores 3, the two oldest are dropped.
                            if (calcOption == 2 && recentScores > 0)
                            {
                                foreach (DataRow cRow in catRows)
                                {
                                    if (cRow["AssignmentDate"].ToString() == "")
                                    {
                                        cRow["DroppedAssignment"] = true;
                                    }
                                }

                                // get the negative of the actual recent scores b/c we just need to drop all other inactive assignments.
                                //this is to sort first by Date - though in this instance all will be the same, and then by ID descending.
                                DataRow[] orderedRows1 = dt_scores.Select(select_str, "AssignmentDate DESC, AssignmentID DESC");
                                int totalForCat1 = orderedRows1.Length;

                                if (recentScores > totalForCat1)
                                {
                                    recentScores = totalForCat1;
                                }

                                // j counts positions from 1, so the row at position recentScores +
                                // 1 is the first one flagged; each flagged row is matched back
                                // into catRows by category and assignment ID.
                                int j = 1;
                                foreach (DataRow cRow1 in orderedRows1)
                                {
                                    if (j > recentScores)
                                    {
                                        int tempCatID = Convert.ToInt32(cRow1["CategoryID"]);
                                        int tempAssignmentID = Convert.ToInt32(cRow1["AssignmentID"]);
                                        //Now Set all other assignments less than this to DroppedAssignment

                                        foreach (DataRow cRow2 in catRows)
                                        {
                                            if (tempCatID == Convert.ToInt32(cRow2["CategoryID"]) && tempAssignmentID == Convert.ToInt32(cRow2["AssignmentID"]))
                                            {
                                                cRow2["DroppedAssignment"] = true;
                                            }
                                        }
                                    }
                                    j++;
                                }
                            }

                            //Now after any dropping or selecting the Recent Scores we can finally calculate
                            int totalActive = 0;
                            // energyAverage is the decaying average and takes raw scores, not
                            // ratios. The first active scored row in catRows order sets it; each
                            // later one blends in as energyAverage × (1 − d) + score × d. With d =
                            // 0.4 and scores 80 then 90 it goes 80, then 80 × 0.6 + 90 × 0.4 = 84.
                            // It replaces RoundedAverage only, never the weighted partial.
                            double energyAverage = 0;
                            foreach (DataRow cRow in catRows)
                            {
                                if (!Convert.ToBoolean(cRow["DroppedAssignment"]))
                                {
                                    int tempCatID = Convert.ToInt32(cRow["CategoryID"]);
                                    int tempAssignmentID = Convert.ToInt32(cRow["AssignmentID"]);
                                    tempScore = Convert.ToString(cRow["Score"]);
                                    double tempAssignmentPoints = Convert.ToDouble(cRow["AssignmentPoints"]);
                                    double assignmentWeight = Convert.ToDouble(cRow["AssignmentWeight"]);

                                    // In this path the included late and missing codes also count
                                    // as missing, unlike the single-assignment path, and are then
                                    // scored as zero or half points.
                                    if (tempScore == "" || tempScore == LateExemptScore || tempScore == LateIncludedScore || tempScore == MissingExemptScore || tempScore == MissingIncludedScore)
                                    {
                                        if (!isExtraCredit)
                                        {
                                            missingCount++;
                                        }
                                    }

                                    //Needs to be run again in case they replaced the value
                                    if (tempScore == LateIncludedScore || tempScore == MissingIncludedScore)
                                    {
                                        tempScore = "0";
                                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                        {
                                            double totalScore = 0.5 * tempAssignmentPoints;
                                            tempScore = totalScore.ToString("N1");
                                        }
                                    }
                                    if (tempScore == "" && isExtraCredit == true)
                                    {
                                        tempScore = "0";
                                    }


                                    // Skipped codes leave all totals untouched; rows worth zero
                                    // points also add no weight, through the points check below.
                                    if (tempScore == ExemptScore || tempScore == "" || tempScore == LateExemptScore || tempScore == MissingExemptScore || tempScore == HandedIn_ExemptScore || tempScore == PendingScore
                                     || tempScore == IncompleteScore || IsAObveDexSpecialScore(tempScore))
                                    {
                                    }
                                    else
                                    {
                                        tempPointValueNoExtraCredit = tempAssignmentPoints;
                                        if (tempPointValueNoExtraCredit != 0)
                                        {
                                            cat_weight_total += assignmentWeight;
                                            double tempScoreValue = Convert.ToDouble(tempScore);
                                            if (calcOption == 3 && decayingAverage > 0)
                                            {
                                                double revdecayingAverage = 1 - decayingAverage;

                                                if (totalActive == 0) //first time through get the most recent
                                                {
                                                    energyAverage = tempScoreValue;
                                                }
                                                else
                                                {
                                                    energyAverage = energyAverage * revdecayingAverage + tempScoreValue * decayingAverage;
                                                }
                                            }
                                            // Each active row adds weight / 10000 × ratio. For
                                            // weights 1 and 3 with ratios 0.8 and 0.6,
                                            // cat_weighted_total is 0.00026 and cat_weight_total
                                            // is 4, so the category value below is 0.00026 × 10000
                                            // / 4 = 0.65, shown as RoundedAverage 65.
                                            double scorePercent = tempScoreValue / tempPointValueNoExtraCredit;
                                            if (IsGradeScaleBased)
                                            {
                                                scorePercent = scorePercent * grade_scale_max;
                                            }
                                            cat_weighted_total += (assignmentWeight / 10000) * scorePercent;
                                            totalActive += 1;
                                        }
                                    }
                                }
                            }

                            // A category with no active weighted score still gets a zero row,
                            // marked not extra credit, and adds no weight.
                            if (cat_weight_total == 0)
                            {
                                DataRow tempRow = dt_categoriesPartials.NewRow();
                                tempRow["StuRefNum"] = stu_refnum;
                                tempRow["CategoryID"] = CategoryID;
                                tempRow["PartialWeightedAverage"] = 0;
                                tempRow["RoundedAverage"] = 0;
                                tempRow["MissingScores"] = missingCount;
                                tempRow["IsExtraCredit"] = false;
                                dt_categoriesPartials.Rows.Add(tempRow);
                            }
                            else
                            {
                                // The category's partial is its own weight / 10000 × its mean
                                // ratio; only non-extra-credit categories add their weight to the
                                // divisor.
                                tempOurValue = cat_weighted_total * 10000 / cat_weight_total;
                                if (isExtraCredit == false)
                                {
                                    overallWeightTotal += catWeightAsPercent;
                                }

                                //Finally we have the Category Calc - now we need to insert this into the overall partial results table
                                DataRow tempRow = dt_categoriesPartials.NewRow();
                                tempRow["StuRefNum"] = stu_refnum;
                                tempRow["CategoryID"] = CategoryID;
                                tempRow["PartialWeightedAverage"] = (catWeightAsPercent / 10000) * tempOurValue;
                                if (IsGradeScaleBased)
                                {
                                    if (calcOption == 3 && decayingAverage > 0)
                                    {
                                        tempRow["RoundedAverage"] = energyAverage;
                                    }
                                    else
                                    {
                                        tempRow["RoundedAverage"] = tempOurValue;
                                    }
                                }
                                else
                                {
                                    if (calcOption == 3 && decayingAverage > 0)
                                    {
                                        tempRow["RoundedAverage"] = energyAverage;
                                    }
                                    else
                                    {
                                        tempRow["RoundedAverage"] = (tempOurValue * 100);
                                    }
                                }
                                tempRow["MissingScores"] = missingCount;
                                tempRow["IsExtraCredit"] = isExtraCredit;
                                dt_categoriesPartials.Rows.Add(tempRow);
                            }
                        }
                    }
                    lastCategory = CategoryID;
                }

                // step 2 - Full Gradebook Calc:
                double OverallAvg = 0;
                // Step 2 combines this student's partials. Non-extra-credit partials are summed,
                // divided by overallWeightTotal and multiplied by 10000; extra-credit partials are
                // then added with the same scaling. Categories of weight 60 and value 0.9 and
                // weight 40 and value 0.7 give 0.0054 + 0.0028 = 0.0082, and 0.0082 / 100 × 10000
                // = 0.82; an extra-credit category of weight 5 and value 1.0 adds 0.0005 × 10000 /
                // 100 = 0.05, for 0.87.
                bool IsAnythingForExtraCredit = false;
                for (int j = 0; j < dt_categoriesPartials.Rows.Count; j++)
                {
                    if (Convert.ToBoolean(dt_categoriesPartials.Rows[j]["IsExtraCredit"]) == false &&
                        Convert.ToInt64(dt_categoriesPartials.Rows[j]["StuRefNum"]) == stu_refnum)
                    {
                        OverallAvg += Convert.ToDouble(dt_categoriesPartials.Rows[j]["PartialWeightedAverage"]);
                    }
                }
                // With no counted weight the overall value is 0, IsAnythingForExtraCredit stays
                // false, and Grade becomes 0 whatever the cutoffs are, even if extra-credit
                // partials exist.
                if (overallWeightTotal == 0)
                {
                    OverallAvg = 0;
                }
                else
                {
                    OverallAvg = (OverallAvg / (overallWeightTotal)) * 10000; //percentage ready now - the actualy percent number,  10000 due to the fact everything was weighted already

                    IsAnythingForExtraCredit = true;

                    for (int j = 0; j < dt_categoriesPartials.Rows.Count; j++)
                    {
                        if (Convert.ToBoolean(dt_categoriesPartials.Rows[j]["IsExtraCredit"]) == true &&
                            Convert.ToInt64(dt_categoriesPartials.Rows[j]["StuRefNum"]) == stu_refnum)
                        {
                            OverallAvg += Convert.ToDouble(dt_categoriesPartials.Rows[j]["PartialWeightedAverage"]) * 10000 / overallWeightTotal;
                        }
                    }
                }
                // In the weighted path Percentage is stored unrounded; the unweighted path rounds
                // to five decimals first.
                dt_main.Rows[i]["Percentage"] = OverallAvg;

                int the_grade = 0; // take the % back and convert it to the grade that we use
                // Grade stays 0 when the section has no cutoffs or nothing was counted; otherwise
                // the scale or percent lookup runs on the overall value.
                if (dt_grade_cutoffs.Rows.Count == 0 || !IsAnythingForExtraCredit)
                {
                    dt_main.Rows[i]["Grade"] = 0;
                }
                else
                {
                    if (IsGradeScaleBased)
                    {
                        the_grade = FindTheGradeUsingScale(OverallAvg, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                    }
                    else
                    {
                        the_grade = FindTheGrade((OverallAvg / 100), dt_grade_cutoffs, is_round_to_determine_grades_pref);
                    }

                    dt_main.Rows[i]["Grade"] = the_grade;
                }
            }
        }
        else
        {
            // *** UNWEIGHTED GRADE CALCULATION ***
            for (int i = 0; i < dt_main.Rows.Count; i++)
            {
                //now that we have the dropped categories or not - we need to calculate - for cumulative grading it's a marriage of all - for others it's a drop - recent or decaying average for each category
                double overallPoints = 0;
                // Unweighted path: overallPoints sums the points earned, extra credit included,
                // and overallPointsExCred sums the points possible on non-extra-credit work; the
                // overall value is their ratio, so extra credit can only raise it.
                double overallPointsExCred = 0;
                long stu_refnum = Convert.ToInt64(dt_main.Rows[i]["StuRefNum"]);

                string select_str = "StuRefNum = " + stu_refnum.ToString() + " AND AssignmentDate >= #" + date_from + "# AND AssignmentDate <= #" + date_to + "# ";
                DataRow[] orderedRows = dt_scores.Select(select_str, "CategoryID");

                string tempScore = "";
                double tempPointValueNoExtraCredit = 0;
                double tempPointValue = 0;
                double tempValue = 0;
                int lastCategory = 0;
                foreach (DataRow row in orderedRows)
                {
                    int tempCatID = Convert.ToInt32(row["CategoryID"]);
                    int tempAssignmentID = Convert.ToInt32(row["AssignmentID"]);
                    int missingCount = 0;

                    if (tempCatID != lastCategory)
                    {
                        int calcOption = Convert.ToInt32(row["CalculateOption"]);
                        int lowScoresDrop = Convert.ToInt32(row["LowScoresToDrop"]);
                        int recentScores = Convert.ToInt32(row["RecentScores"]);
                        double decayingAverage = Convert.ToDouble(row["DecayingAverage"]); //percentage based
                        bool isExtraCredit = Convert.ToBoolean(row["IsExtraCredit"]);

                        // Single-assignment category: the codes are handled as in the weighted
                        // path, then the earned points join overallPoints and, unless the category
                        // is extra credit, the possible points join overallPointsExCred. An
                        // extra-credit row worth zero points still adds its score as bonus points,
                        // while a regular zero-point row adds nothing but still gets a partial
                        // row.
                        if (tempAssignmentID == 0)
                        {
                            // for single assignment categories
                            tempScore = Convert.ToString(row["Score"]);
                            double tempAssignmentPoints = Convert.ToDouble(row["AssignmentPoints"]);


                            if (tempScore == "" || tempScore == LateExemptScore || tempScore == MissingExemptScore)
                            {
                                if (!isExtraCredit)
                                {
                                    missingCount++;
                                }
                            }
                            if (tempScore == LateIncludedScore || tempScore == MissingIncludedScore)
                            {
                                tempScore = "0";
                                if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                {
                                    double totalScore = 0.5 * tempAssignmentPoints;
                                    tempScore = totalScore.ToString("N1");
                                }
                            }
                            if (tempScore == "" && isExtraCredit == true)
                            {
                                tempScore = "0";
                            }

                            tempPointValueNoExtraCredit = tempAssignmentPoints;

                            if (tempScore == ExemptScore || tempScore == "" || tempScore == LateExemptScore || tempScore == MissingExemptScore || tempScore == HandedIn_ExemptScore || tempScore == PendingScore || tempScore == IncompleteScore || IsAObveDexSpecialScore(tempScore))
                            {
                                DataRow tempRow = dt_categoriesPartials.NewRow();
                                tempRow["StuRefNum"] = stu_refnum;
                                tempRow["CategoryID"] = tempCatID;
                                tempRow["PartialWeightedAverage"] = 0;
                                tempRow["RoundedAverage"] = 0;
                                tempRow["MissingScores"] = missingCount;
                                tempRow["IsExtraCredit"] = false;
                                dt_categoriesPartials.Rows.Add(tempRow);
                            }
                            else
                            {
                                if (tempPointValueNoExtraCredit == 0)
                                {
                                    if (isExtraCredit)
                                    {
                                        overallPoints += Convert.ToDouble(tempScore);
                                    }

                                    DataRow tempRow = dt_categoriesPartials.NewRow();
                                    tempRow["StuRefNum"] = stu_refnum;
                                    tempRow["CategoryID"] = tempCatID;
                                    tempRow["PartialWeightedAverage"] = 0;
                                    tempRow["RoundedAverage"] = 0;
                                    tempRow["MissingScores"] = missingCount;
                                    tempRow["IsExtraCredit"] = isExtraCredit;
                                    dt_categoriesPartials.Rows.Add(tempRow);
                                }
                                else
                                {
                                    tempValue = Convert.ToDouble(tempScore);
                                    overallPoints += tempValue; //overall points
                                    if (isExtraCredit == false)
                                    {
                                        overallPointsExCred += tempPointValueNoExtraCredit; //overall points ex credit
                                    }

                                    tempPointValue = tempValue / tempPointValueNoExtraCredit; //the a % out of the max
                                    if (IsGradeScaleBased)
                                    {
                                        tempPointValue = tempPointValue * grade_scale_max;
                                    }

                                    DataRow tempRow = dt_categoriesPartials.NewRow();
                                    tempRow["StuRefNum"] = stu_refnum;
                                    tempRow["CategoryID"] = tempCatID;
                                    tempRow["PartialWeightedAverage"] = 0;
                                    if (IsGradeScaleBased)
                                    {
                                        tempRow["RoundedAverage"] = tempPointValue;
                                    }
                                    else
                                    {
                                        tempRow["RoundedAverage"] = (tempPointValue * 100);
                                    }
                                    tempRow["MissingScores"] = missingCount;
                                    tempRow["IsExtraCredit"] = isExtraCredit;
                                    dt_categoriesPartials.Rows.Add(tempRow);
                                }
                            }
                        }
                        else
                        {
                            // overallPoints_local and pointsValue_local total earned and possible
                            // points over the category's active rows. The drop-lowest and
                            // recent-scores steps below repeat the weighted path's rules and write
                            // DroppedAssignment onto the same shared dt_scores rows.
                            double overallPoints_local = 0;
                            double pointsValue_local = 0;

                            string section_select = "StuRefNum = " + stu_refnum.ToString() + " AND AssignmentDate >= #" + date_from + "# AND AssignmentDate <= #" + date_to + "# AND CategoryID = " + tempCatID.ToString();
                            DataRow[] catRows = dt_scores.Select(section_select);
                            int totalForCat = catRows.Length;

                            if (calcOption == 1 && lowScoresDrop > 0)
                            {
                                if (lowScoresDrop > totalForCat)
                                {
                                    lowScoresDrop = totalForCat;
                                }
                                int dropIndex = -1;

                                for (int j = 0; j < lowScoresDrop; j++)
                                {
                                    double lowestScore = 0;
                                    double maxLow = 1000;
                                    int tempCount = 0;
                                    foreach (DataRow cRow in catRows)
                                    {
                                        if (Convert.ToBoolean(cRow["DroppedAssignment"]))
                                        {
                                            tempCount++;
                                        }
                                        else
                                        {
                                            tempCatID = Convert.ToInt32(cRow["CategoryID"]);
                                            tempAssignmentID = Convert.ToInt32(cRow["AssignmentID"]);
                                            double tempAssignmentPoints = Convert.ToDouble(cRow["AssignmentPoints"]);
                                            string tScore = Convert.ToString(cRow["Score"]);

                                            if (tScore == ExemptScore || tScore == "" || tScore == HandedIn_ExemptScore || tScore == PendingScore || tScore == IncompleteScore || IsAObveDexSpecialScore(tScore))
                                            {
                                                tempCount++;
                                            }
                                            else
                                            {
                                                if (tScore == LateExemptScore || tScore == LateIncludedScore || tScore == MissingExemptScore || tScore == MissingIncludedScore)
                                                {
                                                    tScore = "0";
                                                    if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                                    {
                                                        double totalScore = 0.5 * tempAssignmentPoints;
                                                        tScore = totalScore.ToString("N1");
                                                    }
                                                }
                                                tempPointValueNoExtraCredit = tempAssignmentPoints;
                                                tempPointValue = Convert.ToDouble(tScore);

                                                if (tempPointValueNoExtraCredit == 0)
                                                {
                                                    lowestScore = 0;
                                                }
                                                else
                                                {
                                                    lowestScore = tempPointValue / tempPointValueNoExtraCredit;
                                                    if (IsGradeScaleBased)
                                                    {
                                                        lowestScore = lowestScore * grade_scale_max;
                                                    }
                                                }
                                                if (lowestScore < maxLow)
                                                {
                                                    maxLow = lowestScore;
                                                    dropIndex = tempCount;
                                                }
                                                tempCount++;
                                            }
                                        }
                                    }
                                    if (dropIndex >= 0)
                                    {
                                        catRows[dropIndex]["DroppedAssignment"] = true;
                                    }
                                }
                            }
                            if (calcOption == 2 && recentScores > 0)
                            {
                                foreach (DataRow cRow in catRows)
                                {
                                    if (cRow["AssignmentDate"].ToString() == "")
                                    {
                                        cRow["DroppedAssignment"] = true;
                                    }
                                }
                                // get the negative of the actual recent scores b/c we just need to drop all other inactive assignments.
                                //this is to sort first by Date - though in this instance all will be the same, and then by ID descending.

                                DataRow[] orderedRows1 = dt_scores.Select(section_select, "AssignmentDate DESC, AssignmentID DESC");
                                int totalForCat1 = orderedRows1.Length;

                                if (recentScores > totalForCat1)
                                {
                                    recentScores = totalForCat1;
                                }
                                int j = 1;
                                foreach (DataRow cRow1 in orderedRows1)
                                {
                                    if (j > recentScores)
                                    {
                                        tempCatID = Convert.ToInt32(cRow1["CategoryID"]);
                                        tempAssignmentID = Convert.ToInt32(cRow1["AssignmentID"]);
                                        //Now Set all other assignments less than this to DroppedAssignment
                                        foreach (DataRow cRow2 in catRows)
                                        {
                                            if (tempCatID == Convert.ToInt32(cRow2["CategoryID"]) && tempAssignmentID == Convert.ToInt32(cRow2["AssignmentID"]))
                                            {
                                                cRow2["DroppedAssignment"] = true;
                                            }
                                        }
                                    }
                                    j++;
                                }
                            }
                            //Now after any dropping or selecting the Recent Scores we can finally calculate
                            int totalActive = 0;
                            double tempScoreValue = 0;
                            double energyAverage = 0;

                            // Final pass over the category's active rows; missing counting and
                            // code handling match the weighted path.
                            foreach (DataRow cRow in catRows)
                            {
                                if (!Convert.ToBoolean(cRow["DroppedAssignment"]))
                                {
                                    tempCatID = Convert.ToInt32(cRow["CategoryID"]);
                                    tempAssignmentID = Convert.ToInt32(cRow["AssignmentID"]);
                                    tempScore = Convert.ToString(cRow["Score"]);
                                    double tempAssignmentPoints = Convert.ToDouble(cRow["AssignmentPoints"]);

                                    if (tempScore == "" || tempScore == LateExemptScore || tempScore == LateIncludedScore || tempScore == MissingExemptScore || tempScore == MissingIncludedScore)
                                    {
                                        if (!isExtraCredit)
                                        {
                                            missingCount++;
                                        }
                                    }

                                    //Needs to be run again in case they replaced the value
                                    if (tempScore == LateIncludedScore || tempScore == MissingIncludedScore)
                                    {
                                        tempScore = "0";
                                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                                        {
                                            double totalScore = 0.5 * tempAssignmentPoints;
                                            tempScore = totalScore.ToString("N1");
                                        }
                                    }
                                    if (tempScore == "" && isExtraCredit == true)
                                    {
                                        tempScore = "0";
                                    }



                                    if (tempScore == ExemptScore || tempScore == "" || tempScore == LateExemptScore || tempScore == MissingExemptScore || tempScore == HandedIn_ExemptScore || tempScore == PendingScore
                                     || tempScore == IncompleteScore || IsAObveDexSpecialScore(tempScore))
                                    {
                                    }
                                    else
                                    {
                                        // The decaying average here also takes raw scores and only
                                        // replaces RoundedAverage; the point totals are
                                        // unaffected.
                                        tempScoreValue = Convert.ToDouble(tempScore);
                                        if (calcOption == 3 && decayingAverage > 0)
                                        {
                                            double revdecayingAverage = 1 - decayingAverage;

                                            if (totalActive == 0) // first time through get the most recent
                                            {
                                                energyAverage = tempScoreValue;
                                            }
                                            else
                                            {
                                                energyAverage = (energyAverage * revdecayingAverage) + (tempScoreValue * decayingAverage);
                                            }
                                        }
                                        tempPointValueNoExtraCredit = tempAssignmentPoints;
                                        tempPointValue = tempScoreValue;
                                        // An extra-credit row worth zero points adds only its
                                        // earned points; a row with points adds to both totals and
                                        // to totalActive; a non-extra-credit row worth zero points
                                        // adds nothing.
                                        if (tempPointValueNoExtraCredit == 0 && isExtraCredit)
                                        {
                                            overallPoints_local += tempPointValue; //overall points
                                        }
                                        else if (tempPointValueNoExtraCredit != 0)
                                        {
                                            totalActive += 1;
                                            pointsValue_local += tempPointValueNoExtraCredit;
                                            overallPoints_local += tempPointValue;
                                        }
                                    }
                                }
                            }

                            // A category with no possible points keeps its earned points only when
                            // it is extra credit, and only then gets a partial row; a regular
                            // category with nothing counted leaves no row at all.
                            if (pointsValue_local == 0)
                            {
                                if (isExtraCredit)
                                {
                                    overallPoints += overallPoints_local;
                                    DataRow tempRow = dt_categoriesPartials.NewRow();
                                    tempRow["StuRefNum"] = stu_refnum;
                                    tempRow["CategoryID"] = tempCatID;
                                    tempRow["PartialWeightedAverage"] = 0;
                                    tempRow["RoundedAverage"] = 0;
                                    tempRow["MissingScores"] = missingCount;
                                    tempRow["IsExtraCredit"] = isExtraCredit;
                                    dt_categoriesPartials.Rows.Add(tempRow);
                                }
                            }
                            else
                            {
                                // Extra-credit categories add earned points to the numerator but
                                // no possible points to the denominator, so they can push the
                                // overall ratio above 1.
                                overallPoints += overallPoints_local;
                                if (isExtraCredit == false)
                                {
                                    overallPointsExCred += pointsValue_local; //overall points ex credit
                                }
                                // tempPercent is the category's earned over possible points. On a
                                // grade scale RoundedAverage is instead the mean earned points per
                                // counted row, overallPoints_local / totalActive, unless the
                                // decaying average applies.
                                double tempPercent = (overallPoints_local) / pointsValue_local;

                                DataRow tempRow = dt_categoriesPartials.NewRow();
                                tempRow["StuRefNum"] = stu_refnum;
                                tempRow["CategoryID"] = tempCatID;
                                tempRow["PartialWeightedAverage"] = 0;
                                if (IsGradeScaleBased)
                                {
                                    if (calcOption == 3 && decayingAverage > 0)
                                    {
                                        tempRow["RoundedAverage"] = energyAverage;
                                    }
                                    else
                                    {
                                        tempRow["RoundedAverage"] = (overallPoints_local) / totalActive;
                                    }
                                }
                                else
                                {
                                    if (calcOption == 3 && decayingAverage > 0)
                                    {
                                        tempRow["RoundedAverage"] = energyAverage;
                                    }
                                    else
                                    {
                                        tempRow["RoundedAverage"] = (tempPercent * 100);
                                    }
                                }
                                tempRow["MissingScores"] = missingCount;
                                tempRow["IsExtraCredit"] = isExtraCredit;
                                dt_categoriesPartials.Rows.Add(tempRow);
                            }
                        }
                    }
                    lastCategory = tempCatID;
                }

                // step 2 - Full Gradebook Calc:
                double OverallAvg = 0;
                if (overallPointsExCred == 0)
                {
                    OverallAvg = 0;
                }
                else
                {
                    // For 45 of 50 and 18 of 20 plus 5 extra-credit points, the ratio is (45 + 18
                    // + 5) / 70 = 0.971428...; on a grade scale it is then multiplied by
                    // grade_scale_max.
                    OverallAvg = (overallPoints / (overallPointsExCred)); //percentage ready now - the actual percent number
                    if (IsGradeScaleBased)
                    {
                        OverallAvg = OverallAvg * grade_scale_max;
                    }
                }

                double total_OverallAvg = 0;
                bool IsAnythingForExtraCredit = false;
                // Only possible points on non-extra-credit work make the result usable; a student
                // with only extra-credit points gets Percentage 0 and Grade 0.
                if (overallPointsExCred != 0)
                {
                    total_OverallAvg = OverallAvg;
                    IsAnythingForExtraCredit = true;
                }

                // Rounded to five decimals with midpoints away from zero: 0.971428... × 100000
                // rounds to 97143, giving 0.97143.
                total_OverallAvg = Math.Round(total_OverallAvg * 100000, 0, MidpointRounding.AwayFromZero) / 100000;

                dt_main.Rows[i]["Percentage"] = total_OverallAvg;

                int the_grade = 0; // take the % back and convert it to the grade that we use
                if (dt_grade_cutoffs.Rows.Count == 0 || !IsAnythingForExtraCredit)
                {
                    dt_main.Rows[i]["Grade"] = 0;
                }
                else
                {
                    if (IsGradeScaleBased)
                    {
                        the_grade = FindTheGradeUsingScale(total_OverallAvg, dt_grade_cutoffs, is_round_to_determine_grades_pref);
                    }
                    else
                    {
                        the_grade = FindTheGrade((total_OverallAvg / 100), dt_grade_cutoffs, is_round_to_determine_grades_pref);
                    }

                    dt_main.Rows[i]["Grade"] = the_grade;
                }
            }
        }
        // The per-category table leaves through the out parameter; dt_main is the same object that
        // was passed in, now holding Percentage and Grade.
        dt_categoriesPartials_out = dt_categoriesPartials;
        return dt_main;
    }

    /// <summary>
    /// Maps a grade-scale value to a grade number using cutoffs sorted highest first. The value is
    /// kept to two decimals, so 3.456 becomes 345.6, rounds to 346 and comes back as 3.46; negative
    /// values become 0. The first cutoff the value meets or exceeds gives the grade. If none
    /// matches, theGrade keeps the last row's GradeNumber, the lowest cutoff's grade; an empty
    /// cutoff table returns 0.
    /// </summary>
    protected int FindTheGradeUsingScale(double overall_grade_scale, DataTable dt_grade_cutoffs, bool is_round_to_determine_grades_pref)
    {
        // rounds based on the two decimal precision - they would enter 90 for the cutoff - system would take 90.000 and would keep at only those two decimals past
        // cutoffs are only returning as ints, so this should be OK.

        int num_of_cutoffs = dt_grade_cutoffs.Rows.Count;
        int theGrade = 0;

        overall_grade_scale = overall_grade_scale * 100;
        overall_grade_scale = Math.Round(overall_grade_scale, 0, MidpointRounding.AwayFromZero) / 10 / 10; //rounds for precision to the second decimal place

        if (overall_grade_scale < 0)
        {
            overall_grade_scale = 0;
        }

        // Because cutoffs arrive highest first, stopping at the first one met picks the highest
        // cutoff reached; with an unsorted table the first cutoff met in table order would win
        // instead.
        for (int i = 0; i < num_of_cutoffs; i++)
        {
            theGrade = Convert.ToInt32(dt_grade_cutoffs.Rows[i]["GradeNumber"]);
            double theCutoff = Convert.ToDouble(dt_grade_cutoffs.Rows[i]["CutoffNumber"]);
            if (overall_grade_scale >= theCutoff)
            {
                break;
            }
        }

        return theGrade;
    }

    /// <summary>
    /// Maps a ratio to a grade number. Scaling by 10000, rounding away from zero and dividing by
    /// 100 keeps a percentage to two decimals: 0.84634 becomes 8463.4, then 8463, then 84.63.
    /// Negatives become 0. The teacher preference then rounds to a whole percent or truncates, and
    /// the cutoffs, highest first, are compared. No match returns the lowest row's grade, and no
    /// cutoffs returns 0.
    /// </summary>
    protected int FindTheGrade(double overall_percent, DataTable dt_grade_cutoffs, bool is_round_to_determine_grades_pref)
    {
        int theGrade = 0;
        double rounded_percent;

        overall_percent = overall_percent * 10000;
        rounded_percent = Math.Round(overall_percent, 0, MidpointRounding.AwayFromZero);
        rounded_percent = rounded_percent / 10d;
        overall_percent = rounded_percent / 10d; // convert it back to the correct percentage since we converted it to ex: 8175.3 above.
        if (overall_percent < 0)
        {
            overall_percent = 0;
        }

        // With rounding, 84.63 becomes 85; with truncation it becomes 84. Against cutoffs 90, 85
        // and 80, rounding returns the 85 row's grade and truncation the 80 row's grade.
        if (is_round_to_determine_grades_pref)
        {
            rounded_percent = Math.Round(overall_percent, 0, MidpointRounding.AwayFromZero);
        }
        else
        {
            //truncate 
            rounded_percent = Math.Truncate(overall_percent);
        }

        // The loop relies on LoadCourseGradeCutoffs returning the highest cutoff first, so the
        // first cutoff reached is the best grade earned.
        int num_of_cutoffs = dt_grade_cutoffs.Rows.Count; // sorted so highest is on top
        for (int i = 0; i < num_of_cutoffs; i++)
        {
            theGrade = Convert.ToInt32(dt_grade_cutoffs.Rows[i]["GradeNumber"]);
            double theCutoff = Convert.ToDouble(dt_grade_cutoffs.Rows[i]["CutoffNumber"]);
            if (rounded_percent >= theCutoff)
            {
                break;
            }
        }

        return theGrade;
    }
    
    /// <summary>
    /// True for the five codes CalculateToDate handles like ExemptScore; matching is by exact
    /// string.
    /// </summary>
    protected bool IsAObveDexSpecialScore(string score)
    {
        return (score == ExemplaryScore ||
                 score == MeetingScore ||
                 score == ApproachingScore ||
                 score == NotYetScore ||
                 score == CollectedScore);
    }

    # endregion
}
