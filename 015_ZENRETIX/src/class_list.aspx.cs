/*
 * Builds class lists for the current building. The user narrows course sections by a sequential
 * course range, a hand-picked list of sections, or a teacher, plus a term type, a term and a
 * period. The page then shows each section with its enrolled students, or exports the same data as
 * a comma-separated file. Search and export both run an overload of GetCourseInfo to get one row
 * per section that meets in the chosen term. They then run GetStudentCourseInfo, which numbers
 * those rows in a RefNum column and gathers each section's students from getGRInfo under the same
 * RefNum. search links the two tables through named DataRelations that the repeater handlers open,
 * while search_export flattens them through Load_Export; the page's controls, read by many methods
 * in one request, and saved user preferences carry the shared state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using TelmeLio;
using DorneNia;
using ElsaVo;
using PrireTia;
using RalraTo;
using BririVio;
using GalmeNia;
using Telerik.Web.UI;

public partial class class_list : System.Web.UI.Page
{
    #region Page and Control Events
    /// <summary>
    /// On first load without a district login, it binds term types, picks sequential mode and
    /// semester 1, applies any query-string preselection, restores the saved checkbox and sort
    /// preferences and fills the period list. On a postback it only decides whether the page must
    /// reload itself.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //Triggers mess up when using PostBackControl, and the child for the export;
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        // Registering these as full postback controls makes them post the whole page even inside
        // an UpdatePanel. The export button writes a file into the response, which a partial
        // postback cannot carry. The two checkboxes are registered the same way, so any postback
        // they raise is a full one too.
        sm.RegisterPostBackControl(btn_export);
        sm.RegisterPostBackControl(cb_print_grades);
        sm.RegisterPostBackControl(cb_photos);
        
        if (!Page.IsPostBack) 
        {
            #region Check for District Login
            // Two panel states: with no district login the first panel shows and the setup below
            // continues; with a district login the other panel shows and the return skips all list
            // loading.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                return;
            } 
            #endregion
            #region Security
            // The privilege lookup runs before any list is filled from the database.
            CurrentUserSettings.GetCurrentUserPriv(2);
            #endregion
            
            // The value field is TermTypeID; ManageTerms and getGpaTermType later switch on that
            // value ("2", "4", "8", "11" or "35").
            ddl_term_types.DataSource = Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            // Drops the entries with values 1 and 17, the same two course term types that
            // getGRInfo and GetCourseInfo treat as full-year, so they are never offered as a term
            // choice.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));
            // ManageTerms reads SelectedItem, so the list must keep at least one item after the
            // removals. A DropDownList with nothing chosen reports its first item as selected, and
            // that item decides which term radio list is shown.
            ManageTerms();

            // ManageSelect acts on the mode rbl_select holds from the page markup at this point;
            // setting "S" on the next line does not call it again.
            ManageSelect();
            rbl_select.SelectedValue = "S";
            rbl_semesters.SelectedValue = "1";
            // Printing stays off until search binds results and enables it.
            btn_print.Enabled = false;

            // May switch to hand-picked mode and run search at once. It runs before the
            // preferences and the period list are loaded, so ddl_periods is still empty and its
            // SelectedValue is the empty string. The period filters therefore fall to the
            // all-periods case, and the checkbox states are those of the markup.
            CheckForPreselectRequest();

            // Each preference falls back to false when nothing is saved; btn_search_Click writes
            // these same keys back before every search.
            cb_photos.Checked = Common.LoadPreference("ClassLists_IncludePhotos", false);
            cb_print_grades.Checked = Common.LoadPreference("ClassLists_IncludeGrades", false);
            cb_ethnicity.Checked = Common.LoadPreference("ClassLists_IncludeRaceEthnicity", false);

            // Fills ddl_periods with "All" first and the day's period numbers after it; every
            // course query reads this selection for its period filter.
            LoadPeriods();

            // Restores the sort choice that GetCourseInfo and search_export save under this key,
            // defaulting to "N" (course name).
            rbl_orderBy.SelectedValue = Common.LoadPreference("ClassList_OrderBy", "N");
       
        }
        else
        {
            // Check for the nasty autopostback coming from clientside UpdateFields hidden input box. This call is needed because it declares
            // this as a callback.
            if (!Page.IsCallback)
            {
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    
                    // With a district login, a postback is answered by a redirect to the same URL,
                    // so the page starts over as a fresh GET and the posted form is not processed.
                    // This happens when the event source field is empty or names a control under
                    // the main content placeholder.
                    if ((String.IsNullOrEmpty(Request.Form[postEventSourceID])) || ((Request.Form[postEventSourceID].ToString().StartsWith("ctl00$ContentPlaceHolder_main$"))))
                    {
                        Response.Redirect(Request.RawUrl);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Switching the mode (S sequential range, R hand-picked sections, T teacher) re-runs
    /// ManageSelect, which resets the inputs of the newly shown mode.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        ManageSelect();
    }
    #endregion
    #region Methods
    /// <summary>
    /// Routes to ManageSelect as well, so a change here resets the search inputs in the same way as
    /// a mode change.
    /// </summary>
    protected void rbl_terms_all_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        ManageSelect();
    }
    /// <summary>
    /// Prefills the sequential range with the lowest and highest course that has at least one
    /// section, taken from the first and last row of the sorted query. Courses with several
    /// sections repeat in the result, which does not change the first or last row.
    /// </summary>
    protected void LoadCourseRange()
    {
        string CoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // Convert.ToInt16 turns an absent session value into 0, which selects the older CourseNum
        // ordering below.
        short configYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The IS NOT NULL test on the joined section column discards courses without sections, so
        // the LEFT JOIN behaves like an inner join.
        string SQL = "SELECT cs.CourseNum  , c.UserCourseID FROM " + CoursesTablename + " c LEFT JOIN " + CourseSectionsTablename + " cs ON c.CourseNum = cs.CourseNum WHERE cs.CourseNum IS NOT NULL ";
        // From 2021 on, the range uses UserCourseID ordered numerically through CAST AS SIGNED;
        // before that it uses CourseNum. Example: IDs "9", "10" and "100" sort 9, 10, 100, where
        // text order would put 10 and 100 before 9.
        if (configYear >= 2021)
        {
            SQL += "ORDER BY CAST(c.UserCourseID AS SIGNED);";
        }
        else
        {
            SQL += "ORDER BY CourseNum;";
        }
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(SQL);
        int rows = dt.Rows.Count;

        // With no rows the two boxes stay as ManageSelect left them, which is empty.
        if (rows > 0)
        {
            if (configYear >= 2021)
            {
                txt_course_from.Text = dt.Rows[0]["UserCourseID"].ToString();
                txt_course_to.Text = dt.Rows[rows - 1]["UserCourseID"].ToString();
            }
            else
            {
                txt_course_from.Text = dt.Rows[0]["CourseNum"].ToString();
                txt_course_to.Text = dt.Rows[rows - 1]["CourseNum"].ToString();
            }
        }
    }
    /// <summary>
    /// Shows the placeholder for the selected mode and resets that mode's inputs. S clears and
    /// refills the course range, R empties the list of chosen sections, and T reloads the teacher
    /// list. Any other value changes no visibility and only refreshes the search panel.
    /// </summary>
    protected void ManageSelect()
    {
        switch (rbl_select.SelectedValue)
        {
            case "S":
                ph_sequential.Visible = true;
                // Cleared first so that, when no course has a section, LoadCourseRange leaves the
                // range empty instead of keeping old values.
                txt_course_from.Text = "";
                txt_course_to.Text = "";
                ph_random.Visible = false;
                ph_teacher.Visible = false;
                LoadCourseRange();
                break;

            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Entering R always starts with no chosen sections; CheckForPreselectRequest
                // therefore adds its section only after calling this method.
                lbox_selected_courses.Items.Clear();
                rcb_courses.Focus();
                ph_teacher.Visible = false;
                break;

            case "T":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_teacher.Visible = true;
                // The teacher list is rebuilt on each switch into T, so its first row is selected
                // again.
                LoadTeachers();
                break;
        }

        // Refreshes the search UpdatePanel so that the visibility and value changes reach the
        // browser during a partial postback.
        update_panel_search.Update();
    }
    /// <summary>
    /// Fills lbox_teacher for the current building with TeacherNumber as the value, which
    /// GetCourseInfo reads in T mode.
    /// </summary>
    protected void LoadTeachers()
    {
        int building = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string TeachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string TeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // The LEFT JOIN keeps only building rows for this building, so a teacher without access
        // still appears, labelled "<number> - Needs <building> Building Access", and a blank
        // Teacher name shows just the number. Only teachers with first, last and display names
        // filled are listed. The UNION adds one placeholder row (number 0, text "-"). Because
        // UNION removes duplicates, the per-teacher SELECT collapses to a single row, and it
        // appears only when at least one teacher passes the same filter.
        string SQL = "SELECT t.TeacherNumber "
                   + ", (CASE WHEN tb.BuildingNumber IS NULL THEN CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', 'Needs " + building.ToString() + " Building Access') "
                   + "WHEN t.Teacher = '' THEN CAST(t.TeacherNumber AS CHAR) ELSE TRIM(t.Teacher) END) AS Teacher "
                   + ", CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', IFNULL(t.Teacher, '')) AS TeacherAndNumber "
                   + ", t.SortOrder , tb.BuildingNumber "
                   + ", (CASE "
                   + "WHEN t.LastName='' THEN TRIM(t.Teacher) "
                   + "  WHEN t.LastName IS NULL THEN TRIM(t.Teacher) "
                   + "  ELSE TRIM(t.LastName) "
                   + "END) AS LastName "
                   + ", t.FirstName "
                   + "FROM " + TeachersTableName + " t LEFT JOIN " + TeachersBuildingsTable + " tb "
                   + "ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + building.ToString() + " "
                   + "WHERE ((t.FirstName IS NOT null AND t.FirstName != '' ) AND (t.LastName IS NOT null AND t.LastName != '')  AND (t.Teacher !='' AND t.Teacher IS NOT null))"
                   + "UNION "
                   + "SELECT 0 AS TeacherNumber "
                   + ", '-' AS Teacher "
                   + ", '0 - ' AS TeacherAndNumber "
                   + ", 0 AS SortOrder "
                   + ", " + building.ToString() + " AS BuildingNumber "
                   + ", '' AS LastName "
                   + ", '' AS FirstName "
                   + "FROM " + TeachersTableName + " WHERE ((FirstName IS NOT null AND FirstName != '' ) AND (LastName IS NOT null AND LastName != '')) AND (Teacher !='' AND Teacher IS NOT null)"
                   + "ORDER BY BuildingNumber DESC, SortOrder, LastName, FirstName, TeacherNumber;";

        // In the query, BuildingNumber DESC puts rows carrying this building's number, including
        // the placeholder, ahead of teachers without access, whose NULL BuildingNumber sorts last
        // in MySQL descending order.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(SQL);

        lbox_teacher.DataTextField = "Teacher";
        lbox_teacher.DataValueField = "TeacherNumber";
        lbox_teacher.DataSource = dt;
        lbox_teacher.DataBind();

        if (dt.Rows.Count > 0)
        {
            // Preselecting the first row keeps lbox_teacher.SelectedItem non-null, which
            // GetCourseInfo dereferences in T mode.
            lbox_teacher.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Exports the same selection the screen would show, flattened to one row per student per
    /// section, with grade columns only when the grade checkbox is on.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable updated = search_export(cb_print_grades.Checked);
        // These four Session values hand the file over to Common.ExportFile_To_Text: the file
        // name, the delimiter, a header row count of zero and the table itself.
        Session["ExportFileName"] = "Class_Lists.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = updated;

        // Runs inside the full postback that Page_Load registered for this button.
        Common.ExportFile_To_Text();
    }
    /// <summary>
    /// Runs for each row of the inner student repeater, which is used when grades are not printed.
    /// </summary>
    protected void rpt_teacher_students_child_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater nested1 = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Footer)
        {

            // By footer time every data item has been created, so a count of zero means the
            // section had no students and the no-data label is shown.
            if (nested1.Items.Count < 1)
            {
                ((Label)e.Item.FindControl("lbl_no_data")).Visible = true;
            }

        }
        else
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                // Hides the photo image row by row when photos are off; the grid path hides column
                // 1 instead.
                if (!(cb_photos.Checked))
                {
                    ((System.Web.UI.WebControls.Image)(e.Item.FindControl("img_photo"))).Visible = false;
                }

            }
        }
       
    }
    /// <summary>
    /// Binds the students under each section row. The DataItem is a DataRowView from search's
    /// DataSet, and the child views are opened through the relation names that search creates, so
    /// those names must stay in step with search.
    /// </summary>
    protected void rpt_teacher_parent_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {

        Repeater nested1 = (Repeater)sender;
        // Read during the same request as search, so it matches the branch search used to build
        // the relations: StuRefNum1 to StuRefNum4 with grades, only StuRefNum1 without.
        bool printGrades = cb_print_grades.Checked;

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            if (printGrades)
            {
                GridView nested_gv1 = (GridView)e.Item.FindControl("gv_course_scheme1");
                GridView nested_gv2 = (GridView)e.Item.FindControl("gv_course_scheme2");
                GridView nested_gv3 = (GridView)e.Item.FindControl("gv_course_scheme3");
                GridView nested_gv4 = (GridView)e.Item.FindControl("gv_course_scheme4");
                // Each relation yields the students of this section (same RefNum) that fall into
                // one term grouping; the groupings are the row filters in search.
                DataView dv_mySource1 = ((DataView)((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1"));
                DataView dv_mySource2 = ((DataView)((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2"));
                DataView dv_mySource3 = ((DataView)((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3"));
                DataView dv_mySource4 = ((DataView)((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum4"));
                
                // A grouping with no students hides its grid, so a section shows grids only for
                // the term groupings its students fall into.
                if (dv_mySource1.Count < 1)
                {
                    nested_gv1.Visible = false;
                }
                else
                {
                        if (!(cb_photos.Checked))
                        {
                            // Column 1 is hidden when photos are off. The index is positional, so
                            // reordering the grid columns in the markup changes which column is
                            // hidden.
                            nested_gv1.Columns[1].Visible = false;
                        
                        }

                        nested_gv1.DataSource = dv_mySource1;
                        nested_gv1.DataBind();
                    
                }
                if (dv_mySource2.Count < 1)
                {
                    nested_gv2.Visible = false;
                }
                else
                {
                    if (!(cb_photos.Checked))
                    {
                        nested_gv2.Columns[1].Visible = false;

                    }

                    nested_gv2.DataSource = dv_mySource2;
                    nested_gv2.DataBind();
                }
                if (dv_mySource3.Count < 1)
                {
                    nested_gv3.Visible = false;
                }
                else
                {
                    if (!(cb_photos.Checked))
                    {
                        nested_gv3.Columns[1].Visible = false;

                    }

                    nested_gv3.DataSource = dv_mySource3;
                    nested_gv3.DataBind();
                }
                if (dv_mySource4.Count < 1)
                {
                    nested_gv4.Visible = false;
                }
                else
                {
                    if (!(cb_photos.Checked))
                    {
                        nested_gv4.Columns[1].Visible = false;

                    }

                    nested_gv4.DataSource = dv_mySource4;
                    nested_gv4.DataBind();
                }
            }
            else
            {
                // Without grades, StuRefNum1 links to the full student table, so every student of
                // the section goes to the nested repeater.
                DataView dv_mySource = ((DataView)((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1"));
                ((Repeater)e.Item.FindControl("rpt_teacher_students_child")).DataSource = dv_mySource;
                ((Repeater)e.Item.FindControl("rpt_teacher_students_child")).DataBind();
            }
        }
        // The parent repeater's footer shows the no-data label when no section rows were bound.
        if (e.Item.ItemType == ListItemType.Footer)
        {

            if (nested1.Items.Count < 1)
            {
                ((Label)e.Item.FindControl("lbl_no_data")).Visible = true;
            }

        }
    }
    #endregion
    #region Load_Student_Courses
    /// <summary>
    /// Returns one row per member student of the current building enrolled in the given course and
    /// section, with course, grading-scheme, ethnicity and grade columns. It then fills name
    /// columns in C#: grade line numbers become grade names, the comment number becomes its text,
    /// and the exam grade is copied into the slot for the section's term code. An ethnicity string
    /// is built only when the box is checked. GetStudentCourseInfo calls it once for the schema and
    /// once per section.
    /// </summary>
    protected DataTable getGRInfo(string courseNum, string sectionID)
    {
        string StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string GradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string CoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gradingScaleTable = "static_gradingschemes";
        string teachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string commentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");
        string tagsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        string scrTableName = "StuContactRefOther";
        string building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        DateTime dt_now = DateTime.Now;
        string sql_todays_date = dt_now.Date.ToString("yyyy-MM-dd");

        // Load the grade system values
        DataTable dt_grade_system_values = Grades.LoadSysInfoGradeValues((short)11);

        // Load the comments
        DataTable dt_comments = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " + commentsTable + ";");

        // Load the course grade information
        string commaSep;
        // Students whose schedule row has both a FromDate and a ToDate get "**" appended to their
        // name; if either date is NULL the plain "Last, First" is used.
        commaSep = ", CASE WHEN ((sg.FromDate is NULL) OR (sg.ToDate is NULL)) THEN CONCAT(s.LastName, ', ', s.FirstName) ELSE CONCAT(s.LastName, ', ', s.FirstName, '**') END AS FullName ";
        
        // The SPACE(2), SPACE(40), '000', '00000', '' and 0 columns are placeholders that reserve
        // result columns for values written in the loop below and in GetStudentCourseInfo. The
        // filters on sg.Courses and sg.Sections make the LEFT JOIN to grades act as an inner join,
        // and courseNum and sectionID go into the SQL as bare numbers. Names are ordered by last
        // name with apostrophes removed, then by first and middle name.
        DataTable dt_course_info = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(sg.StuRefNum AS SIGNED) AS StuRefNum " + commaSep + ", '000' AS StuNumb "
           + ", tt.Tag "
           + ", s.StudentID "
           + ", IFNULL(t.Teacher,'') AS Teacher "
           + ", s.Grade AS Grade "
           + ", '00000' AS RefNum "
           + ", s.StuRefNum AS studentRef "
           + ", c.CourseNum "
           + ", c.CourseName "
           + ", c.Weight "
           + ", c.GradCreditVal "
           + ", c.GpaVal "
           + ", c.CourseTermType "
           + ", (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID "
           + ", c.IsReportCard "
           + ", c.IsTermExam "
           + ", c.IsHonorRoll "
           + ", c.GradingScale "
           + ", scr.EthnicityHispanic "
           + ", scr.EthnicityIndian "
           + ", scr.EthnicityAsian "
           + ", scr.EthnicityPacificIslander "
           + ", scr.EthnicityBlack "
           + ", scr.EthnicityWhite "
           + ", '' AS Ethnicity "
           + ", cs.SectionID "
           + ", cs.CourseNum AS csCourse "
           + ", cs.Period "
           + ", cs.TermCode "
           + ", IFNULL(gs.IsYearSem1Gr, 0) AS IsYearSem1Gr "
           + ", IFNULL(gs.IsTermGrade, 0) AS IsTermGrade "
           + ", IFNULL(gs.IsSubTerm1Gr, 0) AS IsSubTerm1Gr "
           + ", IFNULL(gs.IsSubTerm2Gr, 0) AS IsSubTerm2Gr "
           + ", IFNULL(gs.IsSubTerm3Gr, 0) AS IsSubTerm3Gr "
           + ", IFNULL(gs.Divisor, 0) AS Divisor "
           + ", sg.ExamGrade "
           + ", SPACE(2) AS ExamGradeName "
           + ", 0 AS Qtr1ExamGrade "
           + ", SPACE(2) AS Qtr1ExamGradeName "
           + ", sg.Qtr1Grade "
           + ", SPACE(2) AS Qtr1GradeName "
           + ", 0 AS Qtr2ExamGrade "
           + ", SPACE(2) AS Qtr2ExamGradeName "
           + ", sg.Qtr2Grade "
           + ", SPACE(2) AS Qtr2GradeName "
           + ", 0 AS Qtr3ExamGrade "
           + ", SPACE(2) AS Qtr3ExamGradeName "
           + ", sg.Qtr3Grade "
           + ", SPACE(2) AS Qtr3GradeName "
           + ", 0 AS Qtr4ExamGrade "
           + ", SPACE(2) AS Qtr4ExamGradeName "
           + ", sg.Qtr4Grade "
           + ", SPACE(2) AS Qtr4GradeName "
           + ", 0 AS Sem1ExamGrade "
           + ", SPACE(2) AS Sem1ExamGradeName "
           + ", sg.Sem1Grade "
           + ", SPACE(2) AS Sem1GradeName "
           + ", 0 AS Sem2ExamGrade "
           + ", SPACE(2) AS Sem2ExamGradeName "
           + ", sg.Sem2Grade "
           + ", SPACE(2) AS Sem2GradeName "
           + ", 0 AS Tri1ExamGrade "
           + ", SPACE(2) AS Tri1ExamGradeName "
           + ", sg.Tri1Grade "
           + ", SPACE(2) AS Tri1GradeName "
           + ", 0 AS Tri2ExamGrade "
           + ", SPACE(2) AS Tri2ExamGradeName "
           + ", sg.Tri2Grade "
           + ", SPACE(2) AS Tri2GradeName "
           + ", 0 AS Tri3ExamGrade "
           + ", SPACE(2) AS Tri3ExamGradeName "
           + ", sg.Tri3Grade "
           + ", SPACE(2) AS Tri3GradeName "
           + ", 0 AS Hex1ExamGrade "
           + ", SPACE(2) AS Hex1ExamGradeName "
           + ", sg.Hex1Grade "
           + ", SPACE(2) AS Hex1GradeName "
           + ", 0 AS Hex2ExamGrade "
           + ", SPACE(2) AS Hex2ExamGradeName "
           + ", sg.Hex2Grade "
           + ", SPACE(2) AS Hex2GradeName "
           + ", 0 AS Hex3ExamGrade "
           + ", SPACE(2) AS Hex3ExamGradeName "
           + ", sg.Hex3Grade "
           + ", SPACE(2) AS Hex3GradeName "
           + ", 0 AS Hex4ExamGrade "
           + ", SPACE(2) AS Hex4ExamGradeName "
           + ", sg.Hex4Grade "
           + ", SPACE(2) AS Hex4GradeName "
           + ", 0 AS Hex5ExamGrade "
           + ", SPACE(2) AS Hex5ExamGradeName "
           + ", sg.Hex5Grade "
           + ", SPACE(2) AS Hex5GradeName "
           + ", 0 AS Hex6ExamGrade "
           + ", SPACE(2) AS Hex6ExamGradeName "
           + ", sg.Hex6Grade "
           + ", SPACE(2) AS Hex6GradeName "
           + ", 0 AS SummerExamGrade "
           + ", SPACE(2) AS SummerExamGradeName "
           + ", sg.SummerGrade "
           + ", SPACE(2) AS SummerGradeName "
           + ", 0 AS YearExamGrade "
           + ", SPACE(2) AS YearExamGradeName "
           + ", sg.YearGrade "
           + ", SPACE(2) AS YearGradeName "
           + ", sg.TermComment "
           + ", SPACE(40) AS TheComment "
           + ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride "
           + ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride "
           + ", s.PhotoFilePath "
           + "FROM " + StudentsTableName + " s "
           + "LEFT JOIN " + GradesTableName + " sg ON s.StuRefNum = sg.StuRefNum "
           + "LEFT JOIN " + CourseSectionsTableName + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
           + "LEFT JOIN " + CoursesTableName + " c ON c.CourseNum = cs.CourseNum "
           + "LEFT JOIN " + gradingScaleTable + " gs ON gs.GradingSchemeId = c.GradingSchemeID "
           + "LEFT JOIN " + teachersTable + " t ON s.Homeroom = t.TeacherNumber "
           + "LEFT JOIN " + tagsTable + " tt ON (tt.TagNumber = s.TagNumber) "
           + "LEFT JOIN " + scrTableName + " scr ON s.StuRefNum = scr.StuRefNum "
           + "WHERE s.DbBuildingNumber = " + building_num + " AND s.IsMember = 1 "
           + "AND sg.Courses = " + courseNum + " " + "AND sg.Sections = " + sectionID + " "
           + "AND cs.TermCode<>0 AND cs.TermCode IS NOT NULL AND cs.Period<>255 AND cs.Period IS NOT NULL "
           + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        #region Translate values into names
        // Loop through the data source
        for (int i1 = 0; i1 < dt_course_info.Rows.Count; i1++)
        {
            // Grab info from the dataTable
            int comment_num = Convert.ToInt32(dt_course_info.Rows[i1]["TermComment"]);

            // Loop through the grade system values and translate the grade values into grade names
            for (int gs1 = 0; gs1 < dt_grade_system_values.Rows.Count; gs1++)
            {
                // Grab the values
                int LineNumber1 = Convert.ToInt32(dt_grade_system_values.Rows[gs1]["LineNumber"]);
                // Every grade column of the row is compared with every line number of the grade
                // system, and a match writes that line's Name into the matching ...Name column.
                // Each grade column must be non-NULL, since Convert.ToInt32 throws on DBNull.
                string Name1 = dt_grade_system_values.Rows[gs1]["Name"].ToString();

                // Check each grade value against the line number in the row
                if (Convert.ToInt32(dt_course_info.Rows[i1]["ExamGrade"]) == LineNumber1)
                {
                    // A grade number that matches no line keeps the two-space placeholder from the
                    // query, and the screen and the export show that placeholder.
                    dt_course_info.Rows[i1]["ExamGradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["YearGrade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["YearGradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Qtr1Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Qtr1GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Qtr2Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Qtr2GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Qtr3Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Qtr3GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Qtr4Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Qtr4GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Sem1Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Sem1GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Sem2Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Sem2GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Tri1Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Tri1GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Tri2Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Tri2GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Tri3Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Tri3GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Hex1Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Hex1GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Hex2Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Hex2GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Hex3Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Hex3GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Hex4Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Hex4GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Hex5Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Hex5GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["Hex6Grade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["Hex6GradeName"] = Name1;
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["SummerGrade"]) == LineNumber1)
                {
                    dt_course_info.Rows[i1]["SummerGradeName"] = Name1;
                }

            }
            

            // Loop through the comments and translate the comment number into the comment name
            for (int c1 = 0; c1 < dt_comments.Rows.Count; c1++)
            {
                // Grab the values
                int CommentNumber1 = Convert.ToInt32(dt_comments.Rows[c1]["CommentNumber"]);
                // Comment numbers are matched the same way; with no match, TheComment keeps its
                // 40-space placeholder.
                string Comment1 = dt_comments.Rows[c1]["Comment"].ToString();

                // Check each value
                if (comment_num == CommentNumber1)
                {
                    dt_course_info.Rows[i1]["TheComment"] = Comment1;
                }
            }

            // Grab this information for the next loop
            int TermCode = Convert.ToInt32(dt_course_info.Rows[i1]["TermCode"]);
            // These values drive the exam placement below. The ExamGradeName read here was set by
            // the grade loop above, so that loop must run first.
            int CourseTermType = Convert.ToInt32(dt_course_info.Rows[i1]["CourseTermType"]);
            int grade_num = Convert.ToInt32(dt_course_info.Rows[i1]["ExamGrade"]);
            string grade_name = dt_course_info.Rows[i1]["ExamGradeName"].ToString();
            bool isYearGrade = false;
            // IsYearSem1Gr is already IFNULL-ed to 0 in the SQL; if converting it still fails, the
            // row is treated as not year-graded.
            try
            {
                isYearGrade = Convert.ToBoolean(dt_course_info.Rows[i1]["IsYearSem1Gr"]);
            }
            catch
            {
                // Bypass and catch for testing scripts to be used in the unit test code.
            }


            // Term types 1 and 17 are the full-year types, matching the Year label in
            // GetCourseInfo. Year-graded full-year sections put the exam grade in the Year exam
            // slot for term code 3 or 10. Other full-year sections use the semester slots for 2
            // and 3 and the trimester slots for 8 to 10. Example: term type 1, not year-graded,
            // term code 9 fills Tri2ExamGrade. Any other code leaves the slots at their
            // placeholders.
            if (CourseTermType == 1 || CourseTermType == 17)
            {
                if (isYearGrade)
                {
                    switch (TermCode)
                    {
                        case 3:
                            dt_course_info.Rows[i1]["YearExamGrade"] = grade_num;
                            dt_course_info.Rows[i1]["YearExamGradeName"] = grade_name;
                            break;
                        case 10:
                            dt_course_info.Rows[i1]["YearExamGrade"] = grade_num;
                            dt_course_info.Rows[i1]["YearExamGradeName"] = grade_name;
                            break;


                    }

                }
                else
                {
                    switch (TermCode)
                    {
                        case 2:
                            dt_course_info.Rows[i1]["Sem1ExamGrade"] = grade_num;
                            dt_course_info.Rows[i1]["Sem1ExamGradeName"] = grade_name;
                            break;
                        case 3:
                            dt_course_info.Rows[i1]["Sem2ExamGrade"] = grade_num;
                            dt_course_info.Rows[i1]["Sem2ExamGradeName"] = grade_name;
                            break;
                        case 8:
                            dt_course_info.Rows[i1]["Tri1ExamGrade"] = grade_num;
                            dt_course_info.Rows[i1]["Tri1ExamGradeName"] = grade_name;
                            break;
                        case 9:
                            dt_course_info.Rows[i1]["Tri2ExamGrade"] = grade_num;
                            dt_course_info.Rows[i1]["Tri2ExamGradeName"] = grade_name;
                            break;
                        case 10:
                            dt_course_info.Rows[i1]["Tri3ExamGrade"] = grade_num;
                            dt_course_info.Rows[i1]["Tri3ExamGradeName"] = grade_name;
                            break;

                    }
                }
            }
            else
            {

                // Sections that are not full-year map each term code to a slot: 2–3 semesters, 4–7
                // quarters, 8–10 trimesters, 11–16 the six hex terms, and 35 summer. Example: term
                // code 5 copies the exam grade and its name into Qtr2ExamGrade and
                // Qtr2ExamGradeName. Codes outside these leave the placeholders.
                switch (TermCode)
                {
                    case 2:
                        dt_course_info.Rows[i1]["Sem1ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Sem1ExamGradeName"] = grade_name;
                        break;
                    case 3:
                        dt_course_info.Rows[i1]["Sem2ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Sem2ExamGradeName"] = grade_name;
                        break;
                    case 4:
                        dt_course_info.Rows[i1]["Qtr1ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Qtr1ExamGradeName"] = grade_name;
                        break;
                    case 5:
                        dt_course_info.Rows[i1]["Qtr2ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Qtr2ExamGradeName"] = grade_name;
                        break;
                    case 6:
                        dt_course_info.Rows[i1]["Qtr3ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Qtr3ExamGradeName"] = grade_name;
                        break;
                    case 7:
                        dt_course_info.Rows[i1]["Qtr4ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Qtr4ExamGradeName"] = grade_name;
                        break;
                    case 8:
                        dt_course_info.Rows[i1]["Tri1ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Tri1ExamGradeName"] = grade_name;
                        break;
                    case 9:
                        dt_course_info.Rows[i1]["Tri2ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Tri2ExamGradeName"] = grade_name;
                        break;
                    case 10:
                        dt_course_info.Rows[i1]["Tri3ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Tri3ExamGradeName"] = grade_name;
                        break;
                    case 11:
                        dt_course_info.Rows[i1]["Hex1ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Hex1ExamGradeName"] = grade_name;
                        break;
                    case 12:
                        dt_course_info.Rows[i1]["Hex2ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Hex2ExamGradeName"] = grade_name;
                        break;
                    case 13:
                        dt_course_info.Rows[i1]["Hex3ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Hex3ExamGradeName"] = grade_name;
                        break;
                    case 14:
                        dt_course_info.Rows[i1]["Hex4ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Hex4ExamGradeName"] = grade_name;
                        break;
                    case 15:
                        dt_course_info.Rows[i1]["Hex5ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Hex5ExamGradeName"] = grade_name;
                        break;
                    case 16:
                        dt_course_info.Rows[i1]["Hex6ExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["Hex6ExamGradeName"] = grade_name;
                        break;
                    case 35:
                        dt_course_info.Rows[i1]["SummerExamGrade"] = grade_num;
                        dt_course_info.Rows[i1]["SummerExamGradeName"] = grade_name;
                        break;
                }

            }

            // Lists, separated by ", ", each ethnicity flag whose value is greater than 1; a flag
            // of 0 or 1 is not listed. With the box unchecked, Ethnicity stays the empty string
            // from the query.
            if (cb_ethnicity.Checked)
            {
                string eth_name = "";

                if (Convert.ToInt32(dt_course_info.Rows[i1]["EthnicityHispanic"]) > 1)
                {
                    eth_name = eth_name + "Hispanic/Latino, ";
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["EthnicityIndian"]) > 1)
                {
                    eth_name = eth_name + "American Indian/Alaskan Native, ";
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["EthnicityAsian"]) > 1)
                {
                    eth_name = eth_name + "Asian, ";
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["EthnicityPacificIslander"]) > 1)
                {
                    eth_name = eth_name + "Hawaiian/Pacific Islander, ";
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["EthnicityBlack"]) > 1)
                {
                    eth_name = eth_name + "Black/African American, ";
                }
                if (Convert.ToInt32(dt_course_info.Rows[i1]["EthnicityWhite"]) > 1)
                {
                    eth_name = eth_name + "White, ";
                }

                if (eth_name != "")
                {
                    // Cuts the trailing ", ". Example: Hispanic 2 and White 2 build
                    // "Hispanic/Latino, White, ", which is stored as "Hispanic/Latino, White".
                    dt_course_info.Rows[i1]["Ethnicity"] = eth_name.Substring(0, eth_name.Length - 2);
                }
            }

        }
        #endregion

        // GetStudentCourseInfo relies on this table's column order when it copies rows by index.
        return dt_course_info;
    }
    #endregion
    /// <summary>
    /// Loads the whole day-cycle table once, so the day loops in both GetCourseInfo overloads can
    /// look up labels in memory instead of querying per day.
    /// </summary>
    private DataTable GetData_SysInfo_DaysCycle()
    {
        string DaysCycleTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");

        string SQL = "SELECT LineNumber "
            + ", DayLabels "
            + "FROM " + DaysCycleTableName + ";";

        return DataAccess.RunSqlQuerywithDataTable(SQL);
    }
    /// <summary>
    /// Loads every section's per-day rows once; Courses.GrabOneCourseSectionDay picks one course,
    /// section and day out of this table.
    /// </summary>
    private DataTable GetData_CourseSectionsDays()
    {
        string CourseSectionsDaysTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");

        string SQL = "SELECT CourseNum "
            + ", SectionID "
            + ", DayNumber "
            + ", IsDayMet "
            + "FROM " + CourseSectionsDaysTableName + ";";

        return DataAccess.RunSqlQuerywithDataTable(SQL);
    }
    /// <summary>
    /// Returns the day-cycle row whose LineNumber equals dayNumber. With no match or with
    /// duplicates, it reports through PromptProgrammer and falls back to the row at position
    /// dayNumber - 1. Example: day 3 absent from LineNumber gives Rows[2]; if the table has fewer
    /// than dayNumber rows, that index throws.
    /// </summary>
    public DataRow Get_OneDaysCycle_ByNumber(int dayNumber, DataTable dt_sysInfo_daysCycle)
    {
        // dayNumber is inserted unquoted, so the DataTable expression compares LineNumber as a
        // number.
        DataRow[] drs_daysCycle = dt_sysInfo_daysCycle.Select("LineNumber = " + dayNumber);
        if (drs_daysCycle.Length == 1)
        {
            return drs_daysCycle[0];
        }
        else
        {
            if (drs_daysCycle.Length == 0)
            {
                SqlGenericFunctions.PromptProgrammer("Unable to find matching day " + dayNumber + ".");
                return dt_sysInfo_daysCycle.Rows[dayNumber - 1];
            }
            else
            {
                SqlGenericFunctions.PromptProgrammer("Duplicate record in SysInfo_DaysCycle for day " + dayNumber + ".");
                return dt_sysInfo_daysCycle.Rows[dayNumber - 1];
            }
        }
    }
    /// <summary>
    /// Returns the values of the chosen-section list in display order. Each value is
    /// "&lt;CourseNum&gt;X&lt;SectionID&gt;", as built by LoadCourses and GetOneCourseSection.
    /// </summary>
    protected string[] GetCourseList()
    {
        string[] courseSectionList = new string[lbox_selected_courses.Items.Count];

        // Load the selected course sections into an array
        for (int i1 = 0; i1 < courseSectionList.Length; i1++)
        {
            courseSectionList[i1] = lbox_selected_courses.Items[i1].Value;
        }

        return courseSectionList;
    }
    /// <summary>
    /// Builds one table holding the students of every section row in dt_teacher_course. It first
    /// calls getGRInfo for course 1, section 1 only to get the column layout, then clears the rows,
    /// so the result has getGRInfo's schema even when there are no sections. It also writes each
    /// section's RefNum into dt_teacher_course itself, and search and Load_Export use that value to
    /// match students to their section.
    /// </summary>
    protected DataTable GetStudentCourseInfo(DataTable dt_teacher_course)
    {
        string course_num = "";
        string section_ID = "";

        // Clone an empty dataTable with the structure we want to use
        DataTable dt_all_courses_students = getGRInfo("1", "1");

        // Clear it out for filling in the loop
        dt_all_courses_students.Clear();

        for (int i1 = 0; i1 < dt_teacher_course.Rows.Count; i1++)
        {
            // RefNum is the section's row index in the already sorted course table, stored as
            // text. Example: the third section gets "2", and so do all of its students below.
            dt_teacher_course.Rows[i1]["RefNum"] = i1.ToString();

            course_num = dt_teacher_course.Rows[i1]["Course_Number"].ToString();
            section_ID = dt_teacher_course.Rows[i1]["SectionID"].ToString();

            // With the RefNum in place, grab the student course info for each course
            DataTable dt_course_students = getGRInfo(course_num, section_ID);

            // Drop the student course info into the new table filled with course info
            for (int c1 = 0; c1 < dt_course_students.Rows.Count; c1++)
            {
                // Copies by column position; both tables come from the same getGRInfo query, so
                // their columns line up.
                DataRow row7 = dt_all_courses_students.NewRow();

                //++++++++++++++++++ Add Additional Columns if Needed Here ++++++++++++++++++
                for (int c2 = 0; c2 < dt_course_students.Columns.Count; c2++)
                {
                    row7[c2] = dt_course_students.Rows[c1][c2];
                }

                // Renumber the StuNumb for each course
                row7["StuNumb"] = (c1 + 1).ToString();

                // Overwrites the '00000' placeholder so the student row carries its section's
                // RefNum; StuNumb above restarts at 1 for each section.
                row7["RefNum"] = i1.ToString();

                // With all of the translations for the various values complete, grab the Tag and put it in.
                row7["Tag"] = dt_course_students.Rows[c1]["Tag"];

                // Add the full row to the new table
                dt_all_courses_students.Rows.Add(row7);
            }
        }

        // Students keep getGRInfo's name order within each section, and the sections follow
        // dt_teacher_course's order.
        return dt_all_courses_students;

    }
    /// <summary>
    /// Builds the section rows for R mode from the "&lt;CourseNum&gt;X&lt;SectionID&gt;" values of
    /// the chosen list. All sections within the period filter and all rooms are loaded once and
    /// searched in memory. A section is added only if Courses.GetCourseMeets accepts its term code
    /// for the chosen term. The output lacks the other overload's TermCode column, and
    /// Which_Teacher_Number is never filled, so it stays DBNull and exports as empty.
    /// </summary>
    protected DataTable GetCourseInfo(string[] oneCourseWorthOfCourseSections)
    {
        string CourseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string CoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string RoomsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string TeachersTbleName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string TermCodesTableName = "Static_Terms";
        short configYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Grab the periods choice.
        string schoolPeriodInput = ddl_periods.SelectedValue;
        // This period filter is shared by all the course queries. "All" or an empty value excludes
        // period 255 and NULL periods; any other value limits the query to that period through
        // Convert.ToInt16, which throws on a non-numeric value before any SQL runs.
        string periodSQLFilter = "";
        // If periodInput = "All" or periodInput = "", do not filter by period.  Else grab the value and apply the value.
        if (schoolPeriodInput == "All" || schoolPeriodInput == "")
        {
            // This inequality excludes all periods with values of 255, as 255 indicates something unique presumably to activities.
            periodSQLFilter = "AND cs.Period <> 255 AND cs.Period IS NOT NULL ";
        }
        else
        {
            periodSQLFilter = "AND cs.Period = " + Convert.ToInt16(schoolPeriodInput) + " ";
        }

        DataTable dt_teacher_courses = new DataTable();
        DataColumn dc1 = new DataColumn();

        // This query is executed to avoid executing source sql 20-30 times over and over for each course.
        DataTable dt_source = DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseName , c.CourseNum , UserCourseID , c.CourseTermType , c.GradingSchemeID , cs.SectionID , cs.TermCode , cs.Period , IFNULL(cs.Teacher,'') AS Teacher , cs.Room , cs.Capacity , cs.FteForSupplementalWeighting , cs.DeliveryMethod , cs.InstitutionProviding , IFNULL(t.Teacher,'') AS TeacherName , x.TermCodeDesc FROM " + CoursesTableName + " c JOIN " + CourseSectionsTableName + " cs ON c.CourseNum = cs.CourseNum LEFT JOIN " + TermCodesTableName + " x ON cs.TermCode = x.TermCode LEFT JOIN " + TeachersTbleName + " t ON t.TeacherNumber = cs.Teacher WHERE cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " + periodSQLFilter + ";");

        // Rooms are matched later by RoomNumber and read by position; column 1 is Room.
        DataTable dt_rooms = DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber, Room FROM " + RoomsTableName + ";");

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Course_Number";
        dc1.Caption = "Course Number";
        dt_teacher_courses.Columns.Add(dc1);

        // CourseNumDisplay is Int32, so sorting by it is numeric, and the UserCourseID or
        // CourseNum stored in it must parse as a whole number.
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.Int32");
        dc1.DefaultValue = null;
        dc1.ColumnName = "CourseNumDisplay";
        dt_teacher_courses.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Course_Name";
        dc1.Caption = "Course Name";
        dt_teacher_courses.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Term";
        dc1.Caption = "Term";
        dt_teacher_courses.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Period";
        dc1.Caption = "Period";
        dt_teacher_courses.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Days";
        dc1.Caption = "Days";
        dt_teacher_courses.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Teacher";
        dc1.Caption = "Teacher Name";
        dt_teacher_courses.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Teacher_Number";
        dc1.Caption = "Teacher ID";
        dt_teacher_courses.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Room";
        dc1.Caption = "Room of Instruction";
        dt_teacher_courses.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "SectionID";
        dc1.Caption = "SectionID";
        dt_teacher_courses.Columns.Add(dc1);

        // Have to add a numbering system for each teacher / course combination that allows students to be added to the table given this numbering system
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "RefNum";
        dt_teacher_courses.Columns.Add(dc1);

        // Load the SysInfo_DaysCycle and CourseSectionsDays tables.
        DataTable dt_sysInfo_daysCycle = GetData_SysInfo_DaysCycle();
        DataTable dt_courseSectionsDays = GetData_CourseSectionsDays();

        // STEP A10: Load the row data from the CourseSections table ofCoreDB.
        foreach (string oneCSConnection in oneCourseWorthOfCourseSections)
        {
            //----- Parse the clientside value to get the coursenum and sectionid
            int posOfX = oneCSConnection.Length;
            // Splits the value at the first 'X'. Example: "123X4" has 'X' at index 3, giving
            // course "123" and section "4" (from index 4 with length 5 - 4).
            int posOfY = oneCSConnection.IndexOf('X');
            int sLength = posOfY + 1;
            string courseNumber = oneCSConnection.Substring(0, posOfY);
            string sectionNumber = oneCSConnection.Substring(sLength, posOfX - sLength);

            string testSearchCourse = "CourseNum = " + courseNumber + " AND SectionID = " + sectionNumber;
            // The chosen section must be present in dt_source. If the period filter excludes it,
            // the array is empty and [0] throws; ddl_periods_SelectedIndexChanged clears the
            // chosen list to keep the two in step.
            DataRow[] drs_csection_search = dt_source.Select(testSearchCourse);

            string userCourseNumber = drs_csection_search[0]["UserCourseID"].ToString();
            string courseName = drs_csection_search[0]["CourseName"].ToString();
            string roomNumber = drs_csection_search[0]["Room"].ToString();
            // The course term type must be numeric; it decides the Year label below.
            int schedOverall = Convert.ToInt32(drs_csection_search[0]["CourseTermType"]);
            string termCodeDescription = drs_csection_search[0]["TermCodeDesc"].ToString();
            string coursePeriod = drs_csection_search[0]["Period"].ToString();
            string courseTeacher = drs_csection_search[0]["TeacherName"].ToString();
            int courseTermCode = Convert.ToInt32(drs_csection_search[0]["TermCode"]);

            DataRow row = dt_teacher_courses.NewRow();

            // getGpaTermType gives the term chosen in the visible radio list; sections whose term
            // code does not meet in that term are skipped entirely.
            if (Courses.GetCourseMeets(getGpaTermType(), (short)courseTermCode))
            {

                // If the entire program has been converted to a 2021 instance of configYear, then sort by UserCourseID
                // otherwise fall back to courseNumber
                if (configYear >= 2021)
                {
                    // From 2021 on, the displayed and sorted number is UserCourseID, and before
                    // that CourseNum. Course_Number always keeps CourseNum, because the student
                    // query needs it.
                    row["CourseNumDisplay"] = userCourseNumber;
                }
                else
                {
                    row["CourseNumDisplay"] = courseNumber;
                }
                row["Course_Number"] = courseNumber;
                row["Course_Name"] = courseName;
                // Term types 1 and 17 are labelled as full-year, in the form "Year(" + term
                // description + ")".
                if (schedOverall == 1 || schedOverall == 17)    // Full-Year course
                {
                    row["Which_Term"] = "Year(" + termCodeDescription + ")";
                }
                else
                {
                    row["Which_Term"] = termCodeDescription;
                }
                row["SectionID"] = sectionNumber;

                // Which Period
                if (coursePeriod.Length > 0)
                {
                    row["Which_Period"] = coursePeriod;
                }
                else
                {
                    row["Which_Period"] = "";
                }

                string completeScheduleCourseSection = "";
                //courseSectionsDaysTable
                int totalDayLines = Convert.ToInt16(dt_sysInfo_daysCycle.Rows.Count);
                // Walks day numbers 1 to the number of day-cycle rows. A met day adds its label
                // and a space, and an unmet day adds ". ". Example: five days with labels A to E,
                // met on days 1 and 3, give "A . C . . ".
                for (int oneDayNumber = 1; oneDayNumber < totalDayLines + 1; oneDayNumber++)
                {
                    // Course, section and day numbers go through Convert.ToInt16, so each must fit
                    // a short.
                    bool dayMet = Convert.ToBoolean(Courses.GrabOneCourseSectionDay(Convert.ToInt16(courseNumber), Convert.ToInt16(sectionNumber), Convert.ToInt16(oneDayNumber), dt_courseSectionsDays)["IsDayMet"]);
                    if (dayMet)
                    {
                        DataRow drdaysCycle = Get_OneDaysCycle_ByNumber(oneDayNumber, dt_sysInfo_daysCycle);

                        // New code for day cycles with names
                        string Day_Label = drdaysCycle["DayLabels"].ToString();

                        completeScheduleCourseSection = completeScheduleCourseSection + Day_Label + " ";
                    }
                    else
                    {
                        completeScheduleCourseSection += ". ";
                    }
                }
                row["Which_Days"] = completeScheduleCourseSection;

                // Add the teacher information to the table
                if (courseTeacher.Length > 0)
                {
                    row["Which_Teacher"] = courseTeacher;
                }
                else
                {
                    row["Which_Teacher"] = "";
                }

                // Add the room information to the table
                string testSearchRoom = "RoomNumber = " + roomNumber;
                // Finds the room by number and reads column 1, the Room text; a room number with
                // no match in the rooms table makes [0] throw.
                string roomName = dt_rooms.Select(testSearchRoom)[0][1].ToString();

                if (roomName.Length > 0)
                {
                    row["Which_Room"] = roomName;
                }
                else
                {
                    row["Which_Room"] = "";
                }

                dt_teacher_courses.Rows.Add(row);

            }

        }

        // Returns a new table sorted by CourseNumDisplay. The order radio list is not applied
        // here; search_export applies it to the exported rows.
        dt_teacher_courses = new DataView(dt_teacher_courses) { Sort = "CourseNumDisplay" }.ToTable();

        return dt_teacher_courses;
    }
    /// <summary>
    /// Builds the section rows for S (course range) and T (teacher) modes. The query joins
    /// ScheduleGrades and Students, so only sections with at least one member student of the
    /// current building are returned, and DISTINCT folds the one-row-per-student join back to one
    /// row per section. Each row is kept only if it meets in the chosen term, gets its day string
    /// and room text, and the table is sorted by the order radio list.
    /// </summary>
    protected DataTable GetCourseInfo()
    {
        string CoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string TermCodesTableName = "Static_Terms";
        string StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string CourseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string RoomsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string TeachersTbleName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string ScheduleGradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        short configYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The building number passes through Convert.ToInt32, so only a number goes into the SQL.
        string building_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString();

        int sectionNum = 0;
        string courseName = "";

        DataTable dt_teacher = new DataTable();
        DataColumn dc1 = new DataColumn();

        // Grab the periods choice.
        string schoolPeriodInput = ddl_periods.SelectedValue;
        string periodSQLFilter = "";
        // If periodInput = "All" or periodInput = "", do not filter by period.  Else grab the value and apply the value.
        if (schoolPeriodInput == "All" || schoolPeriodInput == "")
        {
            // This inequality excludes all periods with values of 255, as 255 indicates something unique presumably to activities.
            periodSQLFilter = "AND cs.Period <> 255 AND cs.Period IS NOT NULL ";
        }
        else
        {
            // The same period filter as the other overload: a specific period, or all periods
            // except 255 and NULL.
            periodSQLFilter = "AND cs.Period = " + Convert.ToInt16(schoolPeriodInput) + " ";
        }

        string SQL = "";
        string which_teacher = "";

        if (rbl_select.SelectedValue == "T")
        {
            // Convert.ToInt64 puts only a number into the SQL; it relies on LoadTeachers having
            // selected a row.
            which_teacher = Convert.ToInt64(lbox_teacher.SelectedItem.Value).ToString();

            // CourseTermTypeOrderBy adds 50 to term type 1 only, so those sections come after the
            // others. Example: types 2 and 1 order as 2 and 51.
            SQL = "SELECT DISTINCT c.CourseName , c.CourseNum , c.UserCourseID , c.CourseTermType , (CASE WHEN c.CourseTermType = 1 THEN c.CourseTermType + 50 ELSE c.CourseTermType END) AS CourseTermTypeOrderBy "
                + ", c.GradingSchemeID , IFNULL(t.Teacher,'') AS Teacher , cs.SectionID "
                + ", cs.TermCode , cs.Period , IFNULL(cs.Teacher,'') AS TeacherNumber , cs.Room "
                + ", tc.TermCodeDesc , tc.TermCodeDescShort "
                + "FROM " + CoursesTableName + " c LEFT JOIN " + CourseSectionsTableName + " cs "
                + "ON c.CourseNum = cs.CourseNum "
                + "JOIN " + ScheduleGradesTableName + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                + "JOIN " + StudentsTableName + " s ON s.StuRefNum = sg.StuRefNum "
                + "LEFT JOIN " + TermCodesTableName + " tc ON tc.TermCode = cs.TermCode "
                + "LEFT JOIN " + TeachersTbleName + " t ON cs.Teacher = t.TeacherNumber "
                + "WHERE cs.Teacher = " + which_teacher + " AND s.DbBuildingNumber = " + building_num + " AND s.IsMember = 1 "
                + "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " + periodSQLFilter
                + "ORDER BY CourseTermTypeOrderBy, CourseNum, TermCode, Period;";
        }
        else
        {
            string which_courses = "";
            if (configYear >= 2021)
            {
                // From 2021 on, backslashes and single quotes in the typed bounds are doubled. The
                // bounds are then compared as quoted text against CAST(UserCourseID AS SIGNED),
                // which MySQL compares as numbers.
                string courseFrom = txt_course_from.Text.Replace("\\", "\\\\").Replace("'", "''");
                string courseTo = txt_course_to.Text.Replace("\\", "\\\\").Replace("'", "''");
                which_courses = "WHERE CAST(c.UserCourseID AS SIGNED) >= '" + courseFrom + "' AND CAST(c.UserCourseID AS SIGNED) <= '" + courseTo + "' ";
            }
            else
            {
                long courseFrom = 0;
                long courseTo = 0;
                // Before 2021 the bounds must be whole numbers, and TryParse leaves 0 on failure.
                // Example: from "abc" to "500" searches CourseNum 0 through 500.
                long.TryParse(txt_course_from.Text, out courseFrom);
                long.TryParse(txt_course_to.Text, out courseTo);
                which_courses = "WHERE cs.CourseNum BETWEEN " + courseFrom + " AND " + courseTo + " ";
            }

            // Here every term type gets 50 added, so this column keeps the types' relative order.
            // The WHERE keyword comes from which_courses, so the conditions that follow start with
            // AND.
            SQL = "SELECT DISTINCT c.CourseName , c.CourseNum , c.UserCourseID , c.CourseTermType , (c.CourseTermType + 50) AS CourseTermTypeOrderBy "
                + ", c.GradingSchemeID , IFNULL(t.Teacher,'') AS Teacher , cs.SectionID "
                + ", cs.TermCode , cs.Period , IFNULL(cs.Teacher,'') AS TeacherNumber , cs.Room "
                + ", tc.TermCodeDesc , tc.TermCodeDescShort "
                + "FROM " + CoursesTableName + " c LEFT JOIN " + CourseSectionsTableName + " cs "
                + "ON c.CourseNum = cs.CourseNum "
                + "JOIN " + ScheduleGradesTableName + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                + "JOIN " + StudentsTableName + " s ON s.StuRefNum = sg.StuRefNum "
                + "LEFT JOIN " + TermCodesTableName + " tc ON tc.TermCode = cs.TermCode "
                + "LEFT JOIN " + TeachersTbleName + " t ON cs.Teacher = t.TeacherNumber " + which_courses
                + "AND s.DbBuildingNumber = " + building_num + " AND s.IsMember = 1 "
                + "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " + periodSQLFilter
                + "ORDER BY CAST(c.UserCourseID AS SIGNED), TermCode, Period";
        }

        // Grab the results of the query
        DataTable dt_courses = DataAccess.RunSqlQuerywithDataTable(SQL);

        // Drop the query results into the new format
        DataTable dt_rooms = DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber, Room FROM " + RoomsTableName + ";");

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Course_Number";
        dc1.Caption = "Course Number";
        dt_teacher.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.Int32");
        dc1.DefaultValue = null;
        dc1.ColumnName = "CourseNumDisplay";
        dt_teacher.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Course_Name";
        dc1.Caption = "Course Name";
        dt_teacher.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Term";
        dc1.Caption = "Term";
        dt_teacher.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Period";
        dc1.Caption = "Period";
        dt_teacher.Columns.Add(dc1);

        // TermCode and Which_Period are string columns, so the final sort compares them as text,
        // and "10" sorts before "2".
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "TermCode";
        dt_teacher.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Days";
        dc1.Caption = "Days";
        dt_teacher.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Teacher";
        dc1.Caption = "Teacher Name";
        dt_teacher.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Teacher_Number";
        dc1.Caption = "Teacher ID";
        dt_teacher.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "Which_Room";
        dc1.Caption = "Room of Instruction";
        dt_teacher.Columns.Add(dc1);

        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "SectionID";
        dc1.Caption = "SectionID";
        dt_teacher.Columns.Add(dc1);

        // Have to add a numbering system for each teacher / course combination that allows students to be added to the table given this numbering system
        dc1 = new DataColumn();
        dc1.DataType = System.Type.GetType("System.String");
        dc1.DefaultValue = null;
        dc1.ColumnName = "RefNum";
        dt_teacher.Columns.Add(dc1);

        //--------------------
        // Load the SysInfo_DaysCycle and CourseSectionsDays tables.
        DataTable dt_sysInfo_daysCycle = GetData_SysInfo_DaysCycle();
        DataTable dt_courseSectionsDays = GetData_CourseSectionsDays();
        //--------------------

        // STEP A10: Load the row data from the CourseSections table ofCoreDB.
        for (int i1 = 0; i1 < dt_courses.Rows.Count; i1++)
        {
            string sectID = dt_courses.Rows[i1]["SectionID"].ToString();
            string roomNum = dt_courses.Rows[i1]["Room"].ToString();
            string coursePeriod = dt_courses.Rows[i1]["Period"].ToString();

            string courseNum = dt_courses.Rows[i1]["CourseNum"].ToString();
            string userCourseNum = dt_courses.Rows[i1]["UserCourseID"].ToString();
            int schedOverall = Convert.ToInt32(dt_courses.Rows[i1]["CourseTermType"]);
            // The section ID must fit a short, because it is passed to GrabOneCourseSectionDay.
            sectionNum = Convert.ToInt16(sectID);

            DataRow row = dt_teacher.NewRow();

            string course_term_code = dt_courses.Rows[i1]["TermCode"].ToString();

            string courseTeacher = dt_courses.Rows[i1]["Teacher"].ToString();
            string termCodeDescription = dt_courses.Rows[i1]["TermCodeDesc"].ToString();

            courseName = dt_courses.Rows[i1]["CourseName"].ToString();

            // The term code must be numeric and fit a short for GetCourseMeets.
            short course_term_short = Convert.ToInt16(course_term_code);


            // Add rows to dt_teacher if only the course meets.!!!!
            if (Courses.GetCourseMeets(getGpaTermType(), course_term_short))
            {

                if (configYear >= 2021)
                {
                    row["CourseNumDisplay"] = userCourseNum;
                }
                else
                {
                    row["CourseNumDisplay"] = courseNum;
                }
                row["Course_Number"] = courseNum;
                row["Course_Name"] = courseName;
                if (schedOverall == 1 || schedOverall == 17)    // Full-Year course
                {
                    row["Which_Term"] = "Year(" + termCodeDescription + ")";
                }
                else
                {
                    row["Which_Term"] = termCodeDescription;
                }
                row["SectionID"] = sectID;
                row["TermCode"] = course_term_code;

                // Which Period
                if (coursePeriod.Length > 0)
                {
                    row["Which_Period"] = coursePeriod;
                }
                else
                {
                    row["Which_Period"] = "";
                }

                string completeScheduleCourseSection = "";
                //courseSectionsDaysTable
                int totalDayLines = Convert.ToInt16(dt_sysInfo_daysCycle.Rows.Count);
                // Builds the same day string as the other overload: a label and a space for each
                // met day, ". " for each unmet one.
                for (int oneDayNumber = 1; oneDayNumber < totalDayLines + 1; oneDayNumber++)
                {
                    bool dayMet = Convert.ToBoolean(Courses.GrabOneCourseSectionDay(Convert.ToInt16(courseNum), Convert.ToInt16(sectionNum), Convert.ToInt16(oneDayNumber), dt_courseSectionsDays)["IsDayMet"]);
                    if (dayMet)
                    {
                        DataRow drdaysCycle = Get_OneDaysCycle_ByNumber(oneDayNumber, dt_sysInfo_daysCycle);

                        // Day labels may be values other than letters.
                        string Day_Label = drdaysCycle["DayLabels"].ToString();

                        completeScheduleCourseSection = completeScheduleCourseSection + Day_Label + " ";
                    }
                    else
                    {
                        completeScheduleCourseSection += ". ";
                    }
                }
                row["Which_Days"] = completeScheduleCourseSection;

                // Add the teacher information to the table
                if (courseTeacher.Length > 0)
                {
                    row["Which_Teacher"] = courseTeacher;
                }
                else
                {
                    row["Which_Teacher"] = "";
                }

                // Add the teacher's number to the table
                if (dt_courses.Rows[i1]["TeacherNumber"].ToString().Length > 0)
                {
                    // Only this overload fills Which_Teacher_Number, taken from the section's
                    // Teacher column.
                    row["Which_Teacher_Number"] = dt_courses.Rows[i1]["TeacherNumber"].ToString();
                }
                else
                {
                    row["Which_Teacher_Number"] = "";
                }


                string searchStringRoom = "";
                searchStringRoom = "RoomNumber = " + roomNum;
                // Same room lookup as the other overload: column 1 of the first match, which
                // throws when the room number has no row.
                string roomName = dt_rooms.Select(searchStringRoom)[0][1].ToString();
                // Add the room information to the table.
                if (roomName.Length > 0)
                {
                    row["Which_Room"] = roomName;
                }
                else
                {
                    row["Which_Room"] = "";
                }

                dt_teacher.Rows.Add(row);

            }

        }

        string which_order = "";

        // N sorts by course name, U by the displayed course number, P by period and A by teacher
        // name. Any other value leaves which_order empty, and the table stays in query order.
        switch (rbl_orderBy.SelectedValue)
        {
            case "N":
                which_order = "Course_Name, TermCode, Which_Period";
                break;
            case "U":
                which_order = "CourseNumDisplay, TermCode, Which_Period";
                break;
            case "P":
                which_order = "Which_Period, Course_Name, TermCode";
                break;
            case "A":
                which_order = "Which_Teacher, Which_Period, Course_Name, TermCode";
                break;
        }

        // The choice is saved on every call, so Page_Load can restore it.
        Common.SavePreference("ClassList_OrderBy", rbl_orderBy.SelectedValue);

        // DataView.ToTable returns a new table in sorted order; GetStudentCourseInfo later assigns
        // RefNum in this order.
        dt_teacher = new DataView(dt_teacher) { Sort = which_order }.ToTable();
        

        return dt_teacher;
    }
    #region Search
    /// <summary>
    /// Produces the flat export table. It selects sections as search does and gathers their
    /// students. It builds a schema whose Ethnicity and grade columns depend on cb_ethnicity and
    /// includeGrades, fills it through Load_Export and sorts it by the order radio list.
    /// </summary>
    protected DataTable search_export(bool includeGrades)
    {
        // Load the course information
        // Tab 1: Find the course number and section ID from the CourseSections Table in CoreDB that matches the term code that the user asked for.
        //      APPLY THIS FILTER EXTERNAL TO THIS CODE

        DataTable dt_teacher_course = new DataTable();

        // S and T share the parameterless overload, and R uses the chosen list. Any other mode
        // leaves an empty table, and GetStudentCourseInfo then returns only the schema.
        switch (rbl_select.SelectedValue)
        {
            case "S":
            case "T":
                dt_teacher_course = GetCourseInfo();
                break;

            case "R":
                string[] courseList = GetCourseList();
                dt_teacher_course = GetCourseInfo(courseList);
                break;
        }

        // For pdfs
        ph_teacher_output.Visible = true;

        // This call also writes RefNum into dt_teacher_course, which Load_Export needs to pair
        // students with their section.
        DataTable dt_course_students = GetStudentCourseInfo(dt_teacher_course);

        //data column definitions
        DataTable data = new DataTable();
        DataColumn column;

        // CourseNum is Int32 here, so the display number text must parse as a number when
        // Load_Export stores it, and the "U" sort is numeric.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "CourseNum";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CourseName";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "TeacherName";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "TeacherNumber";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Room";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "PeriodNum";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Term";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StudentName";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Tag";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StudentNum";
        data.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Grade";
        data.Columns.Add(column);

        // The Ethnicity column exists only when the box is checked; Load_Export writes it under
        // the same check, so schema and data stay aligned.
        if (cb_ethnicity.Checked)
        {
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Ethnicity";
            data.Columns.Add(column);
        }

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Advisor";
        data.Columns.Add(column);

        // These grade columns, in this order, form the CSV's grade layout: semesters, quarters,
        // trimesters, hex terms, summer, year, exam and comment.
        if (includeGrades)
        {
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "S1";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "S2";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Q1";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Q2";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Q3";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Q4";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "T1";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "T2";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "T3";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "H1";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "H2";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "H3";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "H4";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "H5";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "H6";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Smr";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Yr";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Exam";
            data.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Comment";
            data.Columns.Add(column);
        }

        // Load_Export fills the table it is given and returns the same table.
        DataTable datafin = Load_Export(data, dt_teacher_course, dt_course_students, includeGrades);


        string courseOrder = "";
        // The same four sort choices as GetCourseInfo, mapped to export columns. PeriodNum holds
        // text such as "Period 10", so it sorts as text, and "Period 10" comes before "Period 2".
        switch (rbl_orderBy.SelectedValue)
        {
            case "N":
                courseOrder = "CourseName, PeriodNum";
                break;
            case "U":
                courseOrder = "CourseNum, PeriodNum";
                break;
            case "P":
                courseOrder = "PeriodNum, CourseName";
                break;
            case "A":
                courseOrder = "TeacherName, PeriodNum, CourseName";
                break;
        }

        Common.SavePreference("ClassList_OrderBy", rbl_orderBy.SelectedValue);

        datafin = new DataView(datafin) { Sort = courseOrder }.ToTable();


        return datafin;
    }
    /// <summary>
    /// Flattens sections and students into dt_export. For each section row it selects the students
    /// with the same RefNum and writes one export row per student, repeating the section's room,
    /// period, teacher, course and term on each. Sections without students produce no rows.
    /// </summary>
    protected DataTable Load_Export(DataTable dt_export, DataTable dt_teacher, DataTable dt_course_students, bool includeGrades)
    {
        string course_name = "";
        string teacher_name = "";
        string teacher_number = "";
        string room = "";
        string period = "";
        string term = "";
        string student_name = "";
        string tag_name = "";
        string student_num = "";
        string student_grade = "";
        string student_advisor = "";
        string courseNumDisp = "";

        for (int i1 = 0; i1 < dt_teacher.Rows.Count; i1++)
        {
            // RefNum is a string column in the student table, so the value is quoted in the filter
            // expression.
            string searchString = "RefNum = '" + dt_teacher.Rows[i1]["RefNum"].ToString() + "'";

            room = dt_teacher.Rows[i1]["Which_Room"].ToString();
            // The period gets a "Period " prefix. Example: Which_Period "3" becomes "Period 3",
            // and an empty period becomes "Period ".
            period = "Period " + dt_teacher.Rows[i1]["Which_Period"].ToString();
            teacher_name = dt_teacher.Rows[i1]["Which_Teacher"].ToString();
            teacher_number = dt_teacher.Rows[i1]["Which_Teacher_Number"].ToString();
            course_name = dt_teacher.Rows[i1]["Course_Name"].ToString();
            term = dt_teacher.Rows[i1]["Which_Term"].ToString();
            courseNumDisp = dt_teacher.Rows[i1]["CourseNumDisplay"].ToString();

            DataRow[] searchResults = dt_course_students.Select(searchString);

            for (int j1 = 0; j1 < searchResults.Length; j1++)
            {
                DataRow row = dt_export.NewRow();

                student_name = searchResults[j1]["FullName"].ToString();
                tag_name = searchResults[j1]["Tag"].ToString();
                student_num = searchResults[j1]["StudentID"].ToString();
                student_grade = searchResults[j1]["Grade"].ToString();
                // Advisor comes from the Teacher column of the student query, the teacher joined
                // on s.Homeroom, not the section's teacher.
                student_advisor = searchResults[j1]["Teacher"].ToString();

                row["Room"] = room;
                row["PeriodNum"] = period;
                row["TeacherName"] = teacher_name;
                row["TeacherNumber"] = teacher_number;
                // Stores the display number text in the Int32 CourseNum column, so the text must
                // be numeric.
                row["CourseNum"] = courseNumDisp;
                row["CourseName"] = course_name;
                row["Term"] = term;
                row["StudentName"] = student_name;
                row["StudentNum"] = student_num;
                row["Tag"] = tag_name;
                row["Grade"] = student_grade;

                // This must match the schema choice in search_export; writing Ethnicity when the
                // column was not added would throw.
                if (cb_ethnicity.Checked)
                {
                    row["Ethnicity"] = searchResults[j1]["Ethnicity"].ToString();
                }

                row["Advisor"] = student_advisor;

                // Grade names are the translated ...Name columns from getGRInfo; an untranslated
                // grade exports as its space placeholder.
                if (includeGrades)
                {
                    row["S1"] = searchResults[j1]["Sem1GradeName"].ToString();
                    row["S2"] = searchResults[j1]["Sem2GradeName"].ToString();
                    row["Q1"] = searchResults[j1]["Qtr1GradeName"].ToString();
                    row["Q2"] = searchResults[j1]["Qtr2GradeName"].ToString();
                    row["Q3"] = searchResults[j1]["Qtr3GradeName"].ToString();
                    row["Q4"] = searchResults[j1]["Qtr4GradeName"].ToString();
                    row["T1"] = searchResults[j1]["Tri1GradeName"].ToString();
                    row["T2"] = searchResults[j1]["Tri2GradeName"].ToString();
                    row["T3"] = searchResults[j1]["Tri3GradeName"].ToString();
                    row["H1"] = searchResults[j1]["Hex1GradeName"].ToString();
                    row["H2"] = searchResults[j1]["Hex2GradeName"].ToString();
                    row["H3"] = searchResults[j1]["Hex3GradeName"].ToString();
                    row["H4"] = searchResults[j1]["Hex4GradeName"].ToString();
                    row["H5"] = searchResults[j1]["Hex5GradeName"].ToString();
                    row["H6"] = searchResults[j1]["Hex6GradeName"].ToString();
                    row["Smr"] = searchResults[j1]["SummerGradeName"].ToString();
                    row["Yr"] = searchResults[j1]["YearGradeName"].ToString();
                    row["Exam"] = searchResults[j1]["ExamGradeName"].ToString();
                    row["Comment"] = searchResults[j1]["TheComment"].ToString();
                }


                dt_export.Rows.Add(row);

            }
        }

        return dt_export;
    }
    #endregion

    /// <summary>
    /// Saves the three checkbox states before searching, so the next first load restores them.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        Common.SavePreference("ClassLists_IncludePhotos", cb_photos.Checked);
        Common.SavePreference("ClassLists_IncludeGrades", cb_print_grades.Checked);
        Common.SavePreference("ClassLists_IncludeRaceEthnicity", cb_ethnicity.Checked);

        search();
    }
    /// <summary>
    /// Selects sections for the current mode, gathers their students and binds rpt_teacher_parent.
    /// With grades on, students are split into four term groupings, each related to the sections by
    /// RefNum under the names StuRefNum1 to StuRefNum4. Without grades, the single relation
    /// StuRefNum1 links to all students. rpt_teacher_parent_ItemDataBound opens these relations by
    /// name.
    /// </summary>
    protected void search()
    {
        DataTable dt_teacher_course = new DataTable();

        switch (rbl_select.SelectedValue)
        {
            case "S":
            case "T":
                dt_teacher_course = GetCourseInfo();
                break;

            case "R":
                string[] courseList = GetCourseList();
                dt_teacher_course = GetCourseInfo(courseList);
                break;
        }

        // For pdfs
        ph_teacher_output.Visible = true;

        DataTable dt_course_students = GetStudentCourseInfo(dt_teacher_course);
        // This is the same table object as dt_teacher_course, whose RefNum values
        // GetStudentCourseInfo has already written.
        DataTable dt_course_info = dt_teacher_course;

        if (cb_print_grades.Checked)
        {
            // Groups students by term code: codes 1–7 not using sub-term 3 grades, codes 8–17,
            // codes 2 and 3 using sub-term 3 grades, and code 35. Example: a row with term code 2
            // goes to the first grouping if IsSubTerm3Gr is 0 and to the third if it is 1. A row
            // whose code is in none of the lists, such as 18, is not shown.
            DataTable modifiedTable1 = new DataView(dt_course_students) { RowFilter = "TermCode IN (4,5,6,7,2,3,1) AND IsSubTerm3Gr = 0" }.ToTable();
            DataTable modifiedTable2 = new DataView(dt_course_students) { RowFilter = "TermCode IN (8,9,10,11,12,13,14,15,16,17)" }.ToTable();
            DataTable modifiedTable3 = new DataView(dt_course_students) { RowFilter = "TermCode IN (2,3) AND IsSubTerm3Gr = 1" }.ToTable();
            DataTable modifiedTable4 = new DataView(dt_course_students) { RowFilter = "TermCode IN (35)" }.ToTable();

            DataSet data = new DataSet();
            data.Tables.Add(dt_course_info);
            data.Tables.Add(modifiedTable1);
            data.Tables.Add(modifiedTable2);
            data.Tables.Add(modifiedTable3);
            data.Tables.Add(modifiedTable4);

            // createConstraints is false for these four relations, so no unique or foreign-key
            // constraints are added on RefNum.
            DataRelation relation1 = new DataRelation("StuRefNum1", data.Tables[0].Columns["RefNum"], data.Tables[1].Columns["RefNum"], false);
            DataRelation relation2 = new DataRelation("StuRefNum2", data.Tables[0].Columns["RefNum"], data.Tables[2].Columns["RefNum"], false);
            DataRelation relation3 = new DataRelation("StuRefNum3", data.Tables[0].Columns["RefNum"], data.Tables[3].Columns["RefNum"], false);
            DataRelation relation4 = new DataRelation("StuRefNum4", data.Tables[0].Columns["RefNum"], data.Tables[4].Columns["RefNum"], false);

            data.Relations.Add(relation1);
            data.Relations.Add(relation2);
            data.Relations.Add(relation3);
            data.Relations.Add(relation4);

            // Binding the DefaultView gives each repeater item a DataRowView, which the
            // ItemDataBound handler casts to call CreateChildView.
            this.rpt_teacher_parent.DataSource = data.Tables[0].DefaultView;
            this.rpt_teacher_parent.DataBind();
        }
        else
        {
            DataSet data = new DataSet();
            data.Tables.Add(dt_course_info);
            data.Tables[0].TableName = "teacher";
            data.Tables.Add(dt_course_students);
            data.Tables[1].TableName = "Student";

            // This relation uses the default, which adds a unique constraint on the section RefNum
            // and a foreign key on the students. RefNum values are unique row indexes, and every
            // student RefNum comes from a section, so both constraints hold.
            DataRelation relation11 = new DataRelation("StuRefNum1", data.Tables[0].Columns["RefNum"], data.Tables[1].Columns["RefNum"]);

            data.Relations.Add(relation11);

            this.rpt_teacher_parent.DataSource = data.Tables[0].DefaultView;
            this.rpt_teacher_parent.DataBind();
        }

        // Printing becomes available only once results are bound; update_panel_data then sends the
        // new output in the partial postback.
        btn_print.Enabled = true;
        update_panel_data.Update();
    }
    #region Course information for a Term
    /// <summary>
    /// Returns the term chosen in the radio list for the selected term type, converted to Int16:
    /// quarters for "4", semesters for "2", trimesters for "8", weeks for "11" and summer for "35".
    /// Other term types give 0. Example: semesters with rbl_semesters on "1" returns 1. The
    /// matching list must have a selection, or SelectedItem is null.
    /// </summary>
    protected Int16 getGpaTermType()
    {
        Int16 tTypeID = 0;

        switch (ddl_term_types.SelectedItem.Value)
        {
            case "4":
                tTypeID = Convert.ToInt16(rbl_quarters.SelectedItem.Value);
                break;
            case "2":
                tTypeID = Convert.ToInt16(rbl_semesters.SelectedItem.Value);
                break;
            case "8":
                tTypeID = Convert.ToInt16(rbl_trimesters.SelectedItem.Value);
                break;
            case "11":
                tTypeID = Convert.ToInt16(rbl_weeks.SelectedItem.Value);
                break;
            case "35":
                // Summer
                tTypeID = Convert.ToInt16(rbl_summer.SelectedItem.Value);
                break;
        }

        return tTypeID;
    }
    /// <summary>
    /// Shows only the radio list that belongs to the selected term type and enables search. For a
    /// value outside the five cases, visibility and the button are left as they were.
    /// </summary>
    protected void ManageTerms()
    {
        switch (ddl_term_types.SelectedItem.Value)
        {
            case "4":
                rbl_quarters.Visible = true;
                rbl_semesters.Visible = false;
                rbl_trimesters.Visible = false;
                rbl_weeks.Visible = false;
                rbl_summer.Visible = false;
                this.btn_search.Enabled = true;
                break;
            case "2":
                rbl_quarters.Visible = false;
                rbl_semesters.Visible = true;
                rbl_trimesters.Visible = false;
                rbl_weeks.Visible = false;
                rbl_summer.Visible = false;
                this.btn_search.Enabled = true;
                break;
            case "8":
                rbl_quarters.Visible = false;
                rbl_semesters.Visible = false;
                rbl_trimesters.Visible = true;
                rbl_weeks.Visible = false;
                rbl_summer.Visible = false;
                this.btn_search.Enabled = true;
                break;
            case "11":
                rbl_quarters.Visible = false;
                rbl_semesters.Visible = false;
                rbl_trimesters.Visible = false;
                rbl_weeks.Visible = true;
                rbl_summer.Visible = false;
                this.btn_search.Enabled = true;
                break;
            case "35":
                rbl_quarters.Visible = false;
                rbl_semesters.Visible = false;
                rbl_trimesters.Visible = false;
                rbl_weeks.Visible = false;
                rbl_summer.Visible = true;
                this.btn_search.Enabled = true;
                break;
        }

        update_panel_search.Update();
    }
    /// <summary>
    /// After the term type changes, ManageSelect resets the current mode's inputs; in S mode that
    /// derives the course range again.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
        ManageSelect();
    }
    #endregion
    #region Search Control
    /// <summary>
    /// Backs the course search box and the period reload. It returns up to the given LIMIT of
    /// sections whose course name or course ID contains filterString, within the period filter.
    /// Each row's CourseNumberSection is "&lt;CourseNum&gt;X&lt;SectionID&gt;", the value
    /// GetCourseInfo(string[]) parses. CourseName is the display label "&lt;course ID&gt;-&lt;short
    /// term&gt;-&lt;period&gt;-&lt;teacher&gt;-&lt;course name&gt;".
    /// </summary>
    protected DataTable LoadCourses(string limit, string filterString)
    {
        string CoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string TermCodesTableName = "Static_Terms";

        // Grab the periods choice.
        string schoolPeriodInput = ddl_periods.SelectedValue;
        string periodSQLFilter = "";
        // If periodInput = "All" or periodInput = "", do not filter by period.  Else grab the value and apply the value.
        if (schoolPeriodInput == "All" || schoolPeriodInput == "")
        {
            // This inequality excludes all periods with values of 255, as 255 indicates something unique presumably to activities.
            periodSQLFilter = "AND cs.Period <> 255 AND cs.Period IS NOT NULL ";
        }
        else
        {
            periodSQLFilter = "AND cs.Period = " + Convert.ToInt16(schoolPeriodInput) + " ";
        }

        // A null filter becomes empty, and backslashes and single quotes are doubled so the text
        // stays inside the quoted LIKE pattern. An empty filter gives LIKE '%%', which matches
        // every course.
        filterString = (filterString ?? "").Replace("\\", "\\\\").Replace("'", "''");

        short configYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string filterFinal = "";

        string SQL = "SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection ";

        if (configYear >= 2021)
        {
            // The course name gets a '*' appended before the LIKE test, so a filter ending in '*'
            // matches only names that end with the text before it. Example: "Art*" matches "Studio
            // Art" but not "Artistry".
            filterFinal = "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.UserCourseID LIKE '%" + filterString + "%') ";
            SQL += ", CAST(CONCAT(c.UserCourseID, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }
        else
        {
            filterFinal = "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.CourseNum LIKE '%" + filterString + "%') ";
            SQL += ", CAST(CONCAT(c.CourseNum, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }

        // The TermCode conditions in WHERE narrow the LEFT JOIN to sections, so courses without a
        // section are left out.
        SQL = SQL
            + ", c.CourseNum AS CourseNumber "
            + ", c.CourseName AS CourseNameShort "
            + ", tc.TermCodeDescShort "
            + ", cs.Period "
            + ", IFNULL(t.Teacher,'') AS Teacher "
            + "FROM " + CoursesTableName + " c LEFT JOIN " + CourseSectionsTableName + " cs "
            + "ON c.CourseNum = cs.CourseNum "
            + "LEFT JOIN " + TermCodesTableName + " tc ON tc.TermCode = cs.TermCode "
            + "LEFT JOIN " + teachersTableName + " t ON cs.Teacher = t.TeacherNumber "
            + "WHERE cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " + periodSQLFilter + filterFinal ;

        if (configYear >= 2021)
        {
            // limit is placed after ORDER BY, so the first rows in course order are kept; an empty
            // limit returns all rows.
            SQL = SQL + "ORDER BY CAST(c.UserCourseID AS SIGNED), cs.TermCode, cs.Period " + limit + ";";
        }
        else
        {
            SQL = SQL + "ORDER BY c.CourseNum, cs.TermCode, cs.Period " + limit + ";";
        }

        DataTable dtcourses = DataAccess.RunSqlQuerywithDataTable(SQL);

        return dtcourses;
    }
    /// <summary>
    /// Fills the RadComboBox as the user types; district logins get a message and no items.
    /// Sections already in the chosen list are removed from the results, so they cannot be added
    /// twice.
    /// </summary>
    protected void rcb_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        if (Lic_Specs.LoggedIntoDistrict())
        {
            e.Message = "Please log into a building.";
            return;
        }

        // At most 150 sections are offered per request; typing more text narrows them.
        string limit = "LIMIT 150";
        DataTable dt_shares = LoadCourses(limit, Common_thread_safe.StringCleaner(e.Text));

        //+++++++++++++++++ Don't load already selected items.
        for (int i1 = 0; i1 < lbox_selected_courses.Items.Count; i1++)
        {
            string courseNum = lbox_selected_courses.Items[i1].Value;
            string filterString = "CourseNumberSection = '" + courseNum + "'";
            // Matches CourseNumberSection as text, for example "123X4"; a row is deleted only when
            // exactly one row matches.
            DataRow[] result = dt_shares.Select(filterString);

            if (result.Length == 1)
            {
                result[0].Delete();
            }
        }

        // Delete only marks rows as deleted; AcceptChanges removes them, so binding does not see
        // them.
        dt_shares.AcceptChanges();


        rcb_courses.DataTextField = "CourseName";
        rcb_courses.DataValueField = "CourseNumberSection";
        rcb_courses.DataSource = dt_shares;
        rcb_courses.DataBind();
    }
    /// <summary>
    /// Moves the picked section into the chosen list and clears the combo box for the next search.
    /// An empty value, when nothing was picked, adds nothing.
    /// </summary>
    protected void rcb_courses_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
        li.Value = rcb_courses.SelectedValue.ToString();
        li.Text = rcb_courses.Text.ToString();

        if (li.Value != "")
        {
            lbox_selected_courses.Items.Add(li);
            lbox_selected_courses.DataBind();
        }

        // Now clear out the ComboBox and get ready to search again.
        rcb_courses.SelectedValue = "";
        // Clearing the text as well leaves the box empty for the next pick, with no earlier value
        // kept.
        rcb_courses.Text = "";
        rcb_courses.Focus();

        update_panel_search.Update();
    }
    protected void lbox_selected_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
        li.Value = lbox_selected_courses.SelectedItem.Value.ToString();
        li.Text = lbox_selected_courses.SelectedItem.Text.ToString();

        // ListItem equality compares Text and Value, so removing a new item built from the clicked
        // one removes that entry; clicking an item in the chosen list drops it.
        lbox_selected_courses.Items.Remove(li);

        update_panel_search.Update();
    }
    /// <summary>
    /// Handles a link that carries CourseNum and SectionID in the query string. When both are
    /// numeric and the section exists under the current filters, it switches to semesters (term 1)
    /// and R mode, puts that section in the chosen list and runs search.
    /// </summary>
    protected void CheckForPreselectRequest()
    {
        // Checks both parameters for null and empty; GetValues then takes the first value if a
        // parameter is repeated.
        if ((Request.QueryString["SectionID"] != "") && (Request.QueryString["SectionID"] != null) && (Request.QueryString["CourseNum"] != "") && (Request.QueryString["CourseNum"] != null))
        {
            string preselectedSectionID = Request.QueryString.GetValues("SectionID")[0].ToString();
            string preselectedCourseNum = Request.QueryString.GetValues("CourseNum")[0].ToString();
            long tempTest = 0;
            long tempTest2 = 0;
            // Both values must parse as long, because GetOneCourseSection puts them into the SQL
            // unquoted.
            if ((long.TryParse(preselectedSectionID, out tempTest)) && (long.TryParse(preselectedCourseNum, out tempTest2)))
            {
                DataTable dt = GetOneCourseSection(preselectedCourseNum, preselectedSectionID);

                if (dt.Rows.Count > 0)
                {
                    System.Web.UI.WebControls.ListItem semesterItem = ddl_term_types.Items.FindByValue("2");
                    if (semesterItem != null)
                    {
                        ddl_term_types.ClearSelection();
                        semesterItem.Selected = true;
                    }
                    // With semesters selected, ManageTerms shows the semester radio list, which
                    // getGpaTermType then reads.
                    ManageTerms();

                    // R must be set before ManageSelect, which empties the chosen list; the
                    // section is added afterwards so it stays in the list.
                    rbl_select.SelectedValue = "R";
                    ManageSelect();
                    // Semester 1 is the term that getGpaTermType returns to GetCourseMeets during
                    // the search below.
                    rbl_semesters.SelectedValue = "1";


                    System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
                    li.Text = dt.Rows[0]["CourseName"].ToString();
                    li.Value = dt.Rows[0]["CourseNumberSection"].ToString();

                    lbox_selected_courses.Items.Add(li);

                    search();


                }

            }
        }
    }
    /// <summary>
    /// Returns the one course section with the given numbers, labelled the same way as LoadCourses,
    /// so CheckForPreselectRequest can add it to the chosen list. The period filter still applies,
    /// so a section outside the selected period gives no rows. whereString stays empty, so nothing
    /// follows ORDER BY.
    /// </summary>
    protected DataTable GetOneCourseSection(string courseNum, string sectionID)
    {
        string coursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string TermCodesTableName = "Static_Terms";
        short configYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string whereString = "";

        // The numbers go in unquoted; CheckForPreselectRequest has already checked that both parse
        // as long.
        string filterString = "AND c.CourseNum = " + courseNum + " AND cs.SectionID = " + sectionID + " ";

        // Grab the periods choice.
        string schoolPeriodInput = ddl_periods.SelectedValue;
        string periodSQLFilter = "";
        // If periodInput = "All" or periodInput = "", do not filter by period.  Else grab the value and apply the value.
        if (schoolPeriodInput == "All" || schoolPeriodInput == "")
        {
            // This inequality excludes all periods with values of 255, as 255 indicates something unique presumably to activities.
            periodSQLFilter = "AND cs.Period <> 255 AND cs.Period IS NOT NULL ";
        }
        else
        {
            periodSQLFilter = "AND cs.Period = " + Convert.ToInt16(schoolPeriodInput) + " ";
        }
        string SQL = "SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection ";

        if (configYear >= 2021)
        {
            SQL += ", CAST(CONCAT(c.UserCourseID, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }
        else
        {
            SQL += ", CAST(CONCAT(c.CourseNum, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }

        SQL = SQL
            + ", c.CourseNum AS CourseNumber "
            + ", c.CourseName AS CourseNameShort "
            + ", tc.TermCodeDescShort "
            + ", cs.Period "
            + ", IFNULL(t.Teacher,'') AS Teacher "
            + "FROM " + coursesTableName + " c LEFT JOIN " + courseSectionTableName + " cs "
            + "ON c.CourseNum = cs.CourseNum "
            + "LEFT JOIN " + TermCodesTableName + " tc ON tc.TermCode = cs.TermCode "
            + "LEFT JOIN " + teachersTableName + " t ON cs.Teacher = t.TeacherNumber "
            + "WHERE cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " + periodSQLFilter + filterString;

        if (configYear >= 2021)
        {
            SQL = SQL + "ORDER BY CAST(c.UserCourseID AS SIGNED), cs.TermCode, cs.Period " + whereString + ";";
        }
        else
        {
            SQL = SQL + "ORDER BY c.CourseNum, cs.TermCode, cs.Period " + whereString + ";";
        }

        DataTable dtcourses = DataAccess.RunSqlQuerywithDataTable(SQL);

        return dtcourses;
    }
    #endregion
    #region Periods
    /// <summary>
    /// Fills ddl_periods with 0 through the number of periods in a day, inclusive, then puts "All"
    /// at the top. Example: 7 periods give "All" followed by 0 through 7, nine items in all. With 0
    /// periods, only "All" is listed.
    /// </summary>
    protected void LoadPeriods()
    {
        DataTable t = new DataTable();
        DataColumn c = new DataColumn("perNumber");
        c.DataType = System.Type.GetType("System.Int16");
        t.Columns.Add(c);

        short periodCount = Attendance.GetNumberOfPeriodsInADay();

        if (periodCount != 0)
        {
            for (int i = 0; i <= periodCount; i++)
            {
                t.Rows.Add(t.NewRow());
                // Rows are added in order, so row i holds period i.
                t.Rows[i].SetField(0, Convert.ToInt16(i));
            }
        }

        ddl_periods.DataTextField = "perNumber";
        ddl_periods.DataValueField = "perNumber";
        ddl_periods.DataSource = t;
        // Text and value are the same period number, and that number is what the course queries
        // parse with Convert.ToInt16.
        ddl_periods.DataBind();

        // Add the All to the period ddl
        ddl_periods.Items.Insert(0, new System.Web.UI.WebControls.ListItem("All", "All"));
    }
    /// <summary>
    /// When the period changes, the course search box is reloaded with no text filter for the new
    /// period.
    /// </summary>
    protected void ddl_periods_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Search control LoadCourses is thrown off because of the period selection
        // change, so re-do the query for the courses based on the selected periods option.
        string limit = "LIMIT 150";
        DataTable dtrcb_courses = LoadCourses(limit, "");

        rcb_courses.DataTextField = "CourseName";
        rcb_courses.DataValueField = "CourseNumberSection";
        rcb_courses.DataSource = dtrcb_courses;
        rcb_courses.DataBind();


        rcb_courses.ClearSelection();
        rcb_courses.Focus();


        // Clear out the list of courses that the user has chosen.  Now is the best time to do this, before the UpdatePanel Update() to clear it off screen.
        lbox_selected_courses.Items.Clear();


        // The chosen list has been emptied before this refresh, because GetCourseInfo(string[])
        // looks up every chosen section within the current period filter.
        update_panel_search.Update();
    }
    #endregion
}
