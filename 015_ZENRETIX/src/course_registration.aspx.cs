/*
 * Builds a course registration report of the students scheduled in courses for the current
 * building. Courses are chosen either as a from/to range of course IDs or as a hand-picked list
 * built through a searchable combo box. The radio list mode decides which inputs show, and the
 * selection stays in the page's controls between postbacks, where GetData_MainTable and
 * GetData_MainTableExport read it. Loading binds a grid in which btn_load_Click inserts a spacer
 * row and a heading row before each course, while exporting passes a flat table through Session
 * values to a CSV download. Throughout, the session year decides whether courses are sorted and
 * shown by UserCourseID or by CourseNum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using BririVio.DTO.Domain.Service;
using ElsaVo;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class course_registration : System.Web.UI.Page
{

    #region Event Handlers

    /// <summary>
    /// This runs its setup on the first request only. When LoggedIntoDistrict returns true, the
    /// in-district panel shows and the method returns before ManageSelect runs. Otherwise the
    /// not-in-district panel shows and the selection area is prepared. Postbacks skip all of this,
    /// so control state from the previous round trip is kept.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // This is registered on every load so the export button does a full postback instead of an
        // async one inside the update panel, because a file download can't be returned through a
        // partial-page response.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export);


        if (!this.Page.IsPostBack)
        {
            #region Restricted access for non state schools

            //********** Restricted access for non state schools **********

            if (Lic_Specs.LoggedIntoDistrict() == false)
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

           

            //********** Restricted access for non MIS **********
            int intUserMISPriv = CurrentUserSettings.GetCurrentUserPriv(2);
            

            this.ManageSelect();

        }
    }
    #endregion

    #region METHODS
    /// <summary>
    /// Switching between range and list mode re-runs the same setup that the first page load uses.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        this.ManageSelect();
    }

    /// <summary>
    /// Swaps the visible placeholder for the chosen mode. "S" shows the from/to boxes and refills
    /// them with the full course range. "R" shows the course picker and empties the picked list so
    /// no courses carry over. Any other value changes no placeholder but still refreshes the panel.
    /// </summary>
    protected void ManageSelect()
    {
        switch (this.rbl_select.SelectedValue.ToString())
        {
            case "S":
                this.ph_sequential.Visible = true;
                this.ph_random.Visible = false;
                this.LoadCourseRange();
                break;
            case "R":
                this.ph_sequential.Visible = false;
                this.ph_random.Visible = true;
                this.lbox_selected_courses.Items.Clear();
                this.LoadCourses("LIMIT 150", "");
                this.rcb_courses.Focus();
                break;
        }
        // Pushes the visibility and text changes to the browser when this runs during an async
        // postback of the search update panel.
        this.update_panel_search.Update();
    }

    /// <summary>
    /// Fills the from/to boxes with the lowest and highest course that has at least one section,
    /// taken from the first and last rows of the sorted result.
    /// </summary>
    protected void LoadCourseRange()
    {


        string courseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        // The session year picks the column used for sorting and display: from the threshold year
        // on it is the text UserCourseID, and before it the numeric CourseNum. The same switch
        // appears in each query method below.
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        //Used in place of DISTINCT to increase results query time
        string query_loadrange = "SELECT c.CourseNum  , UserCourseID " +
                                 "FROM " + courseTable + " c " +
                                 "LEFT JOIN " + sectionTable + " cs ON c.CourseNum = cs.CourseNum " +
                                 "WHERE cs.CourseNum IS NOT NULL ";

        //Mysql needs to cast to an integer in order to sort numbers

        if (schoolSpecsYear >= 2021)
        {
            //2021 - Cast UserCourseID because not all course ID's were only numbers (i.e. ENG1, AGS-E, etc)
            query_loadrange += "ORDER BY CAST(c.UserCourseID AS SIGNED);";
        }
        else
        {
            query_loadrange += "ORDER BY CourseNum;";
        }

        // The LEFT JOIN with cs.CourseNum IS NOT NULL keeps only courses that have sections, one
        // row per section, so a course can repeat. Only the first and last rows are read, so the
        // repeats don't change the result.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_loadrange);

        int count = dt.Rows.Count;

        // With no rows, the text boxes keep whatever they held. Example: sorted IDs 101, 101, 205,
        // 330 give from 101 and to 330. Under the cast sort, IDs with no leading digits such as
        // ENG1 cast to 0 in MySQL and sort first.
        if (count > 0)
        {
            //2021 - Changed from CourseNum to UserCourseID because course ID's started with something other than a number 
            if (schoolSpecsYear >= 2021)
            {
                this.txt_course_from.Text = dt.Rows[0]["UserCourseID"].ToString();
                this.txt_course_to.Text = dt.Rows[count - 1]["UserCourseID"].ToString();
            }
            else
            {
                this.txt_course_from.Text = dt.Rows[0]["CourseNum"].ToString();
                this.txt_course_to.Text = dt.Rows[count - 1]["CourseNum"].ToString();
            }
        }
    }

    /// <summary>
    /// Returns every course's number and name; btn_load_Click passes it to Courses.GrabOneCourse to
    /// get the name for each heading row.
    /// </summary>
    private DataTable GetData_Courses()
    {
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string query = "";

        query = "SELECT CourseNum " +
                    ", CourseName " +
                    "FROM " + tablename_courses + " " +
                    ";";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        return dt;
    }

    /// <summary>
    /// Builds the on-screen report. It fetches student rows sorted by course, then walks them,
    /// inserting a blank spacer row and a heading row before each new course and blanking CourseNum
    /// on the student rows. The heading row holds the course ID in CourseNum and the course name in
    /// Student, so the grid shows each course once per group.
    /// </summary>
    protected void btn_load_Click(object sender, EventArgs e)
    {

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable dt_main = this.GetData_MainTable();
        DataTable dt_courses = this.GetData_Courses();

        // Spacer rows leave every column empty and student rows get CourseNum set to DBNull, so
        // these columns must accept nulls or the inserts and assignments would be rejected.
        dt_main.Columns["CourseNum"].AllowDBNull = true;
        dt_main.Columns["Student"].AllowDBNull = true;
        dt_main.Columns["Stu#"].AllowDBNull = true;
        dt_main.Columns["Grade"].AllowDBNull = true;
        dt_main.Columns["Forced"].AllowDBNull = true;

        int prior = -1;
        int num = -1;
        // rows is the live row count; it grows by two for each inserted course so the loop still
        // reaches the rows pushed down by the inserts.
        int rows = Convert.ToInt32(dt_main.Rows.Count);
        string UserCourseID = "";



        for (int i = 0; i < rows; i++)
        {
            // These values are read from the current data row before any insert, so the heading
            // takes this row's course ID.
            num = Convert.ToInt32(dt_main.Rows[i]["CourseNum"]);

            //Used to display UserCourseID details instead of the CourseNum
            if (schoolSpecsYear >= 2021)
            {
                UserCourseID = dt_main.Rows[i]["UserCourseID"].ToString(); 
            }
            else
            {
                UserCourseID = dt_main.Rows[i]["CourseNum"].ToString(); 
            }


            // Trace with rows [A Smith, A Jones, B Lee]. At i=0 a spacer goes in at 0 and the
            // heading at 1, pushing Smith to 2. The loop then visits Smith and Jones, which share
            // course A, so their CourseNum is cleared. At Lee it inserts the spacer and heading
            // for B, giving spacer, A, Smith, Jones, spacer, B, Lee.
            if (num != prior)
            {
                //Insert course row
                string course = Convert.ToString(Courses.GrabOneCourse(num, dt_courses)["CourseName"]);
                DataRow row = dt_main.NewRow();
                dt_main.Rows.InsertAt(row, i);
                rows++;
                // Advancing i puts the heading after the spacer. After the loop's own increment, i
                // lands back on the original data row, which now matches prior and falls into the
                // else branch.
                i++;
                //Insert heading row
                row = dt_main.NewRow();
                row["CourseNum"] = UserCourseID;
                row["Student"] = course;
                dt_main.Rows.InsertAt(row, i);
                rows++;

                prior = num;
            }
            else
            {
                dt_main.Rows[i]["CourseNum"] = DBNull.Value;
            }
        }

        // UserCourseID was needed only for the heading text and is dropped so it isn't bound to
        // the grid.
        dt_main.Columns.Remove(dt_main.Columns["UserCourseID"]);
        gv_main.DataSource = dt_main;
        gv_main.DataBind();
        // Printing is turned on once a report has been bound.
        btn_print.Enabled = true;
    }


    /// <summary>
    /// Turns a list item value into an SQL integer literal: "42" gives 42, " 7" gives 7 because
    /// int.TryParse accepts surrounding whitespace, and any non-integer such as "abc" gives NULL,
    /// which matches nothing in an IN list. Only digits or NULL reach the query text.
    /// </summary>
    private static string SqlIntegerValue(string value)
    {
        int number;
        return int.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    /// <summary>
    /// Runs the report query for the current building and the user's course selection. Rows come
    /// back sorted by course and then by student, the order btn_load_Click relies on to group them.
    /// </summary>
    private DataTable GetData_MainTable()
    {

        //Get building number
        int CurBuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        //Get current year tables
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_Terms = "Static_Terms";

        string predicate_course = "";

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Range mode compares against the two text boxes, with the escaped values placed inside
        // quotes. In the cast branch, MySQL converts the quoted text to a number when comparing it
        // with the integer cast.
        if (this.rbl_select.SelectedValue == "S")
        {
            //2021 - Cast UserCourseID because not all course ID's were only numbers (i.e. ENG1, AGS-E, etc)
            if (schoolSpecsYear >= 2021) { 
                predicate_course = "AND CAST(c.UserCourseID AS SIGNED) >= '" + MySqlHelper.EscapeString(this.txt_course_from.Text) + "' AND CAST(c.UserCourseID AS SIGNED) <= '" + MySqlHelper.EscapeString(this.txt_course_to.Text) + "' ";
            }
            else { 
                predicate_course = "AND schgr.Courses >= '" + MySqlHelper.EscapeString(this.txt_course_from.Text) + "' AND schgr.Courses <= '" + MySqlHelper.EscapeString(this.txt_course_to.Text) + "' ";
            }

        }
        else
        {
            // List mode joins the picked course numbers into a comma-separated IN list; for
            // example, items 12 and 40 give IN (12,40).
            string list_course = null;
            for (short s = 0; s < this.lbox_selected_courses.Items.Count; s++)
            {
                if (s == 0)
                {
                    list_course = SqlIntegerValue(this.lbox_selected_courses.Items[s].Value);
                }
                else
                {
                    list_course = list_course + "," + SqlIntegerValue(this.lbox_selected_courses.Items[s].Value);
                }
            }
            predicate_course = "AND schgr.Courses IN (" + list_course + ") ";
        }


        // Selects unlocked registrations (SectionLock '0') with a blank Forced column.
        string query1 = "SELECT CAST(schgr.Courses AS SIGNED) AS CourseNum " +
                            ", CONCAT(stu.LastName, ', ', stu.FirstName) AS Student " +
                            ", stu.StudentID AS 'Stu#' " +
                            ", stu.Grade AS Grade " +
                            ", ' ' AS Forced " +
                            ", c.UserCourseID " +
                        "FROM " + tablename_students + " stu " +
                        "JOIN " + tablename_schedulegrades + " schgr ON schgr.StuRefNum = stu.StuRefNum " +
                        "JOIN " + tablename_courses + " c ON c.CourseNum = schgr.Courses " +
                        "WHERE stu.DBBuildingNumber = '" + CurBuilding.ToString() + "' " +
                        "AND stu.IsMember = 1 "
                        + predicate_course + "AND schgr.SectionLock = '0' " +
                        "GROUP BY schgr.Courses, Student " +
                        "ORDER BY schgr.Courses ASC, Student ASC";

        // Selects registrations with SectionLock '99', labelled with the term description of the
        // student's section, which is reached through the sections table.
        string query2 = "SELECT CAST(schgr.Courses AS SIGNED) AS CourseNum " +
                            ", CONCAT(stu.LastName, ', ', stu.FirstName) AS Student " +
                            ", stu.StudentID AS 'Stu#' " +
                            ", stu.Grade AS Grade " +
                            ", CONCAT('Forced into ', s_t.TermCodeDesc) AS Forced " +
                            ", c.UserCourseID " +
                        "FROM " + tablename_students + " stu " +
                        "JOIN " + tablename_schedulegrades + " schgr ON schgr.StuRefNum = stu.StuRefNum " +
                        "JOIN " + tablename_sections + " crssects ON crssects.SectionID = schgr.Sections " +
                        "JOIN " + tablename_courses + " c ON c.CourseNum = schgr.Courses " +
                        "JOIN " + tablename_Terms + " s_t ON s_t.TermCode = crssects.TermCode " +
                        "WHERE stu.DBBuildingNumber = '" + CurBuilding.ToString() + "' " +
                        "AND stu.IsMember = 1 "
                        + predicate_course + "AND schgr.SectionLock = '99' " +
                        "GROUP BY schgr.Courses, Student, schgr.Sections " +
                        "ORDER BY schgr.Courses ASC, Student ASC, schgr.Sections ASC";

        // Selects every non-zero SectionLock, treating it as a term code and labelling it with
        // that term's description. A lock of '99' also qualifies here if the terms table holds
        // that code.
        string query3 = "SELECT CAST(schgr.Courses AS SIGNED) AS CourseNum " +
                            ", CONCAT(stu.LastName, ', ', stu.FirstName) AS Student " +
                            ", stu.StudentID AS 'Stu#' " +
                            ", stu.Grade AS Grade " +
                            ", CONCAT('Forced into ', s_t.TermCodeDesc) AS Forced " +
                            ", c.UserCourseID " +
                        "FROM " + tablename_students + " stu " +
                        "JOIN " + tablename_schedulegrades + " schgr ON schgr.StuRefNum = stu.StuRefNum " +
                        "JOIN " + tablename_courses + " c ON c.CourseNum = schgr.Courses " +
                        "JOIN " + tablename_Terms + " s_t ON s_t.TermCode = schgr.SectionLock " +
                        "WHERE stu.DBBuildingNumber = '" + CurBuilding.ToString() + "' " +
                        "AND stu.IsMember = 1 "
                        + predicate_course + "AND schgr.SectionLock != '0' " +
                        "GROUP BY schgr.Courses, Student, s_t.TermCode " +
                        "ORDER BY schgr.Courses ASC, Student ASC, s_t.TermCode ASC";


        // UNION drops rows that are identical in all six columns, so a student listed twice with
        // the same Forced text appears once. In MySQL, the ORDER BY inside each parenthesised part
        // has no effect without a LIMIT; the trailing ORDER BY sets the final order.
        string query = "(" + query1 + ") " +
                        "UNION " +
                        "(" + query2 + ") " +
                        "UNION " +
                        "(" + query3 + ") ";

        //2021 - Changed sort from CourseNum to UserCourseID because course ID's were returning sorted in odd order
        if (schoolSpecsYear >= 2021) { 
            query += "ORDER BY CAST(UserCourseID AS SIGNED) ASC, Student ASC;";
        }
        else { 
            query += "ORDER BY CourseNum ASC, Student ASC;";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        return dt;
    }

    /// <summary>
    /// Returns courses whose name or ID contains the filter text. CourseName holds the ID and name
    /// joined by ' - ', and CourseNum holds the number, matching the combo box's text and value
    /// fields. The filter is escaped before it goes into the LIKE patterns.
    /// </summary>
    protected DataTable LoadCourses(string limit, string filterString)
    {



        string courseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");


        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string command_SelCourse = "";
        string safeFilter = MySqlHelper.EscapeString(filterString ?? "");

        //2021 - Changed from CourseNum to UserCourseID because course ID's started with something other than a number 
        if (schoolSpecsYear >= 2021)
        {
            command_SelCourse = "SELECT CourseNum " +
                                ", CONCAT(UserCourseID, ' - ', CourseName) AS CourseName " +
                                "FROM " + courseTable + " " +
                                "WHERE (CONCAT(CourseName, '*') LIKE '%" + safeFilter + "%' OR UserCourseID LIKE '%" + safeFilter + "%') " +
                                "ORDER BY CAST(UserCourseID AS SIGNED);";
        }
        else
        {
            command_SelCourse = "SELECT CourseNum " +
                                ", CONCAT(CAST(CourseNum AS CHAR), ' - ', CourseName) AS CourseName " +
                                "FROM " + courseTable + " " +
                                "WHERE (CONCAT(CourseName, '*') LIKE '%" + safeFilter + "%' OR CourseNum LIKE '%" + safeFilter + "%') " +
                                "ORDER BY CourseNum;";
        }


        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(command_SelCourse);

        return dt;
    }
    /// <summary>
    /// Runs as the user types in the combo box. The typed text passes through StringCleaner,
    /// LoadCourses then escapes it, and the matches are bound as the combo's items.
    /// </summary>
    protected void rcb_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 150";
        DataTable dt = this.LoadCourses(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
        this.rcb_courses.DataTextField = "CourseName";
        this.rcb_courses.DataValueField = "CourseNum";
        this.rcb_courses.DataSource = dt;
        this.rcb_courses.DataBind();
    }
    /// <summary>
    /// Moves the picked course into the selected list and empties the combo for the next pick. An
    /// empty value adds nothing. Picking the same course twice adds it twice, which only repeats a
    /// number in the IN list.
    /// </summary>
    protected void rcb_courses_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
        item.Value = this.rcb_courses.SelectedValue;
        item.Text = this.rcb_courses.Text;
        if (item.Value != "")
        {
            this.lbox_selected_courses.Items.Add(item);
            this.lbox_selected_courses.DataBind();
        }
        this.rcb_courses.SelectedValue = "";
        this.rcb_courses.Text = "";
        this.rcb_courses.Focus();
        this.update_panel_search.Update();
    }
    /// <summary>
    /// Clicking an entry removes it. The new ListItem copies the clicked item's value and text, and
    /// ListItemCollection.Remove takes out the first item equal on both, so a duplicate entry loses
    /// one copy per click.
    /// </summary>
    protected void lbox_selected_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
        item.Value = this.lbox_selected_courses.SelectedItem.Value;
        item.Text = this.lbox_selected_courses.SelectedItem.Text;
        this.lbox_selected_courses.Items.Remove(item);
        this.update_panel_search.Update();
    }

    #endregion

    #region EXPORT
    /// <summary>
    /// Runs as a full postback (see Page_Load). It stores the file name, comma delimiter, header
    /// row count and the flat result table in Session, then calls the export routine.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt = search_export();

        //Set Export Details
        Session["ExportFileName"] = "Course_Registration.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;


        //Call Download Method
        PrireTia.Common.ExportFile_To_Text();


    }

    private DataTable search_export()
    {
        DataTable dt = GetData_MainTableExport();

        return dt;
    }

    /// <summary>
    /// Uses the same selection and three-part union as GetData_MainTable, but adds no heading rows
    /// and puts CourseID first. After the query only one course column is kept: CourseID from the
    /// threshold year on, CourseNum before it. Each CSV row therefore carries its own course
    /// identifier.
    /// </summary>
    private DataTable GetData_MainTableExport()
    {

        //Get building number
        int CurBuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        //Get current year tables
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_Terms = "Static_Terms";

        string predicate_course = "";

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (this.rbl_select.SelectedValue == "S")
        {
            //2021 - Cast UserCourseID because not all course ID's were only numbers (i.e. ENG1, AGS-E, etc)
            if (schoolSpecsYear >= 2021) { 
                predicate_course = "AND CAST(c.UserCourseID AS SIGNED) >= '" + MySqlHelper.EscapeString(this.txt_course_from.Text) + "' AND CAST(c.UserCourseID AS SIGNED) <= '" + MySqlHelper.EscapeString(this.txt_course_to.Text) + "' ";
            }
            else { 
                predicate_course = "AND schgr.Courses >= '" + MySqlHelper.EscapeString(this.txt_course_from.Text) + "' AND schgr.Courses <= '" + MySqlHelper.EscapeString(this.txt_course_to.Text) + "' ";
            }

        }
        else
        {
            string list_course = null;
            for (short s = 0; s < this.lbox_selected_courses.Items.Count; s++)
            {
                if (s == 0)
                {
                    list_course = SqlIntegerValue(this.lbox_selected_courses.Items[s].Value);
                }
                else
                {
                    list_course = list_course + "," + SqlIntegerValue(this.lbox_selected_courses.Items[s].Value);
                }
            }
            predicate_course = "AND schgr.Courses IN (" + list_course + ") ";
        }

        string query1 = "SELECT c.UserCourseID AS CourseID" +
                            ", CAST(schgr.Courses AS SIGNED) AS CourseNum " +
                            ", CONCAT(stu.LastName, ', ', stu.FirstName) AS Student " +
                            ", stu.StudentID AS 'Stu#' " +
                            ", stu.Grade AS Grade " +
                            ", ' ' AS Forced " +
                        "FROM " + tablename_students + " stu " +
                        "JOIN " + tablename_schedulegrades + " schgr ON schgr.StuRefNum = stu.StuRefNum " +
                        "JOIN " + tablename_courses + " c ON c.CourseNum = schgr.Courses " +
                        "WHERE stu.DBBuildingNumber = '" + CurBuilding.ToString() + "' " +
                        "AND stu.IsMember = 1 "
                        + predicate_course + "AND schgr.SectionLock = '0' " +
                        "GROUP BY schgr.Courses, Student " +
                        "ORDER BY schgr.Courses ASC, Student ASC";

        string query2 = "SELECT c.UserCourseID AS CourseID" +
                            ", CAST(schgr.Courses AS SIGNED) AS CourseNum " +
                            ", CONCAT(stu.LastName, ', ', stu.FirstName) AS Student " +
                            ", stu.StudentID AS 'Stu#' " +
                            ", stu.Grade AS Grade " +
                            ", CONCAT('Forced into ', s_t.TermCodeDesc) AS Forced " +
                        "FROM " + tablename_students + " stu " +
                        "JOIN " + tablename_schedulegrades + " schgr ON schgr.StuRefNum = stu.StuRefNum " +
                        "JOIN " + tablename_sections + " crssects ON crssects.SectionID = schgr.Sections " +
                        "JOIN " + tablename_courses + " c ON c.CourseNum = schgr.Courses " +
                        "JOIN " + tablename_Terms + " s_t ON s_t.TermCode = crssects.TermCode " +
                        "WHERE stu.DBBuildingNumber = '" + CurBuilding.ToString() + "' " +
                        "AND stu.IsMember = 1 "
                        + predicate_course + "AND schgr.SectionLock = '99' " +
                        "GROUP BY schgr.Courses, Student, schgr.Sections " +
                        "ORDER BY schgr.Courses ASC, Student ASC, schgr.Sections ASC";

        string query3 = "SELECT c.UserCourseID AS CourseID" +
                            ", CAST(schgr.Courses AS SIGNED) AS CourseNum " +
                            ", CONCAT(stu.LastName, ', ', stu.FirstName) AS Student " +
                            ", stu.StudentID AS 'Stu#' " +
                            ", stu.Grade AS Grade " +
                            ", CONCAT('Forced into ', s_t.TermCodeDesc) AS Forced " +
                        "FROM " + tablename_students + " stu " +
                        "JOIN " + tablename_schedulegrades + " schgr ON schgr.StuRefNum = stu.StuRefNum " +
                        "JOIN " + tablename_courses + " c ON c.CourseNum = schgr.Courses " +
                        "JOIN " + tablename_Terms + " s_t ON s_t.TermCode = schgr.SectionLock " +
                        "WHERE stu.DBBuildingNumber = '" + CurBuilding.ToString() + "' " +
                        "AND stu.IsMember = 1 "
                        + predicate_course + "AND schgr.SectionLock != '0' " +
                        "GROUP BY schgr.Courses, Student, s_t.TermCode " +
                        "ORDER BY schgr.Courses ASC, Student ASC, s_t.TermCode ASC";

        string query = "(" + query1 + ") " +
                        "UNION " +
                        "(" + query2 + ") " +
                        "UNION " +
                        "(" + query3 + ") ";

        //2021 - Changed sort from CourseNum to UserCourseID because course ID's were returning sorted in odd order
        if (schoolSpecsYear >= 2021)
        {
            // The final sort can use the alias CourseID because the columns of a union result take
            // the names given in its first part.
            query += "ORDER BY CAST(CourseID AS SIGNED) ASC, Student ASC;";
        }
        else
        {
            query += "ORDER BY CourseNum ASC, Student ASC;";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);


        if (schoolSpecsYear >= 2021)
        {
            dt.Columns.Remove("CourseNum");
        }
        else {
            dt.Columns.Remove("CourseID");
        }


        

        // Commits pending changes so every row is in the Unchanged state before the table is
        // handed to the export.
        dt.AcceptChanges();


        return dt;

    }
    #endregion
}
