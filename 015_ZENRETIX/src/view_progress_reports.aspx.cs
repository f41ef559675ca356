/*
 * Lets a user pick a student, see that student's classes with per-column percentage labels, and
 * open a stored progress report for one of those classes. On the first request, Page_Load shows
 * only the district panel when logged into the district. Otherwise it checks two privilege values,
 * fills a default student and restores the last student kept in Session["studentID"]. Typing in
 * the combo calls the filtered LoadStudents overload through ItemsRequested, and picking a student
 * looks up its StuRefNum and name, binds rpt_schedule and clears rpt_progress. LinkButton_Cmd runs
 * a query on the publish table and binds the returned HTML into rpt_progress, enabling the print
 * button when a row comes back. The protected helpers each turn one bound value into display text.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelmeLio;
using PrireTiaClasses;
using GalmeNia;
using DorneNia;
using NorleTro;
using Telerik.Web.UI;

public partial class view_progress_reports : System.Web.UI.Page
{
    /// <summary>
    /// Set only in wc_students_SelectedIndexChanged, and read back through StudentRefNum(); a new
    /// page object serves each request, so outside the postback that selected a student this stays
    /// null.
    /// </summary>
    private string sturefnum;
    /// <summary>
    /// Same lifetime as sturefnum: holds "LastName, FirstName" from the lookup query only during
    /// the selecting postback, otherwise null.
    /// </summary>
    private string studentname;
    
    /// <summary>
    /// Sets up the page once per visit; the order is district check, then access check, then
    /// student selection, then control state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip this whole block, so a selection the user makes later is not overwritten
        // by the default or Session student.
        if (!Page.IsPostBack)
        {
            // not available when logged into the district
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // In the district only the district panel is shown; the return also skips the
                // focus and print-button lines at the end of this block.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            else
            {
                // Outside the district the normal page panel is shown and setup continues below.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }

            // check access
            if (CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().GradesPriv != 3)
            {
                wc_students.Enabled = true;

                // Returns the first listed StudentID, or "" when no active student was found, in
                // which case the default below is also "".
                string stuId = LoadStudents();

                // redirected back to same student
                string redirectStudentId = "0";
                // A missing Session entry keeps the "0" marker, which selects the default student
                // below.
                if (Session["studentID"] != null)
                {
                    redirectStudentId = Session["studentID"].ToString();
                }

                // "0" means no earlier student was remembered, so the first student from
                // LoadStudents becomes the selection.
                if (redirectStudentId == "0")
                {
                    wc_students.SelectedValue = stuId;
                }
                else
                {
                    wc_students.SelectedValue = redirectStudentId;

                    // in case non-valid studentID passed, default to first student
                    if (wc_students.SelectedValue == "")
                    {
                        wc_students.SelectedValue = stuId;
                    }
                }

                // Stores whatever selection ended up in the combo so the next visit returns to it;
                // this can be "" when no students were found.
                Session["studentID"] = wc_students.SelectedValue;
            }
            else
            {
                // Response.Redirect with only a URL ends the response, so the focus and button
                // lines below do not run for a refused user.
                Response.Redirect("~/NotAuth.aspx");
            }

            wc_students.Focus();
            // The print button stays off until LinkButton_Cmd loads a report; Update() then
            // re-renders its panel.
            btn_print_progress.Enabled = false;
            update_panel_button.Update();
        }
    }

    /// <summary>
    /// Loads active students ordered by last name only to pick a default: the table is not bound
    /// anywhere, and only the first row's StudentID is returned.
    /// </summary>
    protected string LoadStudents()
    {
        DataTable dtStu = new DataTable();

        // These three flags are passed by position to the Student loaders, which decide what each
        // one does.
        const bool active = true;
        // is building?
        const bool primary_building = true;
        // order by last name?
        const bool order_by_last_name = true;

        // Page_Load returns before calling this when logged into the district, so from there this
        // call always takes the building branch.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dtStu = NorleTro.Student.LoadStudentNamesDistrict(primary_building,
               order_by_last_name, active);
        }
        else
        {
            dtStu = NorleTro.Student.LoadStudentNamesBuilding(primary_building,
               order_by_last_name, active);
        }
        
        // An empty table returns "", which Page_Load then uses as the selected value.
        if (dtStu.Rows.Count > 0)
        {
            // default student is first in the list
            return (dtStu.Rows[0]["StudentID"].ToString());
        }

        return "";
    }

    /// <summary>
    /// Search used by the combo; limit and expression pass straight through to the loaders.
    /// Example: grade "Adults" with expression "smi" becomes LoadStudentNamesByGrade("98", limit,
    /// "smi", false).
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dtStu = new DataTable();

        const bool active = true;
        // is building?
        const bool primary_building = true;
        // order by last name?
        const bool order_by_last_name = true;

        // "All" searches the whole district or building list, depending on the login.
        if (grade == "All")
        {
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dtStu = NorleTro.Student.LoadStudentNamesDistrict(primary_building, limit,
                    expression, order_by_last_name, active);
            }
            else
            {
                dtStu = NorleTro.Student.LoadStudentNamesBuilding(primary_building, limit,
                    expression, order_by_last_name, active);
            }

            // if the dataset is empty, get adults
            if (dtStu.Rows.Count == 0)
            {
                dtStu = NorleTro.Student.LoadStudentNamesByGrade("98", false);
            }
        }
        else
        {
            if (grade == "Adults")
            {
                // The label "Adults" is translated to the "98" grade value the loader expects; any
                // other grade string is passed unchanged.
                grade = "98";
            }
            dtStu = NorleTro.Student.LoadStudentNamesByGrade(grade, limit, expression, false);
        }
        return dtStu;
    }

    /// <summary>
    /// Load-on-demand handler for the combo: e.Text is what the user typed. The grade is always
    /// "All", so only that branch of LoadStudents is used from here.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // 150.ToString() gives "150", so the string passed on is the SQL fragment "LIMIT 150",
        // capping the list at 150 rows.
        string limit = "LIMIT " + 150.ToString();
        // The typed text goes through StringCleaner before it reaches the query-building loaders.
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), "All");
        // Items show FullName and carry StudentID as their value; that value is what SelectedValue
        // and Session["studentID"] later hold.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Loads the class listing for the chosen student and resets the report area. Focus and
    /// print-button reset run even when nothing is loaded.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // load the class listing
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        // An empty selection skips all loading, leaving the schedule and report as they were.
        if (wc_students.SelectedValue != "")
        {
            // Stored before the numeric check below, so even a value that fails parsing is
            // remembered for the next first-load visit.
            Session["studentID"] = wc_students.SelectedValue;

            string stuId = wc_students.SelectedValue;
            long stuIdNum;
            // Only text that parses as a long reaches the SQL string, and the parsed number is
            // what is written into the query; "123" gives WHERE StudentID=123, while "12a" skips
            // the lookup.
            if (stuId.Length > 0 && long.TryParse(stuId, out stuIdNum))
            {
                // Returns the student's StuRefNum and a "Last, First" name built by the database's
                // CONCAT.
                DataTable dtStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
                    + "StuRefNum, CONCAT(LastName, ', ', FirstName) AS FullName FROM " + studentsTable
                    + " WHERE StudentID=" + stuIdNum.ToString());
                // No matching row leaves everything as it was, apart from the focus and button
                // reset at the end.
                if (dtStudent.Rows.Count > 0)
                {
                    // for addition of print button below
                    sturefnum = dtStudent.Rows[0]["StuRefNum"].ToString();
                    studentname = dtStudent.Rows[0]["FullName"].ToString();

                    // The class listing is keyed by StuRefNum, not by StudentID, which is why the
                    // lookup above is needed first.
                    System.Data.DataTable dt = Grades.ProgressReportClassListingByStudent(sturefnum);
                    // Rows sort by PrimaryTerm, then Period, then CourseName; two classes in the
                    // same term and period are ordered by course name.
                    dt.DefaultView.Sort = "PrimaryTerm, Period, CourseName";
                    // An empty filter keeps every row of the listing.
                    dt.DefaultView.RowFilter = "";
                    // A Repeater bound to a DataTable reads its DefaultView, so the sort set above
                    // is what controls the row order.
                    rpt_schedule.DataSource = dt;
                    // Binding raises rpt_schedule_OnItemDataBound once per row. The fields were
                    // set before this call, so StudentRefNum() and StudentName() return this
                    // student while the rows bind.
                    rpt_schedule.DataBind();
                    update_panel_classes.Update();

                    wc_students.Text = "";

                    // clear the progress report
                    rpt_progress.DataSource = null;
                    rpt_progress.DataBind();
                    update_panel_progress.Update();
                }
            }
        }

        wc_students.Focus();
        // The report was just cleared, so printing stays off until a class report is opened again.
        btn_print_progress.Enabled = false;
        update_panel_button.Update();
    }

    /// <summary>
    /// Returns null unless a student was selected earlier in this same request.
    /// </summary>
    protected string StudentRefNum()
    {
        return sturefnum;
    }

    /// <summary>
    /// Same lifetime as StudentRefNum(): null on any request that did not select a student.
    /// </summary>
    protected string StudentName()
    {
        return studentname;
    }

    /// <summary>
    /// Loads one published report. The command argument is used as the whole WHERE condition, and
    /// an empty argument yields a one-row message instead of a table query.
    /// </summary>
    protected void LinkButton_Cmd(object sender, CommandEventArgs e)
    {
        // load the report
        string tablePublish = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        string sql;
        if (e.CommandArgument.ToString().Length > 0)
        {
            string readReport = "";
            // With compression on, the column is read through the database's UNCOMPRESS. Both
            // forms are aliased to reportHTML, so the report template binds the same column name
            // either way.
            if (SqlGenericFunctions.IsCompressionEnabled())
            {
                readReport = "UNCOMPRESS(reportHTML)";
            }
            else
            {
                readReport = "reportHTML";
            }
            // For an argument such as "A=1" the statement ends "FROM <table> WHERE A=1"; the
            // argument text is appended unchanged.
            sql = "SELECT " + readReport + " AS reportHTML FROM " + tablePublish + " WHERE " + e.CommandArgument.ToString();
        }
        else
        {
            // This literal query always returns one row, so the not-found message is shown and the
            // print button is still enabled below.
            sql = "SELECT '<b>No progress report found.</b>' AS reportHTML";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        // Zero rows leaves the print button in whatever state it already had; it is not disabled
        // here.
        if (dt.Rows.Count > 0)
        {
            btn_print_progress.Enabled = true;
            update_panel_button.Update();
        }
        
        // An empty table binds no items, so the report area shows nothing.
        rpt_progress.DataSource = dt;
        rpt_progress.DataBind();
        update_panel_progress.Update();
    }

    /// <summary>
    /// Returns report text from either a string column or a byte-array BLOB. Any other type,
    /// including DBNull, fails the byte[] cast, and a null argument fails at GetType().
    /// </summary>
    protected string ConvertBLOBtoString(object obj)
    {
        string finalStr;
        // Type.GetType("System.String") is typeof(string), so this is an exact type match.
        if (obj.GetType() == Type.GetType("System.String"))
        {
            finalStr = obj.ToString();
        }
        else
        {
            byte[] dataBytes = (byte[])obj;
            // Reads each byte as an ISO-8859-1 character and re-encodes it as UTF-8. Decoding that
            // as UTF-8 maps each byte to the character with the same code; byte 0xE9 becomes C3 A9
            // and then "é".
            dataBytes = System.Text.Encoding.Convert(
               System.Text.Encoding.GetEncoding("iso-8859-1"), 
               System.Text.Encoding.UTF8, dataBytes);
            finalStr = System.Text.Encoding.UTF8.GetString(dataBytes);
        }
        return finalStr;
    }

    /// <summary>
    /// A DBNull value prints as "", so empty cells stay blank instead of showing a lone "%". For
    /// example, 87.5 becomes "87.5%"; a null argument throws at ToString().
    /// </summary>
    protected string FormatPct(object obj)
    {
        string ret = obj.ToString();
        if (ret.Length > 0)
        {
            ret += "%";
        }
        return ret;
    }

    /// <summary>
    /// Appends " = " only to non-empty values, so "12" becomes "12 = " while a blank value stays
    /// "".
    /// </summary>
    protected string FormatPoints(object obj)
    {
        string ret = obj.ToString();
        if (ret.Length > 0)
        {
            ret += " = ";
        }
        return ret;
    }

    /// <summary>
    /// Puts a line break before non-empty text so it renders on its own line; an empty value adds
    /// no break.
    /// </summary>
    protected string FormatMissing(object obj)
    {
        string ret = obj.ToString();
        if (ret.Length > 0)
        {
            ret = " <br /> " + ret;
        }
        return ret;
    }

    /// <summary>
    /// For each schedule row, decides per column 1 to 34 whether the PctN label or the Pct label is
    /// shown. The choice is driven by the row's hidden IsGradeScaleBased label text.
    /// </summary>
    protected void rpt_schedule_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Only item and alternating rows contain these labels; a header or footer row would give
        // null from FindControl and fail on .Text.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // The same read repeats for columns 1 to 34: the flag label's text is the bound value,
            // and a missing label makes .Text throw NullReferenceException.
            Label lblCol1IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col1IsGradeScaleBased");
            bool Col1IsGradeScaleBased = false;
            // Empty text, such as from a DBNull value, keeps the flag false, so the Pct label is
            // shown.
            if (lblCol1IsGradeScaleBased.Text != "")
            {
                // Convert.ToBoolean accepts "true" or "false" in any letter case; text such as "1"
                // throws FormatException and stops the row binding.
                Col1IsGradeScaleBased = Convert.ToBoolean(lblCol1IsGradeScaleBased.Text);
            }

            Label lblCol2IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col2IsGradeScaleBased");
            bool Col2IsGradeScaleBased = false;
            if (lblCol2IsGradeScaleBased.Text != "")
            {
                Col2IsGradeScaleBased = Convert.ToBoolean(lblCol2IsGradeScaleBased.Text);
            }

            Label lblCol3IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col3IsGradeScaleBased");
            bool Col3IsGradeScaleBased = false;
            if (lblCol3IsGradeScaleBased.Text != "")
            {
                Col3IsGradeScaleBased = Convert.ToBoolean(lblCol3IsGradeScaleBased.Text);
            }

            Label lblCol4IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col4IsGradeScaleBased");
            bool Col4IsGradeScaleBased = false;
            if (lblCol4IsGradeScaleBased.Text != "")
            {
                Col4IsGradeScaleBased = Convert.ToBoolean(lblCol4IsGradeScaleBased.Text);
            }

            Label lblCol5IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col5IsGradeScaleBased");
            bool Col5IsGradeScaleBased = false;
            if (lblCol5IsGradeScaleBased.Text != "")
            {
                Col5IsGradeScaleBased = Convert.ToBoolean(lblCol5IsGradeScaleBased.Text);
            }

            Label lblCol6IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col6IsGradeScaleBased");
            bool Col6IsGradeScaleBased = false;
            if (lblCol6IsGradeScaleBased.Text != "")
            {
                Col6IsGradeScaleBased = Convert.ToBoolean(lblCol6IsGradeScaleBased.Text);
            }

            Label lblCol7IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col7IsGradeScaleBased");
            bool Col7IsGradeScaleBased = false;
            if (lblCol7IsGradeScaleBased.Text != "")
            {
                Col7IsGradeScaleBased = Convert.ToBoolean(lblCol7IsGradeScaleBased.Text);
            }

            Label lblCol8IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col8IsGradeScaleBased");
            bool Col8IsGradeScaleBased = false;
            if (lblCol8IsGradeScaleBased.Text != "")
            {
                Col8IsGradeScaleBased = Convert.ToBoolean(lblCol8IsGradeScaleBased.Text);
            }

            Label lblCol9IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col9IsGradeScaleBased");
            bool Col9IsGradeScaleBased = false;
            if (lblCol9IsGradeScaleBased.Text != "")
            {
                Col9IsGradeScaleBased = Convert.ToBoolean(lblCol9IsGradeScaleBased.Text);
            }

            Label lblCol10IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col10IsGradeScaleBased");
            bool Col10IsGradeScaleBased = false;
            if (lblCol10IsGradeScaleBased.Text != "")
            {
                Col10IsGradeScaleBased = Convert.ToBoolean(lblCol10IsGradeScaleBased.Text);
            }

            Label lblCol11IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col11IsGradeScaleBased");
            bool Col11IsGradeScaleBased = false;
            if (lblCol11IsGradeScaleBased.Text != "")
            {
                Col11IsGradeScaleBased = Convert.ToBoolean(lblCol11IsGradeScaleBased.Text);
            }

            Label lblCol12IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col12IsGradeScaleBased");
            bool Col12IsGradeScaleBased = false;
            if (lblCol12IsGradeScaleBased.Text != "")
            {
                Col12IsGradeScaleBased = Convert.ToBoolean(lblCol12IsGradeScaleBased.Text);
            }

            Label lblCol13IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col13IsGradeScaleBased");
            bool Col13IsGradeScaleBased = false;
            if (lblCol13IsGradeScaleBased.Text != "")
            {
                Col13IsGradeScaleBased = Convert.ToBoolean(lblCol13IsGradeScaleBased.Text);
            }

            Label lblCol14IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col14IsGradeScaleBased");
            bool Col14IsGradeScaleBased = false;
            if (lblCol14IsGradeScaleBased.Text != "")
            {
                Col14IsGradeScaleBased = Convert.ToBoolean(lblCol14IsGradeScaleBased.Text);
            }

            Label lblCol15IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col15IsGradeScaleBased");
            bool Col15IsGradeScaleBased = false;
            if (lblCol15IsGradeScaleBased.Text != "")
            {
                Col15IsGradeScaleBased = Convert.ToBoolean(lblCol15IsGradeScaleBased.Text);
            }

            Label lblCol16IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col16IsGradeScaleBased");
            bool Col16IsGradeScaleBased = false;
            if (lblCol16IsGradeScaleBased.Text != "")
            {
                Col16IsGradeScaleBased = Convert.ToBoolean(lblCol16IsGradeScaleBased.Text);
            }

            Label lblCol17IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col17IsGradeScaleBased");
            bool Col17IsGradeScaleBased = false;
            if (lblCol17IsGradeScaleBased.Text != "")
            {
                Col17IsGradeScaleBased = Convert.ToBoolean(lblCol17IsGradeScaleBased.Text);
            }

            Label lblCol18IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col18IsGradeScaleBased");
            bool Col18IsGradeScaleBased = false;
            if (lblCol18IsGradeScaleBased.Text != "")
            {
                Col18IsGradeScaleBased = Convert.ToBoolean(lblCol18IsGradeScaleBased.Text);
            }

            Label lblCol19IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col19IsGradeScaleBased");
            bool Col19IsGradeScaleBased = false;
            if (lblCol19IsGradeScaleBased.Text != "")
            {
                Col19IsGradeScaleBased = Convert.ToBoolean(lblCol19IsGradeScaleBased.Text);
            }

            Label lblCol20IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col20IsGradeScaleBased");
            bool Col20IsGradeScaleBased = false;
            if (lblCol20IsGradeScaleBased.Text != "")
            {
                Col20IsGradeScaleBased = Convert.ToBoolean(lblCol20IsGradeScaleBased.Text);
            }

            Label lblCol21IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col21IsGradeScaleBased");
            bool Col21IsGradeScaleBased = false;
            if (lblCol21IsGradeScaleBased.Text != "")
            {
                Col21IsGradeScaleBased = Convert.ToBoolean(lblCol21IsGradeScaleBased.Text);
            }

            Label lblCol22IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col22IsGradeScaleBased");
            bool Col22IsGradeScaleBased = false;
            if (lblCol22IsGradeScaleBased.Text != "")
            {
                Col22IsGradeScaleBased = Convert.ToBoolean(lblCol22IsGradeScaleBased.Text);
            }

            Label lblCol23IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col23IsGradeScaleBased");
            bool Col23IsGradeScaleBased = false;
            if (lblCol23IsGradeScaleBased.Text != "")
            {
                Col23IsGradeScaleBased = Convert.ToBoolean(lblCol23IsGradeScaleBased.Text);
            }

            Label lblCol24IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col24IsGradeScaleBased");
            bool Col24IsGradeScaleBased = false;
            if (lblCol24IsGradeScaleBased.Text != "")
            {
                Col24IsGradeScaleBased = Convert.ToBoolean(lblCol24IsGradeScaleBased.Text);
            }

            Label lblCol25IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col25IsGradeScaleBased");
            bool Col25IsGradeScaleBased = false;
            if (lblCol25IsGradeScaleBased.Text != "")
            {
                Col25IsGradeScaleBased = Convert.ToBoolean(lblCol25IsGradeScaleBased.Text);
            }

            Label lblCol26IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col26IsGradeScaleBased");
            bool Col26IsGradeScaleBased = false;
            if (lblCol26IsGradeScaleBased.Text != "")
            {
                Col26IsGradeScaleBased = Convert.ToBoolean(lblCol26IsGradeScaleBased.Text);
            }

            Label lblCol27IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col27IsGradeScaleBased");
            bool Col27IsGradeScaleBased = false;
            if (lblCol27IsGradeScaleBased.Text != "")
            {
                Col27IsGradeScaleBased = Convert.ToBoolean(lblCol27IsGradeScaleBased.Text);
            }

            Label lblCol28IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col28IsGradeScaleBased");
            bool Col28IsGradeScaleBased = false;
            if (lblCol28IsGradeScaleBased.Text != "")
            {
                Col28IsGradeScaleBased = Convert.ToBoolean(lblCol28IsGradeScaleBased.Text);
            }

            Label lblCol29IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col29IsGradeScaleBased");
            bool Col29IsGradeScaleBased = false;
            if (lblCol29IsGradeScaleBased.Text != "")
            {
                Col29IsGradeScaleBased = Convert.ToBoolean(lblCol29IsGradeScaleBased.Text);
            }

            Label lblCol30IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col30IsGradeScaleBased");
            bool Col30IsGradeScaleBased = false;
            if (lblCol30IsGradeScaleBased.Text != "")
            {
                Col30IsGradeScaleBased = Convert.ToBoolean(lblCol30IsGradeScaleBased.Text);
            }

            Label lblCol31IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col31IsGradeScaleBased");
            bool Col31IsGradeScaleBased = false;
            if (lblCol31IsGradeScaleBased.Text != "")
            {
                Col31IsGradeScaleBased = Convert.ToBoolean(lblCol31IsGradeScaleBased.Text);
            }

            Label lblCol32IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col32IsGradeScaleBased");
            bool Col32IsGradeScaleBased = false;
            if (lblCol32IsGradeScaleBased.Text != "")
            {
                Col32IsGradeScaleBased = Convert.ToBoolean(lblCol32IsGradeScaleBased.Text);
            }

            Label lblCol33IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col33IsGradeScaleBased");
            bool Col33IsGradeScaleBased = false;
            if (lblCol33IsGradeScaleBased.Text != "")
            {
                Col33IsGradeScaleBased = Convert.ToBoolean(lblCol33IsGradeScaleBased.Text);
            }

            Label lblCol34IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col34IsGradeScaleBased");
            bool Col34IsGradeScaleBased = false;
            if (lblCol34IsGradeScaleBased.Text != "")
            {
                Col34IsGradeScaleBased = Convert.ToBoolean(lblCol34IsGradeScaleBased.Text);
            }

            // Labels shown when a column is not grade-scale based; a label missing from the row
            // template makes its Visible assignment below throw.
            Label col1Pct = (Label)e.Item.FindControl("lbl_Col1Pct");
            Label col2Pct = (Label)e.Item.FindControl("lbl_Col2Pct");
            Label col3Pct = (Label)e.Item.FindControl("lbl_Col3Pct");
            Label col4Pct = (Label)e.Item.FindControl("lbl_Col4Pct");
            Label col5Pct = (Label)e.Item.FindControl("lbl_Col5Pct");
            Label col6Pct = (Label)e.Item.FindControl("lbl_Col6Pct");
            Label col7Pct = (Label)e.Item.FindControl("lbl_Col7Pct");
            Label col8Pct = (Label)e.Item.FindControl("lbl_Col8Pct");
            Label col9Pct = (Label)e.Item.FindControl("lbl_Col9Pct");
            Label col10Pct = (Label)e.Item.FindControl("lbl_Col10Pct");
            Label col11Pct = (Label)e.Item.FindControl("lbl_Col11Pct");
            Label col12Pct = (Label)e.Item.FindControl("lbl_Col12Pct");
            Label col13Pct = (Label)e.Item.FindControl("lbl_Col13Pct");
            Label col14Pct = (Label)e.Item.FindControl("lbl_Col14Pct");
            Label col15Pct = (Label)e.Item.FindControl("lbl_Col15Pct");
            Label col16Pct = (Label)e.Item.FindControl("lbl_Col16Pct");
            Label col17Pct = (Label)e.Item.FindControl("lbl_Col17Pct");
            Label col18Pct = (Label)e.Item.FindControl("lbl_Col18Pct");
            Label col19Pct = (Label)e.Item.FindControl("lbl_Col19Pct");
            Label col20Pct = (Label)e.Item.FindControl("lbl_Col20Pct");
            Label col21Pct = (Label)e.Item.FindControl("lbl_Col21Pct");
            Label col22Pct = (Label)e.Item.FindControl("lbl_Col22Pct");
            Label col23Pct = (Label)e.Item.FindControl("lbl_Col23Pct");
            Label col24Pct = (Label)e.Item.FindControl("lbl_Col24Pct");
            Label col25Pct = (Label)e.Item.FindControl("lbl_Col25Pct");
            Label col26Pct = (Label)e.Item.FindControl("lbl_Col26Pct");
            Label col27Pct = (Label)e.Item.FindControl("lbl_Col27Pct");
            Label col28Pct = (Label)e.Item.FindControl("lbl_Col28Pct");
            Label col29Pct = (Label)e.Item.FindControl("lbl_Col29Pct");
            Label col30Pct = (Label)e.Item.FindControl("lbl_Col30Pct");
            Label col31Pct = (Label)e.Item.FindControl("lbl_Col31Pct");
            Label col32Pct = (Label)e.Item.FindControl("lbl_Col32Pct");
            Label col33Pct = (Label)e.Item.FindControl("lbl_Col33Pct");
            Label col34Pct = (Label)e.Item.FindControl("lbl_Col34Pct");

            // Counterpart labels shown when the column's flag is true.
            Label col1PctN = (Label)e.Item.FindControl("lbl_Col1PctN");
            Label col2PctN = (Label)e.Item.FindControl("lbl_Col2PctN");
            Label col3PctN = (Label)e.Item.FindControl("lbl_Col3PctN");
            Label col4PctN = (Label)e.Item.FindControl("lbl_Col4PctN");
            Label col5PctN = (Label)e.Item.FindControl("lbl_Col5PctN");
            Label col6PctN = (Label)e.Item.FindControl("lbl_Col6PctN");
            Label col7PctN = (Label)e.Item.FindControl("lbl_Col7PctN");
            Label col8PctN = (Label)e.Item.FindControl("lbl_Col8PctN");
            Label col9PctN = (Label)e.Item.FindControl("lbl_Col9PctN");
            Label col10PctN = (Label)e.Item.FindControl("lbl_Col10PctN");
            Label col11PctN = (Label)e.Item.FindControl("lbl_Col11PctN");
            Label col12PctN = (Label)e.Item.FindControl("lbl_Col12PctN");
            Label col13PctN = (Label)e.Item.FindControl("lbl_Col13PctN");
            Label col14PctN = (Label)e.Item.FindControl("lbl_Col14PctN");
            Label col15PctN = (Label)e.Item.FindControl("lbl_Col15PctN");
            Label col16PctN = (Label)e.Item.FindControl("lbl_Col16PctN");
            Label col17PctN = (Label)e.Item.FindControl("lbl_Col17PctN");
            Label col18PctN = (Label)e.Item.FindControl("lbl_Col18PctN");
            Label col19PctN = (Label)e.Item.FindControl("lbl_Col19PctN");
            Label col20PctN = (Label)e.Item.FindControl("lbl_Col20PctN");
            Label col21PctN = (Label)e.Item.FindControl("lbl_Col21PctN");
            Label col22PctN = (Label)e.Item.FindControl("lbl_Col22PctN");
            Label col23PctN = (Label)e.Item.FindControl("lbl_Col23PctN");
            Label col24PctN = (Label)e.Item.FindControl("lbl_Col24PctN");
            Label col25PctN = (Label)e.Item.FindControl("lbl_Col25PctN");
            Label col26PctN = (Label)e.Item.FindControl("lbl_Col26PctN");
            Label col27PctN = (Label)e.Item.FindControl("lbl_Col27PctN");
            Label col28PctN = (Label)e.Item.FindControl("lbl_Col28PctN");
            Label col29PctN = (Label)e.Item.FindControl("lbl_Col29PctN");
            Label col30PctN = (Label)e.Item.FindControl("lbl_Col30PctN");
            Label col31PctN = (Label)e.Item.FindControl("lbl_Col31PctN");
            Label col32PctN = (Label)e.Item.FindControl("lbl_Col32PctN");
            Label col33PctN = (Label)e.Item.FindControl("lbl_Col33PctN");
            Label col34PctN = (Label)e.Item.FindControl("lbl_Col34PctN");

            // Exactly one label of each pair is visible. Flag text "True" shows col1PctN and hides
            // col1Pct, while empty text shows col1Pct.
            if (Col1IsGradeScaleBased)
            {
                col1PctN.Visible = true;
                col1Pct.Visible = false;
            }
            else
            {
                col1PctN.Visible = false;
                col1Pct.Visible = true;
            }

            if (Col2IsGradeScaleBased)
            {
                col2PctN.Visible = true;
                col2Pct.Visible = false;
            }
            else
            {
                col2PctN.Visible = false;
                col2Pct.Visible = true;
            }

            if (Col3IsGradeScaleBased)
            {
                col3PctN.Visible = true;
                col3Pct.Visible = false;
            }
            else
            {
                col3PctN.Visible = false;
                col3Pct.Visible = true;
            }

            if (Col4IsGradeScaleBased)
            {
                col4PctN.Visible = true;
                col4Pct.Visible = false;
            }
            else
            {
                col4PctN.Visible = false;
                col4Pct.Visible = true;
            }

            if (Col5IsGradeScaleBased)
            {
                col5PctN.Visible = true;
                col5Pct.Visible = false;
            }
            else
            {
                col5PctN.Visible = false;
                col5Pct.Visible = true;
            }

            if (Col6IsGradeScaleBased)
            {
                col6PctN.Visible = true;
                col6Pct.Visible = false;
            }
            else
            {
                col6PctN.Visible = false;
                col6Pct.Visible = true;
            }

            if (Col7IsGradeScaleBased)
            {
                col7PctN.Visible = true;
                col7Pct.Visible = false;
            }
            else
            {
                col7PctN.Visible = false;
                col7Pct.Visible = true;
            }

            if (Col8IsGradeScaleBased)
            {
                col8PctN.Visible = true;
                col8Pct.Visible = false;
            }
            else
            {
                col8PctN.Visible = false;
                col8Pct.Visible = true;
            }

            if (Col9IsGradeScaleBased)
            {
                col9PctN.Visible = true;
                col9Pct.Visible = false;
            }
            else
            {
                col9PctN.Visible = false;
                col9Pct.Visible = true;
            }

            if (Col10IsGradeScaleBased)
            {
                col10PctN.Visible = true;
                col10Pct.Visible = false;
            }
            else
            {
                col10PctN.Visible = false;
                col10Pct.Visible = true;
            }

            if (Col11IsGradeScaleBased)
            {
                col11PctN.Visible = true;
                col11Pct.Visible = false;
            }
            else
            {
                col11PctN.Visible = false;
                col11Pct.Visible = true;
            }

            if (Col12IsGradeScaleBased)
            {
                col12PctN.Visible = true;
                col12Pct.Visible = false;
            }
            else
            {
                col12PctN.Visible = false;
                col12Pct.Visible = true;
            }

            if (Col13IsGradeScaleBased)
            {
                col13PctN.Visible = true;
                col13Pct.Visible = false;
            }
            else
            {
                col13PctN.Visible = false;
                col13Pct.Visible = true;
            }

            if (Col14IsGradeScaleBased)
            {
                col14PctN.Visible = true;
                col14Pct.Visible = false;
            }
            else
            {
                col14PctN.Visible = false;
                col14Pct.Visible = true;
            }

            if (Col15IsGradeScaleBased)
            {
                col15PctN.Visible = true;
                col15Pct.Visible = false;
            }
            else
            {
                col15PctN.Visible = false;
                col15Pct.Visible = true;
            }

            if (Col16IsGradeScaleBased)
            {
                col16PctN.Visible = true;
                col16Pct.Visible = false;
            }
            else
            {
                col16PctN.Visible = false;
                col16Pct.Visible = true;
            }

            if (Col17IsGradeScaleBased)
            {
                col17PctN.Visible = true;
                col17Pct.Visible = false;
            }
            else
            {
                col17PctN.Visible = false;
                col17Pct.Visible = true;
            }

            if (Col18IsGradeScaleBased)
            {
                col18PctN.Visible = true;
                col18Pct.Visible = false;
            }
            else
            {
                col18PctN.Visible = false;
                col18Pct.Visible = true;
            }

            if (Col19IsGradeScaleBased)
            {
                col19PctN.Visible = true;
                col19Pct.Visible = false;
            }
            else
            {
                col19PctN.Visible = false;
                col19Pct.Visible = true;
            }

            if (Col20IsGradeScaleBased)
            {
                col20PctN.Visible = true;
                col20Pct.Visible = false;
            }
            else
            {
                col20PctN.Visible = false;
                col20Pct.Visible = true;
            }

            if (Col21IsGradeScaleBased)
            {
                col21PctN.Visible = true;
                col21Pct.Visible = false;
            }
            else
            {
                col21PctN.Visible = false;
                col21Pct.Visible = true;
            }

            if (Col22IsGradeScaleBased)
            {
                col22PctN.Visible = true;
                col22Pct.Visible = false;
            }
            else
            {
                col22PctN.Visible = false;
                col22Pct.Visible = true;
            }

            if (Col23IsGradeScaleBased)
            {
                col23PctN.Visible = true;
                col23Pct.Visible = false;
            }
            else
            {
                col23PctN.Visible = false;
                col23Pct.Visible = true;
            }

            if (Col24IsGradeScaleBased)
            {
                col24PctN.Visible = true;
                col24Pct.Visible = false;
            }
            else
            {
                col24PctN.Visible = false;
                col24Pct.Visible = true;
            }

            if (Col25IsGradeScaleBased)
            {
                col25PctN.Visible = true;
                col25Pct.Visible = false;
            }
            else
            {
                col25PctN.Visible = false;
                col25Pct.Visible = true;
            }

            if (Col26IsGradeScaleBased)
            {
                col26PctN.Visible = true;
                col26Pct.Visible = false;
            }
            else
            {
                col26PctN.Visible = false;
                col26Pct.Visible = true;
            }

            if (Col27IsGradeScaleBased)
            {
                col27PctN.Visible = true;
                col27Pct.Visible = false;
            }
            else
            {
                col27PctN.Visible = false;
                col27Pct.Visible = true;
            }

            if (Col28IsGradeScaleBased)
            {
                col28PctN.Visible = true;
                col28Pct.Visible = false;
            }
            else
            {
                col28PctN.Visible = false;
                col28Pct.Visible = true;
            }

            if (Col29IsGradeScaleBased)
            {
                col29PctN.Visible = true;
                col29Pct.Visible = false;
            }
            else
            {
                col29PctN.Visible = false;
                col29Pct.Visible = true;
            }

            if (Col30IsGradeScaleBased)
            {
                col30PctN.Visible = true;
                col30Pct.Visible = false;
            }
            else
            {
                col30PctN.Visible = false;
                col30Pct.Visible = true;
            }


            if (Col31IsGradeScaleBased)
            {
                col31PctN.Visible = true;
                col31Pct.Visible = false;
            }
            else
            {
                col31PctN.Visible = false;
                col31Pct.Visible = true;
            }

            if (Col32IsGradeScaleBased)
            {
                col32PctN.Visible = true;
                col32Pct.Visible = false;
            }
            else
            {
                col32PctN.Visible = false;
                col32Pct.Visible = true;
            }

            if (Col33IsGradeScaleBased)
            {
                col33PctN.Visible = true;
                col33Pct.Visible = false;
            }
            else
            {
                col33PctN.Visible = false;
                col33Pct.Visible = true;
            }

            // Column 34 is the last pair handled. Another column would need its own flag label,
            // both value labels with matching IDs in the row template, and a block like this one.
            if (Col34IsGradeScaleBased)
            {
                col34PctN.Visible = true;
                col34Pct.Visible = false;
            }
            else
            {
                col34PctN.Visible = false;
                col34Pct.Visible = true;
            }
        }
    }
}
