/*
 * Code-behind for a period attendance editing page. LoadSelect rebuilds the page for the mode
 * picked in rbl_select: it decides which placeholders and list boxes show, fills them through the
 * page's Load* methods, and wires the two search text boxes to client-side filter functions.
 * btn_add_Click then takes the current selections, builds one attendance row with every slot set
 * to "Pres" and every count set to zero, and hands it to LoadOneStudentData. It also moves the
 * chosen day or student from lbox_search_from into lbox_active. Both methods finish by refreshing
 * UpdatePanelActive and UpdatePanelData so a partial postback re-renders the changed controls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using Telerik.Web.UI;
public partial class edit_period_attendance : System.Web.UI.Page
{
    /// <summary>
    /// Reconfigures the page for the current rbl_select value. Each case loads its own data, shows
    /// or hides the same fixed set of placeholders and list boxes, and re-attaches the onkeyup
    /// search scripts. A value matching no case only clears the two list boxes, runs init() and
    /// sets the add button state.
    /// </summary>
    protected void LoadSelect()
    {
        // The hotline data panel is hidden in every mode, whatever the previous mode showed.
        ph_attendance_hotline_data.Visible = false;
        string SelectValue = rbl_select.SelectedValue;

        // Both lists are emptied first so items from the previous mode never survive; only the
        // loaders in the chosen case repopulate them.
        lbox_active.Items.Clear();
        lbox_search_from.Items.Clear();

        init();
        // Rendered client IDs are embedded in the onkeyup script strings below, so the
        // browser-side filter functions can find the list boxes by their generated ids rather than
        // their server ids.
        string _attrib = txt_find.ClientID.ToString();
        string _finderon = lbox_select_search.ClientID.ToString();
        string _str = txt_search.ClientID.ToString();
        string _cmb4daysFrmn = lbox_search_from.ClientID.ToString();
        string _cmb4daysTo = lbox_active.ClientID.ToString();
        string _finderon2 = lbox_select_search_student.ClientID.ToString();
        string _cmb4daysFrmn2 = lbox_search_from_days.ClientID.ToString();

        switch (SelectValue)
        {
            // "M" works with the multi-select boxes lbox_select_search_student and
            // lbox_search_from_days. The single-select list, the active list and the add button's
            // source list are hidden, and so are all info, activity, grade, course, tag-filter and
            // comment panels.
            case "M":
                txt_find_wme.WatermarkText = "Search Students";
                txt_search_wme.WatermarkText = "Search Days";
                LoadStudentsMultiple();
                LoadDaysMultiple();

                ph_day_info.Visible = false;
                ph_student_day.Visible = true;
                lbox_select_search.Visible = false;
                lbl_active.Visible = false;
                lbox_active.Visible = false;
                btn_add.Visible = false;
                lbox_search_from.Visible = false;

                lbox_select_search_student.Visible = true;
                lbox_search_from_days.Visible = true;

                ph_student_info.Visible = false;
                ph_activity.Visible = false;
                ph_activity_info.Visible = false;
                ph_grade.Visible = false;
                ph_grade_info.Visible = false;
                ph_course.Visible = false;
                ph_course_info.Visible = false;
                ph_tag_Filter.Visible = false;
                ph_gen_comment.Visible = false;

                // In "M" both searches use the one-list XRadListBoxFind: txt_find filters the
                // student multi-select and txt_search filters the days multi-select.
                txt_find.Attributes.Add("onkeyup", "return XRadListBoxFind('" + _attrib + "' , '" + _finderon2 + "');");
                txt_search.Attributes.Add("onkeyup", "return XRadListBoxFind('" + _str + "', '" + _cmb4daysFrmn2 + "');");
                break;

            // "S" starts from a selected student. The student loaders run first, then active and
            // inactive days are loaded for that mode, and the active list is labelled "Days:".
            case "S":
                ResetStudentInfo();
                LoadStudents();
                LoadStudentInfo();

                // The mode letter is passed on so the day loaders can vary what they return for
                // "S", "G", "A" and "C".
                LoadActiveDays(SelectValue);
                LoadInActiveDays(SelectValue);

                LoadStudentsByDay();
                ph_day_info.Visible = true;
                ph_student_day.Visible = true;
                lbox_select_search.Visible = true;
                lbl_active.Visible = true;
                lbox_active.Visible = true;
                btn_add.Visible = true;
                lbox_search_from.Visible = true;
                lbox_select_search_student.Visible = false;
                lbox_search_from_days.Visible = false;
                ph_student_info.Visible = true;
                ph_activity.Visible = false;
                ph_activity_info.Visible = false;
                ph_grade.Visible = false;
                ph_grade_info.Visible = false;
                ph_course.Visible = false;
                ph_course_info.Visible = false;
                ph_tag_Filter.Visible = true;
                LoadSubmissionsList();
                lbl_active.Text = "Days:";
                ph_gen_comment.Visible = true;

                // Outside "M", txt_search uses XRadListBoxFind2 with both lbox_search_from and
                // lbox_active ids, while txt_find still filters lbox_select_search alone.
                txt_find.Attributes.Add("onkeyup", "return XRadListBoxFind('" + _attrib + "' , '" + _finderon + "');");
                txt_search.Attributes.Add("onkeyup", "return XRadListBoxFind2('" + _str + "', '" + _cmb4daysFrmn + "', '" + _cmb4daysTo + "');");
                break;

            // "D" reverses the roles. A day is chosen in lbox_select_search, and students fill the
            // active and inactive lists, with the active list labelled "Absent/Tardy Students:".
            case "D":
                ResetStudentInfo();
                LoadDays();

                LoadActiveStudents();
                LoadInActiveStudents();
                LoadStudentsByDay();
                // Requires an item to be selected in lbox_select_search after LoadDays. Its text
                // becomes the shown date and is copied into the hidden field used by later
                // requests.
                lbl_actual_date.Text = ((RadListBox)(lbox_select_search)).SelectedItem.Text;
                hdn_actual_date.Value = lbl_actual_date.Text;
                ph_day_info.Visible = true;
                ph_student_day.Visible = true;
                lbox_select_search.Visible = true;
                lbl_active.Visible = true;
                lbox_active.Visible = true;
                btn_add.Visible = true;
                lbox_search_from.Visible = true;
                lbox_select_search_student.Visible = false;
                lbox_search_from_days.Visible = false;
                ph_student_info.Visible = true;
                ph_activity.Visible = false;
                ph_activity_info.Visible = false;
                ph_grade.Visible = false;
                ph_grade_info.Visible = false;
                ph_course.Visible = false;
                ph_course_info.Visible = false;
                ph_tag_Filter.Visible = true;
                LoadSubmissionsList();
                lbl_active.Text = "Absent/Tardy Students:";
                ph_gen_comment.Visible = true;

                txt_find.Attributes.Add("onkeyup", "return XRadListBoxFind('" + _attrib + "' , '" + _finderon + "');");
                txt_search.Attributes.Add("onkeyup", "return XRadListBoxFind2('" + _str + "', '" + _cmb4daysFrmn + "', '" + _cmb4daysTo + "');");
                break;

            // "G", "A" and "C" share the day-based layout of "S" but hide the student panels and
            // the tag filter. Each shows its own pair of panels instead: grade, activity or
            // course.
            case "G":
                ResetStudentInfo();
                LoadActiveDays(SelectValue);
                LoadInActiveDays(SelectValue);
                LoadStudentsByDay();
                LoadGrades();
                ddl_grade_from.SelectedItem.Text = this.pGradeFrom;
                ddl_grade_to.SelectedItem.Text = this.pGradeTo;
                ph_day_info.Visible = true;
                ph_student_day.Visible = false;
                ph_student_info.Visible = false;
                ph_activity.Visible = false;
                ph_activity_info.Visible = false;
                ph_grade.Visible = true;
                ph_grade_info.Visible = true;
                ph_course.Visible = false;
                ph_course_info.Visible = false;
                ph_tag_Filter.Visible = false;
                lbox_select_search.Visible = true;
                lbl_active.Visible = true;
                lbox_active.Visible = true;
                btn_add.Visible = true;
                lbox_search_from.Visible = true;
                lbox_select_search_student.Visible = false;
                lbox_search_from_days.Visible = false;
                lbl_active.Text = "Days:";
                ph_gen_comment.Visible = false;

                txt_find.Attributes.Add("onkeyup", "return XRadListBoxFind('" + _attrib + "' , '" + _finderon + "');");
                txt_search.Attributes.Add("onkeyup", "return XRadListBoxFind2('" + _str + "', '" + _cmb4daysFrmn + "', '" + _cmb4daysTo + "');");
                break;
            case "A":
                ResetStudentInfo();
                LoadActiveDays(SelectValue);
                LoadInActiveDays(SelectValue);
                LoadStudentsByDay();
                // The activity drop-down's selection is restored from pActivitySeqID.
                ddl_activities.SelectedValue = this.pActivitySeqID;
                ph_day_info.Visible = true;
                ph_student_day.Visible = false;
                ph_student_info.Visible = false;
                ph_activity.Visible = true;
                ph_activity_info.Visible = true;
                ph_grade.Visible = false;
                ph_grade_info.Visible = false;
                ph_course.Visible = false;
                ph_course_info.Visible = false;
                ph_tag_Filter.Visible = false;
                lbox_select_search.Visible = true;
                lbl_active.Visible = true;
                lbox_active.Visible = true;
                btn_add.Visible = true;
                lbox_search_from.Visible = true;
                lbox_select_search_student.Visible = false;
                lbox_search_from_days.Visible = false;
                lbl_active.Text = "Days:";
                ph_gen_comment.Visible = false;

                txt_find.Attributes.Add("onkeyup", "return XRadListBoxFind('" + _attrib + "' , '" + _finderon + "');");
                txt_search.Attributes.Add("onkeyup", "return XRadListBoxFind2('" + _str + "', '" + _cmb4daysFrmn + "', '" + _cmb4daysTo + "');");
                break;
            // The course mode starts with no selected courses and a count label of "0" each time
            // it is entered.
            case "C":
                ResetStudentInfo();
                LoadActiveDays(SelectValue);
                LoadInActiveDays(SelectValue);
                LoadStudentsByDay();
                lbox_selected_courses.Items.Clear();
                lbl_student_course_count_data.Text = "0";
                ph_day_info.Visible = true;
                ph_student_day.Visible = false;
                ph_student_info.Visible = false;
                ph_activity.Visible = false;
                ph_activity_info.Visible = false;
                ph_grade.Visible = false;
                ph_grade_info.Visible = false;
                ph_course.Visible = true;
                ph_course_info.Visible = true;
                ph_tag_Filter.Visible = false;
                lbox_select_search.Visible = true;
                lbl_active.Visible = true;
                lbox_active.Visible = true;
                btn_add.Visible = true;
                lbox_search_from.Visible = true;
                lbox_select_search_student.Visible = false;
                lbox_search_from_days.Visible = false;
                lbl_active.Text = "Days:";
                ph_gen_comment.Visible = false;

                txt_find.Attributes.Add("onkeyup", "return XRadListBoxFind('" + _attrib + "' , '" + _finderon + "');");
                txt_search.Attributes.Add("onkeyup", "return XRadListBoxFind2('" + _str + "', '" + _cmb4daysFrmn + "', '" + _cmb4daysTo + "');");
                break;
        }

        // Add is enabled only when lbox_search_from already has a selection (SelectedIndex -1
        // means none). After the clear above, that depends on whether a loader selected an item.
        if (lbox_search_from.SelectedIndex > -1)
        {
            btn_add.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
        }

        // Both update panels are refreshed explicitly, so the visibility and list changes made
        // above reach the browser on an asynchronous postback.
        UpdatePanelActive.Update();
        UpdatePanelData.Update();
    }
    /// <summary>
    /// Switching the mode radio list rebuilds the whole page layout for the new mode.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }
    /// <summary>
    /// Adds the selected day or student to the active list and loads an editable attendance row for
    /// it. The row is built differently per mode, and each branch ends in LoadOneStudentData.
    /// </summary>
    protected void btn_add_Click(object sender, EventArgs e)
    {
        init();
        string _rbl_select = rbl_select.SelectedValue.ToString();

        // These four modes all pick a student or mode item in lbox_select_search and a day in
        // lbox_search_from.
        if (_rbl_select == "S" || _rbl_select == "G" || _rbl_select == "A" || _rbl_select == "C")
        {
            // The active-days table for the selected item supplies the column schema for the new
            // row. In "S" its existing rows are also kept and re-listed.
            DataTable _dtActive = getActiveDayByStudents(lbox_select_search.SelectedValue);
            string _selectedday = lbox_search_from.SelectedValue;
            if (_rbl_select == "S")
            {
                // In "S" the row is built only when the student is a member of the chosen day.
                // Otherwise a client alert is registered and nothing changes.
                if (StudentISMemberOfDay(lbox_select_search.SelectedValue, _selectedday))
                {

                    DataTable _dt = GetSingleDayRecord(_selectedday);
                    DataRow _rwActive = _dtActive.NewRow();
                    // Column 0 holds the selected item's value as an Int32. A non-numeric value
                    // throws here.
                    _rwActive.SetField(0, Convert.ToInt32(((RadListBoxItem)(lbox_select_search.SelectedItem)).Value));

                    // pStuRefNum is converted to UInt32. If it is empty, negative or non-numeric,
                    // column 1 falls back to 0 instead of failing the click.
                    try
                    {
                        _rwActive.SetField(1, Convert.ToUInt32(pStuRefNum));
                    }
                    catch
                    {
                        _rwActive.SetField(1, 0u);
                    }
                    // Column 2 and the date label both take the second column of the first row of
                    // the single-day record, so that record must have at least one row.
                    _rwActive.SetField(2, Convert.ToString(_dt.Rows[0][1]));
                    lbl_actual_date.Text = Convert.ToString(_dt.Rows[0][1]);
                    hdn_actual_date.Value = lbl_actual_date.Text;
                    // Column 3 reads the name label as it stands before this click. The label is
                    // reset from the selected item only after LoadOneStudentData.
                    _rwActive.SetField(3, this.lbl_actual_student_name.Text);
                    // If the grade label does not parse as Int16, the exception is swallowed and
                    // column 4 keeps the new row's default.
                    try
                    {
                        _rwActive.SetField(4, Convert.ToInt16(this.lbl_actual_grade.Text));
                    }
                    catch
                    {

                    }
                    
                    // Columns 5 to 14 all default to "Pres", so the editor opens with every slot
                    // marked present.
                    _rwActive.SetField(5, "Pres");
                    _rwActive.SetField(6, "Pres");
                    _rwActive.SetField(7, "Pres");
                    _rwActive.SetField(8, "Pres");
                    _rwActive.SetField(9, "Pres");
                    _rwActive.SetField(10, "Pres");
                    _rwActive.SetField(11, "Pres");
                    _rwActive.SetField(12, "Pres");
                    _rwActive.SetField(13, "Pres");
                    _rwActive.SetField(14, "Pres");

                    // Columns 15 to 25 default to a short zero.
                    _rwActive.SetField(15, (short)0);
                    _rwActive.SetField(16, (short)0);
                    _rwActive.SetField(17, (short)0);
                    _rwActive.SetField(18, (short)0);
                    _rwActive.SetField(19, (short)0);
                    _rwActive.SetField(20, (short)0);
                    _rwActive.SetField(21, (short)0);
                    _rwActive.SetField(22, (short)0);
                    _rwActive.SetField(23, (short)0);
                    _rwActive.SetField(24, (short)0);
                    _rwActive.SetField(25, (short)0);

                    // The row is loaded into the editing controls before the day lists are
                    // rearranged.
                    LoadOneStudentData(_rwActive);

                    this.lbl_actual_student_id.Text = ((RadListBoxItem)(lbox_select_search.SelectedItem)).Value;
                    this.lbl_actual_student_name.Text = ((RadListBoxItem)(lbox_select_search.SelectedItem)).Text;

                    // The chosen day item is taken out of lbox_search_from, and its value becomes
                    // the new row's DayNum, so the day cannot be added twice.
                    RadListBoxItem _daynew = this.lbox_search_from.Items[this.lbox_search_from.SelectedIndex];
                    this.lbox_search_from.Items.Remove(_daynew);
                    _rwActive["DayNum"] = ((RadListBoxItem)(_daynew)).Value;
                    _dtActive.Rows.Add(_rwActive);
                    // DefaultView.ToTable returns a new table in DayNum order. For example, active
                    // days 3 and 7 plus added day 5 bind as 3, 5, 7.
                    _dtActive.DefaultView.Sort = "DayNum";
                    _dtActive = _dtActive.DefaultView.ToTable();
                    this.lbox_active.DataSource = _dtActive;
                    this.lbox_active.Items.Clear();
                    this.lbox_active.DataTextField = "Day";
                    this.lbox_active.DataValueField = "DayNum";
                    this.lbox_active.DataBind();

                    // The newly added day is selected again by matching DayNum numerically. In the
                    // 3, 5, 7 example this sets index 1. Both sides go through Int16, so day
                    // values must fit in -32768..32767.
                    for (int i = 0; i < _dtActive.Rows.Count; i++)
                    {
                        if (Convert.ToInt16(_dtActive.Rows[i]["DayNum"]) == Convert.ToInt16(((RadListBoxItem)(_daynew)).Value))
                        {
                            this.lbox_active.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NomemStudentScript", "<script language='javascript'>alert('Student is a nonmember for the requested day. Cannot edit student.'); </script>", false);
                }
            }
            else
            {
                // "G", "A" and "C" skip the membership check and leave columns 0, 1, 3 and 4
                // unset. Here _dtActive serves only as the row schema.
                DataTable _dt = GetSingleDayRecord(_selectedday);
                DataRow _rwActive = _dtActive.NewRow();

                _rwActive.SetField(2, Convert.ToString(_dt.Rows[0][1]));
                lbl_actual_date.Text = Convert.ToString(_dt.Rows[0][1]);
                hdn_actual_date.Value = lbl_actual_date.Text;
                _rwActive.SetField(5, "Pres");
                _rwActive.SetField(6, "Pres");
                _rwActive.SetField(7, "Pres");
                _rwActive.SetField(8, "Pres");
                _rwActive.SetField(9, "Pres");
                _rwActive.SetField(10, "Pres");
                _rwActive.SetField(11, "Pres");
                _rwActive.SetField(12, "Pres");
                _rwActive.SetField(13, "Pres");
                _rwActive.SetField(14, "Pres");

                _rwActive.SetField(15, (short)0);
                _rwActive.SetField(16, (short)0);
                _rwActive.SetField(17, (short)0);
                _rwActive.SetField(18, (short)0);
                _rwActive.SetField(19, (short)0);
                _rwActive.SetField(20, (short)0);
                _rwActive.SetField(21, (short)0);
                _rwActive.SetField(22, (short)0);
                _rwActive.SetField(23, (short)0);
                _rwActive.SetField(24, (short)0);
                _rwActive.SetField(25, (short)0);

                LoadOneStudentData(_rwActive);

                // The day item moves from lbox_search_from to lbox_active, where it is appended
                // after the rebind and selected as the last entry.
                RadListBoxItem _dayold = this.lbox_search_from.Items[this.lbox_search_from.SelectedIndex];
                this.lbox_search_from.Items.Remove(_dayold);
                this.lbox_active.Items.Clear();
                this.lbox_active.DataTextField = "Day";
                this.lbox_active.DataValueField = "DayNum";
                this.lbox_active.DataBind();
                this.lbox_active.Items.Add(_dayold);
                this.lbox_active.SelectedIndex = this.lbox_active.Items.Count - 1;

            }
        }
        else if (_rbl_select == "D")
        {
            // In "D" the day is fixed in lbox_select_search and the student comes from
            // lbox_search_from. The new row uses the add-students-by-day table schema, which is
            // filled up to column 24.
            DataTable _dt = getAddStudentsByDay();
            // Student details come from the first row of this lookup, so the selected student ID
            // must return a row. Columns StuRefNum, Advisor and the second column (grade) are read
            // from it.
            DataTable _dts = getStudentByStudentID(lbox_search_from.SelectedValue);
            DataRow _rwDays = _dt.NewRow();
            _rwDays.SetField(0, Convert.ToInt32(lbox_search_from.SelectedValue));
            this.lbl_actual_student_id.Text = lbox_search_from.SelectedValue;

            // These conversions run outside the try below, so a bad StuRefNum or grade still ends
            // the click with an exception.
            _rwDays.SetField(1, Convert.ToUInt32(_dts.Rows[0]["StuRefNum"]));
            _rwDays.SetField(2, ((RadListBoxItem)(lbox_select_search.SelectedItem)).Value);
            this.lbl_actual_date.Text = ((RadListBoxItem)(lbox_select_search.SelectedItem)).Text;
            hdn_actual_date.Value = this.lbl_actual_date.Text;
            _rwDays.SetField(3, ((RadListBoxItem)(lbox_search_from.SelectedItem)).Text);
            this.lbl_actual_student_name.Text = ((RadListBoxItem)(lbox_search_from.SelectedItem)).Text;
            _rwDays.SetField(4, Convert.ToInt16(_dts.Rows[0][1]));
            this.lbl_actual_grade.Text = Convert.ToString(_dts.Rows[0][1]);
            this.lbl_actual_advisor.Text = Convert.ToString(_dts.Rows[0]["Advisor"]);
            _rwDays.SetField(5, "Pres");
            _rwDays.SetField(6, "Pres");
            _rwDays.SetField(7, "Pres");
            _rwDays.SetField(8, "Pres");
            _rwDays.SetField(9, "Pres");
            _rwDays.SetField(10, "Pres");
            _rwDays.SetField(11, "Pres");
            _rwDays.SetField(12, "Pres");
            _rwDays.SetField(13, "Pres");
            _rwDays.SetField(14, "Pres");

            _rwDays.SetField(15, (short)0);
            _rwDays.SetField(16, (short)0);
            _rwDays.SetField(17, (short)0);
            _rwDays.SetField(18, (short)0);
            _rwDays.SetField(19, (short)0);
            _rwDays.SetField(20, (short)0);
            _rwDays.SetField(21, (short)0);
            _rwDays.SetField(22, (short)0);
            _rwDays.SetField(23, (short)0);
            _rwDays.SetField(24, (short)0);

            // DayNumber repeats the selected day value as an Int32 alongside the value already
            // stored in column 2.
            _rwDays["DayNumber"] = Convert.ToInt32(((RadListBoxItem)(lbox_select_search.SelectedItem)).Value);
            // If anything in the list rebuild fails, the catch reloads the active students from
            // their source and reselects the student by ID.
            try
            {
                RadListBoxItem _newStudent = new RadListBoxItem(((RadListBoxItem)(lbox_search_from.SelectedItem)).Text, lbox_search_from.SelectedValue);
                lbox_active.Items.Add(_newStudent);

                // A two-column Text/Value table is built from the active list, which now includes
                // the new student, so it can be re-bound in name order.
                DataTable _newNames = new DataTable();
                DataColumn _colName = new DataColumn();
                _colName = new DataColumn();
                _colName.DataType = System.Type.GetType("System.String");
                _colName.ColumnName = "Text";
                _newNames.Columns.Add(_colName);
                _colName = new DataColumn();
                _colName.DataType = System.Type.GetType("System.String");
                _colName.ColumnName = "Value";
                _newNames.Columns.Add(_colName);

                foreach (RadListBoxItem _litem in this.lbox_active.Items)
                {
                    DataRow _dr = _newNames.NewRow();
                    _dr["Text"] = ((RadListBoxItem)(_litem)).Text;
                    _dr["Value"] = ((RadListBoxItem)(_litem)).Value;
                    _newNames.Rows.Add(_dr);
                }
                // Sorting on Text orders the active list alphabetically by the displayed student
                // name.
                _newNames.DefaultView.Sort = "Text";
                _newNames = _newNames.DefaultView.ToTable();

                // Every selected student item is removed from lbox_search_from, so it cannot be
                // added again for this day.
                foreach (RadListBoxItem _removeitem in lbox_search_from.SelectedItems)
                {
                    _removeitem.Remove();
                }
                LoadOneStudentData(_rwDays);

                // lbox_active is cleared and re-bound from the sorted table. The loop below then
                // reselects the new student by matching its Value string.
                this.lbox_active.DataSource = _newNames;
                this.lbox_active.Items.Clear();
                this.lbox_active.DataTextField = "Text";
                this.lbox_active.DataValueField = "Value";
                this.lbox_active.DataBind();

                for (int i = 0; i < _newNames.Rows.Count; i++)
                {
                    if (_newNames.Rows[i]["Value"].ToString() == ((RadListBoxItem)(_newStudent)).Value)
                    {
                        this.lbox_active.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch
            {
                // Fallback path: the active list is reloaded, and the selection is restored from
                // the row's StudentID when that ID is among the reloaded items.
                LoadAddStudentsByDay();
                string _saved = _rwDays["StudentID"].ToString();

                for (int i = 0; i < this.lbox_active.Items.Count; i++)
                {
                    if (_saved == ((RadListBoxItem)(lbox_active.Items[i])).Value)
                    {
                        this.lbox_active.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        else if (_rbl_select == "M")
        {
            // "M" combines several students and several days into one row. The selected values are
            // joined into comma-separated lists.
            string _StuRefNums = "";
            string _days;
            foreach (RadListBoxItem _kid in lbox_select_search_student.SelectedItems)
            {
                _StuRefNums = _StuRefNums + ((RadListBoxItem)(_kid)).Value + ",";
            }
            // The trailing comma is trimmed. For example, selections 101 and 205 build "101,205,"
            // and end as "101,205".
            if (_StuRefNums != "")
            {
                _StuRefNums = _StuRefNums.Remove(_StuRefNums.Length - 1, 1);
            }
            else
            {
                // An empty selection registers an alert and returns early. That skips disabling
                // the add button and refreshing the update panels at the end.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StudentNotSelected", "<script language='javascript'>alert('Need to select at least one student.'); </script>", false);
                return;
            }

            DataTable _MultipleStudents;
            _days = "";
            foreach (RadListBoxItem _kid in lbox_search_from_days.SelectedItems)
            {
                _days = _days + ((RadListBoxItem)(_kid)).Value + ",";
            }
            if (_days != "")
            {
                _days = _days.Remove(_days.Length - 1, 1);
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DateNotSelected", "<script language='javascript'>alert('Need to select at least one date.'); </script>", false);
                return;
            }

            // Clone copies only the column structure of the active-days table for student "1", not
            // its rows.
            _MultipleStudents = getActiveDayByStudents("1").Clone();
            // Columns 1 and 35 are retyped to string so they can hold the comma-separated student
            // and day lists. The clone has no rows, so the type change is accepted.
            _MultipleStudents.Columns[1].DataType = typeof(string);
            _MultipleStudents.Columns[35].DataType = typeof(string);
            DataRow _rwStudents = _MultipleStudents.NewRow();
            _rwStudents.SetField(1, _StuRefNums);
            _rwStudents.SetField(5, "Pres");
            _rwStudents.SetField(6, "Pres");
            _rwStudents.SetField(7, "Pres");
            _rwStudents.SetField(8, "Pres");
            _rwStudents.SetField(9, "Pres");
            _rwStudents.SetField(10, "Pres");
            _rwStudents.SetField(11, "Pres");
            _rwStudents.SetField(12, "Pres");
            _rwStudents.SetField(13, "Pres");
            _rwStudents.SetField(14, "Pres");

            _rwStudents.SetField(15, (short)0);
            _rwStudents.SetField(16, (short)0);
            _rwStudents.SetField(17, (short)0);
            _rwStudents.SetField(18, (short)0);
            _rwStudents.SetField(19, (short)0);
            _rwStudents.SetField(20, (short)0);
            _rwStudents.SetField(21, (short)0);
            _rwStudents.SetField(22, (short)0);
            _rwStudents.SetField(23, (short)0);
            _rwStudents.SetField(24, (short)0);
            _rwStudents.SetField(25, (short)0);
            // Column 35 carries the day list, for example "3,5,7", next to the student list in
            // column 1.
            _rwStudents.SetField(35, _days);

            LoadOneStudentData(_rwStudents);

            // Both lists are also kept in hidden fields so later postbacks can read which students
            // and days the row applies to.
            hdn_sturefnum_list.Value = _StuRefNums;
            hdn_daynum_list.Value = _days;
        }
        // After a completed add, the button stays disabled until a new selection re-enables it,
        // and both panels re-render.
        btn_add.Enabled = false;
        UpdatePanelActive.Update();
        UpdatePanelData.Update();
    }
    protected void lbox_reasons_period_updateReason(object sender, EventArgs e)
    {

    }
}
