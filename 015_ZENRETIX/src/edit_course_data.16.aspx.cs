/*
 * Manages which graduation-requirement subject area and subgroup the course in pCourseNumber
 * counts toward, for the spring year after the session's schoolSpecsYear. Changing the subject
 * dropdown redraws the repeater that lists that subject's courses and refills the subgroup
 * dropdown. Picking a subgroup writes the course's PrimarySubjectArea and its
 * creditrequirements_courses row, then redraws. LoadPrimaryGraduationRequirementSelected restores
 * both dropdowns from the database, and the delete link removes the current subject row and
 * promotes any remaining one to primary. The dropdowns, the repeater, the delete placeholder and
 * the link's CommandArgument are the state these handlers share, reading and setting them in turn.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;


public partial class edit_course_data : System.Web.UI.Page
{
    private string term_codes_table = "Static_Terms";
    private string grading_schemes_table = "static_gradingschemes";
    private string delivery_methods_table = "static_CourseDeliveryMethodCodes_IA";
    private string delivery_models_table = "static_CourseDeliveryModelCodes_NE";
    private string classroom_type_table = "static_classroomtype_wi";
    private string dual_enrollment_credit_wi_table = "static_dualenrollmentcreditcodes_wi";
    private string dual_enrollment_credit_ne_table = "static_dualenrollmentcreditcodes_ne";
    #region UI Setup
    /// <summary>
    /// Rebuilds rpt_grad_requirements for the selected subject. Course rows come from
    /// GetSubGroupsData, and each subgroup that has courses gets a blank spacer row and a "Group n
    /// - " header row before the view is sorted. A selection of "0" binds an empty table, which
    /// clears the list.
    /// </summary>
    protected void LoadSelectedSubjectAreaGroups()
    {
        string subject_id = ddl_subject_area.SelectedValue;

        //Set Data
        if (subject_id != "0")
        {
            // Requirements are keyed by the spring year, so a session year of 2023 gives 2024. If
            // the session value is missing, Convert.ToInt16 returns 0 and the year becomes 1.
            int year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
            int max_sub_groups = GetMaxSubGroup(subject_id, year_as_of_spring);

            DataTable dt_sq_groups = GetSubGroupsData(subject_id, year_as_of_spring);
            // Rows are counted in the original table while the extra rows go into the copy, so the
            // inserts never shift the rows being counted.
            DataTable dt_sq_groups_with_subheaders = dt_sq_groups.Copy();

            // Insert Blank and Headers
            if (max_sub_groups > 0)
            {
                // This offset is added to each insert position and grows by the group's course
                // count plus the two inserted rows.
                int added_columns = 0;
                for (int i = 1; i <= max_sub_groups; i++)
                {

                    // Insert header and blank rows
                    int rownum = 0;
                    DataRow dr_header = dt_sq_groups_with_subheaders.NewRow();
                    DataRow dr_blank = dt_sq_groups_with_subheaders.NewRow();

                    // Go through rows, and see if current course year number equals subgroup number
                    foreach (DataRow dr in dt_sq_groups.Rows)
                    {
                        // int.Parse throws if SubGroupNumber comes back empty.
                        int r = int.Parse(dr["SubGroupNumber"].ToString());

                        if (r == i)
                        { rownum += 1; }
                    }

                    // Example: group 1 has 3 courses and group 2 has 2. For i=1, rownum=3, so the
                    // blank row goes at index 3, the header at 4, and the offset becomes 5. For
                    // i=2, rownum=2, so they go at 7 and 8, and the offset becomes 9. Subgroup
                    // numbers with no courses add nothing.
                    if (rownum > 0)
                    {
                        dr_blank["SubGroupNumber"] = i;
                        // An AutoSequenceID of -1, with zero course number and weight, sets spacer
                        // and header rows apart from real course rows.
                        dr_blank["AutoSequenceID"] = "-1";
                        dr_blank["CourseName"] = "";
                        dr_blank["LineItem"] = "                                                 ";
                        dr_blank["CourseWeight"] = 0;
                        dr_blank["CourseNum"] = 0;
                        dr_blank["NewSubGroup"] = 0;
                        dt_sq_groups_with_subheaders.Rows.InsertAt(dr_blank, rownum + added_columns);

                        dr_header["SubGroupNumber"] = i;
                        dr_header["AutoSequenceID"] = "-1";
                        dr_header["CourseName"] = "";
                        dr_header["LineItem"] = "Group " + i.ToString() + " - ";
                        dr_header["CourseWeight"] = 0;
                        dr_header["CourseNum"] = 0;
                        dr_header["NewSubGroup"] = 0;
                        dt_sq_groups_with_subheaders.Rows.InsertAt(dr_header, rownum + added_columns + 1);

                        // Add two rows
                        added_columns = added_columns + rownum + 2;
                    }

                }
            }

            // The displayed order comes from this sort, not from the insert positions: rows are
            // grouped by SubGroupNumber and ordered by Year within each group. Spacer and header
            // rows leave Year unset.
            dt_sq_groups_with_subheaders.DefaultView.Sort = "SubGroupNumber, Year";

            rpt_grad_requirements.DataSource = dt_sq_groups_with_subheaders.DefaultView;
            rpt_grad_requirements.DataBind();
        }
        else
        {
            DataTable blank_dt = new DataTable();
            rpt_grad_requirements.DataSource = blank_dt;
            rpt_grad_requirements.DataBind();
        }

    }

    /// <summary>
    /// Returns one row per requirement entry for the subject whose graduation and transcript years
    /// both equal the spring year, with course details taken from the building-specific transcript
    /// table. Because of the LEFT JOIN, an entry with no matching transcript course keeps its
    /// SubGroupNumber but has empty course columns.
    /// </summary>
    private DataTable GetSubGroupsData(string subID, int year_as_of_spring)
    {
        string cond_requirements_table = "creditrequirements_courses";
        string transcriptcourse_table = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
        
        // Both line items share one layout: the name padded with dots or cut to 18 characters, the
        // school year as two two-digit parts, and the weight to three decimals. For CourseNum 7,
        // Year 2024 and weight 1.5, LineItem reads "007", then the dotted name, then "23-24
        // 1.500".
        DataTable dt_subgroups = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT p.SubGroupNumber " +
            ", p.AutoSequenceID " +
            ", tc.CourseNum " +
            ", tc.Year " +
            ", tc.CourseName " +
            ", tc.CourseWeight " +
            ", CONCAT(tc.UserCourseID, ' ', RPAD(tc.CourseName, 18, '.'), ' ', RIGHT(CAST((tc.Year-1) AS CHAR),2), '-', RIGHT(CAST(tc.Year AS CHAR),2), ' ', FORMAT(tc.CourseWeight, 3)) AS LineItem_UserCourseID " +
            ", CONCAT(LPAD(CAST(tc.CourseNum AS CHAR), 3, '0'), ' ', RPAD(tc.CourseName, 18, '.'), ' ', RIGHT(CAST((tc.Year-1) AS CHAR),2), '-', RIGHT(CAST(tc.Year AS CHAR),2), ' ', FORMAT(tc.CourseWeight, 3)) AS LineItem " +
            ", 0 AS NewSubGroup " +
            "FROM " + cond_requirements_table + " p " +
            "LEFT JOIN " + transcriptcourse_table + " tc ON p.CourseNumber = tc.CourseNum AND p.TranscriptYear = tc.Year " +
            "WHERE p.SubjectID = '" + MySqlHelper.EscapeString(subID) + "' " +
            "AND p.GraduationYear = " + year_as_of_spring.ToString() + " " +
            "AND p.TranscriptYear = " + year_as_of_spring.ToString() + " " +
            "ORDER BY p.SubjectID, tc.CourseName, tc.Year;"
            );

        // Modify LineItem based on Transcript Year
        for (int i = 0; i < dt_subgroups.Rows.Count; i++)
        {
            // From 2022 onward a row shows the UserCourseID form instead of the zero-padded course
            // number. The empty-string test runs first, so rows with no transcript match skip
            // Convert.ToInt32, which throws on DBNull.
            if (dt_subgroups.Rows[i]["Year"].ToString() != "" && Convert.ToInt32(dt_subgroups.Rows[i]["Year"]) >= 2022)
            {
                dt_subgroups.Rows[i]["LineItem"] = dt_subgroups.Rows[i]["LineItem_UserCourseID"];
            }
        }

        return dt_subgroups;
    }

    /// <summary>
    /// Returns the highest subgroup number recorded for the subject in the spring year.
    /// LoadSelectedSubjectAreaGroups uses it as the upper bound of its header loop.
    /// </summary>
    private int GetMaxSubGroup(string subject_id, int year_as_of_spring)
    {
        string cond_requirements_table = "creditrequirements_courses";

        DataTable dt_max = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT MAX(SubGroupNumber) AS MaxSubGroup " +
            "FROM " + cond_requirements_table + " " +
            "WHERE SubjectID = '" + MySqlHelper.EscapeString(subject_id) + "' " +
            "AND GraduationYear = " + year_as_of_spring.ToString() + " " +
            "AND TranscriptYear = " + year_as_of_spring.ToString() + ";"
            );

        if (dt_max.Rows.Count > 0)
        {
            // MAX yields NULL when nothing matches, and that reads as an empty string. The "0"
            // prefix turns it into "0" and leaves real values intact: "3" becomes "03", which
            // converts to 3.
            return Convert.ToInt16("0" + dt_max.Rows[0]["MaxSubGroup"].ToString());
        }
        else
        {
            return (0);
        }
    }
    /// <summary>
    /// Saves the chosen subject and subgroup for the course, then redraws. Both values must be
    /// other than "0", the placeholder value. Otherwise the subgroup dropdown is reset and an alert
    /// asks for a subject area.
    /// </summary>
    protected void SetPrimaryGraduationRequirement(string subject_id, string subgroup)
    {
        if (subgroup != "0" && subject_id != "0")
        {
            string cond_requirements_table = "creditrequirements_courses";
            string transcriptcourse_table = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
            string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            int year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

            string subject_id_sql = MySqlHelper.EscapeString(subject_id);
            string subgroup_sql = MySqlHelper.EscapeString(subgroup);

            // The course's PrimarySubjectArea is updated first, whichever path the requirement row
            // takes below.
            string update_courses = "UPDATE " + courses_table + " SET PrimarySubjectArea = '" + subject_id_sql + "' WHERE CourseNum = " + pCourseNumber + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(update_courses);

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT CourseNumber, SubGroupNumber, SubjectID FROM " + cond_requirements_table + " " +
                "WHERE CourseNumber = " + pCourseNumber + " AND GraduationYear = " + year_as_of_spring.ToString() + " AND TranscriptYear = " + year_as_of_spring.ToString() + ";"
                );

            // With no requirement row yet for this course and year, one is inserted with both
            // years set to the spring year.
            if (dt.Rows.Count == 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + cond_requirements_table + " (GraduationYear, SubjectID, SubGroupNumber, CourseNumber, TranscriptYear) " +
                    "VALUES(" + year_as_of_spring.ToString() + ", '" + subject_id_sql + "', '" + subgroup_sql + "', " + pCourseNumber + ", " + year_as_of_spring.ToString() + ");");
            }
            else
            {
                // Loop through rows as we need to look at multiple rows in order to decide what to do here
                bool cur_primary_sub_group_number_the_same = false;
                bool cur_primary_subjectarea_the_same = false;

                // The flags end up describing the first row whose subject matches, or the last row
                // if none matches. Example: with rows (A, 1) and (B, 2) and a choice of B and 3,
                // the loop stops on the second row with the subject the same and the subgroup
                // different.
                foreach(DataRow dr in dt.Rows)
                {
                    string cur_primary_sub_group_number_value = dr["SubGroupNumber"].ToString();
                    string cur_primary_subjectarea_value = dr["SubjectID"].ToString();

                    cur_primary_sub_group_number_the_same = (subgroup == cur_primary_sub_group_number_value);
                    cur_primary_subjectarea_the_same = (cur_primary_subjectarea_value == subject_id);

                    if (cur_primary_subjectarea_the_same)
                    {
                        // If primary subject area is the same, then we found our needed row, so lets quite early
                        break;
                    }
                }

                // Make sure we have a query based on our case requirements
                string subgroup_update = "";

                // Both updates filter only by course and years, not by subject, so they rewrite
                // every requirement row the course has for the spring year. When subject and
                // subgroup already match, neither branch applies and nothing is written.
                if(!cur_primary_sub_group_number_the_same && cur_primary_subjectarea_the_same) {
                    // Same subject area, but subgroup has changed...so figure out the right course sub group number.
                    subgroup_update = "UPDATE " + cond_requirements_table + " SET SubGroupNumber = '" + subgroup_sql + "' WHERE CourseNumber = " + pCourseNumber + " AND GraduationYear = " + year_as_of_spring.ToString() + " AND TranscriptYear = " + year_as_of_spring.ToString() + ";";
                } else if(!cur_primary_subjectarea_the_same) {
                    // Need to update primary subject area and put in a new subgroup
                    subgroup_update = "UPDATE " + cond_requirements_table + " SET SubGroupNumber = '" + subgroup_sql + "', SubjectID = '" + subject_id_sql + "' WHERE CourseNumber = " + pCourseNumber + " AND GraduationYear = " + year_as_of_spring.ToString() + " AND TranscriptYear = " + year_as_of_spring.ToString() + ";";
                }

                // Run our query for what we need (if we have something to check).
                // We should always have something to check, this is just a failsafe.
                if(!string.IsNullOrEmpty(subgroup_update)) {
                    TelmeLio.DataAccess.RunNonQueryTransaction(subgroup_update);
                }
            }

            // The delete link keeps the subject it will remove in CommandArgument, which
            // lb_delete_from_requiremnt_Click reads back.
            ph_delete_requirement.Visible = true;
            lb_delete_from_requiremnt.CommandArgument = subject_id;

            LoadSelectedSubjectAreaGroups();
        }
        else
        {
            if (ddl_subject_group.Items.Count > 0)
            {
                ddl_subject_group.SelectedIndex = 0;
            }
            // The alert is registered through ScriptManager, so it also runs after a partial
            // postback.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "AlertScript", "<script language='javascript'>alert('Please select a Subject Area.'); </script>", false);
        }
    }

    /// <summary>
    /// Only redraws; nothing is saved until a subgroup is picked. The repeater is rebuilt before
    /// the subgroup list is rebound for the new subject.
    /// </summary>
    protected void ddl_subject_area_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelectedSubjectAreaGroups();

        string subject_id = ddl_subject_area.SelectedValue;
        LoadSubjectAreaSubgroups(subject_id);
    }

    /// <summary>
    /// Picking a subgroup is the step that saves the course's requirement, using the current
    /// subject selection.
    /// </summary>
    protected void ddl_subject_group_SelectedIndexChanged(object sender, EventArgs e)
    {
        string subject_id = ddl_subject_area.SelectedValue;
        string subgroup = ddl_subject_group.SelectedValue;

        SetPrimaryGraduationRequirement(subject_id, subgroup);
    }

    /// <summary>
    /// Restores the controls from stored data. The query joins the course's PrimarySubjectArea to
    /// its subject name and to a requirement row for that same subject and year. A primary subject
    /// with no such row is therefore treated as no selection.
    /// </summary>
    protected void LoadPrimaryGraduationRequirementSelected()
    {
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string subjectareas_table = "creditrequirements_subjectareas";
        string req_cour_table = "creditrequirements_courses";
        int year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.PrimarySubjectArea, sa.SubjectName, p.SubGroupNumber FROM " + courses_table + " c JOIN " + subjectareas_table + " sa ON c.PrimarySubjectArea = sa.SubjectID " +
            "JOIN " + req_cour_table + " p ON p.CourseNumber = c.CourseNum AND p.SubjectID = c.PrimarySubjectArea WHERE c.CourseNum = " + pCourseNumber + " AND p.GraduationYear = " + year_as_of_spring.ToString() + " AND " +
            "p.TranscriptYear = " + year_as_of_spring.ToString() + ";"
            );

        if (dt.Rows.Count > 0)
        {
            string primarysubject_area_id = dt.Rows[0]["PrimarySubjectArea"].ToString();
            string subgroup_num = dt.Rows[0]["SubGroupNumber"].ToString();

            // LoadSubjectAreaSubgroups runs before the SelectedValue assignments so that the
            // subgroup list already holds the stored value. Assigning a value that is missing from
            // a bound list throws.
            if (primarysubject_area_id != "0")
            {
                LoadSubjectAreaSubgroups(primarysubject_area_id);
                ddl_subject_area.SelectedValue = primarysubject_area_id;
                ddl_subject_group.SelectedValue = subgroup_num;

                ph_delete_requirement.Visible = true;
                lb_delete_from_requiremnt.CommandArgument = primarysubject_area_id;

                LoadSelectedSubjectAreaGroups();
            }
        }
        else
        {
            // With no match, both dropdowns are cleared, the repeater is emptied and the delete
            // link is hidden.
            ddl_subject_area.SelectedIndex = 0;
            if (ddl_subject_group.Items.Count > 0)
            {
                ddl_subject_group.SelectedIndex = 0;
            }
            rpt_grad_requirements.DataSource = new DataTable();
            rpt_grad_requirements.DataBind();
            ph_delete_requirement.Visible = false;
        }
        // up_grade_requirement is refreshed on every path, including when a stored subject of "0"
        // leaves the controls untouched.
        up_grade_requirement.Update();
    }

    /// <summary>
    /// Fills the subgroup dropdown for a subject and preselects the course's current subgroup. The
    /// list pairs a "0"/"-" placeholder with a "Group n" entry for each subgroup number used by the
    /// subject in the graduation year, whatever the transcript year.
    /// </summary>
    protected void LoadSubjectAreaSubgroups(string subject_id)
    {
        string req_cour_table = "creditrequirements_courses";
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string subjectareas_table = "creditrequirements_subjectareas";
        int year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        // The placeholder SELECT reads from the requirements table, so it yields one row per table
        // row; UNION collapses these to one and also removes duplicate group rows.
        DataTable dt_distinct_sq_groups = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT '0' AS SubGroupNumber, '-' AS SubGroupName FROM " + req_cour_table + " UNION " +
            "SELECT DISTINCT SubGroupNumber, CONCAT('Group ', SubGroupNumber) AS SubGroupName FROM " + req_cour_table + " WHERE SubjectID = '" + MySqlHelper.EscapeString(subject_id) + "' AND GraduationYear = " + year_as_of_spring.ToString() + ";"
            );
        ddl_subject_group.DataSource = dt_distinct_sq_groups;
        ddl_subject_group.DataValueField = "SubGroupNumber";
        ddl_subject_group.DataTextField = "SubGroupName";
        ddl_subject_group.DataBind();

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT p.SubGroupNumber FROM " + courses_table + " c JOIN " + subjectareas_table + " sa ON c.PrimarySubjectArea = sa.SubjectID " +
           "JOIN " + req_cour_table + " p ON p.CourseNumber = c.CourseNum WHERE c.CourseNum = " + pCourseNumber + " AND p.GraduationYear = " + year_as_of_spring.ToString() + " AND p.SubjectID = '" + MySqlHelper.EscapeString(subject_id) + "' AND " +
           "p.TranscriptYear = " + year_as_of_spring.ToString() + ";"
           );

        // If the course has no row for this subject, the dropdown keeps whatever selection
        // DataBind left.
        if (dt.Rows.Count > 0)
        {
            string subgroup_num = dt.Rows[0]["SubGroupNumber"].ToString();
            ddl_subject_group.SelectedValue = subgroup_num;
        }
    }

    /// <summary>
    /// Deletes the course's requirement row for the subject held in the link's CommandArgument,
    /// then picks a new primary subject from the rows that remain.
    /// </summary>
    protected void lb_delete_from_requiremnt_Click(object sender, EventArgs e)
    {
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string req_cour_table = "creditrequirements_courses";

        string subject_id = ((LinkButton)sender).CommandArgument;
        int year_as_of_spring = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + req_cour_table + " WHERE CourseNumber = " + pCourseNumber + " AND SubjectID = '" + MySqlHelper.EscapeString(subject_id) + "' AND GraduationYear = " + year_as_of_spring.ToString() + " AND TranscriptYear = " + year_as_of_spring.ToString() + ";");

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectID FROM " + req_cour_table + " WHERE CourseNumber = " + pCourseNumber + " AND GraduationYear = " + year_as_of_spring.ToString() + " AND TranscriptYear = " + year_as_of_spring.ToString() + ";");

        // With no rows left, the course's PrimarySubjectArea becomes "0"; otherwise the first
        // remaining row's subject is promoted.
        string subject_id_set_primary_id = "0";

        if (dt.Rows.Count > 0)
        {
            subject_id_set_primary_id = dt.Rows[0]["SubjectID"].ToString();
        }

        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + courses_table + " SET PrimarySubjectArea = '" + MySqlHelper.EscapeString(subject_id_set_primary_id) + "' WHERE CourseNum = " + pCourseNumber + ";");

        // The reload reads the new primary subject back and resets the controls. If the subject
        // dropdown lands on its first entry, the delete link is hidden.
        LoadPrimaryGraduationRequirementSelected();

        if (ddl_subject_area.SelectedIndex == 0)
        {
            ph_delete_requirement.Visible = false;
        }
    }
    #endregion
}
