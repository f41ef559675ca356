/*
 * Drives a page that adds one chosen program record for every qualifying student in one chosen
 * course section. On the first request it fills the grade range, term, teacher, program type,
 * program and course-section lists in that order, because each later list reads the selections of
 * the earlier ones. Choosing a course section shows its enrolled students through
 * LoadCourseSectionsStudentList. That query marks any student who already has the selected program
 * for that section. The create button reruns the same query, inserts a studentSectionPrograms row
 * for each student without one, and shows one summary row per student in the student repeater.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using ZENRETIX;
using TelmeLio;
using System.Net.Http;
using MySql.Data.MySqlClient;

using System.Collections.Generic;

public partial class mass_create_student_section_programs : System.Web.UI.Page
{
      /// <summary>
      /// Filters reach the database only through the page controls' selected values, so every query
      /// below depends on these lists being filled here first.
      /// </summary>
      protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager ScriptManager1 = ScriptManager.GetCurrent(this.Page);
        // The lists are built only on the first request; postbacks keep the current selections and
        // are handled by the event handlers below.
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(3);
            LoadGrades();
            LoadCourseSectionTermCodes();
            LoadTeachers();
            // Program types must be bound before the programs list, whose query filters on
            // ddl_program_type.SelectedValue.
            LoadProgramTypes();
            // Programs must be bound before course sections, because LoadCourseSections filters on
            // ddl_programs_in_program_type.SelectedValue.
            LoadProgramsForCurrentlySelectedProgramType();
            // The arguments 0 and -1 equal the values of the "All" items inserted at index 0 of
            // the term and teacher lists, so the first load matches the lists' default selections.
            LoadCourseSections(0, -1);
            // Refreshes the settings panel so the newly bound lists appear after a partial-page
            // request.
            update_panel_settings.Update();
        }
    }

    /// <summary>
    /// Binds both grade lists to the same DataTable, so the "from" and "to" lists offer identical
    /// grade values, each shown as its own text.
    /// </summary>
    protected void LoadGrades()
    {

        DataTable gradesBuilding = NorleTro.Student.LoadGradesBuilding();
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = gradesBuilding;
        ddl_grade_from.DataBind();
        // With "from" on the first grade and "to" on the last, the default range covers every
        // grade in the table.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = gradesBuilding;
        ddl_grade_to.DataBind();
        // If the table is empty, Items.Count - 1 is -1, which clears the selection.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    /// <summary>
    /// Fills the program-type list with the distinct descriptors of programs active in the
    /// session's school year, using the descriptor as both value and text.
    /// </summary>
    protected void LoadProgramTypes()
    {
        string staticStudentSectionProgramsTable = "static_studentSectionPrograms_WI";
        // If the session holds no year, Convert.ToInt16 on null yields 0, and every later year
        // comparison uses that 0.
        short inSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string selectedProgramType = ddl_program_type.SelectedValue;
        string spedLeaID = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();

        // A NULL end or start year counts as open-ended. For year 2025, a row ending 2024 is
        // dropped, while rows with both bounds NULL are kept. GROUP BY returns each descriptor
        // once, in alphabetical order.
        DataTable dt_ProgramTypes
        = DataAccess.RunSqlQuerywithDataTable(" SELECT ProgramTypeDescriptor, ProgramTypeDescriptor  "
            + " AS ProgramDescription  FROM " + staticStudentSectionProgramsTable + " "
            + " WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + inSchoolYear.ToString() + ")  "
               + " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + inSchoolYear.ToString() + ") "
               + " GROUP BY ProgramTypeDescriptor ORDER BY ProgramTypeDescriptor;");

        ddl_program_type.DataSource = dt_ProgramTypes;
        ddl_program_type.DataValueField = "ProgramTypeDescriptor";
        ddl_program_type.DataTextField = "ProgramDescription";
        ddl_program_type.DataBind();
        // Selecting the first type fixes the value that
        // LoadProgramsForCurrentlySelectedProgramType reads next.
        ddl_program_type.SelectedIndex = 0;
    }

    /// <summary>
    /// Runs when an upper filter list changes, then rebuilds the program list and the section list
    /// from the current selections.
    /// </summary>
    protected void upper_ddls_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        // These parse the selected list values, where "All" is 0 for the term and -1 for the
        // teacher, matching the branches in LoadCourseSections.
        int selectedCourseSectionTermCode = Convert.ToInt32(ddl_course_section_term.SelectedValue);
        int selectedTeacherNumber = Convert.ToInt32(ddl_course_section_teacher.SelectedValue);

        // The program list is reloaded first, because a changed program type can change which
        // program is selected, and LoadCourseSections filters on that program.
        LoadProgramsForCurrentlySelectedProgramType();

        LoadCourseSections(selectedCourseSectionTermCode, selectedTeacherNumber);

        //hide, not show, any results as selection changed
        lbl_student_list.Visible = true;
        rpt_student_list.Visible = false;

        lbl_summary.Visible = false;
        rpt_summary.Visible = false;
        // The summary panel is refreshed explicitly so its hidden state reaches the client on a
        // partial postback.
        update_panel_summary.Update();
    }

    /// <summary>
    /// Shows the enrolled students of the chosen section, and allows mass creation only when at
    /// least one student matches the filters.
    /// </summary>
    protected void lbox_course_section_available_SelectedIndexChanged(Object sender, EventArgs e)
    {
        string selectedCourseSectionID = lbox_course_section_available.SelectedItem.Value;

        DataTable courseSectionRow = LoadCourseSectionsStudentList(selectedCourseSectionID);

        // The button state is set from the real row count before the placeholder row is added, so
        // an empty section leaves the button disabled.
        btn_mass_create.Enabled = courseSectionRow.Rows.Count > 0;

        if (courseSectionRow.Rows.Count == 0)
        {
            // The placeholder fills only FullNameLF; every other column stays DBNull, so the
            // repeater shows one message line instead of nothing.
            DataRow tempRow = courseSectionRow.NewRow();
            tempRow["FullNameLF"] = "No students are enrolled in selected course section.";
            courseSectionRow.Rows.Add(tempRow);
        }

        lbl_student_list.Visible = true;
        rpt_student_list.Visible = true;
        // The repeater binds the query columns FullNameLF, Grade, CourseNum, SectionID, Note and
        // Program.
        rpt_student_list.DataSource = courseSectionRow;
        rpt_student_list.DataBind();

        //hide, not show, any results as selection changed
        lbl_summary.Visible = false;
        rpt_summary.Visible = false;
        update_panel_summary.Update();
    }

    // end of protected void lbox_course_section_available_SelectedIndexChanged(Object sender, EventArgs e)


    protected DataTable LoadCourseSectionsStudentList(string selected_course_section)
    {
        // Table names come from helpers keyed by year or by year and building, so the same query
        // runs against the tables for the current session.
        string students_table_year = SqlTableDefinitions.GetAYearTablename("Students");
        string schedulegrades_table_year = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string studentsectionprograms_table = "studentSectionPrograms";
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short inSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string and_clause = " ";
        string courseNum_selected = "";
        string sectionID_selected = "";

        string selected_value = lbox_course_section_available.SelectedItem.Value;
        int course_section_combined_length = selected_value.Length;
        // The list value joins UserCourseID and SectionID with "X". For "4021X2", IndexOf gives 4,
        // the course part is "4021", the separator index is 5, and Substring(5, 6 - 5) gives
        // section "2".
        int space_comma_index = selected_value.IndexOf("X");
        int sectionID_separator_charIndex = space_comma_index + 1;

        string user_course_id_from_combined_value = selected_value.Substring(0, space_comma_index);
        sectionID_selected = selected_value.Substring(sectionID_separator_charIndex, course_section_combined_length - sectionID_separator_charIndex);
        // The list stores the user-facing course ID, but the section tables join on CourseNum, so
        // the ID is translated here before filtering.
        courseNum_selected = GetCourseNumberFromUserCourseID(user_course_id_from_combined_value);

        // Narrows the result to the one selected section, using the translated CourseNum and the
        // section ID.
        and_clause = and_clause + "AND (cs.CourseNum = '" + MySqlHelper.EscapeString(courseNum_selected) + "' AND cs.SectionID = '" + MySqlHelper.EscapeString(sectionID_selected) + "') ";

        int sppBuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        int gradeLevelMinimumSelectedInt = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int gradeLevelMaximumSelectedInt = Convert.ToInt32(ddl_grade_to.SelectedValue);

        // The selected program code feeds the LEFT JOIN below, which decides whether each student
        // already has that program.
        string selectedProgramCode = MySqlHelper.EscapeString(ddl_programs_in_program_type.SelectedValue);

        short inSchoolBuildingNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string buildingNumFilter = "";
        // From school year 2026 onward, the existing-program join also has to match the current
        // building number; earlier years join without it.
        if (inSchoolYear >= 2026)
        {
            buildingNumFilter = " AND ssp.DbBuildingNumber = " + inSchoolBuildingNum.ToString();

        }
        // Each enrolled student becomes one row. Students come from the schedule rows of the
        // section, and students outside the grade range (inclusive), outside the building, or
        // without IsMember set are excluded. Sections with term 0 or NULL, or period 255 or NULL,
        // are also excluded. The LEFT JOIN keeps students who have no program row; in that case
        // Note is empty and Program becomes NULL because CONCAT gets NULL. A matching row for the
        // same program, section and year fills Note.
        return DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''))   AS FullNameLF , CONCAT('Gr:', s.Grade) AS Grade , CONCAT('C:', c.UserCourseID) AS CourseNum , CONCAT('S:', cs.SectionID ) AS SectionID , (CASE WHEN ssp.AutoSequenceID IS NUll  THEN '' ELSE 'Student already has identical program for section.' END)  AS Note , CONCAT('P:', ssp.ProgramCode ) AS Program , cs.CourseNum  FROM " + students_table_year + " s  JOIN " + schedulegrades_table_year + " sg  ON s.StuRefNum = sg.StuRefNum   JOIN " + coursesections_table + " cs  ON cs.CourseNum = sg.Courses   AND cs.SectionID = sg.Sections   JOIN " + courses_table + " c  ON c.CourseNum = cs.CourseNum   LEFT JOIN " + studentsectionprograms_table + " ssp   ON ssp.CourseNum = cs.CourseNum   AND ssp.SectionID = cs.SectionID   AND ssp.StuRefNum = s.StuRefNum   AND ssp.ProgramCode = '" + selectedProgramCode + "'  AND ssp.YearAsOfFall = " + inSchoolYear.ToString() + buildingNumFilter + " WHERE s.DbBuildingNumber=" + sppBuildingNum.ToString() + " AND s.Grade BETWEEN  " + gradeLevelMinimumSelectedInt.ToString() + " AND " + gradeLevelMaximumSelectedInt.ToString() + "  AND s.IsMember AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL  AND cs.Period <> 255 AND cs.Period IS NOT NULL " + and_clause + " ORDER BY cs.CourseNum,s.LastName,s.FirstName,cs.TermCode,cs.Period;");

    }
    // end of protected DataTable LoadCourseSectionsStudentList(string selected_course_section)

    protected string GetCourseNumberFromUserCourseID(string user_course_id)
    {
        // Returns the CourseNum whose UserCourseID equals the given ID, in the current
        // year-and-building Courses table.
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        DataTable courseNumFromUserCourseID
        = DataAccess.RunSqlQuerywithDataTable(" SELECT CourseNum FROM "
        + courses_table
        + " WHERE UserCourseID = '" + MySqlHelper.EscapeString(user_course_id) + "';");

        string forReturn = "";
        // When several courses share the ID, only the first returned row is used. When none match,
        // the result is an empty string, which the create handler treats as no course.
        if (courseNumFromUserCourseID.Rows.Count > 0)
        {
            forReturn = courseNumFromUserCourseID.Rows[0]["CourseNum"].ToString();
        }
        return forReturn;
    }
    // end of protected string GetCourseNumberFromUserCourseID(string user_course_id)

    protected void LoadProgramsForCurrentlySelectedProgramType()
    {
        // Lists the programs of the selected type that are tied to at least one course section in
        // the current year and building, and enables creation only when such programs exist.
        string coursesectionprograms_table = "courseSectionPrograms";
        string staticStudentSectionProgramsTable = "static_studentSectionPrograms_WI";
        short inSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string spedLeaID = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
        string selectedProgramType = MySqlHelper.EscapeString(ddl_program_type.SelectedValue);

        // Each row shows "code name" as text and the code as value. GROUP BY ProgramCode gives one
        // entry per program even when many sections carry it. Programs outside their start/end
        // years are excluded by the join.
        DataTable dt_ProgramsInProgramTypes
        = DataAccess.RunSqlQuerywithDataTable(" SELECT cs.ProgramCode, s_cs.ProgramName, "
               + " CONCAT(cs.ProgramCode, ' ', s_cs.ProgramName) AS ProgramDescription  FROM "
               + coursesectionprograms_table + " cs  JOIN " + staticStudentSectionProgramsTable
               + " s_cs   ON cs.ProgramCode = s_cs.ProgramCode   "
               + " AND (s_cs.EndYearAsOfFall IS NULL OR s_cs.EndYearAsOfFall >= " + inSchoolYear.ToString() + ")   "
               + " AND (s_cs.StartYearAsOfFall IS NULL OR s_cs.StartYearAsOfFall <= " + inSchoolYear.ToString() + ")  "
               + " WHERE cs.YearAsOfFall = " + inSchoolYear.ToString() + "  "
               + " AND s_cs.ProgramTypeDescriptor = '" + selectedProgramType + "'   AND cs.DbBuildingNumber = " + spedLeaID
               + " GROUP BY cs.ProgramCode ORDER BY cs.ProgramCode;");

        ddl_programs_in_program_type.DataSource = dt_ProgramsInProgramTypes;
        ddl_programs_in_program_type.DataValueField = "ProgramCode";
        ddl_programs_in_program_type.DataTextField = "ProgramDescription";
        ddl_programs_in_program_type.DataBind();

        // With no programs the button is disabled and the note explains that programs must be
        // attached to course sections first; with programs the note is cleared.
        btn_mass_create.Enabled = dt_ProgramsInProgramTypes.Rows.Count > 0;
        lbl_note.Text = dt_ProgramsInProgramTypes.Rows.Count > 0 ? "" : "There must be programs of the specified program type tied to a course section prior to doing a Mass Create to students.  Use Schedules > Course > Edit Course Data to add appropriate programs in the State Specific Sections tab.";

    }

    // end of protected void LoadProgramsForCurrentlySelectedProgramType()


    protected void btn_mass_create_program_Click(object sender, EventArgs e)
    {
        // Inserts the selected program for each listed student in the selected section who does
        // not already have it, then replaces the student list with a per-student result.
        string studentsectionprograms_table = "studentSectionPrograms";
        short inSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string selectedProgram = ddl_programs_in_program_type.SelectedValue;
        string courseNum_selected = "";
        string sectionID_selected = "";

        // The item text is used only in the summary note, and becomes empty when the program list
        // has no selection.
        string selectedProgramText = ddl_programs_in_program_type.SelectedItem != null ? ddl_programs_in_program_type.SelectedItem.Text : "";

        // Without a selected section the handler only shows an alert and changes nothing.
        if (lbox_course_section_available.SelectedIndex != -1)
        {
            //have to drill out the proper course num and section id
            string selected_value = lbox_course_section_available.SelectedItem.Value;
            int course_section_combined_length = selected_value.Length;
            int space_comma_index = selected_value.IndexOf("X");
            int sectionID_separator_charIndex = space_comma_index + 1;
            short spedLeaNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string buildingNumFilter = "";
            // The same year rule as in the student query: from 2026 on, existing records are
            // matched within the current building only.
            if (inSchoolYear >= 2026)
            {
                buildingNumFilter = " AND DbBuildingNumber = " + spedLeaNum.ToString();
            }
            // Splits the list value at the first "X" in the same way LoadCourseSectionsStudentList
            // does, so both see the same course and section.
            string user_course_id_from_combined_value = selected_value.Substring(0, space_comma_index);
            sectionID_selected = selected_value.Substring(sectionID_separator_charIndex, course_section_combined_length - sectionID_separator_charIndex);
            courseNum_selected = GetCourseNumberFromUserCourseID(user_course_id_from_combined_value);

            // All three values must be non-empty. An unknown UserCourseID gives an empty CourseNum
            // here and leads to the alert instead of any insert.
            if (selectedProgram != "" && courseNum_selected != "" && sectionID_selected != "")
            {
                //go ahead and create a log allowance just in case something is needed for the student section program assignment
                IxteZa.Reporting.createRalvoBexErrorLogDT();

                // The six string columns match the field names the student repeater binds, so this
                // table can take the query result's place in that repeater.
                DataTable tempSummaryResult = new DataTable();
                DataColumn tempSummaryResultColumn = new DataColumn();
                tempSummaryResultColumn = new DataColumn();
                tempSummaryResultColumn.DataType = System.Type.GetType("System.String");
                tempSummaryResultColumn.ColumnName = "FullNameLF";
                tempSummaryResult.Columns.Add(tempSummaryResultColumn);

                tempSummaryResultColumn = new DataColumn();
                tempSummaryResultColumn.DataType = System.Type.GetType("System.String");
                tempSummaryResultColumn.ColumnName = "Grade";
                tempSummaryResult.Columns.Add(tempSummaryResultColumn);

                tempSummaryResultColumn = new DataColumn();
                tempSummaryResultColumn.DataType = System.Type.GetType("System.String");
                tempSummaryResultColumn.ColumnName = "CourseNum";
                tempSummaryResult.Columns.Add(tempSummaryResultColumn);

                tempSummaryResultColumn = new DataColumn();
                tempSummaryResultColumn.DataType = System.Type.GetType("System.String");
                tempSummaryResultColumn.ColumnName = "SectionID";
                tempSummaryResult.Columns.Add(tempSummaryResultColumn);

                tempSummaryResultColumn = new DataColumn();
                tempSummaryResultColumn.DataType = System.Type.GetType("System.String");
                tempSummaryResultColumn.ColumnName = "Program";
                tempSummaryResult.Columns.Add(tempSummaryResultColumn);

                tempSummaryResultColumn = new DataColumn();
                tempSummaryResultColumn.DataType = System.Type.GetType("System.String");
                tempSummaryResultColumn.ColumnName = "Note";
                tempSummaryResult.Columns.Add(tempSummaryResultColumn);

                // All existing records for this program, section and year are read once, and each
                // student is then checked in memory instead of with one query per student.
                DataTable dt_ProgramsOfSameCode
                = DataAccess.RunSqlQuerywithDataTable(" SELECT StuRefNum, ProgramCode, CourseNum, SectionID "
                + "FROM " + studentsectionprograms_table + " "
                + "WHERE YearAsOfFall = " + inSchoolYear.ToString() + " "
                + "AND ProgramCode = '" + MySqlHelper.EscapeString(selectedProgram) + "'  AND CourseNum = '" + MySqlHelper.EscapeString(courseNum_selected) + "'" + buildingNumFilter + " "
                + "AND SectionID = '" + MySqlHelper.EscapeString(sectionID_selected) + "';");

                string selected_course_section = lbox_course_section_available.SelectedItem.Value;
                // The student list is rebuilt with the current filters, so grade range and
                // building apply to who receives the program.
                DataTable selected_course_section_student_list = LoadCourseSectionsStudentList(selected_course_section);

                for (int i = 0; i < selected_course_section_student_list.Rows.Count; i++)
                {
                    string tempFullNameLF = selected_course_section_student_list.Rows[i]["FullNameLF"].ToString();
                    string tempStuRefNum = selected_course_section_student_list.Rows[i]["StuRefNum"].ToString();
                    string tempGrade = selected_course_section_student_list.Rows[i]["Grade"].ToString();
                            // The filter compares the number as a DataTable expression, for
                            // example "StuRefNum = 1234"; an empty result means the student has no
                            // record yet.
                            string filterExpression = "StuRefNum = " + tempStuRefNum;
                            if (dt_ProgramsOfSameCode.Select(filterExpression).Length == 0)
                    {
                          // Each insert runs as its own call, so students processed before a
                          // failing insert keep their new rows. The row stores the internal
                          // CourseNum, the current building number and the session year.
                          DataAccess.RunNonQueryTransaction("INSERT INTO " + studentsectionprograms_table + " (StuRefNum, CourseNum, SectionID, ProgramCode, DbBuildingNumber, YearAsOfFall) "
                              + "VALUES (" + tempStuRefNum + ",'" + MySqlHelper.EscapeString(courseNum_selected) + "','" + MySqlHelper.EscapeString(sectionID_selected) + "','" + MySqlHelper.EscapeString(selectedProgram) + "',"
                              + spedLeaNum.ToString() + "," + inSchoolYear.ToString() + ");");
                        DataRow tempSummaryRow = tempSummaryResult.NewRow();
                        tempSummaryRow["FullNameLF"] = tempFullNameLF;
                        tempSummaryRow["Grade"] = tempGrade;
                        // The summary shows the user-facing course ID from the list value rather
                        // than the internal CourseNum that was stored.
                        tempSummaryRow["CourseNum"] = user_course_id_from_combined_value; ;
                        tempSummaryRow["SectionID"] = sectionID_selected;
                        tempSummaryRow["Program"] = "P:" + selectedProgram;
                        tempSummaryRow["Note"] = "Inserted new " + selectedProgramText + " record for this student section.";
                        tempSummaryResult.Rows.Add(tempSummaryRow);

                    }
                    else
                    {
                        // Existing records are reported but left unchanged, so running the button
                        // again inserts only for students added since.
                        DataRow tempSummaryRow = tempSummaryResult.NewRow();
                        tempSummaryRow["FullNameLF"] = tempFullNameLF;
                        tempSummaryRow["Grade"] = tempGrade;
                        tempSummaryRow["CourseNum"] = user_course_id_from_combined_value; ;
                        tempSummaryRow["SectionID"] = sectionID_selected;
                        tempSummaryRow["Program"] = "P:" + selectedProgram;
                        tempSummaryRow["Note"] = "Student already has identical program for section.";
                        tempSummaryResult.Rows.Add(tempSummaryRow);
                    }
                }

                lbl_student_list.Visible = true;
                rpt_student_list.Visible = true;
                // The outcome is shown in the student-list repeater, while the separate summary
                // label and repeater stay hidden.
                rpt_student_list.DataSource = tempSummaryResult;
                rpt_student_list.DataBind();

                //hide, not show, any results as selection changed
                lbl_summary.Visible = false;
                rpt_summary.Visible = false;
                update_panel_summary.Update();
            }
            else
            {
                // Both alerts use the key "NoProgram"; only one branch runs per click, so the keys
                // never clash.
                ScriptManager.RegisterClientScriptBlock(
                this.Page, typeof(Page),
                "NoProgram",
                "<script language='javascript'>alert('Please select a Course Section and Program.'); </script>",
                false);
            }

        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(
                this.Page, typeof(Page),
                "NoProgram",
                "<script language='javascript'>alert('Please select a Course Section.'); </script>",
                false);
        }
    }
    //end protected void btn_mass_create_program_Click(object sender, EventArgs e)

    protected void ddl_programs_in_program_type_selectedIndexChanged(Object sender, EventArgs e)
    {
        // A program change reloads only the section list; the program list itself stays as
        // selected.
        int selectedCourseSectionTermCode = Convert.ToInt32(ddl_course_section_term.SelectedValue);
        int selectedTeacherNumber = Convert.ToInt32(ddl_course_section_teacher.SelectedValue);
        LoadCourseSections(selectedCourseSectionTermCode, selectedTeacherNumber);

        //hide, not show, any results as selection changed
        lbl_student_list.Visible = true;
        rpt_student_list.Visible = false;

        lbl_summary.Visible = false;
        rpt_summary.Visible = false;
        update_panel_summary.Update();
    }

    protected void LoadCourseSectionTermCodes()
    {
        // Binds the term codes from the shared course helper, with TermCode as value.
        ddl_course_section_term.DataSource = ElsaVo.Courses.LoadCourseSectionTermCodes();
        ddl_course_section_term.DataValueField = "TermCode";
        ddl_course_section_term.DataTextField = "TermCodeDesc";
        ddl_course_section_term.DataBind();

        //remove hs and end of year, not avaialble 
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("1"));
        // Term codes 1 and 17 are taken out of the choices; the "All" item with value 0 is then
        // placed first, which LoadCourseSections treats as no term filter.
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("17"));

        //still need to add a special section for 'ALL'
        ddl_course_section_term.Items.Insert(0, new ListItem("All", "0"));
    }

    protected void LoadTeachers()
    {
        // Teachers come from the advisor list of the current building, with TeacherNumber as
        // value.
        DataTable tempTable = NorleTro.Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));
        ddl_course_section_teacher.DataSource = tempTable;
        ddl_course_section_teacher.DataValueField = "TeacherNumber";
        ddl_course_section_teacher.DataTextField = "Teacher";
        ddl_course_section_teacher.DataBind();

        //substitute zero (which was accurate for this example... but a High, True description for no teacher)
        ddl_course_section_teacher.Items.FindByValue("0").Text = "0";
        // The "All" item with value -1 goes first, so it is the default and maps to the
        // no-teacher-filter branches of LoadCourseSections. The line above it needs an item with
        // value "0", because FindByValue returns null when there is none.
        ddl_course_section_teacher.Items.Insert(0, new ListItem("All", "-1"));
    }

    /// <summary>
    /// Fills the section list with sections that have scheduled students and a program of the
    /// selected type in the current year and building. One of four queries is chosen by whether a
    /// term (value above 0) and a teacher (value above -1) are selected.
    /// </summary>
    protected void LoadCourseSections(int course_section_term_code, int teacher_number)
    {
        string courses_table_year_and_building = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string coursesections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string statictermtypes_table = "Static_TermTypes";
        string static_terms_table = "Static_Terms";
        string coursesectionprograms_table = "courseSectionPrograms";
        string staticStudentSectionProgramsTable = "static_studentSectionPrograms_WI";
        string schedule_grades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        short inSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string sqlCommandText = "";
        // The current program type and program selections are read here, so the lists those
        // methods fill must already be bound.
        string sqlSelectedProgramType = MySqlHelper.EscapeString(ddl_program_type.SelectedValue);
        string sqlSelectedProgram = MySqlHelper.EscapeString(ddl_programs_in_program_type.SelectedValue);
        short inSchoolBuildingNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Term "All" with teacher "All". The schedule join keeps only sections with at least one
        // scheduled student, and GROUP BY reduces them to one row per course and section. The
        // value is, for example, "4021X2", and the text joins the course ID, course name, short
        // term description and "P" with the period.
        if (course_section_term_code == 0 && teacher_number == -1)
        {
            sqlCommandText = "SELECT CONCAT(CAST(c.UserCourseID AS CHAR), 'X', CAST(cs.SectionID AS CHAR))  AS CourseNumberSection , CONCAT(CAST(c.UserCourseID AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR))  AS CourseSectionName FROM " + courses_table_year_and_building + " c "
            + "JOIN " + coursesections_table + " cs "
            + "ON c.CourseNum = cs.CourseNum "
            + "JOIN " + statictermtypes_table + " cs1 "
            + "ON cs1.TermTypeID = c.CourseTermType "
            + "JOIN " + static_terms_table + " cs2  "
            + "ON cs2.TermCode = cs.TermCode "
            + "JOIN " + coursesectionprograms_table + " csp "
            + "ON csp.CourseNum = c.CourseNum "
            + "AND cs.SectionID = csp.SectionID "
            + "AND csp.YearAsOfFall = " + inSchoolYear.ToString()
            + " AND csp.DbBuildingNumber = " + inSchoolBuildingNum.ToString()
            + " JOIN " + staticStudentSectionProgramsTable + " ssp "
            + "ON ssp.ProgramCode = csp.ProgramCode "
            + "AND (ssp.EndYearAsOfFall IS NULL OR ssp.EndYearAsOfFall >= " + inSchoolYear.ToString() + ") "
            + "AND (ssp.StartYearAsOfFall IS NULL OR ssp.StartYearAsOfFall <= " + inSchoolYear.ToString() + ") "
            + "JOIN " + schedule_grades_table + " sg "
            + "ON c.CourseNum = sg.Courses "
            + "    AND cs.SectionID = sg.Sections "
            + "WHERE c.CourseName <> '' "
            + "AND cs.TermCode <> 0 "
            + "AND cs.TermCode IS NOT NULL "
            + "AND cs.Period <> 255 "
            + "AND cs.Period IS NOT NULL "
            + "AND ssp.ProgramTypeDescriptor = '" + sqlSelectedProgramType + "' "
            + "AND csp.ProgramCode = '" + sqlSelectedProgram + "' "
            + "GROUP BY c.UserCourseID, cs.SectionID ORDER BY c.CourseName, cs.TermCode;";


        }
        else if (course_section_term_code == 0 && teacher_number > -1)
        {
            // Same as the first branch, but limited to sections whose Teacher equals the chosen
            // teacher number.
            sqlCommandText = "SELECT CONCAT(CAST(c.UserCourseID AS CHAR), 'X', CAST(cs.SectionID AS CHAR))  AS CourseNumberSection , CONCAT(CAST(c.UserCourseID AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR))  AS CourseSectionName FROM " + courses_table_year_and_building + " c  JOIN " + coursesections_table + " cs  ON c.CourseNum = cs.CourseNum  JOIN " + statictermtypes_table + " cs1  ON cs1.TermTypeID = c.CourseTermType  JOIN " + static_terms_table + " cs2   ON cs2.TermCode = cs.TermCode  JOIN " + coursesectionprograms_table + " csp  ON csp.CourseNum = c.CourseNum  AND cs.SectionID = csp.SectionID  AND csp.YearAsOfFall = " + inSchoolYear.ToString() + "  AND csp.DbBuildingNumber = " + inSchoolBuildingNum.ToString() + " JOIN " + staticStudentSectionProgramsTable + " ssp  ON ssp.ProgramCode = csp.ProgramCode  AND (ssp.EndYearAsOfFall IS NULL OR ssp.EndYearAsOfFall >= " + inSchoolYear.ToString() + ")  AND (ssp.StartYearAsOfFall IS NULL OR ssp.StartYearAsOfFall <= " + inSchoolYear.ToString() + ") JOIN " + schedule_grades_table + " sg ON c.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE c.CourseName <> '' AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL  AND cs.Period <> 255 AND cs.Period IS NOT NULL  AND cs.Teacher = " + teacher_number.ToString() + "  AND ssp.ProgramTypeDescriptor = '" + sqlSelectedProgramType + "'  AND csp.ProgramCode = '" + sqlSelectedProgram + "' GROUP BY c.UserCourseID, cs.SectionID ORDER BY c.CourseName, cs.TermCode;";

        }
        else if (course_section_term_code > 0 && teacher_number > -1)
        {
            // A specific term and teacher. TermCode must equal the chosen term, which replaces the
            // zero and NULL checks. This query filters on the program type but not on the selected
            // program code.
            sqlCommandText = "SELECT CONCAT(CAST(c.UserCourseID AS CHAR), 'X', CAST(cs.SectionID AS CHAR))  AS CourseNumberSection , CONCAT(CAST(c.UserCourseID AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR))  AS CourseSectionName FROM " + courses_table_year_and_building + " c  JOIN " + coursesections_table + " cs  ON c.CourseNum = cs.CourseNum  JOIN " + statictermtypes_table + " cs1  ON cs1.TermTypeID = c.CourseTermType  JOIN " + static_terms_table + " cs2   ON cs2.TermCode = cs.TermCode  JOIN " + coursesectionprograms_table + " csp  ON csp.CourseNum = c.CourseNum  AND cs.SectionID = csp.SectionID  AND csp.YearAsOfFall = " + inSchoolYear.ToString() + "  AND csp.DbBuildingNumber = " + inSchoolBuildingNum.ToString() + " JOIN " + staticStudentSectionProgramsTable + " ssp   ON ssp.ProgramCode = csp.ProgramCode  AND (ssp.EndYearAsOfFall IS NULL OR ssp.EndYearAsOfFall >= " + inSchoolYear.ToString() + ")   AND (ssp.StartYearAsOfFall IS NULL OR ssp.StartYearAsOfFall <= " + inSchoolYear.ToString() + ") JOIN " + schedule_grades_table + " sg ON c.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE c.CourseName <> '' AND cs.TermCode = " + course_section_term_code.ToString() + "  AND cs.Period <> 255 AND cs.Period IS NOT NULL  AND cs.Teacher = " + teacher_number.ToString() + "  AND ssp.ProgramTypeDescriptor = '" + sqlSelectedProgramType + "' GROUP BY c.UserCourseID, cs.SectionID ORDER BY c.CourseName, cs.TermCode;";

        }
        else if (course_section_term_code > 0 && teacher_number == -1)
        {
            // A specific term with all teachers, otherwise the same as the previous branch,
            // including filtering on program type only. A term below 0 or a teacher below -1
            // matches no branch and leaves the command text empty.
            sqlCommandText = "SELECT CONCAT(CAST(c.UserCourseID AS CHAR), 'X', CAST(cs.SectionID AS CHAR))  AS CourseNumberSection , CONCAT(CAST(c.UserCourseID AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR))  AS CourseSectionName FROM " + courses_table_year_and_building + " c  JOIN " + coursesections_table + " cs  ON c.CourseNum = cs.CourseNum  JOIN " + statictermtypes_table + " cs1   ON cs1.TermTypeID = c.CourseTermType  JOIN " + static_terms_table + " cs2   ON cs2.TermCode = cs.TermCode  JOIN " + coursesectionprograms_table + " csp  ON csp.CourseNum = c.CourseNum  AND cs.SectionID = csp.SectionID  AND csp.YearAsOfFall = " + inSchoolYear.ToString() + "  AND csp.DbBuildingNumber = " + inSchoolBuildingNum.ToString() + " JOIN " + staticStudentSectionProgramsTable + " ssp   ON ssp.ProgramCode = csp.ProgramCode   AND (ssp.EndYearAsOfFall IS NULL OR ssp.EndYearAsOfFall >= " + inSchoolYear.ToString() + ")   AND (ssp.StartYearAsOfFall IS NULL OR ssp.StartYearAsOfFall <= " + inSchoolYear.ToString() + ") JOIN " + schedule_grades_table + " sg ON c.CourseNum = sg.Courses AND cs.SectionID = sg.Sections WHERE c.CourseName <> '' AND cs.TermCode = " + course_section_term_code.ToString() + "  AND cs.Period <> 255 AND cs.Period IS NOT NULL  AND ssp.ProgramTypeDescriptor = '" + sqlSelectedProgramType + "' GROUP BY c.UserCourseID, cs.SectionID ORDER BY c.CourseName, cs.TermCode;";

        }

        DataTable dt_CourseSectionsAvailForProgramming = DataAccess.RunSqlQuerywithDataTable(sqlCommandText);
        lbox_course_section_available.DataSource = dt_CourseSectionsAvailForProgramming;
        lbox_course_section_available.DataTextField = "CourseSectionName";
        // The "X"-joined value is what the selection and create handlers later split back into
        // course ID and section.
        lbox_course_section_available.DataValueField = "CourseNumberSection";
        lbox_course_section_available.DataBind();

        return;
    }
    //END protected void LoadCourseSections(int course_section_term_code, int teacher_number)
}
