/*
 * Builds the filter criteria for a student list page. Modal popups collect ranges, health-history
 * fields, removal codes, activities, course sections, grades and test scores. Each OK handler
 * turns the inputs into a display row in lbox_ranges and stores the underlying codes in hidden
 * fields. Loader methods fill the popup dropdowns and list boxes from database tables and helper
 * classes. Selection-changed handlers cascade from one control to the next: health category to
 * field A to field B, and term plus teacher to course sections. The row selected in lbox_ranges,
 * if any, is the one an OK handler replaces, and SelectionDropDownEnabling locks ddl_selection
 * once more than one row exists.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Handles OK on the shared range popup. The visible placeholder panels decide which inputs are
    /// read. Each visible block removes the row at the captured selected index, when one is
    /// selected, and appends a new row built from the category label and the inputs, with
    /// hdn_category_item_id_range as the item value. An edited row therefore moves to the end of
    /// the list instead of keeping its position.
    /// </summary>
    protected void btn_ok_range_Click(object sender, EventArgs e)
    {
        // Do we have a current record selected to replace in listbox
        //      1. If part of the add new set then it should just be added above,
        //         so the replacement is not relevant and index of -1 is passed.
        //         In here nothing left to do.
        //      2. If a current record selected then above the selected record was removed
        //          so now the input from the modal must be placed into it's place.


        int current_index = lbox_ranges.SelectedIndex;
        // The selected index is read once, before any block runs, so every block that removes a
        // row uses this same index. A value of -1 means nothing is selected, and the new row is
        // simply appended.
        string category = lbl_chosen_item.Text;

        // Example: category "X " with from 1 and to 5 gives the row text "X from 1 to 5". Trim
        // only affects the category; the two range values are used exactly as typed.
        if (ph_from_to.Visible)
        {
            string from_range = txt_from_range.Text;
            string to_range = txt_to_range.Text;

            if (current_index > -1)
            {
                lbox_ranges.Items.RemoveAt(current_index);
            }
            lbox_ranges.Items.Add(new ListItem(category.Trim() + " from " + from_range + " to " + to_range
                                               , hdn_category_item_id_range.Value));
        }


        // The row reads "<category> contains text: <typed text>". The typed text is not trimmed,
        // and an empty box still adds a row.
        if (ph_text_search.Visible)
        {
            string text_search = txt_text_search.Text;

            if (current_index > -1)
            {
                lbox_ranges.Items.RemoveAt(current_index);
            }
            lbox_ranges.Items.Add(new ListItem(category.Trim() + " contains text: " + text_search
                                                + "", hdn_category_item_id_range.Value));
        }

        if (ph_removal_reason.Visible)
        {
            // SelectedItem is assumed non-null, so LoadRemovalReasons must have bound at least one
            // item before this popup is confirmed.
            string text_removal_reason = ddl_removal_reason.SelectedItem.Text;
            string value_removal_reason = ddl_removal_reason.SelectedItem.Value;

            // The row shows the readable text, while the code goes into this hidden field. The
            // removal type, weapon, health, age and grade blocks below keep text and code apart in
            // the same way.
            hdn_removal_reason_code.Value = value_removal_reason;

            if (current_index > -1)
            {
                lbox_ranges.Items.RemoveAt(current_index);
            }
            lbox_ranges.Items.Add(new ListItem(category.Trim() + ": " + text_removal_reason
                                                + "", hdn_category_item_id_range.Value));
        }

        // Same pattern as the removal reason: the code goes to hdn_removal_type_code and the row
        // reads "<category>: <text>".
        if (ph_removal_type.Visible)
        {
            string text_removal_type = ddl_removal_type.SelectedItem.Text;
            string value_removal_type = ddl_removal_type.SelectedItem.Value;

            hdn_removal_type_code.Value = value_removal_type;

            if (current_index > -1)
            {
                lbox_ranges.Items.RemoveAt(current_index);
            }
            lbox_ranges.Items.Add(new ListItem(category.Trim() + ": " + text_removal_type
                                                + "", hdn_category_item_id_range.Value));
        }

        // Same pattern again for the weapon type, storing its code in hdn_removal_weapon_code.
        if (ph_removal_weapon.Visible)
        {
            string text_removal_weapon = ddl_removal_weapon.SelectedItem.Text;
            string value_removal_weapon = ddl_removal_weapon.SelectedItem.Value;

            hdn_removal_weapon_code.Value = value_removal_weapon;

            if (current_index > -1)
            {
                lbox_ranges.Items.RemoveAt(current_index);
            }
            lbox_ranges.Items.Add(new ListItem(category.Trim() + ": " + text_removal_weapon
                                                + "", hdn_category_item_id_range.Value));
        }

        // The health block stores the category code, then replaces the category row. Afterwards it
        // manages at most one field A row and one field B row, each found by its text prefix
        // rather than by the selected index.
        if (ph_health_category.Visible)
        {
            string text_health_history_category = ddl_health_history_category.SelectedItem.Text;
            string value_health_history_category = ddl_health_history_category.SelectedItem.Value;

            hdn_health_history_category.Value = value_health_history_category;

            string cat_selected_value = ddl_health_history_category.SelectedValue;

            string s = "static_healthhistorycodes";
            // Reads the two list flags for the chosen category. A flag of "0" means that field is
            // typed into a text box; any other value means it is chosen from a dropdown. The
            // category value is escaped before it is quoted. Rows[0] below assumes the category
            // has a row, and an empty result throws.
            DataTable dt_l1_l2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
               + " HealthLabel1List, HealthLabel2List "
               + " FROM " + s
               + " WHERE RecordType = '" + MySqlHelper.EscapeString(cat_selected_value) + "';"
               );

            // Two fields to be displayed in the Health History view. Will be either a selected value
            // from a drop-down or manually entered text value

            // For hdn_*text_value no 0 value so manual text entry not allowed
            // In Health History Student Profile Control they have a flag - not required.
            string text_value_field_a = "";
            string text_value_field_b = "";

            // For hdn_*_value the 0 values mean manual text entry is allowed
            // If the string length is 0 then it is not a category value
            string value_value_field_a = "";
            string value_value_field_b = "";

            string chosen_seperator_a = ": ";
            string chosen_seperator_b = ": ";

            // True if the HHist fields that will be filtered on should be added to range panel
            bool add_field_a_to_range = false;
            bool add_field_b_to_range = false;

            // For field A from the dropdown, a value of "0" counts as no choice and nothing is
            // added. For field A from the text box, an empty string counts as no choice. A typed
            // value also switches the separator, e.g. "abc" gives "HHist FieldA contains text:
            // abc".
            if (dt_l1_l2.Rows[0]["HealthLabel1List"].ToString() != "0")
            {
                text_value_field_a = ddl_health_history_field_a.SelectedItem.Text;
                value_value_field_a = ddl_health_history_field_a.SelectedItem.Value;

                if (value_value_field_a != "0")
                {
                    hdn_health_history_field_a.Value = value_value_field_a;
                    add_field_a_to_range = true;
                }
            }
            else
            {
                text_value_field_a = txt_health_history_field_a.Text;
                value_value_field_a = txt_health_history_field_a.Text;

                if (value_value_field_a != "")
                {
                    hdn_health_history_field_a.Value = value_value_field_a;
                    add_field_a_to_range = true;
                    chosen_seperator_a = " contains text: ";
                }
            }

            // Field B follows the same rules as field A, except that the dropdown is read only
            // when it has items. Its items are filled only after field A changes; with none, field
            // B stays unset and adds no row.
            if (dt_l1_l2.Rows[0]["HealthLabel2List"].ToString() != "0")
            {
                // Drop-Down Selection
                if (ddl_health_history_field_b.Items.Count > 0)
                {
                    text_value_field_b = ddl_health_history_field_b.SelectedItem.Text;
                    value_value_field_b = ddl_health_history_field_b.SelectedItem.Value;

                    if (value_value_field_b != "0")
                    {
                        hdn_health_history_field_b.Value = value_value_field_b;
                        add_field_b_to_range = true;
                    }
                }
            }
            else
            {
                text_value_field_b = txt_health_history_field_b.Text;
                value_value_field_b = txt_health_history_field_b.Text;

                if (value_value_field_b != "")
                {
                    hdn_health_history_field_b.Value = value_value_field_b;
                    add_field_b_to_range = true;
                    chosen_seperator_b = " contains text: ";
                }
            }

            // Only the category row is replaced through the selected index. If the selected row
            // was a field A or field B row, that row is removed here instead, and the prefix loops
            // below then find nothing to remove for it.
            if (current_index > -1)
            {
                lbox_ranges.Items.RemoveAt(current_index);
            }

            lbox_ranges.Items.Add(new ListItem(category.Trim() + ": " + text_health_history_category
                                                + "", hdn_category_item_id_range.Value));

            // Remove if text value still in control - othewise could get two HHist field a records
            foreach (ListItem item in lbox_ranges.Items)
            {
                // Only the first row whose text contains the prefix is removed. The loop breaks
                // straight after Remove because the collection has just changed and enumeration
                // must not continue over it. This removal runs whether or not a new field A row
                // follows, so leaving field A empty drops any old row.
                if (item.Text.Contains("HHist FieldA"))
                {
                    lbox_ranges.Items.Remove(item);
                    break;
                }
            }
            if (add_field_a_to_range)
            {
                // The field rows carry fixed item values rather than the category id, so they stay
                // distinct from the category row and from each other.
                lbox_ranges.Items.Add(new ListItem("HHist FieldA" + chosen_seperator_a + text_value_field_a
                                                    + "", "133"));
            }


            // Remove if text value still in control - othewise could get two HHist field b records
            foreach (ListItem item in lbox_ranges.Items)
            {
                if (item.Text.Contains("HHist FieldB"))
                {
                    lbox_ranges.Items.Remove(item);
                    break;
                }
            }
            // Same handling as field A, with the FieldB prefix and its own fixed item value.
            if (add_field_b_to_range)
            {
                lbox_ranges.Items.Add(new ListItem("HHist FieldB" + chosen_seperator_b + text_value_field_b + ""
                                                    , "134"));
            }
        }

        if (ph_age_years_months.Visible)
        {
            // Each dropdown value goes to its own hidden field. The row text is built from the
            // item values, not the texts. For example, years 10 and months 3 to years 12 and
            // months 0 gives " from 10 3 to 12 0". Because ": " precedes it, the row shows two
            // spaces before "from".
            string text_years_from = ddl_years_from.SelectedItem.Text;
            string value_years_from = ddl_years_from.SelectedItem.Value;
            hdn_years_from.Value = value_years_from;

            string text_months_from = ddl_months_from.SelectedItem.Text;
            string value_months_from = ddl_months_from.SelectedItem.Value;
            hdn_months_from.Value = value_months_from;

            string text_years_to = ddl_years_to.SelectedItem.Text;
            string value_years_to = ddl_years_to.SelectedItem.Value;
            hdn_years_to.Value = value_years_to;

            string text_months_to = ddl_months_to.SelectedItem.Text;
            string value_months_to = ddl_months_to.SelectedItem.Value;
            hdn_months_to.Value = value_months_to;

            string text_YearMonth_range = " from " + value_years_from + " " + value_months_from
                                           + " to " + value_years_to + " " + value_months_to;

            if (current_index > -1)
            {
                lbox_ranges.Items.RemoveAt(current_index);
            }
            lbox_ranges.Items.Add(new ListItem(category.Trim() + ": " + text_YearMonth_range + ""
                                                , hdn_category_item_id_range.Value));
        }

        // Activities and course sections use their own selected list boxes rather than single
        // inputs. Their rows use fixed labels, not the category text.
        if (ph_activity.Visible)
        {
            // Selected activities always added as new row - but register if current index <> -1 and remove
            if (lbox_activities_selected.Items.Count > 0)
            {
                // This block runs only when at least one activity was chosen. With none, the
                // selected row stays in place and nothing is added.
                if (current_index > -1)
                {
                    lbox_ranges.Items.RemoveAt(current_index);
                }

                // The row shows only a count, e.g. three chosen activities give "Activities: 3
                // activities selected". The actual ids go to hdn_activity_list.
                lbox_ranges.Items.Add(new ListItem("Activities: " + lbox_activities_selected.Items.Count.ToString() + " activities selected",
                                       hdn_category_item_id_range.Value));

                string activity_list = "";
                for (int i = 0; i < lbox_activities_selected.Items.Count; i++)
                {
                    string a = lbox_activities_selected.Items[i].Value;
                    activity_list = activity_list + a + ",";
                }
                // Strips the trailing comma: values 5 and 9 build "5,9," and end as "5,9". The
                // string cannot be empty here, because the count check above guarantees at least
                // one item.
                activity_list = activity_list.Remove(activity_list.Length - 1, 1);
                hdn_activity_list.Value = activity_list; // Will be parsed later to POST.
            }
        }

        if (ph_course_section.Visible)
        {
            // Selected course sections always added as new row - but register if current index <> -1 and remove
            if (lbox_course_section_selected.Items.Count > 0)
            {
                if (current_index > -1)
                {
                    lbox_ranges.Items.RemoveAt(current_index);
                }

                // A two-column integer array with one row per selected section. The loop below
                // fills it with the course number and section id parsed from each value.
                int[,] course_section_list_safe = new int[lbox_course_section_selected.Items.Count, 2];

                lbox_ranges.Items.Add(new ListItem("Course Sections: " + lbox_course_section_selected.Items.Count.ToString() + " course sections selected",
                                       hdn_category_item_id_range.Value));

                // Store the list for use in the search filter. Number+X+Number.
                string course_section_list = "";
                for (int i = 0; i < lbox_course_section_selected.Items.Count; i++)
                {
                    string a = lbox_course_section_selected.Items[i].Value;

                    // Into array for safe query
                    int a_len = a.Length;
                    // Each value has the form CourseNumXSectionID, as built by LoadCourseSections.
                    // For example, "101X2" gives sepIdx 3, b "101" and c "2", stored as 101 and 2.
                    // A value without "X" makes IndexOf return -1 and Substring(0, -1) throw. A
                    // non-numeric part makes Convert.ToInt32 throw.
                    int sepIdx = a.IndexOf("X");
                    int sepIdx2 = sepIdx + 1;
                    string b = a.Substring(0, sepIdx);
                    string c = a.Substring(sepIdx2, a_len - sepIdx2);
                    course_section_list_safe[i, 0] = Convert.ToInt32(b);
                    course_section_list_safe[i, 1] = Convert.ToInt32(c);

                    // String for search
                    course_section_list = course_section_list + a + ",";
                }
                // Unlike the activity list, this string keeps its trailing comma, e.g.
                // "101X2,205X1,".
                hdn_course_section_list.Value = course_section_list; // Will be parsed later to POST.
            }
        }

        if (ph_grades.Visible)
        {
            // Item texts build the display row, e.g. texts "9" and "12" give "<category> from 9 to
            // 12". The item values go to the two hidden fields.
            string from_grd = ddl_grade_from.SelectedItem.Text;
            string from_grd_value = ddl_grade_from.SelectedItem.Value;

            string to_grd = ddl_grade_to.SelectedItem.Text;
            string to_grd_value = ddl_grade_to.SelectedItem.Value;

            string grd_range = "from " + from_grd + " to " + to_grd;


            hdn_grade_from.Value = from_grd_value;
            hdn_grade_to.Value = to_grd_value;

            if (current_index > -1)
            {
                lbox_ranges.Items.RemoveAt(current_index);
            }
            lbox_ranges.Items.Add(new ListItem(category.Trim() + " " + grd_range + ""
                                                , hdn_category_item_id_range.Value));
        }

        // Runs after all additions, so the row count it checks includes the new row. The popup
        // inputs are then reset, and both update panels are refreshed so the changes reach the
        // page in the partial postback.
        SelectionDropDownEnabling();
        SetDefaultsRangesPopup();
        update_panel_range.Update();
        update_panel_main.Update();

    }

    /// <summary>
    /// Disables the category selection dropdown once lbox_ranges has two or more rows, and enables
    /// it again at one or zero. Removing rows back down to one therefore unlocks it.
    /// </summary>
    protected void SelectionDropDownEnabling()
    {
        if(lbox_ranges.Items.Count > 1)
        {
            ddl_selection.Enabled = false;
        }
        else
        {
            ddl_selection.Enabled = true;
        }
    }

    /// <summary>
    /// Fills the available activities list, sorted by name, with each AutoSequenceID as the item
    /// value. btn_ok_range_Click joins these ids into hdn_activity_list. The table name is resolved
    /// per building through SqlTableDefinitions.
    /// </summary>
    protected void LoadActivities()
    {
        string tblname = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
           + " AutoSequenceID , ActivityName"
           + " FROM " + tblname
           + " ORDER BY ActivityName;"
           );


        lbox_activities_available.DataSource = dt;
        lbox_activities_available.DataTextField = "ActivityName";
        lbox_activities_available.DataValueField = "AutoSequenceID";
        lbox_activities_available.DataBind();
    }

    protected void LoadCourseSectionTermCodes()
    {
        // Get the codes to filter Course Section for a range
        DataTable dt_course_section_term_codes = ElsaVo.Courses.LoadCourseSectionTermCodes();
        // The term code is the item value and its description is the text. After two codes are
        // removed by value, "All" with value "0" is placed first, and LoadCourseSections reads 0
        // as no term filter.
        ddl_course_section_term.DataSource = dt_course_section_term_codes;
        ddl_course_section_term.DataValueField = "TermCode";
        ddl_course_section_term.DataTextField = "TermCodeDesc";
        ddl_course_section_term.DataBind();

        // Only valid when Term Code = 0 as first 2 courses offered at all times.
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("1"));
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("17"));

        // Place the All option first
        ddl_course_section_term.Items.Insert(0, new ListItem("All", "0"));
    }

    protected void LoadTeachers()
    {
        // Get the teachers for the current building
        int bldg_no = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // The license number of the current building decides whose teachers are loaded.
        // TeacherNumber becomes the item value.
        DataTable dt_teachers = NorleTro.Student.LoadAdvisors(bldg_no);

        ddl_course_section_teacher.DataSource = dt_teachers;
        ddl_course_section_teacher.DataValueField = "TeacherNumber";
        ddl_course_section_teacher.DataTextField = "Teacher";
        ddl_course_section_teacher.DataBind();

        // FindByValue("0") must find an item, or setting Text throws. That item's text becomes
        // "0". "All" is then inserted first with value "-1", which LoadCourseSections reads as no
        // teacher filter.
        ddl_course_section_teacher.Items.FindByValue("0").Text = "0";
        ddl_course_section_teacher.Items.Insert(0, new ListItem("All", "-1"));
    }

    /// <summary>
    /// Fills the available course sections for a term code and a teacher number. Term 0 means any
    /// term, excluding rows with a null or zero term code; a positive term matches that code only.
    /// Teacher -1 means any teacher, and a non-negative number must equal cs.Teacher. Only these
    /// four combinations build a query. Every branch skips rows with an empty course name or a null
    /// or 255 period, and sorts by course name then term code.
    /// </summary>
    protected void LoadCourseSections(int course_section_term_code, int teacher_number)
    {
        // Tables and core variables
        string course_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_section_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string term_code_tablename = "Static_TermTypes";
        string term_code_tablename2 = "Static_Terms";
        // Convert.ToInt16 turns a missing session value into 0, which takes the pre-2021 label
        // form. From 2021 on, the visible label starts with UserCourseID; before that, it starts
        // with CourseNum.
        short calendar_year_chosen = Convert.ToInt16(Session["schoolSpecsYear"]);

        string qry = "";
        if (course_section_term_code == 0 && teacher_number == -1)
        {
            // The item value joins CourseNum and SectionID with "X", e.g. course 101 section 2
            // gives "101X2". btn_ok_range_Click splits on that "X", so both sides must stay plain
            // integers.
            qry = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " ;
            if (calendar_year_chosen >= 2021 ) {
            	qry += ", CONCAT(c.UserCourseID, '  ', " +
    				"c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            } else {
            	qry += ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', " +
            			"c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }
            
            qry += "FROM " + course_tablename + " c " +
                        "JOIN " + course_section_tablename + " cs ON c.CourseNum = cs.CourseNum " +
                        "JOIN " + term_code_tablename + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
                        "JOIN " + term_code_tablename2 + " cs2 ON cs2.TermCode = cs.TermCode " +
                        "WHERE c.CourseName <> '' AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 " +
                        "AND cs.Period IS NOT NULL AND cs.Period<>255 " +
                        "ORDER BY c.CourseName, cs.TermCode;"
                        ;
        }

        else if (course_section_term_code == 0 && teacher_number > -1)
        {
            qry = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " ;
            if (calendar_year_chosen >= 2021 ) {
            	qry += ", CONCAT(c.UserCourseID, '  ', " +
    				"c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            } else {
            	qry += ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', " +
            			"c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }
            
           qry += "FROM " + course_tablename + " c " +
                        "JOIN " + course_section_tablename + " cs ON c.CourseNum = cs.CourseNum " +
                        "JOIN " + term_code_tablename + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
                        "JOIN " + term_code_tablename2 + " cs2 ON cs2.TermCode = cs.TermCode " +
                        "WHERE c.CourseName <> '' AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 " +
                        "AND cs.Period IS NOT NULL AND cs.Period<>255 " +
                        "AND cs.Teacher = " + teacher_number.ToString() + " " +
                        "ORDER BY c.CourseName, cs.TermCode;"
                     ;
        }

        else if (course_section_term_code > 0 && teacher_number > -1)
        {
            qry = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " ;
            if (calendar_year_chosen >= 2021 ) {
            	qry += ", CONCAT(c.UserCourseID, '  ', " +
    				"c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            } else {
            	qry += ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', " +
            			"c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }
            
           qry += "FROM " + course_tablename + " c " +
                        "JOIN " + course_section_tablename + " cs ON c.CourseNum = cs.CourseNum " +
                        "JOIN " + term_code_tablename + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
                        "JOIN " + term_code_tablename2 + " cs2 ON cs2.TermCode = cs.TermCode " +
                        "WHERE c.CourseName <> '' AND cs.TermCode = " + course_section_term_code.ToString()
                        + " AND cs.Period IS NOT NULL AND cs.Period<>255 " +
                        "AND cs.Teacher = " + teacher_number.ToString() + " " +
                        "ORDER BY c.CourseName, cs.TermCode;"
                        ;
        }

        else if (course_section_term_code > 0 && teacher_number == -1)
        {
            qry = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection " ;
            if (calendar_year_chosen >= 2021 ) {
            	qry += ", CONCAT(c.UserCourseID, '  ', " +
    				"c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            } else {
            	qry += ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', " +
            			"c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }
            
            qry += "FROM " + course_tablename + " c " +
                        "JOIN " + course_section_tablename + " cs ON c.CourseNum = cs.CourseNum " +
                        "JOIN " + term_code_tablename + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
                        "JOIN " + term_code_tablename2 + " cs2 ON cs2.TermCode = cs.TermCode " +
                        "WHERE c.CourseName <> '' " +
                        "AND cs.Period IS NOT NULL AND cs.Period<>255 " +
                        "AND cs.TermCode = " + course_section_term_code.ToString() +
                        " ORDER BY c.CourseName, cs.TermCode;";
        }

        // DataBind replaces the list's contents with the query result, so the listed sections
        // change whenever term or teacher changes. Sections already copied to
        // lbox_course_section_selected are not touched.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);

        lbox_course_section_available.DataSource = dt;
        lbox_course_section_available.DataTextField = "CourseSectionName";
        lbox_course_section_available.DataValueField = "CourseNumberSection";
        lbox_course_section_available.DataBind();

    }

    /// <summary>
    /// Shared by the term and teacher dropdowns. Either change reloads the sections with both
    /// current values. Both values must parse as integers; the loaders supply numeric values plus
    /// "0" and "-1" for All.
    /// </summary>
    protected void term_teacher_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Get the chosen term code - which is now the selected value;
        int chosen_term_code = Convert.ToInt32(ddl_course_section_term.SelectedValue);
        int chosen_teacher_number = Convert.ToInt32(ddl_course_section_teacher.SelectedValue);
        LoadCourseSections(chosen_term_code, chosen_teacher_number);
        update_panel_range.Update();
    }

    /// <summary>
    /// Copies the clicked section into the selected list; the available list keeps it. Nothing
    /// checks for an existing copy, so clicking the same section again adds a second entry.
    /// </summary>
    protected void lbox_course_section_available_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Add the item to the selected list box
        ListItem li = new ListItem();
        li.Value = lbox_course_section_available.SelectedItem.Value;
        li.Text = lbox_course_section_available.SelectedItem.Text;
        lbox_course_section_selected.Items.Add(li);
        lbox_course_section_selected.DataBind();
        update_panel_range.Update();
    }

    /// <summary>
    /// Builds a lookup item with the same text and value. ListItem equality compares both, so
    /// Remove deletes the first matching entry. The available list is unchanged, because adding
    /// never removed anything from it.
    /// </summary>
    protected void lbox_course_section_selected_SelectedIndexChanged(object sender, EventArgs e)
    {
        // We simply move the selected values back to the left
        ListItem li = new ListItem();
        li.Value = lbox_course_section_selected.SelectedItem.Value;
        li.Text = lbox_course_section_selected.SelectedItem.Text;
        lbox_course_section_selected.Items.Remove(li);
        update_panel_range.Update();
    }

    /// <summary>
    /// Same copy step for activities. Duplicates are not checked here either, and each copy counts
    /// in the row text and adds its id to hdn_activity_list.
    /// </summary>
    protected void lbox_activities_available_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Add the item to the selected list box
        ListItem li = new ListItem();
        li.Value = lbox_activities_available.SelectedItem.Value;
        li.Text = lbox_activities_available.SelectedItem.Text;
        lbox_activities_selected.Items.Add(li);
        lbox_activities_selected.DataBind();
        update_panel_range.Update();
    }

    /// <summary>
    /// Same equality-based removal for activities, matching on both text and value.
    /// </summary>
    protected void lbox_activities_selected_SelectedIndexChanged(object sender, EventArgs e)
    {
        // We simply move the selected values back to the left
        ListItem li = new ListItem();
        li.Value = lbox_activities_selected.SelectedItem.Value;
        li.Text = lbox_activities_selected.SelectedItem.Text;
        lbox_activities_selected.Items.Remove(li);
        update_panel_range.Update();
    }

    /// <summary>
    /// Shows field A as a text box or a dropdown, depending on the category's HealthLabel1List
    /// flag. The dropdown is filled with the category's top-level choices, where HealthSubCategory
    /// is 0. Field B is always reset to a text box here and becomes a dropdown only after field A
    /// changes.
    /// </summary>
    protected void ddl_health_history_category_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Need to populate the subcategory. In all cases an empty combo-box will be shown first.
        // This option doesn't appear unless a selection is made nor will a ModalPopup re-appear.
        string s2_tablename = "static_healthhistorysubselections";
        string cat_selected_value = ddl_health_history_category.SelectedValue;
        string health_history_codes = "static_healthhistorycodes";

        // Support for Two Label options
        DataTable dt_l1_l2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
           + " HealthLabel1List, HealthLabel2List "
           + " FROM " + health_history_codes
           + " WHERE RecordType = '" + MySqlHelper.EscapeString(cat_selected_value) + "';"
           );

        lbl_health_history_field_a.Visible = true;

        // Rows[0] assumes the chosen category has a row in the codes table. The "0" flag selects
        // the free-text box.
        if (dt_l1_l2.Rows[0]["HealthLabel1List"].ToString() == "0")
        {
            ddl_health_history_field_a.Visible = false;
            txt_health_history_field_a.Visible = true;
        }
        else
        {
            ddl_health_history_field_a.Visible = true;
            txt_health_history_field_a.Visible = false;

            DataTable dt_field_a = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
                + " FieldCode AS value, SelectionName AS text"
                + " FROM " + s2_tablename
                + " WHERE RecordType='" + MySqlHelper.EscapeString(cat_selected_value) + "'"
                + " AND HealthSubCategory=0"
                + " ORDER BY SelectionName ASC;"
                );
            ddl_health_history_field_a.DataTextField = "text";
            ddl_health_history_field_a.DataValueField = "value";
            ddl_health_history_field_a.DataSource = dt_field_a;
            ddl_health_history_field_a.DataBind();
        }

        lbl_health_history_field_b.Visible = true;

        // Field B does not have a None Option and appears only when a selection is made from Field A.
        ddl_health_history_field_b.Visible = false;
        txt_health_history_field_b.Visible = true;
        update_panel_range.Update();
    }

    /// <summary>
    /// Switches field B according to the HealthLabel2List flag. When field B is a dropdown, it
    /// lists the sub-selections whose HealthSubCategory equals field A's selected value. For
    /// example, a field A value "4" lists rows with HealthSubCategory '4'. An empty field A value
    /// falls back to the top-level rows with HealthSubCategory 0.
    /// </summary>
    protected void ddl_health_history_field_a_SelectedIndexChanged(object sender, EventArgs e)
    {
        string s2_tablename = "static_healthhistorysubselections";
        string cat_selected_value = ddl_health_history_category.SelectedValue;

        // Support for Two Label options
        string health_history_codes = "static_healthhistorycodes";
        DataTable dt_l1_l2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
           + " HealthLabel1List, HealthLabel2List "
           + " FROM " + health_history_codes
           + " WHERE RecordType = '" + MySqlHelper.EscapeString(cat_selected_value) + "';"
           );

        if (dt_l1_l2.Rows[0]["HealthLabel2List"].ToString() == "0")
        {
            ddl_health_history_field_b.Visible = false;
            txt_health_history_field_b.Visible = true;
        }
        else
        {
            ddl_health_history_field_b.Visible = true;
            txt_health_history_field_b.Visible = false;

            string val_selected = ddl_health_history_field_a.SelectedValue;
            string s2_qry = "";
            if (val_selected.Length > 0)
            {
                s2_qry = "SELECT "
                + " FieldCode AS value, SelectionName AS text"
                + " FROM " + s2_tablename
                + " WHERE RecordType='" + MySqlHelper.EscapeString(cat_selected_value) + "'"
                + " AND HealthSubCategory='" + MySqlHelper.EscapeString(val_selected) + "'";
            }
            else
            {
                s2_qry = "SELECT "
                + " FieldCode AS value, SelectionName AS text"
                + " FROM " + s2_tablename
                + " WHERE RecordType='" + MySqlHelper.EscapeString(cat_selected_value) + "'"
                + " AND HealthSubCategory=" + "0";
            }
            // The ORDER BY is appended once, after either branch, so both forms of the query sort
            // by selection name.
            s2_qry += " ORDER BY SelectionName ASC;";

            DataTable dt_field_b = TelmeLio.DataAccess.RunSqlQuerywithDataTable(s2_qry);
            ddl_health_history_field_b.DataTextField = "text";
            ddl_health_history_field_b.DataValueField = "value";
            ddl_health_history_field_b.DataSource = dt_field_b;
            ddl_health_history_field_b.DataBind();
        }

        update_panel_range.Update();
    }

    /// <summary>
    /// Binds the removal types for the state of the building at index 0 in the license specs, using
    /// the "text" and "value" columns. btn_ok_range_Click later reads the chosen item back.
    /// </summary>
    protected void LoadRemovalTypes()
    {
        // The dynamic part of the removal types dropdown i.e. those updatable via MAU and UC
        DataTable dt_removal_type = NorleTro.Student.LoadRemovalTypesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State); // State of control panel building

        ddl_removal_type.DataTextField = "text";
        ddl_removal_type.DataValueField = "value";
        ddl_removal_type.DataSource = dt_removal_type;
        ddl_removal_type.DataBind();
    }

    /// <summary>
    /// Same binding for removal reasons, using the state of the building at index 0.
    /// </summary>
    protected void LoadRemovalReasons()
    {
        DataTable dt_removal_reason = NorleTro.Student.LoadRemovalReasonsByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State); // State of control panel building

        ddl_removal_reason.DataTextField = "text";
        ddl_removal_reason.DataValueField = "value";
        ddl_removal_reason.DataSource = dt_removal_reason;
        ddl_removal_reason.DataBind();
    }

    /// <summary>
    /// Same binding for weapon types, using the state of the building at index 0.
    /// </summary>
    protected void LoadRemovalWeapons()
    {
        DataTable dt_removal_weapon = NorleTro.Student.LoadRemovalWeaponTypesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State); // State of control panel building

        ddl_removal_weapon.DataTextField = "text";
        ddl_removal_weapon.DataValueField = "value";
        ddl_removal_weapon.DataSource = dt_removal_weapon;
        ddl_removal_weapon.DataBind();
    }

    /// <summary>
    /// Lists every health history category, sorted by description. RecordType is the item value
    /// that the field A and field B queries filter on.
    /// </summary>
    protected void LoadHealthHistoryCategories()
    {
        // Load the categories
        string health_history_codes = "static_healthhistorycodes";
        DataTable dt_health_history_categories = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
           + " RecordType AS value , HealthCodeDescription AS text"
           + " FROM " + health_history_codes
           + " ORDER BY healthcodedescription ASC;"
           );
        ddl_health_history_category.DataTextField = "text";
        ddl_health_history_category.DataValueField = "value";
        ddl_health_history_category.DataSource = dt_health_history_categories;
        ddl_health_history_category.DataBind();
    }

    /// <summary>
    /// Handles OK on the first test-score popup. A selected row in lbox_ranges is treated as the
    /// test being edited. It is removed, along with the "Test1: " entry for the chosen test name in
    /// lbox_selected_items. Then new entries are added to both lists with item value "139".
    /// </summary>
    protected void btn_ok_test_1_unfiltered_Click(object sender, EventArgs e)
    {
        string text_test_name = ddl_test_1_unfiltered.SelectedItem.Text;
        string value_test_id = ddl_test_1_unfiltered.SelectedItem.Value;

        // Note that always modifying the selected one counts on the fact that when adding a second range
        // that is the same - .i.e. Ages 10 - 12, the index will be -1. When the second duplicate index is selected
        // it is impossible to add the same index to ranges
        int current_index = lbox_ranges.SelectedIndex;
        if (current_index > -1)
        {
            lbox_ranges.Items.RemoveAt(current_index);
            Telerik.Web.UI.RadListBoxItem test1_selected = lbox_selected_items.FindItemByText("Test1: " + text_test_name);

            // Note this removes all as pointer based but the controls use text based finding
            lbox_selected_items.Items.Remove(test1_selected);
        }

        // The value of the Is Min or the Is Intervals is stored in MinSelected and IsIntervalSelected
        // by storing min and interval. Some will be 0 when they aren't selected. This is done
        // at form load with all being set to 0 and then bring re-set here if selected
        bool IsMin = rbl_test_scores_1_unfiltered.Items[0].Selected;
        bool IsIntervals = rbl_test_scores_1_unfiltered.Items[1].Selected;
        double s_from = 0;
        double s_to = 0;
        double min_from = 0;

        if (IsMin)
        {
            min_from = Convert.ToDouble(txt_test_min_1_unfiltered.Text);
        }

        if (IsIntervals)
        {
            s_from = Convert.ToDouble(txt_test_from_1_unfiltered.Text);
            s_to = Convert.ToDouble(txt_test_to_1_unfiltered.Text);
        }

        // Other elements store directly using the startup value of 0 because they can only be selected
        // from the drop down and not manually entered
        string d_from = txt_test_date_from_1_unfiltered.Text;
        string d_to = txt_test_date_to_1_unfiltered.Text;

        string grade_from = ddl_test_grade_from_1_unfiltered.SelectedItem.Value;
        string grade_to = ddl_test_grade_to_1_unfiltered.SelectedItem.Value;

        string q = "";
        string qtext = "";
        // The checks run in order, so a later selected item would override an earlier one. With
        // none selected, q and qtext stay empty.
        if (rbl_query_1_unfiltered.Items[0].Selected)
        {
            q = "A";
            qtext = "All Tests";
        }
        if (rbl_query_1_unfiltered.Items[1].Selected)
        {
            q = "B";
            qtext = "Best Test";
        }
        if (rbl_query_1_unfiltered.Items[2].Selected)
        {
            q = "MR";
            qtext = "Most Recent Test";
        }

        hdn_test_name_1_unfiltered.Value = text_test_name;
        hdn_test_id_1_unfiltered.Value = value_test_id;
        // The two selection flags are stored as "True" or "False" through bool.ToString. The score
        // values are stored as their double strings, so an unused one is "0".
        hdn_is_test_min_1_unfiltered.Value = rbl_test_scores_1_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_1_unfiltered.Value = rbl_test_scores_1_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_1_unfiltered.Value = min_from.ToString();
        hdn_test_from_1_unfiltered.Value = s_from.ToString();
        hdn_test_to_1_unfiltered.Value = s_to.ToString();
        hdn_test_date_from_1_unfiltered.Value = txt_test_date_from_1_unfiltered.Text;
        hdn_test_date_to_1_unfiltered.Value = txt_test_date_to_1_unfiltered.Text;
        hdn_test_grade_from_1_unfiltered.Value = ddl_test_grade_from_1_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_1_unfiltered.Value = ddl_test_grade_to_1_unfiltered.SelectedItem.Value;
        hdn_test_query_1_unfiltered.Value = q;
        hdn_test_include_comments_1_unfiltered.Value = cbl_include_1_unfiltered.Items[0].Selected.ToString();

        // Add to selected and category
        var test_type_id = "139"; // For category ranges
        lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test1: " + text_test_name,
                                      test_type_id));
        // Example in minimum mode: test "T", grades 9 to 12, minimum 70, dates a to b and Best
        // gives "Test1: T, G:9-12, S >= 70, Dt:a to b, Best Test". Otherwise the row uses the
        // interval form, e.g. from 10 and to 20 gives "10 >= S >= 20".
        if (rbl_test_scores_1_unfiltered.Items[0].Selected)
        {
            lbox_ranges.Items.Add(new ListItem("Test1: " + text_test_name + ", " + "G:" + grade_from + "-" + grade_to
                                                + ", " + "S >= " + min_from.ToString() + ", " + "Dt:" + d_from + " to " + d_to
                                               + ", " + qtext, test_type_id));
        }
        else
        {
            lbox_ranges.Items.Add(new ListItem("Test1: " + text_test_name + ", " + "G:" + grade_from + "-" + grade_to 
                                               + ", " + s_from.ToString() + " >= S >= " + s_to.ToString()
                                               + ", " + "Dt:" + d_from + " to " + d_to + ", " + qtext, test_type_id));
        }
        // Runs after the add, so the count includes the new row. The popup is then reset, the
        // buttons restored, the popup hidden and the main panel refreshed.
        SelectionDropDownEnabling();
        // Do not include this in reset
        SetDefaultsTestScoresPopup1Unfiltered();
        ResetButtons();
        mpe_test1_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// Same flow as the first test popup, using the controls numbered 2, the "Test2: " prefix and
    /// item value "801". The two tests therefore keep separate hidden fields and rows.
    /// </summary>
    protected void btn_ok_test_2_unfiltered_Click(object sender, EventArgs e)
    {
        string text_test_name = ddl_test_2_unfiltered.SelectedItem.Text;
        string value_test_id = ddl_test_2_unfiltered.SelectedItem.Value;

        // Note that always modifying the selected one counts on the fact that when adding a second range
        // that is the same - .i.e. Ages 10 - 12, the index will be -1. When the second duplicate index is selected
        // it is impossible to add the same index to ranges
        int current_index = lbox_ranges.SelectedIndex;
        if (current_index > -1)
        {
            lbox_ranges.Items.RemoveAt(current_index);
            Telerik.Web.UI.RadListBoxItem Test2_selected = lbox_selected_items.FindItemByText("Test2: " + text_test_name);

            // Note this removes all as pointer based but the controls use text based finding
            lbox_selected_items.Items.Remove(Test2_selected);
        }

        // The value of the Is Min or the Is Intervals is stored in MinSelected and IsIntervalSelected
        // by storing min and interval. Some will be 0 when they aren't selected. This is done
        // at form load with all being set to 0 and then bring re-set here if selected
        bool IsMin = rbl_test_scores_2_unfiltered.Items[0].Selected;
        // As in the first popup, only the chosen score mode's boxes are parsed, and a non-numeric
        // entry throws.
        bool IsIntervals = rbl_test_scores_2_unfiltered.Items[1].Selected;
        double s_from = 0;
        double s_to = 0;
        double min_from = 0;

        if (IsMin)
        {
            min_from = Convert.ToDouble(txt_test_min_2_unfiltered.Text);
        }

        if (IsIntervals)
        {
            s_from = Convert.ToDouble(txt_test_from_2_unfiltered.Text);
            s_to = Convert.ToDouble(txt_test_to_2_unfiltered.Text);
        }

        // Other elements store directly using the startup value of 0 because they can only be selected
        // from the drop down and not manually entered
        string d_from = txt_test_date_from_2_unfiltered.Text;
        string d_to = txt_test_date_to_2_unfiltered.Text;

        string grade_from = ddl_test_grade_from_2_unfiltered.SelectedItem.Value;
        string grade_to = ddl_test_grade_to_2_unfiltered.SelectedItem.Value;

        string q = "";
        string qtext = "";
        // A later selected query option overrides an earlier one, and no selection leaves q empty.
        if (rbl_query_2_unfiltered.Items[0].Selected)
        {
            q = "A";
            qtext = "All Tests";
        }
        if (rbl_query_2_unfiltered.Items[1].Selected)
        {
            q = "B";
            qtext = "Best Test";
        }
        if (rbl_query_2_unfiltered.Items[2].Selected)
        {
            q = "MR";
            qtext = "Most Recent Test";
        }

        hdn_test_name_2_unfiltered.Value = text_test_name;
        hdn_test_id_2_unfiltered.Value = value_test_id;
        hdn_is_test_min_2_unfiltered.Value = rbl_test_scores_2_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_2_unfiltered.Value = rbl_test_scores_2_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_2_unfiltered.Value = min_from.ToString();
        hdn_test_from_2_unfiltered.Value = s_from.ToString();
        hdn_test_to_2_unfiltered.Value = s_to.ToString();
        hdn_test_date_from_2_unfiltered.Value = txt_test_date_from_2_unfiltered.Text;
        hdn_test_date_to_2_unfiltered.Value = txt_test_date_to_2_unfiltered.Text;
        hdn_test_grade_from_2_unfiltered.Value = ddl_test_grade_from_2_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_2_unfiltered.Value = ddl_test_grade_to_2_unfiltered.SelectedItem.Value;
        hdn_test_query_2_unfiltered.Value = q;
        hdn_test_include_comments_2_unfiltered.Value = cbl_include_2_unfiltered.Items[0].Selected.ToString();

        // Add to selected and category
        var test_type_id = "801"; // For category ranges
        lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test2: " + text_test_name,
                                      test_type_id));
        // Row text follows the same minimum or interval pattern as Test1, with the "Test2: "
        // prefix.
        if (rbl_test_scores_2_unfiltered.Items[0].Selected)
        {
            lbox_ranges.Items.Add(new ListItem("Test2: " + text_test_name + ", " + "G:" + grade_from + "-" + grade_to
                                                + ", " + "S >= " + min_from.ToString() + ", " + "Dt:" + d_from + " to " + d_to
                                                + ", " + qtext, test_type_id));
        }
        else
        {
            lbox_ranges.Items.Add(new ListItem("Test2: " + text_test_name + ", " + "G:" + grade_from + "-" + grade_to
                                               + ", " + s_from.ToString() + " >= S >= " + s_to.ToString()
                                               + ", " + "Dt:" + d_from + " to " + d_to + ", " + qtext, test_type_id));
        }
        // Runs after the add so the new row counts toward the lock, then resets and hides the
        // second popup.
        SelectionDropDownEnabling();
        // Do not include this in reset
        SetDefaultsTestScoresPopup2Unfiltered();
        ResetButtons();
        mpe_test2_unfiltered.Hide();
        update_panel_main.Update();
    }

}
