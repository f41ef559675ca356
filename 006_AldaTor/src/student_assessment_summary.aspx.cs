/*
 * Builds a per-student report of standards-based assessment results for one of the signed-in
 * teacher's course sections. On first load it fills the course list and then cascades through
 * subject areas, standards, benchmark groups and enrolled students. Each loader reads the
 * selection the previous one left in its dropdown, plus the instance ID kept in hdn_instance_id,
 * and the selection-change handlers rerun the later loaders in that same order. The search button
 * runs five queries, fills result text from two lookup queries, links the five tables with
 * DataRelations and binds them to nested repeaters. Each repeater's ItemDataBound handler binds
 * the next level by relation name, so relation names, table order and handlers must stay in step.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;
using AldaTor;

public partial class student_assessment_summary : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first request. Postbacks keep the dropdown and list
        // contents from view state, and later changes go through the SelectedIndexChanged handlers
        // at the end of the class.
        if (IsPostBack == false)
        {
            // A positive SubstituteNumber in session marks a substitute. The substitute is sent to
            // NotAuth.aspx unless IsSubstituteGradebookAccess is true; non-substitutes skip the
            // check entirely.
            if (System.Convert.ToInt32(Session["SubstituteNumber"]) > 0)
            {
                if (System.Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false)
                {
                    System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }
            }

            //Select All Checkbox
            string cb_id = cb_students_select_all.ClientID.ToString();
            // Client IDs are read at run time because the controls sit inside naming containers,
            // so the generated IDs differ from the server IDs that the client script would
            // otherwise need.
            string lbox_id = lbox_students.ClientID.ToString();
            // Ticking the box runs SelectAllListBox on the student list. Changing the list
            // selection runs DeselectCheckBoxListBoxChange, which is given the list and checkbox
            // IDs in the opposite order.
            cb_students_select_all.Attributes.Add("onclick", "SelectAllListBox('" + cb_id + "' , '" + lbox_id + "');");
            lbox_students.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lbox_id + "' , '" + cb_id + "');");

            // Both buttons start disabled. LoadSBStandards enables search only once standards
            // exist, and a search enables print only when it returns student rows.
            btn_print.Enabled = false;
            btn_search.Enabled = false;

            LoadTeacherCourseSections();

            // With no course sections, the page shows only the not-loaded panel and returns. The
            // later loaders are never called, because each of them parses
            // ddl_course.SelectedValue.
            if (ddl_course.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
                return;
            }
            else
            {
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;
            }

            // The first course is selected explicitly so that the loaders below have a value to
            // parse.
            ddl_course.SelectedIndex = 0;

            // The order matters. LoadSBSubjectAreas sets hdn_instance_id, LoadSBStandards reads it
            // together with the subject-area selection, LoadSBBenchmarkGroups reads the standard
            // selection, and LoadStudents reads all of them.
            LoadSBSubjectAreas();
            LoadSBStandards();
            LoadSBBenchmarkGroups();
            LoadStudents();
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Fills ddl_course with the teacher's course sections, including secondary sections, using the
    /// session flag that decides whether exams are included. Each item's value is a packed
    /// course/section/term string that other methods split on 'X' and 'Y'.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int TeacherNumber = Gradebook.GetCurrentTeacherNum();
        bool IsIncludeExamsInCourseMenus = System.Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool IsShowRelationCourses = false;
        int DefaultTermCode = System.Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        // Passed as 0 and false, with the session default term, to the library loader; the reasons
        // for these choices are given in the comments below.
        int IncludeZeroEnrolled = 0;

        //teachers can review and edit scores in both co-teacher course sections of exam, so include exams
        //skip relational-courses since currently not used in full-year compacted schedules
        //skip -1 for term since they need it for separate terms for co-teachers. and adding empty section that opens to all students not desired here
        DataTable dt_teacher_course_sections = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(TeacherNumber, IsShowRelationCourses, DefaultTermCode, IsIncludeExamsInCourseMenus, IncludeZeroEnrolled);

        // Marking every row Unchanged first means Delete in the loop only flags a row as Deleted
        // instead of removing it. Row indexes therefore stay stable while the loop walks the
        // table.
        dt_teacher_course_sections.AcceptChanges();

        for (int index = 0; index < dt_teacher_course_sections.Rows.Count; index++)
        {
            int td_teacher_number = System.Convert.ToInt32(dt_teacher_course_sections.Rows[index]["TeacherNumber"]);
            int co_teacher_gradebook_access = System.Convert.ToInt32(dt_teacher_course_sections.Rows[index]["Teacher2GradebookAccess"]);

            // Rows that belong to the current teacher are always kept. A row owned by another
            // teacher is dropped only when its Teacher2GradebookAccess is 1; any other value keeps
            // it.
            if (TeacherNumber == td_teacher_number)
            {
                continue;
            }
            else if (co_teacher_gradebook_access == 1)
            {
                dt_teacher_course_sections.Rows[index].Delete();
            }
        }

        // This second AcceptChanges physically removes the flagged rows, so the dropdown binds
        // only the rows that remain.
        dt_teacher_course_sections.AcceptChanges();

        ddl_course.DataSource = dt_teacher_course_sections;
        ddl_course.DataValueField = "CourseNumberSection";
        ddl_course.DataTextField = "CourseSectionName";
        ddl_course.DataBind();
    }

    /// <summary>
    /// Finds the subject areas that have standard or benchmark instances for the selected course.
    /// It stores the derived instance ID in hdn_instance_id, which every later loader and the
    /// search read back.
    /// </summary>
    protected void LoadSBSubjectAreas()
    {
        string TablenameSBSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string TablenameSBStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string TablenameSBStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");

        string TablenameSBBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string TablenameSBBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string TablenameSBBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        // The course value holds course, section and term. Only the part before the first 'X' is
        // used here. IndexOf returns -1 when there is no 'X', and Substring would then throw.
        string CourseSectionNumber = ddl_course.SelectedValue;
        string InstanceID = "";

        int lenXSectionNum = CourseSectionNumber.IndexOf("X");
        string CourseNumber = CourseSectionNumber.Substring(0, lenXSectionNum);

        // Before school-specs year 2021, the course number is zero-padded to three digits behind a
        // 'C'. For example, "7" becomes "C007", "45" becomes "C045" and "123" becomes "C123".
        if (System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) < 2021)
        {
            switch (CourseNumber.Length)
            {
                case 1:
                    CourseNumber = "C00" + CourseNumber;
                    break;
                case 2:
                    CourseNumber = "C0" + CourseNumber;
                    break;
                case 3:
                    CourseNumber = "C" + CourseNumber;
                    break;
            }
        }
        else
        {
            // From 2021 on, the number is prefixed unchanged, so "7" becomes "C7".
            CourseNumber = "C" + CourseNumber;
        }

        // The instance ID is the prefixed course number. The search queries later match courses
        // through SUBSTRING(ID, 2, 4), which skips this leading character.
        InstanceID = CourseNumber;
        hdn_instance_id.Value = InstanceID;

        //load both standard instances and benchmark instance areas. previously, only used standard instances.
        DataTable dt_subject_areas = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sa.ID AS SubjectAreaID , CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName FROM " + TablenameSBSubjectAreas + " sa JOIN " + TablenameSBStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + TablenameSBStandardInstances + " si ON sa.ID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + InstanceID + "' UNION SELECT DISTINCT sa.ID AS SubjectAreaID , CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName FROM " + TablenameSBSubjectAreas + " sa JOIN " + TablenameSBStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + TablenameSBBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + TablenameSBBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + TablenameSBBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + InstanceID + "' ORDER BY SubjectAreaID;");

        // The query above is a UNION of subject areas reached through standard instances and
        // subject areas reached through benchmark instances with the same ID. UNION drops
        // duplicates, so an area present in both appears once.
        ddl_subject_area.Items.Clear();

        if (dt_subject_areas.Rows.Count > 0)
        {
            ddl_subject_area.DataSource = dt_subject_areas;
            ddl_subject_area.DataTextField = "SubjectAreaName";
            ddl_subject_area.DataValueField = "SubjectAreaID";
            ddl_subject_area.DataBind();

            // "All Subject Areas" with value "0" is offered only when there are at least two
            // areas. Value "0" is the marker that the search and the benchmark-group loader expand
            // into the full list.
            if (dt_subject_areas.Rows.Count > 1)
            {
                ddl_subject_area.Items.Insert(0, new ListItem("All Subject Areas", "0"));
            }
        }
        else
        {
            // The placeholder value "X" becomes SelectedValue, so later loaders filter on 'X' and
            // find nothing.
            ddl_subject_area.Items.Add(new ListItem("No subject areas in instances for this course.", "X"));
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Binds one report block per row of table 0. That table can hold one row per subject area per
    /// student, and each block lists that row's subject areas through relation
    /// SubjectAreaID_StuRefNum1.
    /// </summary>
    protected void rpt_student_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_summary_title = (Label)e.Item.FindControl("lbl_summary_title");
            // hdn_result_term_desc is written by btn_search_Click before rpt_student is bound, so
            // the title carries the long term name of the searched section.
            lbl_summary_title.Text = "Student Assessment Summary for " + hdn_result_term_desc.Value;

            Repeater rpt_subject_area = (Repeater)e.Item.FindControl("rpt_subject_area");
            rpt_subject_area.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("SubjectAreaID_StuRefNum1");
            rpt_subject_area.DataBind();
        }
    }

    /// <summary>
    /// Binds the standards of one subject area for one student through relation
    /// SubjectAreaID_StuRefNum2, which matches on subject area and student reference number.
    /// </summary>
    protected void rpt_subject_area_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_standard = (Repeater)e.Item.FindControl("rpt_standard");
            rpt_standard.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("SubjectAreaID_StuRefNum2");
            rpt_standard.DataBind();
        }
    }

    /// <summary>
    /// Shows the incalculable label when a standard has no result text, then binds the standard's
    /// benchmarks through relation SubjectAreaID_StandardID_StuRefNum.
    /// </summary>
    protected void rpt_standard_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // FindControl runs for header and footer items too and may return null there. The labels
        // are used only inside the item check below.
        Label lbl_result_incalculable = (Label)e.Item.FindControl("lbl_result_incalculable");
        Label lbl_standard_result = (Label)e.Item.FindControl("lbl_standard_result");
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Only an exactly empty string counts as no result. The standards query seeds Result
            // with ten spaces, which are overwritten only when a matching result row has non-empty
            // text.
            if (lbl_standard_result.Text == "")
            {
                lbl_result_incalculable.Visible = true;
            }
            else
            {
                lbl_result_incalculable.Visible = false;
            }
            Repeater rpt_benchmark = (Repeater)e.Item.FindControl("rpt_benchmark");
            rpt_benchmark.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("SubjectAreaID_StandardID_StuRefNum");
            rpt_benchmark.DataBind();
        }
    }

    /// <summary>
    /// Copies the benchmark's weight and points from the enclosing benchmark item into this
    /// repeater's header. This runs while rpt_benchmark_OnItemDataBound calls DataBind, so those
    /// labels must already hold their text at that point.
    /// </summary>
    protected void rpt_assignment_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The sender is rpt_assignment, and its naming container is the benchmark RepeaterItem
        // that holds the weight and points labels.
        RepeaterItem rpt_parent_item = (RepeaterItem)((Repeater)sender).NamingContainer;
        Label lbl_benchmark_weight = (Label)rpt_parent_item.FindControl("lbl_benchmark_weight");
        Label lbl_benchmark_points = (Label)rpt_parent_item.FindControl("lbl_benchmark_points");

        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_benchmark_weight_h = (Label)e.Item.FindControl("lbl_benchmark_weight_h");
            Label lbl_benchmark_points_h = (Label)e.Item.FindControl("lbl_benchmark_points_h");
            lbl_benchmark_weight_h.Text = lbl_benchmark_weight.Text;
            lbl_benchmark_points_h.Text = lbl_benchmark_points.Text;
        }
    }

    /// <summary>
    /// Binds the assignments scored for one benchmark and student through relation ImOnABoat. It
    /// then decides whether to show the assignment detail or the placeholder for a benchmark that
    /// has nothing to calculate from.
    /// </summary>
    protected void rpt_benchmark_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_assignment = (Repeater)e.Item.FindControl("rpt_assignment");
        PlaceHolder ph_benchmark_result_no_calc = (PlaceHolder)e.Item.FindControl("ph_benchmark_result_no_calc");

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            rpt_assignment.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("ImOnABoat");
            rpt_assignment.DataBind();

            // Items.Count counts only data items, so any benchmark with at least one matching
            // assignment row hides the placeholder.
            if (rpt_assignment.Items.Count > 0)
            {
                ph_benchmark_result_no_calc.Visible = false;

                // Even when rows exist, the detail is shown only if the include-detail checkbox is
                // ticked; otherwise the repeater is bound but hidden.
                if (cb_include_assignment_detail.Checked == true)
                {
                    rpt_assignment.Visible = true;
                }
                else
                {
                    rpt_assignment.Visible = false;
                }
            }
            else
            {
                ph_benchmark_result_no_calc.Visible = true;
                rpt_assignment.Visible = false;
            }
        }
    }

    /// <summary>
    /// Runs the report. It splits the course value, builds SQL IN lists from the current
    /// selections, queries students, subject areas, standards, benchmarks and assignment scores,
    /// copies results into the standard and benchmark rows, links the tables and binds rpt_student.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        string TablenameSBSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string TablenameSBStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string TablenameSBStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string TablenameSBBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string TablenameSBBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string TablenameGSBBenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string TablenameGSBStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string TablenameGSBBenchmarkCalculation = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");

        string TablenameGradebookCategories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string TablenameGradebookAssignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string TablenameGradebookScores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");

        string TablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string TablenameGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

        string TablenameCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string TablenameCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        string TablenameTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string SchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // The cleaned school name is placed inside quotes as a literal column in the student
        // query, so every student row carries it.
        SchoolName = Common_thread_safe.StringCleaner(SchoolName);

        string CourseSectionNumber = ddl_course.SelectedValue;
        string SubjectAreaID = ddl_subject_area.SelectedValue;
        // The benchmark-group ID is always a single value here, because LoadSBBenchmarkGroups
        // never adds an "all" item.
        string BenchmarkGroupID = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        string StandardID = ddl_standard.SelectedValue;

        // The course value is split at the first 'X' and the first 'Y'. For example, "123X4Y5"
        // gives course "123", section "4" and term code "5".
        int lenXSectionNum = CourseSectionNumber.IndexOf("X");
        int lenX = lenXSectionNum;
        int lenYSectionNum = CourseSectionNumber.IndexOf("Y");
        int lenString = CourseSectionNumber.Length;

        string CourseNumber = CourseSectionNumber.Substring(0, lenXSectionNum);
        // The section is the text strictly between 'X' and 'Y'. Its length is the Y index minus
        // the X index minus 1; for "123X4Y5" that is 5 - 3 - 1 = 1, giving "4".
        string SectionNumber = CourseSectionNumber.Substring(lenX + 1, lenYSectionNum - lenX - 1);
        // The term is everything after 'Y'. Its length is the string length minus the Y index
        // minus 1; for "123X4Y5" that is 7 - 5 - 1 = 1, giving "5".
        string TermCodeNumber = CourseSectionNumber.Substring(lenYSectionNum + 1, lenString - lenYSectionNum - 1);

        // Both parts are converted to integers, so a non-numeric course or section makes Convert
        // throw. The returned section teacher, not the signed-in teacher, filters the student and
        // assignment queries.
        int CourseSectionTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(System.Convert.ToInt32(CourseNumber), System.Convert.ToInt32(SectionNumber));

        int GradeTermCode = System.Convert.ToInt32(TermCodeNumber);

        string db_term_short_name = "";
        string db_term_long_name = "";
        // Maps the numeric term code to the short name stored in the result tables' Term column,
        // and to the long name shown in the report title. Code 5, for example, gives "Q2" and "Qtr
        // 2".
        switch (GradeTermCode)
        {
            case 1: db_term_short_name = "YS"; db_term_long_name = "Year (Sem)";  break;
            case 2: db_term_short_name = "S1"; db_term_long_name = "Sem 1";    break;
            case 3: db_term_short_name = "S2"; db_term_long_name = "Sem 2";    break;
            case 4: db_term_short_name = "Q1"; db_term_long_name = "Qtr 1";    break;
            case 5: db_term_short_name = "Q2"; db_term_long_name = "Qtr 2";    break;
            case 6: db_term_short_name = "Q3"; db_term_long_name = "Qtr 3";    break;
            case 7: db_term_short_name = "Q4"; db_term_long_name = "Qtr 4";    break;
            case 8: db_term_short_name = "T1"; db_term_long_name = "Tri 1";    break;
            case 9: db_term_short_name = "T2"; db_term_long_name = "Tri 2";    break;
            case 10: db_term_short_name = "T3"; db_term_long_name = "Tri 3";   break;
            case 11: db_term_short_name = "H1"; db_term_long_name = "Hex 1";   break;
            case 12: db_term_short_name = "H2"; db_term_long_name = "Hex 2";   break;
            case 13: db_term_short_name = "H3"; db_term_long_name = "Hex 3";   break;
            case 14: db_term_short_name = "H4"; db_term_long_name = "Hex 4";   break;
            case 15: db_term_short_name = "H5"; db_term_long_name = "Hex 5";   break;
            case 16: db_term_short_name = "H6"; db_term_long_name = "Hex 6";   break;
            // A code outside 1 to 17 leaves both names empty, so the result queries match Term =
            // '' and the title ends without a term.
            case 17: db_term_short_name = "YT"; db_term_long_name = "Year (Tri)";  break;
        }

        // Stored in a hidden field so that rpt_student_OnItemDataBound can read it while the
        // repeaters bind.
        hdn_result_term_desc.Value = db_term_long_name;


        //get all looped string
        string subjectarea_all = "";
        // "0" means "All Subject Areas". The IN list is then built from every real item in the
        // dropdown, each cleaned and single-quoted, for example 'MA','SC'.
        if (SubjectAreaID == "0")
        {
            //find all subject areas in ddl
            for (int index_subj = 0; index_subj < ddl_subject_area.Items.Count; index_subj++)
            {
                string ddl_subj_id = ddl_subject_area.Items[index_subj].Value;

                // Skips the "All" item itself so that '0' is not added to the list.
                if (ddl_subj_id == "0")
                {
                    continue;
                }

                subjectarea_all = subjectarea_all + "'" + Common_thread_safe.StringCleaner(ddl_subj_id) + "',";
            }

            //remove last comma
            if (subjectarea_all.Length > 0)
            {
                // Removes the trailing comma that the loop leaves after the last item.
                subjectarea_all = subjectarea_all.Remove((subjectarea_all.Length - 1), 1);    //remove last comma
            }
            else
            {
                // With no items, '0' keeps the SQL IN clause syntactically valid; the queries then
                // look only for ID '0'.
                subjectarea_all = "'0'";
            }
        }
        else
        {
            //default to only the one
            subjectarea_all = "'" + Common_thread_safe.StringCleaner(SubjectAreaID) + "'";
        }

        //get all looped string
        string standard_all = "";
        // Builds the standards IN list the same way from ddl_standard, where "0" is the "All
        // Standards" item.
        if (StandardID == "0")
        {
            //find all standards in ddl
            for (int index_std = 0; index_std < ddl_standard.Items.Count; index_std++)
            {
                string ddl_std_id = ddl_standard.Items[index_std].Value;

                if (ddl_std_id == "0")
                {
                    continue;
                }

                standard_all = standard_all + "'" + Common_thread_safe.StringCleaner(ddl_std_id) + "',";
            }

            //remove last comma
            if (standard_all.Length > 0)
            {
                standard_all = standard_all.Remove((standard_all.Length - 1), 1);    //remove last comma
            }
            else
            {
                // As with subject areas, '0' keeps the IN clause valid when there is nothing to
                // list.
                standard_all = "'0'";
            }
        }
        else
        {
            //default to only the one
            standard_all = "'" + Common_thread_safe.StringCleaner(StandardID) + "'";
        }


        //students selected
        string students_selected_all = "";
        // Collects only the selected students from the list box into an unquoted comma list, for
        // example 101,205.
        for (int index_students = 0; index_students < lbox_students.Items.Count; index_students++)
        {
            if (lbox_students.Items[index_students].Selected == false)
            {
                continue;
            }

            // Each value is converted to a long before it is written into the SQL, so a
            // non-numeric value would throw here.
            long stu_ref_num = System.Convert.ToInt64(lbox_students.Items[index_students].Value);

            students_selected_all = students_selected_all + stu_ref_num.ToString() + ",";
        }

        if (students_selected_all.Length > 0)
        {
            students_selected_all = students_selected_all.Remove((students_selected_all.Length - 1), 1);    //remove last comma
        }
        else
        {
            // With no student selected, the IN lists hold only 0, so the queries look for
            // reference number 0.
            students_selected_all = "0";
        }


        // Read from the hidden field that LoadSBSubjectAreas set on the last course change, not
        // recomputed from the course selected now.
        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);

        // Table 0 of the report holds one DISTINCT row per subject area, student and the listed
        // details. It is sorted by last name with apostrophes removed, so "O'Neil" sorts as
        // "ONeil", and then by first and middle name.
        string sql_select_students = "SELECT DISTINCT bi.SubjectAreaID , s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade AS StudentGrade , t.Teacher AS AdvisorName , t2.Teacher AS TeacherName , '" + SchoolName + "' AS SchoolName , c.CourseName , cs.Period FROM " + TablenameStudents + " s JOIN " + TablenameGrades + " sg ON s.StuRefNum = sg.StuRefNum LEFT JOIN " + TablenameTeachers + " t ON s.HomeRoom = t.TeacherNumber JOIN " + TablenameCourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + TablenameCourses + " c ON c.CourseNum = cs.CourseNum JOIN " + TablenameSBBenchmarkInstances + " bi ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) JOIN " + TablenameTeachers + " t2 ON t2.TeacherNumber = cs.Teacher WHERE c.CourseNum = " + CourseNumber + " AND cs.Teacher = " + CourseSectionTeacherNumber.ToString() + " AND cs.SectionID = " + SectionNumber + " AND s.StuRefNum IN (" + students_selected_all + ") AND bi.SubjectAreaID IN (" + subjectarea_all + ") ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        // Courses are matched to benchmark instances by comparing CourseNum with four characters
        // of the instance ID starting after its leading letter.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(sql_select_students);





        //load areas
        string sql_select_subjectareas = "SELECT DISTINCT sa.ID AS SubjectAreaID , CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName , st.StuRefNum FROM " + TablenameStudents + " st JOIN " + TablenameGrades + " sg ON st.StuRefNum = sg.StuRefNum JOIN " + TablenameCourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + TablenameCourses + " c ON c.CourseNum = cs.CourseNum JOIN " + TablenameSBStandardInstances + " si ON c.CourseNum = SUBSTRING(si.ID, 2, 4) JOIN " + TablenameSBStandards + " s ON s.ID = si.StandardID JOIN " + TablenameSBSubjectAreas + " sa ON sa.ID = s.SubjectAreaID WHERE sa.ID IN (" + subjectarea_all + ") AND s.ID IN (" + standard_all + ") AND si.ID = '" + instance_id + "' AND st.StuRefNum IN (" + students_selected_all + ") UNION SELECT DISTINCT sa.ID AS SubjectAreaID , CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName , st.StuRefNum FROM " + TablenameStudents + " st JOIN " + TablenameGrades + " sg ON st.StuRefNum = sg.StuRefNum JOIN " + TablenameCourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + TablenameCourses + " c ON c.CourseNum = cs.CourseNum JOIN " + TablenameSBBenchmarkInstances + " bi ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) JOIN " + TablenameSBBenchmarks + " b ON b.ID = bi.BenchmarkID JOIN " + TablenameSBStandards + " s ON s.ID = bi.StandardID JOIN " + TablenameSBSubjectAreas + " sa ON sa.ID = s.SubjectAreaID WHERE sa.ID in (" + subjectarea_all + ") AND s.ID IN (" + standard_all + ") AND bi.ID = '" + instance_id + "' AND st.StuRefNum IN (" + students_selected_all + ");";
        // Table 1 holds the subject areas per student, taken from standard instances and from
        // benchmark instances and merged by UNION. It is the child of table 0 and the parent of
        // table 2.
        DataTable dt_standard_unique_areas = DataAccess.RunSqlQuerywithDataTable(sql_select_subjectareas);





        //load standards
        string sql_select_standards = "SELECT DISTINCT s.SubjectAreaID , s.ID AS StandardID , CONCAT(CAST(s.ID AS CHAR), ' ', CAST(s.Name AS CHAR)) AS StandardName , '          ' AS Result , st.StuRefNum FROM " + TablenameStudents + " st JOIN " + TablenameGrades + " sg ON st.StuRefNum = sg.StuRefNum JOIN " + TablenameCourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + TablenameCourses + " c ON c.CourseNum = cs.CourseNum JOIN " + TablenameSBStandardInstances + " si ON c.CourseNum = SUBSTRING(si.ID, 2, 4) JOIN " + TablenameSBStandards + " s ON s.ID = si.StandardID WHERE s.SubjectAreaID IN (" + subjectarea_all + ") AND s.ID IN (" + standard_all + ") AND si.ID = '" + instance_id + "' AND st.StuRefNum IN (" + students_selected_all + ") UNION SELECT DISTINCT s.SubjectAreaID , s.ID AS StandardID , CONCAT(CAST(s.ID AS CHAR), ' ', CAST(s.Name AS CHAR)) AS StandardName , '          ' AS Result , st.StuRefNum FROM " + TablenameStudents + " st JOIN " + TablenameGrades + " sg ON st.StuRefNum = sg.StuRefNum JOIN " + TablenameCourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + TablenameCourses + " c ON c.CourseNum = cs.CourseNum JOIN " + TablenameSBBenchmarkInstances + " bi ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) JOIN " + TablenameSBBenchmarks + " b ON b.ID = bi.BenchmarkID JOIN " + TablenameSBStandards + " s ON s.ID = bi.StandardID WHERE s.SubjectAreaID IN (" + subjectarea_all + ") AND s.ID IN (" + standard_all + ") AND bi.ID = '" + instance_id + "' AND st.StuRefNum IN (" + students_selected_all + ");";
        // Table 2 holds one row per subject area, standard and student, with Result seeded as a
        // ten-space string literal. The loop below overwrites Result with text from the results
        // query.
        DataTable dt_standard_results = DataAccess.RunSqlQuerywithDataTable(sql_select_standards);
        // A lookup of standard results for this term. The LEFT JOIN keeps standards that have no
        // result; for those, CONCAT gets NULL inputs and gives NULL, which later converts to an
        // empty string.
        string sql_select_standard_results_all = "SELECT DISTINCT s.SubjectAreaID , s.ID AS StandardID , CONCAT(CAST(s.ID AS CHAR), ' ', CAST(s.Name AS CHAR)) AS StandardName , sr.StuRefNum , sr.ResultID , sr.ResultPercent , CONCAT(CAST(FORMAT(sr.ResultPercent, 1) AS CHAR), '% ', sr.ResultID) AS Result , sr.Date FROM " + TablenameSBStandards + " s JOIN " + TablenameSBStandardInstances + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID LEFT JOIN " + TablenameGSBStandardResults + " sr ON sr.SubjectAreaID = si.SubjectAreaID AND sr.StandardID = si.StandardID AND sr.StandardInstanceID = si.ID AND sr.StuRefNum IN (" + students_selected_all + ") AND sr.Term = '" + db_term_short_name + "' WHERE si.SubjectAreaID IN (" + subjectarea_all + ") AND si.StandardID IN (" + standard_all + ") AND si.ID = '" + instance_id + "' ORDER BY si.SubjectAreaID, si.StandardID, sr.StuRefNum;";
        DataTable dt_standard_results_all = DataAccess.RunSqlQuerywithDataTable(sql_select_standard_results_all);

        //link data together
        for (int index_std = 0; index_std < dt_standard_results.Rows.Count; index_std++)
        {
            // Subject-area and standard IDs go through CleanDataTableSelectLiterals before being
            // placed inside quotes in the DataTable.Select filter. The student number goes in
            // unquoted as a number.
            string subjectareaID = Common_thread_safe.CleanDataTableSelectLiterals(System.Convert.ToString(dt_standard_results.Rows[index_std]["SubjectAreaID"]));
            string standardID = Common_thread_safe.CleanDataTableSelectLiterals(System.Convert.ToString(dt_standard_results.Rows[index_std]["StandardID"]));

            long stu_ref_num = System.Convert.ToInt64(dt_standard_results.Rows[index_std]["StuRefNum"]);

            DataRow[] dr_standard = dt_standard_results_all.Select("SubjectAreaID = '" + subjectareaID + "' AND StandardID = '" + standardID + "' AND StuRefNum = " + stu_ref_num.ToString());

            string result = "";
            // Only the first matching result row is used. Result stays empty when nothing matches.
            if (dr_standard.Length > 0)
            {
                result = System.Convert.ToString(dr_standard[0]["Result"]);
            }

            // An empty result, including a NULL one converted by Convert.ToString, leaves the
            // ten-space placeholder in place.
            if (result != "")
            {
                dt_standard_results.Rows[index_std]["Result"] = result;
            }
        }





        //load benchmarks
        string sql_select_benchmarks = "SELECT DISTINCT b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID , b.ID AS BenchmarkID , CONCAT(b.ID, ' ', b.Name) AS BenchmarkName , st.StuRefNum , '          ' AS Result , FORMAT(IFNULL(bc.BenchmarkWeight, 1.0), 1) AS BenchmarkWeight , IFNULL(bc.BenchmarkPoints, 0) AS BenchmarkPoints , IFNULL(bc.AssignmentWeights, 1) AS AssignmentWeights FROM " + TablenameStudents + " st JOIN " + TablenameGrades + " sg ON st.StuRefNum = sg.StuRefNum JOIN " + TablenameCourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + TablenameCourses + " c ON c.CourseNum = cs.CourseNum JOIN " + TablenameSBBenchmarkInstances + " bi ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) JOIN " + TablenameSBBenchmarks + " b ON b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID LEFT JOIN " + TablenameGSBBenchmarkCalculation + " bc ON b.SubjectAreaID = bc.SubjectAreaID AND b.StandardID = bc.StandardID AND b.BenchmarkGroupID = bc.BenchmarkGroupID AND b.ID = bc.BenchmarkID AND bi.ID = bc.InstanceID AND bc.CourseNumber = " + CourseNumber + " AND bc.SectionID = " + SectionNumber + " AND bc.GradeTermCode = " + TermCodeNumber + " WHERE b.SubjectAreaID IN (" + subjectarea_all + ") AND b.BenchmarkGroupID = '" + BenchmarkGroupID + "' AND b.StandardID IN (" + standard_all + ") AND bi.ID = '" + instance_id + "' AND st.StuRefNum IN (" + students_selected_all + ") ORDER BY bi.SubjectAreaID, bi.StandardID, bi.BenchmarkGroupID, bi.BenchmarkID;";
        // Table 3 holds one row per benchmark and student in the chosen group. Missing calculation
        // rows for this course, section and term default to weight 1.0 shown with one decimal,
        // points 0 and assignment weights 1.
        DataTable dt_benchmark_results = DataAccess.RunSqlQuerywithDataTable(sql_select_benchmarks);
        // Benchmark results for this term. Rows that have a percentage show, for example, "85.0% "
        // followed by the result ID, and rows without one show the result ID alone. Within each
        // student, rows are ordered newest date first.
        string sql_select_benchmark_results_all = "SELECT DISTINCT b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID , b.ID AS BenchmarkID , br.StuRefNum , br.Date AS AssessmentDate , br.ResultID , br.ResultPercent , (CASE WHEN br.ResultPercent IS NULL THEN br.ResultID ELSE CONCAT(CAST(FORMAT(br.ResultPercent, 1) AS CHAR), '% ', br.ResultID) END) AS Result FROM " + TablenameSBBenchmarks + " b JOIN " + TablenameSBBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID LEFT JOIN " + TablenameGSBBenchmarkResults + " br ON br.SubjectAreaID = bi.SubjectAreaID AND br.StandardID = bi.StandardID AND br.BenchmarkGroupID = bi.BenchmarkGroupID AND br.BenchmarkInstanceID = bi.ID AND br.BenchmarkID = bi.BenchmarkID AND br.StuRefNum IN (" + students_selected_all + ") AND br.Term = '" + db_term_short_name + "' WHERE bi.SubjectAreaID IN (" + subjectarea_all + ") AND bi.BenchmarkGroupID = '" + BenchmarkGroupID + "' AND bi.StandardID IN (" + standard_all + ") AND bi.ID = '" + instance_id + "' ORDER BY bi.SubjectAreaID, bi.StandardID, bi.BenchmarkGroupID, bi.BenchmarkID, br.StuRefNum, br.Date DESC;";
        DataTable dt_benchmark_results_all = DataAccess.RunSqlQuerywithDataTable(sql_select_benchmark_results_all);

        //link data together
        for (int index_bnchm = 0; index_bnchm < dt_benchmark_results.Rows.Count; index_bnchm++)
        {
            string subjectareaID = Common_thread_safe.CleanDataTableSelectLiterals(System.Convert.ToString(dt_benchmark_results.Rows[index_bnchm]["SubjectAreaID"]));
            string standardID = Common_thread_safe.CleanDataTableSelectLiterals(System.Convert.ToString(dt_benchmark_results.Rows[index_bnchm]["StandardID"]));
            string benchmarkGroupID = Common_thread_safe.CleanDataTableSelectLiterals(System.Convert.ToString(dt_benchmark_results.Rows[index_bnchm]["BenchmarkGroupID"]));
            string benchmarkID = Common_thread_safe.CleanDataTableSelectLiterals(System.Convert.ToString(dt_benchmark_results.Rows[index_bnchm]["BenchmarkID"]));

            long stu_ref_num = System.Convert.ToInt64(dt_benchmark_results.Rows[index_bnchm]["StuRefNum"]);

            // Select without a sort returns rows in the order they were loaded, so element 0 is
            // the match with the latest date under the query's ordering.
            DataRow[] dr_area_median_assessment = dt_benchmark_results_all.Select("SubjectAreaID = '" + subjectareaID + "' AND StandardID = '" + standardID + "' AND BenchmarkGroupID = '" + benchmarkGroupID + "' AND BenchmarkID = '" + benchmarkID + "' AND StuRefNum = " + stu_ref_num.ToString());

            if (dr_area_median_assessment.Length > 0)
            {
                // Unlike the standards loop, the result is copied even when it is empty, so the
                // ten-space placeholder can be replaced by an empty string.
                dt_benchmark_results.Rows[index_bnchm]["Result"] = System.Convert.ToString(dr_area_median_assessment[0]["Result"]);
            }
        }





        //load scores per calculated course/section/term
        string TeacherTablenameGradeTermCodes = "Static_Terms";
        // Looks up the grading term code whose short name matches the section's term. The code
        // stays 0 when no row matches, and the assignment query then filters on term 0.
        DataTable dt_tmp_grading_term = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + TeacherTablenameGradeTermCodes + " WHERE TermCodeDescShort = '" + db_term_short_name + "';");
        int selected_grading_term = 0;
        if (dt_tmp_grading_term.Rows.Count > 0)
        {
            selected_grading_term = System.Convert.ToInt32(dt_tmp_grading_term.Rows[0]["TermCode"]);
        }

        // Table 4 holds scored assignments for the section teacher and grading term. Reserved high
        // score values are turned into the letter codes listed in the CASE. A numeric score gets a
        // percentage such as " = 80.0%" for 8 of 10 points, and the weight shows
        // BenchmarkAssignmentWeight, or AssignmentWeight when that is NULL.
        string sql_get_details = "SELECT DISTINCT s.StuRefNum , a.AssignmentID , a.AssignmentName , Date_Format(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , CONCAT(CAST(IFNULL(a.BenchmarkAssignmentWeight, a.AssignmentWeight) AS CHAR), '%') AS BenchmarkAssignmentWeight , a.AssignmentPoints , a.SortOrder AS AssignmentSortOrder , (CASE WHEN s.Score = 99999 THEN 'X' WHEN s.Score = 99998 THEN 'LX' WHEN s.Score = 99997 THEN 'LI' WHEN s.Score = 99996 THEN 'M' WHEN s.Score = 99995 THEN 'MI' WHEN s.Score = 99994 THEN 'HI' WHEN s.Score = 99993 THEN 'P' WHEN s.Score = 99992 THEN 'I' ELSE s.Score END) AS Score , a.SubjectAreaID , a.StandardID , a.BenchmarkGroupID , a.BenchmarkID , (CASE WHEN s.Score = 99999 THEN '' WHEN s.Score = 99998 THEN '' WHEN s.Score = 99997 THEN ' = 0%' WHEN s.Score = 99996 THEN '' WHEN s.Score = 99995 THEN ' = 0%' WHEN s.Score = 99994 THEN '' WHEN s.Score = 99993 THEN '' WHEN s.Score = 99992 THEN '' ELSE CONCAT(' = ', CAST(FORMAT(s.Score/a.AssignmentPoints * 100, 1) AS CHAR), '%') END) AS ScorePercentage FROM " + TablenameGradebookCategories + " c JOIN " + TablenameGradebookAssignments + " a ON c.CategoryID = a.CategoryID JOIN " + TablenameGradebookScores + " s ON s.CategoryID = c.CategoryID AND s.AssignmentID = a.AssignmentID WHERE a.SubjectAreaID IN (" + subjectarea_all + ") AND a.StandardID IN (" + standard_all + ") AND a.BenchmarkGroupID = '" + BenchmarkGroupID + "' AND a.InstanceID = '" + instance_id + "' AND c.TeacherNumber = " + CourseSectionTeacherNumber.ToString() + " AND c.GradeTermCode = " + selected_grading_term.ToString() + " AND s.StuRefNum IN (" + students_selected_all + ") ORDER BY a.AssignmentDate ASC, AssignmentSortOrder ASC, a.AssignmentID ASC;";
        DataTable GradingAssignmentDataGrid_datatable = DataAccess.RunSqlQuerywithDataTable(sql_get_details);





        //add dts, load relations, load repeater, and make visible
        DataSet ds_report_data = new DataSet();

        // Tables are added in this order because the relations below, and the nesting of the
        // repeaters, refer to them by index 0 to 4.
        ds_report_data.Tables.Add(dt_students);
        ds_report_data.Tables.Add(dt_standard_unique_areas);
        ds_report_data.Tables.Add(dt_standard_results);
        ds_report_data.Tables.Add(dt_benchmark_results);
        ds_report_data.Tables.Add(GradingAssignmentDataGrid_datatable);

        // Each DataRelation is built with constraints, so parent key combinations must be unique,
        // matching columns must share a type, and every child row needs a parent. Otherwise
        // Relations.Add throws.
        DataColumn[] DataJoinCol3 = { ds_report_data.Tables[0].Columns["SubjectAreaID"], ds_report_data.Tables[0].Columns["StuRefNum"] };
        DataColumn[] DataCol3 = { ds_report_data.Tables[1].Columns["SubjectAreaID"], ds_report_data.Tables[1].Columns["StuRefNum"] };
        // Table 0 to table 1 on subject area and student. The name is used by
        // rpt_student_OnItemDataBound.
        DataRelation tableJoin3 = new DataRelation("SubjectAreaID_StuRefNum1", DataJoinCol3, DataCol3);
        ds_report_data.Relations.Add(tableJoin3);

        DataColumn[] DataJoinCol4 = { ds_report_data.Tables[1].Columns["SubjectAreaID"], ds_report_data.Tables[1].Columns["StuRefNum"] };
        DataColumn[] DataCol4 = { ds_report_data.Tables[2].Columns["SubjectAreaID"], ds_report_data.Tables[2].Columns["StuRefNum"] };
        // Table 1 to table 2 on subject area and student. The name is used by
        // rpt_subject_area_OnItemDataBound.
        DataRelation tableJoin4 = new DataRelation("SubjectAreaID_StuRefNum2", DataJoinCol4, DataCol4);
        ds_report_data.Relations.Add(tableJoin4);

        DataColumn[] DataJoinCol5 = { ds_report_data.Tables[2].Columns["SubjectAreaID"], ds_report_data.Tables[2].Columns["StandardID"], ds_report_data.Tables[2].Columns["StuRefNum"] };
        DataColumn[] DataCol5 = { ds_report_data.Tables[3].Columns["SubjectAreaID"], ds_report_data.Tables[3].Columns["StandardID"], ds_report_data.Tables[3].Columns["StuRefNum"] };
        // Table 2 to table 3 on subject area, standard and student. The name is used by
        // rpt_standard_OnItemDataBound.
        DataRelation tableJoin5 = new DataRelation("SubjectAreaID_StandardID_StuRefNum", DataJoinCol5, DataCol5);
        ds_report_data.Relations.Add(tableJoin5);

        DataColumn[] DataJoinCol6 = { ds_report_data.Tables[3].Columns["SubjectAreaID"], ds_report_data.Tables[3].Columns["StandardID"], ds_report_data.Tables[3].Columns["BenchmarkGroupID"], ds_report_data.Tables[3].Columns["BenchmarkID"], ds_report_data.Tables[3].Columns["StuRefNum"] };
        DataColumn[] DataCol6 = { ds_report_data.Tables[4].Columns["SubjectAreaID"], ds_report_data.Tables[4].Columns["StandardID"], ds_report_data.Tables[4].Columns["BenchmarkGroupID"], ds_report_data.Tables[4].Columns["BenchmarkID"], ds_report_data.Tables[4].Columns["StuRefNum"] };
        // Table 3 to table 4 on all four benchmark keys plus student. The name ImOnABoat is used
        // by rpt_benchmark_OnItemDataBound.
        DataRelation tableJoin6 = new DataRelation("ImOnABoat", DataJoinCol6, DataCol6);
        ds_report_data.Relations.Add(tableJoin6);

        // Binding the top repeater starts the chain of ItemDataBound handlers that bind each
        // nested level in turn.
        rpt_student.DataSource = ds_report_data.Tables[0].DefaultView;
        rpt_student.DataBind();


        // Printing is enabled only when the search returned at least one student row.
        if (dt_students.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // The controls sit in an update panel, so the panel is refreshed explicitly after the new
        // data is bound.
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills ddl_standard from standard instances and benchmark instances for the stored instance
    /// ID and the selected subject area. It also enables or disables search depending on whether
    /// any standard was found.
    /// </summary>
    protected void LoadSBStandards()
    {
        string TablenameSBSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string TablenameSBStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string TablenameSBStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");

        string TablenameSBBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string TablenameSBBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string TablenameSBBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        // Used as one quoted value in the query, so the "All" value "0" matches only subject-area
        // ID '0' rather than expanding to a list as the search does.
        string SubjectAreaId = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string InstanceID = Common_thread_safe.StringCleaner(hdn_instance_id.Value);

        DataTable dt_standards = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName FROM " + TablenameSBSubjectAreas + " sa JOIN " + TablenameSBStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + TablenameSBStandardInstances + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + InstanceID + "' AND si.SubjectAreaID = '" + SubjectAreaId + "' UNION SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName FROM " + TablenameSBSubjectAreas + " sa JOIN " + TablenameSBStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + TablenameSBBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + TablenameSBBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + TablenameSBBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + InstanceID + "' AND bi.SubjectAreaID = '" + SubjectAreaId + "' ORDER BY StandardID;");

        ddl_standard.Items.Clear();

        if (dt_standards.Rows.Count > 0)
        {
            ddl_standard.DataSource = dt_standards;
            ddl_standard.DataTextField = "StandardName";
            ddl_standard.DataValueField = "StandardID";
            ddl_standard.DataBind();

            // "All Standards" with value "0" is added only when there are at least two standards.
            if (dt_standards.Rows.Count > 1)
            {
                ddl_standard.Items.Insert(0, new ListItem("All Standards", "0"));
            }

            // Search becomes available only here, so a course, subject area or instance without
            // standards keeps it disabled.
            btn_search.Enabled = true;
        }
        else
        {
            // Placeholder value "X" stays selected, and LoadSBBenchmarkGroups and LoadStudents
            // then filter on 'X'.
            ddl_standard.Items.Add(new ListItem("No standards specified for this course and subject area.", "X"));
            btn_search.Enabled = false;
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Fills ddl_benchmark_group with the groups that have benchmark instances under the stored
    /// instance ID and the selected subject areas and standards. The selected group is later used
    /// as a single value by the search.
    /// </summary>
    protected void LoadSBBenchmarkGroups()
    {
        string TablenameSBSubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string TablenameSBStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string TablenameSBStandardInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");

        string TablenameSBBenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string TablenameSBBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string TablenameSBBenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string subject_area_id = ddl_subject_area.SelectedValue;
        string standard_id = ddl_standard.SelectedValue;

        //get all looped string
        string subjectarea_all = "";
        // Expands "0" into every listed subject area in the same way as the search, so the groups
        // offered match what the search will query.
        if (subject_area_id == "0")
        {
            //find all subject areas in ddl
            for (int index_subj = 0; index_subj < ddl_subject_area.Items.Count; index_subj++)
            {
                string ddl_subj_id = ddl_subject_area.Items[index_subj].Value;

                if (ddl_subj_id == "0")
                {
                    continue;
                }

                subjectarea_all = subjectarea_all + "'" + Common_thread_safe.StringCleaner(ddl_subj_id) + "',";
            }

            //remove last comma
            if (subjectarea_all.Length > 0)
            {
                subjectarea_all = subjectarea_all.Remove((subjectarea_all.Length - 1), 1);    //remove last comma
            }
            else
            {
                subjectarea_all = "'0'";
            }
        }
        else
        {
            //default to only the one
            subjectarea_all = "'" + Common_thread_safe.StringCleaner(subject_area_id) + "'";
        }

        //get all looped string
        string standard_all = "";
        // Expands "All Standards" the same way. '0' again stands in when the list is empty,
        // keeping the IN clause valid.
        if (standard_id == "0")
        {
            //find all standards in ddl
            for (int index_std = 0; index_std < ddl_standard.Items.Count; index_std++)
            {
                string ddl_std_id = ddl_standard.Items[index_std].Value;

                if (ddl_std_id == "0")
                {
                    continue;
                }

                standard_all = standard_all + "'" + Common_thread_safe.StringCleaner(ddl_std_id) + "',";
            }

            //remove last comma
            if (standard_all.Length > 0)
            {
                standard_all = standard_all.Remove((standard_all.Length - 1), 1);    //remove last comma
            }
            else
            {
                standard_all = "'0'";
            }
        }
        else
        {
            //default to only the one
            standard_all = "'" + Common_thread_safe.StringCleaner(standard_id) + "'";
        }

        string InstanceID = Common_thread_safe.StringCleaner(hdn_instance_id.Value);

        // Benchmarks are tied to their instances on subject area, standard, group and benchmark
        // ID, and only groups with such instances are returned.
        DataTable dt_bench_groups = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT bg.ID AS BenchmarkGroupID , bg.Name AS BenchmarkGroupName FROM " + TablenameSBSubjectAreas + " sa JOIN " + TablenameSBStandards + " s ON sa.ID = s.SubjectAreaID JOIN " + TablenameSBBenchmarks + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + TablenameSBBenchmarkGroups + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + TablenameSBBenchmarkInstances + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + InstanceID + "' AND bi.SubjectAreaID IN (" + subjectarea_all + ") AND bi.StandardID IN (" + standard_all + ") ORDER BY BenchmarkGroupID;");

        ddl_benchmark_group.Items.Clear();

        // No "all groups" item is added, so one group is always searched at a time.
        if (dt_bench_groups.Rows.Count > 0)
        {
            ddl_benchmark_group.DataSource = dt_bench_groups;
            ddl_benchmark_group.DataTextField = "BenchmarkGroupName";
            ddl_benchmark_group.DataValueField = "BenchmarkGroupID";
            ddl_benchmark_group.DataBind();
        }
        else
        {
            // With no groups, the selection becomes "X", and the search's benchmark and assignment
            // queries then return no rows.
            ddl_benchmark_group.Items.Add(new ListItem("No benchmark groups for this course and standard.", "X"));
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Refills lbox_students with students still in the selected section. Rebinding replaces the
    /// items, so any previous selection is lost.
    /// </summary>
    protected void LoadStudents()
    {
        string TablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string TablenameGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string TablenameCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string TablenameCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        string TablenameGSBBenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string TablenameGSBStandardResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

        int TeacherNumber = Gradebook.GetCurrentTeacherNum();

        // The course value is split at 'X' and 'Y' as in btn_search_Click, but the term part after
        // 'Y' is not used here.
        string CourseSectionNumber = ddl_course.SelectedValue;
        string SubjectAreaID = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string StandardID = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string BenchmarkGroupID = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);

        string InstanceID = Common_thread_safe.StringCleaner(hdn_instance_id.Value);

        int lenXSectionNum = CourseSectionNumber.IndexOf("X");
        int lenX = lenXSectionNum;
        int lenYSectionNum = CourseSectionNumber.IndexOf("Y");

        string CourseNumber = CourseSectionNumber.Substring(0, lenXSectionNum);
        string SectionNumber = CourseSectionNumber.Substring(lenX + 1, lenYSectionNum - lenX - 1);

        // Students are filtered by the section's own teacher, so sections taught by a co-teacher
        // list that teacher's class.
        int CourseSectionTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(System.Convert.ToInt32(CourseNumber), System.Convert.ToInt32(SectionNumber));
        // Only rows with IsStudentStillInClass = 1 are listed. The value is the student reference
        // number and the text is "Last, First", sorted with apostrophes removed.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField FROM " + TablenameStudents + " s JOIN " + TablenameGrades + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + TablenameCourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + TablenameCourses + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + TablenameGSBStandardResults + " sr ON s.StuRefNum = sr.StuRefNum AND sr.SubjectAreaID = '" + SubjectAreaID + "' AND sr.StandardID = '" + StandardID + "' AND sr.StandardInstanceID = '" + InstanceID + "' WHERE c.CourseNum = " + CourseNumber + " AND cs.Teacher = " + CourseSectionTeacherNumber.ToString() + " AND cs.SectionID = " + SectionNumber + " AND sg.IsStudentStillInClass = 1 UNION SELECT DISTINCT s.StuRefNum AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField FROM " + TablenameStudents + " s JOIN " + TablenameGrades + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + TablenameCourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + TablenameCourses + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + TablenameGSBBenchmarkResults + " br ON s.StuRefNum = br.StuRefNum AND br.SubjectAreaID = '" + SubjectAreaID + "' AND br.StandardID = '" + StandardID + "' AND br.BenchmarkGroupID = '" + BenchmarkGroupID + "' AND br.BenchmarkInstanceID = '" + InstanceID + "' WHERE c.CourseNum = " + CourseNumber + " AND cs.Teacher = " + CourseSectionTeacherNumber.ToString() + " AND cs.SectionID = " + SectionNumber + " AND sg.IsStudentStillInClass = 1 ORDER BY REPLACE(DataTextField, '''', '');");

        lbox_students.DataSource = dt_students;
        lbox_students.DataTextField = "DataTextField";
        lbox_students.DataValueField = "DataValueField";
        lbox_students.DataBind();

        update_panel_main.Update();
    }

    /// <summary>
    /// A course change reruns every dependent loader in order, starting with the one that sets the
    /// instance ID. The course list itself is not reloaded.
    /// </summary>
    protected void ddl_course_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSBSubjectAreas();
        LoadSBStandards();
        LoadSBBenchmarkGroups();
        LoadStudents();
        // The student list was rebound with nothing selected, so the select-all box is cleared to
        // match.
        cb_students_select_all.Checked = false;
    }

    /// <summary>
    /// A subject-area change reloads standards, groups and students; the instance ID from the last
    /// course load is kept.
    /// </summary>
    protected void ddl_subject_area_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSBStandards();
        LoadSBBenchmarkGroups();
        LoadStudents();
        cb_students_select_all.Checked = false;
    }

    /// <summary>
    /// A standard change reloads only groups and students. There is no handler here for a
    /// benchmark-group change, so the student list is not refreshed when only the group changes.
    /// </summary>
    protected void ddl_standard_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSBBenchmarkGroups();
        LoadStudents();
        cb_students_select_all.Checked = false;
    }
}
