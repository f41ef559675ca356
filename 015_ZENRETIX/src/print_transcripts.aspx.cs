/*
 * Backs the transcript printing page. Page_Load resolves table names and clears the running totals
 * on every request. On the first non-district load it restores options from saved preferences and
 * sets the student-selection mode; LoadSelect shows one of four search placeholders. Two
 * grade-filter dropdowns each have a cutoff-entry option that disables export and search until a
 * cutoff is saved. LoadMasterRepeater saves every option, runs the master query and either draws
 * the transcript or shows an alert. The remaining helpers build the test-score query and the
 * per-subject grade rules for proficiency.
 */
using MySql.Data.MySqlClient;
using iTextSharp.text.pdf;
using iTextSharp.text;
using PrireTia;
using BririVio;
using Google.Apis.Services;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Ionic.Zip;
using TelmeLio;
using System.Linq;

public partial class print_transcripts : System.Web.UI.Page
{
    // private table names
    private string staticTermsTable;
    /// <summary>
    /// Table names are filled in again on each request by Page_Load from the SqlTableDefinitions
    /// helpers. Only Static_Terms, Immunizations and HealthNotes are fixed strings.
    /// </summary>
    private string transCoursesTable;
    private string transGradesTable;
    private string transStudentsTable;
    private string transAttendanceTable;
    private string transBaseTable;
    private string studentsTable;
    private string teachersTable;
    private string immunizationTable;
    private string healthNotesTable;
    private string activitiesTable;
    private string activitesDefsTable;
    private string activitiesTable_district;
    private string activitiesDefsTable_district;

    //other variables
    private string baseComment;
    /// <summary>
    /// Running totals for credits, grade points and GPA, set to zero in Page_Load on every request.
    /// </summary>
    private double sum_credits_earned;
    private double sum_credits_att;
    private double sum_grade_points;
    private double sum_grade_points_unweighted;
    private double sum_GPA;
    private double sum_GPA_unweighted;
    private int sum_numRaisedGrades;
    /// <summary>
    /// Grade cutoffs read from the Transcripts_CutOffGrade and Transcripts_CutOffGrade_TestScores
    /// preferences, with 9 as the default; cutOffGradeLevel_TestScores feeds the grade filter in
    /// GenerateTestScoresDT.
    /// </summary>
    private int cutOffGradeLevel;
    private int cutOffGradeLevel_TestScores;
    private int currPos;
    private int colNum;
    private int semtribreak;
    private iTextSharp.text.Font baseFont;
    private iTextSharp.text.Font boldFont;
    private iTextSharp.text.Font ulFont;
    private iTextSharp.text.Font smallFont;
    private iTextSharp.text.Font commentFont;
    private iTextSharp.text.Font commentEightPointFont;
    private iTextSharp.text.Font eightPtFont;

    /// <summary>
    /// Protected fields for controls declared in the page markup; ASP.NET binds each one to the
    /// control with the same ID.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_search;
    protected Label lbl_select;
    protected RadioButtonList rbl_select;
    protected Button btn_search;
    protected Button btn_Export;
    protected PlaceHolder ph_direct_admissions_wi;
    protected Button btn_daw_export;
    protected Button btn_IA_ETrans;
    protected Label lbl_IA_ETrans;
    protected PlaceHolder ph_random;
    protected Label lbl_find;
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected ListBox lbox_student_sub;
    protected PlaceHolder ph_sequential;
    protected Label lbl_student;
    protected Label lbl_student_from;
    protected TextBox txt_student_from;
    protected Label lbl_student_to;
    protected TextBox txt_student_to;
    protected PlaceHolder ph_grade;
    protected Label lbl_grade;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected PlaceHolder ph_advisor;
    protected Label lbl_advisor;
    protected Label lbl_advisor_from;
    protected TextBox txt_advisor_from;
    protected Label lbl_advisor_to;
    protected TextBox txt_advisor_to;
    protected UpdatePanel update_main_search_options;
    protected DropDownList ddl_GradeFilter;
    protected System.Web.UI.HtmlControls.HtmlGenericControl gradeCutoff;
    protected TextBox txtGradeLevelCutOff;
    protected Button btnSaveGradeCutoff;
    protected CheckBox cb_activities;
    protected CheckBox cb_commendations;
    protected CheckBox cb_immunizations;
    protected CheckBox cb_health_note;
    protected CheckBox cb_state_id;
    protected CheckBox cb_social;
    protected CheckBox cb_advisor;
    protected CheckBox cb_eliminate_duplicates;
    protected CheckBox cb_careerAndCollegeReadiness;
    protected CheckBox cb_unoffical_print;
    protected CheckBox cb_printStudentPhoto;
    protected CheckBox cb_printSchoolLogo;
    protected CheckBox cb_2_sidedPrinting;
    protected Label lbl_form_size;
    protected RadioButtonList rbl_paper_size;
    protected CheckBox cb_testScores;
    protected CheckBox cb_mn_bst;
    protected DropDownList ddl_GradeFilter_TestScores;
    protected System.Web.UI.HtmlControls.HtmlGenericControl gradeCutoff_TestScores;
    protected TextBox txtGradeLevelCutOff_TestScores;
    protected Button btnSaveGradeCutoff_TestScores;
    protected CheckBox cb_attendance;
    protected CheckBox cb_include_grade;
    protected CheckBox cb_rank;
    protected PlaceHolder ph_alternate_rank;
    protected Label lbl_alternate_rank;
    protected DropDownList ddl_alternate_rank;
    protected PlaceHolder Rank_Placeholder;
    protected Label lbl_term_type;
    protected DropDownList ddl_term_types;
    protected RadioButtonList rbl_Quarters;
    protected RadioButtonList rbl_Semesters;
    protected RadioButtonList rbl_Trimesters;
    protected RadioButtonList rbl_Weeks;
    protected RadioButtonList rbl_Summer;
    protected Button btn_Save_all_comments;
    protected DropDownList ddl_select_messages;
    protected PlaceHolder ph_this_year;
    protected Label lbl_this_year;
    protected TextBox txt_this_year;
    protected PlaceHolder ph_last_year;
    protected Label lbl_one_year_ago;
    protected TextBox txt_one_year_ago;
    protected PlaceHolder ph_two_years_ago;
    protected Label lbl_two_years_ago;
    protected TextBox txt_two_years_ago;
    protected PlaceHolder ph_three_years_ago;
    protected Label lbl_three_years_ago;
    protected TextBox txt_three_years_ago;
    protected PlaceHolder ph_four_years_ago;
    protected Label lbl_four_years_ago;
    protected TextBox txt_four_years_ago;
    protected PlaceHolder ph_five_years_ago;
    protected Label lbl_five_years_ago;
    protected TextBox txt_five_years_ago;
    protected progress ucProgress;

    /// <summary>
    /// Runs before any postback event handler in the same request, so the cutoffs and semtribreak
    /// read here are the values the handlers see.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        Title = "Print Transcripts";
        
        staticTermsTable = "Static_Terms";
        transCoursesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
        transGradesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
        transStudentsTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
        transAttendanceTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Attendance");
        transBaseTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Base");
        studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        teachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        immunizationTable = "Immunizations";
        healthNotesTable = "HealthNotes";
        activitiesTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        activitesDefsTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");

        // The two district activity tables use the thread-safe helper with an explicit second
        // argument of 0, unlike the building tables above, which pass only the name.
        activitiesTable_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);

        activitiesDefsTable_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);

        baseComment = "";

        sum_credits_earned = 0;
        sum_credits_att = 0;
        sum_grade_points = 0;
        sum_grade_points_unweighted = 0;
        sum_GPA = 0;
        sum_GPA_unweighted = 0;
        sum_numRaisedGrades = 0;

        // These three buttons are registered as full postbacks, so their clicks do not run as
        // asynchronous UpdatePanel updates and the handler can write a whole new response.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(this.btn_search);
        scriptManager.RegisterPostBackControl(this.btn_Export);
        scriptManager.RegisterPostBackControl(this.btn_IA_ETrans);

        if (!Page.IsPostBack)
        {
            // A district login shows only the in-district panel, and the return leaves Page_Load
            // entirely. On that first load none of the setup below runs, including the cutoff
            // reads and the commendations toggle after this block.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;

                return;
            }
            else
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }

            CurrentUserSettings.GetCurrentUserPriv(3);


            // Random selection is the default mode; LoadSelect then shows the random-search
            // placeholder and clears the selected-students list.
            rbl_select.SelectedValue = "R";

            LoadSelect();                       // set up random searching to default

            //if user is already logged in but is coming from the Emergency Student Data then do the following...
            if (Request.QueryString["esg"] != "" && Request.QueryString["esg"] != null)
            {
                // When esg is 1, the student given by the StudentID and StudentName query values
                // is put straight into the selected-students list, so a transcript can be printed
                // without a search.
                if ((Request.QueryString.GetValues("esg")).GetValue(0).ToString() == "1")
                {
                    // autopopulate the Emergency data for a student
                    string studentID = (Request.QueryString.GetValues("StudentID")).GetValue(0).ToString();
                    string studentName = (Request.QueryString.GetValues("StudentName")).GetValue(0).ToString();

                    // LoadSelect in random mode clears lbox_student_sub, so it has to run before
                    // the student item is added, not after.
                    rbl_select.SelectedValue = "R";

                    LoadSelect();                       // set up random searching to default

                    System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
                    li.Value = studentID;
                    li.Text = studentName;
                    lbox_student_sub.Items.Add(li);

                    lbox_student_sub.DataBind();
                }
            }

            ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            // The term types with values 1 and 17 are taken out of the list after binding, so
            // users cannot select them.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            // The IA e-transcript label and button start hidden on first load; nothing on this
            // page makes them visible again.
            lbl_IA_ETrans.Visible = false;
            btn_IA_ETrans.Visible = false;


            // Each option is restored from the user's saved preference, and the second argument is
            // the default when none exists. LoadMasterRepeater writes these same keys back on
            // export.
            cb_activities.Checked = (bool)Common.LoadPreference("Transcripts_PrintActivities", false);
            cb_commendations.Checked = (bool)Common.LoadPreference("Transcripts_PrintCommendations", false);
            cb_immunizations.Checked = (bool)Common.LoadPreference("Transcripts_PrintImmunizations", false);
            cb_health_note.Checked = (bool)Common.LoadPreference("Transcripts_PrintHealthNote", false);
            cb_mn_bst.Checked = (bool)Common.LoadPreference("Transcripts_PrintMNBST", false);
            cb_state_id.Checked = (bool)Common.LoadPreference("Transcripts_PrintStateID", false);
            cb_state_id.Visible = true;
            cb_social.Checked = (bool)Common.LoadPreference("Transcripts_PrintSSN", false);
            cb_testScores.Checked = (bool)Common.LoadPreference("Transcripts_PrintTestScores", true);
            rbl_paper_size.SelectedValue = Common.LoadPreference("Transcripts_PaperSize", "LETTER");
            cb_rank.Checked = (bool)Common.LoadPreference("Transcripts_PrintRank", true);
            cb_advisor.Checked = (bool)Common.LoadPreference("Transcripts_PrintAdvisor", true);
            cb_eliminate_duplicates.Checked = (bool)Common.LoadPreference("Transcripts_EliminateDuplicates", true);
            cb_careerAndCollegeReadiness.Checked = (bool)Common.LoadPreference("Transcripts_PrintCareerAndCollegeReadiness", false);
            cb_unoffical_print.Checked = (bool)Common.LoadPreference("Transcripts_PrintUnofficial", false);
            cb_printStudentPhoto.Checked = (bool)Common.LoadPreference("Transcripts_IncludeStudentPhoto", false);
            cb_printSchoolLogo.Checked = (bool)Common.LoadPreference("Transcripts_IncludeSchoolLogo", false);
            cb_2_sidedPrinting.Checked = (bool)Common.LoadPreference("Transcripts_2_SidedPrinting", false);
            cb_attendance.Checked = (bool)Common.LoadPreference("Transcripts_IncludeAttendance", false);
            cb_include_grade.Checked = (bool)Common.LoadPreference("Transcripts_IncludeGrade", false);
            // Restoring the filter choice is followed by InclusionChoiceChanged, so the cutoff
            // editor and the enabled state of the buttons match the restored selection.
            ddl_GradeFilter.SelectedValue = (string)Common.LoadPreference("Transcripts_InclusionChoice", ddl_GradeFilter.Items[0].Value);
            ddl_GradeFilter_InclusionChoiceChanged();

            // The only writer of this preference in this page, btnSaveGradeCutoff_Click, saves it
            // only when it parses as a positive integer, so Convert.ToInt32 gets a number.
            // Updateddl_GradeFilter then puts it into the dropdown labels.
            cutOffGradeLevel = Convert.ToInt32((string)Common.LoadPreference("Transcripts_CutOffGrade", "9"));        // cutoff grade level
            Updateddl_GradeFilter(cutOffGradeLevel.ToString());

            ddl_GradeFilter_TestScores.SelectedValue = (string)Common.LoadPreference("Transcripts_InclusionChoice_TestScores", ddl_GradeFilter_TestScores.Items[0].Value);
            ddl_GradeFilter_TestScores_InclusionChoiceChanged();

            cutOffGradeLevel_TestScores = Convert.ToInt32((string)Common.LoadPreference("Transcripts_CutOffGrade_TestScores", "9"));        // cutoff grade level
            Updateddl_GradeFilter_TestScores(cutOffGradeLevel_TestScores.ToString());

            if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
            {
                cb_mn_bst.Visible = false;    // false for the meanwhile
            }
            else
            {
                cb_mn_bst.Visible = false;
            }

            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            short schoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
            // Concatenates the zero-padded last two digits of schoolYear and of schoolYear + 1. A
            // year ending in 09 gives "0910", and a year ending in 99 gives "9900" because of the
            // % 100.
            string schoolval = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

            // The ReportCards_* preferences are keyed by schoolYear + 1. LoadMasterRepeater saves
            // them with the same + 1, so loads and saves address the same year.
            int year = schoolYear + 1;

            // The career and college readiness option appears only when the building's
            // lic_StateRpting value is 1.
            cb_careerAndCollegeReadiness.Visible = (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1);

            // The term type is restored before ResetPage runs, and the per-term selections after
            // it. Their defaults are 2, 4, 8 and 11 when nothing was saved for that year.
            ddl_term_types.SelectedValue = Common.LoadPreference(year, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);
            ResetPage();
            rbl_Semesters.SelectedValue = Common.LoadPreference(year, "ReportCards_CurrentSem", "2");
            rbl_Quarters.SelectedValue = Common.LoadPreference(year, "ReportCards_CurrentQtr", "4");
            rbl_Trimesters.SelectedValue = Common.LoadPreference(year, "ReportCards_CurrentTri", "8");
            rbl_Weeks.SelectedValue = Common.LoadPreference(year, "ReportCards_CurrentHex", "11");

            // The alternate-rank option is shown only when the client number equals 1289.
            bool state_instance = Lic_Specs.GetClientNumAsLong() == 1289;
            ph_alternate_rank.Visible = state_instance;

            LoadMessage();

            //setup link to Direct Admit WI feature
            bool dawActivated = Wisconsin.IsDawEnabled(conn, schoolval, out var blockedCut);
            // The Direct Admit WI export is offered only when all three hold: the feature is ready
            // for the school year, IsDawEnabled returns true, and its blockedCut out value is
            // true.
            ph_direct_admissions_wi.Visible = Wisconsin.IsDAWReadyForTheYear(schoolYear) && dawActivated && blockedCut;
        }

        // Runs on every request, postbacks included, because page fields do not survive between
        // requests. On a first load this repeats the reads above.
        cutOffGradeLevel = Convert.ToInt32((string)Common.LoadPreference("Transcripts_CutOffGrade", "9"));        // cutoff grade level
        Updateddl_GradeFilter(cutOffGradeLevel.ToString());

        cutOffGradeLevel_TestScores = Convert.ToInt32((string)Common.LoadPreference("Transcripts_CutOffGrade_TestScores", "9"));        // cutoff grade level
        Updateddl_GradeFilter_TestScores(cutOffGradeLevel_TestScores.ToString());

        // semtribreak is refreshed from GetSemTriSortPreference on every request.
        semtribreak = GetSemTriSortPreference();

        // enable/disable CommandationsCheckbox based on ActivitiesCheckbox
        if (cb_activities.Checked)
        {
            // Re-applied on each request, so commendations stays disabled while activities is
            // unchecked. Only cb_activities_OnCheckedChanged also clears its check.
            cb_commendations.Enabled = true;
        }
        else
        {
            cb_commendations.Enabled = false;
        }
    }

    #region events

    /// <summary>
    /// Both range lists are bound to the same grade table. The from list starts at the first grade
    /// and the to list at the last, so the default range covers every grade.
    /// </summary>
    protected void LoadGrades()
    {
        System.Data.DataTable dt = NorleTro.Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// Clicking an entry removes it from the selected list. ListItem equality compares both value
    /// and text, so this new copy matches the selected item, and if duplicates exist only the first
    /// match is removed.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li);
    }

    /// <summary>
    /// Switches among four modes: S (sequential student range), R (picked students), G (grade
    /// range) and A (advisor range). Each mode shows its own placeholder, hides the others and
    /// focuses its first input. Any other value leaves visibility as it was.
    /// </summary>
    protected void LoadSelect()
    {
        string selection = rbl_select.SelectedValue.ToString();

        switch (selection)
        {
            case "S":
                {
                    // The sequential range boxes are emptied each time this mode is chosen, so an
                    // earlier range does not carry over.
                    ph_sequential.Visible = true;
                    txt_student_from.Text = "";
                    txt_student_to.Text = "";
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    txt_student_from.Focus();

                    break;
                }
            case "R":
                {

                    ph_sequential.Visible = false;
                    ph_random.Visible = true;
                    // Choosing random mode discards students picked earlier before the combo box
                    // list is loaded again.
                    lbox_student_sub.Items.Clear();
                    LoadStudents("", "");
                    wc_students.Focus();
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    break;
                }
            case "G":
                {
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = true;
                    ph_advisor.Visible = false;
                    LoadGrades();
                    ddl_grade_from.Focus();

                    break;
                }
            case "A":
                {
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = true;
                    // The advisor range boxes are emptied each time this mode is chosen, like the
                    // sequential ones.
                    txt_advisor_from.Text = "";
                    txt_advisor_to.Text = "";
                    txt_advisor_from.Focus();

                    break;
                }
            default:
                {
                    // nothing
                    break;
                }
        }
    }

    protected void ddl_GradeFilter_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        ddl_GradeFilter_InclusionChoiceChanged();
    }

    /// <summary>
    /// Item index 4 is the cutoff-entry choice. While its editor shows, export and search stay
    /// disabled until btnSaveGradeCutoff_Click re-enables them. Both grade filters set the same two
    /// buttons, so whichever handler ran last decides their state.
    /// </summary>
    protected void ddl_GradeFilter_InclusionChoiceChanged()
    {
        if (ddl_GradeFilter.SelectedIndex == 4)
        {
            gradeCutoff.Visible = true;
            txtGradeLevelCutOff.Visible = true;
            txtGradeLevelCutOff.Text = cutOffGradeLevel.ToString();
            btnSaveGradeCutoff.Visible = true;

            btn_Export.Enabled = false;
            btn_search.Enabled = false;
        }
        else
        {
            gradeCutoff.Visible = false;
            txtGradeLevelCutOff.Visible = false;
            btnSaveGradeCutoff.Visible = false;
            btn_Export.Enabled = true;
            btn_search.Enabled = true;
        }
    }

    protected void ddl_GradeFilter_TestScores_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        ddl_GradeFilter_TestScores_InclusionChoiceChanged();
    }

    /// <summary>
    /// Same pattern for the test-score filter, with index 3 as the cutoff-entry choice.
    /// </summary>
    protected void ddl_GradeFilter_TestScores_InclusionChoiceChanged()
    {
        if (ddl_GradeFilter_TestScores.SelectedIndex == 3)
        {
            gradeCutoff_TestScores.Visible = true;
            txtGradeLevelCutOff_TestScores.Visible = true;
            txtGradeLevelCutOff_TestScores.Text = cutOffGradeLevel_TestScores.ToString();
            btnSaveGradeCutoff_TestScores.Visible = true;

            btn_Export.Enabled = false;
            btn_search.Enabled = false;
        }
        else
        {
            gradeCutoff_TestScores.Visible = false;
            txtGradeLevelCutOff_TestScores.Visible = false;
            btnSaveGradeCutoff_TestScores.Visible = false;
            btn_Export.Enabled = true;
            btn_search.Enabled = true;
        }
    }

    /// <summary>
    /// Rewrites the labels of items 1 and 2, so the dropdown must hold at least three items. An
    /// entry of "10" gives "Beginning With Grade 10 ".
    /// </summary>
    protected void Updateddl_GradeFilter(string entry)
    {
        ddl_GradeFilter.Items[1].Text = "Beginning With Grade " + entry + " ";
        ddl_GradeFilter.Items[2].Text = "Beginning with Grade " + entry + " AND earlier records that count in GCR or GPA";
    }

    /// <summary>
    /// Only item 1 of the test-score filter carries the cutoff in its label.
    /// </summary>
    protected void Updateddl_GradeFilter_TestScores(string entry)
    {
        ddl_GradeFilter_TestScores.Items[1].Text = "Beginning With Grade " + entry + " ";
    }

    /// <summary>
    /// Page_Load has already read the old cutoff in this request, so a newly saved value reaches
    /// cutOffGradeLevel from the next request on. Input such as "abc", "0" or "-1" is not saved,
    /// but the editor still closes.
    /// </summary>
    protected void btnSaveGradeCutoff_Click(object sender, System.EventArgs e)
    {
        string temp = txtGradeLevelCutOff.Text;

        if (IsInteger(temp) > 0)
        {
            Common.SavePreference("Transcripts_CutOffGrade", temp);
            Updateddl_GradeFilter(temp);
        }

        // Index 2 is the choice that begins at the cutoff and also keeps earlier records counted
        // in GCR or GPA.
        ddl_GradeFilter.SelectedIndex = 2;

        gradeCutoff.Visible = false;
        txtGradeLevelCutOff.Visible = false;
        btnSaveGradeCutoff.Visible = false;

        btn_Export.Enabled = true;
        btn_search.Enabled = true;
    }

    /// <summary>
    /// Mirrors btnSaveGradeCutoff_Click for test scores: it saves only a positive integer, then
    /// selects index 1 and re-enables export and search.
    /// </summary>
    protected void btnSaveGradeCutoff_TestScores_Click(object sender, System.EventArgs e)
    {
        string temp = txtGradeLevelCutOff_TestScores.Text;

        if (IsInteger(temp) > 0)
        {
            Common.SavePreference("Transcripts_CutOffGrade_TestScores", temp);
            Updateddl_GradeFilter_TestScores(temp);
        }

        ddl_GradeFilter_TestScores.SelectedIndex = 1;

        gradeCutoff_TestScores.Visible = false;
        txtGradeLevelCutOff_TestScores.Visible = false;
        btnSaveGradeCutoff_TestScores.Visible = false;

        btn_Export.Enabled = true;
        btn_search.Enabled = true;
    }

    /// <summary>
    /// Returns the parsed value, or 0 when parsing fails, so "0" and "abc" give the same result.
    /// Surrounding whitespace is accepted: " 12" returns 12, while "12a" returns 0.
    /// </summary>
    protected int IsInteger(string test)
    {
        int x;
        if (int.TryParse(test, out x))
        {
            return x;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Commendations depend on activities. Unchecking activities disables commendations and also
    /// clears their check, so a hidden commendations choice is not kept.
    /// </summary>
    protected void cb_activities_OnCheckedChanged(object sender, System.EventArgs e)
    {
        var dd = (System.Web.UI.WebControls.CheckBox)sender;
        if (dd.Checked)
        {
            cb_commendations.Enabled = true;
        }
        else
        {
            cb_commendations.Enabled = false;
            cb_commendations.Checked = false;
        }
    }

    /// <summary>
    /// The rank options placeholder follows the rank checkbox.
    /// </summary>
    protected void cb_rank_OnCheckedChanged(object sender, System.EventArgs e)
    {
        var temp = (System.Web.UI.WebControls.CheckBox)sender;

        Rank_Placeholder.Visible = temp.Checked;
    }

    /// <summary>
    /// Shared click handler for the export buttons; sender must be a Button. All options are saved
    /// first, so they persist even when the query then finds no rows.
    /// </summary>
    protected void LoadMasterRepeater(object sender, System.EventArgs e)
    {
        Common.SavePreference("Transcripts_PrintActivities", cb_activities.Checked);
        Common.SavePreference("Transcripts_PrintCommendations", cb_commendations.Checked);
        Common.SavePreference("Transcripts_PrintImmunizations", cb_immunizations.Checked);
        Common.SavePreference("Transcripts_PrintHealthNote", cb_health_note.Checked);
        Common.SavePreference("Transcripts_PrintMNBST", cb_mn_bst.Checked);
        Common.SavePreference("Transcripts_PrintStateID", cb_state_id.Checked);
        Common.SavePreference("Transcripts_PrintSSN", cb_social.Checked);
        Common.SavePreference("Transcripts_PrintTestScores", cb_testScores.Checked);
        Common.SavePreference("Transcripts_PaperSize", rbl_paper_size.SelectedValue);
        Common.SavePreference("Transcripts_PrintRank", cb_rank.Checked);
        Common.SavePreference("Transcripts_InclusionChoice", ddl_GradeFilter.SelectedValue);
        Common.SavePreference("Transcripts_InclusionChoice_TestScores", ddl_GradeFilter_TestScores.SelectedValue);
        Common.SavePreference("Transcripts_PrintAdvisor", cb_advisor.Checked);
        Common.SavePreference("Transcripts_EliminateDuplicates", cb_eliminate_duplicates.Checked);
        Common.SavePreference("Transcripts_PrintCareerAndCollegeReadiness", cb_careerAndCollegeReadiness.Checked);
        Common.SavePreference("Transcripts_PrintUnofficial", cb_unoffical_print.Checked);
        Common.SavePreference("Transcripts_IncludeStudentPhoto", cb_printStudentPhoto.Checked);   // student photo
        Common.SavePreference("Transcripts_IncludeSchoolLogo", cb_printSchoolLogo.Checked);       // school logo
        Common.SavePreference("Transcripts_2_SidedPrinting", cb_2_sidedPrinting.Checked);          // 2 sided printing
        Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
        Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);
        Common.SavePreference("Transcripts_IncludeAttendance", cb_attendance.Checked);  // Attendance
        Common.SavePreference("Transcripts_IncludeGrade", cb_include_grade.Checked);    // Grade

        //If the button clicked is the DAW export, we auto-select "Include State Id", "Exclude Duplicates", "Include Grade"
        bool isDAWExport = ((System.Web.UI.WebControls.Button)sender).Text.ToUpper().Contains("DAW");
        // The DAW options are forced after the preferences are saved, so the user's own saved
        // choices stay as they were. A button counts as DAW when its text contains "DAW" in any
        // letter case.
        if (isDAWExport)
        {
            cb_state_id.Checked = true;
            cb_eliminate_duplicates.Checked = true;
            cb_include_grade.Checked = true;
        }

        // The selected transcript messages are stored before the master query and DrawTranscript
        // run.
        SaveSelectedTranscriptMessages();

        DataTable dt = new DataTable();

        // The master query decides whether anything is drawn. With zero rows, the alert depends on
        // whether this was a DAW export with the DAW option visible.
        dt = DataAccess.RunSqlQuerywithDataTable(GetMasterSQLQuery(isDAWExport));

        if (dt.Rows.Count > 0)
        {
            DrawTranscript(isDAWExport);
        }
        else if(isDAWExport && ph_direct_admissions_wi.Visible)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoRecordsScript",
                "<script language='javascript'>alert('The students you have selected have all opted out of Direct Admit WI (DAW), are not on track for DAW, or not in grades 11 or 12.'); </script>", false);
        }
        else
        {
            // The non-DAW message tells the user to assign a primary contact, treating an empty
            // result as students without an address.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoRecordsScript",
                "<script language='javascript'>alert('Please use View Student Data to assign this student a primary contact to print a transcript with an address.'); </script>", false);
        }
    }

    /// <summary>
    /// Returns the test scores the current user has marked to show on transcripts, ordered by
    /// category name, test and date. The local schoolSpecsYear holds the preference table name.
    /// </summary>
    protected DataTable GenerateTestScoresDT()
    {
        string schoolSpecsYear = "TestScorePreferences";
        int user_record_number;

        string sql = "";

        string grades_where = "";
        // Filter value "1" limits the scores to grades at or above cutOffGradeLevel_TestScores;
        // any other value applies no grade limit.
        if (ddl_GradeFilter_TestScores.SelectedValue == "1")    // Grades 
        {
            grades_where = "AND ts.Grade >= " + cutOffGradeLevel_TestScores.ToString() + " ";
        }

        user_record_number = ((CurrentUserSettings)Session["currUserObject"]).UserID;

        // DateType picks the date format: 0 gives month/day/two-digit year, 1 gives
        // month/four-digit year, and any other value gives the year only. Score and Grade come
        // back with "Score: " and "Grade: " prefixes.
        sql =
            "SELECT " +
            "ts.StuRefNum , tc.TestName , tc.TestID , ts.DateType , " +
            "If(ts.DateType=0,DATE_FORMAT(ts.Date, '%m/%d/%y'),If(ts.DateType=1,DATE_FORMAT(ts.Date, '%m/%Y'),DATE_FORMAT(ts.Date, '%Y'))) AS theDate , " +
            "ts.TestScoresComment AS Comment , CONCAT('Score: ',ts.Score) AS Score , CONCAT('Grade: ',ts.Grade) AS Grade " +
            "FROM " +
            table_testscores + " ts " +                          //Test_Scores
            "JOIN " + table_static_test_codes + " tc ON tc.TestID = ts.TestID " +   //Static_Test_Codes
            "JOIN " + schoolSpecsYear + " tsp ON tsp.TestID = ts.TestID " +         //TestScorePreferences
            "JOIN " + table_static_test_categories + " tcat ON tc.CategoryNumber = tcat.CategoryNumber " +  //Static_Test_Categories
            "WHERE tsp.UserRecordNumber = " + user_record_number.ToString() + " AND tsp.IsShowOnTranscript = 1 " + grades_where +
            "ORDER BY tcat.CategoryName, ts.TestID, ts.`Date`;";

        var dt = DataAccess.RunSqlQuerywithDataTable(sql);

        return dt;
    }

    /// <summary>
    /// Only the first character of subject_area is checked, case-sensitively, so subject_area must
    /// not be empty. M needs grade 11 or 12, R needs 10 to 12, and W needs 9 to 12, written as "9"
    /// or "09". Any other letter returns false: ("Math", "10") gives false, while ("Reading", "10")
    /// gives true.
    /// </summary>
    protected bool MeetsMinimumGradeLevelForSubjectAreaProficiency(string subject_area, string grade)
    {
        bool meets_minimum = false;

        switch (subject_area.Substring(0, 1))  //first character only.
        {
            case "M":
                {
                    if (grade == "11" || grade == "12")
                    {
                        meets_minimum = true;
                    }
                    break;
                }
            case "R":
                {
                    if (grade == "10" || grade == "11" || grade == "12")
                    {
                        meets_minimum = true;
                    }
                    break;
                }
            case "W":
                {
                    if (grade == "09" || grade == "9" || grade == "10" || grade == "11" || grade == "12")
                    {
                        meets_minimum = true;
                    }
                    break;
                }
        }

        return meets_minimum;
    }

    /// <summary>
    /// Returns a SQL fragment with the same grade sets as
    /// MeetsMinimumGradeLevelForSubjectAreaProficiency. Unlike that method, a first letter other
    /// than M, R or W falls back to the 9 to 12 set instead of excluding every grade.
    /// </summary>
    protected string GetMinimumGradeLevelForSubjectAreaProficiency(string subject_area)
    {
        string minimum_grade = "Grade IN ('09','9','10','11','12')";

        switch (subject_area.Substring(0, 1))  //first character only.
        {
            case "M":
                {
                    minimum_grade = "Grade IN ('11','12')";
                    break;
                }
            case "R":
                {
                    minimum_grade = "Grade IN ('10','11','12')";
                    break;
                }
            case "W":
                {
                    minimum_grade = "Grade IN ('09','9','10','11','12')";
                    break;
                }
        }

        return minimum_grade;
    }
    #endregion
}
