/*
 * Edits the prerequisite list of a chosen master course, with prerequisites kept in numbered
 * subgroups and listed with "and" separators between subgroups. On first load, Page_Load checks
 * the user's privilege, fills the year and course drop-downs, and binds both list boxes. On every
 * request it resolves the table names and reads maxSubGroup before any click handler runs, so the
 * handlers use the value from before their own changes. The add, remove and move handlers read
 * comma-terminated selections from hidden fields and run one SQL statement per entry. Each then
 * calls CleanUpPrereqs to renumber subgroups, LoadPrereqList to rebind the list, and refreshes the
 * update panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;

public class edit_prerequisites : System.Web.UI.Page
{

    /// <summary>
    /// Instance fields do not survive a postback, so both table names are set again in every
    /// Page_Load before any handler builds SQL from them.
    /// </summary>
    private string prereq_table = "";
    private string transcript_courses_table = "";


    /// <summary>
    /// Highest SubGroup stored for the selected master course. It is read in Page_Load on each
    /// request while a course is selected and stays 0 otherwise. btnAdd puts new rows in
    /// maxSubGroup + 1, and btnEnd moves rows there.
    /// </summary>
    private int maxSubGroup;

    protected Label lbl_transcript_year_selection;
    protected DropDownList ddl_transcript_year_selection;
    protected Label lbl_course_selection;
    protected DropDownList ddl_course_selection;
    protected UpdatePanel upd_year;
    protected ListBox lbox_courses_for_transcript_year;
    protected HiddenField hdn_poss_courses;
    protected Button btnAdd;
    protected Button btnRemove;
    protected UpdatePanel upd_courses;
    protected ListBox lbox_prerequisite_courses;
    protected HiddenField hdn_prq_courses;
    protected Button btnTop;
    protected Button btnUp;
    protected Button btnDown;
    protected Button btnEnd;
    protected Label lblInstructHdr;
    protected Label lblInstruct;


    protected void Page_Load(object sender, EventArgs e)
    {
        prereq_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Prerequisites");
        transcript_courses_table = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");

        if (!Page.IsPostBack)
        {
            // The privilege check runs only on the initial request, not on postbacks. Redirect
            // ends the request here, so the page is not built.
            if (!CurrentUserSettings.GetCurrentUserPriv(2))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            BuildPageItems();
            // When the course list is empty, SelectedValue is "" and every editing button is
            // disabled, so no handler can run with an empty master course.
            if (ddl_course_selection.SelectedValue != "")
            {
                LoadTranscriptYear();
                LoadPrereqList();
            }
            else
            {
                ddl_course_selection.Enabled = false;
                btnAdd.Enabled = false;
                btnDown.Enabled = false;
                btnEnd.Enabled = false;
                btnRemove.Enabled = false;
                btnTop.Enabled = false;
                btnUp.Enabled = false;
            }
        }

        // Runs before the click handlers, so they see the subgroup count as it stood before their
        // changes.
        if (ddl_course_selection.SelectedValue != "")
        {
            maxSubGroup = GetMaxSubGroup();
        }
    }
    private void BuildPageItems()
    {
        string txt;
        string val;
        string mydata;
        short cn;
        string mydata_label;

        // ===============================================================================================
        // ====  Build drop-down lists
        // ===============================================================================================
        //
        // ---- Load list of years into DDL
        short currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Lists six school years, newest first. With a session year of 2023, i = 0 gives the text
        // "23-24" and the value "2024". The value is the year in which the school year ends, which
        // matches the Year column of the transcript courses.
        for (Int16 i = 0; i < 6; i++)
        {
            string yy0 = string.Format("{0:00}", (currentYear - i) % 100);
            string yy1 = string.Format("{0:00}", (currentYear + 1 - i) % 100);
            txt = yy0 + "-" + yy1;
            val = Convert.ToString(currentYear + 1 - i);
            ddl_transcript_year_selection.Items.Add(new ListItem(txt, val));
        }
        ddl_transcript_year_selection.ClearSelection();
        // The first entry is preselected. That is session year + 1, the same year btnAdd treats as
        // the master course's own year.
        ddl_transcript_year_selection.SelectedIndex = 0;


        // ---- Load list of courses into DDL
        //
        var courses = GetData_Courses();
        for (Int16 i = 0; i < courses.Rows.Count; i++)
        {
            mydata = Convert.ToString(courses.Rows[i]["CourseName"]);
            cn = Convert.ToInt16(courses.Rows[i]["CourseNum"]);
            string ucid = courses.Rows[i]["UserCourseID"].ToString();
            
            // From 2021 on, the label starts with UserCourseID as stored. Earlier years pad
            // CourseNum to three digits, so 7 becomes "007". The item value is always CourseNum.
            if (currentYear >= 2021)
            {
            mydata_label = Convert.ToString(string.Format("{0:000}", ucid));
            }
            else
            {
            mydata_label = Convert.ToString(string.Format("{0:000}", cn));
            }
            
            txt = mydata_label + "  " + mydata;
            val = Convert.ToString(cn);
            ddl_course_selection.Items.Add(new ListItem(txt, val));
        }
        ddl_course_selection.ClearSelection();
        ddl_course_selection.SelectedIndex = 0;
    }
    private void LoadTranscriptYear()
    {
        // Holds the end year, such as "2024", and is passed straight into the transcript query.
        var yearChoice = ddl_transcript_year_selection.SelectedValue;
        var transcript_courses = GetData_OneYearTranscriptCourses(yearChoice);
        lbox_courses_for_transcript_year.DataTextField = "CourseNameExtended";
        lbox_courses_for_transcript_year.DataValueField = "CourseNum";
        lbox_courses_for_transcript_year.DataSource = transcript_courses;
        lbox_courses_for_transcript_year.DataBind();
    }

    /// <summary>
    /// MAX returns a single row even when no prerequisites exist, and its value is then NULL.
    /// Prefixing "0" turns that into "0", which gives 0. A stored maximum of 3 gives "03", which
    /// gives 3.
    /// </summary>
    private int GetMaxSubGroup()
    {
        // ---- Find the current SubGroup
        //
        var tbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("Prerequisites");
        var mstrCrs = ddl_course_selection.SelectedValue;
        string query = "SELECT MAX(Subgroup) AS MaxSubGroup FROM " + tbl + " WHERE MasterCourseNumber = " + mstrCrs + ";";
        var table = DataAccess.RunSqlQuerywithDataTable(query);
        if (table.Rows.Count > 0)
        {
            return Convert.ToInt16("0" + table.Rows[0]["MaxSubGroup"].ToString());
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Binds the prerequisites of the selected master course into the list box. A separator row is
    /// added wherever the subgroup changes. The rows come from GetData_Prereqs, which orders them
    /// by SubGroup, so each change of value marks a group boundary.
    /// </summary>
    private void LoadPrereqList()
    {
        int grp = 0;
        var mstrCrs = ddl_course_selection.SelectedValue;
        System.Data.DataTable drg = GetData_Prereqs(mstrCrs);
        // Separator rows are added to a copy so that the table being looped over is not changed
        // during the foreach.
        System.Data.DataTable table = drg.Copy();


        // ---- Loop through each row --- if previous group number is non-zero and differs from the
        //      current group, insert a line item that says AND
        //
        var lastGrp = 0;
        foreach (System.Data.DataRow row in drg.Rows)
        {
            grp = Convert.ToInt16(row["SubGroup"].ToString());

            // No separator is added after group 0, because lastGrp must be above 0. For rows in
            // groups 1, 1 and 2, a single separator carrying Subgroup 1 is added.
            if (lastGrp != grp && lastGrp > 0)
            {
                System.Data.DataRow addrow = table.NewRow();
                addrow["Subgroup"] = lastGrp;
                // "ZZZZZ" sorts after real course names, so once the view is sorted the separator
                // falls at the end of its own group, just before the next group. No ItemRef is set
                // on it, so it carries no year-course value.
                addrow["CourseName"] = "ZZZZZ";
                addrow["LineItem"] = "=============== and ===============";
                addrow["CourseWeight"] = 0;
                addrow["CourseNum"] = 0;
                addrow["NewSubGroup"] = 0;



                table.Rows.Add(addrow);
            }
            lastGrp = grp;
        }


        // ---- Sort table by group, then by class name, then by year
        //
        table.DefaultView.Sort = "Subgroup, CourseName, Year";


        // ---- Load courses into LISTBOX
        //
        lbox_prerequisite_courses.DataTextField = "LineItem";
        lbox_prerequisite_courses.DataValueField = "ItemRef"; // Year and Course Number
        // Binding to DefaultView applies the sort above. Binding the table itself would leave the
        // separators at the bottom.
        lbox_prerequisite_courses.DataSource = table.DefaultView;
        lbox_prerequisite_courses.DataBind();
    }

    // ---- Gets a list of courses offered at the district in the year currently chosen in the DDL.
    private System.Data.DataTable GetData_OneYearTranscriptCourses(string yearChoice)
    {
        // Returns the transcript courses for one end year, excluding rows with an empty name, in
        // name order. Convert.ToInt32 throws if yearChoice is not numeric.
        string qry = "SELECT CourseNum " +
                     ", CourseName ";

// From 2022 on, the label is UserCourseID, " - ", then the name. Earlier years use CourseNum
// padded to three digits.
if (Convert.ToInt32(yearChoice) >= 2022)
{
qry +=       ", CONCAT(UserCourseID, ' - ', CourseName) AS CourseNameExtended ";
}
else
{
qry +=       ", CONCAT(LPAD(CAST(CourseNum AS CHAR),3,'000'), '  ', CourseName) AS CourseNameExtended ";
}
                     
qry +=       "FROM " + transcript_courses_table +
                     " WHERE Year = '" + yearChoice + "' AND CourseName <> '' " +
                     "ORDER BY CourseName ASC;";

        return DataAccess.RunSqlQuerywithDataTable(qry);
    }

    // ---- Gets a list of courses offered at the local building in the current school year.
    private System.Data.DataTable GetData_Courses()
    {
        // The Courses table name depends on the year and building. The year that picks the label
        // style is the session's school year.
        var coursesTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string qry = "SELECT CourseNum " +
                          ", CourseName " +
                          ", UserCourseID ";

        if (currentYear >= 2021)
        {
            qry = qry + ", CONCAT(UserCourseID, '  ', CourseName) AS CourseNameExtended ";
        }
        else
        {
            qry = qry + ", CONCAT(LPAD(CAST(CourseNum AS CHAR),3,'000'), '  ', CourseName) AS CourseNameExtended ";
        }

        qry = qry + "FROM " + coursesTbl + " WHERE CourseName != '' " +
                                "ORDER BY CourseName ASC;";

        return DataAccess.RunSqlQuerywithDataTable(qry);
    }

    // ---- Gets matrix (or 1 dimensional array)
    private System.Data.DataTable GetData_Prereqs(string mstrCrs)
    {
        string qry;

        // The LEFT JOIN keeps prerequisite rows that have no matching transcript course; their tc
        // columns come back null. For CourseNum 7, "Algebra", Year 2024 and weight 1 before 2022,
        // LineItem reads "007 Algebra........... 23-24 1.000". RPAD pads the name with dots, or
        // cuts it, to 18 characters. ItemRef has the form "2024-7", which the remove and move
        // handlers split at the first "-". NewSubGroup starts at 0 as a working column.
        qry = "SELECT p.SubGroup" +
                   ", tc.CourseNum" +
                     ", tc.Year" +
                   ", tc.CourseName" +
                   ", tc.CourseWeight" +
                   ", (CASE WHEN tc.Year >= 2022 THEN " +
                   "CONCAT(tc.UserCourseID, ' ', RPAD(tc.CourseName, 18, '.'), ' ', " +
                   "RIGHT(CAST((tc.Year - 1) AS CHAR), 2)," +
                   " '-', RIGHT(CAST(tc.Year AS CHAR), 2), ' ', FORMAT(tc.CourseWeight, 3))" +
                    " ELSE CONCAT(LPAD(CAST(tc.CourseNum AS CHAR), 3, '0'), ' '" +
                                ", RPAD(tc.CourseName, 18, '.'), ' ', RIGHT(CAST((tc.Year - 1) AS CHAR), 2), '-', " +
                    "RIGHT(CAST(tc.Year AS CHAR), 2), ' ', " +
                    "FORMAT(tc.CourseWeight, 3)) END)  AS LineItem" +
                      ", CONCAT(CAST(tc.Year AS CHAR), '-', CAST(tc.CourseNum AS CHAR)) AS ItemRef" +
                    ", 0 AS NewSubGroup " +
             "FROM " + prereq_table + " p LEFT JOIN " + transcript_courses_table +
               " tc ON p.PreReqCourseNumber = tc.CourseNum AND p.TranscriptYear = tc.Year WHERE p.MasterCourseNumber = " +
               mstrCrs + " ORDER BY p.SubGroup, tc.CourseName, tc.Year;";

        return DataAccess.RunSqlQuerywithDataTable(qry);
    }

    /// <summary>
    /// Only the list of available courses depends on the year, so only that panel is refreshed.
    /// </summary>
    protected void ddl_transcript_year_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadTranscriptYear();
        upd_year.Update();
    }

    /// <summary>
    /// Rebuilds the prerequisite list for the newly chosen master course. Page_Load has already
    /// read maxSubGroup for this selection.
    /// </summary>
    protected void ddl_course_selection_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadPrereqList();
    }

    // ---- This is a hidden field where values are passed in for ones to be removed
    protected void btnRemove_Click(object sender, EventArgs e)
    {
        string selYear = "";
        string selCourse = "";
        var masterCrs = ddl_course_selection.SelectedValue;
        // Each entry is "year-course" followed by a comma. "2024-7,2023-12," deletes two rows, and
        // any text after the last comma is ignored.
        string selVals = hdn_prq_courses.Value;
        int start = 0;
        int nextPos = 0;
        int lngth = 0;
        string subStr = "";

        while (start < selVals.Length)
        {
            nextPos = selVals.IndexOf(",", start);
            // When no comma is left, IndexOf returns -1 and start moves forward one character at a
            // time until the loop ends.
            if (nextPos > 0)
            {
                subStr = selVals.Substring(start, nextPos - start);
                lngth = subStr.IndexOf("-");
                if (lngth > 0)
                {
                    selYear = subStr.Substring(0, lngth);
                    selCourse = subStr.Substring(lngth + 1);

                    int yearNum;
                    int courseNum;
                    // Entries that do not split into two integers are skipped. The parsed numbers,
                    // not the raw text, go into the statement.
                    if (int.TryParse(selYear, out yearNum) && int.TryParse(selCourse, out courseNum))
                    {
                        string sql_cmd = @"DELETE FROM " + prereq_table +
                            " WHERE PreReqCourseNumber = " + courseNum.ToString() + " AND TranscriptYear = " + yearNum.ToString() +
                            " AND MasterCourseNumber = " + masterCrs + ";";
                        DataAccess.RunNonQueryTransaction(sql_cmd);
                    }
                }

                start = nextPos + 1;
            }
            else
            {
                start++;
            }
        };

        // Renumbers after deleting, so a group emptied by the removal leaves no gap.
        CleanUpPrereqs();
        LoadPrereqList();
        upd_courses.Update();
    }

    protected void btn_import_Click(object sender, EventArgs e)
    {
    }


    // This is a hidden field where values are passed in for ones to be added
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        string colon = "";
        string selCourse = "";
        int dup_count = 0;
        bool circ_count = false;
        Int16 currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        var mstrCrs = ddl_course_selection.SelectedValue;

        // Holds CourseNum values, each followed by a comma. Every entry is added for the single
        // year chosen in the year drop-down.
        string selVals = hdn_poss_courses.Value;
        colon = ddl_transcript_year_selection.SelectedValue;

        int start = 0;
        int nextPos = 0;

        while (start < selVals.Length)
        {
            nextPos = selVals.IndexOf(",", start);
            if (nextPos > 0)
            {
                selCourse = selVals.Substring(start, nextPos - start);

                // ---- If the course is a prereq for itself, throw out that option.
                if (Convert.ToInt32(selCourse) == Convert.ToInt32(mstrCrs) && Convert.ToInt32(colon) == currentYear + 1)
                {
                    circ_count = true;
                    start = nextPos + 1;
                    continue;
                }


                // ---- Check to see if combination is already in table
                string verify_cmd = @"SELECT * FROM " + prereq_table +
                    @" WHERE PreReqCourseNumber = " + selCourse +
                    @" AND TranscriptYear = " + colon +
                    @" AND MasterCourseNumber = " + mstrCrs + ";";

                var verify_table = DataAccess.RunSqlQuerywithDataTable(verify_cmd);
                // An existing row with the same course, year and master counts as a duplicate and
                // is not inserted again.
                if (verify_table.Rows.Count > 0)
                {
                    dup_count++;
                }
                else
                {
                  string sql_cmd = @"INSERT INTO " + prereq_table +
                    " (PreReqCourseNumber, TranscriptYear, MasterCourseNumber, SubGroup) " +
                    "VALUES (" + selCourse + ", " + colon + ", " + mstrCrs + ", " + (maxSubGroup + 1).ToString() + ");";
                DataAccess.RunNonQueryTransaction(sql_cmd);
                }
                start = nextPos + 1;
            }
            else
            {
                start++;
            }
        };

        if (circ_count)
        {
            // The two alerts use different keys, so both can appear after one click.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "warning1",
                       "<script language='javascript'>alert('A course cannot be a prerequisite for itself.  That selection was not added.'); </script>", false);
        }

        if (dup_count > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "warning2",
                       "<script language='javascript'>alert('Some of the transcript courses selected for addition were already in the list, and could not be added.  A total of " +
                       dup_count.ToString() + " selections were skipped.'); </script>", false);
        }

        CleanUpPrereqs();
        LoadPrereqList();
        upd_courses.Update();
    }

    protected void btnTop_Click(object sender, EventArgs e)
    {
        // Subgroup 0 sorts before every renumbered group, so after cleanup the moved entries form
        // a new first group and the other groups shift down by one.
        MoveEntries("0");
    }
    protected void btnEnd_Click(object sender, EventArgs e)
    {
        // Puts the entries one past the current highest group, so they form a new last group.
        int newGroup = maxSubGroup + 1;
        MoveEntries(newGroup.ToString());
    }
    protected void btnUp_Click(object sender, EventArgs e)
    {
        // Moving from group 2 to group 1 merges the entry into group 1. From group 1 it goes to 0
        // and becomes a new first group.
        MoveEntries("IF(Subgroup>0, Subgroup-1, 0)");
    }
    protected void btnDown_Click(object sender, EventArgs e)
    {
        // Merges the entry with the next group. From the last group it becomes a new last group.
        MoveEntries("SubGroup+1");
    }

    /// <summary>
    /// qryPart is a SQL expression placed directly after SET Subgroup =. Each selected
    /// "year-course" entry from the prerequisite list is parsed as in btnRemove_Click.
    /// </summary>
    protected void MoveEntries(string qryPart)
    {
        string selYear = "";
        string selCourse = "";
        var masterCrs = ddl_course_selection.SelectedValue;

        string selVals = hdn_prq_courses.Value;
        int start = 0;
        int nextPos = 0;
        int lngth = 0;
        string subStr = "";

        while (start < selVals.Length)
        {
            nextPos = selVals.IndexOf(",", start);
            if (nextPos > 0)
            {
                subStr = selVals.Substring(start, nextPos - start);
                lngth = subStr.IndexOf("-");
                if (lngth > 0)
                {
                    selYear = subStr.Substring(0, lngth);
                    selCourse = subStr.Substring(lngth + 1);

                    int yearNum;
                    int courseNum;
                    if (int.TryParse(selYear, out yearNum) && int.TryParse(selCourse, out courseNum))
                    {
                        string query = @"UPDATE " + prereq_table + " SET Subgroup = " + qryPart;
                        query = query + " WHERE PreReqCourseNumber = " + courseNum.ToString() + " AND TranscriptYear = " + yearNum.ToString() +
                            " AND MasterCourseNumber = " + masterCrs + ";";

                        DataAccess.RunNonQueryTransaction(query);
                    }
                }
                start = nextPos + 1;
            }
            else
            {
                start++;
            }
        };

        CleanUpPrereqs();
        LoadPrereqList();
        upd_courses.Update();
    }

    // ---- This procedure cleans up the groupings in the table so there are no gaps
    //
    protected void CleanUpPrereqs()
    {
        var masterCrs = ddl_course_selection.SelectedValue;
        var rows = GetData_Prereqs(masterCrs);

        bool first = true;
        int oldg = 1;
        int newg = 0;
        int lastGp = 1;
        foreach (System.Data.DataRow row in rows.Rows)
        {
            newg = Convert.ToInt16(row["SubGroup"].ToString());

            // The first row sets oldg, so the first group always maps to 1, whatever number it
            // had.
            if (first)
            {
                oldg = newg;
                first = false;
            }

            if (oldg != newg)
            {
                lastGp = lastGp + 1;
            }
            row["NewSubGroup"] = lastGp;

            if (newg != lastGp)
            {
                string updCmd = @"UPDATE " + prereq_table + " SET SubGroup=" + lastGp +
                    @" WHERE MasterCourseNumber=" + masterCrs + "  AND PreReqCourseNumber=" +
                    row["CourseNum"].ToString() + "  AND TranscriptYear=" + row["Year"].ToString() + ";";
                DataAccess.RunNonQueryTransaction(updCmd);
            }

            // Rows are compared with the previous stored number, not the new one, so rows that
            // shared a group keep sharing one.
            oldg = newg;
        }
    }
}
