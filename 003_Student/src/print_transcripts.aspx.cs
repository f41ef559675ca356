/*
 * Builds a student transcript as a PDF, stamps every page with a diagonal watermark and sends it
 * to the browser as a download. Page_Load checks a session permission flag and copies the student
 * row into view state. btn_search_Click then resolves year and building table names, queries the
 * data and lays out each section. Drawing uses top-down rectangles and a shared cursor, currPos
 * and colNum, which AddToCurrentPosition moves across two columns and onto new pages.
 * GetBaseValuesForPrinting seeds the cumulative sum_ fields and GetCalculationsByYear grows them
 * year by year, and SQLSelectBuild must fill the query prefixes before the year loop runs.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.IO;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PrireTia;
using GalmeNia;
using TelmeLio;
using NorleTros;
using ElsaVo;
using ZENRETIXSecurity;
using ZENRETIXActivities;
using RalraTo;
using ZENRETIXDocuments;
using ZENRETIXDefinitions;
using ZENRETIXDefinitions_thread_safe;
using VelleLor;
using DorneNia;
using DorneNia_thread_safe;
using DorneNiaNew_thread_safe;
using ObveRel;
using Telerik;
using Telerik.Web.UI;

public partial class online_student_print_transcripts : System.Web.UI.Page
{
    string courses_table;
    /// <summary>
    /// These fixed names are used in queries as they stand. The transcript, schedule, course and
    /// activity names below stay null until btn_search_Click resolves them for the student's year
    /// and building.
    /// </summary>
    string immunization_table = "Immunizations";
    string immunization_codes_table = "static_immunizations";
    string exemption_codes_table = "static_immunizationexemptioncodes";
    string dosage_codes_table = "static_immunizationdosagecodes";
    string health_notes_table = "HealthNotes";
    string stucontactrefother_table = "StuContactRefOther";
    string test_scores_table = "TestScores";
    string test_score_preferences_table = "TestScorePreferences";
    string static_test_codes_table = "Static_TestCodes";
    string static_test_categories_table = "static_test_categories";
    string standard_results_types_table = "static_standards_resulttypes";
    string static_terms_table = "Static_Terms";
    /// <summary>
    /// Per-building transcript tables. The year loop, GetAttendanceData and
    /// GetTranscriptArrayObject all splice these names into their SQL, so they must be set at the
    /// top of btn_search_Click before any of those run.
    /// </summary>
    string transcript_courses_table, transcript_grades_table, transcript_students_table, transcript_attendance_table, transcript_table;
    string schedule_grades_table, schedule_grades_other_table;
    string course_sections_table;
    string grade_values_table;
    string students_table, teachers_table;
    /// <summary>
    /// Activity tables resolved for the student's building. The _district set below resolves the
    /// same tables for building number 0, and GenerateActivityDT unions the two.
    /// </summary>
    string activities_table, activites_defs_table, activites_commendations_table, activities_commendations_link_table;
    string activities_table_district, activites_defs_table_district, activites_commendations_table_district, activities_defs_main_table_district, activities_commendations_link_table_district;
    /// <summary>
    /// Student reference number, kept in view state so it survives the postback that prints. It is
    /// appended as a literal to the WHERE clauses and reads as an empty string until Page_Load sets
    /// it.
    /// </summary>
    private string pStuRefNum
    {
        get
        {
            if (ViewState["pStuRefNum"] != null)
            {
                return ViewState["pStuRefNum"].ToString();
            }
            return string.Empty;
        }
        set
        {
            ViewState["pStuRefNum"] = value;

        }
    }
    /// <summary>
    /// Student DataTable taken from the session object OnlineStudentDT on first load and stored in
    /// view state; Page_Load reads StuRefNum and DbBuildingNumber from its first row.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            DataTable _studentDt = (DataTable)ViewState["OnlineStudentDT"];
            if (_studentDt != null)
            {
                return _studentDt;
            }
            return null;
        }
        set
        {
            ViewState["OnlineStudentDT"] = value;
        }
    }
    /// <summary>
    /// Building number as text. btn_search_Click converts it with Convert.ToInt32 for the
    /// building-qualified table names, while the Lic_Specs lookups take it as is.
    /// </summary>
    private string pStuBuilding
    {
        get
        {
            if (ViewState["pStuBuilding"] != null)
            {
                return ViewState["pStuBuilding"].ToString();
            }
            return string.Empty;
        }
        set
        {
            ViewState["pStuBuilding"] = value;

        }
    }
    /// <summary>
    /// Unlike the string properties, this getter has no null guard: the cast unboxes the view-state
    /// entry. It must therefore be set before GetCalculationsByYear reads it, and btn_search_Click
    /// does so from each student row.
    /// </summary>
    private short pStuResidentStatus
    {
        get
        {
            return (short)ViewState["pStuResidentStatus"];
        }
        set
        {
            ViewState["pStuResidentStatus"] = value;

        }
    }
    /// <summary>
    /// Query fragments filled by SQLSelectBuild. SQLSelectA and SQLSelectA2 end in 'AND a.Year = ',
    /// so the caller appends a year and then SQLSelectB, which holds the ORDER BY clause.
    /// </summary>
    string SQLSelectA, SQLSelectB, SQLSelectA2;
    /// <summary>
    /// Lowest grade level printed for filter choices 1 and 2. Choice 4 overwrites it from
    /// txtGradeLevelCutOff for the rest of the request.
    /// </summary>
    int cutOffGradeLevel = 9;     // 9 or lower
    /// <summary>
    /// Cutoff that GenerateTestScoresDT applies as ts.Grade &gt;= this value, only when the
    /// test-score filter value is 1.
    /// </summary>
    int cutOffGradeLevel_TestScores = 9;

    /// <summary>
    /// Set by GetTranscriptYearsTableWithEarlier when earlier GPA or GCR years exist and detail was
    /// asked for. The year loop then appends SQLSelectA2 rows for years at or below the cutoff; the
    /// flag is reset for each student.
    /// </summary>
    bool includeTransDetailForEarlierGcrGpa = false;
    /// <summary>
    /// Free-text comment from the transcript base table, printed under the starting cumulative line
    /// when not empty.
    /// </summary>
    string baseComment = "";
    /// <summary>
    /// Running cumulative figures for the current student. GetBaseValuesForPrinting adds the stored
    /// base values first, then each GetCalculationsByYear call adds one year and recomputes the
    /// GPAs as points divided by attempted credits; for example, 30 points over 8 credits gives
    /// 3.75.
    /// </summary>
    double sum_credits_earned = 0, sum_credits_att = 0, sum_grade_points = 0, sum_grade_points_unweighted = 0, sum_GPA = 0, sum_GPA_unweighted = 0;
    /// <summary>
    /// Raised-grade count summed over all years. Only client 1668 uses it, adding 0.038 to the
    /// cumulative GPA for each raised grade.
    /// </summary>
    int sum_numRaisedGrades = 0;
    /// <summary>
    /// Student's current grade from the header query. GetGradeLevel and the client-specific rules
    /// in SQLSelectBuild and GetCalculationsByYear measure earlier years against it.
    /// </summary>
    int stuGradeLevel = 0;
    /// <summary>
    /// Layout cursor: currPos is the distance in points from the top edge of the page to the next
    /// line, and colNum is the current column, 1 or 2.
    /// </summary>
    int currPos = 0, colNum = 1;
    /// <summary>
    /// Passed to DrawData as hPad, which insets the text column by this many points on both the
    /// left and the right edge.
    /// </summary>
    int hPad = 2;       // Adds ability to move the column left or right

    int semtribreak = 0;          // Determines how the courses are sorted in the student transcripts.
                                  //        * 0 = Semesters
                                  //        * 1 = Semesters & Summer Terms
                                  //        * 2 = Trimesters & Summer Terms
                                  //        * 3 = Trimesters, Courses & Summer Terms ( Default : Used When Nothing Else Matches )

    // Define Fonts
    iTextSharp.text.Font baseFont;
    /// <summary>
    /// The font fields stay null until btn_search_Click assigns them through GetCurrentFont. The
    /// drawing helpers read them directly, so the fonts must be assigned before the first
    /// StartNewPage call.
    /// </summary>
    iTextSharp.text.Font boldFont;
    iTextSharp.text.Font ulFont;
    iTextSharp.text.Font smallFont;
    iTextSharp.text.Font commentFont;
    iTextSharp.text.Font commentEightPointFont;
    iTextSharp.text.Font eightPtFont;

    public void Page_PreInit(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Does its work only on the first load: it checks the session permission, loads the student,
    /// fills the term types and sets default option values, while later postbacks keep control
    /// state from view state. The search button is registered as a full postback control so its
    /// click can replace the response with a PDF download, which a partial update-panel postback
    /// could not carry.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        ScriptManager scrManager = ScriptManager.GetCurrent(this.Page);
        scrManager.RegisterPostBackControl(this.btn_search);



        if (!Page.IsPostBack)
        {
            // Convert.ToBoolean of a missing session entry (null) yields false, so an absent flag
            // is treated as no permission.
            bool hasPermission = System.Convert.ToBoolean(Session["IsStudentTranscriptsCheck"]);

            if (hasPermission == true)
            {
                //Confirm and SetUp Controls
                ph_access.Visible = true;
                ph_no_access.Visible = false;
                btn_search.Visible = true;
                // Copies the student table out of the session into view state; a null result sends
                // the user to the session time-out page below.
                p_studentDt = (DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");
                if (p_studentDt != null)
                {
                    // Only the first row is used; the rest of the page works on this one student
                    // reference number.
                    pStuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                    pStuBuilding = p_studentDt.Rows[0]["DbBuildingNumber"].ToString();

                    // Term types bind with TermTypeID as the value, which the switch in
                    // btn_search_Click and ResetPage compare with numbers such as 2, 4, 8, 11 and
                    // 35.
                    ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
                    ddl_term_types.DataValueField = "TermTypeID";
                    ddl_term_types.DataTextField = "TermTypeDescription";
                    ddl_term_types.DataBind();
                    // We don't want to allow them to print transcripts as a full year term type.
                    ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
                    ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));
                    // Selecting the first remaining type and then calling ResetPage shows only the
                    // radio list that belongs to that type.
                    ddl_term_types.SelectedIndex = 0;
                    ResetPage();

                    // Each term radio list starts on value 1; btn_search_Click reads the list that
                    // matches the selected term type when rank is computed.
                    rbl_Semesters.SelectedValue = "1";
                    rbl_Quarters.SelectedValue = "1";
                    rbl_Trimesters.SelectedValue = "1";
                    rbl_Weeks.SelectedValue = "1";

                    cb_activities.Checked = true;
                    cb_commendations.Checked = true;
                    cb_advisor.Checked = true;
                    // The readiness option is offered and pre-checked only for buildings whose
                    // state reporting flag equals 1; the building spec is looked up separately for
                    // each property.
                    cb_careerAndCollegeReadiness.Visible = (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_StateRpting == (short)1);
                    cb_careerAndCollegeReadiness.Checked = (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_StateRpting == (short)1);
                    cb_health_note.Checked = true;
                    cb_immunizations.Checked = true;
                    // One session flag decides both whether the rank options are shown and whether
                    // rank starts checked.
                    ph_class_rank.Visible = cb_rank.Checked = System.Convert.ToBoolean(Session["IsStudentAllowClassRankCheck"]);
                    cb_state_id.Checked = true;
                    cb_testScores.Checked = true;
                    cb_includeGrade.Checked = true;
                    // These two lines override the Checked = true set a few lines above, so health
                    // notes start unchecked and their box is hidden.
                    cb_health_note.Checked = false;
                    cb_health_note.Visible = false;

                    // Clients listed in IsHideRankClient lose the rank option even when the
                    // session flag allowed it.
                    if (IsHideRankClient())
                    {
                        cb_rank.Checked = false;
                        cb_rank.Visible = false;
                    }

                    // Selects the first grade filter and lets the change handler hide the cutoff
                    // entry controls, then writes the default cutoff of 9 into the labels of items
                    // 1 and 2.
                    ddl_GradeFilter.SelectedValue = ddl_GradeFilter.Items[0].Value;
                    ddl_GradeFilter_InclusionChoiceChanged();
                    UpdateDDL_GradeFilter(cutOffGradeLevel.ToString());

                    // Same steps for the test-score filter, whose cutoff label lives only in item
                    // 1.
                    ddl_GradeFilter_TestScores.SelectedValue = ddl_GradeFilter_TestScores.Items[0].Value;
                    ddl_GradeFilter_TestScores_InclusionChoiceChanged();
                    UpdateDDL_GradeFilter_TestScores(cutOffGradeLevel_TestScores.ToString());

                    // Reads the building's course grouping preference from its admin info table.
                    semtribreak = GetSemTriSortPreference();

                    if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_StateRpting == 1) //Ralsavio - CEEDS requirement curriculum information
                    {
                        cb_mn_bst.Visible = false;//Disable for 2019-2020+ CEEDS
                    }
                    else
                    {
                        cb_mn_bst.Visible = false;
                    }
                }
                else
                {
                    // With no student table in the session there is nothing to print, so the user
                    // is redirected.
                    System.Web.HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
            }
            else //Confirm and SetUp Disabled Controls
            {
                // Without permission the options and the search button are hidden, and a message
                // explains why.
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                btn_search.Visible = false;
                if (hasPermission == false)
                {
                    lbl_no_access.Text = "Print Transcripts is currently disabled at this student's building.";
                }
                else
                {
                    lbl_no_access.Text = "This feature has been disabled at this student's building.";
                }
            }
            // Refreshes the update panel so the visibility changes above reach the browser.
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Commendations print only as part of the activity section, so unchecking activities also
    /// clears and disables the commendation box.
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
    /// Shows the alternate rank choice only while rank printing is on; btn_search_Click reads
    /// ddl_alternate_rank only for client 1289.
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
    /// The test-score grade filter can be changed only while test scores are included.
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
    /// Builds and sends the whole PDF in one pass, and the order of steps matters. Table names,
    /// fonts and the student header are set up first. Then, for each student, the cumulative base
    /// values are seeded, the transcript years are drawn with their yearly and cumulative lines,
    /// and the optional sections are appended. Last, the file is watermarked and written to the
    /// response.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Current school-year tables, read by the student header, rank and readiness queries.
        students_table = SqlTableDefinitions.GetAYearTablename("Students");
        teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        schedule_grades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        schedule_grades_other_table = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        // Tables qualified by both year and building number; pStuBuilding must hold a numeric
        // value for Convert.ToInt32.
        courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Tables.Courses, System.Convert.ToInt32(pStuBuilding));
        course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Tables.CourseSections, System.Convert.ToInt32(pStuBuilding));
        grade_values_table = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Tables.SysInfo_GradeValues, System.Convert.ToInt32(pStuBuilding));

        // Transcript tables are qualified by building only and are queried by Year, so one table
        // serves every year of the student's history.
        transcript_courses_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Transcript_Courses, System.Convert.ToInt32(pStuBuilding));
        transcript_grades_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Transcript_Grades, System.Convert.ToInt32(pStuBuilding));
        transcript_students_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Transcript_Students, System.Convert.ToInt32(pStuBuilding));
        transcript_attendance_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Transcript_Attendance, System.Convert.ToInt32(pStuBuilding));
        transcript_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Transcript_Base, System.Convert.ToInt32(pStuBuilding));

        activities_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Activities_Student, System.Convert.ToInt32(pStuBuilding));
        activites_defs_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Activities_DefsMain, System.Convert.ToInt32(pStuBuilding));
        activites_commendations_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Activities_Commendations, System.Convert.ToInt32(pStuBuilding));
        activities_commendations_link_table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Activities_DefsRef, System.Convert.ToInt32(pStuBuilding));

        // Building number 0 gives the district-wide copies of the activity tables.
        // activites_defs_table_district and activities_defs_main_table_district are resolved from
        // the same table and building, so they hold the same name.
        activities_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Activities_Student, 0);
        activites_defs_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Activities_DefsMain, 0);
        activites_commendations_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Activities_Commendations, 0);
        activities_defs_main_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Activities_DefsMain, 0);
        activities_commendations_link_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Activities_DefsRef, 0);

        // Create the document
        int semNum, addXPos = 0;
        // The client number selects client-specific rules for ranking, the printed school name,
        // rank hiding, the earlier-year course rules in SQLSelectBuild and the GPA arithmetic in
        // GetCalculationsByYear.
        int curLevel = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum;    // Client for this student.
        // Number of decimals used as the 'N' format precision for GPA values; for example, 3 turns
        // 3.4567 into 3.457.
        int limPlacesGPA = Lic_Specs.RoundGPAToXPlacesClientSetting(curLevel);
        string docOrientation = "Portrait";
        string docFileName = "Transcripts.pdf";
        string docPaperType = "Letter";
        // Any value other than Legal leaves the Letter default in place.
        if (rbl_paper_size.SelectedValue.Equals("Legal"))
        {
            docPaperType = "Legal";
        }
        else if (rbl_paper_size.SelectedValue.Equals("Letter"))
        {
            docPaperType = "Letter";
        }

        iTextSharp.text.Document pdfDoc;


        if (docPaperType == "Legal")
        {
            pdfDoc = new iTextSharp.text.Document(PageSize.LEGAL);
        }
        else
        {
            pdfDoc = new iTextSharp.text.Document(PageSize.LETTER);
        }

        // The PDF is first written to a temporary file so it can be read back as bytes for the
        // watermark pass at the end.
        string tempFile = System.IO.Path.GetTempFileName();
        System.IO.FileStream fs = new FileStream(tempFile, FileMode.Create);
        // The writer must be attached before Open so that the pages and the direct content below
        // go into the file stream.
        PdfWriter writer = PdfWriter.GetInstance(pdfDoc, fs);

        if (docOrientation == "Landscape")
        {
            if (docPaperType == "Legal")
            {
                pdfDoc.SetPageSize(PageSize.LEGAL.Rotate());
            }
            else
            {
                pdfDoc.SetPageSize(PageSize.LETTER.Rotate());
            }
        }

        // Open the document
        pdfDoc.Open();
        // Get our page size
        Rectangle page = pdfDoc.PageSize;

        // The canvas...for now
        PdfContentByte cb = writer.DirectContent;
        Rectangle textArea;
        float baseLeading = 1.1f;

        // Registers the fonts folder beside this page so that FontFactory.GetFont in
        // GetCurrentFont can find fonts there by name.
        FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));
        string txtString;
        // pageStarted becomes true once any student row has been drawn, and it decides at the end
        // whether the PDF is sent or discarded. firstPage makes the first StartNewPage call reuse
        // the page that Open created.
        bool pageStarted = false;
        bool firstPage = true;

        // Index 0 is never used; colNum 1 and 2 index the left and right column edges, which are
        // set per student.
        float[] colLeft = new float[3];
        float[] colRight = new float[3];

        // Columns run from 118 points below the page top to 80 points above its bottom, leaving
        // room for the signature block. On Letter (792 high) the bottom is 712; on Legal (1008
        // high) it is 928.
        int topOfColumn = 118;
        int bottomOfColumn = (int)page.Height - 80;

        // smallFont is built with the same settings as baseFont. commentFont and
        // commentEightPointFont are italic, and ulFont is underlined.
        baseFont = GetCurrentFont("Helvetica", 9, false, false, false);
        boldFont = GetCurrentFont("Helvetica", 9, true, false, false);
        ulFont = GetCurrentFont("Helvetica", 9, false, false, true);
        smallFont = GetCurrentFont("Helvetica", 9, false, false, false);
        commentFont = GetCurrentFont("Helvetica", 9, false, true, false);
        commentEightPointFont = GetCurrentFont("Helvetica", 8, false, true, false);
        eightPtFont = GetCurrentFont("Helvetica", 8, false, false, false);

        // Added to start the Y position after the Pagination stuff.
        int increaseY = 10;
        // Start Print
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StudentID " +
            ", (CASE WHEN s.LegalLastName IS NOT NULL AND s.LegalLastName != '' AND s.LegalFirstName IS NOT NULL AND s.LegalFirstName != '' THEN CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) END) AS FullName " +
            ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
            ", s.Grade " +
            ", s.GeneralStateId AS StateID " +
            ", scro.MarssAlternateId AS Marss " +
            ", scro.CPRCourseCompletion " +
            ", s.IsRanked " +
            ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus " +
            ", TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge" +
            ", IF(ISNULL(scro.GraduationDate), SPACE(8), DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y')) AS GraduationDate " +
            ", t.Teacher AS AdvisorName FROM " + students_table + " s " +
            "LEFT JOIN " + stucontactrefother_table + " scro ON s.StuRefNum = scro.StuRefNum " +
            "LEFT JOIN " + teachers_table + " t ON t.TeacherNumber = s.Homeroom " +
            "WHERE s.StuRefNum = " + pStuRefNum + ";");

        // Provisional value only: StartNewPage resets currPos to 69 and then moves it down past
        // the header lines before anything is drawn.
        currPos = 10;

        // Empty unless rank is printed. The rank section filters these tables by StuRefNum and
        // reads the first match.
        DataTable dtClassRank = new DataTable();
        DataTable dtUnweightedRank = new DataTable();
        if (cb_rank.Checked)
        {
            // Create the ClassRank dt's.
            int yearAsOfFall = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
            // The school-specs year comes from the session; it and the fall year are both passed
            // to the rank calculation.
            int schoolSpecsYear = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            int termType = System.Convert.ToInt32(ddl_term_types.SelectedItem.Value);
            int termNum = 0;
            // Picks the term number from the radio list that matches the selected term type (4, 2,
            // 8, 11 or 35); any other type leaves termNum at 0.
            switch (termType)
            {
                case 4:
                    termNum = System.Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                    break;
                case 2:
                    termNum = System.Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                    break;
                case 8:
                    termNum = System.Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                    break;
                case 11:
                    termNum = System.Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                    break;
                case 35:
                    termNum = System.Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                    break;
            }
            // Converts the chosen term into the term whose cumulative GPA the rank uses, following
            // client rules held in Lic_Specs.
            int gpaLoadingTerm = Lic_Specs.GetCumInfoGPATerm(termNum, curLevel);
            DataTable dtValues = DorneNia.Grades.LoadSysInfoGradeValues((short)GradeValueType.WeightedNormal, System.Convert.ToInt32(pStuBuilding));
            // Ranks are computed for every grade present in the building; the rank section later
            // keeps only this student's row.
            DataTable dtGradeLevels = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade FROM " + students_table + " WHERE DbBuildingNumber = " + pStuBuilding + ";");
            bool isAlternateRank = false;
            // Only client 1289 offers the Capped alternate rank; every other client uses the
            // standard ranking.
            if (curLevel == 1289)
            {
                if (ddl_alternate_rank.SelectedValue == "Capped")
                {
                    isAlternateRank = true;
                }
            }
            // The boolean true requests weighted ranking. The second call below passes false for
            // the unweighted rank and runs only for clients that show both.
            dtClassRank = DorneNia.Grades.CalculateClassRankMultipleGrades(dtGradeLevels, dtValues, gpaLoadingTerm, curLevel, pStuBuilding, schoolSpecsYear, yearAsOfFall, true, isAlternateRank);
            if (DorneNia.Grades.IsUnweightedCumAndRankClient(curLevel))
            {
                dtUnweightedRank = DorneNia.Grades.CalculateClassRankMultipleGrades(dtGradeLevels, dtValues, gpaLoadingTerm, curLevel, pStuBuilding, schoolSpecsYear, yearAsOfFall, false, isAlternateRank);
            }
        }

        DataTable dtAttendance = new DataTable();
        DataView dvAttendance = null;
        // The attendance view is loaded once with every year the student has transcript rows for,
        // then filtered to one year at a time inside the year loop.
        if (cb_attendance.Checked)
        {
            dvAttendance = new DataView(GetAttendanceData());
        }

        // The header query selects by this one student's reference number. It prefers the legal
        // name when both legal first and last names are filled, and it pads a missing graduation
        // date to eight spaces.
        for (Int32 i = 0; i < dt.Rows.Count; i++)
        {
            DataRow dr = dt.Rows[i];
            baseComment = "";   // Reset the base comment for each student.
            // All cumulative fields are reset here because GetBaseValuesForPrinting and
            // GetCalculationsByYear only ever add to them.
            sum_credits_earned = 0;
            sum_credits_att = 0;
            sum_grade_points = 0;
            sum_grade_points_unweighted = 0;
            sum_GPA = 0;
            sum_GPA_unweighted = 0;
            sum_numRaisedGrades = 0;

            includeTransDetailForEarlierGcrGpa = false;

            // Every transcript begins in the left column.
            colNum = 1;
            // The page that Open created is still blank for the first student, so only later
            // students force a new page before the header.
            if (!firstPage)
            {
                StartNewPage(cb, page, dr, true);
            }
            else
            {
                StartNewPage(cb, page, dr, false);
                firstPage = false;      // No page exists on the Page Array yet.  This is the first page.
            }
            pageStarted = true;

            // Resident status is read by the client-specific GPA year checks in
            // GetCalculationsByYear.
            pStuResidentStatus = System.Convert.ToInt16(dr["ResidentStatus"]);
            stuGradeLevel = System.Convert.ToInt32(dr["Grade"]);

            // Column edges for this page width. On Letter (612 wide) the left column spans 35 to
            // 276 and the right column 341 to 582.
            colLeft[1] = 35f;
            colLeft[2] = (page.Width / 2) + 35f;
            colRight[1] = (page.Width / 2) - 30f;
            colRight[2] = page.Width - 30f;

            // Params are canvas, HPad, VPad, Width, Height.
            textArea = new Rectangle(50, currPos + 3, 92, currPos + 4);
            // Rectangles here give left, distance from page top, right, and distance from page top
            // again. This one-point band becomes a horizontal rule through DrawLine, and the title
            // sits between two such rules.
            DrawLine(cb, page, textArea);
            txtString = "Transcript";
            textArea = new Rectangle(98, currPos, 150, currPos + 11);
            DrawData(txtString, cb, boldFont, baseLeading, page, hPad, textArea, "Left");
            textArea = new Rectangle(155, currPos + 3, ((int)colRight[colNum]) - 20, currPos + 4);
            DrawLine(cb, page, textArea);

            // Seeds the cumulative totals and baseComment from the transcript base table. This
            // must come before the year loop, which adds to the same fields.
            GetBaseValuesForPrinting();
            // The starting cumulative block is printed only when the base table supplied a value
            // or a comment.
            if (sum_credits_earned != 0 || sum_credits_att != 0 || sum_grade_points != 0 || baseComment != "")
            {
                // AddToCurrentPosition returns 1 when the cursor moved to the top of the right
                // column, so the course headers are redrawn there. It returns 2 when the cursor
                // ran past the second column, so a new page with the student header comes first.
                switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                {
                    case 1:
                        DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                        break;
                    case 2:
                        StartNewPage(cb, page, dr, true);
                        DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                        break;
                    default:
                        break;
                }

                // Column labels for the totals. Their right edges at +90, +135, +175 and +215 line
                // up with the numbers printed on the next line.
                txtString = "Cred Earned";
                textArea = new Rectangle((int)colLeft[colNum] + 20, currPos, (int)colLeft[colNum] + 90, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                txtString = "Cred Att";
                textArea = new Rectangle((int)colLeft[colNum] + 90, currPos, (int)colLeft[colNum] + 135, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                txtString = "Grade Pts";
                textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 175, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                txtString = "GPA";
                textArea = new Rectangle((int)colLeft[colNum] + 175, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");

                switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                {
                    case 1:
                        DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                        break;
                    case 2:
                        StartNewPage(cb, page, dr, true);
                        DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                        break;
                    default:
                        break;
                }
                // This first Cum line shows only the base totals, before any year is added.
                txtString = "Cum:";
                textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 50, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                // The '#0.000' format always shows three decimals; for example, 12.5 prints as
                // 12.500.
                txtString = sum_credits_earned.ToString("#0.000");
                textArea = new Rectangle((int)colLeft[colNum] + 50, currPos, (int)colLeft[colNum] + 90, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                txtString = sum_credits_att.ToString("#0.000");
                textArea = new Rectangle((int)colLeft[colNum] + 90, currPos, (int)colLeft[colNum] + 135, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                txtString = sum_grade_points.ToString("#0.000");
                textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 175, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                txtString = sum_GPA.ToString("N" + limPlacesGPA);
                textArea = new Rectangle((int)colLeft[colNum] + 175, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");

                switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                {
                    case 1:
                        DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                        break;
                    case 2:
                        StartNewPage(cb, page, dr, true);
                        DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                        break;
                    default:
                        break;
                }
            }

            // The comment must fit a 247-point line. It is first measured at 9 points plus 4
            // points of padding, then at 8 points, and if still too wide it is drawn in a box that
            // grows in 11-point steps.
            if (baseComment != "")
            {
                // The default advance is one row; a wrapped comment raises it to the height of its
                // box.
                addXPos = increaseY;
                txtString = baseComment;
                textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 252, currPos + 11);
                float hPadding = 4;
                float comLen = baseFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, baseFont.Size) + hPadding;
                if (comLen >= 247)    // 8 limiting factor on trans comment page.
                {
                    comLen = eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, eightPtFont.Size) + hPadding;
                    if (comLen >= 247)    // 8 limiting factor on trans comment page.
                    {
                        // Starting at 22 points (two lines), the loop simulates drawing and adds
                        // 11 points while text is left over. It stops once the box is over 100
                        // points, so the tallest box is 110.
                        int testmove = 22;
                        textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 252, currPos + testmove);
                        // Passing true simulates the layout without drawing, so only the final
                        // call below puts ink on the page.
                        while (DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left", true) && testmove <= 100)
                        {
                            testmove += 11;
                            textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 252, currPos + testmove);
                        }
                        // The wrapped height replaces the one-row advance; for example, a comment
                        // that fits in a 33-point box moves the cursor 33 points.
                        if (testmove > addXPos)
                        {
                            addXPos = testmove;
                        }
                        DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left");
                    }
                    else
                    {
                        textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 252, currPos + 11);
                        DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left");
                    }
                }
                else
                {
                    textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 252, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                }

                // Advances by the comment height measured above, before the course headers are
                // drawn.
                switch (AddToCurrentPosition(addXPos, bottomOfColumn, topOfColumn))
                {
                    case 1:
                        DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                        break;
                    case 2:
                        StartNewPage(cb, page, dr, true);
                        DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                        break;
                    default:
                        break;
                }
            }
            // Transcript
            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
            // Builds the per-year query prefixes from the grade filter and cutoff for this
            // student; they must exist before the first year query below.
            SQLSelectBuild();

            DataTable transcriptYears = new DataTable();
            DataTable transcriptYearsDisplay = new DataTable();
            // Filter values choose the years. Values 1 and 2 take years at or above the cutoff
            // plus earlier years that count in GPA or GCR, and 2 also prints those earlier
            // courses. Value 4 lists years the same way using a typed cutoff, and any other value
            // takes every transcript year.
            string whichGradesToPrint = ddl_GradeFilter.SelectedItem.Value;

            if (whichGradesToPrint == "1")      // Use Grade "lvl" and up.
            {
                // Earlier GPA or GCR years are still listed here. SQLSelectA filters out their
                // course rows, but GetCalculationsByYear still adds them to the cumulative totals.
                transcriptYears = GetTranscriptYearsTableWithEarlier(cutOffGradeLevel, false);
                transcriptYearsDisplay = GetTranscriptRepeaterYearDisplay(transcriptYears);
            }
            else if (whichGradesToPrint == "2")     // "lv" and up + earlier years if GPA check.
            {
                transcriptYears = GetTranscriptYearsTableWithEarlier(cutOffGradeLevel, true);
                transcriptYearsDisplay = GetTranscriptRepeaterYearDisplay(transcriptYears);
            }
            else if (whichGradesToPrint == "4")     // Use Grade "lvl" and up.
            {
                // A typed cutoff replaces cutOffGradeLevel. A value that does not convert queues a
                // client alert and leaves both year tables empty, so the no-records line below is
                // printed.
                if (txtGradeLevelCutOff.Text.Trim() != "")
                {
                    try
                    {
                        cutOffGradeLevel = System.Convert.ToInt32(txtGradeLevelCutOff.Text.Trim());
                        transcriptYears = GetTranscriptYearsTableWithEarlier(cutOffGradeLevel, true);
                        transcriptYearsDisplay = GetTranscriptRepeaterYearDisplay(transcriptYears);
                    }
                    catch (Exception customEx)
                    {
                        ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error reading the cutoff grade that was entered. Make sure it is a valid grade number. " + customEx.Message + "'); </script>", false);
                    }
                }
            }
            else
            {
                // Every distinct transcript year for the student, with no grade condition.
                transcriptYears = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear FROM " + transcript_students_table + " WHERE StuRefNum = " + pStuRefNum + " ORDER BY Year;");
                transcriptYearsDisplay = GetTranscriptRepeaterYearDisplay(transcriptYears);
            }

            // theYear is a string column, which sorts correctly here because the years have four
            // digits.
            DataView transcriptYearDisplayDv = new DataView(transcriptYearsDisplay);
            transcriptYearDisplayDv.Sort = "theYear";

            // Printed when no year qualifies; the cursor moves 20 points and the optional sections
            // still follow.
            if (transcriptYearDisplayDv.Count <= 0)
            {
                txtString = "No Transcript Records exist for this student.";
                textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                DrawData(txtString, cb, boldFont, baseLeading, page, hPad, textArea, "Left");
                currPos += 20;
            }
            foreach (DataRowView drv in transcriptYearDisplayDv)
            {
                string year = drv["theYear"].ToString();

                DataTable dtstu_trans = new DataTable();
                // The year is spliced between the prefix, which ends in 'a.Year = ', and the ORDER
                // BY suffix.
                dtstu_trans = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLSelectA + year + SQLSelectB);

                // The Credit column stays blank unless the course, the grade and the student row
                // all count toward credit and the weight is non-zero. An earned-credit override
                // replaces the shown weight and is marked with a star, for example 0.500*.
                foreach (DataRow transRow in dtstu_trans.Rows)
                {
                    // Only print the course weight if included.
                    if (Convert.ToBoolean(transRow["IsCourseInGCR"]) == false ||
                        Convert.ToBoolean(transRow["IsGradeInGCR"]) == false ||
                        Convert.ToBoolean(transRow["IsCredit"]) == false ||
                        Convert.ToDouble(transRow["CourseWeight"]) == 0)
                    {
                        transRow["CourseWeight"] = "";
                    }
                    else
                    {
                        double overriddenCreditEarned = Convert.ToDouble(transRow["CreditsEarnedOverride"]);
                        if (overriddenCreditEarned > 0)
                        {
                            transRow["CourseWeight"] = overriddenCreditEarned.ToString("N3") + "*";
                        }
                    }
                }

                // Estimated grade level for the year, used only to decide whether earlier-year
                // detail rows are merged in.
                int gradeLevel = GetGradeLevel(Convert.ToInt32(year), stuGradeLevel);

                // Years at or below the cutoff get extra rows from SQLSelectA2, which client rules
                // in SQLSelectBuild may narrow further.
                if (includeTransDetailForEarlierGcrGpa == true && gradeLevel <= cutOffGradeLevel)
                {
                    DataTable dtstu_trans2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLSelectA2 + year + SQLSelectB);
                    if (dtstu_trans2.Rows.Count > 0)
                    {
                        // The extra rows go through the same credit display rules as the main rows
                        // above.
                        foreach (DataRow transRow in dtstu_trans2.Rows)
                        {
                            // Only print the course weight if included.
                            if (Convert.ToBoolean(transRow["IsCourseInGCR"]) == false ||
                                Convert.ToBoolean(transRow["IsGradeInGCR"]) == false ||
                                Convert.ToBoolean(transRow["IsCredit"]) == false ||
                                Convert.ToDouble(transRow["CourseWeight"]) == 0)
                            {
                                transRow["CourseWeight"] = "";
                            }
                            else
                            {
                                double overriddenCreditEarned = Convert.ToDouble(transRow["CreditsEarnedOverride"]);
                                if (overriddenCreditEarned > 0)
                                {
                                    transRow["CourseWeight"] = overriddenCreditEarned.ToString("N3") + "*";
                                }
                            }
                        }
                        for (int i2 = 0; i2 < dtstu_trans2.Rows.Count; i2++)
                        {
                            // Both queries select the same columns in the same order, so each
                            // extra row can be appended by its item array.
                            dtstu_trans.Rows.Add(dtstu_trans2.Rows[i2].ItemArray);
                        }
                    }
                }

                // The year header and grade line are drawn only for years that have course rows to
                // show.
                if (dtstu_trans.Rows.Count > 0)
                {
                    // The transcript year is the spring year, so the fall year is one less. For
                    // example, 2023 gives tYear 2022 and stuYear '2223', which names that year's
                    // Students table.
                    int tYear = System.Convert.ToInt16(drv["theYear"].ToString()) - 1;
                    string stuYear = string.Format("{0:00}{1:00}", (tYear % 100), ((tYear + 1) % 100));
                    string transcriptStudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(SqlTableDefinitions_Thread_Safe.Tables.Students, stuYear);
                    // This resolves to the same name as transcript_students_table.
                    string previousTranscriptStudentsTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(SqlTableDefinitions_Thread_Safe.Tables.Transcript_Students, System.Convert.ToInt32(pStuBuilding));
                    string stuGradeAtTimeOfCourse = "";
                    // When that year's school data still exists, the grade comes from its Students
                    // table; otherwise it comes from the GradeLevel on the transcript rows for
                    // that year.
                    if (SqlGenericFunctions.DoesSchoolYearDataExist(System.Convert.ToInt16(tYear)))
                    {
                        DataTable dtGrade = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.Grade FROM " + transcriptStudentsTableName + " s WHERE s.StuRefNum = " + pStuRefNum + ";");
                        if (dtGrade.Rows.Count > 0)
                        {
                            stuGradeAtTimeOfCourse = dtGrade.Rows[0]["Grade"].ToString();
                        }
                    }
                    else
                    {
                        DataTable dtGrade2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT ts.GradeLevel FROM " + previousTranscriptStudentsTableName + " ts WHERE ts.StuRefNum = " + pStuRefNum + " AND ts.Year = " + System.Convert.ToInt16(drv["theYear"].ToString()) + ";");
                        if (dtGrade2.Rows.Count > 0)
                        {
                            stuGradeAtTimeOfCourse = dtGrade2.Rows[0]["GradeLevel"].ToString();
                        }
                    }

                    // Draw the year header.
                    textArea = new Rectangle((int)colLeft[colNum], currPos + 3, (int)colLeft[colNum] + 42, currPos + 4);
                    // Year header: a short rule, the year range such as 2022-2023 centred, and a
                    // rule out to the column's right edge.
                    DrawLine(cb, page, textArea);
                    txtString = drv["theYearDisplay"].ToString();
                    textArea = new Rectangle((int)colLeft[colNum] + 45, currPos, (int)colLeft[colNum] + 105, currPos + 11);
                    DrawData(txtString, cb, boldFont, baseLeading, page, hPad, textArea, "Center");
                    textArea = new Rectangle((int)colLeft[colNum] + 110, currPos + 3, ((int)colRight[colNum]) - 20, currPos + 4);
                    DrawLine(cb, page, textArea);

                    // The header and grade lines each advance 11 points, one more than a normal
                    // row.
                    switch (AddToCurrentPosition(increaseY + 1, bottomOfColumn, topOfColumn))
                    {
                        case 1:
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        case 2:
                            StartNewPage(cb, page, dr, true);
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        default:
                            break;
                    }
                    // The grade line is drawn only if a grade was found and the option is on, but
                    // the cursor advances for it either way.
                    if (stuGradeAtTimeOfCourse != "" && cb_includeGrade.Checked)
                    {
                        txtString = "Grade: " + stuGradeAtTimeOfCourse;
                        textArea = new Rectangle((int)colLeft[colNum], currPos, (int)colLeft[colNum] + 105, currPos + 11);
                        DrawData(txtString, cb, boldFont, baseLeading, page, hPad, textArea, "Left");
                    }
                    switch (AddToCurrentPosition(increaseY + 1, bottomOfColumn, topOfColumn))
                    {
                        case 1:
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        case 2:
                            StartNewPage(cb, page, dr, true);
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        default:
                            break;
                    }
                }
                // SemTriNum groups each course by term so that the sort below and the separator
                // lines follow the building's preference. For example, with semtribreak 0, term 2
                // goes to group 1, term 6 falls to the default group 2, and summer term 35 goes to
                // group 3.
                foreach (DataRow transRow in dtstu_trans.Rows)
                {
                    semNum = System.Convert.ToInt32(transRow["TermNumber"].ToString());
                    if (semtribreak == 0)
                    { //0 = semesters
                        switch (semNum)
                        {
                            case 2:   //TermNumbers.FirstSemester:
                            case 4:   //TermNumbers.FirstQuarter:
                            case 5:   //TermNumbers.YearlongSemester:
                            case 8:   //TermNumbers.SecondQuarter:
                            case 11:  //TermNumbers.ThirdQuarter:
                            case 12:  //TermNumbers.FourthQuarter:
                            case 13:  //TermNumbers.WholeYear:
                                transRow["SemTriNum"] = 1;
                                break;
                            default:
                                transRow["SemTriNum"] = 2;
                                break;
                            case 35:  //TermNumbers.SummerTerm:
                                transRow["SemTriNum"] = 3;
                                break;
                        }
                    }
                    else if (semtribreak == 1)
                    { //1 = semesters & summer terms
                        switch (semNum)
                        {
                            case 4:   //TermNumbers.FirstQuarter:
                            case 8:   //TermNumbers.SecondQuarter:
                            case 11:  //TermNumbers.ThirdQuarter:
                            case 12:  //TermNumbers.FourthQuarter:
                                transRow["SemTriNum"] = 1;
                                break;
                            case 2:   //TermNumbers.FirstSemester:
                            case 5:   //TermNumbers.YearlongSemester:
                            case 9:   //TermNumbers.FourthFifthsYearlongSemester:
                            case 13:  //TermNumbers.WholeYear:
                            case 14:  //TermNumbers.ThirdTerm:
                                transRow["SemTriNum"] = 2;
                                break;

                            case 35:  //TermNumbers.SummerTerm:
                                transRow["SemTriNum"] = 4;
                                break;
                            default:
                                transRow["SemTriNum"] = 3;
                                break;

                        }
                    }
                    else if (semtribreak == 2)
                    { //2 = trimesters & Summer Terms
                        switch (semNum)
                        {
                            case 4:   //TermNumbers.FirstQuarter:
                            case 11:  //TermNumbers.ThirdQuarter:
                                transRow["SemTriNum"] = 1;
                                break;
                            case 2:   //TermNumbers.FirstSemester:
                            case 5:   //TermNumbers.YearlongSemester:
                            case 8:   //TermNumbers.SecondQuarter:
                            case 12:  //TermNumbers.FourthQuarter:
                            case 13:  //TermNumbers.WholeYear:
                                transRow["SemTriNum"] = 2;
                                break;
                            case 6:   //TermNumbers.SecondSemester:
                            case 9:   //TermNumbers.FourthFifthsYearlongSemester:
                            case 14:  //TermNumbers.ThirdTerm:
                                transRow["SemTriNum"] = 3;
                                break;
                            case 35:  //TermNumbers.SummerTerm:

                                transRow["SemTriNum"] = 5;
                                break;
                            default:
                                transRow["SemTriNum"] = 4;
                                break;
                        }
                    }
                    else
                    {//3 = trimesters, courses, summer term
                        switch (semNum)
                        {
                            case 11:    //TermNumbers.ThirdQuarter:
                                transRow["SemTriNum"] = 1;
                                break;
                            case 4:     //TermNumbers.FirstQuarter:
                            case 8:     //TermNumbers.SecondQuarter:
                            case 12:    //TermNumbers.FourthQuarter
                                transRow["SemTriNum"] = 2;
                                break;
                            case 2:     //TermNumbers.FirstSemester:
                            case 5:     //TermNumbers.YearlongSemester:
                            case 13:    //TermNumbers.WholeYear:
                                transRow["SemTriNum"] = 3;
                                break;
                            case 9:     //TermNumbers.FourthFifthsYearlongSemester:
                            case 14:    //TermNumbers.ThirdTerm:
                                transRow["SemTriNum"] = 4;
                                break;
                            case 6:     //TermNumbers.SecondSemester:
                            case 15:    //TermNumbers.Summer1:
                                transRow["SemTriNum"] = 5;
                                break;
                            case 35:    //TermNumbers.SummerTerm:
                                transRow["SemTriNum"] = 7;
                                break;
                            default:
                                transRow["SemTriNum"] = 6;
                                break;
                        }
                    }
                }

                // Sort the rows before displaying!
                dtstu_trans.DefaultView.Sort = "Year, SemTriNum, TermSortOrder, TermNumber, CourseNum";
                // 'START' marks that no row has been seen yet, so the first row sets the current
                // group without drawing a separator.
                string oldSemNum = "START";
                // Rows come out ordered by year, group, the TermSortOrder computed in SQL, term
                // number and course number.
                foreach (DataRowView drvCourse in dtstu_trans.DefaultView)
                {
                    // Each course row advances one row unless a wrapped name or a comment makes it
                    // taller.
                    addXPos = increaseY;

                    if (oldSemNum == "START")
                    {
                        oldSemNum = drvCourse["SemTriNum"].ToString();
                    }

                    string transYear = drvCourse["Year"].ToString();
                    // Two-digit year range; for example, Year 2023 prints as 22-23. The Substring
                    // calls need four-digit years.
                    txtString = (System.Convert.ToInt32(transYear) - 1).ToString().Substring(2, 2) + "-" + transYear.Substring(2, 2);
                    textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 35, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");

                    txtString = drvCourse["Term"].ToString();
                    textArea = new Rectangle((int)colLeft[colNum] + 35, currPos, (int)colLeft[colNum] + 65, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");

                    // Course names get about 97 points at 9-point size, and wider names drop to 8
                    // points. Names still 106 points or wider at 8 points get a 22-point box
                    // spanning two lines and make the row 22 points tall.
                    txtString = drvCourse["CourseName"].ToString();
                    float hPadding = 4;
                    float textLength = baseFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, baseFont.Size) + hPadding;
                    if (textLength >= 97)
                    {
                        textLength = eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, eightPtFont.Size) + hPadding;
                        if (textLength >= 106)    // 7.45 limiting factor on trans page course cell.
                        {
                            int testmove = 22;
                            textArea = new Rectangle((int)colLeft[colNum] + 58, currPos, (int)colLeft[colNum] + 164, currPos + testmove);
                            if (testmove > addXPos)
                            {
                                addXPos = testmove;
                            }
                            DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left");
                        }
                        else
                        {
                            textArea = new Rectangle((int)colLeft[colNum] + 58, currPos, (int)colLeft[colNum] + 164, currPos + 11);
                            DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left");
                        }
                    }
                    else
                    {
                        textArea = new Rectangle((int)colLeft[colNum] + 58, currPos, (int)colLeft[colNum] + 155, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                    }
                    // Columns after the course name sit at fixed offsets: the grade at +165, the
                    // credit up to +215, then the comment marker, then the transfer flag at +233.
                    txtString = drvCourse["GradeName"].ToString();
                    textArea = new Rectangle((int)colLeft[colNum] + 165, currPos, (int)colLeft[colNum] + 185, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");

                    // The comment marker box starts where the credit box ends, so widening the
                    // credit box to 216 also narrows the marker box by one point.
                    int areaAdjust = 215;
                    txtString = drvCourse["CourseWeight"].ToString();
                    if (txtString.Contains("*"))
                    {
                        areaAdjust = 216;
                    }     // Add extra space for this course weight
                    textArea = new Rectangle((int)colLeft[colNum] + 185, currPos, (int)colLeft[colNum] + areaAdjust, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");


                    // A star in the Cm column flags that the course has a comment; the full
                    // comment is printed on the next line.
                    if (drvCourse["Comment"].ToString().Length > 0)
                    {
                        textArea = new Rectangle((int)colLeft[colNum] + areaAdjust, currPos, (int)colLeft[colNum] + 236, currPos + 11);
                        DrawData("*", cb, baseFont, baseLeading, page, hPad, textArea, "Center");
                    }
                    // The Tr column shows Y for transferred grades and a blank otherwise.
                    if (Convert.ToBoolean(drvCourse["IsTransfer"].ToString()) == true)
                    {
                        txtString = "Y";
                    }
                    else
                    {
                        txtString = " ";
                    }
                    textArea = new Rectangle((int)colLeft[colNum] + 233, currPos, (int)colLeft[colNum] + 252, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Center");

                    // The comment box starts 11 points below the row. DrawDataTest reports the
                    // extra height in 11-point steps and testmove is that figure plus 20, so a
                    // comment that fits on one line gives 20 and the row then advances 20 points.
                    if (drvCourse["Comment"].ToString().Length > 0)
                    {
                        txtString = drvCourse["Comment"].ToString();
                        textArea = new Rectangle((int)colLeft[colNum] + 10, currPos + 11, (int)colLeft[colNum] + 215, currPos + 22);
                        int testmove = 2 * increaseY + DrawDataTest("*" + txtString, cb, commentFont, baseLeading, page, hPad, textArea, "Left", 11);

                        // Makes a small advance of a quarter of the row height (2 points for a
                        // 10-point row) before drawing. If that changes the column or page, the
                        // comment is drawn at the new position.
                        switch (AddToCurrentPosition(addXPos / 4, bottomOfColumn, topOfColumn))
                        {
                            case 1:
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            case 2:
                                StartNewPage(cb, page, dr, true);
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            default:
                                break;
                        }
                        // The final box is testmove points tall so the whole comment fits; the
                        // star prefix matches the marker in the Cm column.
                        textArea = new Rectangle((int)colLeft[colNum] + 10, currPos + 11, (int)colLeft[colNum] + 215, currPos + 11 + testmove);
                        DrawData("*" + txtString, cb, commentFont, baseLeading, page, hPad, textArea, "Left");
                        if (testmove > addXPos)
                        {
                            addXPos = testmove;
                        }
                    }
                    // Add line for new semester
                    if (oldSemNum != drvCourse["SemTriNum"].ToString())
                    {
                        textArea = new Rectangle((int)colLeft[colNum], currPos - 2, ((int)colRight[colNum]) - 20, currPos - 1);
                        DrawLine(cb, page, textArea);
                        oldSemNum = drvCourse["SemTriNum"].ToString();
                    }

                    switch (AddToCurrentPosition(addXPos, bottomOfColumn, topOfColumn))
                    {
                        case 1:
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        case 2:
                            StartNewPage(cb, page, dr, true);
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        default:
                            break;
                    }
                }

                // Calculate GPA values for this year.
                string outCredEarned, outCredAtt, outGradePts, outGPA;
                // Runs for every listed year, even when no course rows were shown, so years
                // filtered out of the display still add to the cumulative totals. The output
                // strings hold the year's own figures.
                GetCalculationsByYear(year, out outCredEarned, out outCredAtt, out outGradePts, out outGPA, stuGradeLevel);

                // The year and cumulative lines are printed only under years that showed courses.
                if (dtstu_trans.Rows.Count > 0)
                {
                    switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                    {
                        case 1:
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        case 2:
                            StartNewPage(cb, page, dr, true);
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        default:
                            break;
                    }
                    // The labels repeat above every year's totals because the block may start in a
                    // new column.
                    txtString = "Cred Earned";
                    textArea = new Rectangle((int)colLeft[colNum] + 20, currPos, (int)colLeft[colNum] + 90, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                    txtString = "Cred Att";
                    textArea = new Rectangle((int)colLeft[colNum] + 90, currPos, (int)colLeft[colNum] + 135, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                    txtString = "Grade Pts";
                    textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 175, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                    txtString = "GPA";
                    textArea = new Rectangle((int)colLeft[colNum] + 175, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");

                    switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                    {
                        case 1:
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        case 2:
                            StartNewPage(cb, page, dr, true);
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        default:
                            break;
                    }
                    // The Year line shows only this year's totals.
                    txtString = "Year:";
                    textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 50, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                    txtString = outCredEarned;
                    textArea = new Rectangle((int)colLeft[colNum] + 55, currPos, (int)colLeft[colNum] + 90, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                    txtString = outCredAtt;
                    textArea = new Rectangle((int)colLeft[colNum] + 90, currPos, (int)colLeft[colNum] + 135, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                    txtString = outGradePts;
                    textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 175, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                    txtString = outGPA;
                    textArea = new Rectangle((int)colLeft[colNum] + 175, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");

                    switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                    {
                        case 1:
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        case 2:
                            StartNewPage(cb, page, dr, true);
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        default:
                            break;
                    }

                    // The Cum line reflects the base values plus every year processed so far,
                    // including years whose courses were not displayed.
                    txtString = "Cum:";
                    textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 50, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                    txtString = sum_credits_earned.ToString("#0.000");
                    textArea = new Rectangle((int)colLeft[colNum] + 50, currPos, (int)colLeft[colNum] + 90, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                    txtString = sum_credits_att.ToString("#0.000");
                    textArea = new Rectangle((int)colLeft[colNum] + 90, currPos, (int)colLeft[colNum] + 135, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                    txtString = sum_grade_points.ToString("#0.000");
                    textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 175, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                    txtString = sum_GPA.ToString("N" + limPlacesGPA);
                    textArea = new Rectangle((int)colLeft[colNum] + 175, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");

                    switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                    {
                        case 1:
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        case 2:
                            StartNewPage(cb, page, dr, true);
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        default:
                            break;
                    }
                    // Clients that show unweighted figures get an extra line with attempted
                    // credits, unweighted points and the unweighted GPA, and no earned-credit
                    // column.
                    if (DorneNia.Grades.IsUnweightedCumAndRankClient(curLevel))
                    {
                        txtString = "Unweighted Cum:";
                        textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 90, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                        txtString = sum_credits_att.ToString("#0.000");
                        textArea = new Rectangle((int)colLeft[colNum] + 90, currPos, (int)colLeft[colNum] + 135, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                        txtString = sum_grade_points_unweighted.ToString("#0.000");
                        textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 175, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                        txtString = sum_GPA_unweighted.ToString("N" + limPlacesGPA);
                        textArea = new Rectangle((int)colLeft[colNum] + 175, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");
                        switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                        {
                            case 1:
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            case 2:
                                StartNewPage(cb, page, dr, true);
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            default:
                                break;
                        }
                    }
                    if (cb_attendance.Checked)
                    {
                        switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                        {
                            case 1:
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            case 2:
                                StartNewPage(cb, page, dr, true);
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            default:
                                break;
                        }
                        // Narrows the preloaded view to this year and student. GetAttendanceData
                        // returns a row for every transcript year, with zeros when no attendance
                        // was recorded, and the first matching row is printed.
                        dvAttendance.RowFilter = "Year = " + year + " AND StuRefNum = " + pStuRefNum;
                        DataTable dtAttendanceYear = dvAttendance.ToTable();
                        // Each attendance field is read from that first row; the IFNULL calls in
                        // the query make them numbers rather than nulls.
                        bool isTransferAttendance = System.Convert.ToBoolean(dtAttendanceYear.Rows[0]["IsTransferAttendance"]);
                        double daysAbsent = System.Convert.ToDouble(dtAttendanceYear.Rows[0]["DaysAbsent"]);
                        double daysAbsentExcused = System.Convert.ToDouble(dtAttendanceYear.Rows[0]["DaysAbsentExcused"]);
                        double daysAbsentUnexcused = System.Convert.ToDouble(dtAttendanceYear.Rows[0]["DaysAbsentUnexcused"]);
                        double daysPresent = System.Convert.ToDouble(dtAttendanceYear.Rows[0]["DaysPresent"]);
                        double daysEnrolled = System.Convert.ToDouble(dtAttendanceYear.Rows[0]["DaysEnrolled"]);
                        double daysTardy = System.Convert.ToDouble(dtAttendanceYear.Rows[0]["DaysTardy"]);
                        double daysTardyExcused = System.Convert.ToDouble(dtAttendanceYear.Rows[0]["DaysTardyExcused"]);
                        double daysTardyUnexcused = System.Convert.ToDouble(dtAttendanceYear.Rows[0]["DaysTardyUnexcused"]);
                        // Marks figures that came from another school, ahead of the attendance
                        // lines.
                        if (isTransferAttendance)
                        {
                            txtString = "* Transferred Attendance";
                            textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                            DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                            switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                            {
                                case 1:
                                    DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                    break;
                                case 2:
                                    StartNewPage(cb, page, dr, true);
                                    DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Prints, for example, 'Days Absent: 3 (1 Excused, 2 Unexcused)'. The
                        // counts are doubles, so fractional days keep their decimals.
                        txtString = "Days Absent: " + daysAbsent.ToString() + " (" + daysAbsentExcused.ToString() + " Excused, " + daysAbsentUnexcused.ToString() + " Unexcused)";
                        textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                        switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                        {
                            case 1:
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            case 2:
                                StartNewPage(cb, page, dr, true);
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            default:
                                break;
                        }
                        txtString = "Days Present: " + daysPresent.ToString();
                        textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 105, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                        switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                        {
                            case 1:
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            case 2:
                                StartNewPage(cb, page, dr, true);
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            default:
                                break;
                        }
                        txtString = "Days Enrolled: " + daysEnrolled.ToString();
                        textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 105, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                        switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                        {
                            case 1:
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            case 2:
                                StartNewPage(cb, page, dr, true);
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            default:
                                break;
                        }
                        txtString = "Tardies: " + daysTardy.ToString() + " (" + daysTardyExcused.ToString() + " Excused, " + daysTardyUnexcused.ToString() + " Unexcused)";
                        textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                        switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                        {
                            case 1:
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            case 2:
                                StartNewPage(cb, page, dr, true);
                                DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                                break;
                            default:
                                break;
                        }
                    }
                    // Blank row after each year block.
                    switch (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn))
                    {
                        case 1:
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        case 2:
                            StartNewPage(cb, page, dr, true);
                            DrawTranscriptHeaders(cb, page, colLeft[colNum]);
                            break;
                        default:
                            break;
                    }
                }
            }

            // The optional sections below handle only a return of 2 from AddToCurrentPosition;
            // moving to the right column draws no course headers there.
            if (cb_testScores.Checked)
            {
                // Params are canvas, HPad, VPad, Width, Height.
                textArea = new Rectangle((int)colLeft[colNum], currPos + 3, (int)colLeft[colNum] + 42, currPos + 4);
                DrawLine(cb, page, textArea);
                txtString = "Test Scores";
                textArea = new Rectangle((int)colLeft[colNum] + 45, currPos, (int)colLeft[colNum] + 115, currPos + 11);
                DrawData(txtString, cb, boldFont, baseLeading, page, hPad, textArea, "Center");
                textArea = new Rectangle((int)colLeft[colNum] + 120, currPos + 3, ((int)colRight[colNum]) - 20, currPos + 4);
                DrawLine(cb, page, textArea);

                // Lists only tests flagged to show on transcripts, ordered by category, test and
                // date.
                DataTable testScoreDT = GenerateTestScoresDT();
                foreach (DataRow scoreRow in testScoreDT.Rows)
                {
                    // A test takes two rows, or three with a comment. If that block would reach
                    // the column bottom, the full block height is added, which forces the move to
                    // the next column or page before anything is drawn.
                    int linesNeeded = 2;

                    txtString = scoreRow["Comment"].ToString();
                    if (txtString.Length > 0)
                    {
                        linesNeeded = 3;
                    }

                    if (CheckPageBottom((linesNeeded * increaseY), bottomOfColumn))
                    {
                        if (AddToCurrentPosition(linesNeeded * increaseY, bottomOfColumn, topOfColumn) == 2)
                        {
                            StartNewPage(cb, page, dr, true);
                        }
                    }
                    else
                    {
                        if (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn) == 2)
                        {
                            StartNewPage(cb, page, dr, true);
                        }
                    }
                    // The test name goes on the first row across the full column width; date,
                    // score and grade follow on the next row.
                    txtString = scoreRow["TestName"].ToString();
                    textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colRight[colNum] - 5, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");

                    if (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn) == 2)
                    {
                        StartNewPage(cb, page, dr, true);
                    }
                    // The offsets accumulate: date at +25 to +85, score at +85 to +155, grade at
                    // +155 to +215.
                    int extraOffset = 25, currentOffset = 60;
                    txtString = scoreRow["theDate"].ToString();
                    textArea = new Rectangle((int)colLeft[colNum] + extraOffset, currPos, (int)colLeft[colNum] + extraOffset + currentOffset, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");

                    extraOffset += currentOffset;
                    currentOffset = 70;
                    txtString = scoreRow["Score"].ToString();
                    textArea = new Rectangle((int)colLeft[colNum] + extraOffset, currPos, (int)colLeft[colNum] + extraOffset + currentOffset, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");

                    extraOffset += currentOffset;
                    currentOffset = 60;
                    txtString = scoreRow["Grade"].ToString();
                    textArea = new Rectangle((int)colLeft[colNum] + extraOffset, currPos, (int)colLeft[colNum] + extraOffset + currentOffset, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");

                    // Comments are measured in 9-point italic plus 4 points of padding. Over 205
                    // points they are drawn in 8-point italic, and if still over 205 an extra row
                    // is added for the second line.
                    txtString = scoreRow["Comment"].ToString();
                    float hPadding = 4;
                    float textLength = commentFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, commentFont.Size) + hPadding;
                    if (txtString.Length > 0)
                    {
                        textArea = new Rectangle((int)colLeft[colNum] + 10, currPos + 11, (int)colLeft[colNum] + 215, currPos + 22);
                        // testmove sizes the box the same way as for course comments: 20 points
                        // plus any extra height DrawDataTest finds.
                        int testmove = 2 * increaseY + DrawDataTest("*" + txtString, cb, commentFont, baseLeading, page, hPad, textArea, "Left", 11);
                        textArea = new Rectangle((int)colLeft[colNum] + 10, currPos + 11, (int)colLeft[colNum] + 215, currPos + 11 + testmove);
                        if (textLength > 205)
                        {
                            DrawData(txtString, cb, commentEightPointFont, baseLeading, page, hPad, textArea, "Left");
                            textLength = commentEightPointFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, commentEightPointFont.Size) + hPadding;
                            if (textLength > 205)
                            {
                                if (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn) == 2)
                                {
                                    StartNewPage(cb, page, dr, true);
                                }
                            }
                        }
                        else
                        {
                            DrawData(txtString, cb, commentFont, baseLeading, page, hPad, textArea, "Left");
                        }

                        if (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn) == 2)
                        {
                            StartNewPage(cb, page, dr, true);
                        }
                    }
                }

                // Gap of two rows after the section.
                if (AddToCurrentPosition(2 * increaseY, bottomOfColumn, topOfColumn) == 2)
                {
                    StartNewPage(cb, page, dr, true);
                }
            }

            // Readiness prints Yes only when the current-year student flag equals 1; a missing
            // student row or any other value prints No.
            if (cb_careerAndCollegeReadiness.Checked)
            {
                // Params are canvas, HPad, VPad, Width, Height.
                textArea = new Rectangle((int)colLeft[colNum], currPos + 3, (int)colLeft[colNum] + 42, currPos + 4);
                DrawLine(cb, page, textArea);
                txtString = "Career and College Readiness";
                textArea = new Rectangle((int)colLeft[colNum] + 45, currPos, (int)colLeft[colNum] + 185, currPos + 11);
                DrawData(txtString, cb, boldFont, baseLeading, page, hPad, textArea, "Center");
                textArea = new Rectangle((int)colLeft[colNum] + 190, currPos + 3, ((int)colRight[colNum]) - 20, currPos + 4);
                DrawLine(cb, page, textArea);

                DataTable careerAndCollegeReadinessDt = GenerateCareerAndCollegeReadinessDT();

                if (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn) == 2)
                {
                    StartNewPage(cb, page, dr, true);
                }
                txtString = "No";
                if (careerAndCollegeReadinessDt.Rows.Count > 0)
                {
                    if (careerAndCollegeReadinessDt.Rows[0]["IsCareerAndCollegeReadiness"].ToString() == "1")
                    {
                        txtString = "Yes";
                    }
                }
                textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 100, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");


                if (AddToCurrentPosition(2 * increaseY, bottomOfColumn, topOfColumn) == 2)
                {
                    StartNewPage(cb, page, dr, true);
                }
            }

            // Activity section: the header rule is always drawn, but the column labels and rows
            // appear only when activities exist.
            if (cb_activities.Checked)
            {
                // Params are canvas, HPad, VPad, Width, Height.
                textArea = new Rectangle((int)colLeft[colNum], currPos + 3, (int)colLeft[colNum] + 42, currPos + 4);
                DrawLine(cb, page, textArea);
                txtString = "Activities";
                textArea = new Rectangle((int)colLeft[colNum] + 45, currPos, (int)colLeft[colNum] + 100, currPos + 11);
                DrawData(txtString, cb, boldFont, baseLeading, page, hPad, textArea, "Center");
                textArea = new Rectangle((int)colLeft[colNum] + 105, currPos + 3, ((int)colRight[colNum]) - 20, currPos + 4);
                DrawLine(cb, page, textArea);

                DataTable activityDT = GenerateActivityDT();
                // Only print the header with this one.
                if (activityDT.Rows.Count > 0)
                {
                    if (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn) == 2)
                    {
                        StartNewPage(cb, page, dr, true);
                    }
                    txtString = "Activity";
                    textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 100, currPos + 11);
                    DrawData(txtString, cb, ulFont, baseLeading, page, hPad, textArea, "Left");

                    txtString = "Grade";
                    textArea = new Rectangle((int)colLeft[colNum] + 100, currPos, (int)colLeft[colNum] + 135, currPos + 11);
                    DrawData(txtString, cb, ulFont, baseLeading, page, hPad, textArea, "Right");

                    txtString = "Commendation";
                    textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                    DrawData(txtString, cb, ulFont, baseLeading, page, hPad, textArea, "Left");

                    // Two extra points below the underlined labels.
                    currPos += 2;

                    if (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn) == 2)
                    {
                        StartNewPage(cb, page, dr, true);
                    }


                    // Each activity row is as tall as the taller of its wrapped activity name
                    // (95-point box) and its commendation list (115-point box). Both use the same
                    // shrink-then-grow steps as the base comment.
                    foreach (DataRow activityRow in activityDT.Rows)
                    {
                        addXPos = increaseY;

                        txtString = activityRow["ActivityName"].ToString();

                        float hPadding = 4;
                        float textLength = baseFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, baseFont.Size) + hPadding;
                        if (textLength >= 95)
                        {
                            textLength = eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, eightPtFont.Size) + hPadding;
                            if (textLength >= 95)
                            {
                                int testmove = 22;
                                textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 100, currPos + testmove);
                                while (DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left", true) && testmove <= 100)
                                {
                                    testmove += 11;
                                    textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 100, currPos + testmove);
                                }
                                if (testmove > addXPos)
                                {
                                    addXPos = testmove;
                                }
                                DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left");
                            }
                            else
                            {
                                textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 100, currPos + 11);
                                DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left");
                            }
                        }
                        else
                        {
                            textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 100, currPos + 11);
                            DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                        }

                        txtString = activityRow["Grade"].ToString();
                        textArea = new Rectangle((int)colLeft[colNum] + 100, currPos, (int)colLeft[colNum] + 135, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Right");

                        txtString = activityRow["CommendationName"].ToString();
                        textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 250, currPos + 11);
                        textLength = baseFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, baseFont.Size) + hPadding;
                        // Commendation lists use a 115-point limit at both font sizes, matching
                        // their box from +135 to +250.
                        if (textLength >= 115)
                        {
                            textLength = eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(txtString, eightPtFont.Size) + hPadding;
                            if (textLength >= 115)
                            {
                                int testmove = 22;
                                textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 250, currPos + testmove);
                                while (DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left", true) && testmove <= 100)
                                {
                                    testmove += 11;
                                    textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 250, currPos + testmove);
                                }
                                if (testmove > addXPos)
                                {
                                    addXPos = testmove;
                                }
                                DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left");
                            }
                            else
                            {
                                textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 250, currPos + 11);
                                DrawData(txtString, cb, eightPtFont, baseLeading, page, hPad, textArea, "Left");
                            }
                        }
                        else
                        {
                            textArea = new Rectangle((int)colLeft[colNum] + 135, currPos, (int)colLeft[colNum] + 250, currPos + 11);
                            DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                        }

                        // Advances by the taller wrapped height of the two columns.
                        if (AddToCurrentPosition(addXPos, bottomOfColumn, topOfColumn) == 2)
                        {
                            StartNewPage(cb, page, dr, true);
                        }
                    }
                }
                if (AddToCurrentPosition(2 * increaseY, bottomOfColumn, topOfColumn) == 2)
                {
                    StartNewPage(cb, page, dr, true);
                }
            }
            // Class rank is printed only for students flagged IsRanked; others get just the
            // section title. The rank tables built earlier must contain a row for this student,
            // since the first filtered row is read.
            if (cb_rank.Checked)
            {
                // Params are canvas, HPad, VPad, Width, Height.
                textArea = new Rectangle((int)colLeft[colNum], currPos + 3, (int)colLeft[colNum] + 42, currPos + 4);
                DrawLine(cb, page, textArea);
                txtString = "Class Rank";
                textArea = new Rectangle((int)colLeft[colNum] + 45, currPos, (int)colLeft[colNum] + 110, currPos + 11);
                DrawData(txtString, cb, boldFont, baseLeading, page, hPad, textArea, "Center");
                textArea = new Rectangle((int)colLeft[colNum] + 115, currPos + 3, ((int)colRight[colNum]) - 20, currPos + 4);
                DrawLine(cb, page, textArea);

                if (Convert.ToBoolean(dr["IsRanked"].ToString()))
                {
                    DataView dvClassRank = new DataView(dtClassRank);
                    dvClassRank.RowFilter = "StuRefNum = " + pStuRefNum;
                    DataTable dtClassRankToPrint = dvClassRank.ToTable();
                    string rank = dtClassRankToPrint.Rows[0]["ClassRank"].ToString();
                    string percentile = dtClassRankToPrint.Rows[0]["PercentTile"].ToString();
                    // When the student cannot be ranked and the percentile is 0, the percentile is
                    // left blank rather than shown as 0.
                    if (rank == "Unable to Rank" && percentile == "0")
                    {
                        percentile = "";
                    }
                    string classRankText = "Class Rank: " + rank + "      Percentile: " + percentile;


                    if (AddToCurrentPosition(increaseY + 1, bottomOfColumn, topOfColumn) == 2)
                    {
                        StartNewPage(cb, page, dr, true);
                    }
                    txtString = classRankText;
                    textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                    DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");

                    // The unweighted line uses the table computed with the unweighted flag, for
                    // the same clients.
                    if (DorneNia.Grades.IsUnweightedCumAndRankClient(curLevel))
                    {
                        DataView dvUnweightedRank = new DataView(dtUnweightedRank);
                        dvUnweightedRank.RowFilter = "StuRefNum = " + pStuRefNum;
                        DataTable dtUnweightedRankToPrint = dvUnweightedRank.ToTable();
                        string unweightedRank = dtUnweightedRankToPrint.Rows[0]["ClassRank"].ToString();
                        string unweightedPercentile = dtUnweightedRankToPrint.Rows[0]["PercentTile"].ToString();
                        if (unweightedRank == "Unable to Rank" && unweightedPercentile == "0")
                        {
                            unweightedPercentile = "";
                        }
                        string unweightedRankText = "Unweighted Rank: " + unweightedRank + "      Percentile: " + unweightedPercentile;


                        if (AddToCurrentPosition(increaseY + 1, bottomOfColumn, topOfColumn) == 2)
                        {
                            StartNewPage(cb, page, dr, true);
                        }
                        txtString = unweightedRankText;
                        textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                        DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                    }
                }
                if (AddToCurrentPosition(2 * increaseY, bottomOfColumn, topOfColumn) == 2)
                {
                    StartNewPage(cb, page, dr, true);
                }
            }

            // The CPR section appears only when the student's flag is 1 and the building's state
            // is IA.
            if (dr["CPRCourseCompletion"].ToString() == "1" && Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State == "IA")
            {
                // Params are canvas, HPad, VPad, Width, Height.
                textArea = new Rectangle((int)colLeft[colNum], currPos + 3, (int)colLeft[colNum] + 42, currPos + 4);
                DrawLine(cb, page, textArea);
                txtString = "CPR Course Completion";
                textArea = new Rectangle((int)colLeft[colNum] + 45, currPos, (int)colLeft[colNum] + 160, currPos + 11);
                DrawData(txtString, cb, boldFont, baseLeading, page, hPad, textArea, "Center");
                textArea = new Rectangle((int)colLeft[colNum] + 165, currPos + 3, ((int)colRight[colNum]) - 20, currPos + 4);
                DrawLine(cb, page, textArea);

                // Only a page overflow is handled; a column move just continues in the other
                // column.
                switch (AddToCurrentPosition(increaseY + 1, bottomOfColumn, topOfColumn))
                {
                    case 2:
                        StartNewPage(cb, page, dr, true);
                        break;
                    default:
                        break;
                }
                txtString = "This student has completed the CPR course.";
                textArea = new Rectangle((int)colLeft[colNum] + 5, currPos, (int)colLeft[colNum] + 215, currPos + 11);
                DrawData(txtString, cb, baseFont, baseLeading, page, hPad, textArea, "Left");
                switch (AddToCurrentPosition(increaseY * 2, bottomOfColumn, topOfColumn))
                {
                    case 2:
                        StartNewPage(cb, page, dr, true);
                        break;
                    default:
                        break;
                }

            }

            // Print the Signature Line
            PrintSignatureLine(cb, page, dr);

            // The signature block just before this is placed at fixed distances from the bottom of
            // whatever page is current. Immunizations and health notes then start on a new page.
            if (cb_immunizations.Checked || cb_health_note.Checked)
            {
                pdfDoc.NewPage();
            }
            if (cb_immunizations.Checked)
            {
                // StartNewImmPage draws the immunization header and column labels and sets currPos
                // to 100.
                StartNewImmPage(cb, page, dr);
                // Get the immunization data for this student
                DataTable dtImmunizations = GetImmunizationData();

                foreach (DataRow dr_immunizations in dtImmunizations.Rows)
                {
                    // Draw the data
                    txtString = dr_immunizations["Abbreviation"].ToString();
                    // Immunization columns use absolute x positions rather than colLeft, because
                    // this page holds one wide table.
                    textArea = new Rectangle(35, currPos, 95, currPos + 11);
                    DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Left");

                    txtString = dr_immunizations["Description"].ToString();
                    textArea = new Rectangle(95, currPos, 210, currPos + 11);
                    DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Left");

                    txtString = dr_immunizations["immDate"].ToString();
                    textArea = new Rectangle(210, currPos, 252, currPos + 11);
                    DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Left");

                    txtString = dr_immunizations["Exemption"].ToString();
                    textArea = new Rectangle(252, currPos, 262, currPos + 11);
                    DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Center");

                    txtString = dr_immunizations["AtSchool"].ToString();
                    textArea = new Rectangle(262, currPos, 272, currPos + 11);
                    DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Center");

                    txtString = dr_immunizations["Valid"].ToString();
                    textArea = new Rectangle(272, currPos, 282, currPos + 11);
                    DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Center");

                    txtString = dr_immunizations["DoseType"].ToString();
                    textArea = new Rectangle(275, currPos, 315, currPos + 11);
                    DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Center");

                    txtString = dr_immunizations["Source"].ToString();
                    textArea = new Rectangle(310, currPos, 430, currPos + 11);
                    DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Left");

                    txtString = dr_immunizations["Comment"].ToString();
                    textArea = new Rectangle(430, currPos, page.Width - 30, currPos + 11);
                    DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Left");

                    // Make room for the next record
                    if (AddToCurrentPosition(increaseY, bottomOfColumn, topOfColumn) == 2)
                    {
                        // A page overflow starts another immunization page with the same headers.
                        StartNewImmPage(cb, page, dr);
                    }
                }
                // Add line to separate each person
                textArea = new Rectangle(35, currPos, (int)page.Width - 30, currPos + 1);
                // A full-width rule closes the immunization list.
                DrawLine(cb, page, textArea);
                if (AddToCurrentPosition(2 * increaseY, bottomOfColumn, topOfColumn) == 2)
                {
                    StartNewImmPage(cb, page, dr);
                }
            }

            if (cb_health_note.Checked)
            {
                string healthNote = "";
                // If several notes exist, only the last row's narrative is kept. It is drawn in a
                // box that reaches to 50 points from the page bottom.
                DataTable dtHealthNote = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Narrative FROM " + health_notes_table + " WHERE StuRefNum = " + pStuRefNum + ";");
                if (dtHealthNote.Rows.Count > 0)
                {
                    foreach (DataRow dr_health_note in dtHealthNote.Rows)
                    {
                        healthNote = dr_health_note["Narrative"].ToString();
                    }
                    // Only a note with visible text is printed, with its label above it.
                    if (healthNote.Trim().Length > 0)
                    {
                        // Params are canvas, HPad, VPad, Width, Height.
                        txtString = "Notes - ";
                        textArea = new Rectangle(50, currPos, 200, currPos + 11);
                        DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Left");
                        txtString = healthNote;
                        textArea = new Rectangle(50, currPos + 11, page.Width - 50, page.Height - 50);
                        DrawData(txtString, cb, smallFont, baseLeading, page, hPad, textArea, "Left");
                    }
                }
            }
        }

        // pageStarted is true once a student row was drawn; otherwise the empty document is closed
        // and its temp file deleted.
        if (pageStarted)
        {
            // Closing flushes the PDF into the temp file, which is then read back as bytes for
            // stamping.
            pdfDoc.Close();


            // Prepare watermarking
            byte[] bytes = File.ReadAllBytes(tempFile);

            // The watermark text uses the built-in Times Roman font with the 1252 code page, not
            // embedded.
            BaseFont bf = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
            string text = "Unofficial Transcript";

            using (MemoryStream stream = new MemoryStream())
            {
                PdfReader reader = new PdfReader(bytes);
                // The stamper copies the finished PDF into the memory stream and adds content to
                // each page.
                PdfStamper stamper = new PdfStamper(reader, stream);
                int pageCount = reader.NumberOfPages;
                float fontSize = 60;
                float xPosition = 45;
                Color color = Color.LIGHT_GRAY;
                // PDF pages are numbered from 1.
                for (int i = 1; i <= pageCount; i++)
                {
                    Rectangle rect = reader.GetPageSizeWithRotation(i);

                    // A fill opacity of 35 percent keeps the watermark faint.
                    PdfGState gstate = new PdfGState();
                    gstate.FillOpacity = 0.35f;
                    gstate.StrokeOpacity = 0.30f;

                    // Drawing on the under content places the watermark behind the transcript
                    // text; SaveState and RestoreState keep the opacity from affecting anything
                    // else.
                    stamper.GetUnderContent(i).SaveState();
                    stamper.GetUnderContent(i).SetGState(gstate);

                    stamper.GetUnderContent(i).SetColorFill(color);
                    stamper.GetUnderContent(i).BeginText();
                    stamper.GetUnderContent(i).SetFontAndSize(bf, fontSize);

                    // The text is centred on the page. The last argument of ShowTextAligned is the
                    // rotation, so xPosition turns the text 45 degrees.
                    float xCoord = (rect.Right + rect.Left) / 2;
                    float yCoord = (rect.Bottom + rect.Top) / 2;
                    stamper.GetUnderContent(i).ShowTextAligned(Element.ALIGN_CENTER, text, xCoord, yCoord, xPosition);

                    stamper.GetUnderContent(i).EndText();
                    stamper.GetUnderContent(i).RestoreState();
                }
                // The stamper must be closed before ToArray, or the stream would not yet hold the
                // finished file.
                stamper.Close();


                bytes = stream.ToArray();
            }

            //Open-Save-Prompt User to open-save-cancel.
            Response.Clear();
            // The attachment disposition makes the browser offer Transcripts.pdf for download.
            Response.AppendHeader("content-disposition", "attachment;filename=" + docFileName);
            Response.ContentType = "application/pdf";
            Response.BinaryWrite(bytes);
            Response.Flush();
            // Response.End stops the rest of page processing, so no page markup is appended after
            // the PDF bytes.
            Response.End();
        }
        else
        {
            // iText cannot close a document that has no pages, so a single '.' paragraph is added
            // before closing; the file is then deleted.
            pdfDoc.Add(new Paragraph("."));
            pdfDoc.Close();

            FileInfo finfo = new FileInfo(tempFile);
            finfo.Delete();
        }
    }

    /// <summary>
    /// The date shows day precision for DateType 0, month and year for 1, and only the year
    /// otherwise. Score and grade come back already labelled, for example 'Score: 25'.
    /// </summary>
    protected DataTable GenerateTestScoresDT()
    {
        // This function generates a datatable that represents a student's
        // various test scores.

        // Determine if the user is going to include all of the test scores or just ones above 
        // a certain cut off grade level.
        string setCutOffGrade = "";
        // The grade cutoff applies only when the test-score filter value is 1; otherwise every
        // qualifying test is listed.
        if (ddl_GradeFilter_TestScores.SelectedValue == "1")
            setCutOffGrade = " AND ts.Grade >= " + cutOffGradeLevel_TestScores.ToString() + " ";

        DataTable dt_test_scores;
        //-- Retrieve data for test scores that are to be shown on the transcript only.
            dt_test_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT tc.TestName " +
            ", ts.DateType " +
            ", If(ts.DateType=0,DATE_FORMAT(ts.Date, '%m/%d/%y'),If(ts.DateType=1,DATE_FORMAT(ts.Date, '%m/%Y'),DATE_FORMAT(ts.Date, '%Y'))) AS theDate " +
            ", ts.TestScoresComment AS Comment " +
            ", CONCAT('Score: ',ts.Score) AS Score " +
            ", CONCAT('Grade: ',ts.Grade) AS Grade " +
            "FROM " + test_scores_table + " ts " +
            "JOIN " + static_test_codes_table + " tc ON tc.TestID = ts.TestID " +
            "JOIN " + test_score_preferences_table + " tsp ON tsp.TestID = ts.TestID " +
            "JOIN " + static_test_categories_table + " tcat ON tc.CategoryNumber = tcat.CategoryNumber " +
            "WHERE ts.StuRefNum = " + pStuRefNum + " AND tsp.IsShowOnTranscript = 1 " + setCutOffGrade +
            "ORDER BY tcat.CategoryName, ts.TestID, ts.`Date`;");

        return dt_test_scores;
    }

    /// <summary>
    /// Checks the first letter of the subject name: M passes for grades 11 and 12, R for 10 to 12,
    /// and W for 9 to 12, with grade 9 written as 09 or 9. Any other letter returns false, and an
    /// empty name throws from Substring.
    /// </summary>
    protected bool MeetsMinimumGradeLevelForSubjectAreaProficiency(string subject_area, string grade)
    {
        bool meetsThisMeasure = false;
        switch (subject_area.Substring(0, 1))
        {
            case "M": //Math
                if (grade == "11" || grade == "12")
                {
                    meetsThisMeasure = true;
                }
                break;
            case "R": //ELA - Reading
                if (grade == "10" || grade == "11" || grade == "12")
                {
                    meetsThisMeasure = true;
                }
                break;
            case "W": //ELA - Writing
                if (grade == "09" || grade == "9" || grade == "10" || grade == "11" || grade == "12")
                {
                    meetsThisMeasure = true;
                }
                break;
        }
        return meetsThisMeasure;
    }

    /// <summary>
    /// Returns a DataTable.Select condition on the Grade column with the same grade lists as
    /// MeetsMinimumGradeLevelForSubjectAreaProficiency; unrecognised subjects get the writing list.
    /// </summary>
    protected string GetMinimumGradeLevelForSubjectAreaProficiency(string subject_area)
    {
        string minimumGradeLevel = "Grade IN ('09','9','10','11','12')";
        switch (subject_area.Substring(0, 1))
        {
            case "M": //Math
                minimumGradeLevel = "Grade IN ('11','12')";
                break;
            case "R": //ELA - Reading
                minimumGradeLevel = "Grade IN ('10','11','12')";
                break;
            case "W": //ELA - Writing
                minimumGradeLevel = "Grade IN ('09','9','10','11','12')";
                break;
        }
        return minimumGradeLevel;
    }

    /// <summary>
    /// Builds a three-row table of Reading, Math and Writing whose Status is Pass, Not Pass or
    /// empty, based on the student's test records whose code has RecordType 1.
    /// </summary>
    protected DataTable GenerateGradAssessmentDT()
    {
        // First, define the 3 properly defined test name columns (1st column) and default status column(2nd column).
        DataTable raw_test_score_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT  ts.TestID " +
        ", DATE_FORMAT(ts.Date,'%m/%d/%Y' ) AS theDate " +
        ", ts.Grade " +
        ", srt.ResultType " +
        "FROM " + test_scores_table + " ts " +
        "JOIN " + static_test_codes_table + " tc ON ts.TestID = tc.TestID " +
        "LEFT JOIN " + standard_results_types_table + " srt ON ts.Result = srt.ResultNumber " +
        "WHERE ts.StuRefNum = " + pStuRefNum + " AND tc.RecordType = 1 ORDER BY ts.`Date` DESC;");

        DataTable ret_dt = new DataTable();
        ret_dt.Clear();
        ret_dt.Columns.Add("TestName", typeof(System.String));
        ret_dt.Columns.Add("Status", typeof(System.String));
        // Status starts empty and stays empty when no qualifying record exists.
        ret_dt.Rows.Add(new object[] { "Reading", "" });
        ret_dt.Rows.Add(new object[] { "Math", "" });
        ret_dt.Rows.Add(new object[] { "Writing", "" });

        string minimumGradeLevel, sqlWhere;

        if (raw_test_score_dt.Rows.Count > 0)
        {
            // Determine if the subject area passed.
            foreach (DataRow dr_result in ret_dt.Rows)
            {
                // A subject becomes Pass when a record at a qualifying grade has a result starting
                // with P or equal to EX and its test ID is one of that subject's IDs. Once set,
                // Pass is never cleared.
                foreach (DataRow dr_test in raw_test_score_dt.Rows)
                {
                    string subject_area = dr_result["TestName"].ToString();
                    string grade = dr_test["Grade"].ToString();
                    if (MeetsMinimumGradeLevelForSubjectAreaProficiency(subject_area, grade) && dr_test["ResultType"].ToString() != "")
                    {
                        if (dr_test["ResultType"].ToString().Substring(0, 1) == "P" || dr_test["ResultType"].ToString() == "EX")
                        {
                            if (dr_test["TestID"].ToString() == "99880002" || dr_test["TestID"].ToString() == "99880021")
                            {
                                if (subject_area == "Reading")
                                {
                                    dr_result["Status"] = "Pass";
                                }
                            }
                            if (dr_test["TestID"].ToString() == "99880001" || dr_test["TestID"].ToString() == "99880011")
                            {
                                if (subject_area == "Math")
                                {
                                    dr_result["Status"] = "Pass";
                                }
                            }
                            if (dr_test["TestID"].ToString() == "99880003" && subject_area == "Writing")
                            {
                                dr_result["Status"] = "Pass";
                            }
                        }
                    }
                }
            }
        }

        // Determine if the math subject area was not passed.
        minimumGradeLevel = GetMinimumGradeLevelForSubjectAreaProficiency("Math");
        // Not Pass is set only when a record for the subject's test IDs has result XS, XT or XI at
        // a qualifying grade and the subject has not already passed.
        sqlWhere = "TestID in (99880001,99880011) AND ResultType IN ('XS','XT','XI') AND " + minimumGradeLevel;
        DataRow[] drs_math = raw_test_score_dt.Select(sqlWhere);
        if (drs_math.Length > 0)
        {
            foreach (DataRow dr_result in ret_dt.Rows)
            {
                if (dr_result["TestName"].ToString() == "Math" && dr_result["Status"].ToString().Contains("Pass") == false)
                {
                    dr_result["Status"] = "Not Pass";
                }
            }
        }

        // Determine if the reading subject area was not passed.
        minimumGradeLevel = GetMinimumGradeLevelForSubjectAreaProficiency("Reading");
        sqlWhere = "TestID in (99880002,99880021) AND ResultType IN ('XS','XT','XI') AND " + minimumGradeLevel;
        DataRow[] drs_reading = raw_test_score_dt.Select(sqlWhere);
        if (drs_reading.Length > 0)
        {
            foreach (DataRow dr_result in ret_dt.Rows)
            {
                if (dr_result["TestName"].ToString() == "Reading" && dr_result["Status"].ToString().Contains("Pass") == false)
                {
                    dr_result["Status"] = "Not Pass";
                }
            }
        }

        // Determine if the writing subject area was not passed.
        minimumGradeLevel = GetMinimumGradeLevelForSubjectAreaProficiency("Writing");
        sqlWhere = "TestID = 99880003 AND ResultType IN ('XS','XT','XI') AND " + minimumGradeLevel;
        DataRow[] drs_writing = raw_test_score_dt.Select(sqlWhere);
        if (drs_writing.Length > 0)
        {
            foreach (DataRow dr_result in ret_dt.Rows)
            {
                if (dr_result["TestName"].ToString() == "Writing" && dr_result["Status"].ToString().Contains("Pass") == false)
                {
                    dr_result["Status"] = "Not Pass";
                }
            }
        }

        return ret_dt;
    }

    /// <summary>
    /// Reads the flag from the current-year Students table; the section prints No when no row is
    /// returned.
    /// </summary>
    protected DataTable GenerateCareerAndCollegeReadinessDT()
    {
        DataTable ret_dt;

        ret_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastName, FirstName, IsCareerAndCollegeReadiness " +
            "FROM " + students_table + " WHERE StuRefNum = " + pStuRefNum + ";");

        return ret_dt;
    }

    /// <summary>
    /// Lists the student's transcript-flagged activities from both the building and the district
    /// tables. UNION drops rows duplicated across them, and grade is sorted numerically, highest
    /// first.
    /// </summary>
    protected DataTable GenerateActivityDT()
    {
        DataTable dtAct = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.Grade, " +
            "a.StuRefNum, " +
            "b.ActivityName, " +
            "a.CommendationCodeSequenceID, " +
            "a.ActivityCodeSequenceID " +
            "FROM " + activities_table + " a " +
            "JOIN " + activites_defs_table + " b ON a.ActivityCodeSequenceID = b.AutoSequenceID " +
            "WHERE StuRefNum = " + pStuRefNum + " " +
            "AND b.IsOnTranscript = 1 " +

            "UNION SELECT a.Grade, " +
            "a.StuRefNum, " +
            "b.ActivityName, " +
            "a.CommendationCodeSequenceID, " +
            "a.ActivityCodeSequenceID " +
            "FROM " + activities_table_district + " a " +
            "JOIN " + activites_defs_table_district + " b ON a.ActivityCodeSequenceID = b.AutoSequenceID " +
            "WHERE StuRefNum = " + pStuRefNum + " " +
            "AND b.IsOnTranscript = 1 " +

            "ORDER BY CAST(Grade AS SIGNED) DESC, ActivityName;");

        // CommendationName starts empty and is filled per activity below.
        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CommendationName";
        dtAct.Columns.Add(dc);

        foreach (DataRow drAct in dtAct.Rows)
        {
            // The stored codes are pipe-separated. Each one is looked up by CommendationCode among
            // the commendations linked to this activity in either table set.
            string[] commendations_codes = drAct["CommendationCodeSequenceID"].ToString().Split('|');
            DataTable dtAct2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.AutoSequenceID "
                + ", c.CommendationCode "
                + ", c.CommendationName "
                + "FROM " + activites_commendations_table + " c "
                + "JOIN " + activities_commendations_link_table + " ac ON c.AutoSequenceID = ac.CommendationCodeSequenceID "
                + "JOIN " + activites_defs_table + " a ON ac.ActivityCodeSequenceID = a.AutoSequenceID "
                + "WHERE a.AutoSequenceID = " + drAct["ActivityCodeSequenceID"].ToString() + " "
                + "AND a.IsOnTranscript = 1 "

                + "UNION SELECT c.AutoSequenceID "
                + ", c.CommendationCode "
                + ", c.CommendationName "
                + "FROM " + activites_commendations_table_district + " c "
                + "JOIN " + activities_commendations_link_table_district + " ac ON c.AutoSequenceID = ac.CommendationCodeSequenceID "
                + "JOIN " + activities_defs_main_table_district + " a ON ac.ActivityCodeSequenceID = a.AutoSequenceID "
                + "WHERE a.AutoSequenceID = " + drAct["ActivityCodeSequenceID"].ToString() + " "
                + "AND a.IsOnTranscript = 1 ORDER BY CommendationName;"
                );

            // Code 0 means none and is skipped. Names are joined with ', ' after every code except
            // the last, so two codes that both match give 'first, second'.
            for (int i = 0; i <= commendations_codes.Length - 1; i++)
            {
                if (commendations_codes[i].Equals("0"))
                {
                    commendations_codes[i] = "";
                }

                if (i < commendations_codes.Length - 1)
                {
                    if (commendations_codes[i].Length > 0)
                    {
                        // Select matches the code as text; codes with no linked commendation are
                        // skipped.
                        DataRow[] drAct2Array = dtAct2.Select("CommendationCode ='" + commendations_codes[i] + "'");
                        if (drAct2Array.Length != 0)
                        {
                            drAct["CommendationName"] += (drAct2Array[0])["CommendationName"].ToString() + ", ";
                        }
                    }
                }
                else
                {
                    if (commendations_codes[i].Length > 0)
                    {
                        DataRow[] drAct2Array = dtAct2.Select("CommendationCode ='" + commendations_codes[i] + "'");
                        if (drAct2Array.Length != 0)
                        {
                            drAct["CommendationName"] += (drAct2Array[0])["CommendationName"].ToString();
                        }
                    }
                }
            }
        }
        return dtAct;
    }

    /// <summary>
    /// Returns the distinct years with records at or above the given grade, plus earlier years
    /// where the student row counts in GPA or GCR. The earlier years are added after the others, so
    /// callers re-sort. For example, cutoff 9 with grades 9 and 10 in 2022 and 2023 and a counted
    /// grade-8 year in 2021 gives 2022, 2023, 2021.
    /// </summary>
    protected DataTable GetTranscriptYearsTableWithEarlier(int grade, bool printEarlierDetail)
    {
        DataTable trans_dt = new DataTable();
        trans_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear " +
            "FROM " + transcript_students_table + " " +
            "WHERE StuRefNum = " + pStuRefNum + " " +
            "AND GradeLevel >= " + grade.ToString() + " " +
            "ORDER BY theYear;");
        // Include earlier records that that count in GPA or GCR
        DataTable earlier_dt = new DataTable();
        earlier_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear " +
            "FROM " + transcript_students_table + " " +
            "WHERE StuRefNum = " + pStuRefNum + " AND GradeLevel < " + grade.ToString() + " " +
            "AND (IsStudentInGPA = 1 OR IsStudentInGCR = 1) ORDER BY theYear DESC;");
        if (earlier_dt.Rows.Count > 0)
        {
            for (int i_early = 0; i_early < earlier_dt.Rows.Count; i_early++)
            {
                trans_dt.Rows.Add(earlier_dt.Rows[i_early].ItemArray);
            }
            // The flag is raised only if earlier years were found and detail was requested; it is
            // never cleared here.
            if (printEarlierDetail == true)
            {
                includeTransDetailForEarlierGcrGpa = true;
            }
        }

        // SelectDistinct removes years that appear in both result sets.
        trans_dt = GalmeNia.Common_thread_safe.SelectDistinct(trans_dt, "theYear");

        return trans_dt;
    }

    /// <summary>
    /// Counts back from the current grade; for example, grade 11 with schoolSpecsYear 2024 and year
    /// 2023 gives 11 - (2025 - 2023) = 9. Results are clamped to the range 0 through 12.
    /// </summary>
    protected int GetGradeLevel(int year, int in_stuGradeLevel)
    {
        // This function determines the grade level a student was in a given school year.
        int outGradeLevel = 0;
        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        outGradeLevel = in_stuGradeLevel - ((schoolSpecsYear + 1) - year);

        if (outGradeLevel < 0)
        {
            outGradeLevel = 0;
        }
        else if (outGradeLevel > 12)
        {
            outGradeLevel = 12;
        }
        return outGradeLevel;
    }

    /// <summary>
    /// For example, theYear 2023 becomes theYearDisplay 2022-2023; both columns are strings.
    /// </summary>
    protected DataTable GetTranscriptRepeaterYearDisplay(DataTable dt)
    {
        // This function generates the non-formatted year
        // and a formatted year display.
        DataTable ret_dt = new DataTable();
        ret_dt.Clear();
        ret_dt.Columns.Add("theYear", typeof(System.String));
        ret_dt.Columns.Add("theYearDisplay", typeof(System.String));

        foreach (DataRow dr in dt.Rows)
        {
            string theYear = "";
            theYear = (Convert.ToInt32(dr["theYear"]) - 1).ToString() + "-" + dr["theYear"].ToString();
            ret_dt.Rows.Add(new object[] { dr["theYear"].ToString(), theYear });
        }

        return ret_dt;
    }

    /// <summary>
    /// Builds SQLSelectA for the displayed rows and SQLSelectA2 for earlier-year detail rows. For
    /// filter 0 the student condition opens the WHERE clause; for the others it extends a grade
    /// condition with AND.
    /// </summary>
    protected void SQLSelectBuild()
    {
        string whichGradesToPrint = ddl_GradeFilter.SelectedItem.Value;
        string whichWhere = "";
        string whichWhere2 = "";
        string sWhere1 = "AND StuRefNum = " + pStuRefNum + " ";
        // Filters 1 and 2 limit the displayed rows to the cutoff grade and above; filter 2 also
        // gives the earlier-year query its grade and GPA or GCR condition.
        switch (whichGradesToPrint)
        {
            case "0":
                whichWhere = "";
                sWhere1 = "WHERE StuRefNum = " + pStuRefNum + " ";
                break;
            case "1":
                whichWhere = "WHERE a.GradeLevel >= " + cutOffGradeLevel.ToString() + " ";
                break;
            case "2":
                whichWhere = "WHERE a.GradeLevel >= " + cutOffGradeLevel.ToString() + " ";
                whichWhere2 = "WHERE a.GradeLevel < " + cutOffGradeLevel.ToString() + " AND (a.IsStudentInGPA = 1 OR a.IsStudentInGCR = 1) ";
                break;
            default:
                whichWhere = "";
                break;
        }
        SQLSelectA = "SELECT a.AutoSequenceID, a.TermNumber, a.GradeNumber, a.Year, a.GradeLevel, " +
            "(CASE WHEN d.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN d.TermCodeDescShort = 'YR(T)' THEN 'YR' " +
            "ELSE d.TermCodeDescShort END) AS Term, " +
            // For semesters versus trimesters and summer.
            "0 AS SemTriNum, " +
            "(CASE WHEN a.TermNumber = 11 THEN 1 " +
            "WHEN a.TermNumber = 4  THEN 2 " +
            "WHEN a.TermNumber = 12 THEN 3 " +
            "WHEN a.TermNumber = 8  THEN 4 " +
            "WHEN a.TermNumber = 13 THEN 5 " +
            "WHEN a.TermNumber = 5  THEN 6 " +
            "WHEN a.TermNumber = 2  THEN 7 " +
            "WHEN a.TermNumber = 14 THEN 8 " +
            "WHEN a.TermNumber = 9  THEN 9 " +
            "WHEN a.TermNumber = 6  THEN 10 " +
            "WHEN a.TermNumber = 15 THEN 11 " +
            "WHEN a.TermNumber = 16 THEN 12 " +
            "WHEN a.TermNumber = 7  THEN 13 " +
            "WHEN a.TermNumber = 10 THEN 14 " +
            "WHEN a.TermNumber = 3  THEN 15 " +
            "WHEN a.TermNumber = 1  THEN 16 " +
            "WHEN a.TermNumber = 17 THEN 17 " +   //Cyber
            "WHEN a.TermNumber = 35 THEN 35 " +    // Summer Term
            "ELSE 0 END) AS TermSortOrder, " +
            // The rest of the columns.
            "c.CourseNum, " +
            "c.CourseName, " +
            "IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, " +
            "b.GradeName, " +
            "IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, " +
            "FORMAT(c.CourseWeight/Divisor,3) AS CourseWeight, " +
            "FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, " +
            "FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, a.Comment, " +
            "a.IsTransferGrade AS IsTransfer, a.IsStudentInGPA AS IsGPA, a.IsStudentInGCR AS IsCredit " +
            "FROM " + transcript_students_table + " a " +
            "LEFT JOIN " + transcript_grades_table + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year " +
            "LEFT JOIN " + transcript_courses_table + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year " +
            "LEFT JOIN " + static_terms_table + " d ON a.TermNumber = d.TermCode " +
            whichWhere + " " + sWhere1 + " AND a.Year = ";
        SQLSelectA2 = "SELECT a.AutoSequenceID, a.TermNumber, a.GradeNumber, a.Year, a.GradeLevel, " +
            "(CASE WHEN d.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN d.TermCodeDescShort = 'YR(T)' THEN 'YR' " +
            "ELSE d.TermCodeDescShort END) AS Term, " +
            // For semesters versus trimesters and summer.
            "0 AS SemTriNum, " +
            "(CASE WHEN a.TermNumber = 11 THEN 1 " +
            "WHEN a.TermNumber = 4  THEN 2 " +
            "WHEN a.TermNumber = 12 THEN 3 " +
            "WHEN a.TermNumber = 8  THEN 4 " +
            "WHEN a.TermNumber = 13 THEN 5 " +
            "WHEN a.TermNumber = 5  THEN 6 " +
            "WHEN a.TermNumber = 2  THEN 7 " +
            "WHEN a.TermNumber = 14 THEN 8 " +
            "WHEN a.TermNumber = 9  THEN 9 " +
            "WHEN a.TermNumber = 6  THEN 10 " +
            "WHEN a.TermNumber = 15 THEN 11 " +
            "WHEN a.TermNumber = 16 THEN 12 " +
            "WHEN a.TermNumber = 7  THEN 13 " +
            "WHEN a.TermNumber = 10 THEN 14 " +
            "WHEN a.TermNumber = 3  THEN 15 " +
            "WHEN a.TermNumber = 1  THEN 16 " +
            "WHEN a.TermNumber = 17 THEN 17 " +    //Cyber
            "WHEN a.TermNumber = 35 THEN 35 " +    // Summer Term
            "ELSE 0 END) AS TermSortOrder, " +
            // The rest of the columns.
            "c.CourseNum, " +
            "c.CourseName, " +
            "IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, " +
            "b.GradeName, " +
            "IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, " +
            "FORMAT(c.CourseWeight/Divisor,3) AS CourseWeight, " +
            "FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, " +
            "FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, a.Comment, " +
            "a.IsTransferGrade AS IsTransfer, a.IsStudentInGPA AS IsGPA, a.IsStudentInGCR AS IsCredit " +
            "FROM " + transcript_students_table + " a " +
            "LEFT JOIN " + transcript_grades_table + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year " +
            "LEFT JOIN " + transcript_courses_table + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year " +
            "LEFT JOIN " + static_terms_table + " d ON a.TermNumber = d.TermCode " +
            whichWhere2 + " " + sWhere1;
        // Client-specific limits on earlier-year rows apply to students now in grade 9 or above.
        // Client 1133 adds the condition 1 = 0, so no earlier rows appear. Client 1197 keeps only
        // grade-8 rows with the listed course numbers for each year range.
        int curLevel = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum;
        if (curLevel == 1133)
        {
            if (stuGradeLevel >= 9)
            {
                SQLSelectA2 = SQLSelectA2 + "AND a.GradeLevel = 8 AND 1 = 0 ";
            }
        }
        else if (curLevel == 1197)
        {
            if (stuGradeLevel >= 9)
            {
                SQLSelectA2 = SQLSelectA2 + "AND a.GradeLevel=8 AND ((a.Year <= 2021 AND a.CourseNum IN(184, 38, 115)) OR (a.Year >= 2022 AND a.CourseNum IN(1183, 1037, 1114))) ";
            }
        }
        // The year is appended after this, then SQLSelectB. The ORDER BY there only orders the raw
        // rows, because the display uses the DefaultView sort.
        SQLSelectA2 = SQLSelectA2 + "AND a.Year = ";
        SQLSelectB = " ORDER BY a.Year, a.TermNumber, a.CourseNum;";
    }

    /// <summary>
    /// Adds the stored base figures to the cumulative totals and recomputes both GPAs. Values are
    /// read only when exactly one base row exists, and a conversion error resets them to zero and
    /// the comment to empty. The same base points are added to both the weighted and the unweighted
    /// totals.
    /// </summary>
    protected void GetBaseValuesForPrinting()
    {
        double outCreditsEarned = 0, outCreditsAtt = 0, outGradePoints = 0;
        int limPlacesGPA = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum);  // Client for this student.
        DataTable dtFirstInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CreditsEarned, CreditsAttempted, GradePoints, BaseComment "
            + "FROM " + transcript_table + " WHERE StuRefNum = " + pStuRefNum + ";");
        if (dtFirstInfo.Rows.Count == 1)
        {
            try
            {
                foreach (DataRow dr_first in dtFirstInfo.Rows)
                {
                    // Rounded to three places with midpoints going away from zero.
                    outCreditsEarned = Math.Round(Convert.ToDouble(dr_first["CreditsEarned"]), 3, MidpointRounding.AwayFromZero);
                    outCreditsAtt = Math.Round(Convert.ToDouble(dr_first["CreditsAttempted"]), 3, MidpointRounding.AwayFromZero);
                    outGradePoints = Math.Round(Convert.ToDouble(dr_first["GradePoints"]), 3, MidpointRounding.AwayFromZero);
                    baseComment = dr_first["BaseComment"].ToString();
                }
            }
            catch
            {
                outCreditsEarned = 0;
                outCreditsAtt = 0;
                outGradePoints = 0;
                baseComment = "";
            }
        }
        sum_credits_earned += outCreditsEarned;
        sum_credits_att += outCreditsAtt;
        sum_grade_points += outGradePoints;
        sum_grade_points_unweighted += outGradePoints;

        // A GPA is computed only when points are positive; otherwise it is 0.
        if (sum_grade_points > 0)
        {
            sum_GPA = Math.Round(sum_grade_points / sum_credits_att, limPlacesGPA, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA = 0;
        }
        if (sum_grade_points_unweighted > 0)
        {
            sum_GPA_unweighted = Math.Round(sum_grade_points_unweighted / sum_credits_att, limPlacesGPA, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA_unweighted = 0;
        }
    }

    /// <summary>
    /// Computes one year's earned credits, attempted credits, grade points and GPA from
    /// GetTranscriptArrayObject and returns them as formatted strings. It also adds them into the
    /// cumulative fields before recomputing the cumulative GPAs.
    /// </summary>
    protected void GetCalculationsByYear(string tYear, out string credEarnedYear, out string credAttYear, out string gradePtsYear, out string GPAYear, int in_stuGradeLevel)
    {
        ArrayList aList = new ArrayList();
        ArrayList theList;
        double dsum_creditsEarnedYear = 0, dsum_credits_att_year = 0, dsum_credits_att_year_gpa = 0, dsum_gradePtsYear = 0, dsum_gradePtsYear_unweighted = 0, dsum_GPAYear = 0;
        int numRaisedGrades = 0;
        int curLevel = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum;
        int limPlacesGPA = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum);  // Client for this student.
        double courseWeightForEligibility = 0;
        double creditsAttForEligibility = 0;

        TranscriptCoursesMath courses;
        theList = GetTranscriptArrayObject(tYear);
        foreach (object eachCourse in theList)
        {
            courses = (TranscriptCoursesMath)eachCourse;

            // Establish the credits for GCR and round.
            courseWeightForEligibility = 0;
            creditsAttForEligibility = 0;
            // Earned credit counts only when the course, the student row and the grade all count
            // in GCR; an override above 0 replaces the course weight.
            if (courses.IsCourseInGCR == true && courses.IsStudentInGCR == true && courses.IsGradeInGCR == true)
            {
                if (courses.CreditsEarnedOverride > 0)
                {
                    courseWeightForEligibility = courses.CreditsEarnedOverride;
                }
                else
                {
                    courseWeightForEligibility = courses.CourseWeight;
                }
                dsum_creditsEarnedYear += courseWeightForEligibility;
            }
            // Attempted credit and points count only when all three GPA flags are set.
            if (courses.IsStudentInGPA == true && courses.IsCourseInGPA == true && courses.IsGradeInGPA == true)
            {
                // Client exclusions happen after the earned credit was added, so an excluded
                // course still counts toward earned credits but not toward attempted credits or
                // points.
                if (curLevel == 1133)
                {
                    if (in_stuGradeLevel >= 9 && courses.GradeLevel < 9)
                    {
                        continue;
                    }
                }
                else if (curLevel == 1197)
                {
                    if (in_stuGradeLevel >= 9 &&   // Current Grad Level is >= 9
                        (courses.GradeLevel < 8 ||
                            (courses.GradeLevel == 8 && courses.Year <= 2021 && courses.CourseNum != 184 && courses.CourseNum != 38 && courses.CourseNum != 115) || // Old Equivalent
                            (courses.Year >= 2022 && courses.CourseNum != 1183 && courses.CourseNum != 1037 && courses.CourseNum != 1114)
                        )
                       )
                    {
                        continue;
                    }
                }
                // Attempted credit uses an attempted-credit override above 0, else the course
                // weight. Every points line below multiplies a grade value by this figure.
                if (courses.CreditsAttemptedOverride > 0)
                {
                    creditsAttForEligibility = courses.CreditsAttemptedOverride;
                }
                else
                {
                    creditsAttForEligibility = courses.CourseWeight;
                }
                dsum_credits_att_year += creditsAttForEligibility;
                // For clients 1928, 2204 and 2474, in years their own check selects, points always
                // use the raised value while the unweighted total uses the plain grade value;
                // raised grades are still counted.
                if (curLevel == 1928 && DorneNia.Grades.NeedSpecial1928TransGPAThisYear((int)pStuResidentStatus, (Convert.ToInt32(tYear) - 1) % 100))
                {
                    // Substitute treatment of raised/lowered if in WA 2017-2018, except for incoming freshmen in their first year.
                    if (courses.IsGradeInGCR && courses.GradingType == 1)
                    {
                        numRaisedGrades++;
                    }
                    dsum_gradePtsYear += Math.Round(courses.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditsAttForEligibility;
                    dsum_gradePtsYear_unweighted += Math.Round(courses.GradeValue, 3, MidpointRounding.AwayFromZero) * creditsAttForEligibility;
                }

                else if (curLevel == 2204 && DorneNia.Grades_thread_safe.NeedSpecial2204GPAThisYear(courses.GradeLevel, Convert.ToInt32(tYear) - 1))
                {
                    // Substitute treatment of raised/lowered if in SD 2018-2019.
                    if (courses.IsGradeInGCR && courses.GradingType == 1)
                    {
                        numRaisedGrades++;
                    }
                    dsum_gradePtsYear += Math.Round(courses.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditsAttForEligibility;
                    dsum_gradePtsYear_unweighted += Math.Round(courses.GradeValue, 3, MidpointRounding.AwayFromZero) * creditsAttForEligibility;
                }
                else if (curLevel == 2474 && DorneNia.Grades.NeedSpecial2474TransGPAThisYear((int)pStuResidentStatus, (Convert.ToInt32(tYear) - 1) % 100))
                {
                    // Substitute treatment of raised/lowered if in WA 2018-2019, except for incoming freshmen in their first year.
                    if (courses.IsGradeInGCR && courses.GradingType == 1)
                    {
                        numRaisedGrades++;
                    }
                    dsum_gradePtsYear += Math.Round(courses.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditsAttForEligibility;
                    dsum_gradePtsYear_unweighted += Math.Round(courses.GradeValue, 3, MidpointRounding.AwayFromZero) * creditsAttForEligibility;
                }
                else if (curLevel == 1668)	// MV
                {
                    // For client 1668, a raised-scale grade in GCR uses the raised value only when
                    // GrandfatheredIn1668GPA allows it. Otherwise it takes the plain value and is
                    // counted, and the GPA later gains 0.038 for each counted grade.
                    switch (courses.GradingType)
                    {
                        case 1:
                            if (courses.IsGradeInGCR)
                            {
                                if (DorneNia.Grades_thread_safe.GrandfatheredIn1668GPA(in_stuGradeLevel, Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])))
                                {
                                    dsum_gradePtsYear += Math.Round(courses.RaisedValue, 3, MidpointRounding.AwayFromZero) * creditsAttForEligibility;
                                }
                                else
                                {
                                    numRaisedGrades++;
                                    dsum_gradePtsYear += Math.Round(courses.GradeValue, 3, MidpointRounding.AwayFromZero) *
                                        creditsAttForEligibility;
                                }
                            }
                            else
                            {
                                dsum_gradePtsYear += Math.Round(courses.RaisedValue, 3, MidpointRounding.AwayFromZero) *
                                   creditsAttForEligibility;
                            }
                            break;
                        case 2:
                            dsum_gradePtsYear += Math.Round(courses.LoweredValue, 3, MidpointRounding.AwayFromZero) *
                               creditsAttForEligibility;
                            break;
                        default:
                            dsum_gradePtsYear += Math.Round(courses.GradeValue, 3, MidpointRounding.AwayFromZero) *
                               creditsAttForEligibility;
                            break;
                    }
                    dsum_gradePtsYear_unweighted += Math.Round(courses.GradeValue, 3, MidpointRounding.AwayFromZero) * creditsAttForEligibility;
                }
                else
                {
                    // Default rule: grading type 1 uses the raised value, type 2 the lowered
                    // value, and anything else the plain value. For example, a 1.0-credit course
                    // with raised value 4.5 adds 4.5 points.
                    switch (courses.GradingType)
                    {
                        case 1:
                            if (courses.IsGradeInGCR)
                            {
                                numRaisedGrades++;
                            }
                            dsum_gradePtsYear += Math.Round(courses.RaisedValue, 3, MidpointRounding.AwayFromZero) *
                               creditsAttForEligibility;
                            break;
                        case 2:
                            dsum_gradePtsYear += Math.Round(courses.LoweredValue, 3, MidpointRounding.AwayFromZero) *
                               creditsAttForEligibility;
                            break;
                        default:
                            dsum_gradePtsYear += Math.Round(courses.GradeValue, 3, MidpointRounding.AwayFromZero) *
                               creditsAttForEligibility;
                            break;
                    }
                    dsum_gradePtsYear_unweighted += Math.Round(courses.GradeValue, 3, MidpointRounding.AwayFromZero) * creditsAttForEligibility;
                }
            }
        }
        // Yearly figures use three decimals; the GPA uses the client's number of places.
        credEarnedYear = dsum_creditsEarnedYear.ToString("#0.000");
        credAttYear = dsum_credits_att_year.ToString("#0.000");
        gradePtsYear = dsum_gradePtsYear.ToString("#0.000");

        // Adds the year into the running totals that the Cum line prints.
        sum_credits_earned += dsum_creditsEarnedYear;
        sum_credits_att += dsum_credits_att_year;
        sum_grade_points += dsum_gradePtsYear;
        sum_grade_points_unweighted += dsum_gradePtsYear_unweighted;
        sum_numRaisedGrades += numRaisedGrades;
        // The year GPA is points over attempted credits; for example, 14.5 points over 4 credits
        // gives 3.625. With no points it prints as zero.
        if (dsum_gradePtsYear > 0)
        {
            GPAYear = Math.Round(dsum_gradePtsYear / dsum_credits_att_year, limPlacesGPA, MidpointRounding.AwayFromZero).ToString("N" + limPlacesGPA);
        }
        else
        {
            GPAYear = 0.ToString("N" + limPlacesGPA);
        }

        // Client 1668 adds 0.038 per raised grade to the rounded year GPA; for example, 3.500 with
        // two counted grades becomes 3.576.
        if (curLevel == 1668)
        {
            double tempGPA = 0;
            if (dsum_gradePtsYear > 0)
            {
                tempGPA = Math.Round(dsum_gradePtsYear / dsum_credits_att_year, limPlacesGPA, MidpointRounding.AwayFromZero);
            }
            else
            {
                tempGPA = 0;
            }

            tempGPA += (0.038 * numRaisedGrades);
            GPAYear = tempGPA.ToString("N" + limPlacesGPA);
        }
        if (sum_grade_points > 0)
        {
            sum_GPA = Math.Round(sum_grade_points / sum_credits_att, limPlacesGPA, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA = 0;
        }
        if (sum_grade_points_unweighted > 0)
        {
            sum_GPA_unweighted = Math.Round(sum_grade_points_unweighted / sum_credits_att, limPlacesGPA, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA_unweighted = 0;
        }

        // The same bonus is applied to the cumulative GPA using the all-years count. It is added
        // after rounding, and the next call recomputes sum_GPA from scratch.
        if (curLevel == 1668)
        {
            sum_GPA += (0.038 * sum_numRaisedGrades);
        }
    }

    /// <summary>
    /// Loads every course row of the student for one year, with no grade-level filter, and wraps
    /// each row in a TranscriptCoursesMath. Empty columns, such as those left by a missing grade or
    /// course row in the left joins, keep the object's default value; Year, CourseNum and
    /// GradeLevel are converted without that check.
    /// </summary>
    protected ArrayList GetTranscriptArrayObject(string year)
    {
        ArrayList myTranscriptArrayToReturn = new ArrayList();

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID, a.Year, a.CourseNum, a.GradeNumber, " +
            "a.IsStudentInGPA, a.IsStudentInGCR, a.GradeLevel, " +
            "b.GradeValue, b.RaisedValue, b.LoweredValue, b.IsGradeInGPA, " +
            "IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, Format(c.CourseWeight/c.Divisor,3) AS CourseWeight, "
            + "FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, "
            + "FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, "
            + "c.Divisor, c.IsCourseInGPA, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, "
            + "c.GradingScaleType AS GradingType "
            + "FROM " + transcript_students_table + " a "
            + "LEFT JOIN " + transcript_grades_table + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year "
            + "LEFT JOIN " + transcript_courses_table + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year "
            + "WHERE a.StuRefnum = " + pStuRefNum + " AND a.Year = " + year + " "
            + "ORDER BY Year");

        // Fill the array with TranscriptObjects...
        for (int count = 0; count < dt.Rows.Count; count++)
        {
            TranscriptCoursesMath transObj = new TranscriptCoursesMath();
            transObj.Year = Convert.ToInt32(dt.Rows[count]["Year"]);
            transObj.CourseNum = Convert.ToInt32(dt.Rows[count]["CourseNum"]);

            if (dt.Rows[count]["Divisor"].ToString() != "")
            {
                transObj.Divisor = Convert.ToInt32(dt.Rows[count]["Divisor"]);
            }
            if (dt.Rows[count]["GradeNumber"].ToString() != "")
            {
                transObj.GradeNumber = Convert.ToInt32(dt.Rows[count]["GradeNumber"]);
            }

            if (dt.Rows[count]["GradingType"].ToString() != "")
            {
                transObj.GradingType = Convert.ToInt32(dt.Rows[count]["GradingType"]);
            }
            if (dt.Rows[count]["IsStudentInGCR"].ToString() != "")
            {
                transObj.IsStudentInGCR = Convert.ToBoolean(dt.Rows[count]["IsStudentInGCR"]);
            }
            if (dt.Rows[count]["IsStudentInGPA"].ToString() != "")
            {
                transObj.IsStudentInGPA = Convert.ToBoolean(dt.Rows[count]["IsStudentInGPA"]);
            }
            if (dt.Rows[count]["IsGradeInGCR"].ToString() != "")
            {
                transObj.IsGradeInGCR = Convert.ToBoolean(dt.Rows[count]["IsGradeInGCR"]);
            }

            if (dt.Rows[count]["IsGradeInGPA"].ToString() != "")
            {
                transObj.IsGradeInGPA = Convert.ToBoolean(dt.Rows[count]["IsGradeInGPA"]);
            }
            if (dt.Rows[count]["IsCourseInGCR"].ToString() != "")
            {
                transObj.IsCourseInGCR = Convert.ToBoolean(dt.Rows[count]["IsCourseInGCR"]);
            }
            if (dt.Rows[count]["IsCourseInGPA"].ToString() != "")
            {
                transObj.IsCourseInGPA = Convert.ToBoolean(dt.Rows[count]["IsCourseInGPA"]);
            }
            transObj.GradeLevel = Convert.ToInt32(dt.Rows[count]["GradeLevel"]);
            if (dt.Rows[count]["CourseWeight"].ToString() != "")
            {
                // CourseWeight and the overrides arrive as three-decimal text from FORMAT and are
                // parsed back with float.Parse.
                transObj.CourseWeight = float.Parse(dt.Rows[count]["CourseWeight"].ToString());
            }
            if (dt.Rows[count]["CreditsAttemptedOverride"].ToString() != "")
            {
                transObj.CreditsAttemptedOverride = float.Parse(dt.Rows[count]["CreditsAttemptedOverride"].ToString());
            }
            if (dt.Rows[count]["CreditsEarnedOverride"].ToString() != "")
            {
                transObj.CreditsEarnedOverride = float.Parse(dt.Rows[count]["CreditsEarnedOverride"].ToString());
            }
            if (dt.Rows[count]["GradeValue"].ToString() != "")
            {
                transObj.GradeValue = float.Parse(dt.Rows[count]["GradeValue"].ToString());
            }
            if (dt.Rows[count]["LoweredValue"].ToString() != "")
            {
                transObj.LoweredValue = float.Parse(dt.Rows[count]["LoweredValue"].ToString());
            }
            if (dt.Rows[count]["RaisedValue"].ToString() != "")
            {
                transObj.RaisedValue = float.Parse(dt.Rows[count]["RaisedValue"].ToString());
            }
            // Put the Object on the arrayList
            myTranscriptArrayToReturn.Add(transObj);
        }
        return myTranscriptArrayToReturn;
    }

    /// <summary>
    /// The inner joins drop any immunization whose type, exemption or dose code has no match in the
    /// static tables, as well as students with a blank first or last name. Rows come back ordered
    /// by type and date.
    /// </summary>
    protected DataTable GetImmunizationData()
    {
        // This function generates a datatable that represents the immunization data
        // for a student at a specific building number.
        DataTable dtImmunizations = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.StuRefNum, " +
            "si.Abbreviation, " +
            "si.Description, " +
            "i.DateType, " +
            "If(i.DateType=0,DATE_FORMAT(i.Date, '%m/%d/%y'),If(DateType=1,DATE_FORMAT(i.Date, '%m/%Y'),DATE_FORMAT(i.Date, '%Y'))) AS immDate, " +
            "i.Date, " +
            "sx.Abbreviation AS Exemption, " +
            "if(i.IsAdministeredAtSchool=0,'N','Y') AS AtSchool, " +
            "if(i.IsValid=0,'N','Y') AS Valid, " +
            "sd.Abbreviation AS DoseType, " +
            "i.Source, " +
            "i.Comment " +
            "FROM " + immunization_table + " i " +
            "JOIN " + immunization_codes_table + " si ON i.Type = si.ImmunizationCode " +
            "JOIN " + exemption_codes_table + " sx ON i.Exemption = sx.ExemptionID " +
            "JOIN " + dosage_codes_table + " sd ON i.Dose = sd.DoseID " +
            "JOIN " + students_table + " s ON i.StuRefNum = s.StuRefNum " +
            "WHERE s.LastName <> '' AND s.FirstName <> '' " +
            "And i.StuRefNum = " + pStuRefNum + " " +
            "ORDER BY i.Type, i.Date;");

        return dtImmunizations;
    }

    /// <summary>
    /// Reports whether adding AmtNeeded would reach the column bottom, without moving the cursor;
    /// for example, currPos 700 plus 30 against a bottom of 712 returns true.
    /// </summary>
    protected bool CheckPageBottom(int AmtNeeded, int BottomOfCol)
    {
        if ((currPos + AmtNeeded) >= BottomOfCol)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Moves the cursor down and wraps it. For example, with bottom 712, currPos 705 plus 10
    /// reaches 715, so currPos becomes 118 and colNum goes from 1 to 2. From column 2, colNum
    /// becomes 3 and is reset to 1. Callers that then start a new page get currPos overwritten by
    /// StartNewPage.
    /// </summary>
    protected int AddToCurrentPosition(int AmtToAdd, int BottomOfCol, int TopOfColumn)
    {
        int outInt = 0;      // 0 = Continue on the same page, same Column.  1 = On Same Page, New Column - Headers.  2 = New page, New Column, New Headers.
        currPos += AmtToAdd;
        if (currPos >= BottomOfCol)
        {
            currPos = TopOfColumn;
            colNum++;
            outInt = 1;
        }
        if (colNum > 2)
        {
            colNum = 1;
            outInt = 2;
        }
        return outInt;
    }

    /// <summary>
    /// Draws the underlined course column labels 12 to 23 points below the cursor at the given
    /// column's left edge, then moves the cursor 26 points down. The transcript section calls it
    /// again after every column or page move.
    /// </summary>
    protected void DrawTranscriptHeaders(PdfContentByte canvas, Rectangle pageSize, float colLeftFloat)
    {
        Rectangle textArea;
        string txtString;
        float baseLeading = 1.1f;
        int colLeft = Convert.ToInt32(colLeftFloat);

        txtString = "Year";
        textArea = new Rectangle(colLeft + 5, currPos + 12, colLeft + 35, currPos + 23);
        DrawData(txtString, canvas, ulFont, baseLeading, pageSize, hPad, textArea, "Left");

        txtString = "Term";
        textArea = new Rectangle(colLeft + 35, currPos + 12, colLeft + 65, currPos + 23);
        DrawData(txtString, canvas, ulFont, baseLeading, pageSize, hPad, textArea, "Left");

        txtString = "Course";
        textArea = new Rectangle(colLeft + 58, currPos + 12, colLeft + 125, currPos + 23);
        DrawData(txtString, canvas, ulFont, baseLeading, pageSize, hPad, textArea, "Left");

        txtString = "Grade";
        textArea = new Rectangle(colLeft + 152, currPos + 12, colLeft + 190, currPos + 23);
        DrawData(txtString, canvas, ulFont, baseLeading, pageSize, hPad, textArea, "Left");

        txtString = "Credit";
        textArea = new Rectangle(colLeft + 180, currPos + 12, colLeft + 215, currPos + 23);
        DrawData(txtString, canvas, ulFont, baseLeading, pageSize, hPad, textArea, "Right");

        txtString = "Cm";
        textArea = new Rectangle(colLeft + 215, currPos + 12, colLeft + 236, currPos + 23);
        DrawData(txtString, canvas, ulFont, baseLeading, pageSize, hPad, textArea, "Center");

        txtString = "Tr";
        textArea = new Rectangle(colLeft + 233, currPos + 12, colLeft + 252, currPos + 23);
        DrawData(txtString, canvas, ulFont, baseLeading, pageSize, hPad, textArea, "Center");

        currPos += 26;  // The headers
    }

    /// <summary>
    /// Draws at fixed distances from the bottom of the current page: a full-width rule about 60
    /// points up, then a graduation date over its own short rule and a signature rule, each
    /// labelled beneath. It ignores currPos, so it lands on whatever page is current.
    /// </summary>
    protected void PrintSignatureLine(PdfContentByte canvas, Rectangle pageSize, DataRow dr_student)
    {
        // Print the line
        Rectangle textArea = new Rectangle(35, (int)pageSize.Height - 61, (int)pageSize.Width - 30, (int)pageSize.Height - 60);
        DrawLine(canvas, pageSize, textArea);

        //graduation
        textArea = new Rectangle(40, (int)pageSize.Height - 36, 250, (int)pageSize.Height - 35);
        DrawLine(canvas, pageSize, textArea);

        float baseLeading = 1.1f;


        string txtString = dr_student["GraduationDate"].ToString();
        textArea = new Rectangle(40, (int)pageSize.Height - 33, 250, (int)pageSize.Height - 44);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Center");
        txtString = "Graduation Date";
        textArea = new Rectangle(55, (int)pageSize.Height - 22, (int)pageSize.Width / 2, (int)pageSize.Height - 33);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");

        //print line
        textArea = new Rectangle((int)pageSize.Width / 2 + 40, (int)pageSize.Height - 36, (int)pageSize.Width / 2 + 250, (int)pageSize.Height - 35);
        DrawLine(canvas, pageSize, textArea);

        //signature

        txtString = "Official Signature";
        textArea = new Rectangle((int)pageSize.Width / 2 + 55, (int)pageSize.Height - 22, (int)pageSize.Width - 30, (int)pageSize.Height - 33);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");
    }

    /// <summary>
    /// Draws the student header on the current page, or on a new one when newPage is true, and
    /// resets currPos below it. The new value is 69, plus 11 when an ID line is printed, plus 22,
    /// so it ends at 91 or 102.
    /// </summary>
    protected void StartNewPage(PdfContentByte canvas, Rectangle pageSize, DataRow dr_students, bool newPage)
    {
        // Builds the date as month/day/year without leading zeros.
        string[] dateArray = new string[] { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
        string todaysDate = "";
        foreach (string str in dateArray)
        {
            todaysDate = todaysDate + str;
        }
        string txtString;
        float baseLeading = 1.1f;
        Rectangle textArea;

        // newPage is false only for the very first page, which Open already created.
        if (newPage)        // This Determines if a New Page needs to be created.  
            canvas.PdfDocument.NewPage();


        // The school name, address and city line are centred on the top three lines; the print
        // date and the optional advisor sit right-aligned on the first two.
        txtString = OverrideSchoolNameOption(Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Name);
        textArea = new Rectangle(0, 14f, (int)pageSize.Width, 25);
        DrawData(txtString, canvas, boldFont, baseLeading, pageSize, hPad, textArea, "Center");

        txtString = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Address;
        textArea = new Rectangle(0, 25, (int)pageSize.Width, 36);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Center");

        txtString = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_City + ", " + Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State + " " +
            Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Zip;
        textArea = new Rectangle(0, 36, (int)pageSize.Width, 47);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Center");

        // Print the Date
        txtString = "Printed On:  " + todaysDate;
        textArea = new Rectangle(0, 14, (int)pageSize.Width, 25);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Right");

        if (cb_advisor.Checked)
        {
            txtString = "Advisor:  " + dr_students["AdvisorName"].ToString();
            textArea = new Rectangle(0, 25, (int)pageSize.Width, 36);
            DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Right");
        }

        txtString = "Name - " + dr_students["FullName"].ToString();
        textArea = new Rectangle(45, 58, (int)(pageSize.Width / 2) - 30, 69);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");

        txtString = "Birth - " + dr_students["DateOfBirth"].ToString();
        textArea = new Rectangle(45, 69, (int)(pageSize.Width / 4) - 15, 80);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");

        currPos = 69;      // Start of the Statistical Data

        // MN buildings always print the alternate ID from the contact table. Other states print
        // the state ID only when the option is checked, with a different label for WI.
        if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State == "MN")
        {
            txtString = "MARSS # - " + dr_students["MARSS"].ToString();
            textArea = new Rectangle((int)(pageSize.Width / 4) + 5, currPos, (int)pageSize.Width / 2, currPos + 11);
            DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");
            currPos += 11;
        }
        else if (cb_state_id.Checked)
        {
            if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State == "WI")
            {
                txtString = "WISEid - " + dr_students["StateID"].ToString();
            }
            else
            {
                txtString = "State ID - " + dr_students["StateID"].ToString();
            }
            textArea = new Rectangle((int)(pageSize.Width / 4) + 5, currPos, (int)pageSize.Width / 2, currPos + 11);
            DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");
            currPos += 11;
        }

        // Print the line
        textArea = new Rectangle(35, 89, (int)pageSize.Width - 30, 90);
        // The header rule sits at a fixed 89 points whether or not the ID line was printed.
        DrawLine(canvas, pageSize, textArea);

        currPos += 22;     // After the Statistical Data / Student Header is over to start the grids.
    }

    /// <summary>
    /// Always starts a new page and draws the immunization header. It shows the school, the city,
    /// the school year from the fall year (2024 gives 2024-2025), and the student's name, number,
    /// birth date, age and grade. It then draws the column labels and sets currPos to 100.
    /// </summary>
    protected void StartNewImmPage(PdfContentByte canvas, Rectangle pageSize, DataRow dr_students)
    {
        string txtString;
        float baseLeading = 1.1f;
        Rectangle textArea;

        canvas.PdfDocument.NewPage();

        txtString = OverrideSchoolNameOption(Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Name);
        textArea = new Rectangle(0, 14, (int)pageSize.Width / 6, 25);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");

        txtString = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_City + ", " + Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State + " " +
            Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_Zip;
        textArea = new Rectangle((int)pageSize.Width / 6, 14, (int)pageSize.Width / 3, 25);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Center");

        int sY1 = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_yearAsOfFall);
        int sY2 = sY1 + 1;
        txtString = sY1.ToString() + "-" + sY2.ToString();
        textArea = new Rectangle((int)pageSize.Width / 3, 14, (int)pageSize.Width / 2, 25);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Center");

        txtString = "Immunizations for " + dr_students["FullName"].ToString();
        textArea = new Rectangle(35, 47, (int)pageSize.Width / 2, 58);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");

        txtString = "Stu Num: " + dr_students["StudentID"].ToString();
        textArea = new Rectangle((int)pageSize.Width / 2, 47, (int)pageSize.Width * 2 / 3, 58);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");

        string age;
        // Age is left blank when the birth date is missing; otherwise the formatted date string is
        // parsed back into a DateTime.
        if (Convert.IsDBNull(dr_students["DateOfBirth"]))
            age = "";
        else
            age = GalmeNia.Common_thread_safe.CalculateAge(Convert.ToDateTime(dr_students["DateOfBirth"].ToString())).ToString();
        txtString = "Birth date " + dr_students["DateOfBirth"].ToString() + "  Age " + age + "  Grade " + dr_students["Grade"].ToString();
        textArea = new Rectangle((int)pageSize.Width * 2 / 3, 47, (int)pageSize.Width - 30, 58);
        DrawData(txtString, canvas, baseFont, baseLeading, pageSize, hPad, textArea, "Left");

        // Headers for Table
        txtString = "Type";
        textArea = new Rectangle(35, 81, 95, 92);
        DrawData(txtString, canvas, smallFont, baseLeading, pageSize, hPad, textArea, "Left");
        txtString = "Date";
        textArea = new Rectangle(210, 81, 252, 92);
        DrawData(txtString, canvas, smallFont, baseLeading, pageSize, hPad, textArea, "Left");
        txtString = "Ex";
        textArea = new Rectangle(252, 81, 262, 92);
        DrawData(txtString, canvas, smallFont, baseLeading, pageSize, hPad, textArea, "Center");
        // The Sch and Dose labels sit one line higher (70 to 81) than the other labels (81 to 92),
        // staggering the narrow columns.
        txtString = "Sch";
        textArea = new Rectangle(260, 70, 275, 81);
        DrawData(txtString, canvas, smallFont, baseLeading, pageSize, hPad, textArea, "Center");
        txtString = "Val";
        textArea = new Rectangle(270, 81, 285, 92);
        DrawData(txtString, canvas, smallFont, baseLeading, pageSize, hPad, textArea, "Center");
        txtString = "Dose";
        textArea = new Rectangle(275, 70, 315, 81);
        DrawData(txtString, canvas, smallFont, baseLeading, pageSize, hPad, textArea, "Center");
        txtString = "Source";
        textArea = new Rectangle(305, 81, 430, 92);
        DrawData(txtString, canvas, smallFont, baseLeading, pageSize, hPad, textArea, "Left");
        txtString = "Comment";
        textArea = new Rectangle(430, 81, pageSize.Width - 30, 92);
        DrawData(txtString, canvas, smallFont, baseLeading, pageSize, hPad, textArea, "Left");

        // Draw the Headers line
        textArea = new Rectangle(35, 92, (int)pageSize.Width - 30, 93);
        DrawLine(canvas, pageSize, textArea);
        currPos = 100;     // After the Statistical Data / Student Header is over to start the grids.
    }

    /// <summary>
    /// Converts the top-down box into PDF coordinates, whose origin is the bottom left: y is the
    /// page height minus (Top + Height). The height passed is one less, so a one-point band becomes
    /// a zero-height rectangle that the stroke draws as a line.
    /// </summary>
    protected void DrawLine(PdfContentByte canvas, Rectangle pageSize, Rectangle line)
    {
        Rectangle boxToDraw = line;
        canvas.Rectangle((int)boxToDraw.Left, pageSize.GetTop(boxToDraw.Top + boxToDraw.Height), (int)boxToDraw.Width, (int)boxToDraw.Height - 1);
        canvas.FillStroke();

    }

    /// <summary>
    /// Returns the extra height needed for the text to fit in the given area.
    /// </summary>
    protected int DrawDataTest(string theText, PdfContentByte canvas, Font font, float leading, Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign, int testmove)
    {
        // Simulates laying out the text. While Go does not report NO_MORE_TEXT (1), the box is
        // rebuilt testmove points taller and tried again, and the total added height is returned;
        // a text needing two extra 11-point steps returns 22.
        int theReturn = 0;
        int growPad = 0;
        ColumnText ct = new ColumnText(canvas);
        // The descent of the lowercase alphabet at this size shifts the column so that descenders
        // stay inside the box.
        float descender = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);
        ct.SetSimpleColumn(new Phrase(theText, font), textArea.Left + hPad, pageSize.GetTop(textArea.Top) + textArea.Height - descender, (textArea.Left + textArea.Width) - hPad, pageSize.GetTop(textArea.Top) - descender, (leading * font.Size), GetElementAlignment(fontAlign));
        theReturn = ct.Go(true);
        while (theReturn != 1)
        {
            growPad += testmove;
            ct = new ColumnText(canvas);
            ct.SetSimpleColumn(new Phrase(theText, font), textArea.Left + hPad, pageSize.GetTop(textArea.Top) + textArea.Height + growPad - descender, (textArea.Left + textArea.Width) - hPad, pageSize.GetTop(textArea.Top) - descender, (leading * font.Size), GetElementAlignment(fontAlign));
            theReturn = ct.Go(true);
        }
        return growPad;
    }

    protected void DrawData(string theText, PdfContentByte canvas, Font font, float leading, Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign)
    {
        // Draws for real and discards whether any text was left over.
        bool ret = DrawData(theText, canvas, font, leading, pageSize, hPad, textArea, fontAlign, false);
    }

    protected bool DrawData(string theText, PdfContentByte canvas, Font font, float leading, Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign, bool simulate)
    {
        // Lays the text out in the box given by textArea, inset by hPad on each side, with line
        // spacing of leading times the font size (9.9 points for 1.1 at size 9). With simulate set
        // to true nothing is drawn. The return is true when the text did not fit, which the
        // wrapping loops use to grow their box.
        ColumnText ct = new ColumnText(canvas);
        float descender = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);
        ct.SetSimpleColumn(new Phrase(theText, font), textArea.Left + hPad, pageSize.GetTop(textArea.Top) + textArea.Height - descender, (textArea.Left + textArea.Width) - hPad, pageSize.GetTop(textArea.Top) - descender, (leading * font.Size), GetElementAlignment(fontAlign));
        return ColumnText.HasMoreText(ct.Go(simulate));
    }


    protected int GetElementAlignment(string fontAlignment)
    {
        // This function determines the appropriate element alignment.
        // Left = 0.  Right = 2.  Center = 1.
        int out_int = 0;
        // Any string other than Right or Center falls back to left alignment.
        switch (fontAlignment)
        {
            case "Right":
                out_int = 2;
                break;
            case "Center":
                out_int = 1;
                break;
            default:
                out_int = 0;
                break;
        }
        return out_int;
    }

    protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        // Gets the registered font by name, applies the style bits combined with OR (bold plus
        // underline gives BOLD | UNDERLINE), and sets the size last.
        Font retFont = FontFactory.GetFont(currentFontName);
        retFont.SetStyle((bold == true ? Font.BOLD : 0) | (italic == true ? Font.ITALIC : 0) | (underline == true ? Font.UNDERLINE : 0));
        retFont.Size = currentFontSize;
        return retFont;
    }

    protected int GetSemTriSortPreference()
    {
        int retInt = 0;

        // Reads SortScheduleByPreference from the first row of the building's admin info table;
        // with no row the value is 0, the semester grouping.
        string clientTable = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.Tables.SysInfo_AdminInfo, Convert.ToInt32(pStuBuilding));
        DataTable dt_preference = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + clientTable);

        if (dt_preference.Rows.Count > 0)
        {
            retInt = System.Convert.ToInt32(dt_preference.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return retInt;
    }

    protected string OverrideSchoolNameOption(string origSchoolName)
    {
        string newName = origSchoolName;

        // For the listed client numbers, one shared name replaces the building name on every
        // header; other clients keep the building name.
        switch (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum)
        {
            case 240:
            case 2834:
            case 2835:
            case 2836:
            case 2839:
            case 2840:
            case 2841:
            case 2842:
            case 2870:
                newName = "Riverbend Learning Alliance";
                break;
        }
        return newName;
    }

    protected bool IsHideRankClient()
    {
        bool hide_rank = false;

        // Returns true for three client numbers, which Page_Load uses to hide and uncheck the rank
        // option.
        switch (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_ClientNum)
        {
            case 103:
            case 1439:
            case 1716:
                hide_rank = true;
                break;
        }

        return hide_rank;
    }

    protected void ddl_GradeFilter_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ddl_GradeFilter_InclusionChoiceChanged();
    }

    protected void ddl_GradeFilter_InclusionChoiceChanged()
    {
        // Item index 4 opens the cutoff entry and disables printing until the cutoff is saved; any
        // other choice hides the entry and enables printing.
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
        // Same pattern for test scores, using item index 3.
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
        // Rewrites the labels of items 1 and 2 with the given grade; the items' values stay as
        // they are.
        ddl_GradeFilter.Items[1].Text = "Beginning With Grade " + entry + " ";
        ddl_GradeFilter.Items[2].Text = "Beginning with Grade " + entry + " AND earlier records that count in GCR or GPA";
    }

    protected void UpdateDDL_GradeFilter_TestScores(string entry)
    {
        // Only item 1 of the test-score filter carries the cutoff grade.
        ddl_GradeFilter_TestScores.Items[1].Text = "Beginning With Grade " + entry + " ";
    }


    protected void btnSaveGradeCutoff_Click(object sender, EventArgs e)
    {
        string testText = txtGradeLevelCutOff.Text;
        // The labels are rewritten only when the entry parses as a positive integer, but item
        // index 2 is selected and printing re-enabled in every case.
        if (IsInteger(testText) > 0)
        {
            UpdateDDL_GradeFilter(testText);
        }
        ddl_GradeFilter.SelectedIndex = 2;
        gradeCutoff.Visible = false;
        txtGradeLevelCutOff.Visible = false;
        btnSaveGradeCutoff.Visible = false;
        btn_search.Enabled = true;
        update_panel_main.Update();
    }

    protected void btnSaveGradeCutoff_TestScores_Click(object sender, EventArgs e)
    {
        string testText = txtGradeLevelCutOff_TestScores.Text;
        // Same flow for test scores, selecting item index 1 after saving.
        if (IsInteger(testText) > 0)
        {
            UpdateDDL_GradeFilter_TestScores(testText);
        }
        ddl_GradeFilter_TestScores.SelectedIndex = 1;
        gradeCutoff_TestScores.Visible = false;
        txtGradeLevelCutOff_TestScores.Visible = false;
        btnSaveGradeCutoff_TestScores.Visible = false;
        btn_search.Enabled = true;
        update_panel_main.Update();
    }

    protected int IsInteger(string test)
    {
        int outInt; int retInt;
        // Returns the parsed value, or 0 when the text is not an integer, so 0 cannot be told
        // apart from bad input; '10' gives 10 and 'x' gives 0.
        if (Int32.TryParse(test, out outInt)) { retInt = outInt; } else { retInt = 0; }
        return retInt;
    }

    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ResetPage();
    }

    protected void ResetPage()
    {
        // Shows only the term radio list for the selected term type; a type not listed in the
        // switch leaves the lists as they were.
        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            case (int)TermTypes.Quarter:
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case (int)TermTypes.Semester:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case (int)TermTypes.Trimester:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case (int)TermTypes.Weeks:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                break;
            case (int)TermTypes.Summer:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                break;
        }
    }

    protected DataTable GetAttendanceData()
    {
        // This function generates a datatable that represents the attendance data
        // for a student at a specific building number.
        DataTable dt_atten = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"

            SELECT DISTINCT

			   IFNULL(a.AutoSequenceID, 0) AS AutoSequenceID,
			   s.StuRefNum,
			   s.Year,
			   IFNULL(a.DaysAbsent, 0) AS DaysAbsent,
			   IFNULL(a.DaysAbsentExcused, 0) AS DaysAbsentExcused,
			   IFNULL(a.DaysAbsentUnexcused, 0) AS DaysAbsentUnexcused,
			   IFNULL(a.DaysTardy, 0) AS DaysTardy,
			   IFNULL(a.DaysTardyExcused, 0) AS DaysTardyExcused,
			   IFNULL(a.DaysTardyUnexcused, 0) AS DaysTardyUnexcused,
			   IFNULL(a.DaysPresent, 0) AS DaysPresent,
			   IFNULL(a.DaysEnrolled, 0) AS DaysEnrolled,
			   IFNULL(a.IsTransferAttendance, 0) AS IsTransferAttendance,
			   a.UpdateUsername,
			   a.UpdateDate

			FROM " + transcript_students_table + @" s

			LEFT JOIN " + transcript_attendance_table + @" a
			   ON s.StuRefNum = a.StuRefNum
			   AND s.Year = a.Year

			WHERE s.StuRefNum = " + pStuRefNum + @";");

        return dt_atten;
    }
}
