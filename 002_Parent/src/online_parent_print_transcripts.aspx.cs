/*
 * Builds a PDF transcript for one student of the signed-in parent and sends it as a download
 * stamped "Unofficial Transcript" on every page. Page_Load and the handlers keep the chosen
 * student, building and options in ViewState and offer printing only where the building allows it.
 * btn_search_Click resolves year and building table names, then draws the header, the base and
 * per-year course rows with totals, and the chosen extra sections. Layout runs in two columns per
 * page through currPos and colNum, which AddToCurrentPosition advances while reporting breaks. The
 * sum_ totals only grow, so GetBaseValuesForPrinting runs before GetCalculationsByYear is called
 * once per year.
 */
using PrireTia;
using GalmeNia;
using PrireTiaModels;
using ElsaVo;
using TelmeLio;
using DorneNia;
using LantaVo;
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

public partial class online_parent_print_transcripts : System.Web.UI.Page
{
    /// <summary>
    /// Fixed table names used as written. The unassigned names declared further down depend on the
    /// school year or on the student's building, and only btn_search_Click fills them in.
    /// </summary>
    private string immunization_table = "Immunizations";
    private string immunization_codes_table = "static_immunizations";
    private string exemption_codes_table = "static_immunizationexemptioncodes";
    private string dosage_codes_table = "static_immunizationdosagecodes";
    private string health_notes_table = "HealthNotes";

    /// <summary>
    /// Contacts and StuContactRef link a student to a family reference number. The student query
    /// joins both, so it returns a row only when the selected student belongs to the signed-in
    /// parent's family.
    /// </summary>
    private string contacts_table = "Contacts";
    private string stucontactref_table = "StuContactRef";
    private string stucontactrefother_table = "StuContactRefOther";

    /// <summary>
    /// Per-building transcript table names, resolved from pStuBuilding at the start of
    /// btn_search_Click. They are empty on every other request, so the helpers that read them only
    /// work once that handler has set them.
    /// </summary>
    private string transcript_courses_table;
    private string transcript_grades_table;
    private string transcript_students_table;
    private string transcript_attendance_table;
    private string transcript_table;

    /// <summary>
    /// Test score tables joined in GenerateTestScoresDT. The preferences table supplies
    /// IsShowOnTranscript, which limits the list to tests marked for transcripts, and the
    /// categories table gives the sort order.
    /// </summary>
    private string test_scores_table = "TestScores";
    private string test_score_preferences_table = "TestScorePreferences";
    private string static_test_codes_table = "Static_TestCodes";
    private string static_test_categories_table = "static_test_categories";

    /// <summary>
    /// Maps a stored result number to its result type code, which GenerateGradAssessmentDT compares
    /// against the pass codes and the exempt codes.
    /// </summary>
    private string standard_results_types_table = "static_standards_resulttypes";
    /// <summary>
    /// Year-specific names (schedule grades, students, teachers) or year-and-building-specific
    /// names (courses, sections, grade values), all assigned at the top of btn_search_Click before
    /// the first query.
    /// </summary>
    private string schedule_grades_table;
    private string schedule_grades_other_table;
    private string courses_table;
    private string course_sections_table;
    private string grade_values_table;
    private string students_table;
    private string teachers_table;

    /// <summary>
    /// Static term list joined on TermCode in SQLSelectA and SQLSelectA2, so each transcript row
    /// gets its short term description in the Term column.
    /// </summary>
    private string static_terms_table = "Static_Terms";

    /// <summary>
    /// Activity tables of the student's building. The _district set below resolves the same base
    /// names for building 0, and GenerateActivityDT merges both sets with UNION.
    /// </summary>
    private string activities_table;
    private string activities_defs_table;
    private string activities_commendations_table;
    private string activities_commendations_link_table;

    private string activities_table_district;
    private string activities_defs_table_district;
    private string activities_commendations_table_district;
    private string activities_defs_main_table_district;
    private string activities_commendations_link_table_district;

    /// <summary>
    /// SQL fragments filled by SQLSelectBuild. SQLSelectA and SQLSelectA2 end in "a.Year = ", so
    /// callers append a year such as 2015 and then SQLSelectB, which closes the statement with its
    /// ORDER BY.
    /// </summary>
    private string SQLSelectA;
    private string SQLSelectB;
    private string SQLSelectA2;

    /// <summary>
    /// Default cut-off grades for the two grade filters. As instance fields they start at 9 again
    /// on every request. btn_search_Click overwrites cutOffGradeLevel only when the custom-cutoff
    /// filter value is chosen.
    /// </summary>
    private int cutOffGradeLevel = 9;
    private int cutOffGradeLevel_TestScores = 9;
    /// <summary>
    /// Horizontal padding in points. DrawData and DrawDataTest take it off both sides of every text
    /// box, so text never touches a box edge.
    /// </summary>
    private int hPad = 2;
    /// <summary>
    /// Set by GetTranscriptYearsTableWithEarlier when earlier-grade years exist and their detail
    /// was requested. While true, each year whose estimated grade is at or below the cut-off also
    /// pulls the SQLSelectA2 rows. Reset to false for each student.
    /// </summary>
    private bool includeTransDetailForEarlierGcrGpa;
    /// <summary>
    /// BaseComment text from the student's Transcript_Base row, printed under the opening
    /// cumulative line. It stays empty when the row is missing or cannot be converted.
    /// </summary>
    private string baseComment;
    /// <summary>
    /// Running totals for the student being printed. GetBaseValuesForPrinting seeds them from
    /// Transcript_Base and GetCalculationsByYear adds each year, so the Cum line after a year shows
    /// the base values plus every year processed so far.
    /// </summary>
    private double sum_credits_earned;
    private double sum_credits_att;
    private double sum_grade_points;
    private double sum_grade_points_unweighted;
    private double sum_GPA;
    private double sum_GPA_unweighted;
    /// <summary>
    /// Count of raised grades over all years so far. Only the client 1668 branch of
    /// GetCalculationsByYear uses it, adding 0.038 per raised grade to the cumulative GPA.
    /// </summary>
    private int sum_numRaisedGrades;
    /// <summary>
    /// The student's current grade from the student query. GetGradeLevel works backward from it,
    /// and SQLSelectBuild and GetCalculationsByYear compare it with 9 for client-specific rules.
    /// </summary>
    private int stuGradeLevel;
    /// <summary>
    /// Layout cursor shared by all drawing code. currPos is the distance in points from the top of
    /// the page, and colNum (1 or 2) selects the colLeft and colRight entries in use.
    /// AddToCurrentPosition, StartNewPage, StartNewImmPage and DrawTranscriptHeaders move them.
    /// </summary>
    private int currPos;
    private int colNum;
    /// <summary>
    /// SortScheduleByPreference value of the building. btn_search_Click picks one of four
    /// TermNumber-to-group mappings from it: 0, 1, 2, or any other value.
    /// </summary>
    private int semtribreak;

    /// <summary>
    /// Created in btn_search_Click before any drawing. The drawing helpers read these fields
    /// directly instead of taking fonts as parameters, so they must not run before the fonts are
    /// set.
    /// </summary>
    private Font baseFont;
    private Font boldFont;
    private Font ulFont;
    private Font smallFont;
    private Font commentFont;
    private Font commentEightPointFont;
    private Font eightPtFont;

    /// <summary>
    /// Student reference number kept in ViewState so it survives postbacks; it reads as an empty
    /// string until set. The value comes from GetStuRefNum and is spliced into the student queries,
    /// so it holds either digits or nothing.
    /// </summary>
    private string pStuRefNum
    {
        get
        {
            string val = (string)ViewState["pStuRefNum"];
            if (val != null)
            {
                return val;
            }
            return string.Empty;
        }
        set
        {
            ViewState["pStuRefNum"] = value;
        }
    }

    /// <summary>
    /// Building number of the selected student, padded to three digits by GetStuBuildingNum. It is
    /// used for the building specs and for the per-building table names, and reads as an empty
    /// string until set.
    /// </summary>
    private string pStuBuilding
    {
        get
        {
            string val = (string)ViewState["pStuBuilding"];
            if (val != null)
            {
                return val;
            }
            return string.Empty;
        }
        set
        {
            ViewState["pStuBuilding"] = value;
        }
    }

    /// <summary>
    /// Resident status of the student being printed. btn_search_Click stores it from each student
    /// row before GetCalculationsByYear passes it to the client 1928 and 2474 checks. Unlike the
    /// string properties it has no empty default, so it must be written before it is read.
    /// </summary>
    private Int16 pStuResidentStatus
    {
        get
        {
            return (Int16)ViewState["pStuResidentStatus"];
        }
        set
        {
            ViewState["pStuResidentStatus"] = value;
        }
    }

    // support parent access and client preference for parents language
    public string parent_language
    {
        // Empty string until Page_Load stores the default language. Any value other than "en"
        // makes Page_Load and the student change handler call TranslateLanguage.
        get
        {
            string val = (string)ViewState["parent_language"];
            if (val != null)
            {
                return val;
            }
            return string.Empty;
        }
        set
        {
            ViewState["parent_language"] = value;
        }
    }

    /// <summary>
    /// Family reference of the signed-in parent, taken from LantaVo.Parent on the first request.
    /// The student query requires a contact row with this number, which ties the transcript to the
    /// parent's own students.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            string val = (string)ViewState["FamRefNum"];
            if (val != null)
            {
                return val;
            }
            return string.Empty;
        }
        set
        {
            ViewState["FamRefNum"] = value;
        }
    }

    /// <summary>
    /// Table of the parent's students kept in ViewState; null until LoadStudents fills it. The
    /// dropdown carries the actual selection across postbacks.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            DataTable val = (DataTable)ViewState["studentsOfParent"];
            if (val != null)
            {
                return val;
            }

            return null;
        }
        set
        {
            ViewState["studentsOfParent"] = value;
        }
    }

    /// <summary>
    /// ASP.NET accepts a master page change only up to PreInit, so the mobile or desktop layout has
    /// to be chosen here, before the controls are built.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    /// <summary>
    /// Sets up the form on the first request only. The transcript itself is built in
    /// btn_search_Click on a later postback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Set Script Manager to be able to register postback controls.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_search);

        // On postbacks, ViewState restores the controls and the pStu properties, so none of this
        // setup runs again.
        if (!Page.IsPostBack)
        {
            // The dropdown must be bound before GetStuRefNum and GetStuBuildingNum read its
            // selected value just below. With no explicit selection, the first student in the list
            // is used.
            LoadStudents();

            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();
            pStuRefNum = GetStuRefNum();
            pStuBuilding = GetStuBuildingNum();

            // Access is shown by default; CheckAccess may hide it once a valid student is known.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            // Term types feed the class-rank term choice. ResetPage shows only the radio list that
            // matches the selected type.
            ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();

            //Remove 1 - Yearlong and 17 - Other 
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            // After the removals the first remaining type is selected, and ResetPage shows its
            // term list. The rank calculation later reads whichever list matches this type.
            ddl_term_types.SelectedIndex = 0;
            ResetPage();

            // Term 1 is preselected in these four lists, so each of them has a selected term when
            // the rank calculation reads it.
            rbl_Semesters.SelectedValue = "1";
            rbl_Quarters.SelectedValue = "1";
            rbl_Trimesters.SelectedValue = "1";
            rbl_Weeks.SelectedValue = "1";

            // Default section choices. Several are overridden right below by building or client
            // settings.
            cb_activities.Checked = true;
            cb_commendations.Checked = true;
            cb_advisor.Checked = true;
            // Career and college readiness is offered and preselected only when the building's
            // lic_StateRpting setting equals 1.
            cb_careerAndCollegeReadiness.Visible = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_StateRpting == 1;
            cb_careerAndCollegeReadiness.Checked = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_StateRpting == 1;
            cb_health_note.Checked = true;
            cb_immunizations.Checked = true;
            cb_rank.Checked = true;
            cb_state_id.Checked = true;
            cb_testScores.Checked = true;
            cb_includeGrade.Checked = true;

            //Turn off Health Notes on Portal
            cb_health_note.Checked = false;
            cb_health_note.Visible = false;

            // For the client numbers listed in IsHideRankClient, the rank option is unchecked and
            // hidden.
            if (IsHideRankClient())
            {
                cb_rank.Checked = false;
                cb_rank.Visible = false;
            }

            // Selecting the first filter entry hides the custom cut-off controls.
            // UpdateDDL_GradeFilter then writes the default cut-off of 9 into the labels of
            // entries 1 and 2.
            ddl_GradeFilter.SelectedValue = ddl_GradeFilter.Items[0].Value;
            ddl_GradeFilter_InclusionChoiceChanged();
            UpdateDDL_GradeFilter(cutOffGradeLevel.ToString());

            // Same setup for the test score grade filter, whose custom cut-off entry sits at index
            // 3.
            ddl_GradeFilter_TestScores.SelectedValue = ddl_GradeFilter_TestScores.Items[0].Value;
            ddl_GradeFilter_TestScores_InclusionChoiceChanged();
            UpdateDDL_GradeFilter_TestScores(cutOffGradeLevel_TestScores.ToString());

            // Stored in an instance field, which does not survive to the print postback;
            // btn_search_Click reads it again.
            semtribreak = GetSemTriSortPreference();

            if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_StateRpting == 1)
            {
                cb_mn_bst.Visible = false;
            }
            else
            {
                cb_mn_bst.Visible = false;
            }

            // An empty reference means the dropdown value was missing or not all digits. In that
            // case the access check is skipped and the default shown state stays.
            if (pStuRefNum.Length > 0)
            {
                CheckAccess();
            }

            // Only a language other than "en" triggers translation, and TranslateLanguage itself
            // acts only on "es".
            parent_language = LantaVo.Language.GetDefaultLanguage();
            if (parent_language != "en")
            {
                TranslateLanguage();
            }

            // The form lives in an UpdatePanel, so it is refreshed explicitly after the changes
            // above.
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Reads the building's admin settings and switches between the print form and the no-access
    /// message. The first row is read without a row check, so the admin info table must hold a row
    /// for the building.
    /// </summary>
    protected void CheckAccess()
    {
        DataTable dt = LantaVo.Parent.LoadAdminInfo(GetStuBuildingNum());

        // When the transcripts flag is on, the form and button are enabled and the rank option
        // follows the building's class-rank flag. Otherwise the form is hidden and the button
        // disabled.
        bool is_transcripts_portal_check = Convert.ToBoolean(dt.Rows[0]["IsTranscriptsCheck"]);

        if (is_transcripts_portal_check)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_search.Enabled = true;

            //display the option to include Class Rank on transcripts only if Allow Class Rank on Parent Portal is set as ON
            ph_class_rank.Visible = cb_rank.Checked = Convert.ToBoolean(dt.Rows[0]["IsAllowClassRankCheck"]);
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;

            if (!is_transcripts_portal_check)
            {
                lbl_no_access.Text = "Print Transcripts is currently disabled at this student's building.";
            }
            else
            {
                lbl_no_access.Text = "This feature has been disabled at this student's building.";
            }

            // With the button disabled, printing stays blocked until a student of a permitted
            // building is chosen.
            btn_search.Enabled = false;
        }
    }

    /// <summary>
    /// Fills the student dropdown. Each item's value, StuRefBuilding, is a reference number and a
    /// building number joined by '-', which GetStuRefNum and GetStuBuildingNum split apart.
    /// </summary>
    protected void LoadStudents()
    {
        bool includeNames = false;
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(includeNames);

        ddl_student_names.DataTextField = "FullName";
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }

    /// <summary>
    /// The new student may belong to another building, so the reference, the building and the
    /// access check are all recomputed before the panel refresh.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        pStuRefNum = GetStuRefNum();
        pStuBuilding = GetStuBuildingNum();

        if (pStuRefNum.Length > 0)
        {
            CheckAccess();
        }

        // CheckAccess may have rewritten lbl_no_access in English, so the translation is applied
        // again.
        if (parent_language != "en")
        {
            TranslateLanguage();
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Commendations can only be chosen together with activities. Unchecking activities also
    /// unchecks commendations.
    /// </summary>
    protected void cb_activities_OnCheckedChanged(object sender, EventArgs e)
    {
        if (((CheckBox)sender).Checked)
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
    /// The alternate rank choice only matters while rank is included, so it is shown and enabled
    /// together with the checkbox.
    /// </summary>
    protected void cb_rank_OnCheckedChanged(object sender, EventArgs e)
    {
        if (((CheckBox)sender).Checked)
        {
            Rank_Placeholder.Visible = true;
            ddl_alternate_rank.Enabled = true;
        }
        else
        {
            Rank_Placeholder.Visible = false;
            ddl_alternate_rank.Enabled = false;
        }
    }

    /// <summary>
    /// The test score grade filter can only be changed while test scores are included.
    /// </summary>
    protected void cb_testScores_OnCheckedChanged(object sender, EventArgs e)
    {
        if (((CheckBox)sender).Checked)
        {
            ddl_GradeFilter_TestScores.Enabled = true;
        }
        else
        {
            ddl_GradeFilter_TestScores.Enabled = false;
        }
    }

    /// <summary>
    /// Builds the whole PDF and sends it as a download. Table names, fonts and the sort preference
    /// come first, because every helper reads them from fields. Each student row is then laid out
    /// section by section, and the finished file is watermarked and written to the response.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // DEFINE VALUES
        students_table = SqlTableDefinitions.GetAYearTablename("Students");
        // The students, teachers and schedule tables are named for the current school year only.
        teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        schedule_grades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        schedule_grades_other_table = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        // Courses, sections and grade values are named by year and building. pStuBuilding, such as
        // "007", is converted to its integer building number for the name lookup.
        courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(pStuBuilding));
        course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", Convert.ToInt32(pStuBuilding));
        grade_values_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues", Convert.ToInt32(pStuBuilding));

        // Transcript tables are named by building only. Each row carries its own Year, which the
        // queries filter on.
        transcript_courses_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", Convert.ToInt32(pStuBuilding));
        transcript_grades_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", Convert.ToInt32(pStuBuilding));
        transcript_students_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", Convert.ToInt32(pStuBuilding));
        transcript_attendance_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Attendance", Convert.ToInt32(pStuBuilding));
        transcript_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Base", Convert.ToInt32(pStuBuilding));

        activities_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", Convert.ToInt32(pStuBuilding));
        activities_defs_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", Convert.ToInt32(pStuBuilding));
        activities_commendations_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Commendations", Convert.ToInt32(pStuBuilding));
        activities_commendations_link_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsRef", Convert.ToInt32(pStuBuilding));

        // Building 0 gives the district-wide activity tables, which GenerateActivityDT merges with
        // the building's own using UNION.
        activities_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);
        activities_defs_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);
        activities_commendations_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Commendations", 0);
        // Resolves to the same table name as activities_defs_table_district. GenerateActivityDT
        // uses it for the district commendation join.
        activities_defs_main_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);
        activities_commendations_link_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsRef", 0);

        // the sort preference is only loaded on the first request, so reload it for this postback
        semtribreak = GetSemTriSortPreference();

        // The client number drives many branches below. roundGPAnumbers is the number of GPA
        // decimals and is used as the "N" format count: 2 gives "N2" and prints 3.456 as 3.46.
        int clientNum = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum;
        int roundGPAnumbers = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
        // Orientation is set to Portrait here. fileName is only the name offered in the download
        // header.
        string pageOrientation = "Portrait";
        string fileName = "Transcripts.pdf";
        string paperSize = "Letter";
        // Any selection other than Legal ends with Letter paper.
        if (rbl_paper_size.SelectedValue.Equals("Legal"))
        {
            paperSize = "Legal";
        }
        else if (rbl_paper_size.SelectedValue.Equals("Letter"))
        {
            paperSize = "Letter";
        }

        // CREATE DOCUMENT
        Document document;
        if (paperSize == "Legal")
        {
            document = new Document(PageSize.LEGAL);
        }
        else
        {
            document = new Document(PageSize.LETTER);
        }
        // DEFINE FILE  NAME
        string filepath = Path.GetTempFileName();
        FileStream f = new FileStream(filepath, FileMode.Create);
        // CREATE WRITER INSTANCE
        PdfWriter writer = PdfWriter.GetInstance(document, f);
        // DEFINE LANDSCAPE OR PORTRAIT
        if (pageOrientation == "Landscape")
        {
            if (paperSize == "Legal")
            {
                document.SetPageSize(PageSize.LEGAL.Rotate());
            }
            else
            {
                document.SetPageSize(PageSize.LETTER.Rotate());
            }
        }
        // OPEN THE DOCUMENT FOR WRITING
        document.Open();

        // DEFINE PAGE SIZE
        Rectangle pageSize = document.PageSize;
        // Direct content draws at absolute positions, outside the document's own text flow. Every
        // section below is placed by hand with rectangles and ColumnText.
        PdfContentByte cb = writer.DirectContent;
        Rectangle line;
        // Line spacing is 1.1 times the font size, which gives 9.9 points for the 9-point fonts.
        float leading = 1.1f;

        // Font Directory
        FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath(@"fonts\"));

        // STATUS
        string status;
        // Becomes true once the first student is drawn. The first student reuses the page opened
        // above and later students start a new page. At the end it decides between sending the PDF
        // and deleting the empty file.
        bool atLeastOneExists = false;

        // Get Column Arrays
        float[] colLeft = new float[3];
        float[] colRight = new float[3];

        // DEFINE THE HEIGHT OF THE COLUMNS FOR PRINTING ON THE PAGE AND THE X FOR VARIOUS PLACES
        // IF MORE VALUES ARE ADDED, THE X NEEDS TO BE ADJUSTED.
        int colTop = 118;
        int colBottom = (int)pageSize.Height - 80;

        //FONTS
        baseFont = GetCurrentFont("Helvetica", 9, false, false, false);
        boldFont = GetCurrentFont("Helvetica", 9, true, false, false);
        ulFont = GetCurrentFont("Helvetica", 9, false, false, true);
        smallFont = GetCurrentFont("Helvetica", 9, false, false, false);
        commentFont = GetCurrentFont("Helvetica", 9, false, true, false);
        commentEightPointFont = GetCurrentFont("Helvetica", 8, false, true, false);
        eightPtFont = GetCurrentFont("Helvetica", 8, false, false, false);

        // Standard row step in points, passed to AddToCurrentPosition for most printed lines.
        int yearsHeight = 10;

        // One query fetches everything the headers and sections need about the student. The join
        // through StuContactRef and Contacts returns rows only for a student linked to this
        // family, so any other student gives no rows, no pages and no download. The legal name is
        // used when both legal last and first names are filled, and a missing graduation date
        // becomes eight spaces.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StudentID , (CASE WHEN s.LegalLastName IS NOT NULL AND s.LegalLastName != '' AND s.LegalFirstName IS NOT NULL AND s.LegalFirstName != '' THEN CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) END) AS FullName , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth , s.Grade , s.GeneralStateId AS StateID , scro.MarssAlternateId AS Marss , scro.CPRCourseCompletion , s.IsRanked , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge, IF(ISNULL(scro.GraduationDate), SPACE(8), DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y')) AS GraduationDate , t.Teacher AS AdvisorName FROM " + students_table + " s JOIN " + stucontactref_table + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + contacts_table + " c ON scr.FamRefNum = c.FamRefNum LEFT JOIN " + stucontactrefother_table + " scro ON s.StuRefNum = scro.StuRefNum LEFT JOIN " + teachers_table + " t ON t.TeacherNumber = s.Homeroom WHERE s.StuRefNum = " + pStuRefNum + " AND c.FamRefNum = " + pFamRefNum + ";");
        // Reset before the loop; StartNewPage sets currPos again for each student.
        currPos = 10;

        //rank  

        DataTable dt_class_rank = new DataTable();
        DataTable dt_class_rank_Unweighted = new DataTable();

        if (cb_rank.Checked)
        {
            // sch_year comes from the current building specs and currentSchYear from the session
            // value; both are passed unchanged to the rank calculation.
            int sch_year = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

            int currentSchYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

            // The selected term type decides which radio list supplies the term number. Any type
            // not listed below leaves term at 0.
            int termType = Convert.ToInt32(ddl_term_types.SelectedItem.Value);

            int term = 0;

            switch (termType)
            {
                //Quarters
                case 4:
                    {
                        term = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                        break;
                    }

                //Semesters
                case 2:
                    {
                        term = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                        break;
                    }

                //Trimesters
                case 8:
                    {
                        term = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                        break;
                    }

                //Weeks
                case 11: // Weeks
                    {
                        term = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                        break;
                    }

                //Summer
                case 35:
                    {
                        term = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                        break;
                    }
            }

            // Converts the chosen term into the term number that the rank calculation uses for
            // this client.
            int term_grade_num_for_sp = Lic_Specs.GetCumInfoGPATerm(term, clientNum);

            // Grade values of the student's building, passed to both rank calculations.
            DataTable dt = DorneNia.Grades.LoadSysInfoGradeValues((short)11, Convert.ToInt32(pStuBuilding));

            // Populated wiith all grades pertaining to the building chosen.
            DataTable grade_levels = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade FROM " + students_table + " WHERE DbBuildingNumber = " + pStuBuilding + ";");

            // Will check for how to calculate class rank - Client Spec + Class Rank Preference

            bool belowGraduationGA4ClassRankDate = false;

            if (clientNum == 1289 && ddl_alternate_rank.SelectedValue == "Capped")
            {
                belowGraduationGA4ClassRankDate = true; // only use the multiple grades calculation
            }

            // The true argument requests the weighted rank. The unweighted rank below passes false
            // and is calculated, and later read, only for unweighted-rank clients.
            dt_class_rank = DorneNia.Grades.CalculateClassRankMultipleGrades(grade_levels, dt, term_grade_num_for_sp, clientNum, pStuBuilding, currentSchYear, sch_year, true, belowGraduationGA4ClassRankDate);

            //Unweighted rank clients have access to weighting values columns
            if (DorneNia.Grades.IsUnweightedCumAndRankClient(clientNum))
            {
                dt_class_rank_Unweighted = DorneNia.Grades.CalculateClassRankMultipleGrades(grade_levels, dt, term_grade_num_for_sp, clientNum, pStuBuilding, currentSchYear, sch_year, false, belowGraduationGA4ClassRankDate);
            }
        }

        //rank
        var dv_class_rank = new DataView();
        var dv_attendance = new DataView();

        // Attendance for all of the student's years is loaded once here and filtered per year in
        // the attendance section.
        if (cb_attendance.Checked)
        {
            dv_attendance = new DataView(GetAttendanceData());
        }

        //START PDF BUILD

        foreach (DataRow dr_students in dt_students.Rows)
        {
            int commentCount;
            // Each student starts in the left column.
            colNum = 1;

            // PIECES INFORMATION
            baseComment = "";

            // Totals are reset per student because GetBaseValuesForPrinting and
            // GetCalculationsByYear only ever add to them.
            sum_credits_earned = 0;
            sum_credits_att = 0;
            sum_grade_points = 0;
            sum_grade_points_unweighted = 0;
            sum_GPA = 0;
            sum_GPA_unweighted = 0;
            sum_numRaisedGrades = 0;

            // Cleared per student; GetTranscriptYearsTableWithEarlier may set it again for this
            // student.
            includeTransDetailForEarlierGcrGpa = false;

            #region "Main Transcript Section"
            // GET DATA FOR MAIN TRANSCRIPT

            // PAGE 1
            if (atLeastOneExists == true)
            {
                StartNewPage(cb, pageSize, dr_students, true);
            }
            else
            {
                StartNewPage(cb, pageSize, dr_students, false);
                atLeastOneExists = true;
            }

            // Stored for GetCalculationsByYear, which passes it to the client 1928 and 2474
            // checks.
            pStuResidentStatus = Convert.ToInt16(dr_students["ResidentStatus"]);
            // Current grade, read by GetGradeLevel, by SQLSelectBuild and by the client rules in
            // GetCalculationsByYear.
            stuGradeLevel = Convert.ToInt32(dr_students["Grade"]);

            // Start Column Information - Columns for this
            // PDF exist at position 1 and position 2 in the
            // two arrays
            //
            // Position 0 should stay an empty value to
            // represent the full page with no columns

            colLeft[1] = 35;
            // Both paper sizes are 612 points wide, so colLeft becomes {0, 35, 341} and colRight
            // {0, 276, 582}. colLeft[colNum] is the left edge that every row offset below is added
            // to.
            colLeft[2] = ((pageSize.Width / 2) + 35);

            colRight[1] = ((pageSize.Width / 2) - 30);
            colRight[2] = (pageSize.Width - 30);
            // END Column Information

            // Start TRANSCRIPT
            // START LINE after student info
            line = new Rectangle(50, currPos + 3, 92, (currPos + 4));
            DrawLine(cb, pageSize, line);
            // END LINE

            // ADD TRANSCRIPT
            status = "Transcript";
            // The heading sits between the short rule on its left and a longer rule that ends 20
            // points before the column's right edge.
            line = new Rectangle(98, currPos, 150, (currPos + 11));
            DrawData(status, cb, boldFont, leading, pageSize, hPad, line, "Left");

            // ADD LINE AFTER TRANSCRIPT
            line = new Rectangle(155, currPos + 3, ((int)colRight[colNum] - 20), (currPos + 4));
            DrawLine(cb, pageSize, line);
            // END TRANSCRIPT

            // GET THE VALUES
            GetBaseValuesForPrinting();

            // PRINT THE VALUES
            if (sum_credits_earned != 0 || sum_credits_att != 0 || sum_grade_points != 0 || baseComment != "")
            {

                // AddToCurrentPosition moves currPos down and returns 0 when the row still fits, 1
                // when it wrapped to the top of the next column, and 2 when it passed the second
                // column. On 1 the course headings are redrawn; on 2 a new page with the student
                // header starts and the headings are redrawn. The same pattern follows each
                // printed line below.
                switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                {
                    case 0:
                        {
                            // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                            break;
                        }
                    case 1:
                        {
                            // NEW COLUMN
                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                            break;
                        }
                    case 2:
                        {
                            // NEW PAGE
                            StartNewPage(cb, pageSize, dr_students, true);
                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                            break;
                        }
                }


                // CREDITS EARNED
                status = "Cred Earned";
                // Column labels use the same x ranges as the numbers printed under them. They are
                // right-aligned so the digits line up under the labels.
                line = new Rectangle(colLeft[colNum] + 20, currPos, colLeft[colNum] + 90, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                // CREDITS ATTEMPTED
                status = "Cred Att";
                line = new Rectangle(colLeft[colNum] + 90, currPos, colLeft[colNum] + 135, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                // GRADE POINTS
                status = "Grade Pts";
                line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 175, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                // GPA
                status = "GPA";
                line = new Rectangle(colLeft[colNum] + 175, currPos, colLeft[colNum] + 215, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                // next line Actual Amounts

                switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                {
                    case 0:
                        {
                            // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                            break;
                        }
                    case 1:
                        {
                            // NEW COLUMN
                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                            break;
                        }
                    case 2:
                        {
                            // NEW PAGE
                            StartNewPage(cb, pageSize, dr_students, true);
                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                            break;
                        }
                }

                // CUM. 
                status = "Cum:";
                // The first Cum line holds only the Transcript_Base values, before any year is
                // added.
                line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 50, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                // CREDITS EARNED
                status = sum_credits_earned.ToString("#0.000");
                // "#0.000" prints three decimals and at least one integer digit: 12.5 prints as
                // 12.500 and 0 as 0.000.
                line = new Rectangle(colLeft[colNum] + 50, currPos, colLeft[colNum] + 90, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                // CREDITS ATTEMPTED
                status = sum_credits_att.ToString("#0.000");
                line = new Rectangle(colLeft[colNum] + 90, currPos, colLeft[colNum] + 135, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                // GRADE POINTS
                status = sum_grade_points.ToString("#0.000");
                line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 175, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                // GPA
                status = sum_GPA.ToString("N" + roundGPAnumbers.ToString());
                // Printed with the client's GPA decimals. GetBaseValuesForPrinting already rounded
                // sum_GPA to the same number of places.
                line = new Rectangle(colLeft[colNum] + 175, currPos, colLeft[colNum] + 215, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                {
                    case 0:
                        {
                            // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                            break;
                        }
                    case 1:
                        {
                            // NEW COLUMN
                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                            break;
                        }
                    case 2:
                        {
                            // NEW PAGE
                            StartNewPage(cb, pageSize, dr_students, true);
                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                            break;
                        }
                }
            }

            // ADD IN ANY BASE COMMENTS FOR THIS STUDENT
            if (baseComment != "")
            {
                // SET THE COMMENT COUNT TO AT LEAST ONE LINE
                commentCount = yearsHeight;

                // BASE COMMENTS
                status = baseComment;
                line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 252, (currPos + 11));

                // go to eight-point font if there's room
                float testCommentLength = 4;

                // The text is measured at 9 points first, then at 8 points. If it is still too
                // wide, the box grows in height so the text can wrap.
                if (baseFont.GetCalculatedBaseFont(false).GetWidthPoint(status, baseFont.Size) + testCommentLength >= (252 - 5))
                {
                    if (eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(status, eightPtFont.Size) + testCommentLength >= (252 - 5))
                    {
                        // The box starts two lines tall (22 points) and grows by 11 while a
                        // simulated draw still reports leftover text, up to 110 points. A comment
                        // needing three lines overflows at 22, fits at 33, and the loop ends at
                        // 33.
                        int testmove = 22;
                        line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 252, (currPos + testmove));

                        while ((DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left", true) && testmove <= 100))
                        {
                            testmove = testmove + 11;
                            line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 252, (currPos + testmove));
                        }

                        // The taller box becomes the row height, so the next row starts below the
                        // whole comment.
                        if (testmove > commentCount)
                        {
                            commentCount = testmove;
                        }
                        // The real draw happens only after the simulation has fixed the height.
                        DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left");
                    }
                    else
                    {
                        line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 252, (currPos + 11));
                        DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left");
                    }
                }
                else
                {
                    line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 252, (currPos + 11));
                    DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");
                }
                // END base fonts

                switch (AddToCurrentPosition(commentCount, colBottom, colTop))
                {
                    case 0:
                        {
                            // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                            break;
                        }
                    case 1:
                        {
                            // NEW COLUMN
                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                            break;
                        }
                    case 2:
                        {
                            // NEW PAGE
                            StartNewPage(cb, pageSize, dr_students, true);
                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                            break;
                        }
                }
            }
            // END BASE COMMENTS

            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);

            // BUILD SQL STATEMENT
            SQLSelectBuild();

            DataTable tempYearFirstCut = new DataTable();
            DataTable repeater_ds = new DataTable();

            // Filter "1" lists the years at or above the cut-off plus earlier years that count in
            // GPA or GCR, without detail for the earlier ones. Filter "2" lists the same years and
            // turns on detail for the earlier ones.
            if (ddl_GradeFilter.SelectedItem.Value == "1")
            {
                tempYearFirstCut = GetTranscriptYearsTableWithEarlier(cutOffGradeLevel, false);
                repeater_ds = GetTranscriptRepeaterYearDisplay(tempYearFirstCut);
            }
            else if (ddl_GradeFilter.SelectedItem.Value == "2")
            {
                tempYearFirstCut = GetTranscriptYearsTableWithEarlier(cutOffGradeLevel, true);
                repeater_ds = GetTranscriptRepeaterYearDisplay(tempYearFirstCut);
            }
            else if (ddl_GradeFilter.SelectedItem.Value == "4")
            {
                // Filter "4" takes the cut-off typed by the user. A blank box leaves both tables
                // empty, which prints the no-records message.
                if (txtGradeLevelCutOff.Text.Trim() != "")
                {
                    try
                    {
                        // A non-numeric entry makes Convert.ToInt32 throw. The catch shows an
                        // alert and leaves the year tables empty.
                        cutOffGradeLevel = Convert.ToInt32(txtGradeLevelCutOff.Text.Trim());
                        tempYearFirstCut = GetTranscriptYearsTableWithEarlier(cutOffGradeLevel, true);
                        repeater_ds = GetTranscriptRepeaterYearDisplay(tempYearFirstCut);
                    }
                    catch (Exception ex)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('There was an error reading the cutoff grade that was entered. Make sure it is a valid grade number. " + HttpUtility.JavaScriptStringEncode(ex.Message) + "'); </script>", false);

                    }
                }
            }
            else
            {
                // Any other filter value lists every transcript year of the student.
                tempYearFirstCut = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear FROM " + transcript_students_table + " WHERE StuRefNum = " + pStuRefNum + " ORDER BY Year;");
                repeater_ds = GetTranscriptRepeaterYearDisplay(tempYearFirstCut);
            }

            // theYear is stored as a string, so the sort is textual; four-digit years sort the
            // same way as numbers.
            DataView dv_repeater_ds = new DataView(repeater_ds);

            // build our current school info for our comparisons for later		
            dv_repeater_ds.Sort = "theYear";


            // With no years at all, a single bold message replaces the year sections and two blank
            // rows follow it.
            if (dv_repeater_ds.Count <= 0)
            {
                status = "No Transcript Records exist for this student.";
                line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 215, (currPos + 11));
                DrawData(status, cb, boldFont, leading, pageSize, hPad, line, "Left");

                currPos += yearsHeight * 2;
            }
            else
            {
                foreach (DataRowView drv in dv_repeater_ds)
                {
                    // The "theYear" refers to how we would label a transcript, i.e. 14-15 is 2015 on transcript
                    string theYear = drv["theYear"].ToString();

                    DataTable transcriptMathData = new DataTable();
                    // The year is spliced between the two fragments, as in SQLSelectA + "2015" +
                    // SQLSelectB.
                    transcriptMathData = DataAccess.RunSqlQuerywithDataTable(SQLSelectA + theYear + SQLSelectB);

                    // CourseWeight becomes display text. It is blank when the course, grade or
                    // student row does not count toward credit, or when the weight is 0. When an
                    // earned-credit override is set, the override replaces it with a star: an
                    // override of 0.5 prints as 0.500*.
                    foreach (DataRow dr in transcriptMathData.Rows)
                    {
                        if (!Convert.ToBoolean(dr["IsCourseInGCR"]) || !Convert.ToBoolean(dr["IsGradeInGCR"])
                            || !Convert.ToBoolean(dr["IsCredit"]) || Convert.ToDouble(dr["CourseWeight"]) == 0)
                        {
                            dr["CourseWeight"] = "";
                        }
                        else
                        {
                            double overrideCredits = Convert.ToDouble(dr["CreditsEarnedOverride"]);

                            if (overrideCredits > 0)
                            {
                                dr["CourseWeight"] = overrideCredits.ToString("N3") + "*";
                            }
                        }
                    }

                    // Estimated grade in that year, computed back from the current grade; see
                    // GetGradeLevel.
                    int currGradeLevel = GetGradeLevel(Convert.ToInt32(theYear), stuGradeLevel);
                    // Earlier-grade detail is added only when it was requested and the year's
                    // estimated grade is at or below the cut-off.
                    if (includeTransDetailForEarlierGcrGpa && currGradeLevel <= cutOffGradeLevel)
                    {
                        DataTable extraData = DataAccess.RunSqlQuerywithDataTable(SQLSelectA2 + theYear + SQLSelectB);
                        if (extraData.Rows.Count > 0)
                        {
                            foreach (DataRow dr in extraData.Rows)
                            {
                                if (!Convert.ToBoolean(dr["IsCourseInGCR"]) || !Convert.ToBoolean(dr["IsGradeInGCR"])
                                    || !Convert.ToBoolean(dr["IsCredit"]) || Convert.ToDouble(dr["CourseWeight"]) == 0)
                                {
                                    dr["CourseWeight"] = "";
                                }
                                else
                                {
                                    double overrideCredits = Convert.ToDouble(dr["CreditsEarnedOverride"]);

                                    if (overrideCredits > 0)
                                    {
                                        dr["CourseWeight"] = overrideCredits.ToString("N3") + "*";
                                    }
                                }
                            }
                            // Rows are copied by ItemArray. This works because SQLSelectA2 selects
                            // the same columns in the same order as SQLSelectA.
                            for (int i = 0; i < extraData.Rows.Count; i++)
                            {
                                transcriptMathData.Rows.Add(extraData.Rows[i].ItemArray);
                            }
                        }
                    }

                    // The year banner and the Grade line appear only for years that have detail
                    // rows.
                    if (transcriptMathData.Rows.Count > 0)
                    {
                        // get school year for this year we are looping through (business logic for grade at that time)
                        // this will usually be the previous year in this loop, but older transcripts need this for older data
                        int prevCalYear = Convert.ToInt16(drv["theYear"].ToString()) - 1;
                        string schYearStr = String.Format("{0:00}{1:00}", (prevCalYear % 100), ((prevCalYear + 1) % 100));
                        string s_students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schYearStr);
                        string ts_students_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", Convert.ToInt32(pStuBuilding));

                        string grade = "";

                        // use enrollment data if it exists, else use transcript data
                        if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(prevCalYear)))
                        {
                            DataTable dt_stu_year = DataAccess.RunSqlQuerywithDataTable("SELECT s.Grade From " + s_students_table + " s Where s.StuRefNum = " + pStuRefNum + " ; ");
                            if (dt_stu_year.Rows.Count > 0)
                            {
                                grade = dt_stu_year.Rows[0]["Grade"].ToString();
                            }
                        }
                        else
                        {
                            DataTable dt_stu_year = DataAccess.RunSqlQuerywithDataTable("SELECT ts.GradeLevel From " + ts_students_table + " ts Where ts.StuRefNum = " + pStuRefNum + " AND ts.Year=" + Convert.ToInt16(drv["theYear"].ToString()).ToString() + " ; ");
                            if (dt_stu_year.Rows.Count > 0)
                            {
                                grade = dt_stu_year.Rows[0]["GradeLevel"].ToString();
                            }
                        }

                        // START LINE
                        line = new Rectangle(colLeft[colNum], currPos + 3, colLeft[colNum] + 42, (currPos + 4));
                        // The year banner is a short rule, a centered label such as "2014-2015"
                        // from GetTranscriptRepeaterYearDisplay, and a rule running to 20 points
                        // before the column edge.
                        DrawLine(cb, pageSize, line);
                        // END LINE

                        // START YEAR
                        status = drv["theYearDisplay"].ToString();
                        line = new Rectangle(colLeft[colNum] + 45, currPos, colLeft[colNum] + 105, (currPos + 11));
                        DrawData(status, cb, boldFont, leading, pageSize, hPad, line, "Center");
                        // END YEAR

                        // START LINE AFTER YEAR
                        line = new Rectangle(colLeft[colNum] + 110, currPos + 3, ((int)colRight[colNum] - 20), (currPos + 4));
                        DrawLine(cb, pageSize, line);
                        // END LINE AFTER YEAR
                        switch (AddToCurrentPosition(yearsHeight + 1, colBottom, colTop))
                        {
                            case 0:
                                {
                                    // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                    break;
                                }
                            case 1:
                                {
                                    // NEW COLUMN
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                            case 2:
                                {
                                    // NEW PAGE
                                    StartNewPage(cb, pageSize, dr_students, true);
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                        }

                        // Printed only when a grade was found and the grade option is checked. The
                        // advance below runs either way, so a blank row is left when the grade is
                        // not printed.
                        if (grade != "" && cb_includeGrade.Checked)
                        {
                            // START YEAR
                            status = "Grade: " + grade;
                            line = new Rectangle(colLeft[colNum], currPos, colLeft[colNum] + 105, (currPos + 11));
                            DrawData(status, cb, boldFont, leading, pageSize, hPad, line, "Left");
                            // END YEAR
                        }

                        switch (AddToCurrentPosition(yearsHeight + 1, colBottom, colTop))
                        {
                            case 0:
                                {
                                    // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                    break;
                                }
                            case 1:
                                {
                                    // NEW COLUMN
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                            case 2:
                                {
                                    // NEW PAGE
                                    StartNewPage(cb, pageSize, dr_students, true);
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                        }

                    }

                    // START TSwhile read ARRAY
                    foreach (DataRow dr in transcriptMathData.Rows)
                    {
                        // Each row gets a SemTriNum group, which the sort below uses and which
                        // decides where a separating rule is drawn. The mapping depends on
                        // semtribreak; C# tries case 35 before default no matter where it is
                        // written.
                        int semTriNum = Convert.ToInt32(dr["TermNumber"].ToString());

                        // Preference 0: for example TermNumber 4 goes to group 1, 6 falls to group
                        // 2 by default, and summer (35) becomes group 3.
                        if (semtribreak == 0)
                        {
                            // this will split out our semesters or trimesters from our quarters
                            switch (semTriNum)
                            {
                                case 2:
                                case 4: // Quarter 2
                                case 5: // Quarter 3
                                case 8: // Trimester 2
                                case 11: // Weeks
                                case 12: // Trimester 1
                                case 13: // Trimester 3
                                    // this will give term 1 of semesters/trimesters
                                    dr["SemTriNum"] = 1;
                                    break;
                                default:
                                    dr["SemTriNum"] = 2;
                                    break;

                                case 35:
                                    dr["SemTriNum"] = 3;
                                    break;
                            }
                        }
                        else if (semtribreak == 1)
                        {
                            // this will split out our semesters or trimesters from our quarters
                            switch (semTriNum)
                            {
                                case 4: // Quarter 2
                                case 8: // Trimester 2
                                case 11: // Weeks
                                case 12: // Trimester 1
                                    // this will give term 1 of semesters/trimesters
                                    dr["SemTriNum"] = 1;
                                    break;
                                case 2: // Quarter 1
                                case 5: // Quarter 3 
                                case 9: // Trimester 3
                                case 13: // Semester 2/1/2 
                                case 14: // Trimester 2
                                    dr["SemTriNum"] = 2;
                                    break;
                                default:
                                    dr["SemTriNum"] = 3;
                                    break;
                                case 35:
                                    dr["SemTriNum"] = 4;
                                    break;

                            }
                        }
                        else if (semtribreak == 2)
                        {
                            // this will split out our semesters or trimesters from our quarters
                            switch (semTriNum)
                            {
                                case 4: // Quarter 2
                                case 11: // Weeks
                                    // this will give term 1 of semesters/trimesters
                                    dr["SemTriNum"] = 1;
                                    break;
                                case 2: // Quarter 1
                                case 5: // Quarter 3
                                case 8: // Trimester 2
                                case 12: // Trimester 1
                                case 13: // Semester 2 OR 1 OR 2
                                    dr["SemTriNum"] = 2;
                                    break;
                                case 6: // Quarter 4
                                case 9: // Trimester 3
                                case 14: // Trimester 2
                                    dr["SemTriNum"] = 3;
                                    break;
                                default:
                                    dr["SemTriNum"] = 4;
                                    break;
                                case 35:
                                    dr["SemTriNum"] = 5;
                                    break;
                            }
                        }
                        else
                        {
                            // this will split out our semesters or trimesters from our quarters
                            switch (semTriNum)
                            {
                                case 11: // Weeks
                                    // this will give term 1 of semesters/trimesters
                                    dr["SemTriNum"] = 1;
                                    break;
                                case 4: // Quarter 2
                                case 8: // Trimester 2
                                case 12: // F1
                                    dr["SemTriNum"] = 2;
                                    break;
                                case 2: // Quarter 1
                                case 5: // Quarter 3
                                case 13: // Semester 2, 1, 2
                                    dr["SemTriNum"] = 3;
                                    break;
                                case 9: // Trimester 3
                                case 14: // Trimester 2
                                    dr["SemTriNum"] = 4;
                                    break;
                                case 6: // Quarter 4
                                case 15: // Trimester 1
                                    dr["SemTriNum"] = 5;
                                    break;
                                case 16:
                                default:
                                    dr["SemTriNum"] = 6;
                                    break;
                                case 35:
                                    dr["SemTriNum"] = 7;
                                    break;
                            }
                        }
                    }
                    // END TSwhile read ARRAY

                    DataView dv = transcriptMathData.DefaultView;

                    // Rows sort by year, group, the TermSortOrder built by the SQL CASE, term
                    // number and course number. Within a group, TermNumber 11 sorts first, then 4,
                    // 12, 8 and so on.
                    dv.Sort = "Year, SemTriNum, TermSortOrder, TermNumber, CourseNum";

                    // Sentinel value: the first row takes its own group, so no separating rule is
                    // drawn above it.
                    string tempSemTriNum = "START";

                    foreach (DataRowView drv2 in dv)
                    {
                        // Row height starts at one line and grows when the course name or the
                        // comment wraps.
                        commentCount = yearsHeight;

                        if (tempSemTriNum == "START")
                        {
                            tempSemTriNum = drv2["SemTriNum"].ToString();
                        }

                        // The short year label turns "2015" into "14-15", so it needs a four-digit
                        // year.
                        string tYear = drv2["Year"].ToString();

                        // START YEARSWHILE READ
                        status = (Convert.ToString((Convert.ToInt32(tYear) - 1)).Substring(2, 2) + "-" + tYear.Substring(2, 2));
                        line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 35, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");
                        // END YEARSWHILE READ



                        // START SEMtermWHILE READ
                        status = drv2["Term"].ToString();
                        line = new Rectangle(colLeft[colNum] + 35, currPos, colLeft[colNum] + 65, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");
                        // END SEMtermWHILE READ

                        // CP START COURSE NAME WHILE READ
                        status = drv2["CourseName"].ToString();
                        // The course name box runs from +58 to +164 and overlaps the Term box. Its
                        // measured width decides the font size.
                        line = new Rectangle(colLeft[colNum] + 58, currPos, colLeft[colNum] + 164, (currPos + 11));

                        float testCommentLength = 4;

                        // The limits are 98 points at 9 points and 108 points at 8 points. A name
                        // too wide even at 8 points gets a fixed two-line box of 22 points,
                        // without the growth loop used for comments.
                        if (baseFont.GetCalculatedBaseFont(false).GetWidthPoint(status, baseFont.Size) + testCommentLength >= (165 - 67))
                        {
                            if (eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(status, eightPtFont.Size) + testCommentLength >= (165 - 57))
                            {
                                int testmove = 22;
                                line = new Rectangle(colLeft[colNum] + 58, currPos, colLeft[colNum] + 164, (currPos + testmove));

                                if (testmove > commentCount)
                                {
                                    commentCount = testmove;
                                }

                                DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left");
                            }
                            else
                            {
                                line = new Rectangle(colLeft[colNum] + 58, currPos, colLeft[colNum] + 164, (currPos + 11));
                                DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left");
                            }


                        }
                        else
                        {
                            // A name that fits at 9 points gets a box ending at +155.
                            line = new Rectangle(colLeft[colNum] + 58, currPos, colLeft[colNum] + 155, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");
                        }


                        // END COURSE NAME WHILE READ		

                        // START GRADE WHILE READ
                        status = drv2["GradeName"].ToString();
                        // The grade prints between +165 and +185.
                        line = new Rectangle(colLeft[colNum] + 165, currPos, colLeft[colNum] + 185, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");
                        // END GRADE WHILE READ		

                        // START CREDIT WHILE READ	
                        int creditRightSubtraction = 215; // number of points from right column min

                        status = drv2["CourseWeight"].ToString();
                        if (status.Contains("*")) // looking for override. if present, we need more space to print credits
                        {
                            creditRightSubtraction = 216;
                        }
                        line = new Rectangle(colLeft[colNum] + 185, currPos, colLeft[colNum] + creditRightSubtraction, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");
                        // END CREDIT WHILE READ


                        // Start *COMMENT
                        if (drv2["Comment"].ToString().Length > 0)
                        {
                            // A star in the Cm column marks a row whose comment is printed under
                            // it.
                            line = new Rectangle(colLeft[colNum] + creditRightSubtraction, currPos, colLeft[colNum] + 236, (currPos + 11));
                            DrawData("*", cb, baseFont, leading, pageSize, hPad, line, "Center");
                        }
                        // END *COMMENT

                        // START TRANSFER WHILE READ
                        if (Convert.ToBoolean(drv2["IsTransfer"].ToString()))
                        {
                            status = "Y";
                        }
                        else
                        {
                            status = " ";
                        }
                        line = new Rectangle(colLeft[colNum] + 233, currPos, colLeft[colNum] + 252, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Center");
                        // END TRANSFER WHILE READ

                        // Start *COMMENT2
                        if (drv2["Comment"].ToString().Length > 0)
                        {

                            // The comment is printed under the row in italics, prefixed with a
                            // star. DrawDataTest measures how much taller than one line the text
                            // needs, and testmove adds 20 points to that: a one-line comment gives
                            // 20, a two-line comment 31.
                            status = drv2["Comment"].ToString();
                            line = new Rectangle(colLeft[colNum] + 10, currPos + 11, colLeft[colNum] + 215, (currPos + 22));
                            int testmove = (2 * yearsHeight) + DrawDataTest("*" + status, cb, commentFont, leading, pageSize, hPad, line, "Left", 11);
                            // Integer division moves currPos down by a quarter of the current row
                            // height (10/4 = 2) before the comment is drawn at its final position.
                            switch (AddToCurrentPosition(commentCount / 4, colBottom, colTop))
                            {
                                case 1:
                                    {
                                        // NEW COLUMN
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                                case 2:
                                    {
                                        // NEW PAGE
                                        StartNewPage(cb, pageSize, dr_students, true);
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                                case 0:
                                    {
                                        // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                        break;
                                    }
                            }
                            // The comment is drawn after that move, so after a column or page
                            // break it lands at the new position.
                            line = new Rectangle(colLeft[colNum] + 10, currPos + 11, colLeft[colNum] + 215, (currPos + 11 + testmove));
                            DrawData("*" + status, cb, commentFont, leading, pageSize, hPad, line, "Left");

                            // The comment height becomes the row height when it is larger, so the
                            // next row starts below the comment.
                            if (testmove > commentCount)
                            {
                                commentCount = testmove;
                            }
                        }
                        // End *COMMENT 2

                        // PRINT UNDERLINE IF NOT THE SAME SEMester / TRIMESTER
                        if (tempSemTriNum != drv2["SemTriNum"].ToString())
                        {
                            // START UNDERLINE SEMester / TRIMESTER
                            line = new Rectangle(colLeft[colNum], currPos - 2, ((int)colRight[colNum] - 20), (currPos - 1));
                            DrawLine(cb, pageSize, line);
                            tempSemTriNum = drv2["SemTriNum"].ToString();
                            // End TERM UNDERLINE IF
                        }



                        // STAY BETWEEN HEIGHTS AND WIDTH OF COLUMNS
                        switch (AddToCurrentPosition(commentCount, colBottom, colTop))
                        {
                            case 0:
                                {
                                    // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                    break;
                                }
                            case 1:
                                {
                                    // NEW COLUMN
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                            case 2:
                                {
                                    // NEW PAGE
                                    StartNewPage(cb, pageSize, dr_students, true);
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                        }

                    }

                    // START CummulativeWHILE READ
                    string credEarnedYear, credAttYear, gradePtsYear, GPAYear;

                    // Runs for every listed year, even one whose detail rows are not printed, so
                    // years listed only through the earlier-GPA/GCR rule still add to the
                    // cumulative totals.
                    GetCalculationsByYear(theYear, out credEarnedYear, out credAttYear, out gradePtsYear, out GPAYear, stuGradeLevel);
                    // END CummulativeWHILE READ

                    if (transcriptMathData.Rows.Count > 0)
                    {

                        // CURRENT CREDITS/ETC LABEL
                        switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                        {
                            case 0:
                                {
                                    // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                    break;
                                }
                            case 1:
                                {
                                    // NEW COLUMN
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                            case 2:
                                {
                                    // NEW PAGE
                                    StartNewPage(cb, pageSize, dr_students, true);
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                        }

                        // CREDITS EARNED
                        status = "Cred Earned";
                        line = new Rectangle(colLeft[colNum] + 20, currPos, colLeft[colNum] + 90, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // CREDITS ATTEMPTED
                        status = "Cred Att";
                        line = new Rectangle(colLeft[colNum] + 90, currPos, colLeft[colNum] + 135, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // GRADE POINTS
                        status = "Grade Pts";
                        line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 175, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // DISPLAY GPA
                        status = "GPA";
                        line = new Rectangle(colLeft[colNum] + 175, currPos, colLeft[colNum] + 215, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");
                        // END CURRENT CREDITS/ETC. LABEL

                        switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                        {
                            case 0:
                                {
                                    // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS

                                    break;
                                }
                            case 1:
                                {
                                    // NEW COLUMN
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                            case 2:
                                {
                                    // NEW PAGE
                                    StartNewPage(cb, pageSize, dr_students, true);
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                        }

                        // YEAR
                        status = "Year:";
                        // The Year line shows this year's totals; the Cum line after it shows the
                        // running totals including this year.
                        line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 50, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                        // CREDITS EARNED
                        status = credEarnedYear;
                        line = new Rectangle(colLeft[colNum] + 55, currPos, colLeft[colNum] + 90, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // CREDITS ATTEMPTED
                        status = credAttYear;
                        line = new Rectangle(colLeft[colNum] + 90, currPos, colLeft[colNum] + 135, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // GRADE POINTS
                        status = gradePtsYear;
                        line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 175, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // GPA
                        status = GPAYear;
                        line = new Rectangle(colLeft[colNum] + 175, currPos, colLeft[colNum] + 215, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");
                        switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                        {
                            case 0:
                                {
                                    // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                    break;
                                }
                            case 1:
                                {
                                    // NEW COLUMN
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                            case 2:
                                {
                                    // NEW PAGE
                                    StartNewPage(cb, pageSize, dr_students, true);
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                        }

                        // CUMULATIVE
                        status = "Cum:";
                        line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 50, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                        // CREDITS EARNED
                        status = sum_credits_earned.ToString("#0.000");
                        line = new Rectangle(colLeft[colNum] + 50, currPos, colLeft[colNum] + 90, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // CREDITS ATTEMPTED
                        status = sum_credits_att.ToString("#0.000");
                        line = new Rectangle(colLeft[colNum] + 90, currPos, colLeft[colNum] + 135, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // GRADE POINTS
                        status = sum_grade_points.ToString("#0.000");
                        line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 175, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // GPA
                        status = sum_GPA.ToString("N" + roundGPAnumbers.ToString());
                        line = new Rectangle(colLeft[colNum] + 175, currPos, colLeft[colNum] + 215, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        // END STUDENT CUM GPA FOR THE YEAR
                        switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                        {
                            case 0:
                                {
                                    // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                    break;
                                }
                            case 1:
                                {
                                    // NEW COLUMN
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                            case 2:
                                {
                                    // NEW PAGE
                                    StartNewPage(cb, pageSize, dr_students, true);
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                        }

                        // SECTION BEING ADDED ACCORDING TO CLENT #1668

                        if (DorneNia.Grades.IsUnweightedCumAndRankClient(clientNum))
                        {
                            // Current Pos is different than the above

                            // UNWEIGHTED Cum.
                            status = "Unweighted Cum:";
                            line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 90, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                            // CREDITS ATTEMPTED
                            status = sum_credits_att.ToString("#0.000");
                            line = new Rectangle(colLeft[colNum] + 90, currPos, colLeft[colNum] + 135, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                            // GRADE POINTS
                            status = sum_grade_points_unweighted.ToString("#0.000");
                            line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 175, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                            // GPA
                            status = sum_GPA_unweighted.ToString("N" + roundGPAnumbers.ToString());
                            line = new Rectangle(colLeft[colNum] + 175, currPos, colLeft[colNum] + 215, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                            switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                            {
                                case 0:
                                    {
                                        // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                        break;
                                    }
                                case 1:
                                    {
                                        // NEW COLUMN
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                                case 2:
                                    {
                                        // NEW PAGE
                                        StartNewPage(cb, pageSize, dr_students, true);
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                            }
                        }

                        // ATTENDANCE SECTION
                        if (cb_attendance.Checked)
                        {
                            switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                            {
                                case 0:
                                    {
                                        // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                        break;
                                    }
                                case 1:
                                    {
                                        // NEW COLUMN
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                                case 2:
                                    {
                                        // NEW PAGE
                                        StartNewPage(cb, pageSize, dr_students, true);
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                            }


                            // GetAttendanceData starts from Transcript_Students with a LEFT JOIN,
                            // so each transcript year has at least one row, with zeros when no
                            // attendance is stored. Rows[0] relies on that.
                            dv_attendance.RowFilter = "Year = " + theYear + " AND StuRefNum = " + pStuRefNum;
                            DataTable attendanceTable = dv_attendance.ToTable();

                            // Transferred attendance gets a note line before the counts.
                            if (Convert.ToBoolean(attendanceTable.Rows[0]["IsTransferAttendance"]))
                            {
                                //transfer attendance
                                status = "* Transferred Attendance";
                                line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 215, (currPos + 11));
                                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                                switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                                {
                                    case 0:
                                        {
                                            // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                            break;
                                        }
                                    case 1:
                                        {
                                            // NEW COLUMN
                                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                            break;
                                        }
                                    case 2:
                                        {
                                            // NEW PAGE
                                            StartNewPage(cb, pageSize, dr_students, true);
                                            DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                            break;
                                        }
                                }
                            }

                            // days absent
                            var daysAbsent = Convert.ToDouble(attendanceTable.Rows[0]["DaysAbsent"]);
                            var daysAbsentExcused = Convert.ToDouble(attendanceTable.Rows[0]["DaysAbsentExcused"]);
                            var daysAbsentUnexcused = Convert.ToDouble(attendanceTable.Rows[0]["DaysAbsentUnexcused"]);

                            status = "Days Absent: " + daysAbsent.ToString() + " (" + daysAbsentExcused.ToString() +
                                     " Excused, " + daysAbsentUnexcused.ToString() + " Unexcused)";
                            line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 215, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                            switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                            {
                                case 0:
                                    {
                                        // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                        break;
                                    }
                                case 1:
                                    {
                                        // NEW COLUMN
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                                case 2:
                                    {
                                        // NEW PAGE
                                        StartNewPage(cb, pageSize, dr_students, true);
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                            }

                            // days present		
                            var daysPresent = Convert.ToDouble(attendanceTable.Rows[0]["DaysPresent"]);

                            status = "Days Present: " + daysPresent.ToString();
                            line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 105, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                            switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                            {
                                case 0:
                                    {
                                        // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                        break;
                                    }
                                case 1:
                                    {
                                        // NEW COLUMN
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                                case 2:
                                    {
                                        // NEW PAGE
                                        StartNewPage(cb, pageSize, dr_students, true);
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                            }

                            // days enrolled		
                            var daysEnrolled = Convert.ToDouble(attendanceTable.Rows[0]["DaysEnrolled"]);

                            status = "Days Enrolled: " + daysEnrolled.ToString();
                            line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 105, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                            switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                            {
                                case 0:
                                    {
                                        // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                        break;
                                    }
                                case 1:
                                    {
                                        // NEW COLUMN
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                                case 2:
                                    {
                                        // NEW PAGE
                                        StartNewPage(cb, pageSize, dr_students, true);
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                            }


                            // tardies
                            var daysTardy = Convert.ToDouble(attendanceTable.Rows[0]["DaysTardy"]);
                            var daysTardyExcused = Convert.ToDouble(attendanceTable.Rows[0]["DaysTardyExcused"]);
                            var daysTardyUnexcused = Convert.ToDouble(attendanceTable.Rows[0]["DaysTardyUnexcused"]);

                            status = "Tardies: " + daysTardy.ToString() + " (" + daysTardyExcused.ToString() +
                                     " Excused, " + daysTardyUnexcused.ToString() + " Unexcused)";
                            line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 215, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                            switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                            {
                                case 0:
                                    {
                                        // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                                        break;
                                    }
                                case 1:
                                    {
                                        // NEW COLUMN
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                                case 2:
                                    {
                                        // NEW PAGE
                                        StartNewPage(cb, pageSize, dr_students, true);
                                        DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                        break;
                                    }
                            }

                        }

                        // One blank row ends each year.
                        switch (AddToCurrentPosition(yearsHeight, colBottom, colTop))
                        {
                            case 0:
                                {
                                    // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES

                                    break;
                                }
                            case 1:
                                {
                                    // NEW COLUMN
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                            case 2:
                                {
                                    // NEW PAGE
                                    StartNewPage(cb, pageSize, dr_students, true);
                                    DrawTranscriptHeaders(cb, pageSize, colLeft[colNum]);
                                    break;
                                }
                        }
                    }
                }


            }


            // The test scores section is after the transcript
            if (cb_testScores.Checked)
            {
                // START LINE
                line = new Rectangle(colLeft[colNum], currPos + 3, colLeft[colNum] + 42, (currPos + 4));
                DrawLine(cb, pageSize, line);
                // END LINE

                // TEST SCORES
                status = "Test Scores";
                line = new Rectangle(colLeft[colNum] + 45, currPos, colLeft[colNum] + 115, (currPos + 11));
                DrawData(status, cb, boldFont, leading, pageSize, hPad, line, "Center");

                // LINE AFTER TEST SCORES
                line = new Rectangle(colLeft[colNum] + 120, currPos + 3, ((int)colRight[colNum] - 20), (currPos + 4));
                DrawLine(cb, pageSize, line);


                // TEST SCORES DETAIL

                DataTable dt_testscores = GenerateTestScoresDT();

                foreach (DataRow dr_testscores in dt_testscores.Rows)
                {
                    // An entry takes two rows, or three when it has a comment.
                    int rows = 2;

                    status = dr_testscores["Comment"].ToString();

                    if (status.Length > 0)
                    {
                        rows = 3;
                    }

                    // If the whole entry would reach the column bottom, currPos is advanced by its
                    // full height, so the break comes before the entry starts. Otherwise one row
                    // of spacing is added. Column breaks here do not redraw the course headings,
                    // which test scores do not use.
                    if (CheckPageBottom(rows * yearsHeight, colBottom))
                    {
                        if (AddToCurrentPosition(rows * yearsHeight, colBottom, colTop) == 2)
                        {
                            StartNewPage(cb, pageSize, dr_students, true);
                        }
                    }
                    else
                    {
                        if (AddToCurrentPosition(yearsHeight, colBottom, colTop) == 2)
                        {
                            StartNewPage(cb, pageSize, dr_students, true);
                        }
                    }

                    // The test name gets a full-width line, with the date, score and grade on the
                    // line below it.
                    status = dr_testscores["TestName"].ToString();
                    line = new Rectangle(colLeft[colNum] + 5, currPos, (int)colRight[colNum] - 5, (currPos + 11));
                    DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                    if (AddToCurrentPosition(yearsHeight, colBottom, colTop) == 2)
                    {
                        StartNewPage(cb, pageSize, dr_students, true);
                    }

                    // The date, score and grade boxes sit end to end: +25 to +85, +85 to +155 and
                    // +155 to +215.
                    int testDateRightSubtract = 25;
                    int testDateLeftAdd = 60;

                    status = dr_testscores["theDate"].ToString();
                    line = new Rectangle(colLeft[colNum] + testDateRightSubtract, currPos, colLeft[colNum] + testDateRightSubtract + testDateLeftAdd, (currPos + 11));
                    DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                    testDateRightSubtract = testDateRightSubtract + testDateLeftAdd;
                    testDateLeftAdd = 70;

                    status = dr_testscores["Score"].ToString();
                    line = new Rectangle(colLeft[colNum] + testDateRightSubtract, currPos, colLeft[colNum] + testDateRightSubtract + testDateLeftAdd, (currPos + 11));
                    DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                    testDateRightSubtract = testDateRightSubtract + testDateLeftAdd;
                    testDateLeftAdd = 60;

                    status = dr_testscores["Grade"].ToString();
                    line = new Rectangle(colLeft[colNum] + testDateRightSubtract, currPos, colLeft[colNum] + testDateRightSubtract + testDateLeftAdd, (currPos + 11));
                    DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                    status = dr_testscores["Comment"].ToString();

                    // The comment is measured in 9-point italic against 205 points, the width of
                    // its +10 to +215 box.
                    float testCommentLength = 4;
                    float testCommentLength2 = commentFont.GetCalculatedBaseFont(false).GetWidthPoint(status, commentFont.Size) + testCommentLength;

                    if (status.Length > 0)
                    {
                        line = new Rectangle(colLeft[colNum] + 10, currPos + 11, colLeft[colNum] + 215, (currPos + 22));
                        // testmove is measured with the star prefix and sets the box height. The
                        // text drawn below is the comment without the star.
                        int testmove = (2 * yearsHeight) + DrawDataTest("*" + status, cb, commentFont, leading, pageSize, hPad, line, "Left", 11);
                        line = new Rectangle(colLeft[colNum] + 10, currPos + 11, colLeft[colNum] + 215, (currPos + 11 + testmove));

                        // A comment too wide at 9 points is drawn at 8 points. If it is still
                        // wider than 205 points, one extra row is added for the wrap.
                        if (testCommentLength2 > 205)
                        {
                            DrawData(status, cb, commentEightPointFont, leading, pageSize, hPad, line, "Left");
                            testCommentLength2 = commentEightPointFont.GetCalculatedBaseFont(false).GetWidthPoint(status, commentEightPointFont.Size) + testCommentLength;

                            if (testCommentLength2 > 205)
                            {
                                if (AddToCurrentPosition(yearsHeight, colBottom, colTop) == 2)
                                {
                                    StartNewPage(cb, pageSize, dr_students, true);
                                }
                            }
                        }
                        else
                        {
                            DrawData(status, cb, commentFont, leading, pageSize, hPad, line, "Left");
                        }


                        // One row for the comment line.
                        if (AddToCurrentPosition(yearsHeight, colBottom, colTop) == 2)
                        {
                            StartNewPage(cb, pageSize, dr_students, true);
                        }
                    }

                }
                // END TEST SCORES DETAIL

                if (AddToCurrentPosition(yearsHeight * 2, colBottom, colTop) == 2)
                {
                    StartNewPage(cb, pageSize, dr_students, true);
                }
            }
            // END TEST SCORES

            // START CAREER AND COLLEGE READINESS
            if (cb_careerAndCollegeReadiness.Checked)
            {
                // START LINE
                line = new Rectangle(colLeft[colNum], currPos + 3, colLeft[colNum] + 42, (currPos + 4));
                DrawLine(cb, pageSize, line);
                // END LINE

                // career and college readiness
                status = "Career and College Readiness";
                line = new Rectangle(colLeft[colNum] + 45, currPos, colLeft[colNum] + 185, (currPos + 11));
                DrawData(status, cb, boldFont, leading, pageSize, hPad, line, "Center");

                // LINE AFTER ACTIVITIES
                line = new Rectangle(colLeft[colNum] + 190, currPos + 3, ((int)colRight[colNum] - 20), (currPos + 4));
                DrawLine(cb, pageSize, line);
                // END LINE

                // career and college readiness DETAIL
                DataTable dt_ga_status = GenerateCareerAndCollegeReadinessDT();

                if (AddToCurrentPosition(yearsHeight, colBottom, colTop) == 2)
                {
                    StartNewPage(cb, pageSize, dr_students, true);
                }
                // Prints Yes only when the student row has IsCareerAndCollegeReadiness equal to
                // "1"; a missing row or any other value prints No.
                status = "No";
                if (dt_ga_status.Rows.Count > 0 && dt_ga_status.Rows[0]["IsCareerAndCollegeReadiness"].ToString() == "1")
                {
                    status = "Yes";
                }
                line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 100, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                if (AddToCurrentPosition(yearsHeight * 2, colBottom, colTop) == 2)
                {
                    StartNewPage(cb, pageSize, dr_students, true);
                }
            }
            // END career and college readiness

            // START ACTIVITIES
            if (cb_activities.Checked)
            {
                // START LINE
                line = new Rectangle(colLeft[colNum], currPos + 3, colLeft[colNum] + 42, (currPos + 4));
                DrawLine(cb, pageSize, line);
                // END LINE

                // ACTIVITIES
                status = "Activities";
                line = new Rectangle(colLeft[colNum] + 45, currPos, colLeft[colNum] + 100, (currPos + 11));
                DrawData(status, cb, boldFont, leading, pageSize, hPad, line, "Center");

                // LINE AFTER ACTIVITIES
                line = new Rectangle(colLeft[colNum] + 105, currPos + 3, ((int)colRight[colNum] - 20), (currPos + 4));
                DrawLine(cb, pageSize, line);
                // END LINE

                // ACTIVITIES DETAIL
                DataTable dt_activities = GenerateActivityDT();

                // The heading row and the activity rows appear only when the student has
                // activities. The rule and section title above always print.
                if (dt_activities.Rows.Count > 0)
                {
                    if (AddToCurrentPosition(yearsHeight, colBottom, colTop) == 2)
                    {
                        StartNewPage(cb, pageSize, dr_students, true);
                    }

                    // Underlined headings for the activity, grade and commendation columns.
                    status = "Activity";
                    line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 100, (currPos + 11));
                    DrawData(status, cb, ulFont, leading, pageSize, hPad, line, "Left");

                    status = "Grade";
                    line = new Rectangle(colLeft[colNum] + 100, currPos, colLeft[colNum] + 135, (currPos + 11));
                    DrawData(status, cb, ulFont, leading, pageSize, hPad, line, "Right");

                    status = "Commendation";
                    line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 215, (currPos + 11));
                    DrawData(status, cb, ulFont, leading, pageSize, hPad, line, "Left");

                    // Two extra points of space below the underlined headings.
                    currPos = currPos + 2;

                    if (AddToCurrentPosition(yearsHeight, colBottom, colTop) == 2)
                    {
                        StartNewPage(cb, pageSize, dr_students, true);
                    }

                    foreach (DataRow dr_activities in dt_activities.Rows)
                    {
                        // Row height starts at one line and takes the taller of the activity name
                        // box and the commendation box.
                        commentCount = yearsHeight;

                        // accounting for long activity name and large fonts
                        float testCommentLength = 4;

                        status = dr_activities["ActivityName"].ToString();
                        // Names wider than 95 points at 9 points drop to 8 points. If still too
                        // wide, the box grows in 11-point steps from 22 up to 110, as for the base
                        // comment.
                        if (baseFont.GetCalculatedBaseFont(false).GetWidthPoint(status, baseFont.Size) + testCommentLength >= (100 - 5))
                        {
                            if (eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(status, eightPtFont.Size) + testCommentLength >= (100 - 5))
                            {
                                int testmove = 22;
                                line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 100, (currPos + testmove));

                                while ((DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left", true) && testmove <= 100))
                                {
                                    testmove = testmove + 11;
                                    line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 100, (currPos + testmove));
                                }

                                if (testmove > commentCount)
                                {
                                    commentCount = testmove;
                                }

                                DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left");
                            }
                            else
                            {
                                line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 100, (currPos + 11));
                                DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left");
                            }
                        }
                        else
                        {
                            line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 100, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");
                        }

                        status = dr_activities["Grade"].ToString();
                        line = new Rectangle(colLeft[colNum] + 100, currPos, colLeft[colNum] + 135, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Right");

                        status = dr_activities["CommendationName"].ToString();
                        line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 250, (currPos + 11));

                        // Commendations follow the same rule with a 115-point limit, the width of
                        // the +135 to +250 box.
                        if (baseFont.GetCalculatedBaseFont(false).GetWidthPoint(status, baseFont.Size) + testCommentLength >= (250 - 135))
                        {
                            if (eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(status, eightPtFont.Size) + testCommentLength >= (250 - 135))
                            {
                                int testmove = 22;
                                line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 250, (currPos + testmove));

                                while ((DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left", true) && testmove <= 100))
                                {
                                    testmove = testmove + 11;
                                    line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 250, (currPos + testmove));
                                }

                                if (testmove > commentCount)
                                {
                                    commentCount = testmove;
                                }

                                DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left");
                            }
                            else
                            {
                                line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 250, (currPos + 11));
                                DrawData(status, cb, eightPtFont, leading, pageSize, hPad, line, "Left");
                            }
                        }
                        else
                        {
                            line = new Rectangle(colLeft[colNum] + 135, currPos, colLeft[colNum] + 250, (currPos + 11));
                            DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");
                        }


                        // Moves down by the taller of the two boxes.
                        if (AddToCurrentPosition(commentCount, colBottom, colTop) == 2)
                        {
                            StartNewPage(cb, pageSize, dr_students, true);
                        }
                    }
                }

                if (AddToCurrentPosition(yearsHeight * 2, colBottom, colTop) == 2)
                {
                    StartNewPage(cb, pageSize, dr_students, true);
                }
            }
            // END ACTIVITIES

            // START CLASS RANK
            if (cb_rank.Checked)
            {
                // START LINE
                line = new Rectangle(colLeft[colNum], currPos + 3, colLeft[colNum] + 42, (currPos + 4));
                DrawLine(cb, pageSize, line);
                // END LINE

                // CLASS RANK
                status = "Class Rank";
                line = new Rectangle(colLeft[colNum] + 45, currPos, colLeft[colNum] + 110, (currPos + 11));
                DrawData(status, cb, boldFont, leading, pageSize, hPad, line, "Center");

                // LINE AFTER CLASS RANK
                line = new Rectangle(colLeft[colNum] + 115, currPos + 3, ((int)colRight[colNum] - 20), (currPos + 4));
                DrawLine(cb, pageSize, line);
                // END LINE

                // CLASS RANK DETAIL	
                if (Convert.ToBoolean(dr_students["IsRanked"].ToString()))
                {
                    // The rank tables cover the whole building. Filtering by StuRefNum picks this
                    // student's row, and Rows[0] expects the student to be in that result.
                    dv_class_rank = new DataView(dt_class_rank);
                    dv_class_rank.RowFilter = "StuRefNum = " + pStuRefNum;
                    DataTable class_rank_table = dv_class_rank.ToTable();

                    string class_rank = class_rank_table.Rows[0]["ClassRank"].ToString();
                    string percentile = class_rank_table.Rows[0]["PercentTile"].ToString();
                    // An unrankable student with a percentile of 0 gets an empty percentile
                    // instead of 0.
                    if (class_rank == "Unable to Rank" && percentile == "0")
                    {
                        percentile = "";
                    }

                    string rank_statment = "Class Rank: " + class_rank + "      Percentile: " + percentile;

                    if (AddToCurrentPosition(yearsHeight + 1, colBottom, colTop) == 2)
                    {
                        StartNewPage(cb, pageSize, dr_students, true);
                    }

                    status = rank_statment;
                    line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 215, (currPos + 11));
                    DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");

                    // Unweighted clients get a second rank line from dt_class_rank_Unweighted,
                    // built the same way.
                    if (DorneNia.Grades.IsUnweightedCumAndRankClient(clientNum))
                    {
                        DataView dv_class_rank_Unweighted = new DataView(dt_class_rank_Unweighted);
                        dv_class_rank_Unweighted.RowFilter = "StuRefNum = " + pStuRefNum;
                        DataTable class_rank_table_Unweighted = dv_class_rank_Unweighted.ToTable();

                        string class_rank_Unweighted = class_rank_table_Unweighted.Rows[0]["ClassRank"].ToString();
                        string percentile_Unweighted = class_rank_table_Unweighted.Rows[0]["PercentTile"].ToString();
                        if (class_rank_Unweighted == "Unable to Rank" && percentile_Unweighted == "0")
                        {
                            percentile_Unweighted = "";
                        }

                        string rank_statment_Unweighted = "Unweighted Rank: " + class_rank_Unweighted + "      Percentile: " + percentile_Unweighted;

                        if (AddToCurrentPosition(yearsHeight + 1, colBottom, colTop) == 2)
                        {
                            StartNewPage(cb, pageSize, dr_students, true);
                        }

                        status = rank_statment_Unweighted;
                        line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 215, (currPos + 11));
                        DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");
                    }
                }

                if (AddToCurrentPosition(yearsHeight * 2, colBottom, colTop) == 2)
                {
                    StartNewPage(cb, pageSize, dr_students, true);
                }
            }
            // END CLASS RANK

            // START CPR Course Completion
            // Note: only for Iowa clients
            if (dr_students["CPRCourseCompletion"].ToString() == "1" && Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State == "IA")
            {
                // START LINE
                line = new Rectangle(colLeft[colNum], currPos + 3, colLeft[colNum] + 42, (currPos + 4));
                DrawLine(cb, pageSize, line);
                // END LINE

                // CPR
                status = "CPR Course Completion";
                line = new Rectangle(colLeft[colNum] + 45, currPos, colLeft[colNum] + 160, (currPos + 11));
                DrawData(status, cb, boldFont, leading, pageSize, hPad, line, "Center");

                // LINE AFTER CPR
                line = new Rectangle(colLeft[colNum] + 165, currPos + 3, ((int)colRight[colNum] - 20), (currPos + 4));
                DrawLine(cb, pageSize, line);
                // END LINE

                switch (AddToCurrentPosition(yearsHeight + 1, colBottom, colTop))
                {
                    // Only a page break needs action here. A column break needs no course headings
                    // for this short section.
                    case (2):
                        {
                            // NEW PAGE
                            StartNewPage(cb, pageSize, dr_students, true);
                            break;
                        }
                    case (0):
                        {
                            // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                            break;
                        }
                    case (1):
                        {
                            // NEXT COLUMN
                            break;
                        }
                }

                status = "This student has completed the CPR course.";
                line = new Rectangle(colLeft[colNum] + 5, currPos, colLeft[colNum] + 215, (currPos + 11));
                DrawData(status, cb, baseFont, leading, pageSize, hPad, line, "Left");
                switch (AddToCurrentPosition(yearsHeight * 2, colBottom, colTop))
                {
                    case (0):
                        {
                            // NOTHING NEEDED AS WE ARE NOT CHANGING COLUMNS OR PAGES
                            break;
                        }
                    case (1):
                        {
                            // NOTHING NEEDED
                            break;
                        }
                    case (2):

                        // NEW PAGE
                        StartNewPage(cb, pageSize, dr_students, true);
                        break;
                }
            }

            #endregion

            // SIGNATURE LINE AT THE BOTTOM OF TRANSCRIPT
            PrintSignatureLine(cb, pageSize, dr_students);

            #region "Immunization Section"
            // Immunizations and notes begin on a fresh page after the transcript. cb_health_note
            // is unchecked and hidden in Page_Load.
            if (cb_immunizations.Checked || cb_health_note.Checked)
            {
                document.NewPage();
            }
            if (cb_immunizations.Checked)
            {
                // PAGE 2
                StartNewImmPage(cb, pageSize, dr_students);

                // IMMUNIZATION
                foreach (DataRow dr_immunization in GetImmunizationData().Rows)
                {
                    // Each immunization takes one row at fixed x positions across the page,
                    // matching the labels drawn by StartNewImmPage.
                    status = dr_immunization["Abbreviation"].ToString();
                    line = new Rectangle(35, currPos, 95, (currPos + 11));
                    DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Left");

                    status = dr_immunization["Description"].ToString();
                    line = new Rectangle(95, currPos, 210, (currPos + 11));
                    DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Left");

                    status = dr_immunization["immDate"].ToString();
                    line = new Rectangle(210, currPos, 252, (currPos + 11));
                    DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Left");

                    status = dr_immunization["Exemption"].ToString();
                    line = new Rectangle(252, currPos, 262, (currPos + 11));
                    DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Center");

                    status = dr_immunization["AtSchool"].ToString();
                    line = new Rectangle(262, currPos, 272, (currPos + 11));
                    DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Center");

                    status = dr_immunization["Valid"].ToString();
                    line = new Rectangle(272, currPos, 282, (currPos + 11));
                    DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Center");

                    status = dr_immunization["DoseType"].ToString();
                    line = new Rectangle(275, currPos, 315, (currPos + 11));
                    DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Center");

                    status = dr_immunization["Source"].ToString();
                    line = new Rectangle(310, currPos, 430, (currPos + 11));
                    DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Left");

                    status = dr_immunization["Comment"].ToString();
                    line = new Rectangle(430, currPos, (pageSize.Width - 30), (currPos + 11));
                    DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Left");

                    // When a page break is reported, StartNewImmPage starts a page with the
                    // immunization header and sets currPos to 100.
                    if (AddToCurrentPosition(yearsHeight, colBottom, colTop) == 2)
                    {
                        StartNewImmPage(cb, pageSize, dr_students);
                    }
                }

                // BOTTOM LINE
                line = new Rectangle(35, currPos, ((int)pageSize.Width - 30), (currPos + 1));
                DrawLine(cb, pageSize, line);
                if (AddToCurrentPosition(yearsHeight * 2, colBottom, colTop) == 2)
                {
                    StartNewImmPage(cb, pageSize, dr_students);
                }
                // end Immunization detail
            }
            #endregion

            #region "health Note Section"
            // The note is read from HealthNotes; when several rows exist, the last one read is
            // printed.
            if (cb_health_note.Checked)
            {
                string theNarrative = "";
                DataTable dt_narrative = DataAccess.RunSqlQuerywithDataTable("SELECT Narrative FROM " + health_notes_table + " WHERE StuRefNum = " + pStuRefNum + ";");

                if (dt_narrative.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt_narrative.Rows)
                    {
                        theNarrative = dr["Narrative"].ToString();
                    }

                    if (theNarrative.Trim().Length > 0)
                    {
                        status = "Notes - ";
                        line = new Rectangle(50, currPos, 200, (currPos + 11));
                        DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Left");

                        status = theNarrative;
                        // The narrative box runs from below the label to 50 points above the page
                        // bottom, with no paging.
                        line = new Rectangle(50, currPos + 11, (pageSize.Width - 50), (pageSize.Height - 50));
                        DrawData(status, cb, smallFont, leading, pageSize, hPad, line, "Left");
                    }
                }
            }
            #endregion

            // END MAIN PDF

        }

        // With at least one student drawn, the file is closed, watermarked and sent; otherwise
        // nothing is sent.
        if (atLeastOneExists == true)
        {
            // Close writes the last page and finishes the file, so it can be read back complete.
            document.Close();
            // Write Watermark to front
            string temp_file;
            temp_file = filepath;
            byte[] bytes = System.IO.File.ReadAllBytes(temp_file);

            //Create the Watermark
            BaseFont baseWatermarkFont = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
            string watermarkText = "Unofficial Transcript";
            using (MemoryStream stream = new MemoryStream())
            {
                // The stamper reads the finished PDF and writes a watermarked copy into the memory
                // stream.
                PdfReader reader = new PdfReader(bytes);
                PdfStamper stamper = new PdfStamper(reader, stream);

                int pages = reader.NumberOfPages;

                float fontSize = 60f;
                float fontAngle = 45f;
                iTextSharp.text.Color color = iTextSharp.text.Color.LIGHT_GRAY;

                // PdfReader numbers pages from 1. The watermark goes into the under-content layer,
                // so the page's own text prints on top of it: 60 points, 35 percent fill opacity,
                // rotated 45 degrees around the page center, (306, 396) on Letter.
                for (int i = 1; i <= pages; i++)
                {
                    Rectangle rect = reader.GetPageSizeWithRotation(i);
                    PdfGState gState;
                    gState = new PdfGState();
                    gState.FillOpacity = 0.35f;
                    gState.StrokeOpacity = 0.3f;
                    // SaveState and RestoreState keep the opacity and fill color from leaking into
                    // the page's own content.
                    stamper.GetUnderContent(i).SaveState();
                    stamper.GetUnderContent(i).SetGState(gState);
                    stamper.GetUnderContent(i).SetColorFill(color);
                    stamper.GetUnderContent(i).BeginText();
                    stamper.GetUnderContent(i).SetFontAndSize(baseWatermarkFont, fontSize);
                    float xPosition = (rect.Right + rect.Left) / 2;
                    float yPosition = (rect.Bottom + rect.Top) / 2;
                    stamper.GetUnderContent(i).ShowTextAligned(Element.ALIGN_CENTER,
                                                                watermarkText, xPosition,
                                                                yPosition, fontAngle);
                    stamper.GetUnderContent(i).EndText();
                    stamper.GetUnderContent(i).RestoreState();
                }

                // Closing the stamper completes the output; ToArray is only called after that.
                stamper.Close();
                bytes = stream.ToArray();
            }

            // Clears any buffered page output, marks the response as a PDF attachment and writes
            // the bytes. Response.End stops the rest of the page lifecycle, so no HTML follows the
            // PDF.
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
            Response.ContentType = "application/pdf";
            Response.BinaryWrite(bytes);
            Response.Flush();
            Response.End();
        }
        else
        {
            // iText cannot close a document with no pages, so a placeholder paragraph is added
            // before closing, and then the unused temporary file is deleted.
            document.Add(new iTextSharp.text.Paragraph("."));
            document.Close();
            FileInfo theFileInfo = new FileInfo(filepath);
            theFileInfo.Delete();
        }
    }

    // GENERATE TEST SCORES
    protected DataTable GenerateTestScoresDT()
    {
        // Filter value "1" limits the tests to grades at or above cutOffGradeLevel_TestScores; any
        // other value lists all grades.
        String grade_clause = "";

        if (ddl_GradeFilter_TestScores.SelectedValue == "1")
        {
            grade_clause = " AND ts.Grade >= " + cutOffGradeLevel_TestScores.ToString() + " ";
        }

        // Dates follow DateType: 0 prints month/day/two-digit year, 1 prints month/four-digit
        // year, anything else the year alone. Score and grade come back with their labels, as in
        // "Score: 24". Only tests whose preference has IsShowOnTranscript = 1 are listed, ordered
        // by category name, test and date.
        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT tc.TestName , ts.DateType , If(ts.DateType=0,DATE_FORMAT(ts.Date, '%m/%d/%y'),If(ts.DateType=1,DATE_FORMAT(ts.Date, '%m/%Y'),DATE_FORMAT(ts.Date, '%Y'))) AS theDate , ts.TestScoresComment AS Comment , CONCAT('Score: ',ts.Score) AS Score , CONCAT('Grade: ',ts.Grade) AS Grade FROM " + test_scores_table + " ts JOIN " + static_test_codes_table + " tc ON tc.TestID = ts.TestID JOIN " + test_score_preferences_table + " tsp ON tsp.TestID = ts.TestID JOIN " + static_test_categories_table + " tcat ON tc.CategoryNumber = tcat.CategoryNumber WHERE ts.StuRefNum = " + pStuRefNum + " AND tsp.IsShowOnTranscript = 1 " + grade_clause + "ORDER BY tcat.CategoryName, ts.TestID, ts.`Date`;");
    }

    protected bool MeetsMinimumGradeLevelForSubjectAreaProficiency(string subject_area, string grade)
    {
        //W: 9, 10, 11, 12
        //R: 10, 11, 12
        //M: 11, 12
        bool meetsReq = false;
        // Judged by the subject's first letter. Any other letter returns false, so ("Math", "10")
        // is false and ("Writing", "09") is true.
        switch (subject_area.Substring(0, 1))
        {
            case "M":
                {
                    if (grade == "11" || grade == "12")
                    {
                        meetsReq = true;
                    } //valid
                    break;

                }
            case "R":
                {
                    if (grade == "10" || grade == "11" || grade == "12")
                    {
                        meetsReq = true;
                    } //valid
                    break;
                }
            case "W":
                {
                    if (grade == "9" || grade == "09" || grade == "10" || grade == "11" || grade == "12")
                    {
                        meetsReq = true; //valid
                    }
                    break;
                }
        }

        return meetsReq;
    }

    /// <summary>
    /// Returns the matching grade condition as a DataTable.Select filter. Subjects that start with
    /// a letter other than M, R or W get the same condition as W.
    /// </summary>
    protected String GetMinimumGradeLevelForSubjectAreaProficiency(string subject_area)
    {
        //W: 9, 10, 11, 12
        //R: 10, 11, 12
        //M: 11, 12
        String gradeReq = "Grade IN ('09','9','10','11','12')";
        switch (subject_area.Substring(0, 1))
        {
            case "M":
                {
                    gradeReq = "Grade IN ('11','12')";
                    break;
                }
            case "R":
                {
                    gradeReq = "Grade IN ('10','11','12')";
                    break;
                }
            case "W":
                {
                    gradeReq = "Grade IN ('09','9','10','11','12')";
                    break;
                }
        }

        return gradeReq;
    }

    /// <summary>
    /// Builds three rows, Reading, Math and Writing, with a Status of "Pass", "Not Pass" or empty,
    /// taken from the student's standards subtest scores, newest first.
    /// </summary>
    protected DataTable GenerateGradAssessmentDT()
    {
        //Grab All Records for Student and Order by most recent date
        DataTable stuTestScoresTable = DataAccess.RunSqlQuerywithDataTable("SELECT ts.TestID," +
                                                                            " DATE_FORMAT(ts.Date,'%m/%d/%Y' ) AS theDate," +
                                                                            " ts.Grade , " +
                                                                            " srt.ResultType " +
                                                                            "FROM " + test_scores_table + " ts " +
                                                                            "JOIN " + static_test_codes_table + " tc ON ts.TestID = tc.TestID " +
                                                                            "LEFT JOIN " + standard_results_types_table + " srt ON ts.Result = srt.ResultNumber " +
                                                                            "WHERE " +
                                                                            "ts.StuRefNum = " + pStuRefNum + " " +
                                                                            "AND tc.RecordType = 1 " + //Standards Test Subareas only
                                                                            "ORDER BY ts.`Date` DESC;"
                                                        );

        //Reading, Math, Writing
        //this will create a table with three rows, Reading, Math(ematics), Writing
        DataTable dt_ga_status = new DataTable();
        dt_ga_status.Clear();
        dt_ga_status.Columns.Add("TestName", typeof(string));
        dt_ga_status.Columns.Add("Status", typeof(string));
        dt_ga_status.Rows.Add(new Object[] { "Reading", "" });
        dt_ga_status.Rows.Add(new Object[] { "Math", "" });
        dt_ga_status.Rows.Add(new Object[] { "Writing", "" });

        // Add grade level to determine result passed
        if (stuTestScoresTable.Rows.Count > 0)
        {
            // Pass is set when a result at an eligible grade has a type starting with P, or equal
            // to EX, and its TestID belongs to that subject. Once set, Pass is never cleared.
            foreach (DataRow dr_ga_status in dt_ga_status.Rows)
            {
                foreach (DataRow dr_ts_table in stuTestScoresTable.Rows)
                {
                    string score_subj = dr_ga_status["TestName"].ToString();
                    string score_grade = dr_ts_table["Grade"].ToString();
                    if (MeetsMinimumGradeLevelForSubjectAreaProficiency(score_subj, score_grade) && dr_ts_table["ResultType"].ToString() != "")
                    {
                        //"Pass" = "P1", "P2", "P3", "P", "EX"
                        //"Fail" = "F"
                        if (dr_ts_table["ResultType"].ToString().Substring(0, 1) == "P" || dr_ts_table["ResultType"].ToString() == "EX")
                        {
                            //(Reading = 99880002 and Reading - SAT = 99880021) and result == "P" then Reading = "Pass"
                            if (dr_ts_table["TestID"].ToString() == "99880002" || dr_ts_table["TestID"].ToString() == "99880021")
                            {
                                if (score_subj == "Reading")
                                {
                                    dr_ga_status["Status"] = "Pass";
                                }
                            }
                            //(Math = 99880001 and Math - SAT = 99880011) and result == "P" then Math = "Pass"
                            if (dr_ts_table["TestID"].ToString() == "99880001" || dr_ts_table["TestID"].ToString() == "99880011")
                            {
                                if (score_subj == "Math")
                                {
                                    dr_ga_status["Status"] = "Pass";
                                }
                            }
                            //(Writing = 99880003) and result == "P" then Writing = "Pass"
                            if (dr_ts_table["TestID"].ToString() == "99880003" &&  score_subj == "Writing")
                            {
                                dr_ga_status["Status"] = "Pass";
                            }
                        }
                    }
                }
            }
        }

        //if Math not "Pass" then look for last exempt most recent date, but only for "ResultType" IN "XS","XT","XI"
        String gradeReq = GetMinimumGradeLevelForSubjectAreaProficiency("Math");
        // An exempt-type result (XS, XT, XI) at an eligible grade turns a subject that is not
        // already Pass into Not Pass. A subject with neither kind of result keeps an empty status.
        String toDetermine = "TestID in (99880001,99880011) AND ResultType IN ('XS','XT','XI') AND " + gradeReq + "";
        if (stuTestScoresTable.Select(toDetermine).Length > 0)
        {
            foreach (DataRow dr_ga_status in dt_ga_status.Rows)
            {
                if (dr_ga_status["TestName"].ToString() == "Math")
                {
                    if (!dr_ga_status["Status"].ToString().Contains("Pass")) //not Pass or Pass1, Pass2, Pass3
                        dr_ga_status["Status"] = "Not Pass";
                }
            }
        }

        gradeReq = GetMinimumGradeLevelForSubjectAreaProficiency("Reading");
        toDetermine = "TestID in (99880002,99880021) AND ResultType IN ('XS','XT','XI') AND " + gradeReq + "";
        if (stuTestScoresTable.Select(toDetermine).Length > 0)
        {
            foreach (DataRow dr_ga_status in dt_ga_status.Rows)
            {
                if (dr_ga_status["TestName"].ToString() == "Reading")
                {
                    if (!dr_ga_status["Status"].ToString().Contains("Pass")) //not Pass or Pass1, Pass2, Pass3
                        dr_ga_status["Status"] = "Not Pass";
                }
            }
        }

        gradeReq = GetMinimumGradeLevelForSubjectAreaProficiency("Writing");
        toDetermine = "TestID = 99880003 AND ResultType IN ('XS','XT','XI') AND " + gradeReq + "";
        if (stuTestScoresTable.Select(toDetermine).Length > 0)
        {
            foreach (DataRow dr_ga_status in dt_ga_status.Rows)
            {
                if (dr_ga_status["TestName"].ToString() == "Writing")
                {
                    if (!dr_ga_status["Status"].ToString().Contains("Pass")) //not Pass or Pass1, Pass2, Pass3
                        dr_ga_status["Status"] = "Not Pass";
                }
            }
        }

        return dt_ga_status;
    }

    // GENERATE career and college readiness
    protected DataTable GenerateCareerAndCollegeReadinessDT()
    {
        // Reads the flag from the current year's students table. An empty result prints No.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT LastName , FirstName , IsCareerAndCollegeReadiness FROM " + students_table + " WHERE StuRefNum = " + pStuRefNum + ";");
        return dt;
    }

    protected DataTable GenerateActivityDT()
    {
        // Lists the student's transcript activities from the building and district tables. UNION
        // drops rows that are identical in both; grades sort numerically with the highest first,
        // then by activity name.
        DataTable dt_activities = DataAccess.RunSqlQuerywithDataTable("SELECT a.Grade , a.StuRefNum , b.ActivityName , a.CommendationCodeSequenceID , a.ActivityCodeSequenceID FROM " + activities_table + " a JOIN " + activities_defs_table + " b ON a.ActivityCodeSequenceID = b.AutoSequenceID WHERE StuRefNum = " + pStuRefNum + " AND b.IsOnTranscript = 1 UNION SELECT a.Grade, a.StuRefNum, b.ActivityName, a.CommendationCodeSequenceID, a.ActivityCodeSequenceID FROM " + activities_table_district + " a JOIN " + activities_defs_table_district + " b ON a.ActivityCodeSequenceID = b.AutoSequenceID WHERE StuRefNum = " + pStuRefNum + " AND b.IsOnTranscript = 1 ORDER BY CAST(Grade AS SIGNED) DESC, ActivityName;");

        DataColumn theColumn = new DataColumn();
        theColumn.DataType = System.Type.GetType("System.String");
        theColumn.ColumnName = "CommendationName";
        // The added CommendationName column is filled with the names of the matching commendations
        // below.
        dt_activities.Columns.Add(theColumn);


        foreach (DataRow dr_commendations in dt_activities.Rows)
        {
            // CommendationCodeSequenceID holds codes separated by '|'. Each code is looked up
            // among the commendations linked to this activity's definition in either table set.
            string[] arrStr = dr_commendations["CommendationCodeSequenceID"].ToString().Split('|');

            DataTable ac_ds = DataAccess.RunSqlQuerywithDataTable("SELECT c.AutoSequenceID , c.CommendationCode , c.CommendationName FROM " + activities_commendations_table + " c JOIN " + activities_commendations_link_table + " ac ON c.AutoSequenceID = ac.CommendationCodeSequenceID JOIN " + activities_defs_table + " a ON ac.ActivityCodeSequenceID = a.AutoSequenceID WHERE a.AutoSequenceID = " + dr_commendations["ActivityCodeSequenceID"].ToString() + " AND a.IsOnTranscript = 1 UNION SELECT c.AutoSequenceID , c.CommendationCode , c.CommendationName FROM " + activities_commendations_table_district + " c JOIN " + activities_commendations_link_table_district + " ac ON c.AutoSequenceID = ac.CommendationCodeSequenceID JOIN " + activities_defs_main_table_district + " a ON ac.ActivityCodeSequenceID = a.AutoSequenceID WHERE a.AutoSequenceID = " + dr_commendations["ActivityCodeSequenceID"].ToString() + " AND a.IsOnTranscript = 1 ORDER BY CommendationName;");

            for (int i = 0; i <= arrStr.Length - 1; i++)
            {
                // A "0" code counts as empty and is skipped.
                if (arrStr[i].Equals("0"))
                {
                    arrStr[i] = "";
                }
                // Every element except the last adds its name followed by ", ". With codes "A|0|B"
                // and both found, the result is "NameA, NameB". The column starts as DBNull, which
                // concatenates as an empty string.
                if (i < arrStr.Length - 1)
                {
                    if (arrStr[i].Length > 0)
                    {
                        DataRow[] arDr = ac_ds.Select("CommendationCode ='" + arrStr[i] + "'");
                        if (arDr.Length > 0)
                        {
                            dr_commendations["CommendationName"] += arDr[0]["CommendationName"].ToString() + ", ";
                        }
                    }
                }
                else
                {
                    if (arrStr[i].Length > 0)
                    {
                        DataRow[] arDr = ac_ds.Select("CommendationCode ='" + arrStr[i] + "'");
                        if (arDr.Length > 0)
                        {
                            dr_commendations["CommendationName"] += arDr[0]["CommendationName"].ToString();
                        }
                    }
                }
            }
        }
        return dt_activities;
    }

    // GET YEARS FOR TRANSCRIPT (THIS IS USED FOR THE MAIN REPEATER YEARS)
    protected DataTable GetTranscriptYearsTableWithEarlier(int grade, Boolean printEarlierDetail)
    {
        DataTable dt_years_grd_level = new DataTable();
        // Returns the transcript years to print: years at or above the grade cut-off, in ascending
        // order, plus earlier years in which the student counts in GPA or GCR.
        dt_years_grd_level = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear FROM " + transcript_students_table + " WHERE StuRefNum = " + pStuRefNum + " AND GradeLevel >= " + grade + " ORDER BY theYear;");

        DataTable dt_years_grd_earlier = new DataTable();
        dt_years_grd_earlier = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear FROM " + transcript_students_table + " WHERE StuRefNum = " + pStuRefNum + " AND GradeLevel < " + grade + " AND (IsStudentInGPA = 1 OR IsStudentInGCR = 1) ORDER BY theYear DESC;");

        // get rid of a null datatable issue
        if (dt_years_grd_earlier.Rows.Count > 0)
        {
            // The earlier years are appended. The flag is set only when detail for them was
            // requested.
            for (int i = 0; i < dt_years_grd_earlier.Rows.Count; i++)
            {
                dt_years_grd_level.Rows.Add(dt_years_grd_earlier.Rows[i].ItemArray);
            }
            if (printEarlierDetail)
            {
                includeTransDetailForEarlierGcrGpa = true;
            }
        }

        // SelectDistinct removes a year that both queries returned; the caller sorts the result
        // again.
        dt_years_grd_level = GalmeNia.Common_thread_safe.SelectDistinct(dt_years_grd_level, new string[] { "theYear" });

        return dt_years_grd_level;
    }

    /// <summary>
    /// Estimates the grade in a transcript year from the current grade. With session year 2024,
    /// current grade 11 and year 2022, year_diff = 2024 + 1 - 2022 = 3, which gives grade 8.
    /// Results are clamped to 0 through 12.
    /// </summary>
    protected int GetGradeLevel(int year, int in_stuGradeLevel)
    {
        int current_schoolyear = in_stuGradeLevel;
        int HTTP_schoolyear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        int year_diff = HTTP_schoolyear + 1 - year; //Helps validate a stu month/year verus school year by one to account for YYYY
        int stuGradeLevel = current_schoolyear - year_diff;
        if (stuGradeLevel < 0)
            stuGradeLevel = 0; //return first grade value if student was "too young" for school at selected year
        else if (stuGradeLevel > 12)
            stuGradeLevel = 12; //return final value if error occurs
        return stuGradeLevel;
    }

    /// <summary>
    /// Pairs each transcript year with its display label: 2015 gets "2014-2015".
    /// </summary>
    protected DataTable GetTranscriptRepeaterYearDisplay(DataTable dt)
    {
        DataTable tbl = new DataTable();
        tbl.Clear();

        tbl.Columns.Add("theYear", typeof(string));
        tbl.Columns.Add("theYearDisplay", typeof(string));

        foreach (DataRow dr in dt.Rows)
        {
            string displayString = "";

            displayString = (Convert.ToInt32(dr["theYear"]) - 1).ToString() + "-" + dr["theYear"].ToString();

            tbl.Rows.Add(new Object[] { dr["theYear"].ToString(), displayString });
        }

        return tbl;
    }

    /// <summary>
    /// Builds the per-year SQL fragments from the grade filter. SQLSelectA returns the detail rows
    /// that print; SQLSelectA2 returns the earlier-grade rows used while
    /// includeTransDetailForEarlierGcrGpa is set.
    /// </summary>
    protected void SQLSelectBuild()
    {
        // This function build the SQL Statement
        String grade_clause = ddl_GradeFilter.SelectedItem.Value;

        String SQLgradeClauseCourses = "";
        String SQLgradeClauseCoursesOld = "";
        String SQLStudentClause = "AND StuRefNum = " + pStuRefNum + " ";

        switch (grade_clause)
        {
            // All
            case "0":
                SQLgradeClauseCourses = "";
                // Without a grade clause, the student condition has to open the WHERE itself.
                SQLStudentClause = "WHERE StuRefNum = " + pStuRefNum + " ";
                break;
            // Beginning with Grade XX
            case "1":
                // Filters "1" and "2" put the grade condition in the WHERE and append the student
                // condition with AND.
                SQLgradeClauseCourses = "WHERE a.GradeLevel >= " + cutOffGradeLevel + " ";
                break;
            // Beginning with Grade XX AND earlier records that count in GCR or GPA
            case "2":
                SQLgradeClauseCourses = "WHERE a.GradeLevel >= " + cutOffGradeLevel + " ";
                // Only filter "2" builds the earlier-grade clause that SQLSelectA2 uses.
                SQLgradeClauseCoursesOld = "WHERE a.GradeLevel < " + cutOffGradeLevel + " AND (a.IsStudentInGPA = 1 OR a.IsStudentInGCR = 1) ";
                break;
            default:
                SQLgradeClauseCourses = "";
                break;
        }

        // YR(S) and YR(T) both print as YR. SemTriNum starts at 0 and is assigned in
        // btn_search_Click. CourseWeight is weight divided by Divisor to three decimals, so 1 and
        // 2 give 0.500. TermSortOrder orders the terms within a group.
        SQLSelectA = "SELECT a.AutoSequenceID, a.TermNumber, a.GradeNumber, a.Year, a.GradeLevel, (CASE WHEN d.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN d.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE d.TermCodeDescShort END) AS Term, 0 AS SemTriNum, (CASE WHEN a.TermNumber = 11 THEN 1 WHEN a.TermNumber = 4  THEN 2 WHEN a.TermNumber = 12 THEN 3 WHEN a.TermNumber = 8  THEN 4 WHEN a.TermNumber = 13 THEN 5 WHEN a.TermNumber = 5  THEN 6 WHEN a.TermNumber = 2  THEN 7 WHEN a.TermNumber = 14 THEN 8 WHEN a.TermNumber = 9  THEN 9 WHEN a.TermNumber = 6  THEN 10 WHEN a.TermNumber = 15 THEN 11 WHEN a.TermNumber = 16 THEN 12 WHEN a.TermNumber = 7  THEN 13 WHEN a.TermNumber = 10 THEN 14 WHEN a.TermNumber = 3  THEN 15 WHEN a.TermNumber = 1  THEN 16 WHEN a.TermNumber = 17 THEN 17 WHEN a.TermNumber = 35 THEN 35 ELSE 0 END) AS TermSortOrder, c.CourseNum, c.CourseName, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, b.GradeName, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, FORMAT(c.CourseWeight/Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, a.Comment, a.IsTransferGrade AS IsTransfer, a.IsStudentInGPA AS IsGPA, a.IsStudentInGCR AS IsCredit ";
        SQLSelectA += "FROM " + transcript_students_table + " a LEFT JOIN " + transcript_grades_table + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year LEFT JOIN " + transcript_courses_table + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year LEFT JOIN " + static_terms_table + " d ON a.TermNumber = d.TermCode ";
        SQLSelectA += "" + SQLgradeClauseCourses + " " + SQLStudentClause + " AND a.Year = ";

        // Same column list as SQLSelectA, so its rows can be appended by ItemArray.
        SQLSelectA2 = "SELECT a.AutoSequenceID, a.TermNumber, a.GradeNumber, a.Year, a.GradeLevel, (CASE WHEN d.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN d.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE d.TermCodeDescShort END) AS Term, 0 AS SemTriNum, (CASE WHEN a.TermNumber = 11 THEN 1 WHEN a.TermNumber = 4  THEN 2 WHEN a.TermNumber = 12 THEN 3 WHEN a.TermNumber = 8  THEN 4 WHEN a.TermNumber = 13 THEN 5 WHEN a.TermNumber = 5  THEN 6 WHEN a.TermNumber = 2  THEN 7 WHEN a.TermNumber = 14 THEN 8 WHEN a.TermNumber = 9  THEN 9 WHEN a.TermNumber = 6  THEN 10 WHEN a.TermNumber = 15 THEN 11 WHEN a.TermNumber = 16 THEN 12 WHEN a.TermNumber = 7  THEN 13 WHEN a.TermNumber = 10 THEN 14 WHEN a.TermNumber = 3  THEN 15 WHEN a.TermNumber = 1  THEN 16 WHEN a.TermNumber = 17 THEN 17 WHEN a.TermNumber = 35 THEN 35 ELSE 0 END) AS TermSortOrder, c.CourseNum, c.CourseName, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, b.GradeName, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, FORMAT(c.CourseWeight/Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, a.Comment, a.IsTransferGrade AS IsTransfer, a.IsStudentInGPA AS IsGPA, a.IsStudentInGCR AS IsCredit ";

        SQLSelectA2 += "FROM " + transcript_students_table + " a LEFT JOIN " + transcript_grades_table + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year LEFT JOIN " + transcript_courses_table + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year LEFT JOIN " + static_terms_table + " d ON a.TermNumber = d.TermCode ";
        SQLSelectA2 += SQLgradeClauseCoursesOld + " " + SQLStudentClause;

        // NOTE: client 1133 requested the earlier records to count toward GPA only and not GCR.
        int clientNum = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum;
        if (clientNum == 1133)
        {
            if (stuGradeLevel >= 9)
            {
                // The appended AND 1=0 makes SQLSelectA2 return no rows for client 1133 once the
                // student is in grade 9 or above.
                SQLSelectA2 += "AND a.GradeLevel=8 AND 1=0 ";
            }

        }
        else if (clientNum == 1197)
        {
            //0184 - Genesis Composition Ninth
            //0038 - Iowa Composition Ninth
            //0115 - Elements Composition Ninth
            if (stuGradeLevel >= 9)
            {
                // For client 1197 and students in grade 9 or above, only grade-8 rows of the
                // listed courses are added, with one course list for earlier transcript years and
                // another for later ones.
                SQLSelectA2 += "AND a.GradeLevel=8 AND ((a.Year <= 2021 AND a.CourseNum IN(184, 38, 115)) OR (a.Year >= 2022 AND a.CourseNum IN(1183, 1037, 1114))) ";
            }
        }
        SQLSelectA2 += "AND a.Year = ";

        // The DataView in btn_search_Click sorts the rows again, so this order is not what the
        // page prints.
        SQLSelectB = " ORDER BY a.Year, a.TermNumber, a.CourseNum;";
    }

    /// <summary>
    /// Adds the Transcript_Base row to the totals and recomputes both cumulative GPAs. Values count
    /// only when exactly one base row exists; a conversion failure, such as a null column, zeroes
    /// them and clears the comment.
    /// </summary>
    protected void GetBaseValuesForPrinting()
    {
        double creds_earned = 0;
        double creds_att = 0;
        double grd_pts = 0;

        int roundGPAnumbers = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum);

        DataTable baseData = DataAccess.RunSqlQuerywithDataTable("SELECT CreditsEarned, CreditsAttempted, GradePoints, BaseComment FROM " + transcript_table + " WHERE StuRefNum = " + pStuRefNum + ";");

        if (baseData.Rows.Count == 1)
        {
            try
            {
                foreach (DataRow dr in baseData.Rows)
                {
                    // Rounded to three places, away from zero: 2.0005 becomes 2.001.
                    creds_earned = Math.Round(Convert.ToDouble(dr["CreditsEarned"]), 3, MidpointRounding.AwayFromZero);
                    creds_att = Math.Round(Convert.ToDouble(dr["CreditsAttempted"]), 3, MidpointRounding.AwayFromZero);
                    grd_pts = Math.Round(Convert.ToDouble(dr["GradePoints"]), 3, MidpointRounding.AwayFromZero);
                    baseComment = dr["BaseComment"].ToString();
                }
            }
            catch
            {
                creds_earned = 0;
                creds_att = 0;
                grd_pts = 0;
                baseComment = "";
            }
        }


        sum_credits_earned += creds_earned;
        sum_credits_att += creds_att;
        sum_grade_points += grd_pts;
        // Base points go into both the weighted and the unweighted totals.
        sum_grade_points_unweighted += grd_pts;

        // GPA is points over attempted credits, rounded to the client's places: 40.5 points over
        // 12 credits is 3.375, which becomes 3.38 with two places. With no points, the GPA is 0.
        if (sum_grade_points > 0)
        {
            sum_GPA = Math.Round(sum_grade_points / sum_credits_att, roundGPAnumbers, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA = 0;
        }

        if (sum_grade_points_unweighted > 0)
        {
            sum_GPA_unweighted = Math.Round(sum_grade_points_unweighted / sum_credits_att, roundGPAnumbers, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA_unweighted = 0;
        }
    }

    /// <summary>
    /// Computes one year's earned and attempted credits, grade points and GPA from its transcript
    /// rows, returns them as strings and adds them to the cumulative totals. Must run once per
    /// year, since every call adds again.
    /// </summary>
    protected void GetCalculationsByYear(string tYear, out string credEarnedYear, out string credAttYear, out string gradePtsYear, out string GPAYear, int in_stuGradeLevel)
    {
        ArrayList arrTranscriptMath = new ArrayList();
        arrTranscriptMath = GetTranscriptArrayObject(tYear);

        double credEarnedYearD = 0;
        double credAttYearD = 0;
        double gradePtsYearD = 0;
        double gradePtsYearUnwtd = 0;
        int numRaisedGrades = 0;

        int clientNum = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum;
        int roundGPAnumbers = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);

        foreach (VelleLor.TranscriptCoursesMath tcmath in arrTranscriptMath)
        {
            double CourseWeight = 0;
            double CreditsAttemptedOverride = 0;

            // Earned credits count only when the course, the student row and the grade all count
            // in GCR. An earned override above 0 replaces the course weight.
            if (tcmath.IsCourseInGCR == true && tcmath.IsStudentInGCR == true && tcmath.IsGradeInGCR == true)
            {
                if (tcmath.CreditsEarnedOverride > 0)
                {
                    CourseWeight = tcmath.CreditsEarnedOverride;
                }
                else
                {
                    CourseWeight = tcmath.CourseWeight;
                }

                credEarnedYearD = credEarnedYearD + CourseWeight;
            }

            // Attempted credits and grade points count only when the student row, the course and
            // the grade all count in GPA.
            if (tcmath.IsStudentInGPA == true && tcmath.IsCourseInGPA == true && tcmath.IsGradeInGPA == true)
            {
                // NOTE: 1133 is a one off request: this will not tally up all of the transcript lines for the before level started
                // What we need: The total credits of a prior year but grade at 0 so when the previous year tallies, the total will be match
                // Example of what we need:
                // 13-14 * * * * * * -47.62
                // 14-15   58.45 21.38 38.530 1.80
                // 14-15 Cum:  14.60 58.45 59.520 4.08
                if (clientNum == 1133)
                {
                    if (in_stuGradeLevel >= 9 && tcmath.GradeLevel < 9) //continue basically skips the math for this course for this year
                    {
                        continue;
                    }
                }
                // 1197 chose to only include previous year courses only for courses in the following list:
                if (clientNum == 1197 && in_stuGradeLevel >= 9 && (tcmath.GradeLevel < 8 || tcmath.GradeLevel == 8 && tcmath.Year <= 2021 && tcmath.CourseNum != 184 && tcmath.CourseNum != 38 && tcmath.CourseNum != 115 || tcmath.Year >= 2022 && tcmath.CourseNum != 1183 && tcmath.CourseNum != 1037 && tcmath.CourseNum != 1114))
                {
                    continue;
                }

                // Attempted credits take the attempted override when it is above 0, otherwise the
                // course weight. The same value weights the grade points below.
                if (tcmath.CreditsAttemptedOverride > 0)
                {
                    CreditsAttemptedOverride = tcmath.CreditsAttemptedOverride;
                }
                else
                {
                    CreditsAttemptedOverride = tcmath.CourseWeight;
                }
                credAttYearD = credAttYearD + CreditsAttemptedOverride;

                // Clients 1928 and 2474 (by resident status and year) and 2204 (by grade level and
                // year) use the raised value for weighted points and the plain grade value for
                // unweighted points. A grade value of 3.0, raised to 3.5, with 1 credit adds 3.5
                // and 3.0.
                if (
                    (clientNum == 1928 && DorneNia.Grades.NeedSpecial1928TransGPAThisYear((int)pStuResidentStatus, (Convert.ToInt32(tYear) - 1) % 100)) ||

                    (clientNum == 2204 && DorneNia.Grades_thread_safe.NeedSpecial2204GPAThisYear(tcmath.GradeLevel, Convert.ToInt32(tYear) - 1)) ||
                    (clientNum == 2474 && DorneNia.Grades.NeedSpecial2474TransGPAThisYear((int)pStuResidentStatus, (Convert.ToInt32(tYear) - 1) % 100))
                  )
                {
                    if (tcmath.IsGradeInGCR == true && tcmath.GradingType == (int)DorneNia.GradingType.GPA)
                    {
                        numRaisedGrades++;
                    }
                    gradePtsYearD = gradePtsYearD + (Math.Round(tcmath.RaisedValue, 3, MidpointRounding.AwayFromZero) * CreditsAttemptedOverride);
                    gradePtsYearUnwtd = gradePtsYearUnwtd + (Math.Round(tcmath.GradeValue, 3, MidpointRounding.AwayFromZero) * CreditsAttemptedOverride);
                }
                else
                {
                    // Client 1668 with GPA grading: a grade counting in GCR uses the raised value
                    // when GrandfatheredIn1668GPA holds. Otherwise it is counted as raised and
                    // uses the plain value, and the 0.038 bonus is added to the GPA further down.
                    if (
                        (clientNum == 1668 && tcmath.GradingType == (int)DorneNia.GradingType.GPA)
                       )
                    {
                        if (tcmath.IsGradeInGCR)
                        {
                            if (DorneNia.Grades_thread_safe.GrandfatheredIn1668GPA(in_stuGradeLevel, Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])))
                            {
                                gradePtsYearD = gradePtsYearD + (Math.Round(tcmath.RaisedValue, 3, MidpointRounding.AwayFromZero) * CreditsAttemptedOverride);
                            }
                            else
                            {
                                numRaisedGrades++;
                                gradePtsYearD = gradePtsYearD + (Math.Round(tcmath.GradeValue, 3, MidpointRounding.AwayFromZero) * CreditsAttemptedOverride);
                            }
                        }
                        else
                        {
                            gradePtsYearD = gradePtsYearD + (Math.Round(tcmath.RaisedValue, 3, MidpointRounding.AwayFromZero) * CreditsAttemptedOverride);
                        }
                    }
                    else
                    {
                        // All other cases by grading type: GPA uses the raised value and counts a
                        // raised grade when it counts in GCR; LowGPA uses the lowered value; any
                        // other type uses the plain value.
                        switch (tcmath.GradingType)
                        {
                            case (int)DorneNia.GradingType.GPA:
                                {
                                    if (tcmath.IsGradeInGCR)
                                    {
                                        numRaisedGrades++;
                                    }
                                    gradePtsYearD = gradePtsYearD + (Math.Round(tcmath.RaisedValue, 3, MidpointRounding.AwayFromZero) * CreditsAttemptedOverride);
                                    break;
                                }
                            case (int)DorneNia.GradingType.LowGPA:
                                {
                                    gradePtsYearD = gradePtsYearD + (Math.Round(tcmath.LoweredValue, 3, MidpointRounding.AwayFromZero) * CreditsAttemptedOverride);
                                    break;
                                }
                            default:
                                {
                                    gradePtsYearD = gradePtsYearD + (Math.Round(tcmath.GradeValue, 3, MidpointRounding.AwayFromZero) * CreditsAttemptedOverride);
                                    break;
                                }
                        }
                    }
                    // Unweighted points on this path always use the plain grade value.
                    gradePtsYearUnwtd = gradePtsYearUnwtd + (Math.Round(tcmath.GradeValue, 3, MidpointRounding.AwayFromZero) * CreditsAttemptedOverride);
                }
            }
        }

        // Year figures are formatted to three decimals, for example 4.5 as 4.500.
        credEarnedYear = credEarnedYearD.ToString("#0.000");
        credAttYear = credAttYearD.ToString("#0.000");
        gradePtsYear = gradePtsYearD.ToString("#0.000");

        sum_credits_earned += credEarnedYearD;
        sum_credits_att += credAttYearD;
        sum_grade_points += gradePtsYearD;
        sum_grade_points_unweighted += gradePtsYearUnwtd;
        sum_numRaisedGrades += numRaisedGrades;

        // The points > 0 test avoids dividing when nothing counted. The result uses the client's
        // places, so 3.375 prints as 3.38 with two places.
        if (gradePtsYearD > 0)
        {
            GPAYear = Math.Round((gradePtsYearD / credAttYearD), roundGPAnumbers, MidpointRounding.AwayFromZero).ToString("N" + roundGPAnumbers.ToString());
        }
        else
        {
            GPAYear = (0).ToString("N" + roundGPAnumbers.ToString());
        }

        // RAISED GRADES ARE WORTH 0.038 MORE GPA (#2124, ZENRETIX database)
        if (clientNum == 1668)
        {
            // For client 1668 the year GPA gains 0.038 per raised grade: 3.50 with 4 raised grades
            // gives 3.652, printed as 3.65 with two places.
            double computedGPA = 0.000;
            if (gradePtsYearD > 0)
            {
                computedGPA = Math.Round(gradePtsYearD / credAttYearD, roundGPAnumbers, MidpointRounding.AwayFromZero);
            }
            else
            {
                computedGPA = 0.000;
            }
            computedGPA += (0.038 * numRaisedGrades);
            GPAYear = computedGPA.ToString("N" + roundGPAnumbers.ToString());
        }

        // CUMULATIVE DETAIL
        if (sum_grade_points > 0)
        {
            // The cumulative GPA is recomputed from the updated totals after every year.
            sum_GPA = Math.Round(sum_grade_points / sum_credits_att, roundGPAnumbers, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA = 0;
        }

        if (sum_grade_points_unweighted > 0)
        {
            sum_GPA_unweighted = Math.Round(sum_grade_points_unweighted / sum_credits_att, roundGPAnumbers, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA_unweighted = 0;
        }

        // RAISED GRADES ARE WORTH 0.038 MORE GPA (#2124, ZENRETIX database)
        if (clientNum == 1668)
        {
            // The cumulative bonus counts every raised grade so far and is added after rounding.
            sum_GPA = sum_GPA + (0.038 * sum_numRaisedGrades);
        }
    }

    protected ArrayList GetTranscriptArrayObject(string year)
    {
        // Loads one year's transcript rows with grade values and course flags into
        // TranscriptCoursesMath objects. Empty values from the LEFT JOINs leave the object's
        // defaults in place; Year, CourseNum and GradeLevel are converted without a check.
        DataTable dt_GrdGpaTable = DataAccess.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID, a.Year, a.CourseNum, a.GradeNumber, a.IsStudentInGPA, a.IsStudentInGCR, a.GradeLevel, b.GradeValue, b.RaisedValue, b.LoweredValue, b.IsGradeInGPA, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, c.Divisor, c.IsCourseInGPA, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, c.GradingScaleType AS GradingType FROM " + transcript_students_table + " a LEFT JOIN " + transcript_grades_table + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year LEFT JOIN " + transcript_courses_table + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year WHERE a.StuRefnum = " + pStuRefNum + " AND a.Year = " + year + " ORDER BY Year");
        ArrayList alTMath = new ArrayList();

        for (int i = 0; i < dt_GrdGpaTable.Rows.Count; i++)
        {
            VelleLor.TranscriptCoursesMath tcmath = new VelleLor.TranscriptCoursesMath();

            tcmath.Year = Convert.ToInt32(dt_GrdGpaTable.Rows[i]["Year"]);
            tcmath.CourseNum = Convert.ToInt32(dt_GrdGpaTable.Rows[i]["CourseNum"]);
            if (dt_GrdGpaTable.Rows[i]["Divisor"].ToString() != "")
            {
                tcmath.Divisor = Convert.ToInt32(dt_GrdGpaTable.Rows[i]["Divisor"]);
            }
            if (dt_GrdGpaTable.Rows[i]["GradeNumber"].ToString() != "")
            {
                tcmath.GradeNumber = Convert.ToInt32(dt_GrdGpaTable.Rows[i]["GradeNumber"]);
            }
            if (dt_GrdGpaTable.Rows[i]["GradingType"].ToString() != "")
            {
                tcmath.GradingType = Convert.ToInt32(dt_GrdGpaTable.Rows[i]["GradingType"]);
            }
            if (dt_GrdGpaTable.Rows[i]["IsStudentInGCR"].ToString() != "")
            {
                tcmath.IsStudentInGCR = Convert.ToBoolean(dt_GrdGpaTable.Rows[i]["IsStudentInGCR"]);
            }
            if (dt_GrdGpaTable.Rows[i]["IsStudentInGPA"].ToString() != "")
            {
                tcmath.IsStudentInGPA = Convert.ToBoolean(dt_GrdGpaTable.Rows[i]["IsStudentInGPA"]);
            }
            if (dt_GrdGpaTable.Rows[i]["IsGradeInGCR"].ToString() != "")
            {
                tcmath.IsGradeInGCR = Convert.ToBoolean(dt_GrdGpaTable.Rows[i]["IsGradeInGCR"]);
            }
            if (dt_GrdGpaTable.Rows[i]["IsGradeInGPA"].ToString() != "")
            {
                tcmath.IsGradeInGPA = Convert.ToBoolean(dt_GrdGpaTable.Rows[i]["IsGradeInGPA"]);
            }
            if (dt_GrdGpaTable.Rows[i]["IsCourseInGCR"].ToString() != "")
            {
                tcmath.IsCourseInGCR = Convert.ToBoolean(dt_GrdGpaTable.Rows[i]["IsCourseInGCR"]);
            }
            if (dt_GrdGpaTable.Rows[i]["IsCourseInGPA"].ToString() != "")
            {
                tcmath.IsCourseInGPA = Convert.ToBoolean(dt_GrdGpaTable.Rows[i]["IsCourseInGPA"]);
            }

            tcmath.GradeLevel = Convert.ToInt32(dt_GrdGpaTable.Rows[i]["GradeLevel"]);
            if (dt_GrdGpaTable.Rows[i]["CourseWeight"].ToString() != "")
            {
                // Weights and overrides arrive as text from FORMAT and are parsed as floats.
                tcmath.CourseWeight = float.Parse(dt_GrdGpaTable.Rows[i]["CourseWeight"].ToString());
            }
            if (dt_GrdGpaTable.Rows[i]["CreditsAttemptedOverride"].ToString() != "")
            {
                tcmath.CreditsAttemptedOverride = float.Parse(dt_GrdGpaTable.Rows[i]["CreditsAttemptedOverride"].ToString());
            }
            if (dt_GrdGpaTable.Rows[i]["CreditsEarnedOverride"].ToString() != "")
            {
                tcmath.CreditsEarnedOverride = float.Parse(dt_GrdGpaTable.Rows[i]["CreditsEarnedOverride"].ToString());
            }
            if (dt_GrdGpaTable.Rows[i]["GradeValue"].ToString() != "")
            {
                tcmath.GradeValue = float.Parse(dt_GrdGpaTable.Rows[i]["GradeValue"].ToString());
            }
            if (dt_GrdGpaTable.Rows[i]["LoweredValue"].ToString() != "")
            {
                tcmath.LoweredValue = float.Parse(dt_GrdGpaTable.Rows[i]["LoweredValue"].ToString());
            }
            if (dt_GrdGpaTable.Rows[i]["RaisedValue"].ToString() != "")
            {
                tcmath.RaisedValue = float.Parse(dt_GrdGpaTable.Rows[i]["RaisedValue"].ToString());
            }

            alTMath.Add(tcmath);
        }

        return alTMath;
    }

    protected DataTable GetImmunizationData()
    {
        // Immunization rows for the student, with codes turned into abbreviations. Because of the
        // inner joins, a row is listed only when its type, exemption and dose codes all match.
        // Dates follow DateType as in GenerateTestScoresDT, and the flags print as Y or N.
        return DataAccess.RunSqlQuerywithDataTable("SELECT i.StuRefNum , si.Abbreviation , si.Description , i.DateType , If(i.DateType=0,DATE_FORMAT(i.Date, '%m/%d/%y'),If(DateType=1,DATE_FORMAT(i.Date, '%m/%Y'),DATE_FORMAT(i.Date, '%Y'))) AS immDate , i.Date , sx.Abbreviation AS Exemption , if(i.IsAdministeredAtSchool=0,'N','Y') AS AtSchool , if(i.IsValid=0,'N','Y') AS Valid , sd.Abbreviation AS DoseType , i.Source , i.Comment FROM " + immunization_table + " i JOIN " + immunization_codes_table + " si ON i.Type = si.ImmunizationCode JOIN " + exemption_codes_table + " sx ON i.Exemption = sx.ExemptionID JOIN " + dosage_codes_table + " sd ON i.Dose = sd.DoseID JOIN " + students_table + " s ON i.StuRefNum = s.StuRefNum WHERE s.LastName <> '' AND s.FirstName <> '' And i.StuRefNum = " + pStuRefNum + " ORDER BY i.Type, i.Date;");
    }

    protected bool CheckPageBottom(int AmtNeeded, int BottomOfCol)
    {
        // Reports whether adding AmtNeeded would reach the column bottom, without moving the
        // cursor.
        if ((currPos + AmtNeeded) >= BottomOfCol)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    protected int AddToCurrentPosition(int AmtToAdd, int BottomOfCol, int TopOfColumn)
    {
        // 0 Nothing Required, 1 Next Column, 2 New Page
        int returnValue = 0;

        // With colBottom 712 and currPos 705, adding 10 gives 715: currPos goes to colTop, colNum
        // to 2, and the result is 1. Leaving column 2 pushes colNum past 2, which resets it to 1
        // and returns 2; the caller then starts the page, which sets currPos again.
        currPos = currPos + AmtToAdd;

        if (currPos >= BottomOfCol)
        {
            currPos = TopOfColumn;
            colNum = 1 + colNum;
            returnValue = 1;
        }

        if (colNum > 2)
        {
            colNum = 1;
            returnValue = 2;
        }

        return returnValue;
    }

    /// <summary>
    /// Draws the underlined course headings 12 points below currPos, then moves currPos down 26
    /// points.
    /// </summary>
    protected void DrawTranscriptHeaders(PdfContentByte canvas, Rectangle pageSize, float colLeftFloat)
    {
        Rectangle line;
        string status;
        float leading = 1.1f;

        // Rounded to whole points; every heading box is an offset from this left edge.
        int colLeft = Convert.ToInt32(colLeftFloat);

        // YEAR
        status = "Year";
        line = new Rectangle(colLeft + 5, currPos + 12, colLeft + 35, currPos + 23);
        DrawData(status, canvas, ulFont, leading, pageSize, hPad, line, "Left");

        // TERM
        status = "Term";
        line = new Rectangle(colLeft + 35, currPos + 12, colLeft + 65, currPos + 23);
        DrawData(status, canvas, ulFont, leading, pageSize, hPad, line, "Left");

        // COURSE
        status = "Course";
        line = new Rectangle(colLeft + 58, currPos + 12, colLeft + 125, currPos + 23);
        DrawData(status, canvas, ulFont, leading, pageSize, hPad, line, "Left");

        // GRADE
        status = "Grade";
        line = new Rectangle(colLeft + 152, currPos + 12, colLeft + 190, currPos + 23);
        DrawData(status, canvas, ulFont, leading, pageSize, hPad, line, "Left");

        // CREDIT
        status = "Credit";
        line = new Rectangle(colLeft + 180, currPos + 12, colLeft + 215, currPos + 23);
        DrawData(status, canvas, ulFont, leading, pageSize, hPad, line, "Right");

        // CM
        status = "Cm";
        line = new Rectangle(colLeft + 215, currPos + 12, colLeft + 236, currPos + 23);
        DrawData(status, canvas, ulFont, leading, pageSize, hPad, line, "Center");

        // TR
        status = "Tr";
        line = new Rectangle(colLeft + 233, currPos + 12, colLeft + 252, currPos + 23);
        DrawData(status, canvas, ulFont, leading, pageSize, hPad, line, "Center");

        currPos = currPos + 26;
    }

    /// <summary>
    /// Draws the footer at fixed distances from the page bottom, independent of currPos: a
    /// full-width rule 61 points up, the graduation date with its label on the left, and a
    /// signature line on the right. colBottom lies 80 points up, so the transcript body stays clear
    /// of the footer.
    /// </summary>
    protected void PrintSignatureLine(PdfContentByte canvas, Rectangle pageSize, DataRow dr_student)
    {
        Rectangle line;
        string status;
        float leading = 1.1f;

        line = new Rectangle(35, (int)pageSize.Height - 61, ((int)pageSize.Width - 30), ((int)pageSize.Height - 60));
        DrawLine(canvas, pageSize, line);

        line = new Rectangle(40, (int)pageSize.Height - 36, 250, ((int)pageSize.Height - 35));
        DrawLine(canvas, pageSize, line);

        status = dr_student["GraduationDate"].ToString();
        // This box is given bottom first, so the date sits in the band resting on the line just
        // drawn.
        line = new Rectangle(40, (int)pageSize.Height - 33, 250, ((int)pageSize.Height) - 44);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Center");

        status = "Graduation Date";
        line = new Rectangle(55, (int)pageSize.Height - 22, (int)pageSize.Width / 2, ((int)pageSize.Height) - 33);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");

        // DRAW SIGNATURE LINE
        line = new Rectangle((int)pageSize.Width / 2 + 40, (int)pageSize.Height - 36, (int)pageSize.Width / 2 + 250, ((int)pageSize.Height - 35));
        DrawLine(canvas, pageSize, line);

        // DRAW SIGNATURE STATEMENT
        status = "Official Signature";
        line = new Rectangle((int)pageSize.Width / 2 + 55, (int)pageSize.Height - 22, ((int)pageSize.Width - 30), ((int)pageSize.Height) - 33);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");
    }

    protected void StartNewPage(PdfContentByte canvas, Rectangle pageSize, DataRow dr_students, bool newPage)
    {
        Rectangle line;
        string status;
        float leading = 1.1f;

        // Print date as month/day/year without leading zeros.
        string theDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

        if (newPage)
        {
            canvas.PdfDocument.NewPage();
        }

        status = OverrideSchoolNameOption(Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Name);
        line = new Rectangle(0, 14, Convert.ToInt32(pageSize.Width), 25);
        DrawData(status, canvas, boldFont, leading, pageSize, hPad, line, "Center");

        status = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Address;
        line = new Rectangle(0, 25, Convert.ToInt32(pageSize.Width), 36);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Center");

        status = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_City + ", " + Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State + " " + Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Zip;
        line = new Rectangle(0, 36, Convert.ToInt32(pageSize.Width), 47);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Center");

        status = "Printed On:  " + theDate;
        // Shares the school name's line, right-aligned.
        line = new Rectangle(0, 14, Convert.ToInt32(pageSize.Width), 25);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Right");

        if (cb_advisor.Checked)
        {
            status = "Advisor:  " + dr_students["AdvisorName"].ToString();
            line = new Rectangle(0, 25, Convert.ToInt32(pageSize.Width), 36);
            DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Right");
        }

        status = "Name - " + dr_students["FullName"].ToString();
        line = new Rectangle(45, 58, ((int)(pageSize.Width / 2) - 30), 69);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");

        status = "Birth - " + dr_students["DateOfBirth"].ToString();
        line = new Rectangle(45, 69, ((int)(pageSize.Width / 4) - 15), 80);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");

        // currPos follows the identifier line. MN buildings always show the MARSS number; other
        // buildings show the state ID only when that option is checked, labelled WISEid for WI.
        currPos = 69;

        if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State == "MN")
        {
            status = "MARSS # - " + dr_students["MARSS"].ToString();
            line = new Rectangle((int)(pageSize.Width / 4) + 5, currPos, (int)pageSize.Width / 2, currPos + 11);
            DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");

            currPos = currPos + 11;
        }
        else if (cb_state_id.Checked)
        {
            if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State == "WI")
            {
                status = "WISEid - " + dr_students["StateID"].ToString();
            }
            else
            {
                status = "State ID - " + dr_students["StateID"].ToString();
            }

            line = new Rectangle((int)(pageSize.Width / 4) + 5, currPos, (int)pageSize.Width / 2, currPos + 11);
            DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");

            currPos = currPos + 11;
        }

        // START BOTTOM LINE
        line = new Rectangle(35, 89, ((int)pageSize.Width - 30), 90);
        // The rule is fixed at 89 points whatever the identifier line did. Afterwards currPos ends
        // 22 points further down, at 91 or 102 from the top.
        DrawLine(canvas, pageSize, line);
        // END BOTTOM LINE

        currPos = currPos + 22;
    }

    protected void StartNewImmPage(PdfContentByte canvas, Rectangle pageSize, DataRow dr_students)
    {
        Rectangle line;
        string status;
        float leading = 1.1f;

        // Starts a page with the immunization header and column labels, then sets currPos to 100
        // for the first row.
        canvas.PdfDocument.NewPage();

        status = OverrideSchoolNameOption(Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Name);
        line = new Rectangle(0, 14, Convert.ToInt32(pageSize.Width) / 6, 25);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");

        status = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_City + ", " + Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State + " " + Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Zip;
        line = new Rectangle(Convert.ToInt32(pageSize.Width) / 6, 14, Convert.ToInt32(pageSize.Width) / 3, 25);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Center");

        // The school year label is the building's fall year followed by the next year, joined by a
        // hyphen.
        int curYear = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_yearAsOfFall);
        status = (curYear).ToString() + "-" + (curYear + 1).ToString();
        line = new Rectangle(Convert.ToInt32(pageSize.Width) / 3, 14, Convert.ToInt32(pageSize.Width) / 2, 25);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Center");

        status = "Immunizations for " + dr_students["FullName"].ToString();
        line = new Rectangle(35, 47, Convert.ToInt32(pageSize.Width) / 2, 58);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");

        status = "Stu Num: " + dr_students["StudentID"].ToString();
        line = new Rectangle(Convert.ToInt32(pageSize.Width) / 2, 47, Convert.ToInt32(pageSize.Width) * 2 / 3, 58);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");

        string age;

        // A null birth date leaves the age empty. Otherwise the formatted birth date from the
        // query is parsed back for CalculateAge.
        if (Convert.IsDBNull(dr_students["DateOfBirth"]))
        {
            age = "";
        }
        else
        {
            age = GalmeNia.Common_thread_safe.CalculateAge(Convert.ToDateTime(dr_students["DateOfBirth"].ToString())).ToString();
        }

        status = "Birth date " + dr_students["DateOfBirth"].ToString() + "  Age " + age + "  Grade " + dr_students["Grade"].ToString();

        line = new Rectangle(Convert.ToInt32(pageSize.Width) * 2 / 3, 47, ((int)pageSize.Width) - 30, 58);
        DrawData(status, canvas, baseFont, leading, pageSize, hPad, line, "Left");

        // Type
        status = "Type";
        line = new Rectangle(35, 81, 95, 92);
        DrawData(status, canvas, smallFont, leading, pageSize, hPad, line, "Left");

        // Date
        status = "Date";
        line = new Rectangle(210, 81, 252, 92);
        DrawData(status, canvas, smallFont, leading, pageSize, hPad, line, "Left");

        // Exempt
        status = "Ex";
        line = new Rectangle(252, 81, 262, 92);
        DrawData(status, canvas, smallFont, leading, pageSize, hPad, line, "Center");

        // School
        status = "Sch";
        // The Sch and Dose labels sit one line higher (70 to 81) than the other labels.
        line = new Rectangle(260, 70, 275, 81);
        DrawData(status, canvas, smallFont, leading, pageSize, hPad, line, "Center");

        // Valid
        status = "Val";
        line = new Rectangle(270, 81, 285, 92);
        DrawData(status, canvas, smallFont, leading, pageSize, hPad, line, "Center");

        // Dose
        status = "Dose";
        line = new Rectangle(275, 70, 315, 81);
        DrawData(status, canvas, smallFont, leading, pageSize, hPad, line, "Center");

        // Source
        status = "Source";
        line = new Rectangle(305, 81, 430, 92);
        DrawData(status, canvas, smallFont, leading, pageSize, hPad, line, "Left");

        // Comment
        status = "Comment";
        line = new Rectangle(430, 81, (pageSize.Width - 30), 92);
        DrawData(status, canvas, smallFont, leading, pageSize, hPad, line, "Left");

        // BLACK LINE
        line = new Rectangle(35, 92, ((int)pageSize.Width - 30), 93);
        DrawLine(canvas, pageSize, line);

        // RESET CURR_YPOS
        currPos = 100;
    }

    protected void DrawLine(PdfContentByte canvas, Rectangle pageSize, Rectangle line)
    {
        // The box is given in top-down coordinates, and GetTop flips its y. The drawn height is
        // one less than the box's, so a 1-point box becomes a zero-height path whose stroke forms
        // the rule.
        canvas.Rectangle(line.Left, pageSize.GetTop(line.Top + line.Height), line.Width, line.Height - 1);
        canvas.FillStroke();
    }

    protected int DrawDataTest(string theText, PdfContentByte canvas, Font font, float leading, Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign, int testmove)
    {

        // Measures, without drawing, how much extra height the text needs: Go(true) only
        // simulates. The column is enlarged by testmove points until ColumnText reports no
        // leftover text (status 1). Returns the added height: 0 for text that fits, 22 for text
        // that needs two more steps of 11.
        int returnValue = 0;
        int test = 0;

        ColumnText ct = new ColumnText(canvas);

        // The descent of lowercase letters shifts the box the same way as in DrawData.
        float descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);
        ct.SetSimpleColumn(new Phrase(theText, font), textArea.Left + hPad,
                            pageSize.GetTop(textArea.Top) + textArea.Height - descent,
                            textArea.Left + textArea.Width - hPad,
                            pageSize.GetTop(textArea.Top) - descent, leading * font.Size,
                            GetElementAlignment(fontAlign));
        returnValue = ct.Go(true);

        while (returnValue != 1)
        {
            test = test + testmove;
            ColumnText newct = new ColumnText(canvas);
            newct.SetSimpleColumn(new Phrase(theText, font), textArea.Left + hPad,
                                pageSize.GetTop(textArea.Top) + textArea.Height + test - descent,
                                textArea.Left + textArea.Width - hPad,
                                pageSize.GetTop(textArea.Top) - descent, leading * font.Size,
                                GetElementAlignment(fontAlign));
            returnValue = newct.Go(true);
        }
        return test;
    }
    protected void DrawData(string theText, PdfContentByte canvas, Font font, float leading, Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign)
    {
        // Drawing form of DrawData: it always renders the text.
        DrawData(theText, canvas, font, leading, pageSize, hPad, textArea, fontAlign, false);
    }


    protected bool DrawData(string theText, PdfContentByte canvas, Font font, float leading, Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign, bool simulate)
    {
        // Places text in a box given in top-down page coordinates and returns true when text was
        // left over. With simulate true nothing is drawn, which the growth loops use to find a box
        // height. On Letter, a box from 100 to 111 becomes PDF y 692 to 681 before the descent
        // shift; leading is 1.1 times the font size.
        ColumnText ct = new ColumnText(canvas);

        float descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);
        ct.SetSimpleColumn(new Phrase(theText, font), textArea.Left + hPad,
                            pageSize.GetTop(textArea.Top) + textArea.Height - descent,
                            textArea.Left + textArea.Width - hPad,
                            pageSize.GetTop(textArea.Top) - descent, leading * font.Size,
                            GetElementAlignment(fontAlign));

        int status = ct.Go(simulate);
        if (ColumnText.HasMoreText(status))
            return true;
        else
            return false;
    }

    protected int GetElementAlignment(string fontAlignment)
    {
        // "Right" and "Center" map to iText alignments; any other string, including "Left", aligns
        // left.
        int alignment = 0;
        switch (fontAlignment)
        {
            case "Right":
                alignment = Element.ALIGN_RIGHT;
                break;
            case "Center":
                alignment = Element.ALIGN_CENTER;
                break;
            default:
                alignment = Element.ALIGN_LEFT;
                break;
        }
        return alignment;
    }

    protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        // Looks up the font by name in FontFactory, combines the style bits (bold and underline
        // can apply together), then sets the size.
        var currentFont = FontFactory.GetFont(currentFontName);
        currentFont.SetStyle((bold ? Font.BOLD : 0) | (italic ? Font.ITALIC : 0) | (underline ? Font.UNDERLINE : 0));
        currentFont.Size = currentFontSize;

        return currentFont;
    }

    protected int GetSemTriSortPreference()
    {
        int retunvar = 0;

        // Reads SortScheduleByPreference from the building's admin info for the year; returns 0
        // when the table has no row.
        string sql = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", Convert.ToInt32(pStuBuilding));
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + sql);

        if (dt.Rows.Count > 0)
        {
            retunvar = Convert.ToInt32(dt.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return retunvar;
    }

    protected string OverrideSchoolNameOption(string origSchoolName)
    {
        // For the client numbers listed, the school name in every page header is replaced by a
        // fixed name; other clients keep the building name.
        string retval = origSchoolName;

        int clientNum = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum;

        switch (clientNum)
        {
            case 240:
            case 2834:
            case 2836:
            case 2835:
            case 2840:
            case 2839:
            case 2841:
            case 2842:
            case 2870:
            retval = "Regional School Consortium";
                break;
            default:
                break;
        }

        return retval;
    }

    protected bool IsHideRankClient()
    {
        // True for the three listed client numbers; Page_Load then hides the rank option.
        bool isHideRankClient = false;

        int clientNum = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum;

        switch (clientNum)
        {
            case 103:
            case 1439:
            case 1716:
                isHideRankClient = true;
                break;
            default:
                break;
        }

        return isHideRankClient;
    }

    protected void ddl_GradeFilter_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ddl_GradeFilter_InclusionChoiceChanged();
    }

    protected void ddl_GradeFilter_InclusionChoiceChanged()
    {
        // Entry index 4 shows the custom cut-off box and disables printing until the cut-off is
        // saved. Any other entry hides the box and enables printing again.
        if (ddl_GradeFilter.SelectedIndex == 4)
        {
            gradeCutoff.Visible = true;
            txtGradeLevelCutOff.Visible = true;
            txtGradeLevelCutOff.Text = cutOffGradeLevel.ToString();
            btnSaveGradeCutoff.Visible = true;
            btn_search.Enabled = false;
        }
        else
        {
            gradeCutoff.Visible = false;
            txtGradeLevelCutOff.Visible = false;
            btnSaveGradeCutoff.Visible = false;
            btn_search.Enabled = true;
        }
        update_panel_main.Update();
    }

    protected void ddl_GradeFilter_TestScores_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ddl_GradeFilter_TestScores_InclusionChoiceChanged();
    }

    protected void ddl_GradeFilter_TestScores_InclusionChoiceChanged()
    {
        // Same behavior for test scores, with the custom entry at index 3.
        if (ddl_GradeFilter_TestScores.SelectedIndex == 3)
        {
            gradeCutoff_TestScores.Visible = true;
            txtGradeLevelCutOff_TestScores.Visible = true;
            txtGradeLevelCutOff_TestScores.Text = cutOffGradeLevel_TestScores.ToString();
            btnSaveGradeCutoff_TestScores.Visible = true;
            btn_search.Enabled = false;
        }
        else
        {
            gradeCutoff_TestScores.Visible = false;
            txtGradeLevelCutOff_TestScores.Visible = false;
            btnSaveGradeCutoff_TestScores.Visible = false;
            btn_search.Enabled = true;
        }
        update_panel_main.Update();
    }

    protected void UpdateDDL_GradeFilter(string entry)
    {
        // Relabels filter entries 1 and 2 with the given grade.
        ddl_GradeFilter.Items[1].Text = "Beginning With Grade " + entry + " ";
        ddl_GradeFilter.Items[2].Text = "Beginning with Grade " + entry + " AND earlier records that count in GCR or GPA";
    }

    protected void UpdateDDL_GradeFilter_TestScores(string entry)
    {
        ddl_GradeFilter_TestScores.Items[1].Text = "Beginning With Grade " + entry + " ";
    }

    protected void btnSaveGradeCutoff_Click(object sender, EventArgs e)
    {
        // Only a positive whole number relabels the entries; anything else keeps the old labels.
        // In both cases entry 2 is selected, the box is hidden and printing is enabled again.
        string checkGrade = txtGradeLevelCutOff.Text;
        if (IsInteger(checkGrade) > 0)
        {
            UpdateDDL_GradeFilter(checkGrade);
        }
        ddl_GradeFilter.SelectedIndex = 2; // return to "- Beginning with Grade XX AND earlier records that count in GCR or GPA"
        gradeCutoff.Visible = false;
        txtGradeLevelCutOff.Visible = false;
        btnSaveGradeCutoff.Visible = false;
        btn_search.Enabled = true;
        update_panel_main.Update();
    }

    protected void btnSaveGradeCutoff_TestScores_Click(object sender, EventArgs e)
    {
        // Test score version; the selection returns to entry 1.
        string checkGrade = txtGradeLevelCutOff_TestScores.Text;
        if (IsInteger(checkGrade) > 0)
        {
            UpdateDDL_GradeFilter_TestScores(checkGrade);
        }
        ddl_GradeFilter_TestScores.SelectedIndex = 1; // return to "- Beginning with Grade XX"
        gradeCutoff_TestScores.Visible = false;
        txtGradeLevelCutOff_TestScores.Visible = false;
        btnSaveGradeCutoff_TestScores.Visible = false;
        btn_search.Enabled = true;
        update_panel_main.Update();
    }

    protected int IsInteger(string test)
    {
        // Returns the parsed integer, or 0 when parsing fails, so 0 and a failed parse look the
        // same. Callers test for a value above 0.
        int i;
        int returnValue;
        if (int.TryParse(test, out i))
        {
            returnValue = i;
        }
        else
        {
            returnValue = 0;
        }
        return returnValue;
    }

    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ResetPage();
    }

    protected void ResetPage()
    {
        // Shows only the radio list of the selected term type. For any other type the lists keep
        // their current visibility.
        int termTypeID = Convert.ToInt32(ddl_term_types.SelectedItem.Value);

        switch (termTypeID)
        {
            //Quarters
            case 4:
                {
                    rbl_Quarters.Visible = true;
                    rbl_Semesters.Visible = false;
                    rbl_Trimesters.Visible = false;
                    rbl_Weeks.Visible = false;
                    rbl_Summer.Visible = false;
                    break;
                }

            //Semesters
            case 2:
                {
                    rbl_Quarters.Visible = false;
                    rbl_Semesters.Visible = true;
                    rbl_Trimesters.Visible = false;
                    rbl_Weeks.Visible = false;
                    rbl_Summer.Visible = false;
                    break;
                }

            //Trimesters
            case 8:
                {
                    rbl_Quarters.Visible = false;
                    rbl_Semesters.Visible = false;
                    rbl_Trimesters.Visible = true;
                    rbl_Weeks.Visible = false;
                    rbl_Summer.Visible = false;
                    break;
                }

            //Weeks
            case 11:
                {
                    rbl_Quarters.Visible = false;
                    rbl_Semesters.Visible = false;
                    rbl_Trimesters.Visible = false;
                    rbl_Weeks.Visible = true;
                    rbl_Summer.Visible = false;
                    break;
                }

            //Summer
            case 35:
                {
                    rbl_Quarters.Visible = false;
                    rbl_Semesters.Visible = false;
                    rbl_Trimesters.Visible = false;
                    rbl_Weeks.Visible = false;
                    rbl_Summer.Visible = true;
                    break;
                }
        }
    }

    protected string GetStuRefNum()
    {
        // The dropdown value has the form "reference-building": "1234-7" gives "1234".
        string stuRefNum = ddl_student_names.SelectedValue.ToString().Split('-')[0];
        // only digits may reach the SQL statements
        return stuRefNum.All(char.IsDigit) ? stuRefNum : string.Empty;
    }

    protected string GetStuBuildingNum()
    {
        // The building part is padded to three digits: "1234-7" gives "007".
        string buildingNum = ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3, '0');
        // only digits may reach the SQL statements
        return buildingNum.All(char.IsDigit) ? buildingNum : string.Empty;
    }

    protected string StudentName()
    {
        // Display text of the selected student, the FullName bound in LoadStudents.
        return ddl_student_names.SelectedItem.Text.ToString();
    }

    protected void TranslateLanguage()
    {
        // support parent access and client preference for parents language
        if (parent_language == "es")
        {
            // Only Spanish is translated, and only the no-access label.
            lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
        }
    }

    /// <summary>
    /// One row per transcript year and attendance record. DISTINCT collapses the per-course
    /// transcript rows of a year into one row, and years without attendance get zeros from IFNULL.
    /// </summary>
    protected DataTable GetAttendanceData()
    {
        // Last two could be null.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT IFNULL(a.AutoSequenceID, 0) AS AutoSequenceID , s.StuRefNum , s.Year , IFNULL(a.DaysAbsent, 0) AS DaysAbsent , IFNULL(a.DaysAbsentExcused, 0) AS DaysAbsentExcused , IFNULL(a.DaysAbsentUnexcused, 0) AS DaysAbsentUnexcused , IFNULL(a.DaysTardy, 0) AS DaysTardy , IFNULL(a.DaysTardyExcused, 0) AS DaysTardyExcused , IFNULL(a.DaysTardyUnexcused, 0) AS DaysTardyUnexcused , IFNULL(a.DaysPresent, 0) AS DaysPresent , IFNULL(a.DaysEnrolled, 0) AS DaysEnrolled , IFNULL(a.IsTransferAttendance, 0) AS IsTransferAttendance , a.UpdateUsername , a.UpdateDate FROM " + transcript_students_table + " s LEFT JOIN " + transcript_attendance_table + " a ON s.StuRefNum = a.StuRefNum AND s.Year = a.Year WHERE s.StuRefNum = " + pStuRefNum + ";");
    }
}
