/*
 * Shows a month calendar of lesson plans for one teacher in the current building. Page_Load fills
 * the teacher list. SetTeacherSchedule then loads that teacher's sections into gv_sections, gives
 * each section a color, and keeps that table in Session["LPColor"]. LoadLessonPlansForTeacher
 * reads the checked grid rows, queries their lesson plans and keeps the result in
 * Session["LessonPlansForATeacher"]. Calendar1_DayRender reads both session tables on each render
 * to draw one colored, clickable panel per plan per day. Because the plan query depends on the
 * grid's check boxes, SetTeacherSchedule must run before LoadLessonPlansForTeacher whenever the
 * teacher changes.
 */
using FileHelpers;
using PrireTia;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AMS.LESSON_PLANS.StaffViewer
{
    public partial class Lesson_Plan_Viewer : System.Web.UI.Page
    {
        /// <summary>
        /// Section colors as HTML color strings, 49 entries. SetTeacherSchedule picks one by row
        /// index modulo 49, so the 50th section gets the same color as the 1st.
        /// </summary>
        private string[] favoriteColorArray = { "#8C66D9", "#65AD89", "#7EC225", "#E6804D", "#AD2D2D", "#DD4477", "#536CA6", "#D96666", "#59BFB3", "#E0C240", "#8997A5", "#3C995B", "#65AD89", "#603F99", "#B373B3", "#3640AD", "#737373", "#E67399", "#B5515D", "#914D14", "#668CD9", "#006600", "#0000FF", "#999966", "#CC33CC", "#009966", "#6633CC", "#CCFFCC", "#006666", "#330099", "#33FFFF", "#6633FF", "#996600", "#996699", "#66FF00", "#9966CC", "#99CCCC", "#FF99FF", "#3300CC", "#0099CC", "#66FF99", "#003300", "#FF6600", "#0066CC", "#99FFFF", "#33CC00", "#FF0033", "#FFFF00", "#99CC99" };

        /// <summary>
        /// Builds the page on the first request only; later postbacks are handled by the dropdown,
        /// check box and calendar event handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // On a postback the grid, dropdown and session tables are not rebuilt here, so they
            // keep the values from earlier requests.
            if (!Page.IsPostBack)
            {
                // Users not logged into a district get only the not-in-district panel and no data
                // is queried.
                if (!Lic_Specs.LoggedIntoDistrict())
                { pnl_notindistrict.Visible = true; pnl_indistrict.Visible = false; }
                else
                {
                    pnl_notindistrict.Visible = false; pnl_indistrict.Visible = true;

                    //Build select statement for creating picking up priv for this app
                    string PrivApplication = CurrentUserSettings.GetCurrentUserPriv(Common.AppNameForPrivileges.AMS_LessonPlanner);

                    //Load teachers in this building
                    LoadTeachers();

                    // The schedule and plan loads need a selected teacher, so they run only when
                    // the building has at least one teacher.
                    if (ddl_teacher_names.Items.Count > 0)
                    {
                        //Load this teachers current schedule on this semester
                        SetTeacherSchedule();

                        //Get all the Lesson Plans for this teacher for the current semester
                        LoadLessonPlansForTeacher();

                        // DayRender compares other-month days against SelectedDate, so it starts
                        // at today's date.
                        Calendar1.SelectedDate = DateTime.Now;
                    }

                    // Refreshes the update panel so the newly bound controls are sent to the
                    // browser.
                    update_panel_main.Update();
                }
            }
        }

        /// <summary>
        /// Loads the teachers.
        /// </summary>
        protected void LoadTeachers()
        {
            string selectstatement;
            DataTable dt;

            // Teacher tables are per school year; the building comes from the current building's
            // license number.
            string SysInfoTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string SysInfoTeachersBuildingTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
            int BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            // Teachers with an empty name are left out, and the list follows SortOrder with
            // TeacherNumber breaking ties.
            selectstatement = "SELECT t.TeacherNumber, t.Teacher FROM " + SysInfoTeachersTablename + " t JOIN " 
                                + SysInfoTeachersBuildingTablename + " tb ON t.TeacherNumber = tb.TeacherNumber "
                                + " WHERE t.Teacher != '' AND tb.BuildingNumber = " + BuildingNumber + " ORDER BY t.SortOrder, t.TeacherNumber;";
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectstatement);

            // The dropdown shows the teacher's name and posts back the TeacherNumber, which
            // SetTeacherSchedule uses as the section filter.
            ddl_teacher_names.DataTextField = "Teacher";
            ddl_teacher_names.DataValueField = "TeacherNumber";
            ddl_teacher_names.DataSource = dt;
            ddl_teacher_names.DataBind();
            ddl_teacher_names.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the lesson plans for teacher.
        /// </summary>
        protected void LoadLessonPlansForTeacher()
        {
            // Lesson plan, course and section tables are per year and building; the teacher table
            // is per year only.
            string DestCoursename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
            string Course_Header = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string Course_Master = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string SysInfoTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

            string[] strSplit_values;
            List<string> CheckedCourseNum = new List<string>();
            List<string> CheckedSections = new List<string>();
            string strWhere = "";
            GridViewRow row;

            // Collects the course number and section of every row whose check box is ticked.
            for (int iLoop = 0; iLoop != gv_sections.Rows.Count; iLoop++)
            {
                row = gv_sections.Rows[iLoop];
                CheckBox cb = (CheckBox)row.FindControl("SelectedCheckBox");

                if (cb.Checked == true)
                {
                    // The row text is split on '-' into course number and section, for example
                    // "1203-2" gives "1203" and "2". Parts after a second '-' are ignored, and
                    // text without any '-' throws an IndexOutOfRangeException.
                    TextBox tb = (TextBox)row.FindControl("txt_CourseSection");
                    strSplit_values = tb.Text.Split('-');
                    CheckedCourseNum.Add(strSplit_values[0].ToString());
                    CheckedSections.Add(strSplit_values[1].ToString());
                }
            }

            //Concatenate string
            strWhere = "";
            // Builds one escaped predicate per checked section, joined by OR, for example
            // "(lp.CourseNumber = '1203' AND lp.SectionID = '2')  OR (lp.CourseNumber = '1410' AND
            // lp.SectionID = '1')".
            for (int iLoop = 0; iLoop != CheckedCourseNum.Count; iLoop++)
            {
                strWhere += "(lp.CourseNumber = '" + MySqlHelper.EscapeString(CheckedCourseNum[iLoop]) + "' AND lp.SectionID = '" + MySqlHelper.EscapeString(CheckedSections[iLoop]) + "') ";
                if (iLoop + 1 != CheckedCourseNum.Count)
                { strWhere += " OR "; }
            }

            // With no section checked the WHERE clause would be empty, so no query runs.
            if (strWhere.Length > 0)
            {
                // LEFT JOINs keep a plan even when its section, course or teacher row is missing.
                // Those columns then come back as null. The mm/dd/yyyy string column is what
                // DayRender filters on, and the ascending date order sets the order of panels
                // within a day.
                string SelectStatement = "SELECT c.CourseName, c.CourseNum, cs.SectionID, cs.Period, t.Teacher, lp.LessonPlanDate, "
                                    + " Date_Format(lp.LessonPlanDate, '%m/%d/%Y') AS LessonPlanDateString, lp.LessonPlanText "
                                    + " FROM " + DestCoursename + " lp "
                                    + " LEFT JOIN " + Course_Master + " cs ON lp.CourseNumber = cs.CourseNum AND lp.SectionID = cs.SectionID "
                                    + " LEFT JOIN " + Course_Header + " c ON cs.CourseNum = c.CourseNum "
                                    + " LEFT JOIN " + SysInfoTeachersTablename + " t ON cs.Teacher = t.TeacherNumber "
                                    + " WHERE " + strWhere + " ORDER BY lp.LessonPlanDate ASC; ";

                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SelectStatement);
                // Kept in session so each day cell rendered by Calendar1_DayRender on this or a
                // later request can read it.
                Session["LessonPlansForATeacher"] = dt;
            }
            else
            {
                //If no data was selected, then create Empty DataTable 
                DataTable dt = new DataTable();
                // An empty table with no rows makes DayRender draw no panels.
                Session["LessonPlansForATeacher"] = dt;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the ddl_teacher_names control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void ddl_teacher_names_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The schedule is rebuilt first so the grid shows the new teacher's sections before
            // their plans are read.
            SetTeacherSchedule();
            LoadLessonPlansForTeacher();
            update_panel_main.Update();
        }

        /// <summary>
        /// Called once for each day cell Calendar1 renders, including the leading and trailing days
        /// of the adjacent months.
        /// </summary>
        protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
        {
            //Check to see if this date is out of the selected month range and if so, don't display it.
            if (e.Day.IsOtherMonth == true)
            {
                // Other-month days after SelectedDate are hidden. Other-month days before it stay
                // visible but never get plan panels.
                if (e.Day.Date > Calendar1.SelectedDate)
                {
                    e.Cell.Text = "";
                    e.Cell.Visible = false;
                }
            }
            else
            {
                // The table is null when LoadLessonPlansForTeacher has not stored one in this
                // session; no panels are drawn then.
                DataTable dt = (DataTable)Session["LessonPlansForATeacher"];
                if (dt != null)
                {
                    // The filter below is set on the shared DefaultView of the session table and
                    // is replaced on each call. ToTable copies only the rows for this day.
                    if (dt.Rows.Count > 0)
                    {
                        //Filter DataTable for Date Selected
                        DataView dv = dt.DefaultView;

                        // construct a filter expression, making use of the format strings to specify a range of dates that include all of day 'day'
                        dv.RowFilter = string.Format("LessonPlanDateString >= #{0}# AND LessonPlanDateString < #{1}#",
                              e.Day.Date.ToShortDateString(), e.Day.Date.AddDays(1).ToShortDateString());

                        // write out the results of the filtered view to a new DataTable
                        DataTable dtFiltered = dt.DefaultView.ToTable();

                        //Add a Toolip and text to the Cells
                        for (int iLoop = 0; iLoop != dtFiltered.Rows.Count; iLoop++)
                        {
                            //Create Panel Controls
                            Panel MyPanel = new Panel();
                            // Each plan becomes a bordered, fixed-height panel holding a title box
                            // and a text box.
                            MyPanel.Attributes.Add("ScrollBars", "Vertical");
                            MyPanel.Height = 30;
                            MyPanel.Attributes.Add("Width", "100%");
                            MyPanel.BorderColor = System.Drawing.Color.Black;
                            MyPanel.CssClass = "rounded_corners";
                            MyPanel.BorderWidth = 1;
                            MyPanel.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), "Solid");

                            //Create a Random Panel ID
                            Random RandomNum;
                            RandomNum = new Random();
                            // Random.Next(10) returns 0 to 9; the same number is used in the IDs
                            // of the panel and its title box.
                            int newValue = RandomNum.Next(10);
                            MyPanel.ID = "CalPanel" + newValue.ToString();

                            //Pickup Color for this course from Table
                            DataTable dtColor = (DataTable)Session["LPColor"];
                            // Looks up the section's color in the LPColor table. The color table
                            // names its column Section while the plan table uses SectionID.
                            string RowFilter = "CourseNum='" + dtFiltered.Rows[iLoop]["CourseNum"].ToString() 
                                                + "' AND Section='" + dtFiltered.Rows[iLoop]["SectionID"].ToString() 
                                                + "'";
                            DataRow[] dr = dtColor.Select(RowFilter);
                            // When no color row matches, the panel keeps its default background.
                            if (dr.Length != 0)
                            {
                                MyPanel.BackColor = System.Drawing.ColorTranslator.FromHtml(dr[0]["Color"].ToString()); 
                            }

                            //Add Course Name to the control
                            TextBox MyTextBox = new TextBox();
                            // Title and tooltip read like "Algebra Per 3", built from the course
                            // name and period.
                            MyTextBox.Text = dtFiltered.Rows[iLoop]["CourseName"].ToString() 
                                                + " Per " + dtFiltered.Rows[iLoop]["Period"].ToString();
                            MyTextBox.ToolTip = dtFiltered.Rows[iLoop]["CourseName"].ToString() 
                                                + " Per " + dtFiltered.Rows[iLoop]["Period"].ToString();
                            MyTextBox.Font.Bold = true;
                            MyTextBox.ForeColor = System.Drawing.Color.Black;
                            MyTextBox.Wrap = true;
                            MyTextBox.ID = "CourseName" + newValue.ToString();
                            MyTextBox.Attributes.Add("Width", "100%");
                            MyTextBox.CssClass = "label";                           

                            //Add Lesson Plan Text to the control
                            TextBox MyLPTextBox = new TextBox();
                            MyLPTextBox.Text = dtFiltered.Rows[iLoop]["LessonPlanText"].ToString();
                            MyLPTextBox.ToolTip = dtFiltered.Rows[iLoop]["LessonPlanText"].ToString();
                            MyLPTextBox.Font.Bold = false;
                            MyLPTextBox.ForeColor = System.Drawing.Color.Black;
                            MyLPTextBox.Attributes.Add("Width", "100%");
                            MyLPTextBox.Wrap = true;
                            MyLPTextBox.CssClass = "label";
                            MyLPTextBox.MaxLength = 100;

                            //Add the controls to the panel
                            MyPanel.Controls.Add(MyTextBox);
                            MyPanel.Controls.Add(MyLPTextBox);

                            //Pass Values to Javacript page to display full Lesson Plan
                            string CourseName = dtFiltered.Rows[iLoop]["CourseName"].ToString();
                            // Values are JavaScript-encoded because they are placed inside
                            // single-quoted string literals in the onclick handler.
                            CourseName = HttpUtility.JavaScriptStringEncode(CourseName);
                            string Period = HttpUtility.JavaScriptStringEncode(dtFiltered.Rows[iLoop]["Period"].ToString());
                            string LPDate = HttpUtility.JavaScriptStringEncode(dtFiltered.Rows[iLoop]["LessonPlanDate"].ToString());
                            // The plan text is HTML-encoded first, and only then are line breaks
                            // turned into <br />, so entered markup stays escaped while breaks
                            // still render. "\r\n" is replaced before "\n" and "\r" so that a CRLF
                            // gives one break, not two. The result is JavaScript-encoded last.
                            string LPText = HttpUtility.HtmlEncode(dtFiltered.Rows[iLoop]["LessonPlanText"].ToString());
                            LPText = LPText.Replace("\r\n", "<br />");
                            LPText = LPText.Replace("\n", "<br />");
                            LPText = LPText.Replace("\r", "<br />");
                            LPText = HttpUtility.JavaScriptStringEncode(LPText);
                            string teacher = dtFiltered.Rows[iLoop]["Teacher"].ToString();
                            teacher = HttpUtility.JavaScriptStringEncode(teacher);

                            // Clicking the panel calls the client function ShowLessonPlan with the
                            // plan details; "return false" stops the click from going further.
                            MyPanel.Attributes["onclick"] = "ShowLessonPlan('" + CourseName + "' , '" + Period + "' , '" + LPDate + "' , '" + LPText + "' , '" + teacher + "');return false;";

                            e.Cell.Controls.Add(MyPanel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the teacher schedule.
        /// </summary>
        protected void SetTeacherSchedule()
        {
            // Builds the section list for the teacher selected in ddl_teacher_names and the color
            // table shared with DayRender.
            DataTable _dt;
            string selectstatement;

            string SysInfoTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string Course_Header = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string Course_Master = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            // The terms table name is used as is, not per year or building.
            string staticTerms = "Static_Terms";


            // One row per course and section is kept by the GROUP BY. The teacher filter in WHERE
            // drops courses with no matching section. CourseNumSection has the "course-section"
            // form that LoadLessonPlansForTeacher splits on '-'. Rows are ordered by term and then
            // period.
            selectstatement = "SELECT ts.TeacherNumber, CONCAT(CAST(cs.CourseNum AS CHAR), '-', CAST(cs.SectionID AS CHAR)) AS CourseNumSection, "
                                + " cs.CourseNum, cs.Period, cs.SectionID AS Sections, c.CourseName, c.BlockLength, "
                                + " cs.TermCode, tc.TermCodeDesc AS TermName, ts.Teacher "
                                + " FROM " + Course_Header + " c "
                                + " LEFT JOIN " + Course_Master + " cs ON c.CourseNum = cs.CourseNum "
                                //joined by default Term
                                + " LEFT JOIN " + staticTerms + " tc ON tc.TermCode = cs.TermCode "
                                + " LEFT JOIN " + SysInfoTeachersTablename + " ts ON cs.teacher = ts.TeacherNumber "
                                + " WHERE cs.Teacher = '" + MySqlHelper.EscapeString(ddl_teacher_names.SelectedValue.ToString()) + "'"
                                + " GROUP BY cs.CourseNum, cs.SectionID "
                                + " ORDER BY cs.TermCode, cs.Period; ";

            _dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectstatement);

            // All columns of this table are strings. The Color column does not come from the
            // query; it is filled from favoriteColorArray.
            DataTable table = new DataTable();
            DataColumn column1 = new DataColumn("CourseNum");
            DataColumn column2 = new DataColumn("CourseNumSection");
            DataColumn column3 = new DataColumn("TermName");
            DataColumn column4 = new DataColumn("Period");
            DataColumn column5 = new DataColumn("Section");
            DataColumn column6 = new DataColumn("CourseName");
            DataColumn column7 = new DataColumn("Color");

            column1.DataType = System.Type.GetType("System.String");
            column2.DataType = System.Type.GetType("System.String");
            column3.DataType = System.Type.GetType("System.String");
            column4.DataType = System.Type.GetType("System.String");
            column5.DataType = System.Type.GetType("System.String");
            column6.DataType = System.Type.GetType("System.String");
            column7.DataType = System.Type.GetType("System.String");

            table.Columns.Add(column1);
            table.Columns.Add(column2);
            table.Columns.Add(column3);
            table.Columns.Add(column4);
            table.Columns.Add(column5);
            table.Columns.Add(column6);
            table.Columns.Add(column7);

            //Build the section table with a color for each section
            int iLoop = 0;
            
            //Add each section found for this teacher
            foreach (DataRow dr in _dt.Rows)
            {
                // Copies each section into the new table and gives it the color at its row index
                // modulo 49, for example row 49 gets index 0.
                table.Rows.Add(table.NewRow());
                table.Rows[iLoop]["CourseNum"] = dr["CourseNum"].ToString();
                table.Rows[iLoop]["CourseNumSection"] = dr["CourseNumSection"].ToString();
                table.Rows[iLoop]["TermName"] = dr["TermName"].ToString();
                table.Rows[iLoop]["Period"] = dr["Period"].ToString();
                table.Rows[iLoop]["Section"] = dr["Sections"].ToString();
                table.Rows[iLoop]["CourseName"] = dr["CourseName"].ToString();
                table.Rows[iLoop]["Color"] = favoriteColorArray[iLoop % 49].ToString();
                iLoop++;
            }

            // Binding the grid raises gv_sections_RowDataBound for each row, which paints that
            // row's color swatch.
            gv_sections.DataSource = table;
            gv_sections.DataBind();

            // DayRender matches plans to this table to color their panels.
            Session["LPColor"] = table;
        }

        /// <summary>
        /// Sets each data row's color swatch from the color text bound into the row; header and
        /// footer rows are skipped.
        /// </summary>
        protected void gv_sections_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                TextBox txt_color = (TextBox)e.Row.FindControl("txt_Color");
                Panel panel_color = (Panel)e.Row.FindControl("PanelColor");
                if (panel_color != null)
                {
                    panel_color.BackColor = System.Drawing.ColorTranslator.FromHtml(txt_color.Text);
                }
            }
        }

        /// <summary>
        /// Moves SelectedDate into the newly shown month, so DayRender hides the trailing days of
        /// the next month against it.
        /// </summary>
        protected void MonthChanged(object sender, MonthChangedEventArgs e)
        {
            Calendar1.SelectedDate = e.NewDate;
            update_panel_main.Update();
        }

        /// <summary>
        /// Ticking or clearing a section reloads the plans from the current check boxes and redraws
        /// the calendar with them.
        /// </summary>
        protected void SelectedCheckBox_Changed(object sender, EventArgs e)
        {
            LoadLessonPlansForTeacher();
            Calendar1.DataBind();            
            update_panel_main.Update();
        }    
    }
}
