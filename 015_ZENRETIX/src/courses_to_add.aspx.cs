/*
 * Lists the current building's courses in a paged GridView and lets a user with edit privilege
 * tick which grade levels, 00 to 12, each course allows. Every rebind goes through LoadAllCourses,
 * which gets rows from GetData_Courses, sorted by the radio-list choice through
 * DetermineSortAndOrderCriteria, and then redraws the pager links and labels. Saving uses an
 * optimistic check: each row carries the formatted UpdateDate it was rendered with.
 * gv_main_RowUpdating writes the 13 flags only if IsDataCurrent finds that value unchanged in the
 * database, and then stamps UpdateDate with NOW(). When the first-request setup runs, it also
 * hides grade columns outside the building's current student grade range.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using BririVio;

public partial class courses_to_add : System.Web.UI.Page
{
    #region Variable Declarations.

    #region Local File Variables

    /// <summary>
    /// Per-request flag: a new page instance is built on every post, so it starts false each time,
    /// and only StopExistingEditing reads it.
    /// </summary>
    bool loadButtonClicked;
    /// <summary>
    /// Row count of the data last bound; LoadAllCourses sets it before Prev_Buttons and
    /// Next_Buttons read it to build link text.
    /// </summary>
    int record_count;
    /// <summary>
    /// SQL expression placed after ORDER BY in GetData_Courses; DetermineSortAndOrderCriteria fills
    /// it and must run first.
    /// </summary>
    string courseSortField = "";

    #endregion


    #region Public properties to associate with ViewState variable (to remember values between page posts)

    /// <summary>
    /// Edit permission is kept in ViewState so it survives postbacks after Page_Load sets it. It
    /// reads as false when never set, which leaves the grid read-only.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return (bool)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }

    #endregion

    #endregion


    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first request; postbacks are driven by the grid, pager
        // and radio-list events.
        if (!IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Returning here skips the defaults, the course load and the column hiding below
                // for this request, so that setup runs only when LoggedIntoDistrict returns false.
                return;
            }

            #region Set default page properties on first load

            // Stored once here, then reused by LoadAllCourses on every bind to show or hide the
            // edit column.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(2);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
                
            lbl_instructions.Text = "Mark the grade levels allowed for each course. This information is used in Schedules->Student->Add Courses.";

            // Gives the radio list a selection so DetermineSortAndOrderCriteria has a
            // SelectedValue to match on the first bind.
            rbl_course_selection_order.Items[0].Selected = true;

            loadButtonClicked = true;

            LoadAllCourses();

            #endregion

            #region Set the grid columns with the grade range (i.e. minimum to maximum grade) for this year only
            string tableName_Students = SqlTableDefinitions.GetAYearTablename("Students");

            // Finds the lowest and highest grade among this year's students in the current
            // building, leaving out rows with grade 98. If no rows match, MIN and MAX return NULL,
            // and Convert.ToInt32 below throws on DBNull.
            DataTable table_grades2 = DataAccess.RunSqlQuerywithDataTable("SELECT MIN(Grade) AS min_grade , MAX(Grade) AS max_grade FROM " + tableName_Students + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND Grade <> 98;");
            int minClassGrade = Convert.ToInt32(table_grades2.Rows[0]["min_grade"]);
            int maxClassGrade = Convert.ToInt32(table_grades2.Rows[0]["max_grade"]);

            // Grid columns 3 to 15 hold grades 12 down to 0, so the column for grade g is 15 - g.
            // The lowest grade hides every column for grades below it: minClassGrade 9 hides
            // columns 7 to 15, which are grades 8 to 0. A minimum of 0, or any value outside 1 to
            // 12, hides nothing here.
            switch (minClassGrade)
            {
                case 12:
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 11:
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 10:
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 9:
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 8:
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 7:
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 6:
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 5:
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 4:
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 3:
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 2:
                    gv_main.Columns[14].Visible = false;
                    gv_main.Columns[15].Visible = false;
                    break;
                case 1:
                    gv_main.Columns[15].Visible = false;
                    break;

                default:
                    break;
            }

            // The highest grade hides every column for grades above it, again with column = 15 -
            // grade. For example, 11 hides only column 3 (grade 12), and 0 hides columns 3 to 14.
            // Together with the switch above, a building with grades 9 to 11 keeps only columns 4,
            // 5 and 6. A maximum of 12, or any value out of range, hides nothing.
            switch (maxClassGrade)
            {
                case 11:
                    gv_main.Columns[3].Visible = false;
                    break;
                case 10:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    break;
                case 9:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    break;
                case 8:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    break;
                case 7:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    break;
                case 6:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    break;
                case 5:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    break;
                case 4:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    break;
                case 3:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    break;
                case 2:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    break;
                case 1:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    break;
                case 0:
                    gv_main.Columns[3].Visible = false;
                    gv_main.Columns[4].Visible = false;
                    gv_main.Columns[5].Visible = false;
                    gv_main.Columns[6].Visible = false;
                    gv_main.Columns[7].Visible = false;
                    gv_main.Columns[8].Visible = false;
                    gv_main.Columns[9].Visible = false;
                    gv_main.Columns[10].Visible = false;
                    gv_main.Columns[11].Visible = false;
                    gv_main.Columns[12].Visible = false;
                    gv_main.Columns[13].Visible = false;
                    gv_main.Columns[14].Visible = false;
                    break;
                default:
                    break;
            }
            #endregion
        }
    }


    /// <summary>
    /// Every handler rebinds through this method. It fetches all courses, binds the whole table and
    /// lets the GridView page it, then sets the page and record labels and the pager links from the
    /// new PageIndex and PageCount.
    /// </summary>
    void LoadAllCourses()
    {
        DataTable courses_table = GetData_Courses();

        // Column 0 follows the edit permission on every bind, so read-only users never get the
        // edit control.
        gv_main.Columns[0].Visible = edit_allowed;
        gv_main.DataSource = courses_table;
        gv_main.DataBind();

        // update Previous and Next button visibility; and text.
        int page = gv_main.PageIndex + 1;
        // Must be set before Prev_Buttons and Next_Buttons run below, since both read it.
        record_count = courses_table.Rows.Count;
        // With 45 rows and PageSize 20 there are 3 pages; on PageIndex 1 this shows "Page 2 of 3".
        lbl_page_count.Text = "Page " + page.ToString() + " of " + gv_main.PageCount.ToString();
        lbl_record_count.Text = record_count.ToString() + " records found";
        // On the first page, First and Previous are disabled and styled read-only; on any other
        // page their text is refreshed and they are enabled.
        if (gv_main.PageIndex == 0)
        {
            lb_first.Enabled = false;
            lb_first.CssClass = "linkbutton_readonly";
            lb_previous.Enabled = false;
            lb_previous.CssClass = "linkbutton_readonly";
        }
        else
        {
            Prev_Buttons();
            lb_first.Enabled = true;
            lb_first.CssClass = "linkbutton";
            lb_previous.Enabled = true;
            lb_previous.CssClass = "linkbutton";
        }

        // Next and Last are handled the same way against the final page index, PageCount - 1.
        if (gv_main.PageIndex == gv_main.PageCount - 1)
        {
            //  On last page
            lb_next.Enabled = false;
            lb_next.CssClass = "linkbutton_readonly";
            lb_last.Enabled = false;
            lb_last.CssClass = "linkbutton_readonly";
        }
        else
        {
            //  Not on last page:
            Next_Buttons();
            lb_next.Enabled = true;
            lb_next.CssClass = "linkbutton";
            lb_last.Enabled = true;
            lb_last.CssClass = "linkbutton";
        }

        // refresh update panel if posback partial
        update_panel_overall.Update();
    }


    /// <summary>
    /// Shared click handler for the four pager links, chosen by CommandArgument. It only moves
    /// PageIndex and then rebinds through LoadAllCourses, which recomputes the link states.
    /// </summary>
    protected void PagerButtonClick(object sender, EventArgs e)
    {
        // don't allow edit if they leave the grid.
        gv_main.EditIndex = -1;

        string btn_CommandArgument = ((LinkButton)sender).CommandArgument;

        switch (btn_CommandArgument)
        {
            case "next":
                // The bounds checks keep PageIndex within 0 to PageCount - 1 for next and prev.
                if (gv_main.PageIndex < gv_main.PageCount - 1)
                {
                    gv_main.PageIndex += 1;
                }
                break;
            case "prev":
                if (gv_main.PageIndex > 0)
                {
                    gv_main.PageIndex -= 1;
                }
                break;
            case "last":
                gv_main.PageIndex = gv_main.PageCount - 1;
                // LoadAllCourses does not call Next_Buttons on the last page, so the Next text set
                // here stays as it is.
                lb_next.Text = "Next >";
                break;
            default:
                // Any other argument is read as a zero-based page index; a non-numeric value makes
                // Convert.ToInt32 throw FormatException.
                gv_main.PageIndex = Convert.ToInt32(btn_CommandArgument);
                lb_previous.Text = "< Prev ";
                break;
        }

        LoadAllCourses();
    }


    /// <summary>
    /// Shows the page size in the Previous link, e.g. "&lt; Prev 20" with PageSize 20.
    /// LoadAllCourses calls it only off the first page and after setting record_count, so both
    /// conditions hold on that path.
    /// </summary>
    protected void Prev_Buttons()
    {
        if (gv_main.PageIndex + 1 != 1 && record_count != -1)
        {
            int pagesize = gv_main.PageSize;
            lb_previous.Text = "< Prev " + pagesize.ToString();
            // On the last page the First link text becomes "|<".
            if (gv_main.PageIndex + 1 == gv_main.PageCount)
            {
                lb_first.Text = "|<";
            }
        }
    }
    /// <summary>
    /// Labels Next with how many rows the next page will show. Off the last page it is the page
    /// size, and when the next page is the final one the remainder replaces it. For example, 45
    /// records, PageSize 20 and PageIndex 1 give 45 - 20 * 2 = 5, so the link reads "Next 5 &gt;".
    /// </summary>
    protected void Next_Buttons()
    {
        if (gv_main.PageIndex + 1 < gv_main.PageCount)
        {
            int pagesize = gv_main.PageSize;
            lb_next.Text = "Next " + pagesize.ToString() + " >";
        }
        if (gv_main.PageIndex + 1 == gv_main.PageCount - 1)
        {
            int count = record_count - (gv_main.PageSize * (gv_main.PageIndex + 1));
            lb_next.Text = "Next " + count.ToString() + " >";
        }
    }


    /// <summary>
    /// Maps the radio-list choice to the ORDER BY expression. For school years 2021 and later,
    /// number order casts UserCourseID to a signed integer so values sort numerically, 9 before 10;
    /// earlier years sort on CourseNum. A missing session year converts to 0 and takes the
    /// earlier-year branch.
    /// </summary>
    private void DetermineSortAndOrderCriteria()
    {
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        switch (rbl_course_selection_order.SelectedValue)
        {
            case "Number":
                if (schoolSpecsYear >= 2021)
                {
                    courseSortField = "CAST(UserCourseID AS SIGNED)";
                }
                else
                {
                    courseSortField = "CourseNum";
                }
                break;
            case "Name":
                courseSortField = "CourseName";
                break;
            default:
                {
                    // An unrecognised value is passed to PromptProgrammer and then falls back to
                    // number order, so the query still gets an ORDER BY expression.
                    SqlGenericFunctions.PromptProgrammer("Unknown sortBy selection type");
                    if (schoolSpecsYear >= 2021)
                    {
                        courseSortField = "CAST(UserCourseID AS SIGNED)";
                    }
                    else
                    {
                        courseSortField = "CourseNum";
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Builds the course list for the current year and building. CourseNum is always selected
    /// because edits use it as the key. CourseNumDisplay switches source by school year, the same
    /// split as the number sort. Rows with a null or empty CourseName are left out.
    /// </summary>
    private DataTable GetData_Courses()
    {
        string tableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Must run before the query is built because it fills courseSortField.
        DetermineSortAndOrderCriteria();

        String query = "SELECT CourseNum , UserCourseID ";
        if (schoolSpecsYear >= 2021)
        {
            query = query + ", UserCourseID AS CourseNumDisplay ";
        }
        else
        {
            query = query + ", CourseNum AS CourseNumDisplay ";
        }
        // UpdateDate comes back as formatted text. IsDataCurrent compares this exact string with
        // the one from GetConcurrencyDate_Courses, so both queries must keep the same DATE_FORMAT
        // pattern.
        query = query + ", CourseName, IsGrade00Checked , IsGrade01Checked , IsGrade02Checked , IsGrade03Checked , IsGrade04Checked , IsGrade05Checked , IsGrade06Checked , IsGrade07Checked , IsGrade08Checked , IsGrade09Checked , IsGrade10Checked , IsGrade11Checked , IsGrade12Checked , DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tableName_Courses + " WHERE (CourseName IS NOT NULL AND CourseName != '') ORDER BY " + courseSortField + " ASC;";

        return DataAccess.RunSqlQuerywithDataTable(query);
    }
    /// <summary>
    /// Re-reads one course's key and formatted UpdateDate for the concurrency check.
    /// </summary>
    private DataTable GetConcurrencyDate_Courses(short courseNumber)
    {
        string tableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        DataTable table_received = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tableName_Courses + " WHERE CourseNum = " + courseNumber.ToString() + ";");

        return table_received;
    }


    #region Manage Gridview RowEditing, RowUpdating, and RowCancelingEdit!

    /// <summary>
    /// EditIndex is set before rebinding so that the row is rendered in edit mode. The row is then
    /// fetched by its page-relative index, and its 13 grade checkboxes are enabled.
    /// </summary>
    protected void gv_main_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_main.EditIndex = e.NewEditIndex;
        LoadAllCourses();

        GridViewRow editRow_to_Complete = gv_main.Rows[gv_main.EditIndex];

        // Each cast-and-enable line depends on the template containing controls with IDs
        // cb_grade00 to cb_grade12; FindControl returns null for an absent ID.
        CheckBox cb_grade00 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade00"));
        cb_grade00.Enabled = true;
        CheckBox cb_grade01 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade01"));
        cb_grade01.Enabled = true;
        CheckBox cb_grade02 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade02"));
        cb_grade02.Enabled = true;
        CheckBox cb_grade03 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade03"));
        cb_grade03.Enabled = true;
        CheckBox cb_grade04 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade04"));
        cb_grade04.Enabled = true;
        CheckBox cb_grade05 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade05"));
        cb_grade05.Enabled = true;
        CheckBox cb_grade06 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade06"));
        cb_grade06.Enabled = true;
        CheckBox cb_grade07 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade07"));
        cb_grade07.Enabled = true;
        CheckBox cb_grade08 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade08"));
        cb_grade08.Enabled = true;
        CheckBox cb_grade09 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade09"));
        cb_grade09.Enabled = true;
        CheckBox cb_grade10 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade10"));
        cb_grade10.Enabled = true;
        CheckBox cb_grade11 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade11"));
        cb_grade11.Enabled = true;
        CheckBox cb_grade12 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade12"));
        cb_grade12.Enabled = true;
        cb_grade12.Focus();
    }

    protected void gv_main_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // The row is read before any rebind, so its controls still hold the user's input.
        GridViewRow editRow_to_Complete = gv_main.Rows[e.RowIndex];
        long editRowIndex = editRow_to_Complete.RowIndex;
        // Reset to -1 on every save attempt; it is set to the row index only when a conflict is
        // found below.
        hdn_concurrency_grid_row.Value = "-1";

        #region Check for concurrency
        // The write goes ahead only if the row's UpdateDate still matches the database, so one
        // user's save does not overwrite a newer one.
        if (IsDataCurrent(editRow_to_Complete))
        {
            #region Save Edits into SQL database
            //  obtain primary key
            TextBox txt_courseNum = ((TextBox)editRow_to_Complete.FindControl("txt_courseNum"));
            // The row's course number is the UPDATE key; non-numeric text, or a value outside the
            // short range, makes Convert.ToInt16 throw.
            short? courseNum = Convert.ToInt16(txt_courseNum.Text);

            CheckBox cb_grade00 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade00"));
            // Convert.ToInt16 on a bool gives 1 for checked and 0 for unchecked, and these digits
            // are written as the flag values.
            short cb_grade00_chosen = Convert.ToInt16(cb_grade00.Checked);
            CheckBox cb_grade01 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade01"));
            short cb_grade01_chosen = Convert.ToInt16(cb_grade01.Checked);
            CheckBox cb_grade02 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade02"));
            short cb_grade02_chosen = Convert.ToInt16(cb_grade02.Checked);
            CheckBox cb_grade03 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade03"));
            short cb_grade03_chosen = Convert.ToInt16(cb_grade03.Checked);
            CheckBox cb_grade04 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade04"));
            short cb_grade04_chosen = Convert.ToInt16(cb_grade04.Checked);
            CheckBox cb_grade05 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade05"));
            short cb_grade05_chosen = Convert.ToInt16(cb_grade05.Checked);
            CheckBox cb_grade06 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade06"));
            short cb_grade06_chosen = Convert.ToInt16(cb_grade06.Checked);
            CheckBox cb_grade07 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade07"));
            short cb_grade07_chosen = Convert.ToInt16(cb_grade07.Checked);
            CheckBox cb_grade08 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade08"));
            short cb_grade08_chosen = Convert.ToInt16(cb_grade08.Checked);
            CheckBox cb_grade09 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade09"));
            short cb_grade09_chosen = Convert.ToInt16(cb_grade09.Checked);
            CheckBox cb_grade10 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade10"));
            short cb_grade10_chosen = Convert.ToInt16(cb_grade10.Checked);
            CheckBox cb_grade11 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade11"));
            short cb_grade11_chosen = Convert.ToInt16(cb_grade11.Checked);
            CheckBox cb_grade12 = ((CheckBox)editRow_to_Complete.FindControl("cb_grade12"));
            short cb_grade12_chosen = Convert.ToInt16(cb_grade12.Checked);

            //  update table
            string tableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

            // Setting UpdateDate to NOW() changes the stamp that other open copies of this row
            // were rendered with, so their next save fails IsDataCurrent.
            DataAccess.RunNonQueryTransaction("UPDATE " + tableName_Courses + " SET IsGrade00Checked = '" + cb_grade00_chosen.ToString() + "', " +
                                                                                "IsGrade01Checked = '" + cb_grade01_chosen.ToString() + "', " +
                                                                                "IsGrade02Checked = '" + cb_grade02_chosen.ToString() + "', " +
                                                                                "IsGrade03Checked = '" + cb_grade03_chosen.ToString() + "', " +
                                                                                "IsGrade04Checked = '" + cb_grade04_chosen.ToString() + "', " +
                                                                                "IsGrade05Checked = '" + cb_grade05_chosen.ToString() + "', " +
                                                                                "IsGrade06Checked = '" + cb_grade06_chosen.ToString() + "', " +
                                                                                "IsGrade07Checked = '" + cb_grade07_chosen.ToString() + "', " +
                                                                                "IsGrade08Checked = '" + cb_grade08_chosen.ToString() + "', " +
                                                                                "IsGrade09Checked = '" + cb_grade09_chosen.ToString() + "', " +
                                                                                "IsGrade10Checked = '" + cb_grade10_chosen.ToString() + "', " +
                                                                                "IsGrade11Checked = '" + cb_grade11_chosen.ToString() + "', " +
                                                                                "IsGrade12Checked = '" + cb_grade12_chosen.ToString() + "', " +
                                                                                "UpdateDate = NOW() " +
                                                                            "WHERE CourseNum = " + courseNum.ToString() + ";");
            #endregion
        }
        else
        {
            //  Concurrency issue- reload and prompt user.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                                                    "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            // Records the conflicting row's page-relative index and leaves edit mode. The rebind
            // shows the values now stored, and returning skips the post-save steps.
            hdn_concurrency_grid_row.Value = editRowIndex.ToString();
            gv_main.EditIndex = -1;
            LoadAllCourses();
            return;
        }
        #endregion


        // Disables the checkboxes on the row object read before the update; the rebind below then
        // redraws the grid out of edit mode with the saved values.
        CheckBox cb_grade00_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade00"));
        cb_grade00_edit.Enabled = false;
        CheckBox cb_grade01_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade01"));
        cb_grade01_edit.Enabled = false;
        CheckBox cb_grade02_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade02"));
        cb_grade02_edit.Enabled = false;
        CheckBox cb_grade03_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade03"));
        cb_grade03_edit.Enabled = false;
        CheckBox cb_grade04_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade04"));
        cb_grade04_edit.Enabled = false;
        CheckBox cb_grade05_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade05"));
        cb_grade05_edit.Enabled = false;
        CheckBox cb_grade06_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade06"));
        cb_grade06_edit.Enabled = false;
        CheckBox cb_grade07_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade07"));
        cb_grade07_edit.Enabled = false;
        CheckBox cb_grade08_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade08"));
        cb_grade08_edit.Enabled = false;
        CheckBox cb_grade09_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade09"));
        cb_grade09_edit.Enabled = false;
        CheckBox cb_grade10_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade10"));
        cb_grade10_edit.Enabled = false;
        CheckBox cb_grade11_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade11"));
        cb_grade11_edit.Enabled = false;
        CheckBox cb_grade12_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade12"));
        cb_grade12_edit.Enabled = false;

        // Out of edit mode; refresh grid w/ updates
        gv_main.EditIndex = -1;
        LoadAllCourses();
    }

    /// <summary>
    /// Disables the edited row's checkboxes, forces EditIndex to -1 whatever StopExistingEditing
    /// decided, and rebinds so unsaved ticks are dropped.
    /// </summary>
    protected void gv_main_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        StopExistingEditing();
        gv_main.EditIndex = -1;
        LoadAllCourses();
    }

    /// <summary>
    /// Compares the UpdateDate string rendered with the row, held in hidden_txt_updateDate, with
    /// the value now in the database for the same CourseNum. It returns false when they differ. It
    /// also returns false when more than one row has that course number, after passing the count to
    /// PromptProgrammer.
    /// </summary>
    private bool IsDataCurrent(GridViewRow newRow)
    {
        bool IsDataStillConcurrent = true;

        #region Refresh data to see if DateTime is more current
        string tmp_updateDate = "";

        TextBox txt_courseNum = ((TextBox)newRow.FindControl("txt_courseNum"));
        short? tmpcourseNum = Convert.ToInt16(txt_courseNum.Text);

        TextBox txt_originalUpdateDate = ((TextBox)newRow.FindControl("hidden_txt_updateDate"));
        string origUpdateDate = txt_originalUpdateDate.Text;

        // Select filters the fetched table again by CourseNum; the query already restricts to that
        // number, so this yields the same rows.
        DataRow[] transactions_find = GetConcurrencyDate_Courses(tmpcourseNum.Value).Select("CourseNum = '" + tmpcourseNum.ToString() + "'");
        tmp_updateDate = Convert.ToString(transactions_find[0]["UpdateDate"]);

        int count = transactions_find.Count();
        if (count == 1)
        {
            // Exact string comparison, down to the seconds that the DATE_FORMAT pattern includes.
            if (origUpdateDate != tmp_updateDate)
            {
                IsDataStillConcurrent = false;
            }
        }
        else
        {
            string tableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

            SqlGenericFunctions.PromptProgrammer("There are " + count.ToString() + " instances of Course " + tmpcourseNum.ToString() + " in table " + tableName_Courses);
            IsDataStillConcurrent = false;
        }
        #endregion

        return IsDataStillConcurrent;
    }

    /// <summary>
    /// Disables the grade checkboxes of the row currently in edit mode, if there is one. EditIndex
    /// is reset only when loadButtonClicked is set on this request, and the flag is cleared
    /// afterwards either way.
    /// </summary>
    private void StopExistingEditing()
    {
        if (gv_main.EditIndex >= 0)
        {
            GridViewRow editRow_to_Complete = gv_main.Rows[gv_main.EditIndex];

            CheckBox cb_grade00_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade00"));
            cb_grade00_edit.Enabled = false;
            CheckBox cb_grade01_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade01"));
            cb_grade01_edit.Enabled = false;
            CheckBox cb_grade02_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade02"));
            cb_grade02_edit.Enabled = false;
            CheckBox cb_grade03_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade03"));
            cb_grade03_edit.Enabled = false;
            CheckBox cb_grade04_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade04"));
            cb_grade04_edit.Enabled = false;
            CheckBox cb_grade05_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade05"));
            cb_grade05_edit.Enabled = false;
            CheckBox cb_grade06_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade06"));
            cb_grade06_edit.Enabled = false;
            CheckBox cb_grade07_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade07"));
            cb_grade07_edit.Enabled = false;
            CheckBox cb_grade08_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade08"));
            cb_grade08_edit.Enabled = false;
            CheckBox cb_grade09_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade09"));
            cb_grade09_edit.Enabled = false;
            CheckBox cb_grade10_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade10"));
            cb_grade10_edit.Enabled = false;
            CheckBox cb_grade11_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade11"));
            cb_grade11_edit.Enabled = false;
            CheckBox cb_grade12_edit = ((CheckBox)editRow_to_Complete.FindControl("cb_grade12"));
            cb_grade12_edit.Enabled = false;
        }
        if (loadButtonClicked)
        {
            gv_main.EditIndex = -1;
        }
        loadButtonClicked = false;
    }

 

    /// <summary>
    /// Rebinds through LoadAllCourses, which reads the new SelectedValue via
    /// DetermineSortAndOrderCriteria. PageIndex and EditIndex are left as they are, so the grid
    /// stays on the same page number under the new order.
    /// </summary>
    protected void rbl_course_selection_order_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadButtonClicked = true;

        LoadAllCourses();
    }


    #endregion
}
