/*
 * Edits a per-course seating chart, a grid of up to twelve rows by twelve seats in which each seat
 * is a student dropdown, and stores it in the yearly seating-chart table. The page fills a course
 * dropdown from the teacher's sections. The chosen course value is split into course, section and
 * term, which are kept in hidden fields for the later roster and save queries. LoadSeatingCharts
 * binds stored rows padded to twelve, ManageDimensions shows only the first N rows and columns,
 * and ManageStudentDLLs rebinds every seat list so that no student can be picked twice. Any reload
 * must run these three in that order, because each depends on state the one before it sets. Saving
 * builds one batch of INSERTs for new rows and one of UPDATEs for stored rows, then reloads.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using MySql.Data;
using Telerik.Web.UI;
using Telerik.Web.UI.Widgets;
using System.Web.Configuration;
using TelmeLio;
using BririVio;

public partial class seating_charts : System.Web.UI.Page
{

    String todays_date;

    public seating_charts()
    {
        todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    }

    /// <summary>
    /// Runs its setup on the first request only, since later postbacks rebuild the grid through
    /// their own event handlers. It checks substitute access, fills the course list, and either
    /// shows the empty-state panel or loads the first course's chart. Controls are disabled for
    /// substitutes and office users.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int SubstituteNumber = Convert.ToInt32(Session["SubstituteNumber"]);

            // A positive SubstituteNumber in session marks a substitute. Such a user may stay only
            // with gradebook or attendance substitute access. Missing session values convert to 0
            // or false, so a session with no substitute keys skips this check entirely.
            if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0))
            {
                if ((!Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])) && (!Convert.ToBoolean(Session["IsSubstituteAttendanceAccess"])))
                { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }
            }

            // Substitutes who pass the access check still get a read-only page: the grid and the
            // save, clear and dimension controls are disabled.
            if ((SubstituteNumber > 0) )
            { DisableControlsForSubstitutes(); }

            // The course list must be bound before the count check below. It also has to be bound
            // before LoadSeatingCharts, which parses ddl_courses.SelectedValue.
            LoadTeacherCourseSections();

            // With no sections for this teacher, nothing else loads. The hidden course fields stay
            // empty, and LoadStudents would fail to convert them if it were called.
            if (ddl_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible      = true;
                pnl_courses_loaded.Visible          = false;
            }
            else
            {
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;

                // The order matters here. LoadSeatingCharts fills the hidden course fields, binds
                // gv_main and sets ddl_dimensions. ManageDimensions reads that dimension to hide
                // rows and columns. ManageStudentDLLs(true) then reads the seat textboxes of the
                // freshly bound rows and calls LoadStudents, which relies on the hidden fields.
                ddl_courses.SelectedIndex = 0;
                LoadSeatingCharts();
                ManageDimensions();
                ManageStudentDLLs(true);
            }

            update_panel_main.Update();
            update_panel_data.Update();

            // A nonzero OfficeUserID in session makes the page read-only. This runs after loading,
            // so the chart is still shown, just not editable.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            { DisableControls(); }
        }
    }

    /// <summary>
    /// Read-only mode for office users. It disables the whole data panel instead of only the grid,
    /// and refreshes the main update panel so the disabled buttons render.
    /// </summary>
    protected void DisableControls()
    {
        btn_clear.Enabled = false;
        btn_save.Enabled  = false;
        ddl_dimensions.Enabled = false;
        pnl_data.Enabled  = false;

        update_panel_main.Update();
    }

    /// <summary>
    /// Loads the stored chart rows for the selected course, pads the table to twelve rows, binds
    /// gv_main, and selects the stored dimension. It must run before ManageDimensions and
    /// ManageStudentDLLs, which read the grid and the dimension dropdown that it sets.
    /// </summary>
    protected void LoadSeatingCharts()
    {
        // Both table names depend on the current year (and the chart table on the building as
        // well). The chart table is the same one btn_save_Click writes to.
        String SeatingCharts_TN     = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts");
        String Students_TN          = SqlTableDefinitions.GetAYearTablename("Students");
        String GradebookCourse      = ddl_courses.SelectedValue;

        lbl_course_name.Text = ddl_courses.SelectedItem.Text;

        int TeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();

        // The course value has the form course X section Y term. For example, "101X3Y2" has X at 3
        // and Y at 5, which gives course "101" (Substring(0,3)), section "3" (Substring(4,1)) and
        // term "2" (Substring(6,1)). The value needs an X before a Y, or the Substring calls
        // throw.
        int X_position      = GradebookCourse.IndexOf("X");
        int X_position_Plus = X_position + 1;

        int Y_position      = GradebookCourse.IndexOf("Y");
        int Y_position_Plus = Y_position + 1;

        int entire_length   = GradebookCourse.Length;
        
        String CourseNumber    = GradebookCourse.Substring(0, X_position);
        String CourseSectionID = GradebookCourse.Substring(X_position_Plus, Y_position - X_position_Plus);
        String GradeTermCode   = GradebookCourse.Substring(Y_position_Plus, entire_length - Y_position_Plus);

        // These hidden fields carry the parsed keys across postbacks. LoadStudents and
        // btn_save_Click read them rather than parsing the dropdown again.
        hdn_course_number.Value         = CourseNumber;
        hdn_course_section_id.Value     = CourseSectionID;
        hdn_grade_term_code.Value       = GradeTermCode;

        // Returns each stored row's twelve seat values, plus a Photo_n column per seat taken from
        // the student table by matching the seat's student number. The rows are limited to this
        // teacher, course, section and term, and ordered by ID so rows keep their on-screen order
        // between loads. The keys are passed through Convert.ToInt32 first, so they go into the
        // SQL as integers.
        String SeatingCharts_String =
                "SELECT SeatingChartsID" +
                       ", Dimension" +
                       ", Seat_1" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_1) AS Photo_1" +
                       ", Seat_2" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_2) AS Photo_2" +
                       ", Seat_3" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_3) AS Photo_3" +
                       ", Seat_4" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_4) AS Photo_4" +
                       ", Seat_5" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_5) AS Photo_5" +
                       ", Seat_6" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_6) AS Photo_6" +
                       ", Seat_7" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_7) AS Photo_7" +
                       ", Seat_8" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_8) AS Photo_8" +
                       ", Seat_9" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_9) AS Photo_9" +
                       ", Seat_10" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_10) AS Photo_10" +
                       ", Seat_11" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_11) AS Photo_11" +
                       ", Seat_12" +
                       ", (SELECT PhotoFilePath FROM " + Students_TN + " WHERE StuRefnum = sc.Seat_12) AS Photo_12" +
                " FROM " + SeatingCharts_TN + " sc" +
                " WHERE TeacherNumber = " + TeacherNumber.ToString() +
                "   AND CourseNumber = " + Convert.ToInt32(CourseNumber).ToString() +
                "   AND CourseSectionID = " + Convert.ToInt32(CourseSectionID).ToString() +
                "   AND GradeTermCode = " + Convert.ToInt32(GradeTermCode).ToString() +
                " ORDER BY SeatingChartsID;";

        // if there is data to fill in the data table, we'll use the actual dimension
        // otherwise this will auto-fill with a 5x5 chart
        System.Data.DataTable SeatingCharts_DAT = DataAccess.RunSqlQuerywithDataTable(SeatingCharts_String);

        // The stored row count decides how many blank rows to add below, so the grid always has
        // twelve rows to bind.
        int rowCount        = SeatingCharts_DAT.Rows.Count;

        // Used when the course has no stored chart yet. A 5 gives a 5 by 5 chart on first use.
        int charts_DefaultDimension     = 5;

        int charts_MaxDimension       = 12;

        // All stored rows for a course are saved with the same dimension by btn_save_Click, so the
        // first row's value stands for the whole chart.
        if (rowCount > 0)
        {
            charts_DefaultDimension = Convert.ToInt32(SeatingCharts_DAT.Rows[0]["Dimension"]);
        }

        // Pads with blank rows up to twelve. ID 0 marks a row with no stored record, and every
        // seat 0 means empty. Example: three stored rows with dimension 7 get nine blank rows with
        // Dimension 7 appended. Twelve or more stored rows add nothing. btn_save_Click inserts
        // rather than updates any row whose txt_seating_charts_id reads 0.
        for (int i = rowCount; i < charts_MaxDimension; i++)
        {
            DataRow dr = SeatingCharts_DAT.NewRow();
            dr["SeatingChartsID"] = 0;
            dr["Dimension"] = charts_DefaultDimension;
            dr["Seat_1"] = 0;
            dr["Seat_2"] = 0;
            dr["Seat_3"] = 0;
            dr["Seat_4"] = 0;
            dr["Seat_5"] = 0;
            dr["Seat_6"] = 0;
            dr["Seat_7"] = 0;
            dr["Seat_8"] = 0;
            dr["Seat_9"] = 0;
            dr["Seat_10"] = 0;
            dr["Seat_11"] = 0;
            dr["Seat_12"] = 0;
            SeatingCharts_DAT.Rows.Add(dr);
        }

        // Binding raises gv_main_OnRowDataBound for each row, which decides per seat whether its
        // photo shows.
        gv_main.DataSource = SeatingCharts_DAT;
        gv_main.DataBind();

        // ManageDimensions and ManageStudentDLLs read this selection right afterward, so it must
        // be set before they run.
        ddl_dimensions.SelectedValue = charts_DefaultDimension.ToString();
    }

    /// <summary>
    /// Rebinds all twelve seat dropdowns in every grid row. Each list is the course roster minus
    /// students already seated elsewhere in the visible chart, and the student in the seat itself
    /// is kept. With IsLoadData true, the seats come from the bound textboxes, which is the stored
    /// chart. With IsLoadData false, they come from the current dropdown selections, clipped to the
    /// chosen dimension. Example: with dimension 5 and student 1001 in row 0 seat 2, every other
    /// dropdown drops 1001, and row 0 seat 2 keeps and reselects it.
    /// </summary>
    protected void ManageStudentDLLs(bool IsLoadData)
    {
        // The roster is read once per call and copied per dropdown below, so removals for one seat
        // never affect another seat's list.
        DataTable Students_DAT = LoadStudents();

        //FIRST, create a DataTable to hold the students already assigned to a row, so I don't do this again, and will delete the student row from select list
        DataTable Assigned_DAT = new DataTable();
        DataColumn Assigned_DC = new DataColumn();
        Assigned_DC = new DataColumn();
        Assigned_DC.DataType  = System.Type.GetType("System.String");
        Assigned_DC.ColumnName = "StuRefNum";
        Assigned_DAT.Columns.Add(Assigned_DC);

        // The chosen dimension limits both which rows count as occupied and, in selection mode,
        // which seats are read. Seats beyond it are treated as empty.
        int dim = Convert.ToInt32(ddl_dimensions.SelectedValue);

        // First pass: collects every occupied seat in the first dim rows into Assigned_DAT. The
        // second pass needs the full set before it filters any list, because a student seated in a
        // later row must already be excluded from earlier rows.
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            DropDownList ddl_student1   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student1");
            DropDownList ddl_student2   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student2");
            DropDownList ddl_student3   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student3");
            DropDownList ddl_student4   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student4");
            DropDownList ddl_student5   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student5");
            DropDownList ddl_student6   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student6");
            DropDownList ddl_student7   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student7");
            DropDownList ddl_student8   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student8");
            DropDownList ddl_student9   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student9");
            DropDownList ddl_student10  = (DropDownList)gv_main.Rows[i].FindControl("ddl_student10");
            DropDownList ddl_student11  = (DropDownList)gv_main.Rows[i].FindControl("ddl_student11");
            DropDownList ddl_student12  = (DropDownList)gv_main.Rows[i].FindControl("ddl_student12");

            TextBox txt_student1        = (TextBox)gv_main.Rows[i].FindControl("txt_student1");
            TextBox txt_student2        = (TextBox)gv_main.Rows[i].FindControl("txt_student2");
            TextBox txt_student3        = (TextBox)gv_main.Rows[i].FindControl("txt_student3");
            TextBox txt_student4        = (TextBox)gv_main.Rows[i].FindControl("txt_student4");
            TextBox txt_student5        = (TextBox)gv_main.Rows[i].FindControl("txt_student5");
            TextBox txt_student6        = (TextBox)gv_main.Rows[i].FindControl("txt_student6");
            TextBox txt_student7        = (TextBox)gv_main.Rows[i].FindControl("txt_student7");
            TextBox txt_student8        = (TextBox)gv_main.Rows[i].FindControl("txt_student8");
            TextBox txt_student9        = (TextBox)gv_main.Rows[i].FindControl("txt_student9");
            TextBox txt_student10       = (TextBox)gv_main.Rows[i].FindControl("txt_student10");
            TextBox txt_student11       = (TextBox)gv_main.Rows[i].FindControl("txt_student11");
            TextBox txt_student12       = (TextBox)gv_main.Rows[i].FindControl("txt_student12");

            String return_stu1 = "";
            String return_stu2 = "";
            String return_stu3 = "";
            String return_stu4 = "";
            String return_stu5 = "";
            String return_stu6 = "";
            String return_stu7 = "";
            String return_stu8 = "";
            String return_stu9 = "";
            String return_stu10 = "";
            String return_stu11 = "";
            String return_stu12 = "";

            // Load mode reads all twelve textboxes of each row, whatever the dimension. So in rows
            // within the dimension, stored students in seats beyond it still count as assigned.
            if (IsLoadData)
            {
                return_stu1 = txt_student1.Text;
                return_stu2 = txt_student2.Text;
                return_stu3 = txt_student3.Text;
                return_stu4 = txt_student4.Text;
                return_stu5 = txt_student5.Text;
                return_stu6 = txt_student6.Text;
                return_stu7 = txt_student7.Text;
                return_stu8 = txt_student8.Text;
                return_stu9 = txt_student9.Text;
                return_stu10 = txt_student10.Text;
                return_stu11 = txt_student11.Text;
                return_stu12 = txt_student12.Text;
            }
            else
            {
                // Selection mode keeps the first dim seats of each row and forces the rest to "0".
                // When the dimension shrinks, students in the now hidden seats are released back
                // into the other lists. Example: dim 6 keeps seats 1–6 and zeroes 7–12.
                switch (dim)
                {
                    case 5:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = "0";
                        return_stu7 = "0";
                        return_stu8 = "0";
                        return_stu9 = "0";
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";
                        break;
                    case 6:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = "0";
                        return_stu8 = "0";
                        return_stu9 = "0";
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";
                        break;
                    case 7:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = "0";
                        return_stu9 = "0";
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";
                        break;
                    case 8:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = "0";
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";
                        break;
                    case 9:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = ddl_student9.SelectedValue;
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";
                        break;
                    case 10:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = ddl_student9.SelectedValue;
                        return_stu10 = ddl_student10.SelectedValue;
                        return_stu11 = "0";
                        return_stu12 = "0";
                        break;
                    case 11:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = ddl_student9.SelectedValue;
                        return_stu10 = ddl_student10.SelectedValue;
                        return_stu11 = ddl_student11.SelectedValue;
                        return_stu12 = "0";
                        break;
                    case 12:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = ddl_student9.SelectedValue;
                        return_stu10 = ddl_student10.SelectedValue;
                        return_stu11 = ddl_student11.SelectedValue;
                        return_stu12 = ddl_student12.SelectedValue;
                        break;
                }
            }

            // "0" is the blank choice. The i <= dim - 1 test skips hidden rows, so a student left
            // in row 9 of a 7-row chart is not treated as seated. Duplicate rows in Assigned_DAT
            // do no harm, because the later Select only checks whether any row matches.
            if (return_stu1 != "0" && i <= dim - 1)
            {
                DataRow dr1 = Assigned_DAT.NewRow();
                dr1["StuRefNum"] = return_stu1;
                Assigned_DAT.Rows.Add(dr1);
            }
            if (return_stu2 != "0" && i <= dim - 1)
            {
                DataRow dr2 = Assigned_DAT.NewRow();
                dr2["StuRefNum"] = return_stu2;
                Assigned_DAT.Rows.Add(dr2);
            }
            if (return_stu3 != "0" && i <= dim - 1)
            {
                DataRow dr3 = Assigned_DAT.NewRow();
                dr3["StuRefNum"] = return_stu3;
                Assigned_DAT.Rows.Add(dr3);
            }
            if (return_stu4 != "0" && i <= dim - 1)
            {
                DataRow dr4 = Assigned_DAT.NewRow();
                dr4["StuRefNum"] = return_stu4;
                Assigned_DAT.Rows.Add(dr4);
            }
            if (return_stu5 != "0" && i <= dim - 1)
            {
                DataRow dr5 = Assigned_DAT.NewRow();
                dr5["StuRefNum"] = return_stu5;
                Assigned_DAT.Rows.Add(dr5);
            }
            if (return_stu6 != "0" && i <= dim - 1)
            {
                DataRow dr6 = Assigned_DAT.NewRow();
                dr6["StuRefNum"] = return_stu6;
                Assigned_DAT.Rows.Add(dr6);
            }
            if (return_stu7 != "0" && i <= dim - 1)
            {
                DataRow dr7 = Assigned_DAT.NewRow();
                dr7["StuRefNum"] = return_stu7;
                Assigned_DAT.Rows.Add(dr7);
            }
            if (return_stu8 != "0" && i <= dim - 1)
            {
                DataRow dr8 = Assigned_DAT.NewRow();
                dr8["StuRefNum"] = return_stu8;
                Assigned_DAT.Rows.Add(dr8);
            }
            if (return_stu9 != "0" && i <= dim - 1)
            {
                DataRow dr9 = Assigned_DAT.NewRow();
                dr9["StuRefNum"] = return_stu9;
                Assigned_DAT.Rows.Add(dr9);
            }
            if (return_stu10 != "0" && i <= dim - 1)
            {
                DataRow dr10 = Assigned_DAT.NewRow();
                dr10["StuRefNum"] = return_stu10;
                Assigned_DAT.Rows.Add(dr10);
            }
            if (return_stu11 != "0" && i <= dim - 1)
            {
                DataRow dr11 = Assigned_DAT.NewRow();
                dr11["StuRefNum"] = return_stu11;
                Assigned_DAT.Rows.Add(dr11);
            }
            if (return_stu12 != "0" && i <= dim - 1)
            {
                DataRow dr12 = Assigned_DAT.NewRow();
                dr12["StuRefNum"] = return_stu12;
                Assigned_DAT.Rows.Add(dr12);
            }
        }





        // Second pass: for each row, gathers the seat values again in the same way, clears photos
        // for seats beyond the dimension, and rebinds each dropdown. Rows outside the dimension
        // are rebound too, so their lists also exclude assigned students.
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            DropDownList ddl_student1 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student1");
            DropDownList ddl_student2 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student2");
            DropDownList ddl_student3 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student3");
            DropDownList ddl_student4 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student4");
            DropDownList ddl_student5 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student5");
            DropDownList ddl_student6 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student6");
            DropDownList ddl_student7 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student7");
            DropDownList ddl_student8 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student8");
            DropDownList ddl_student9 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student9");
            DropDownList ddl_student10 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student10");
            DropDownList ddl_student11 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student11");
            DropDownList ddl_student12 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student12");

            TextBox txt_student1 = (TextBox)gv_main.Rows[i].FindControl("txt_student1");
            TextBox txt_student2 = (TextBox)gv_main.Rows[i].FindControl("txt_student2");
            TextBox txt_student3 = (TextBox)gv_main.Rows[i].FindControl("txt_student3");
            TextBox txt_student4 = (TextBox)gv_main.Rows[i].FindControl("txt_student4");
            TextBox txt_student5 = (TextBox)gv_main.Rows[i].FindControl("txt_student5");
            TextBox txt_student6 = (TextBox)gv_main.Rows[i].FindControl("txt_student6");
            TextBox txt_student7 = (TextBox)gv_main.Rows[i].FindControl("txt_student7");
            TextBox txt_student8 = (TextBox)gv_main.Rows[i].FindControl("txt_student8");
            TextBox txt_student9 = (TextBox)gv_main.Rows[i].FindControl("txt_student9");
            TextBox txt_student10 = (TextBox)gv_main.Rows[i].FindControl("txt_student10");
            TextBox txt_student11 = (TextBox)gv_main.Rows[i].FindControl("txt_student11");
            TextBox txt_student12 = (TextBox)gv_main.Rows[i].FindControl("txt_student12");

            System.Web.UI.WebControls.Image    image1       = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image1");
            System.Web.UI.WebControls.Image    image2       = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image2");
            System.Web.UI.WebControls.Image    image3       = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image3");
            System.Web.UI.WebControls.Image    image4       = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image4");
            System.Web.UI.WebControls.Image    image5       = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image5");
            System.Web.UI.WebControls.Image    image6       = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image6");
            System.Web.UI.WebControls.Image    image7       = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image7");
            System.Web.UI.WebControls.Image    image8       = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image8");
            System.Web.UI.WebControls.Image    image9       = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image9");
            System.Web.UI.WebControls.Image    image10      = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image10");
            System.Web.UI.WebControls.Image    image11      = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image11");
            System.Web.UI.WebControls.Image    image12      = (System.Web.UI.WebControls.Image)gv_main.Rows[i].FindControl("image12");

            String return_stu1   = "";
            String return_stu2   = "";
            String return_stu3   = "";
            String return_stu4   = "";
            String return_stu5   = "";
            String return_stu6   = "";
            String return_stu7   = "";
            String return_stu8   = "";
            String return_stu9   = "";
            String return_stu10  = "";
            String return_stu11  = "";
            String return_stu12  = "";



            // The seat values are read again from the same source as the first pass. Each
            // dropdown's own student is kept in its list and reselected after binding.
            if (IsLoadData)
            {
                return_stu1 = txt_student1.Text;
                return_stu2 = txt_student2.Text;
                return_stu3 = txt_student3.Text;
                return_stu4 = txt_student4.Text;
                return_stu5 = txt_student5.Text;
                return_stu6 = txt_student6.Text;
                return_stu7 = txt_student7.Text;
                return_stu8 = txt_student8.Text;
                return_stu9 = txt_student9.Text;
                return_stu10 = txt_student10.Text;
                return_stu11 = txt_student11.Text;
                return_stu12 = txt_student12.Text;
            }
            else
            {
                // Same clipping as the first pass. This version also blanks the photo URLs of the
                // seats beyond the dimension, so a photo left from a wider chart is not shown.
                switch (dim)
                {
                    case 5:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = "0";
                        return_stu7 = "0";
                        return_stu8 = "0";
                        return_stu9 = "0";
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";

                        // Only the URL is cleared here. Photo visibility is decided separately in
                        // gv_main_OnRowDataBound and ddl_student_SelectedIndexChanged.
                        image6.ImageUrl     = "";
                        image7.ImageUrl     = "";
                        image8.ImageUrl     = "";
                        image9.ImageUrl     = "";
                        image10.ImageUrl    = "";
                        image11.ImageUrl    = "";
                        image12.ImageUrl    = "";

                        break;
                    case 6:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = "0";
                        return_stu8 = "0";
                        return_stu9 = "0";
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";

                        image7.ImageUrl     = "";
                        image8.ImageUrl     = "";
                        image9.ImageUrl     = "";
                        image10.ImageUrl    = "";
                        image11.ImageUrl    = "";
                        image12.ImageUrl    = "";

                        break;
                    case 7:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = "0";
                        return_stu9 = "0";
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";

                        image8.ImageUrl     = "";
                        image9.ImageUrl     = "";
                        image10.ImageUrl    = "";
                        image11.ImageUrl    = "";
                        image12.ImageUrl    = "";

                        break;
                    case 8:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = "0";
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";

                        image9.ImageUrl     = "";
                        image10.ImageUrl    = "";
                        image11.ImageUrl    = "";
                        image12.ImageUrl    = "";

                        break;
                    case 9:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = ddl_student9.SelectedValue;
                        return_stu10 = "0";
                        return_stu11 = "0";
                        return_stu12 = "0";

                        image10.ImageUrl    = "";
                        image11.ImageUrl    = "";
                        image12.ImageUrl    = "";

                        break;
                    case 10:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = ddl_student9.SelectedValue;
                        return_stu10 = ddl_student10.SelectedValue;
                        return_stu11 = "0";
                        return_stu12 = "0";

                        image11.ImageUrl    = "";
                        image12.ImageUrl    = "";

                        break;
                    case 11:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = ddl_student9.SelectedValue;
                        return_stu10 = ddl_student10.SelectedValue;
                        return_stu11 = ddl_student11.SelectedValue;
                        return_stu12 = "0";

                        image12.ImageUrl    = "";
                        break;
                    case 12:
                        return_stu1 = ddl_student1.SelectedValue;
                        return_stu2 = ddl_student2.SelectedValue;
                        return_stu3 = ddl_student3.SelectedValue;
                        return_stu4 = ddl_student4.SelectedValue;
                        return_stu5 = ddl_student5.SelectedValue;
                        return_stu6 = ddl_student6.SelectedValue;
                        return_stu7 = ddl_student7.SelectedValue;
                        return_stu8 = ddl_student8.SelectedValue;
                        return_stu9 = ddl_student9.SelectedValue;
                        return_stu10 = ddl_student10.SelectedValue;
                        return_stu11 = ddl_student11.SelectedValue;
                        return_stu12 = ddl_student12.SelectedValue;
                        break;
                }
            }

            // Each seat gets its own copy because rows are deleted per seat. The kept student
            // differs from seat to seat, so one shared table cannot serve all twelve lists.
            DataTable Student1_DAT = Students_DAT.Copy();
            DataTable Student2_DAT = Students_DAT.Copy();
            DataTable Student3_DAT = Students_DAT.Copy();
            DataTable Student4_DAT = Students_DAT.Copy();
            DataTable Student5_DAT = Students_DAT.Copy();
            DataTable Student6_DAT = Students_DAT.Copy();
            DataTable Student7_DAT = Students_DAT.Copy();
            DataTable Student8_DAT = Students_DAT.Copy();
            DataTable Student9_DAT = Students_DAT.Copy();
            DataTable Student10_DAT = Students_DAT.Copy();
            DataTable Student11_DAT = Students_DAT.Copy();
            DataTable Student12_DAT = Students_DAT.Copy();

            // Removes every student who is seated anywhere in the visible chart, except the one in
            // this seat. The loop walks by index while calling Delete. AcceptChanges after the
            // loop commits the deletions before binding.
            for (int x = 0; x < Student1_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student1_DAT.Rows[x]["StuRefNum"].ToString();

                    // The filter quotes StuRefNum because Assigned_DAT stores it as a string. A
                    // match means the student sits in some visible seat, possibly this one.
                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        // Keeping this seat's own student lets the SelectedValue assignment below
                        // find it in the list after binding.
                        if (return_stu1 != StuRefNum)
                        {
                            Student1_DAT.Rows[x].Delete();
                        }
                    }
            }

            // Commits the deletions so the bound list contains only the remaining students.
            Student1_DAT.AcceptChanges();

            ddl_student1.DataSource = Student1_DAT;
            ddl_student1.DataTextField = "StudentName";
            ddl_student1.DataValueField = "StuRefNum";
            ddl_student1.DataBind();
            // The blank item with value "0" goes in at index 0 after binding, because DataBind
            // would replace any item added before it. "0" is the value the rest of the page treats
            // as an empty seat.
            ddl_student1.Items.Insert(0, new ListItem("", "0"));
            // Restores this seat's student (or "0" for blank) in the freshly bound list. Without
            // this, every rebind would reset the seat to its first item.
            ddl_student1.SelectedValue = return_stu1;


            // Seat 2 repeats seat 1's steps: filter a private roster copy, keep its own student,
            // bind, add the blank item, and reselect.
            for (int x = 0; x < Student2_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student2_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu2 != StuRefNum)
                        {
                            Student2_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student2_DAT.AcceptChanges();

            ddl_student2.DataSource = Student2_DAT;
            ddl_student2.DataTextField = "StudentName";
            ddl_student2.DataValueField = "StuRefNum";
            ddl_student2.DataBind();
            ddl_student2.Items.Insert(0, new ListItem("", "0"));
            ddl_student2.SelectedValue = return_stu2;


            for (int x = 0; x < Student3_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student3_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu3 != StuRefNum)
                        {
                            Student3_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student3_DAT.AcceptChanges();

            ddl_student3.DataSource = Student3_DAT;
            ddl_student3.DataTextField = "StudentName";
            ddl_student3.DataValueField = "StuRefNum";
            ddl_student3.DataBind();
            ddl_student3.Items.Insert(0, new ListItem("", "0"));
            ddl_student3.SelectedValue = return_stu3;


            for (int x = 0; x < Student4_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student4_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu4 != StuRefNum)
                        {
                            Student4_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student4_DAT.AcceptChanges();

            ddl_student4.DataSource = Student4_DAT;
            ddl_student4.DataTextField = "StudentName";
            ddl_student4.DataValueField = "StuRefNum";
            ddl_student4.DataBind();
            ddl_student4.Items.Insert(0, new ListItem("", "0"));
            ddl_student4.SelectedValue = return_stu4;


            // Seat 5 is the last seat visible at the smallest dimension the code handles (case 5).
            // The seats after it appear only for larger dimensions.
            for (int x = 0; x < Student5_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student5_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu5 != StuRefNum)
                        {
                            Student5_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student5_DAT.AcceptChanges();

            ddl_student5.DataSource     = Student5_DAT;
            ddl_student5.DataTextField  = "StudentName";
            ddl_student5.DataValueField = "StuRefNum";
            ddl_student5.DataBind();
            ddl_student5.Items.Insert(0, new ListItem("", "0"));
            ddl_student5.SelectedValue = return_stu5;



            // Seat 6 and later are zeroed in selection mode whenever the dimension is below their
            // number. Their lists are still rebound so they are ready if the dimension grows.
            for (int x = 0; x < Student6_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student6_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu6 != StuRefNum)
                        {
                            Student6_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student6_DAT.AcceptChanges();

            ddl_student6.DataSource     = Student6_DAT;
            ddl_student6.DataTextField  = "StudentName";
            ddl_student6.DataValueField = "StuRefNum";
            ddl_student6.DataBind();
            ddl_student6.Items.Insert(0, new ListItem("", "0"));
            ddl_student6.SelectedValue  = return_stu6;


            for (int x = 0; x < Student7_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student7_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu7 != StuRefNum)
                        {
                            Student7_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student7_DAT.AcceptChanges();

            ddl_student7.DataSource = Student7_DAT;
            ddl_student7.DataTextField = "StudentName";
            ddl_student7.DataValueField = "StuRefNum";
            ddl_student7.DataBind();
            ddl_student7.Items.Insert(0, new ListItem("", "0"));
            ddl_student7.SelectedValue = return_stu7;


            for (int x = 0; x < Student8_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student8_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu8 != StuRefNum)
                        {
                            Student8_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student8_DAT.AcceptChanges();

            ddl_student8.DataSource = Student8_DAT;
            ddl_student8.DataTextField = "StudentName";
            ddl_student8.DataValueField = "StuRefNum";
            ddl_student8.DataBind();
            ddl_student8.Items.Insert(0, new ListItem("", "0"));
            ddl_student8.SelectedValue = return_stu8;


            for (int x = 0; x < Student9_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student9_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu9 != StuRefNum)
                        {
                            Student9_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student9_DAT.AcceptChanges();

            ddl_student9.DataSource = Student9_DAT;
            ddl_student9.DataTextField = "StudentName";
            ddl_student9.DataValueField = "StuRefNum";
            ddl_student9.DataBind();
            ddl_student9.Items.Insert(0, new ListItem("", "0"));
            ddl_student9.SelectedValue = return_stu9;


            for (int x = 0; x < Student10_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student10_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu10 != StuRefNum)
                        {
                            Student10_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student10_DAT.AcceptChanges();

            ddl_student10.DataSource = Student10_DAT;
            ddl_student10.DataTextField = "StudentName";
            ddl_student10.DataValueField = "StuRefNum";
            ddl_student10.DataBind();
            ddl_student10.Items.Insert(0, new ListItem("", "0"));
            ddl_student10.SelectedValue = return_stu10;


            for (int x = 0; x < Student11_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student11_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu11 != StuRefNum)
                        {
                            Student11_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student11_DAT.AcceptChanges();

            ddl_student11.DataSource = Student11_DAT;
            ddl_student11.DataTextField = "StudentName";
            ddl_student11.DataValueField = "StuRefNum";
            ddl_student11.DataBind();
            ddl_student11.Items.Insert(0, new ListItem("", "0"));
            ddl_student11.SelectedValue = return_stu11;


            // Seat 12 is used only at dimension 12. At any smaller dimension it ends up blank in
            // selection mode.
            for (int x = 0; x < Student12_DAT.Rows.Count; x++)
            {
                String StuRefNum = Student12_DAT.Rows[x]["StuRefNum"].ToString();

                    if (Assigned_DAT.Select("StuRefNum = '" + StuRefNum + "'").Count() > 0)
                    {
                        if (return_stu12 != StuRefNum)
                        {
                            Student12_DAT.Rows[x].Delete();
                        }
                    }
            }

            Student12_DAT.AcceptChanges();

            ddl_student12.DataSource = Student12_DAT;
            ddl_student12.DataTextField = "StudentName";
            ddl_student12.DataValueField = "StuRefNum";
            ddl_student12.DataBind();
            ddl_student12.Items.Insert(0, new ListItem("", "0"));
            // After the last seat, every dropdown in the row holds a list consistent with the
            // assignments gathered in the first pass.
            ddl_student12.SelectedValue = return_stu12;
        }
    }

    /// <summary>
    /// Handles a change in any seat dropdown. It first rebuilds all lists from the current
    /// selections, so the newly chosen student leaves every other list and the student it replaced
    /// returns to them. It then sets the photo next to the changed seat.
    /// </summary>
    protected void ddl_student_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Selection mode is needed here. Load mode would read the stored textboxes and undo the
        // change the user just made.
        ManageStudentDLLs(IsLoadData : false);

        DropDownList    ddl_temp        = (DropDownList)sender;
        String          ddl_temp_ID     = ddl_temp.ID;
        // The blank choice gives 0. Any other value must be numeric, as the StuRefNum values bound
        // into the list are expected to be.
        Int64           ddl_temp_value  = Convert.ToInt64(ddl_temp.SelectedValue);

        // For 0, the lookup normally finds no student and returns an empty path. The visibility
        // rule below hides the image in that case anyway.
        String          photo_file_path = GetPhotoFilePath(ddl_temp_value);

        // The dropdown sits inside a GridViewRow, so its NamingContainer is that row. The image
        // with the matching seat number is then found within the same row.
        GridViewRow parentRow                   = (GridViewRow)ddl_temp.NamingContainer;

        // This placeholder stays in use only if the sender's ID matches none of the cases. The URL
        // set below then goes to an image that is not on the page.
        System.Web.UI.WebControls.Image temp_image = new System.Web.UI.WebControls.Image();

        switch (ddl_temp_ID)
        {
            case "ddl_student1":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image1");
                break;
            case "ddl_student2":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image2");
                break;
            case "ddl_student3":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image3");
                break;
            case "ddl_student4":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image4");
                break;
            case "ddl_student5":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image5");
                break;
            case "ddl_student6":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image6");
                break;
            case "ddl_student7":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image7");
                break;
            case "ddl_student8":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image8");
                break;
            case "ddl_student9":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image9");
                break;
            case "ddl_student10":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image10");
                break;
            case "ddl_student11":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image11");
                break;
            case "ddl_student12":
                temp_image      = (System.Web.UI.WebControls.Image)parentRow.FindControl("image12");
                break;
        }

        // The URL is set even when the image is hidden, so it is already correct if photos are
        // later shown.
        temp_image.ImageUrl = photo_file_path;
        // Shows the photo only when the session setting allows photos and a real student (not the
        // blank "0") is chosen.
        temp_image.Visible  = (Convert.ToBoolean(Session["ShowStudentPhotos"])) && (ddl_temp_value != 0);

        // Only the data panel is refreshed, because all the changed dropdowns and images are
        // inside it.
        update_panel_data.Update();
    }

    /// <summary>
    /// Looks up one student's photo path in the year's student table. Returns an empty string when
    /// no student has that number, for example when it is 0.
    /// </summary>
    protected String GetPhotoFilePath(Int64 sturefnum)
    {
        String photo_file_path = "";
        String Students_TN = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable Students_DAT =
                        DataAccess.RunSqlQuerywithDataTable(
                            "SELECT PhotoFilePath FROM " + Students_TN +
                            " WHERE StuRefNum = " + sturefnum.ToString() + ";");

        if (Students_DAT.Rows.Count > 0)
        {
            photo_file_path = Students_DAT.Rows[0]["PhotoFilePath"].ToString();
        }

        return photo_file_path;
    }

    /// <summary>
    /// Sets each seat photo's visibility while gv_main binds. A photo shows only when photos are
    /// enabled in session and the bound Seat_n holds a student, meaning it is neither empty nor
    /// "0". Header and footer rows are skipped.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        bool Show_Photos = Convert.ToBoolean(Session["ShowStudentPhotos"]);

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The DataItem is null outside data binding. The check below then falls back to "0",
            // which hides every photo in the row.
            DataRowView drv = e.Row.DataItem as DataRowView;

            for (int i = 1; i <= 12; i++)
            {
                System.Web.UI.WebControls.Image temp_img = (System.Web.UI.WebControls.Image)e.Row.FindControl("image" + i.ToString());

                string seat_val = "0";
                // The column check allows for binding a table that lacks a Seat_n column, which
                // counts as an empty seat.
                if (drv != null && drv.Row.Table.Columns.Contains("Seat_" + i.ToString()))
                {
                    seat_val = drv["Seat_" + i.ToString()].ToString().Trim();
                }

                // Blank rows added by LoadSeatingCharts carry 0 in every seat, so their photos
                // stay hidden.
                bool hasValidSeat = (seat_val != "" && seat_val != "0");

                temp_img.Visible = (Show_Photos && hasValidSeat);
            }
        }
    }

    /// <summary>
    /// Rebinds all twelve seat dropdowns in every row to the full roster and selects the blank
    /// item. Nothing is assigned here, and nothing is written to the database. DataTextField and
    /// DataValueField are not set here, so the binding uses whatever the dropdowns already hold.
    /// </summary>
    protected void btn_random_Click(object sender, EventArgs e)
    {
        DataTable Students_DAT = LoadStudents();

        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            DropDownList ddl_student1 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student1");

            ddl_student1.DataSource = Students_DAT;
            ddl_student1.DataBind();
            ddl_student1.Items.Insert(0, new ListItem("", "0"));
            // Selecting index 0 picks the blank "0" item inserted just before. Every seat
            // therefore reads as empty until the user chooses again.
            ddl_student1.SelectedIndex = 0;

                DropDownList ddl_student2 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student2");

                ddl_student2.DataSource = Students_DAT;
                ddl_student2.DataBind();
                ddl_student2.Items.Insert(0, new ListItem("", "0"));
                ddl_student2.SelectedIndex = 0;

                    DropDownList ddl_student3 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student3");

                    ddl_student3.DataSource = Students_DAT;
                    ddl_student3.DataBind();
                    ddl_student3.Items.Insert(0, new ListItem("", "0"));
                    ddl_student3.SelectedIndex = 0;

                        DropDownList ddl_student4 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student4");

                        ddl_student4.DataSource = Students_DAT;
                        ddl_student4.DataBind();
                        ddl_student4.Items.Insert(0, new ListItem("", "0"));
                        ddl_student4.SelectedIndex = 0;

                            DropDownList ddl_student5 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student5");

                            ddl_student5.DataSource = Students_DAT;
                            ddl_student5.DataBind();
                            ddl_student5.Items.Insert(0, new ListItem("", "0"));
                            ddl_student5.SelectedIndex = 0;

                            DropDownList ddl_student6 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student6");

                            ddl_student6.DataSource = Students_DAT;
                            ddl_student6.DataBind();
                            ddl_student6.Items.Insert(0, new ListItem("", "0"));
                            ddl_student6.SelectedIndex = 0;

                            DropDownList ddl_student7 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student7");

                            ddl_student7.DataSource = Students_DAT;
                            ddl_student7.DataBind();
                            ddl_student7.Items.Insert(0, new ListItem("", "0"));
                            ddl_student7.SelectedIndex = 0;

                            DropDownList ddl_student8 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student8");

                            ddl_student8.DataSource = Students_DAT;
                            ddl_student8.DataBind();
                            ddl_student8.Items.Insert(0, new ListItem("", "0"));
                            ddl_student8.SelectedIndex = 0;

                            DropDownList ddl_student9 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student9");

                            ddl_student9.DataSource = Students_DAT;
                            ddl_student9.DataBind();
                            ddl_student9.Items.Insert(0, new ListItem("", "0"));
                            ddl_student9.SelectedIndex = 0;

                            DropDownList ddl_student10 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student10");

                            ddl_student10.DataSource = Students_DAT;
                            ddl_student10.DataBind();
                            ddl_student10.Items.Insert(0, new ListItem("", "0"));
                            ddl_student10.SelectedIndex = 0;

                            DropDownList ddl_student11 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student11");

                            ddl_student11.DataSource = Students_DAT;
                            ddl_student11.DataBind();
                            ddl_student11.Items.Insert(0, new ListItem("", "0"));
                            ddl_student11.SelectedIndex = 0;

                            DropDownList ddl_student12 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student12");

                            ddl_student12.DataSource = Students_DAT;
                            ddl_student12.DataBind();
                            ddl_student12.Items.Insert(0, new ListItem("", "0"));
                            ddl_student12.SelectedIndex = 0;
        }

        // Both panels are refreshed, since the dropdowns live in the data panel and the buttons in
        // the main one.
        update_panel_main.Update();
        update_panel_data.Update();
    }

    /// <summary>
    /// Empties the chart on screen by rebinding every seat dropdown to the full roster and
    /// selecting the blank item. The stored chart is unchanged until Save runs. Photos are not
    /// cleared here.
    /// </summary>
    protected void btn_clear_Click(object sender, EventArgs e)
    {
        // The whole roster is used with no filtering, because all seats become empty and so no one
        // needs to be excluded.
        DataTable Students_DAT = LoadStudents();

        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            DropDownList ddl_student1 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student1");

            ddl_student1.DataSource = Students_DAT;
            ddl_student1.DataBind();
            ddl_student1.Items.Insert(0, new ListItem("", "0"));
            // Index 0 is the blank "0" item inserted just before, so this seat is saved as 0 if
            // the user saves now.
            ddl_student1.SelectedIndex = 0;

            DropDownList ddl_student2 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student2");

            ddl_student2.DataSource = Students_DAT;
            ddl_student2.DataBind();
            ddl_student2.Items.Insert(0, new ListItem("", "0"));
            ddl_student2.SelectedIndex = 0;

            DropDownList ddl_student3 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student3");

            ddl_student3.DataSource = Students_DAT;
            ddl_student3.DataBind();
            ddl_student3.Items.Insert(0, new ListItem("", "0"));
            ddl_student3.SelectedIndex = 0;

            DropDownList ddl_student4 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student4");

            ddl_student4.DataSource = Students_DAT;
            ddl_student4.DataBind();
            ddl_student4.Items.Insert(0, new ListItem("", "0"));
            ddl_student4.SelectedIndex = 0;

            DropDownList ddl_student5 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student5");

            ddl_student5.DataSource = Students_DAT;
            ddl_student5.DataBind();
            ddl_student5.Items.Insert(0, new ListItem("", "0"));
            ddl_student5.SelectedIndex = 0;

            DropDownList ddl_student6 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student6");

            ddl_student6.DataSource = Students_DAT;
            ddl_student6.DataBind();
            ddl_student6.Items.Insert(0, new ListItem("", "0"));
            ddl_student6.SelectedIndex = 0;

            DropDownList ddl_student7 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student7");

            ddl_student7.DataSource = Students_DAT;
            ddl_student7.DataBind();
            ddl_student7.Items.Insert(0, new ListItem("", "0"));
            ddl_student7.SelectedIndex = 0;

            DropDownList ddl_student8 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student8");

            ddl_student8.DataSource = Students_DAT;
            ddl_student8.DataBind();
            ddl_student8.Items.Insert(0, new ListItem("", "0"));
            ddl_student8.SelectedIndex = 0;

            DropDownList ddl_student9 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student9");

            ddl_student9.DataSource = Students_DAT;
            ddl_student9.DataBind();
            ddl_student9.Items.Insert(0, new ListItem("", "0"));
            ddl_student9.SelectedIndex = 0;

            DropDownList ddl_student10 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student10");

            ddl_student10.DataSource = Students_DAT;
            ddl_student10.DataBind();
            ddl_student10.Items.Insert(0, new ListItem("", "0"));
            ddl_student10.SelectedIndex = 0;

            DropDownList ddl_student11 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student11");

            ddl_student11.DataSource = Students_DAT;
            ddl_student11.DataBind();
            ddl_student11.Items.Insert(0, new ListItem("", "0"));
            ddl_student11.SelectedIndex = 0;

            DropDownList ddl_student12 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student12");

            ddl_student12.DataSource = Students_DAT;
            ddl_student12.DataBind();
            ddl_student12.Items.Insert(0, new ListItem("", "0"));
            // After this, every seat in every row, hidden or not, holds the blank choice.
            ddl_student12.SelectedIndex = 0;
        }

        update_panel_main.Update();
        update_panel_data.Update();
    }

    /// <summary>
    /// Writes all twelve grid rows back to the chart table. A row whose ID textbox reads 0 becomes
    /// an INSERT, and any other row becomes an UPDATE. The chart is then reloaded so new rows get
    /// their IDs and the lists are rebuilt from stored data. Saving a chart that has no stored rows
    /// inserts twelve rows, including all-zero rows for rows outside the dimension.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string TN                   = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingCharts");
        
        int TeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();

        // The keys come from the hidden fields set by LoadSeatingCharts, not from ddl_courses. The
        // chart is saved under the course that was last loaded.
        int CourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int CourseSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int GradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        // The current dimension is written to every row, which is why LoadSeatingCharts can read
        // it from the first stored row.
        int Dimension               = Convert.ToInt32(ddl_dimensions.SelectedValue);

        String InsertClause = "";
        String UpdateClause = "";

        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            // This is the stored SeatingChartsID for the row, or 0 for a padded row. It must parse
            // as an integer.
            int seating_charts_id       = Convert.ToInt32(((TextBox)gv_main.Rows[i].FindControl("txt_seating_charts_id")).Text);
            DropDownList ddl_student1   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student1");

            Int64 stu1 = 0;
            // Visible reads false when the dropdown or a parent control is hidden, and such seats
            // are saved as 0. ManageDimensions hides rows beyond the dimension this way. A visible
            // blank seat also saves as 0, through its "0" value.
            if (ddl_student1.Visible)
            {
                stu1 = Convert.ToInt64(ddl_student1.SelectedValue);
            }
            
            DropDownList ddl_student2   = (DropDownList)gv_main.Rows[i].FindControl("ddl_student2");

            Int64 stu2 = 0;
            if (ddl_student2.Visible)
            {
                stu2 = Convert.ToInt64(ddl_student2.SelectedValue);
            }

            DropDownList ddl_student3 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student3");

            Int64 stu3 = 0;
            if (ddl_student3.Visible)
            {
                stu3 = Convert.ToInt64(ddl_student3.SelectedValue);
            }

            DropDownList ddl_student4 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student4");

            Int64 stu4 = 0;
            if (ddl_student4.Visible)
            {
                stu4 = Convert.ToInt64(ddl_student4.SelectedValue);
            }

            DropDownList ddl_student5 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student5");

            Int64 stu5 = 0;
            if (ddl_student5.Visible)
            {
                stu5 = Convert.ToInt64(ddl_student5.SelectedValue);
            }

            DropDownList ddl_student6 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student6");

            Int64 stu6 = 0;
            if (ddl_student6.Visible)
            {
                stu6 = Convert.ToInt64(ddl_student6.SelectedValue);
            }

            DropDownList ddl_student7 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student7");

            Int64 stu7 = 0;
            if (ddl_student7.Visible)
            {
                stu7 = Convert.ToInt64(ddl_student7.SelectedValue);
            }

            DropDownList ddl_student8 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student8");

            Int64 stu8 = 0;
            if (ddl_student8.Visible)
            {
                stu8 = Convert.ToInt64(ddl_student8.SelectedValue);
            }

            DropDownList ddl_student9 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student9");

            Int64 stu9 = 0;
            if (ddl_student9.Visible)
            {
                stu9 = Convert.ToInt64(ddl_student9.SelectedValue);
            }

            DropDownList ddl_student10 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student10");

            Int64 stu10 = 0;
            if (ddl_student10.Visible)
            {
                stu10 = Convert.ToInt64(ddl_student10.SelectedValue);
            }

            DropDownList ddl_student11 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student11");

            Int64 stu11 = 0;
            if (ddl_student11.Visible)
            {
                stu11 = Convert.ToInt64(ddl_student11.SelectedValue);
            }

            DropDownList ddl_student12 = (DropDownList)gv_main.Rows[i].FindControl("ddl_student12");

            Int64 stu12 = 0;
            if (ddl_student12.Visible)
            {
                stu12 = Convert.ToInt64(ddl_student12.SelectedValue);
            }

            // Example: two stored rows and dimension 5 produce two UPDATE statements (rows 0 and
            // 1) and ten INSERT statements (rows 2 to 11).
            if (seating_charts_id == 0)
            {
                // Statements are appended into one string separated by semicolons, so all the
                // inserts go to the database in a single call.
                InsertClause +=
                "INSERT INTO " + TN +
                " (TeacherNumber, CourseNumber, CourseSectionID, GradeTermCode, Dimension" +
                ", Seat_1" +
                ", Seat_2" +
                ", Seat_3" +
                ", Seat_4" +
                ", Seat_5" +
                ", Seat_6" +
                ", Seat_7" +
                ", Seat_8" +
                ", Seat_9" +
                ", Seat_10" +
                ", Seat_11" +
                ", Seat_12" +
                ") " +
                "VALUES (" + TeacherNumber.ToString() + ", " + CourseNumber.ToString() + ", " + CourseSectionID.ToString() + ", " + GradeTermCode.ToString() + ", " + Dimension.ToString() +
                ", " + stu1.ToString() +
                ", " + stu2.ToString() +
                ", " + stu3.ToString() +
                ", " + stu4.ToString() +
                ", " + stu5.ToString() +
                ", " + stu6.ToString() +
                ", " + stu7.ToString() +
                ", " + stu8.ToString() +
                ", " + stu9.ToString() +
                ", " + stu10.ToString() +
                ", " + stu11.ToString() +
                ", " + stu12.ToString() +
                ");";
            }
            else
            {
                // The WHERE clause also requires this teacher's number, so only a row owned by the
                // current teacher with that ID is changed.
                UpdateClause +=
                    "UPDATE " + TN +
                    " SET Dimension = " + Dimension.ToString() +
                    " , Seat_1 = " + stu1.ToString() +
                    " , Seat_2 = " + stu2.ToString() +
                    " , Seat_3 = " + stu3.ToString() +
                    " , Seat_4 = " + stu4.ToString() +
                    " , Seat_5 = " + stu5.ToString() +
                    " , Seat_6 = " + stu6.ToString() +
                    " , Seat_7 = " + stu7.ToString() +
                    " , Seat_8 = " + stu8.ToString() +
                    " , Seat_9 = " + stu9.ToString() +
                    " , Seat_10 = " + stu10.ToString() +
                    " , Seat_11 = " + stu11.ToString() +
                    " , Seat_12 = " + stu12.ToString() +
                    " WHERE SeatingChartsID = " + seating_charts_id.ToString() +
                    "   AND TeacherNumber = " + TeacherNumber.ToString() + ";";
            }
        }

        // Inserts run before updates. An empty string means there was no row of that kind, and the
        // call is skipped.
        if (InsertClause != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(InsertClause);
        }

        if (UpdateClause != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(UpdateClause);
        }

        // Reloading rebinds the grid from the database, so padded rows get their new IDs. The next
        // save then updates them instead of inserting them again.
        LoadSeatingCharts();
        ManageDimensions();
        ManageStudentDLLs(true);
        update_panel_data.Update();
    }

    /// <summary>
    /// Fills ddl_courses with the current teacher's sections for the default term, and with
    /// non-report-card courses. Sections the teacher reaches only as a second teacher with
    /// gradebook access are left out. The result is sorted by term, period and section name.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int TeacherNumber           = AldaTor.Gradebook.GetCurrentTeacherNum();

        // force all teachers to use semester-based access
        bool IsOnlyShowSemester     = true;

        // The default term code comes from the gradebook session. It selects which sections and
        // extra courses are loaded.
        int CurrentCourseTermCode   = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));

        // get course sections taught by the teacher, as well as his/her secondary course sections
        System.Data.DataTable TeacherCourseSections_DAT =
            AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(
                    TeacherNumber
                    , IsOnlyShowSemester
                    , CurrentCourseTermCode
                    , false
                    , 0
            );

        // After this call, Delete in the loop below only marks rows as deleted instead of removing
        // them at once. Row indexes then stay stable while the loop walks the table.
        TeacherCourseSections_DAT.AcceptChanges();

        // now clean up our data - since we included secondary teachers, we need to remove sections where the user is on Teacher2.
        for (int row_count = 0; row_count < TeacherCourseSections_DAT.Rows.Count; row_count++)
        {
            int sec_courseteacher          = Convert.ToInt32(TeacherCourseSections_DAT.Rows[row_count]["TeacherNumber"]);
            int sec_secondary_teach        = Convert.ToInt32(TeacherCourseSections_DAT.Rows[row_count]["Teacher2GradebookAccess"]);

            // A row is removed only when both are true: the teacher is not the section's main
            // teacher, and the row's Teacher2GradebookAccess is 1. A row where the teacher is the
            // main teacher is always kept.
            if (TeacherNumber != sec_courseteacher && sec_secondary_teach == 1)
            {
                TeacherCourseSections_DAT.Rows[row_count].Delete();
            }
        }

        // this is necessary to finalize the table, and avoid the "This operation cannot be completed when the DataTable is in EditInProgress mode." error message
        TeacherCourseSections_DAT.AcceptChanges();

        // add extra rows for non-report card courses
        System.Data.DataTable extra_non_report_card_courses = AldaTor.Gradebook.LoadTeacherCourseSectionsNonReportCardCourses(TeacherNumber, CurrentCourseTermCode);
        // Merge appends the extra course rows after the deletions are committed. Their columns
        // must match by name, including CourseNumberSection and CourseSectionName, for them to
        // bind.
        TeacherCourseSections_DAT.Merge(extra_non_report_card_courses);

        // Sorting through a DataView and ToTable gives a new table in term, period and name order.
        // That order is what the dropdown shows, so the first entry is what Page_Load selects.
        TeacherCourseSections_DAT = new DataView(TeacherCourseSections_DAT)
        {
            Sort = "GradeTermCode, Period, CourseSectionName"
        }.ToTable();

        // finally, bind the data
        ddl_courses.DataSource = TeacherCourseSections_DAT;
        ddl_courses.DataValueField = "CourseNumberSection"; // combination of course num, section num and term code
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    /// <summary>
    /// Returns the course section's roster with StuRefNum, a "Last, First" StudentName and the
    /// photo path. Every seat dropdown is built from this list. It reads the hidden course fields,
    /// so LoadSeatingCharts must have run first, or Convert.ToInt32 fails on their empty values.
    /// </summary>
    protected System.Data.DataTable LoadStudents()
    {
        String Students_TN = SqlTableDefinitions.GetAYearTablename("Students");
        String GradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        String Categories_TN = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        int Courses = Convert.ToInt32(hdn_course_number.Value);
        int Sections = Convert.ToInt32(hdn_course_section_id.Value);
        int GradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        // Students are limited to the course, the section, the current building and IsMember = 1.
        // The term code appears only in the LEFT JOIN, and DISTINCT collapses any duplicate rows
        // that join or the grade table produces. The REPLACE of '''' removes apostrophes, so a
        // last name containing one sorts as though it were absent.
        System.Data.DataTable Students_DAT =
                    DataAccess.RunSqlQuerywithDataTable(
                        "SELECT DISTINCT s.StuRefNum" +
                            " , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                            " , s.PhotoFilePath" +
                        " FROM " + Students_TN + " s" +
                        " JOIN " + GradesTableName + " g ON s.StuRefNum = g.StuRefNum" +
                        " LEFT JOIN " + Categories_TN + " cat ON g.Courses = cat.CourseNumber AND g.Sections = cat.SectionID AND cat.GradeTermCode = " + GradeTermCode.ToString() +
                        " WHERE g.Courses = " + Courses.ToString() +
                          " AND g.Sections = " + Sections.ToString() +
                          " AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() +
                          " AND s.IsMember = 1" +
                        " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        return Students_DAT;
    }

    /// <summary>
    /// Switching course reloads the chart, dimension and seat lists in the same order as Page_Load.
    /// Unsaved edits to the previous course's chart are discarded.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSeatingCharts();
        ManageDimensions();
        ManageStudentDLLs(true);
        update_panel_data.Update();
    }

    /// <summary>
    /// Shows a dims by dims grid. It hides the first twelve columns and all rows, then shows the
    /// first dims of each. Example: dims 7 leaves columns 0–6 and rows 0–6 visible. The seat
    /// columns are assumed to be columns 0 to 11. The grid needs at least dims rows, which the
    /// padding in LoadSeatingCharts provides.
    /// </summary>
    protected void ManageDimensions()
    {
        int seat_num = 12;
        int dims = Convert.ToInt32(ddl_dimensions.SelectedValue);
        int rows = gv_main.Rows.Count;

        // Everything is hidden first so that a smaller dimension also hides what a previous,
        // larger one showed.
        for (int i = 0; i < seat_num; i++)
        {
            gv_main.Columns[i].Visible = false;
        }

        for (int i = 0; i < dims; i++)
        {
            gv_main.Columns[i].Visible = true;
        }

        for (int i = 0; i < rows; i++)
        {
            gv_main.Rows[i].Visible = false;
        }

        for (int i = 0; i < dims; i++)
        {
            gv_main.Rows[i].Visible = true;
        }
    }

    /// <summary>
    /// Changing the dimension hides rows and columns first, then rebuilds the lists in selection
    /// mode. Students in seats that are now hidden become free for the visible seats. Nothing is
    /// saved until Save runs.
    /// </summary>
    protected void ddl_dimensions_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageDimensions();
        ManageStudentDLLs(IsLoadData : false);
        update_panel_data.Update();
    }

    /// <summary>
    /// Substitute read-only mode. Unlike DisableControls, it disables gv_main itself and not the
    /// data panel, and it does not refresh the main panel. Page_Load refreshes both panels after
    /// calling it.
    /// </summary>
    protected void DisableControlsForSubstitutes()
    {
        btn_clear.Enabled = false;
        btn_save.Enabled  = false;
        ddl_dimensions.Enabled = false;
        gv_main.Enabled   = false;
    }
}
