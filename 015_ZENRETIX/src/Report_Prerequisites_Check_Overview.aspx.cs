/*
 * Builds a report of students scheduled into courses that have prerequisites, and finds those who
 * have no transcript entry for any prerequisite in a subgroup. Four modes pick the students: a
 * student ID range, a hand-picked list, a grade range or a homeroom range. LoadSelect shows the
 * inputs for the chosen mode, and search turns that mode into a SQL filter. search returns two
 * tables. Index 0 lists students who failed a prerequisite group and feeds the on-screen repeater;
 * index 1 lists the queried students sorted by name and feeds the CSV export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

public partial class report_prerequisites_check_overview : System.Web.UI.Page
{
    /// <summary>
    /// Holds the session school year plus one, as text. Convert.ToInt16 of a missing session value
    /// gives 0, so in that case it becomes "1".
    /// </summary>
    string school_year_end;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the export button for a full postback lets its click send a file response
        // even inside an update panel, because a partial postback cannot carry a download.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // ObveNo Integration - School_Specs.Year, default is end of the school year
        school_year_end = Convert.ToString(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);

        // Runs on the first request only: it checks privileges, wires the client-side find box and
        // defaults to grade-range mode.
        if (!this.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(2);

            string find_text_box = txt_find.ClientID.ToString();
            string student_list_box = lbox_student_names.ClientID.ToString();
 
            // Passes the rendered client IDs to ListBoxFind, because the IDs the browser sees
            // differ from the server-side control names.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + find_text_box + "' , '" + student_list_box + "');");

            // Selecting "G" before LoadSelect makes the first view show the grade range with every
            // grade included.
            rbl_select.SelectedValue = "G";
            LoadSelect();
        }

    }

    /// <summary>
    /// Shows names in the pick list with StudentID as each item's value; search later reads that
    /// value back to build its IN list.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        DataTable dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }

    /// <summary>
    /// Binds both grade lists to the same table, with "from" on its first grade and "to" on its
    /// last, so the default range spans every grade returned.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = NorleTro.Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
    /// <summary>
    /// Exports index 1 of search, the name-sorted student list, not the failed list shown on
    /// screen. search runs again here, so the export reflects the current filter inputs.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // Export the data
        DataTable dtExportData = search()[1];

        // Drop the primary key.
        DataColumn[] PrimaryKeyColumns = new DataColumn[1];
        dtExportData.PrimaryKey = PrimaryKeyColumns;

        // Remove any SQL constraints from the DataTable
        for (int i = 1; i <= dtExportData.Constraints.Count; i++)
        {
            // Targets constraints by the default names a DataTable gives unnamed constraints:
            // "Constraint1", "Constraint2" and so on.
            string ConstraintNameString = "Constraint" + i.ToString();
            dtExportData.Constraints.Remove(ConstraintNameString);
        }

        // Sets all four session entries on every export (file name, comma delimiter, header row
        // count as text, and the table) before calling the export helper, so no earlier export's
        // values remain.
        Session["ExportFileName"] = "Prerequisites_Check_Overview.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dtExportData;
        PrireTia.Common.ExportFile_To_Text();
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }
    /// <summary>
    /// Copies the clicked name into the selection list without checking for duplicates. Picking the
    /// same student twice adds two entries, and that ID then appears twice in the IN list.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem lb_item = new ListItem();
        lb_item.Value = lbox_student_names.SelectedItem.Value;
        lb_item.Text = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(lb_item);
        lbox_student_sub.DataBind();
    }
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem lb_item = new ListItem();
        lb_item.Value = lbox_student_sub.SelectedItem.Value;
        lb_item.Text = lbox_student_sub.SelectedItem.Text;

        // Remove matches items by value and text, so the freshly built item removes the first
        // entry equal to the selection.
        lbox_student_sub.Items.Remove(lb_item);
    }
    /// <summary>
    /// Shows exactly one of the four input areas for the selected mode and clears that mode's text
    /// inputs. The results panel is 300 high in pick-list mode and 400 otherwise; a value other
    /// than S, R, G or A changes nothing.
    /// </summary>
    protected void LoadSelect()
    {

        string rb_value = rbl_select.SelectedValue.ToString();

        switch (rb_value)
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 400;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Switching to pick-list mode discards earlier picks and reloads the full student
                // list.
                lbox_student_sub.Items.Clear();
                LoadStudents();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 300;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                pnl_data.Height = 400;
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                pnl_data.Height = 400;
                break;
        }
    }
    /// <summary>
    /// Turns text into a SQL literal. The text is kept only if it parses as a long, and is then
    /// re-printed in canonical form; otherwise it becomes "NULL". For example, " 012" becomes "12"
    /// and "abc" becomes "NULL". A NULL bound in BETWEEN makes the comparison unknown, so no
    /// student matches.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        if (long.TryParse(value, out number))
        {
            return number.ToString();
        }
        return "NULL";
    }
    /// <summary>
    /// Runs the prerequisite query, marks each row as met or not, then walks the rows to collect
    /// failing students and the export list. Both passes compare each row with the previous one, so
    /// rows must stay ordered by student, subgroup and master course.
    /// </summary>
    protected DataTable[] search()
    {
        string sTablename_Prerequisites_withBuildingNumber = SqlTableDefinitions.GetYearAndBuildingNumTablename("Prerequisites");
        string sTablename_TranscriptStudents_withBuildingNumber = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
        string sTablename_Students_withYear = SqlTableDefinitions.GetAYearTablename("Students");
        string sTablename_ScheduleGrades_withYear = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string sTablename_Courses_withBuildingNumber = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        string grade_f = ddl_grade_from.SelectedValue;
        string grade_t = ddl_grade_to.SelectedValue;
        string stu_f = txt_student_from.Text;
        string stu_t = txt_student_to.Text;
        string adv_f = txt_advisor_from.Text;
        string adv_t = txt_advisor_to.Text;
        string stu_id = "";
        string stu_all = "";

        DataTable[] dt_a = new DataTable[2];

        // Create the output table
        DataTable outputData = new DataTable();

        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "Stu ID#";
        outputData.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade";
        outputData.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Name";
        outputData.Columns.Add(dc);

        // Builds the comma list for pick-list mode: items "5" and "7" give "5,7," and the trailing
        // comma is cut to leave "5,7". Each value passes through SqlNumber, so a non-numeric value
        // becomes NULL inside the list.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int c = 0; c < lbox_student_sub.Items.Count; c++)
            {
                // get value in each item
                // add value to csv string for SQL
                stu_id = SqlNumber(lbox_student_sub.Items[c].Value);
                stu_all = (stu_all + stu_id) + ",";
            }

            stu_all = stu_all.Remove((stu_all.Length - 1), 1);
        }

        string sql_where = "";
        string return_select = rbl_select.SelectedValue;

        switch (return_select)
        {
            case "S":
                sql_where = ("AND s.StudentID BETWEEN " + (SqlNumber(stu_f) + (" AND " + (SqlNumber(stu_t) + " "))));
                break;
            case "R":
                sql_where = ("AND s.StudentID IN (" + (stu_all + ") "));
                break;
            case "G":
                // Grade bounds go through SqlNumber, so a grade that is not an integer turns the
                // range into NULL.
                sql_where = ("AND s.Grade BETWEEN " + (SqlNumber(grade_f) + (" AND " + (SqlNumber(grade_t) + "  "))));
                break;
            case "A":
                sql_where = ("AND s.Homeroom BETWEEN " + (SqlNumber(adv_f) + (" AND " + (SqlNumber(adv_t) + " "))));
                break;
        }

        // HONORS Prerequisite Report Query

        string sql_HONORS_query;

        // Returns one row per scheduled course that has a prerequisite entry, with pqFound
        // starting at 0. Only members of the current building who have both a first and a last
        // name are included.
        sql_HONORS_query =
            "SELECT sg.Courses, sg.Sections, s.StudentID, s.LastName, s.FirstName, "
            + " CONCAT(s.LastName, ', ', s.FirstName, ' ', "
            + "IFNULL(s.MiddleName, '')) AS FullName "
            + ", s.Grade, s.StuRefNum, c.CourseName, p.MasterCourseNumber, p.SubGroup, "
            + "p.TranscriptYear, p.PreReqCourseNumber "
            + ", 0 AS pqFound "
            + " FROM " + sTablename_Prerequisites_withBuildingNumber + " p "
            + " INNER JOIN " + sTablename_ScheduleGrades_withYear + " sg "
            + "   ON p.MasterCourseNumber=sg.Courses "
            + " INNER JOIN " + sTablename_Students_withYear + " s "
            + "   ON s.StuRefNum=sg.StuRefNum "
            + " LEFT JOIN " + sTablename_Courses_withBuildingNumber + " c "
            + "  ON p.MasterCourseNumber=c.CourseNum "
            + " WHERE s.IsMember "
            + "   AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number
            + "   AND s.LastName <> '' "
            + "   AND s.FirstName <> '' "
            + sql_where + " ORDER BY s.StuRefNum, p.Subgroup, p.MasterCourseNumber;";
        DataTable dt_HONORSquery = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_HONORS_query);

        // Create a data table for the failedPrerequisites
            // query is replaced with a table schema query because we do not need to run the query
        string sql_failedPrerequisites_query;
        // WHERE 1=0 returns only the column layout, and the failed list is then filled by hand.
        // SPACE(50) makes FullName a text column.
        sql_failedPrerequisites_query =
            "SELECT s.StudentID , s.StuRefNum, SPACE(50) AS FullName , s.Grade FROM " + sTablename_Students_withYear + " s WHERE 1=0;";
        DataTable dt_failedPrerequisites = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_failedPrerequisites_query);

        string eval_PRE_transcriptYear = "";
        string eval_PRE_prerequisiteCourseID = "";
        string eval_PRE_stuRefNum = "";

        string eval_PRE_masterCourseNum = "";
        string eval_PRE_subGroup = "";

        string eval_REPEAT_stuRefNum = "";
        string eval_REPEAT_masterCourseNum = "";
        string eval_REPEAT_subGroup = "";

        // eval
        foreach (DataRow dt_HONORS_row in dt_HONORSquery.Rows)
        {
            eval_PRE_transcriptYear = dt_HONORS_row["TranscriptYear"].ToString();
            eval_PRE_prerequisiteCourseID = dt_HONORS_row["PreReqCourseNumber"].ToString();
            eval_PRE_stuRefNum = dt_HONORS_row["StuRefNum"].ToString();
            eval_PRE_masterCourseNum = dt_HONORS_row["MasterCourseNumber"].ToString();
            eval_PRE_subGroup = dt_HONORS_row["SubGroup"].ToString();

            // if elif check to avoid this sql lookup
            if ((eval_PRE_stuRefNum.Equals(eval_REPEAT_stuRefNum))
                & (eval_PRE_masterCourseNum.Equals(eval_REPEAT_masterCourseNum))
                & (eval_PRE_subGroup.Equals(eval_REPEAT_subGroup)))
            {
                dt_HONORS_row["pqFound"] = 1;
                continue;
                // skip this evaluation, then eval next row
            }
            else
            {
                // sql query
                if ((TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sTablename_TranscriptStudents_withBuildingNumber
                    + " WHERE Year=" + eval_PRE_transcriptYear
                    + " AND CourseNum=" + eval_PRE_prerequisiteCourseID
                    + " AND StuRefNum=" + eval_PRE_stuRefNum
                    + ";")).Rows.Count > 0)
                {
                    dt_HONORS_row["pqFound"] = 1;

                    // The remembered group changes only on a hit, so a group with no hit queries
                    // the transcript for every one of its rows.
                    eval_REPEAT_stuRefNum = eval_PRE_stuRefNum;
                    eval_REPEAT_masterCourseNum = eval_PRE_masterCourseNum;
                    eval_REPEAT_subGroup = eval_PRE_subGroup;
                }
            }
        }

        // populate failed prerequisite table
        bool row_flag = true;

        string rpt_stuRefNum = "";
        string rpt_lastFailed_stuRefNum = "";

        string rpt_stuID = "";
        short rpt_grade = 0;
        string rpt_fullName = "";

        eval_REPEAT_stuRefNum = "";
        eval_REPEAT_masterCourseNum = "";
        eval_REPEAT_subGroup = "";

        string outputRow_fullName_prema = "";
        string outputRow_stuID_prema = "";

        foreach (DataRow row in dt_HONORSquery.Rows)
        {
            eval_PRE_stuRefNum = row["StuRefNum"].ToString();
            eval_PRE_masterCourseNum = row["MasterCourseNumber"].ToString();
            eval_PRE_subGroup = row["SubGroup"].ToString();

            // evaluate the previous group only when the student, course or subgroup changes
            if (!((eval_PRE_stuRefNum.Equals(eval_REPEAT_stuRefNum))
                & (eval_PRE_masterCourseNum.Equals(eval_REPEAT_masterCourseNum))
                & (eval_PRE_subGroup.Equals(eval_REPEAT_subGroup))))
            {
                // A group that ends with no met row adds its student to the failed list.
                // rpt_lastFailed_stuRefNum stops a second failing group of the same student from
                // adding another row; for example, student 10 failing groups A and B gives one
                // row.
                if (!row_flag) // has not found prerequisite course for previous group
                {
                    if (!(rpt_stuRefNum.Equals(rpt_lastFailed_stuRefNum)))
                    {
                        DataRow insertRow = dt_failedPrerequisites.NewRow();
                        insertRow["StudentID"] = rpt_stuID;
                        insertRow["StuRefNum"] = rpt_stuRefNum;
                        insertRow["FullName"] = rpt_fullName;
                        insertRow["Grade"] = rpt_grade;
                        dt_failedPrerequisites.Rows.Add(insertRow);
                    }

                    rpt_lastFailed_stuRefNum = rpt_stuRefNum;
                }

                // Each new group counts as unmet until one of its rows has pqFound set.
                row_flag = false;
            }

            // If the student passes student pre-requisite evaluation reset row_flag
            if (Convert.ToInt16(row["pqFound"].ToString()) > 0)
            {
                row_flag = true;
            }

            rpt_stuRefNum = eval_PRE_stuRefNum;
            eval_REPEAT_stuRefNum = rpt_stuRefNum;

            eval_REPEAT_masterCourseNum = eval_PRE_masterCourseNum;
            eval_REPEAT_subGroup = eval_PRE_subGroup;

            rpt_stuID = row["StudentID"].ToString();
            rpt_grade = Convert.ToInt16(row["Grade"].ToString());
            rpt_fullName = row["FullName"].ToString();
            string courseName = row["CourseName"].ToString();

            DataRow outputRow = outputData.NewRow();
            outputRow["Stu ID#"] = rpt_stuID;
            outputRow["Name"] = rpt_fullName;
            outputRow["Grade"] = rpt_grade;

            // Adds an export row only when both name and ID differ from the last row added.
            // Because rows arrive grouped by student, this gives one row per student, including
            // students who met every prerequisite.
            if ((rpt_fullName != outputRow_fullName_prema) && (rpt_stuID != outputRow_stuID_prema))
            {
                outputData.Rows.Add(outputRow);
                outputRow_fullName_prema = rpt_fullName;
                outputRow_stuID_prema = rpt_stuID;
            }
        }

        // record the final group when no prerequisite course was found for it
        if (!row_flag && !(rpt_stuRefNum.Equals(rpt_lastFailed_stuRefNum)))
        {
            DataRow lastInsertRow = dt_failedPrerequisites.NewRow();
            lastInsertRow["StudentID"] = rpt_stuID;
            lastInsertRow["StuRefNum"] = rpt_stuRefNum;
            lastInsertRow["FullName"] = rpt_fullName;
            lastInsertRow["Grade"] = rpt_grade;
            dt_failedPrerequisites.Rows.Add(lastInsertRow);
        }

        // Output sorted by Name
        DataTable outputFailDataTable = new DataTable();

        // Create a new Sorted-View, by full name; outputData DataView is read-only
        DataView v = outputData.AsDataView();
        // ToTable copies the rows in the view's sort order, giving a table whose own row order is
        // alphabetical by name.
        v.Sort = "Name";
        // Replace the sorted data table
        outputFailDataTable = v.ToTable();

        dt_a[0] = dt_failedPrerequisites;
        dt_a[1] = outputFailDataTable;

        return dt_a;

    }
    /// <summary>
    /// Binds only the failing students and enables printing only when at least one exists. Update
    /// then refreshes the results panel in the partial response.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        DataTable dt = search()[0];

        rpt_students.DataSource = dt;
        rpt_students.DataBind();

        if (dt.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        update_panel_data.Update();

    }
    /// <summary>
    /// Returns today's server date in the current culture's short date format.
    /// </summary>
    protected string ReportDate()
    {
        return DateTime.Now.ToShortDateString();
    }
}
