/*
 * Builds a summary of the period numbers and term labels that the course sections scheduled in the
 * current building need in the MCCC calendar, for the school year stored in session, and shows it
 * in a repeater. Page_Load does its work only on the first request. It shows that year's message
 * placeholder, sets the export and summary visibility for the year, and then calls Check_Errors.
 * Check_Errors queries sections, expands each row into grading term codes through an external
 * helper, and maps each code with GetMCCCTermType and GetMCCCTermNumber. It collects the unique
 * terms and periods in two local tables, joins each sorted set into one comma-separated line, adds
 * both lines to the table built by loadDT_summary, and binds that table to rpt_summary.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using System.Data.OleDb;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZENRETIXTimeToCourse;
using System.Net.Mail;
using ZENRETIXExportStudentFiles;
using ZENRETIXKellermanSoftware;
using BririVio;


public partial class MCCC_Calendar_Info : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        short year;
        // Convert.ToInt16 turns a missing session value into 0, which matches none of the year
        // comparisons below, so no message placeholder is shown.
        year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // On postbacks nothing here runs, so the visibility and the bound summary stay as the
        // first request left them in view state.
        if (!Page.IsPostBack)
        {
            pnl_main.Visible = true;

            CurrentUserSettings.GetCurrentUserPriv(7);

            // At most one placeholder becomes visible, and only for a year from 2009 through 2026;
            // any other year hides all of them.
            ph_mccc_messages_0910.Visible = year == 2009;
            ph_mccc_messages_1011.Visible = year == 2010;
            ph_mccc_messages_1112.Visible = year == 2011;
            ph_mccc_messages_1213.Visible = year == 2012;
            ph_mccc_messages_1314.Visible = year == 2013;
            ph_mccc_messages_1415.Visible = year == 2014;
            ph_mccc_messages_1516.Visible = year == 2015;
            ph_mccc_messages_1617.Visible = year == 2016;
            ph_mccc_messages_1718.Visible = year == 2017;
            ph_mccc_messages_1819.Visible = year == 2018;
            ph_mccc_messages_1920.Visible = year == 2019;
            ph_mccc_messages_2021.Visible = year == 2020;
            ph_mccc_messages_2122.Visible = year == 2021;
            ph_mccc_messages_2223.Visible = year == 2022;
            ph_mccc_messages_2324.Visible = year == 2023;
            ph_mccc_messages_2425.Visible = year == 2024;
            ph_mccc_messages_2526.Visible = year == 2025;
            ph_mccc_messages_2627.Visible = year == 2026;
            // The same session value is read again as an int so it can be matched against the
            // Lic_Specs year constants in the switch.
            int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            switch (schoolSpecsYear)
            {
                case Lic_Specs.Schools_2026_27_Year:
                    ph_mccc_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
                case Lic_Specs.Schools_2025_26_Year:
                    // The export placeholder and the summary panel both depend on the same
                    // beta-test check, made twice, so for this year they are shown or hidden
                    // together.
                    ph_mccc_export_enabled.Visible = BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496");
                    pnl_summary.Visible = BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496");
                    break;
                // All listed earlier years share the default's result and hide both the export
                // placeholder and the summary panel.
                case Lic_Specs.Schools_2009_10_Year:
                case Lic_Specs.Schools_2010_11_Year:
                case Lic_Specs.Schools_2011_12_Year:
                case Lic_Specs.Schools_2012_13_Year:
                case Lic_Specs.Schools_2013_14_Year:
                case Lic_Specs.Schools_2014_15_Year:
                case Lic_Specs.Schools_2015_16_Year:
                case Lic_Specs.Schools_2016_17_Year:
                case Lic_Specs.Schools_2017_18_Year:
                case Lic_Specs.Schools_2018_19_Year:
                case Lic_Specs.Schools_2019_20_Year:
                case Lic_Specs.Schools_2020_21_Year:
                case Lic_Specs.Schools_2021_22_Year:
                case Lic_Specs.Schools_2022_23_Year:
                case Lic_Specs.Schools_2023_24_Year:
                case Lic_Specs.Schools_2024_25_Year:
                    ph_mccc_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
                default:
                    ph_mccc_export_enabled.Visible = false;
                    pnl_summary.Visible = false;
                    break;
            }

            btn_print_errors.Visible = true;

            // The summary is computed and bound even when pnl_summary has just been hidden.
            Check_Errors();
        }
    }

    /// <summary>
    /// Returns the position of a grading term code within its kind. Codes outside 0..16 fall
    /// through the switch and keep the initial 0. Paired with GetMCCCTermType: 1 gives Y1; 2 and 3
    /// give S1 and S2; 4 to 7 give Q1 to Q4; 8 to 10 give T1 to T3; 11 to 16 give H1 to H6.
    /// </summary>
    protected int GetMCCCTermNumber(int grading_term)
    {
        int MCCC_Term_Number = 0;

        switch (grading_term)
        {
            case 0:
                MCCC_Term_Number = 0;
                break;
            case 1:
            case 2:
            case 4:
            case 8:
            case 11:
                MCCC_Term_Number = 1;
                break;
            case 3:
            case 5:
            case 9:
            case 12:
                MCCC_Term_Number = 2;
                break;
            case 6:
            case 10:
            case 13:
                MCCC_Term_Number = 3;
                break;
            case 7:
            case 14:
                MCCC_Term_Number = 4;
                break;
            case 15:
                MCCC_Term_Number = 5;
                break;
            case 16:
                MCCC_Term_Number = 6;
                break;
        }

        return MCCC_Term_Number;
    }

    /// <summary>
    /// Returns the letter kind for a grading term code. Code 0 and every code not listed both give
    /// "OT". With GetMCCCTermNumber, an unknown code such as 17 therefore becomes the label "OT0".
    /// </summary>
    protected string GetMCCCTermType(int grading_term)
    {
        string MCCC_Term_Type = "";

        switch (grading_term)
        {
            case 0:
                MCCC_Term_Type = "OT";
                break;
            case 1:
                MCCC_Term_Type = "Y";
                break;
            case 2:
            case 3:
                MCCC_Term_Type = "S";
                break;
            case 8:
            case 9:
            case 10:
                MCCC_Term_Type = "T";
                break;
            case 4:
            case 5:
            case 6:
            case 7:
                MCCC_Term_Type = "Q";
                break;
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
                MCCC_Term_Type = "H";
                break;
            default:
                MCCC_Term_Type = "OT";
                break;
        }

        return MCCC_Term_Type;
    }

    /// <summary>
    /// Builds two empty tables with one string column named ERROR. Index 0 is a Clone of index 1,
    /// so the two share a schema but no rows. Check_Errors uses only index 0.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable dt_summary = new DataTable();
        DataTable dt_summary_full = new DataTable();
        DataColumn c_summary = new DataColumn();
        DataTable[] ret_dt = new DataTable[2];

        c_summary = new DataColumn();
        c_summary.DataType = System.Type.GetType("System.String");
        c_summary.ColumnName = "ERROR";
        dt_summary.Columns.Add(c_summary);

        dt_summary_full = dt_summary.Clone();

        ret_dt[0] = dt_summary_full;
        ret_dt[1] = dt_summary;

        return ret_dt;
    }

    /// <summary>
    /// Queries distinct scheduled sections for the current building number. The inner joins keep
    /// only sections that have a scheduled student, a course and a grading scheme. Rooms, teachers
    /// and term names are left-joined, so a missing one does not drop the row. Rows must have a
    /// term code from 1 to 17, a period that is neither null nor 255, and a non-blank state course
    /// code.
    /// </summary>
    protected void Check_Errors()
    {
        string table__students = SqlTableDefinitions.GetAYearTablename("Students");
        string table__scheddata = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string table__courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string table__coursesects = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string table__teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string table__rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string table__grdschemes = "static_gradingschemes";
        string table__termnames = "Static_Terms";
        // The year is used only for the heading row of the summary.
        int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // create summary datatable objects
        DataTable[] ret_dt = loadDT_summary();
        // Every summary line, the heading included, is stored in the ERROR column.
        DataTable dt_summary = ret_dt[0];

        // create datatable objects
        DataTable dt_periods_needed = new DataTable();
        // The periods and terms tables act as de-duplicated sets. Values are stored as strings, so
        // membership checks and sorting work on text.
        DataColumn c_periods_needed = new DataColumn();
        c_periods_needed.DataType = System.Type.GetType("System.String");
        c_periods_needed.ColumnName = "Period";
        dt_periods_needed.Columns.Add(c_periods_needed);
        DataRow dr_periods_needed = dt_periods_needed.NewRow();

        DataTable dt_terms_needed = new DataTable();
        DataColumn c_terms_needed = new DataColumn();
        c_terms_needed.DataType = System.Type.GetType("System.String");
        c_terms_needed.ColumnName = "Term";
        dt_terms_needed.Columns.Add(c_terms_needed);
        DataRow dr_terms_needed = dt_terms_needed.NewRow();

        // load the original schedule information
        DataTable dt_master_schedule = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
               "c.CourseNum , " +
               "c.UserCourseID , " +
               "c.CourseName , " +
               "rm.Site , " +
               "c.AcademicYear , " +
               "c.Calendar , " +
               "c.BlockLength , " +
               "c.CourseTermType , " +
               "c.ScedCode AS StateCourseCode , " +
               "gs.IsSubTerm1Gr , " +
               "gs.IsSubTerm3Gr , " +
               "gs.IsTermGrade , " +
               "gs.IsYearSem1Gr , " +
               "cs.SectionID , " +
               "cs.TermCode , " +
               "tn.TermCodeDesc AS TermName , " +
               "cs.Period , " +
               "cs.IsMarkingIndicator , " +
               "cs.InstructionMethod , " +
               "cs.InstructionLanguage , " +
               "cs.InstructionMinutesPerTerm , " +
               "cs.Teacher AS Teacher1 , " +
               "cs.AdditionalTeacher1 AS Teacher2 , " +
               "cs.AdditionalTeacher2 AS Teacher3 , " +
               "cs.AdditionalTeacher3 AS Teacher4 , " +
               "cs.IsTeacherOfRecord_Primary AS Teacher1_OfRecord , " +
               "cs.IsTeacherOfRecord_AddTeach1 AS Teacher2_OfRecord , " +
               "cs.IsTeacherOfRecord_AddTeach2 AS Teacher3_OfRecord , " +
               "cs.IsTeacherOfRecord_AddTeach3 AS Teacher4_OfRecord , " +
               "tch.FileFolder AS Teacher1_FileFolder , " +
               "tcha1.FileFolder AS Teacher2_FileFolder , " +
               "tcha2.FileFolder AS Teacher3_FileFolder , " +
               "tcha3.FileFolder AS Teacher4_FileFolder " +
               "FROM " + table__scheddata + " sg " +
               "JOIN " + table__students + " s ON sg.StuRefNum = s.StuRefNum " +
               "JOIN " + table__coursesects + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
               "JOIN " + table__courses + " c ON cs.CourseNum = c.CourseNum " +
               "JOIN " + table__grdschemes + " gs ON c.GradingSchemeID = gs.GradingSchemeID " +
               "LEFT JOIN " + table__rooms + " rm ON cs.Room = rm.RoomNumber " +
               "LEFT JOIN " + table__teachers + " tch ON cs.Teacher = tch.TeacherNumber " +
               "LEFT JOIN " + table__teachers + " tcha1 ON cs.AdditionalTeacher1 = tcha1.TeacherNumber " +
               "LEFT JOIN " + table__teachers + " tcha2 ON cs.AdditionalTeacher2 = tcha2.TeacherNumber " +
               "LEFT JOIN " + table__teachers + " tcha3 ON cs.AdditionalTeacher3 = tcha3.TeacherNumber " +
               "LEFT JOIN " + table__termnames + " tn ON cs.TermCode = tn.TermCode " +
               "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND " +
               "cs.TermCode IS NOT NULL " +
               "AND cs.TermCode <> 0 " +
               "AND cs.Period IS NOT NULL " +
               "AND cs.Period <> 255 " +
               "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
               "AND c.ScedCode <> '' " +
               "AND c.ScedCode <> ' ' " +
               "AND c.ScedCode IS NOT NULL ORDER BY c.CourseNum;");

        // declaring vars
        int course_termtype_num = 3;
        // These are reassigned from each row before they are used, so nothing carries over between
        // rows; timeblock_add is reused later for the second year of the heading.
        int timeblock_num = 0;
        bool is_year1_grade = false;
        bool is_term_grade = false;
        bool is_subterm1_grade = false;
        bool is_subterm3_grade = false;
        int hold_timeblock_period = 0;
        int new_timeblock_period = 0;
        int timeblock_add = 0;
        bool IsInTable = false;
        // declare local variables
        string state_course_code = "";
        // end of declaring and initializing vars

        // cycle through the master schedule data
        for (int ms_x = 0; ms_x < dt_master_schedule.Rows.Count; ms_x++)
        {
            // load column variables
            int[] list_num_peri_courseterm_checkfornull = new int[6];
            // Fresh arrays for each row keep one row's helper output from leaking into the next.
            // Element 0 is read as a count, and elements 1 through that count as grading term
            // codes.
            int[] list_periods_course_terms = new int[6];
            
            // DBNull.ToString() returns an empty string, so null columns become 0 or false here
            // instead of reaching Convert.
            course_termtype_num = dt_master_schedule.Rows[ms_x]["CourseTermType"].ToString() == "" ? 0 : Convert.ToInt32(dt_master_schedule.Rows[ms_x]["CourseTermType"]);
            int termcode_num = dt_master_schedule.Rows[ms_x]["TermCode"].ToString() == "" ? 0 : Convert.ToInt32(dt_master_schedule.Rows[ms_x]["TermCode"]);
            is_year1_grade = dt_master_schedule.Rows[ms_x]["IsYearSem1Gr"].ToString() == "" ? false : Convert.ToBoolean(dt_master_schedule.Rows[ms_x]["IsYearSem1Gr"]);
            is_term_grade = dt_master_schedule.Rows[ms_x]["IsTermGrade"].ToString() == "" ? false : Convert.ToBoolean(dt_master_schedule.Rows[ms_x]["IsTermGrade"]);
            is_subterm1_grade = dt_master_schedule.Rows[ms_x]["IsSubTerm1Gr"].ToString() == "" ? false : Convert.ToBoolean(dt_master_schedule.Rows[ms_x]["IsSubTerm1Gr"]);
            is_subterm3_grade = dt_master_schedule.Rows[ms_x]["IsSubTerm3Gr"].ToString() == "" ? false : Convert.ToBoolean(dt_master_schedule.Rows[ms_x]["IsSubTerm3Gr"]);
            // Trimming makes whitespace-only codes empty, so the check below skips them.
            state_course_code = dt_master_schedule.Rows[ms_x]["StateCourseCode"].ToString().Trim();
            // end of loading column variables

            DorneNia.Grades.GetCumGPACourse(3, 
                                            course_termtype_num, 
                                            termcode_num, 
                                            is_year1_grade, 
                                            is_term_grade, 
                                            is_subterm1_grade, 
                                            is_subterm3_grade, 
                                            ref list_num_peri_courseterm_checkfornull, 
                                            ref list_periods_course_terms);

            if (state_course_code != "") // don't take null or blank SCED codes
            {
                // When the helper reports a count of 0, the row adds neither terms nor periods.
                for (int i = 0; i < list_num_peri_courseterm_checkfornull[0]; i++)
                {
                    // Offset by one because element 0 holds the count.
                    int check_terms = list_periods_course_terms[i + 1];
                    int fin_term = GetMCCCTermNumber(check_terms);
                    string fin_term_type = GetMCCCTermType(check_terms);

                    // check dt_terms_needed
                    IsInTable = false;
                    for (int x = 0; x < dt_terms_needed.Rows.Count; x++)
                    {
                        // Labels are compared as type plus number, so code 9 is looked up as "T2".
                        if (dt_terms_needed.Rows[x]["Term"].ToString() == (fin_term_type + fin_term.ToString()))
                        {
                            IsInTable = true;
                            break;
                        }
                    }

                    // add rows to dt's
                    if (IsInTable == false)
                    {
                        dr_terms_needed = dt_terms_needed.NewRow();
                        dr_terms_needed["Term"] = fin_term_type + fin_term.ToString();
                        dt_terms_needed.Rows.Add(dr_terms_needed);
                    }

                    // do math on the period field. Check condition for block periods in order to load partial amount of terms for the period and block lengths
                    timeblock_num = Convert.ToInt16(dt_master_schedule.Rows[ms_x]["BlockLength"]);
                    // A section covers its start period plus BlockLength more. For example, Period
                    // 3 with BlockLength 2 adds 3, 4 and 5, while BlockLength 0 adds only 3.
                    hold_timeblock_period = Convert.ToInt16(dt_master_schedule.Rows[ms_x]["Period"]);
                    // This expansion sits inside the term loop, so it repeats for each term of the
                    // row; the membership scan drops the repeats.
                    for (int j = 0; j < (timeblock_num + 1); j++)
                    {
                        new_timeblock_period = hold_timeblock_period + j;

                        // load data into periods needed datatable (dt_periods_needed)
                        IsInTable = false;
                        for (int z = 0; z < dt_periods_needed.Rows.Count; z++)
                        {
                            // Periods are compared as text, matching how they are stored.
                            if (dt_periods_needed.Rows[z]["Period"].ToString() == new_timeblock_period.ToString())
                            {
                                IsInTable = true;
                                break;
                            }
                        }

                        // add rows to dt's
                        if (IsInTable == false)
                        {
                            dr_periods_needed = dt_periods_needed.NewRow();
                            dr_periods_needed["Period"] = new_timeblock_period.ToString();
                            dt_periods_needed.Rows.Add(dr_periods_needed);
                        }
                    }
                    // end of load data into periods needed datatable (dt_periods_needed)
                }
            }
        }
        
        // add rows to summary dt's
        timeblock_add = year + 1;
        // Heading row. For year 2024 it reads "Summary for School Year 2024-2025". The period row
        // variable is reused, but the row comes from dt_summary, so it has the ERROR column.
        dr_periods_needed = dt_summary.NewRow();
        dr_periods_needed["ERROR"] = "Summary for School Year " + year.ToString() + "-" + timeblock_add.ToString();
        dt_summary.Rows.Add(dr_periods_needed);

        DataView dv_periodsneeded_copy = dt_periods_needed.DefaultView;
        // The Period column is a string, so the view sorts by text, and periods come out as 1, 10,
        // 11, 2 rather than in numeric order.
        dv_periodsneeded_copy.Sort = "Period";
        // ToTable copies the rows in the view's sorted order, so the loop below reads them already
        // sorted.
        DataTable dt_periodsneeded_copy = dv_periodsneeded_copy.ToTable();

        string string_periodsneeded = "";
        for (int i = 0; i < dt_periodsneeded_copy.Rows.Count; i++)
        {
            // Every item but the last is followed by ", ". An empty set leaves the string empty,
            // so the line ends right after its label.
            if (i < (dt_periodsneeded_copy.Rows.Count - 1))
            {
                string_periodsneeded += (dt_periodsneeded_copy.Rows[i]["Period"].ToString() + ", ");
            }
            else
            {
                string_periodsneeded += (dt_periodsneeded_copy.Rows[i]["Period"].ToString());
            }
        }
        
        dr_periods_needed = dt_summary.NewRow();
        dr_periods_needed["ERROR"] = "Periods needed in MCCC Calendar: " + string_periodsneeded;
        dt_summary.Rows.Add(dr_periods_needed);

        DataView dv_termsneeded_copy = dt_terms_needed.DefaultView;
        // Term labels sort as text, letter first, for example H1, H2, Q1, S2, T3, Y1.
        dv_termsneeded_copy.Sort = "Term";
        DataTable dt_termsneeded_copy = dv_termsneeded_copy.ToTable();

        string string_termsneeded = "";
        for (int i = 0; i < dt_termsneeded_copy.Rows.Count; i++)
        {
            if (i < (dt_termsneeded_copy.Rows.Count - 1))
            {
                string_termsneeded += (dt_termsneeded_copy.Rows[i]["Term"].ToString() + ", ");
            }
            else
            {
                string_termsneeded += (dt_termsneeded_copy.Rows[i]["Term"].ToString());
            }
        }
        dr_terms_needed = dt_summary.NewRow();
        dr_terms_needed["ERROR"] = "Terms needed in MCCC Calendar: " + string_termsneeded;
        dt_summary.Rows.Add(dr_terms_needed);

        // The repeater receives three rows: the heading, the periods line and the terms line.
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        // Sends the re-rendered summary panel back during a partial page update.
        update_panel_summary.Update();
    }
}
