/*
 * Lists incoming attendance hotline submissions for the current building, lets the user mark them
 * merged, and jumps the period attendance editor to the student or day of a clicked submission.
 * The page's controls act as shared state. rbl_select decides what the lists hold: in mode "S"
 * lbox_select_search holds student IDs and lbox_active holds day numbers, and in mode "D" it is
 * the other way round. A Telerik course picker feeds lbox_selected_courses, and the count of
 * scheduled students in those courses enables or clears the per-period entry controls. Tag and day
 * lists are filled from the database, and the day list preselects the day nearest today.
 */
using ZENRETIXCons;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class edit_period_attendance : System.Web.UI.Page
{
    #region Distict

    /// <summary>
    /// Fills the hotline repeater with the current building's submissions, newest start first. In
    /// day mode ("D") the list is narrowed to the selected school day.
    /// </summary>
    protected void LoadSubmissionsList()
    {
        // Physical table names are resolved by logical name, so the same query text works against
        // whichever tables GetAYearTablename returns.
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string attendance_hotline_tablename = SqlTableDefinitions.GetAYearTablename("incoming_peratt_hotline");
        string dayFilter = "";
        if (rbl_select.SelectedValue == "D")
        {
            // In day mode the list value is a day number. An item must be selected, because
            // Convert.ToInt32 throws on an empty string.
            int selectedIndex = Convert.ToInt32(lbox_select_search.SelectedValue);
            string daynames_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            // Looks up the calendar date of that day number as mm/dd/yyyy. Rows with a NULL date
            // are excluded, so an undated day yields no row and therefore no filter.
            DataTable dt_day = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DATE_FORMAT(DayDate, '%m/%d/%Y') AS DayDate " +
            "FROM " + daynames_tablename + " " +
            "WHERE DayNumber = " + selectedIndex + " " +
                "AND DayDate IS NOT NULL;");
            // With no matching day, dayFilter stays empty and every submission for the building is
            // listed.
            if (dt_day.Rows.Count > 0)
            {
                // Keeps a submission if it starts on that date, or if its start-to-end range
                // covers it. For example, a Monday-to-Wednesday absence matches Tuesday's day
                // number even though it did not start on Tuesday. The text ends in a space so it
                // can be joined to the ORDER BY clause.
                dayFilter = "AND (DATE(i.StartDateTime) = '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_day.Rows[0]["DayDate"].ToString()) + "' " +
                    "OR (DATE(i.StartDateTime) <= '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_day.Rows[0]["DayDate"].ToString()) + "' AND DATE(i.EndDateTime) >= '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_day.Rows[0]["DayDate"].ToString()) + "')) ";
            }
        }

        // All-day rows show only a padded date. Other rows show an unpadded month and day plus
        // 12-hour time (%r gives hh:mm:ss AM/PM). IFNULL on MiddleName stops MySQL's CONCAT from
        // returning NULL for students without a middle name.
        string query =
            "SELECT i.AutoSequenceID , i.StuRefNum , i.DbBuildingNumber , i.FamRefNum ,  " +
                "(CASE " +
                    "WHEN i.IsAllDay = 1 THEN " +
                        "DATE_FORMAT(i.StartDateTime, '%m/%d/%Y') " +
                    "ELSE " +
                        "DATE_FORMAT(i.StartDateTime, '%c/%e/%Y %r') " +
                "END) AS StartDate ,  " +
                "(CASE " +
                    "WHEN i.IsAllDay = 1 THEN " +
                        "DATE_FORMAT(i.EndDateTime, '%m/%d/%Y') " +
                    "ELSE " +
                        "DATE_FORMAT(i.EndDateTime, '%c/%e/%Y %r') " +
                "END) AS EndDate , i.IsAllDay , i.ReasonText , i.IsMerged ,  " +
                "DATE_FORMAT(i.SubmitDateTime, '%c/%e/%Y %r') AS SubmitDateTime , s.Grade , s.StudentID ,  " +
                "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullNameLF " +
                "FROM " + attendance_hotline_tablename + " i JOIN " + students_tablename + " s ON s.StuRefNum = i.StuRefNum " +
                "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        // The optional filter must go between the WHERE clause and ORDER BY, which is why ORDER BY
        // is appended afterwards.
        if (dayFilter != "")
        {
            query += dayFilter;
        }
        query += "ORDER BY i.StartDateTime DESC;";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        // The placeholder is hidden when nothing matches. The repeater is still bound to the empty
        // table so that rows from an earlier load disappear.
        if (dt.Rows.Count > 0)
        {
            ph_attendance_hotline_data.Visible = true;
        }
        else
        {
            ph_attendance_hotline_data.Visible = false;
        }

        rpt_attendance_hotline.DataSource = dt;
        rpt_attendance_hotline.DataBind();
    }

    /// <summary>
    /// Handles a click on a submission row. CommandArgument carries the submission's
    /// AutoSequenceID, the same value ItemDataBound reads. The method reloads that row to get its
    /// start date and StudentID, then positions the editor for the current mode, adding the missing
    /// day or student when it is not yet active.
    /// </summary>
    protected void lb_select_Click(object sender, EventArgs e)
    {
        LinkButton lb = (LinkButton)sender;
        long autoSeqId = Convert.ToInt64(lb.CommandArgument);

        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string attendance_hotline_tablename = SqlTableDefinitions.GetAYearTablename("incoming_peratt_hotline");

        // If the submission no longer exists, no row comes back and the click does nothing.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT i.AutoSequenceID , DATE_FORMAT(i.StartDateTime, '%m/%d/%Y') AS StartDate , s.StudentID " +
            "FROM " + attendance_hotline_tablename + " i JOIN " + students_tablename + " s ON i.StuRefNum = s.StuRefNum " +
            "WHERE i.AutoSequenceID = " + autoSeqId.ToString() + ";");
        if (dt.Rows.Count > 0)
        {
            // Student mode: select the submission's student, then rebuild that student's info and
            // day lists before searching them.
            if (rbl_select.SelectedValue == "S")
            {
                long studentId = Convert.ToInt64(dt.Rows[0]["StudentID"]);
                // The student must already be an item of lbox_select_search; ASP.NET list controls
                // reject a SelectedValue that is not in their items.
                lbox_select_search.SelectedValue = studentId.ToString();

                // Order matters. The old student is cleared first, and lbox_active is reloaded
                // with this student's days before the loop below scans it.
                ResetStudentInfo();
                LoadStudentInfo();
                LoadActiveDays(rbl_select.SelectedValue);
                LoadInActiveDays(rbl_select.SelectedValue);
                LoadStudentsByDay();

                lbox_select_search.Focus();

                // Converts the submission's start date (mm/dd/yyyy) to a school day number through
                // FindClosestDayNumber.
                int dayNumber = PrireTia.Common.FindClosestDayNumber(dt.Rows[0]["StartDate"].ToString(), false);

                bool dayExists = false;

                // Linear scan; in student mode every lbox_active value is a day number.
                for (int i = 0; i < lbox_active.Items.Count; i++)
                {
                    int dayValue = Convert.ToInt32(lbox_active.Items[i].Value);
                    if (dayNumber == dayValue)
                    {
                        dayExists = true;
                        break;
                    }
                }
                // When the day is not yet active, it is selected in the source list and the
                // add-button handler runs with null sender and arguments, just as a click would
                // add it.
                if (!dayExists)
                {
                    lbox_search_from.SelectedValue = dayNumber.ToString();
                    btn_add_Click(null, null);
                }
                else
                {
                    lbox_active.SelectedValue = dayNumber.ToString();

                    // The selection is saved before LoadStudentsByDay and put back after it, so
                    // whatever that call does to lbox_active's selection is undone.
                    string selected_day = lbox_active.SelectedValue;
                    LoadStudentsByDay();
                    lbox_active.SelectedValue = selected_day;
                }
            }
            // Day mode mirrors the student branch with the roles swapped. lbox_select_search gets
            // the day number, and lbox_active is searched for the student ID. The first branch
            // does not change rbl_select, so only one branch runs per click.
            if (rbl_select.SelectedValue == "D")
            {
                int dayNumber = PrireTia.Common.FindClosestDayNumber(dt.Rows[0]["StartDate"].ToString(), false);
                lbox_select_search.SelectedValue = dayNumber.ToString();

                ResetStudentInfo();

                LoadActiveStudents();
                LoadInActiveStudents();

                LoadStudentsByDay();

                lbox_select_search.Focus();

                long studentId = Convert.ToInt64(dt.Rows[0]["StudentID"]);
                // The flag is set when the submission's student already appears among
                // lbox_active's values.
                bool dayExists = false;

                for (int i = 0; i < lbox_active.Items.Count; i++)
                {
                    if (Convert.ToInt64(lbox_active.Items[i].Value) == studentId)
                    {
                        dayExists = true;
                        break;
                    }
                }
                if (!dayExists)
                {
                    lbox_search_from.SelectedValue = studentId.ToString();
                    btn_add_Click(null, null);
                }
                else
                {
                    lbox_active.SelectedValue = studentId.ToString();

                    string selected_student = lbox_active.SelectedValue;
                    LoadStudentsByDay();
                    lbox_active.SelectedValue = selected_student;

                    // Only when the student was already active does the label take the selected
                    // day's display text.
                    lbl_actual_date.Text = lbox_select_search.SelectedItem.Text;
                }
            }

            // The add button is usable only while something in lbox_search_from is selected, which
            // is true after either branch chose an entry to add.
            if (lbox_search_from.SelectedIndex > -1)
            {
                btn_add.Enabled = true;
            }
            else
            {
                btn_add.Enabled = false;
            }

            // Explicit Update calls are needed because UpdatePanel.Update is only allowed on
            // panels whose UpdateMode is Conditional; those panels refresh only when told to.
            UpdatePanelActive.Update();
            UpdatePanelData.Update();
        }
    }

    /// <summary>
    /// Runs after each repeater item is data-bound, so the markup's bound values are already in the
    /// controls. Header, footer and separator items are skipped by the item-type test.
    /// </summary>
    protected void rpt_attendance_hotline_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // The submission ID is taken back from the row's select button rather than from the
            // data item.
            int autoSeqId = Convert.ToInt32(((LinkButton)e.Item.FindControl("lb_select")).CommandArgument);

            CheckBox checkBox = (CheckBox)e.Item.FindControl("cb_merged");
            TextBox textBox = (TextBox)e.Item.FindControl("txt_merged");

            // The hidden text box carries the bound IsMerged value, and Convert.ToBoolean accepts
            // only "True" or "False" (any case) here.
            checkBox.Checked = Convert.ToBoolean(textBox.Text);

            // A merged submission's checkbox is locked, so a merge cannot be undone from this
            // list; unmerged ones stay clickable.
            if (checkBox.Checked)
            {
                checkBox.Enabled = false;
            }
            else
            {
                checkBox.Enabled = true;
            }

            // The client handler receives the checkbox's rendered ClientID and the submission ID.
            // For example, for ID 42 the onclick text is SaveAttendanceHotlineRecord('<clientid>',
            // 42);.
            string lbl_Reference = checkBox.ClientID.ToString();
            checkBox.Attributes.Add(
              "onclick",
              "SaveAttendanceHotlineRecord('" + lbl_Reference + "', " + autoSeqId.ToString() + ");");
        }
    }

    /// <summary>
    /// Static page method that the browser can call directly without a postback. It writes the
    /// merged flag of one submission. EnableSession gives the call access to session state, which
    /// page methods do not get by default. A merge of true for ID 42 runs "UPDATE ... SET IsMerged
    /// = True WHERE AutoSequenceID = 42;", and MySQL reads True/False as 1/0.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static void SaveAttendanceHotlineRecord(bool merge, int auto_sequence_id)
    {
        string attendance_hotline_tablename = SqlTableDefinitions.GetAYearTablename("incoming_peratt_hotline");

        TelmeLio.DataAccess.RunNonQueryTransaction(
            "UPDATE " + attendance_hotline_tablename + " " +
            "SET IsMerged = " + merge.ToString() + " " +
            "WHERE AutoSequenceID = " + auto_sequence_id.ToString() + ";");
    }

    /// <summary>
    /// Builds the tag filter dropdown. The two fixed entries come first, and the placeholder is
    /// shown only when at least one real tag is in use. Items are added to whatever ddl_tag already
    /// holds.
    /// </summary>
    protected void LoadTagFilters()
    {
        string studentsYearTable = SqlTableDefinitions.GetAYearTablename("Students");
        string tagsYearTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        // "Any Tag" has an empty value and "No Tag" uses its own text as its value;
        // LoadStudentNamesBuildingByTag recognises both.
        ddl_tag.Items.Add(new ListItem("Any Tag", ""));
        ddl_tag.Items.Add(new ListItem("No Tag", "No Tag"));

        ddl_tag.SelectedIndex = 0;

        ph_tag_Filter.Visible = false;

        int lic_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string where_building = "";
        // A building number of zero or less adds no building condition, so tags from all buildings
        // are listed.
        if (lic_num > 0)
        {
            where_building = "AND s.DbBuildingNumber = " + lic_num.ToString() + " ";
        }

        // The LEFT JOIN keeps students without a tag, which produce a row with a NULL TagNumber.
        // GROUP BY collapses each tag to one row.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT tt.TagNumber ,  tt.Tag " +
        "FROM " + studentsYearTable + " s " +
            "LEFT JOIN " + tagsYearTable + " tt ON (tt.TagNumber = s.TagNumber) " +
        "WHERE 1=1 " + where_building + " " +
            "AND s.IsMember = 1 " +
            "AND s.IncludeInAttendance = 1 " +
            "AND s.Grade <> 98 " +
        "GROUP BY tt.Tag, tt.TagNumber " +
        "ORDER BY tt.Tag;");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Skips the NULL-tag row from untagged students; those students are reached through
            // "No Tag" instead.
            if (!string.IsNullOrEmpty(dt.Rows[i]["TagNumber"].ToString()))
            {
                ddl_tag.Items.Add(new ListItem(dt.Rows[i]["Tag"].ToString(), dt.Rows[i]["TagNumber"].ToString()));
                ph_tag_Filter.Visible = true;
            }
        }

        ddl_tag.SelectedIndex = 0;
    }

    /// <summary>
    /// Returns the current building's attendance students, filtered by a tag value from ddl_tag.
    /// The tagNumber argument must not be null, since Trim is called on it. FullName and FullNameID
    /// carry a trailing "*" for non-members, and FullNameID also adds the StudentID in parentheses.
    /// </summary>
    public static DataTable LoadStudentNamesBuildingByTag(string tagNumber)
    {
        string search = "";

        // An empty value or "Any Tag" applies no tag condition.
        if (string.IsNullOrEmpty(tagNumber.Trim()) || tagNumber.Trim().Equals("Any Tag"))
        {
            search = "";
        }
        else if (tagNumber.Trim().Equals("No Tag"))
        {
            // "No Tag" matches students whose TagNumber is NULL or empty.
            search = "AND (TagNumber IS NULL OR TagNumber = '')";
        }
        else
        {
            long tagValue;
            // Only numeric values reach the SQL. For example, "12" becomes "AND TagNumber =12 ",
            // while "abc" becomes "AND 1=0 ", which returns no rows.
            if (long.TryParse(tagNumber.Trim(), out tagValue))
            {
                search = "AND TagNumber =" + tagValue.ToString() + " ";
            }
            else
            {
                search = "AND 1=0 ";
            }
        }

        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        // Sorting strips apostrophes from last names, so O'Brien sorts as OBrien. Students with an
        // empty first or last name are left out.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT StudentID , StuRefNum , LastName , FirstName , MiddleName , " +
                "(CASE " +
                    "WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) " +
                    "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') " +
                "END) AS FullName , " +
                "(CASE " +
                    "WHEN IsMember = 1 THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') " +
                    "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') " +
                "END) AS FullNameID , IsMember FROM " + students_tablename + " " +
                "WHERE LastName <> '' AND FirstName <> '' AND Grade <> 98 " +
            "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "AND IncludeInAttendance = 1 " + search +
            "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");

        return dt;
    }

    /// <summary>
    /// A new tag choice only triggers LoadSelect.
    /// </summary>
    protected void ddl_tag_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }
    #endregion

    /// <summary>
    /// Supplies the course picker's items for the typed text. District logins get a message and no
    /// items. Otherwise, up to 300 matching courses are fetched, the ones already in
    /// lbox_selected_courses are removed, and the rest are bound.
    /// </summary>
    protected void rcb_courses_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        if (Lic_Specs.LoggedIntoDistrict())
        {
            e.Message = "Please log into a building.";
            return;
        }

        String limit = "LIMIT 300";
        // The typed text is escaped before it is placed inside the LIKE patterns built by
        // LoadCourses; null text is treated as empty.
        DataTable dt = LoadCourses(limit, MySqlHelper.EscapeString(e.Text ?? ""));

        // Leave out courses that are already selected
        for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
        {
            String course_section = lbox_selected_courses.Items[i].Value;
            // DataTable.Select needs single quotes doubled inside its filter literal. A row is
            // removed only when exactly one row has that key.
            DataRow[] rows = dt.Select("CourseNumberSection = '" + course_section.Replace("'", "''") + "'");
            if (rows.Length == 1)
            {
                rows[0].Delete();
            }
        }
        // AcceptChanges turns the deletions into actual removals before binding. Because filtering
        // happens after the 300-row LIMIT, fewer than 300 items can be shown.
        dt.AcceptChanges();

        rcb_courses.DataTextField = "CourseName";
        rcb_courses.DataValueField = "CourseNumberSection";
        rcb_courses.DataSource = dt;
        rcb_courses.DataBind();
    }

    /// <summary>
    /// Moves the chosen course into lbox_selected_courses and clears the picker for the next
    /// search. An empty value, meaning nothing chosen, adds nothing. The scheduled-student count
    /// and the enabled state of the entry controls are then recomputed.
    /// </summary>
    protected void rcb_courses_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ListItem item = new ListItem();
        item.Value = rcb_courses.SelectedValue;
        item.Text = rcb_courses.Text;

        if (item.Value != "")
        {
            lbox_selected_courses.Items.Add(item);
            lbox_selected_courses.DataBind();
        }

        rcb_courses.SelectedValue = "";
        rcb_courses.Text = "";
        rcb_courses.Focus();

        lbl_student_course_count_data.Text = LoadScheduledStudentCounts().ToString();

        UpdatePanelData.Update();
        UpdatePanelActive.Update();
    }

    /// <summary>
    /// Clicking a course in the selected list removes it, then recomputes the count. An item must
    /// be selected, since SelectedItem is read directly.
    /// </summary>
    protected void lbox_selected_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        // lbox_selected_courses.SelectedItem is the clicked item

        ListItem item = new ListItem();
        item.Value = lbox_selected_courses.SelectedItem.Value;
        item.Text = lbox_selected_courses.SelectedItem.Text;

        // ListItem equality compares Text and Value, so this new item matches and removes the
        // clicked one.
        lbox_selected_courses.Items.Remove(item);

        lbl_student_course_count_data.Text = LoadScheduledStudentCounts().ToString();

        UpdatePanelData.Update();
        UpdatePanelActive.Update();
    }

    /// <summary>
    /// Counts students scheduled in each selected course section. It also stores the chosen course
    /// numbers and sections in hidden fields. With a count above zero, every visible period control
    /// is enabled; with zero, they are disabled and reset. A student scheduled in two selected
    /// sections is counted twice.
    /// </summary>
    protected int LoadScheduledStudentCounts()
    {
        int count = 0;

        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        // The hidden fields are cleared first, so an empty or unparsable selection leaves them
        // empty.
        hdn_course_section.Value = "";
        hdn_course_number.Value = "";
        string course_numbers = "";
        string course_sections = "";

        for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
        {
            string value = lbox_selected_courses.Items[i].Value;
            // Values have the form CourseNumXSectionID, built in LoadCourses. For example,
            // "1234X2" splits into course "1234" and section "2". A value without an X gives -1
            // here, and Substring(0, -1) would throw.
            int X = value.IndexOf('X');
            string course_number = value.Substring(0, X);
            string course_section = value.Substring(X + 1, value.Length - (X + 1));

            long course_number_value;
            long course_section_value;
            // Values whose parts are not numeric are skipped; they add nothing to the count or the
            // hidden fields.
            if (!long.TryParse(course_number, out course_number_value) || !long.TryParse(course_section, out course_section_value))
            {
                continue;
            }

            course_numbers += course_number + ", ";
            course_sections += course_section + ", ";

            // DISTINCT with StuRefNum keeps each student once per section. Only members included
            // in attendance are counted.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT sg.StuRefNum, sg.Courses, sg.Sections " +
                    "FROM " + scheduleGradesTable + " sg JOIN " + studentsTable + " s on sg.StuRefNum = s.StuRefNum " +
                    "WHERE sg.Courses = " + course_number_value.ToString() + " AND sg.Sections = " + course_section_value.ToString() + " " +
                    "AND s.IsMember = 1 AND s.IncludeInAttendance = 1;");
            count += dt.Rows.Count;
        }

        // Drops the trailing ", " separator. For example, "1234, 5678, " becomes "1234, 5678", and
        // sections "2, 1, " become "2, 1". A length of 2 or less means nothing was parsed.
        if (course_numbers.Length > 2)
        {
            hdn_course_number.Value = course_numbers.Substring(0, (course_numbers.Length - 2));
            hdn_course_section.Value = course_sections.Substring(0, (course_sections.Length - 2));
        }

        // Only visible controls are touched in both branches; hidden period controls keep their
        // current state.
        if (count > 0)
        {
            btn_add.Enabled = true;

            if (lbox_ampmAllDay.Visible)
            {
                lbox_ampmAllDay.Enabled = true;
            }
            if (lbox_ampm0.Visible)
            {
                lbox_ampm0.Enabled = true;
            }
            if (lbox_ampm1.Visible)
            {
                lbox_ampm1.Enabled = true;
            }
            if (lbox_ampm2.Visible)
            {
                lbox_ampm2.Enabled = true;
            }
            if (lbox_ampm3.Visible)
            {
                lbox_ampm3.Enabled = true;
            }
            if (lbox_ampm4.Visible)
            {
                lbox_ampm4.Enabled = true;
            }
            if (lbox_ampm5.Visible)
            {
                lbox_ampm5.Enabled = true;
            }
            if (lbox_ampm6.Visible)
            {
                lbox_ampm6.Enabled = true;
            }
            if (lbox_ampm7.Visible)
            {
                lbox_ampm7.Enabled = true;
            }
            if (lbox_ampm8.Visible)
            {
                lbox_ampm8.Enabled = true;
            }
            if (lbox_ampm9.Visible)
            {
                lbox_ampm9.Enabled = true;
            }
            if (ddl_reasonAllDay.Visible)
            {
                ddl_reasonAllDay.Enabled = true;
            }
            if (ddl_reason0.Visible)
            {
                ddl_reason0.Enabled = true;
            }
            if (ddl_reason1.Visible)
            {
                ddl_reason1.Enabled = true;
            }
            if (ddl_reason2.Visible)
            {
                ddl_reason2.Enabled = true;
            }
            if (ddl_reason3.Visible)
            {
                ddl_reason3.Enabled = true;
            }
            if (ddl_reason4.Visible)
            {
                ddl_reason4.Enabled = true;
            }
            if (ddl_reason5.Visible)
            {
                ddl_reason5.Enabled = true;
            }
            if (ddl_reason6.Visible)
            {
                ddl_reason6.Enabled = true;
            }
            if (ddl_reason7.Visible)
            {
                ddl_reason7.Enabled = true;
            }
            if (ddl_reason8.Visible)
            {
                ddl_reason8.Enabled = true;
            }
            if (ddl_reason9.Visible)
            {
                ddl_reason9.Enabled = true;
            }
            if (txt_commentAllDay.Visible)
            {
                txt_commentAllDay.Enabled = true;
            }
            if (txt_comment0.Visible)
            {
                txt_comment0.Enabled = true;
            }
            if (txt_comment1.Visible)
            {
                txt_comment1.Enabled = true;
            }
            if (txt_comment2.Visible)
            {
                txt_comment2.Enabled = true;
            }
            if (txt_comment3.Visible)
            {
                txt_comment3.Enabled = true;
            }
            if (txt_comment4.Visible)
            {
                txt_comment4.Enabled = true;
            }
            if (txt_comment5.Visible)
            {
                txt_comment5.Enabled = true;
            }
            if (txt_comment6.Visible)
            {
                txt_comment6.Enabled = true;
            }
            if (txt_comment7.Visible)
            {
                txt_comment7.Enabled = true;
            }
            if (txt_comment8.Visible)
            {
                txt_comment8.Enabled = true;
            }
            if (txt_comment9.Visible)
            {
                txt_comment9.Enabled = true;
            }
        }
        else
        {
            // With no scheduled students, nothing can be entered. Controls are disabled, and their
            // selections and text are reset below.
            btn_add.Enabled = false;
            if (lbox_ampmAllDay.Visible)
            {
                lbox_ampmAllDay.Enabled = false;
            }
            if (lbox_ampm0.Visible)
            {
                lbox_ampm0.Enabled = false;
            }
            if (lbox_ampm1.Visible)
            {
                lbox_ampm1.Enabled = false;
            }
            if (lbox_ampm2.Visible)
            {
                lbox_ampm2.Enabled = false;
            }
            if (lbox_ampm3.Visible)
            {
                lbox_ampm3.Enabled = false;
            }
            if (lbox_ampm4.Visible)
            {
                lbox_ampm4.Enabled = false;
            }
            if (lbox_ampm5.Visible)
            {
                lbox_ampm5.Enabled = false;
            }
            if (lbox_ampm6.Visible)
            {
                lbox_ampm6.Enabled = false;
            }
            if (lbox_ampm7.Visible)
            {
                lbox_ampm7.Enabled = false;
            }
            if (lbox_ampm8.Visible)
            {
                lbox_ampm8.Enabled = false;
            }
            if (lbox_ampm9.Visible)
            {
                lbox_ampm9.Enabled = false;
            }
            // The all-day list is left with no selection, while each numbered period list goes
            // back to its first item.
            if (lbox_ampmAllDay.Visible)
            {
                lbox_ampmAllDay.SelectedIndex = -1;
            }
            if (lbox_ampm0.Visible)
            {
                lbox_ampm0.SelectedIndex = 0;
            }
            if (lbox_ampm1.Visible)
            {
                lbox_ampm1.SelectedIndex = 0;
            }
            if (lbox_ampm2.Visible)
            {
                lbox_ampm2.SelectedIndex = 0;
            }
            if (lbox_ampm3.Visible)
            {
                lbox_ampm3.SelectedIndex = 0;
            }
            if (lbox_ampm4.Visible)
            {
                lbox_ampm4.SelectedIndex = 0;
            }
            if (lbox_ampm5.Visible)
            {
                lbox_ampm5.SelectedIndex = 0;
            }
            if (lbox_ampm6.Visible)
            {
                lbox_ampm6.SelectedIndex = 0;
            }
            if (lbox_ampm7.Visible)
            {
                lbox_ampm7.SelectedIndex = 0;
            }
            if (lbox_ampm8.Visible)
            {
                lbox_ampm8.SelectedIndex = 0;
            }
            if (lbox_ampm9.Visible)
            {
                lbox_ampm9.SelectedIndex = 0;
            }
            if (ddl_reasonAllDay.Visible)
            {
                ddl_reasonAllDay.Enabled = false;
            }
            if (ddl_reason0.Visible)
            {
                ddl_reason0.Enabled = false;
            }
            if (ddl_reason1.Visible)
            {
                ddl_reason1.Enabled = false;
            }
            if (ddl_reason2.Visible)
            {
                ddl_reason2.Enabled = false;
            }
            if (ddl_reason3.Visible)
            {
                ddl_reason3.Enabled = false;
            }
            if (ddl_reason4.Visible)
            {
                ddl_reason4.Enabled = false;
            }
            if (ddl_reason5.Visible)
            {
                ddl_reason5.Enabled = false;
            }
            if (ddl_reason6.Visible)
            {
                ddl_reason6.Enabled = false;
            }
            if (ddl_reason7.Visible)
            {
                ddl_reason7.Enabled = false;
            }
            if (ddl_reason8.Visible)
            {
                ddl_reason8.Enabled = false;
            }
            if (ddl_reason9.Visible)
            {
                ddl_reason9.Enabled = false;
            }
            // Reason lists follow the same rule: no selection for all-day, first item for each
            // period.
            if (ddl_reasonAllDay.Visible)
            {
                ddl_reasonAllDay.SelectedIndex = -1;
            }
            if (ddl_reason0.Visible)
            {
                ddl_reason0.SelectedIndex = 0;
            }
            if (ddl_reason1.Visible)
            {
                ddl_reason1.SelectedIndex = 0;
            }
            if (ddl_reason2.Visible)
            {
                ddl_reason2.SelectedIndex = 0;
            }
            if (ddl_reason3.Visible)
            {
                ddl_reason3.SelectedIndex = 0;
            }
            if (ddl_reason4.Visible)
            {
                ddl_reason4.SelectedIndex = 0;
            }
            if (ddl_reason5.Visible)
            {
                ddl_reason5.SelectedIndex = 0;
            }
            if (ddl_reason6.Visible)
            {
                ddl_reason6.SelectedIndex = 0;
            }
            if (ddl_reason7.Visible)
            {
                ddl_reason7.SelectedIndex = 0;
            }
            if (ddl_reason8.Visible)
            {
                ddl_reason8.SelectedIndex = 0;
            }
            if (ddl_reason9.Visible)
            {
                ddl_reason9.SelectedIndex = 0;
            }
            if (txt_commentAllDay.Visible)
            {
                txt_commentAllDay.Enabled = false;
            }
            if (txt_comment0.Visible)
            {
                txt_comment0.Enabled = false;
            }
            if (txt_comment1.Visible)
            {
                txt_comment1.Enabled = false;
            }
            if (txt_comment2.Visible)
            {
                txt_comment2.Enabled = false;
            }
            if (txt_comment3.Visible)
            {
                txt_comment3.Enabled = false;
            }
            if (txt_comment4.Visible)
            {
                txt_comment4.Enabled = false;
            }
            if (txt_comment5.Visible)
            {
                txt_comment5.Enabled = false;
            }
            if (txt_comment6.Visible)
            {
                txt_comment6.Enabled = false;
            }
            if (txt_comment7.Visible)
            {
                txt_comment7.Enabled = false;
            }
            if (txt_comment8.Visible)
            {
                txt_comment8.Enabled = false;
            }
            if (txt_comment9.Visible)
            {
                txt_comment9.Enabled = false;
            }
            // Comment boxes are emptied so that old text is not carried over to a new course
            // selection.
            if (txt_commentAllDay.Visible)
            {
                txt_commentAllDay.Text = "";
            }
            if (txt_comment0.Visible)
            {
                txt_comment0.Text = "";
            }
            if (txt_comment1.Visible)
            {
                txt_comment1.Text = "";
            }
            if (txt_comment2.Visible)
            {
                txt_comment2.Text = "";
            }
            if (txt_comment3.Visible)
            {
                txt_comment3.Text = "";
            }
            if (txt_comment4.Visible)
            {
                txt_comment4.Text = "";
            }
            if (txt_comment5.Visible)
            {
                txt_comment5.Text = "";
            }
            if (txt_comment6.Visible)
            {
                txt_comment6.Text = "";
            }
            if (txt_comment7.Visible)
            {
                txt_comment7.Text = "";
            }
            if (txt_comment8.Visible)
            {
                txt_comment8.Text = "";
            }
            if (txt_comment9.Visible)
            {
                txt_comment9.Text = "";
            }
        }

        // Callers show this total in lbl_student_course_count_data.
        return count;
    }

    /// <summary>
    /// Queries course sections for the course picker. CourseNumberSection ("CourseNumXSectionID")
    /// is the value in every year and is what LoadScheduledStudentCounts parses. The display label
    /// and the searched ID depend on the school year in session. filterString is placed inside LIKE
    /// '%...%' patterns, so an empty filter matches every row with a course name.
    /// </summary>
    protected DataTable LoadCourses(String limit, String filterString)
    {
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sysInfo_Teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string static_Terms_tablename = "Static_Terms";
        // A missing session value converts to 0, which takes the branches for years before 2021.
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string query = "SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection ";
        // From 2021 the label starts with UserCourseID, giving
        // "UserCourseID-Term-Period-Teacher-CourseName"; earlier years start with CourseNum.
        // IFNULL on Teacher keeps the label from turning NULL when no teacher is linked.
        if (schoolYear >= 2021)
        {
            query += ", CAST(CONCAT(c.UserCourseID, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }
        else
        {
            query += ", CAST(CONCAT(c.CourseNum, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }
        // The WHERE conditions on cs columns drop courses that have no section row, so only
        // courses with a section are returned.
        query +=
            ", c.CourseNum AS CourseNumber , c.CourseName AS CourseNameShort , tc.TermCodeDescShort , cs.Period , IFNULL(t.Teacher,'') AS Teacher " +
            "FROM " + courses_tablename + " c LEFT JOIN " + coursesections_tablename + " cs ON (c.CourseNum = cs.CourseNum) " +
            "LEFT JOIN " + static_Terms_tablename + " tc ON (tc.TermCode = cs.TermCode) " +
            "LEFT JOIN " + sysInfo_Teachers_tablename + " t ON (cs.Teacher = t.TeacherNumber) " +
            "WHERE cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL ";
        if (schoolYear >= 2021)
        {
            // Matches on course name, user course ID or teacher. Sorting casts UserCourseID to a
            // number, so "10" sorts after "9". The caller's limit text comes after ORDER BY.
            query += "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.UserCourseID LIKE '%" + filterString + "%' OR t.Teacher LIKE '%" + filterString + "%') " +
                "ORDER BY CAST(c.UserCourseID AS SIGNED), cs.TermCode, cs.Period " + limit + ";";
        }
        else
        {
            // Years before 2021 search and sort on CourseNum instead of UserCourseID.
            query += "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.CourseNum LIKE '%" + filterString + "%' OR t.Teacher LIKE '%" + filterString + "%') " +
                "ORDER BY c.CourseNum, cs.TermCode, cs.Period " + limit + ";";

        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        return dt;
    }

    /// <summary>
    /// Rebinds the student list with names from NorleTro.Student.LoadStudentNamesBuilding, showing
    /// FullName and keeping StuRefNum as the value. The first student is selected.
    /// </summary>
    protected void LoadStudentsMultiple()
    {
        // The text and value fields are set before binding, because DataBind reads them to build
        // the items.
        lbox_select_search_student.DataTextField = "FullName";
        lbox_select_search_student.DataValueField = "StuRefNum";

        lbox_select_search_student.Items.Clear();

        string tagNumber = ddl_tag.SelectedValue.ToString();

        DataTable dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, false);

        lbox_select_search_student.DataSource = dt;
        lbox_select_search_student.DataBind();
        lbox_select_search_student.SelectedIndex = 0;

        UpdatePanelActive.Update();
    }

    /// <summary>
    /// Fills the "add from" day list for the building and the session's SQL year. It then
    /// preselects the listed day at or after the day nearest today, kept within the first and last
    /// listed days. The first and last rows are treated as the lowest and highest day numbers.
    /// </summary>
    protected void LoadDaysMultiple()
    {
        int buildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable dt = PrireTia.Common.LoadDaysByBuilding(buildingNum, currentSQLYear);

        lbox_search_from_days.DataValueField = "DayNumber";
        lbox_search_from_days.DataTextField = "Day";
        lbox_search_from_days.Items.Clear();

        lbox_search_from_days.DataSource = dt;
        lbox_search_from_days.DataBind();

        // Builds today's date as unpadded M/D/YYYY, for example "3/7/" followed by the year, which
        // is the input FindClosestDayNumber receives here.
        string currentDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        int dayNumber = PrireTia.Common.FindClosestDayNumber(currentDate, false);

        // A result of 0 falls back to day 1. Any other result is raised to the first listed day
        // when it is earlier. For example, with days 5 to 180 listed, a result of 3 becomes 5.
        if (dayNumber == 0)
        {
            dayNumber = 1;
        }
        else
        {
            int firstdayNumber = Convert.ToInt32(dt.Rows[0]["DayNumber"]);
            if (firstdayNumber > dayNumber)
            {
                dayNumber = firstdayNumber;
            }
        }
        // Check "Add From Day" List for an actual day
        if (lbox_search_from_days.Items.Count > 0)
        {
            // A result past the list's end is capped to the last day. For example, 200 becomes
            // 180.
            int lastdayNumber = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["DayNumber"]);
            if (dayNumber > lastdayNumber)
            {
                dayNumber = lastdayNumber;
            }
            // Walks upward to the first day number actually present, skipping gaps. Because the
            // last row's day number is always present and dayNumber never exceeds it, the loop
            // always finds a day and returns.
            for (int i = dayNumber; i <= lastdayNumber; i++)
            {
                if (dt.Select("DayNumber = " + i.ToString()).Length > 0)
                {
                    lbox_search_from_days.SelectedValue = i.ToString();
                    lbox_search_from_days.Focus();
                    return;
                }
            }
        }
        else
        {
            // An empty list is left with no selection.
            lbox_search_from_days.SelectedIndex = -1;
        }
    }
}
