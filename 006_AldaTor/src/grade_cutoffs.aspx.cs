/*
 * Lets a teacher view and edit the grade cutoffs of one course section, set whether its grading is
 * grade-scale based, and copy its cutoffs to other sections. Page_Load fills both course list
 * boxes, picks a section from session, then calls LoadGradeScaleBased and LoadGradeValues.
 * LoadGradeValueData parses the selected list value and stores course, section and term in hidden
 * fields, which the grid, copy and grade-scale handlers later read back instead of re-parsing.
 * When a section has no cutoffs, the default rows (TeacherNumber 0) are written into it and shown.
 * Each edit, insert or delete runs SQL through DataAccess and then re-queries and rebinds gv_main,
 * while the ViewState flag defaults_exist decides whether lb_add_defaults is shown.
 */
#region

using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;
using TelmeLio;
using AldaTor;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using Google.Apis.Http;
using Google.Apis;

#endregion

public partial class grade_cutoffs : Page
{
    #region Properties

    /// <summary>
    /// Kept in ViewState so the value survives postbacks. Before anything has set it, the getter
    /// returns false. LoadDefaultCutoffs sets it every time it runs.
    /// </summary>
    public bool defaults_exist {
        get{ 
            if (ViewState["defaults_exist"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["defaults_exist"];
            }
        }
        set
        {
            ViewState["defaults_exist"] = value;
        }
    }
    #endregion
    #region Page Events & Control Events

    /// <summary>
    /// The setup below runs only on the first request. Postbacks rely on control state and on the
    /// hidden fields filled during that first load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A substitute (SubstituteNumber above 0) without gradebook access is sent away. The
            // one-argument Redirect ends the response, so the loading below does not run for them.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            LoadTeacherCourseSections();
            #region Main Program Logic
            // With no sections to list, only the "not loaded" panel is shown. The hidden fields
            // are then never filled, so the grid and grade-scale handlers have nothing to work on.
            if (lbox_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else
            {
                // The grade-scale panel is shown only for competency grading clients.
                if (Lic_Specs.IsCompetencyGradingClient() == false)
                {
                    pnl_grade_scale.Visible = false;
                }
                else
                { 
                    pnl_grade_scale.Visible = true;
                }
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;

                #region Course Number & Section Selection

                // The session entry must be present here. An empty string skips the preselect and
                // leaves the choice to the fallback below.
                string courseNum = Session["CourseNumberSection"].ToString();
                if (courseNum != "")
                {
                    lbox_courses.SelectedValue = courseNum;
                }
                // A negative SelectedIndex means no item matched. The first section is then chosen
                // and written back to session, so later requests start from it.
                if (lbox_courses.SelectedIndex < 0)
                {
                    lbox_courses.SelectedIndex = 0;
                    // This Reset It Because at least one Course Should Always Be Selected!
                    Session["CourseNumberSection"] = lbox_courses.SelectedValue;

                }

                #endregion
                // Order matters. LoadGradeValues calls LoadGradeValueData, which fills the hidden
                // fields that CopyDefaultCutoffs reads when the section has no cutoffs.
                // LoadGradeScaleBased parses the list value itself, so it does not depend on them.
                LoadGradeScaleBased();
                LoadGradeValues();
                // LoadDefaultCutoffs already sets defaults_exist as a side effect. This branch
                // repeats it and sets whether the add-defaults link is visible.
                if (LoadDefaultCutoffs().Rows.Count > 0)
                {
                    defaults_exist = true;
                    lb_add_defaults.Visible = true;
                }
                else
                {
                    defaults_exist = false;
                    lb_add_defaults.Visible = false;
                }
                // The client scripts need the rendered ClientIDs, which can differ from the server
                // IDs. These lines wire the select-all checkbox to the copy list box in both
                // directions.
                string cbSelAll = cb_select_all.ClientID.ToString();
                string lbCoursesClient = lbox_courses_copy.ClientID.ToString();
                cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + cbSelAll + "' , '" + lbCoursesClient + "');");
                lbox_courses_copy.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lbCoursesClient + "' , '" + cbSelAll + "');");
                // The copy dialog starts with nothing selected, so a copy only reaches sections
                // the user picks.
                cb_select_all.Checked = false;
                lbox_courses_copy.SelectedIndex = -1;
            }

            #region Office User DisableControls()

            // A nonzero OfficeUserID makes the page read-only.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
            #endregion
            #endregion
        }
    }

    /// <summary>
    /// Indicates If Office User Is Loading The Page.
    /// Disable Controls If They Are Trying To Create A Listing Or Edit Anything.
    /// </summary>
    protected void DisableControls()
    {
        lb_add_defaults.Enabled = false;
        lb_add.Enabled = false;
        pnl_main.Enabled = false;
        pnl_grade_scale.Enabled = false;
        btn_copy.Enabled = false;
        // Refreshes the update panel so the disabled state reaches the browser during a partial
        // postback.
        update_panel_main.Update();
    }
    /// <summary>
    /// Loads The Grades That Have Cutoffs. Also Loads The Name Of The Grade
    /// </summary>
    /// <returns></returns>
    protected DataTable LoadGradeValueData()
    {
        string fullTablenameGradeCutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
        string fullTablenameGradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string courseNumberSection = lbox_courses.SelectedValue;
        // The list value has the form course X section Y term. For example, "101X3Y2" has X at
        // index 3 and Y at index 5, which gives cn "101", sn "3" and gtc "2". If either marker is
        // missing, IndexOf returns -1 and a Substring call throws.
        int courseNoSectionSplit1 = courseNumberSection.IndexOf("X");
        int courseNoSectionSplit2 = courseNoSectionSplit1 + 1;
        int courseNoSectionSplit3 = courseNumberSection.IndexOf("Y");
        int courseNoSectionSplit4 = courseNoSectionSplit3 + 1;
        int courseNoSectionSplit5 = courseNumberSection.Length;
        string cn = courseNumberSection.Substring(0, courseNoSectionSplit1);
        string sn = courseNumberSection.Substring(courseNoSectionSplit2, courseNoSectionSplit3 - courseNoSectionSplit2);
        string gtc = courseNumberSection.Substring(courseNoSectionSplit4, courseNoSectionSplit5 - courseNoSectionSplit4);
        // Rows are keyed by the teacher of the section, looked up here, which can differ from the
        // signed-in teacher.
        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(cn), Convert.ToInt32(sn));
        // The parsed keys are saved for the update, delete, insert, copy and grade-scale handlers.
        // This method must therefore run before any of them act on a newly selected section.
        hdn_course_number.Value = cn;
        hdn_course_section_id.Value = sn;
        hdn_grade_term_code.Value = gtc;
        // The inner join drops any cutoff whose GradeNumber has no matching grade value line. Rows
        // come back with the highest cutoff first.
        DataTable teacherCourseSectionGradeCutoffs =
            DataAccess.RunSqlQuerywithDataTable("SELECT gc.GradeNumber , gv.Name AS GradeName , gc.CutoffNumber , gc.TeacherNumber , gc.CourseNumber , gc.SectionID , gc.GradeTermCode , gc.LogicRuleLimitNumber FROM " +
                                        fullTablenameGradeCutoffs + " gc JOIN " + fullTablenameGradeValues +
                                        " gv ON gc.GradeNumber = gv.LineNumber WHERE gc.TeacherNumber = " + teacherNum + " AND gc.CourseNumber = " +
                                        cn + " AND gc.SectionID = " + sn + " AND gc.GradeTermCode = " + Convert.ToInt32(gtc) + " ORDER BY gc.CutoffNumber DESC;");
        return teacherCourseSectionGradeCutoffs;
    }
    /// <summary>
    /// Loads The Grades That Have Cutoffs.
    /// </summary>
    protected void LoadGradeValues()
    {
        DataTable gradeValues = LoadGradeValueData();
        // An empty section gets the defaults written into it in the database, so just viewing a
        // section with no cutoffs stores them. If there are no defaults either, the table stays
        // empty.
        if (gradeValues.Rows.Count == 0)
        {
            gradeValues = CopyDefaultCutoffs();
        }
        gv_main.DataSource = gradeValues;
        gv_main.DataBind();

        // Copying is only offered when there is something to copy.
        if (gradeValues.Rows.Count > 0)
        {
            btn_copy.Enabled = true;
        }
        else
        {
            btn_copy.Enabled = false;
        }
        update_panel_main.Update();
    }


    /// <summary>
    /// Saves Information Entered Into Copy Panel Out To DB To Other Courses That Are Selected In The List Box
    /// </summary>
    protected void btn_ok_Click(object sender, EventArgs e)
    {
        
        #region Declarations

        // The source is the section named in the hidden fields, and its cutoffs are read again
        // from the database rather than from the grid.
        string fullTablenameGradeCutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
        int courseNumber = Convert.ToInt32(hdn_course_number.Value);
        int secID = Convert.ToInt32(hdn_course_section_id.Value);
        int termCode = Convert.ToInt32(hdn_grade_term_code.Value);
        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(courseNumber, secID);

        #endregion
        DataTable gradeCutoffs =
            DataAccess.RunSqlQuerywithDataTable("SELECT GradeNumber , CutoffNumber , LogicRuleLimitNumber FROM " +
                                fullTablenameGradeCutoffs + " WHERE TeacherNumber = " + teacherNum +
                                " AND CourseNumber = " + courseNumber +
                                " AND SectionID = " + secID + " AND GradeTermCode = " + termCode +
                                ";");
        if(lbox_courses_copy.Items.Count > 0)
        {
            for (int i = 0; i < lbox_courses_copy.Items.Count; i++)
            {
                if(lbox_courses_copy.Items[i].Selected == true)
                {
                    #region Copy And Paste Grade Cutoffs To Other Course Sections

                    // Each selected target is parsed the same way as the main list value, for
                    // example "101X3Y2" gives course 101, section 3, term 2.
                    string courseNumberSection = lbox_courses_copy.Items[i].Value;
                    int courseNoSectionSplit1 = courseNumberSection.IndexOf("X");
                    int courseNoSectionSplit2 = courseNoSectionSplit1 + 1;
                    int courseNoSectionSplit3 = courseNumberSection.IndexOf("Y");
                    int courseNoSectionSplit4 = courseNoSectionSplit3 + 1;
                    int courseNoSectionSplit5 = courseNumberSection.Length;
                    string cn = courseNumberSection.Substring(0, courseNoSectionSplit1);
                    string sn = courseNumberSection.Substring(courseNoSectionSplit2, courseNoSectionSplit3 - courseNoSectionSplit2);
                    string gtc = courseNumberSection.Substring(courseNoSectionSplit4, courseNoSectionSplit5 - courseNoSectionSplit4);
                    int secTeacher = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(cn), Convert.ToInt32(sn));
                    string sql_delete = "";
                    string sql_insert = "";
                    for (int j = 0; j < gradeCutoffs.Rows.Count; j++)
                    {

                        int gradeIndex = Convert.ToInt32(gradeCutoffs.Rows[j]["GradeNumber"]);
                        double gradeCutoff = Convert.ToDouble(gradeCutoffs.Rows[j]["CutoffNumber"]);
                        int ruleLimit = Convert.ToInt32(gradeCutoffs.Rows[j]["LogicRuleLimitNumber"]);
                        sql_delete = sql_delete + "DELETE FROM " + fullTablenameGradeCutoffs +
                                  " WHERE TeacherNumber = " + secTeacher + " AND CourseNumber = " + cn +
                                  " AND SectionID = " + sn + " AND GradeTermCode = " + Convert.ToInt32(gtc) +
                                  ";";
                        sql_insert = sql_insert + "INSERT INTO " + fullTablenameGradeCutoffs +
                            " (TeacherNumber, CourseNumber, SectionID, GradeTermCode, GradeNumber, CutoffNumber, LogicRuleLimitNumber) VALUES(" + secTeacher +
                            ", " + cn + ", " + sn + ", " + Convert.ToInt32(gtc) + ", " + gradeIndex + ", " + gradeCutoff + ", " + ruleLimit + ");";
                    }
                    // The deletes come before the inserts in one transaction, so a target's old
                    // cutoffs are replaced by the copies rather than mixed with them.
                    string sql_portion = sql_delete + sql_insert;
                    // If the source section has no cutoffs, both strings stay empty and no SQL
                    // runs, so the targets keep what they had.
                    if (sql_portion != "")
                    {
                        DataAccess.RunNonQueryTransaction(sql_portion);
                    }
                    #endregion
                }
            }
        }
        // Clears the dialog selection so the next copy starts fresh.
        cb_select_all.Checked = false;
        lbox_courses_copy.SelectedIndex = -1;
        update_panel_main.Update();
    }

    #region Teacher Course Sections
    /// <summary>
    /// Loads Teacher Course Sections
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        #region Parameters

        int teacherNumber = Gradebook.GetCurrentTeacherNum();
        bool isIncludeExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        // Archived courses are always excluded. The term comes from the session default.
        bool isArchivedCourses = false;

        int defaultTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        #endregion

        DataTable tchrCourses = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacherNumber, isArchivedCourses, defaultTermCode, isIncludeExams, 0);
        // Accepting changes first leaves every row Unchanged, so Delete below only marks a row
        // Deleted and keeps it in Rows. That keeps the index loop in step with the table.
        tchrCourses.AcceptChanges();
        // Remove Teacher 2 Records if Teacher 2 Does Not have Gradebook Access.
        for (int i = 0; i < tchrCourses.Rows.Count; i++)
        {
            int listItemTchrNum = Convert.ToInt32(tchrCourses.Rows[i]["TeacherNumber"]);
            int tchr2GrdbkAccess = Convert.ToInt32(tchrCourses.Rows[i]["Teacher2GradebookAccess"]);

            // A row is dropped when it belongs to another teacher and its Teacher2GradebookAccess
            // value is 1.
            if (teacherNumber != listItemTchrNum && tchr2GrdbkAccess == 1)
            {
                tchrCourses.Rows[i].Delete();
            }

        }
        // This second accept physically removes the marked rows before the lists are bound.
        tchrCourses.AcceptChanges();
        lbox_courses.DataSource = tchrCourses;
        lbox_courses.DataValueField = "CourseNumberSection";
        lbox_courses.DataTextField = "CourseSectionName";
        lbox_courses.DataBind();

        // The copy list is bound to the same table, so it also contains the section currently
        // being edited.
        lbox_courses_copy.DataSource = tchrCourses;
        lbox_courses_copy.DataValueField = "CourseNumberSection";
        lbox_courses_copy.DataTextField = "CourseSectionName";
        lbox_courses_copy.DataBind();
    }
    #endregion
    /// <summary>
    /// Selects Course Number Session To Prepare To Load Course-Grade Cut-Off Grade Listing
    /// </summary>
    protected void lbox_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reloads for the newly chosen item. LoadGradeValues re-parses the list value into the
        // hidden fields, and may copy defaults in, which also refreshes defaults_exist.
        LoadGradeScaleBased();
        LoadGradeValues();
        if (defaults_exist == true)
        {
            lb_add_defaults.Visible = true;
        }
        else
        {
            lb_add_defaults.Visible = false;
        }
        update_panel_main.Update();
        #region Office User DisableControls()

        // The selection change rebinds the grid, so the read-only state is applied again for
        // office users.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
        #endregion
    }
    /// <summary>
    /// Main Grid View Before Update Row
    /// </summary>
    protected void gv_main_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        #region Variable Parameters

        string fullTablenameGradeCutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
        string fullTablenameGradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // The row being edited is taken from EditIndex rather than from the event arguments.
        GridViewRow gvr = gv_main.Rows[gv_main.EditIndex];
        int courseNum = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int gradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(courseNum, course_section_id);
        int gradeNumber = Convert.ToInt32(((DropDownList)gvr.FindControl("ddl_grade_names")).SelectedValue);
        // No key is shown for a cutoff row, so it is identified by its original grade number and
        // cutoff. Both are kept in hidden text boxes of the edit template.
        int oldGradeNumber = Convert.ToInt32(((TextBox)gvr.FindControl("txt_grade_number")).Text);
        double cutoffNumberNew = Convert.ToDouble(((TextBox)gvr.FindControl("txt_cutoff_number")).Text);
        double cutoffNumberOld = Convert.ToDouble(((TextBox)gvr.FindControl("txt_cutoff_number_original")).Text);
        #endregion
        // Fetches the section's other cutoffs, filtered on the old grade number and old cutoff,
        // for the duplicate check below.
        DataTable teacherCourseSectionGradeCutoffs =
            DataAccess.RunSqlQuerywithDataTable("SELECT gc.GradeNumber , gv.Name AS GradeName , gc.CutoffNumber , gc.TeacherNumber , gc.CourseNumber , gc.SectionID , gc.GradeTermCode FROM " +
                                fullTablenameGradeCutoffs + " gc JOIN " + fullTablenameGradeValues +
                                " gv ON gc.GradeNumber = gv.LineNumber WHERE gc.TeacherNumber = " + teacherNum + " AND gc.CourseNumber = " +
                                courseNum + " AND gc.SectionID = " + course_section_id + " AND gc.GradeTermCode = " + gradeTermCode +
                                " AND (gc.GradeNumber <> " + oldGradeNumber + " AND gc.CutoffNumber <> " + cutoffNumberOld + ") ORDER BY gc.CutoffNumber DESC;");
        #region Grade Cutoff Other Number Duplication check

        // Uses exact double equality, so 90 and 90.0 count as the same value. On a match the alert
        // is registered and the method returns, leaving the row in edit mode with nothing saved.
        for (int k = 0; k < teacherCourseSectionGradeCutoffs.Rows.Count; k++)
        {
            double cutoffNumberOldTwo = Convert.ToDouble(teacherCourseSectionGradeCutoffs.Rows[k]["CutoffNumber"]);
            if (cutoffNumberNew == cutoffNumberOldTwo)
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "CutoffDuplicateScript", "<script language='javascript'>alert('This grade cutoff number is already being used.'); </script>", false);

                return;
            }

        }
        #endregion

        // The WHERE clause matches the old grade and cutoff. For example, editing grade 2 at 80 to
        // 85 sets CutoffNumber to 85 on the row where GradeNumber is 2 and CutoffNumber is 80.
        DataAccess.RunNonQueryTransaction("UPDATE " + fullTablenameGradeCutoffs + " SET GradeNumber = " + gradeNumber + " , CutoffNumber = " + cutoffNumberNew +
                " WHERE TeacherNumber = " + teacherNum + " AND CourseNumber = " + courseNum +
                                    " AND SectionID = " + course_section_id + " AND GradeTermCode = " + gradeTermCode +
                                    " AND GradeNumber = " + oldGradeNumber + " AND CutoffNumber = " + cutoffNumberOld +
                                    ";");
        // Leaves edit mode before rebinding so the grid shows plain rows again.
        gv_main.EditIndex = -1;
        LoadGradeValues();
        update_panel_main.Update();

    }

    /// <summary>
    /// Main Row Editing
    /// </summary>
    protected void gv_main_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // EditIndex must be set and the grid rebound before FindControl, because the edit-template
        // controls only exist after binding.
        gv_main.EditIndex = e.NewEditIndex;
        LoadGradeValues();
        GridViewRow gvr = gv_main.Rows[e.NewEditIndex];
        DropDownList gradeNameDDL = (DropDownList)gvr.FindControl("ddl_grade_names");
        TextBox gradeNumberTextBox = (TextBox)gvr.FindControl("txt_grade_number");
        #region Gradebook Grade Scale DDL
        string fullTablenameGradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // Only grade value lines with a LineNumber above 0 are offered as grade names.
        DataTable gradeNames =
            DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber AS GradeNumber , Name AS GradeName FROM " +
                                  fullTablenameGradeValues +
                                  " WHERE LineNumber > 0;");
        gradeNameDDL.DataSource = gradeNames;
        gradeNameDDL.DataTextField = "GradeName";
        gradeNameDDL.DataValueField = "GradeNumber";
        gradeNameDDL.DataBind();
        // Preselects the row's current grade using the grade number held in the edit template.
        gradeNameDDL.SelectedValue = gradeNumberTextBox.Text;
        gradeNameDDL.Focus();
        #endregion
        TextBox cutoffNumTextBox = (TextBox)gvr.FindControl("txt_cutoff_number");
        string cutoffTxtBxClient = cutoffNumTextBox.ClientID.ToString();
        // The cutoff is checked in the browser when the box loses focus.
        cutoffNumTextBox.Attributes.Add("onblur", "return IsPositiveDoubleTextBox('" + cutoffTxtBxClient + "');");
        // The grade-scale panel and copy button are locked while a row is being edited.
        pnl_grade_scale.Enabled = false;
        btn_copy.Enabled = false;
        update_panel_main.Update();
    }

    /// <summary>
    /// Main Grid View Cancel Edit Row
    /// </summary>
    protected void gv_main_RowCancelEditing(object sender, GridViewCancelEditEventArgs e)
    {
        gv_main.Columns[1].HeaderText = "";
        gv_main.EditIndex = -1;
        LoadGradeValues();
        pnl_grade_scale.Enabled = true;
        btn_copy.Enabled = true;
        update_panel_main.Update();
    }
    /// <summary>
    /// Main Grid View Before Row Delete
    /// </summary>
    protected void gv_main_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        #region Variable Parameters

        string fullTablenameGradeCutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
        string fullTablenameGradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // Delete uses the item-template labels, so it works on the displayed row values, not on
        // edited input.
        GridViewRow gvr = gv_main.Rows[e.RowIndex];

        int courseNum = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int gradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(courseNum, course_section_id);
        int gradeNumber = Convert.ToInt32(((Label)gvr.FindControl("lbl_grade_number")).Text);
        double cutoffNumber = Convert.ToDouble(((Label)gvr.FindControl("lbl_cutoff_number")).Text);


        #endregion
        // The row is matched on grade number and cutoff, so every stored row with both values
        // equal is deleted.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + fullTablenameGradeCutoffs + " WHERE TeacherNumber = " + teacherNum + 
                                          " AND CourseNumber = " + courseNum + " AND SectionID = " + course_section_id + 
                                          " AND GradeTermCode = " + gradeTermCode + " AND GradeNumber = " + gradeNumber + 
                                          " AND CutoffNumber = " + cutoffNumber + ";");
        gv_main.EditIndex = -1;
        // Rebinds from its own query rather than LoadGradeValues, so deleting the last cutoff does
        // not copy the defaults back in straight away. They return on the next LoadGradeValues
        // call.
        DataTable teacherCourseSectionGradeCutoffs =
            DataAccess.RunSqlQuerywithDataTable("SELECT gc.GradeNumber , gv.Name AS GradeName , gc.CutoffNumber , gc.TeacherNumber , gc.CourseNumber , gc.SectionID , gc.GradeTermCode , gc.LogicRuleLimitNumber FROM " +
                                fullTablenameGradeCutoffs + " gc JOIN " + fullTablenameGradeValues +
                                " gv ON gc.GradeNumber = gv.LineNumber WHERE gc.TeacherNumber = " + teacherNum + " AND gc.CourseNumber = " +
                                courseNum + " AND gc.SectionID = " + course_section_id + " AND gc.GradeTermCode = " +
                                gradeTermCode + " ORDER BY gc.CutoffNumber DESC;");
        gv_main.DataSource = teacherCourseSectionGradeCutoffs;
        gv_main.DataBind();
        if (teacherCourseSectionGradeCutoffs.Rows.Count > 0)
        {
            btn_copy.Enabled = true;
        }
        else
        {
            btn_copy.Enabled = false;
        }
        update_panel_main.Update();

    }


    /// <summary>
    /// Adds A Row To The Main GridView
    /// </summary>
    protected void lb_add_Click(object sender, EventArgs e)
    {
        // Adding works by binding a single blank row in edit mode. The grid's own edit and delete
        // buttons are hidden, and submit and cancel links take their place.
        DataTable emptyDataTable = CreateOneRowDataTable();
        gv_main.EditIndex = 0;
        gv_main.AutoGenerateDeleteButton = false;
        gv_main.AutoGenerateEditButton = false;     
        lb_add.Visible = false;
        lb_cancel_add.Visible = true;
        lb_submit_add.Visible = true;
        lb_add_defaults.Visible = false;
        // While adding, the grid shows only the blank row and none of the stored cutoffs.
        gv_main.DataSource = emptyDataTable;
        gv_main.DataBind();

        #region Load New Row Drop Down Lists & Limit Text Boxes

        // Row 0 always exists because the bound table has exactly one row.
        GridViewRow gvr1 = gv_main.Rows[0];
        DropDownList gradeNameDDL = (DropDownList)gvr1.FindControl("ddl_grade_names");
        #region Gradebook Grade Scale DDL
        string fullTablenameGradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        DataTable gradeNames =
            DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber AS GradeNumber , Name AS GradeName FROM " +
                                  fullTablenameGradeValues +
                                  " WHERE LineNumber > 0;");
        gradeNameDDL.DataSource = gradeNames;
        gradeNameDDL.DataTextField = "GradeName";
        gradeNameDDL.DataValueField = "GradeNumber";
        gradeNameDDL.DataBind();
        #endregion
        #region Limit Text Boxes
        // The new cutoff box gets the same client-side positive-number check as row editing.
        TextBox txt_cutoff = (TextBox)gvr1.FindControl("txt_cutoff_number");
        string cutoffClient = txt_cutoff.ClientID.ToString();
        txt_cutoff.Attributes.Add("onblur", "return IsPositiveDoubleTextBox('" + cutoffClient + "');");
        #endregion
        #endregion


        pnl_grade_scale.Enabled = false;
        btn_copy.Enabled = false;
        update_panel_main.Update();
    }

    /// <summary>
    /// Submits New Row Added In Main GridView
    /// </summary>
    protected void lb_submit_add_Click(object sender, EventArgs e)
    {
        #region Variable Parameters

        // Assumes the grid is still in the add state, with the new row at index 0.
        GridViewRow gvr = gv_main.Rows[0];
        int courseNum = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int gradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);
        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(courseNum, course_section_id);
        int gradeNumber = Convert.ToInt32(((DropDownList)gvr.FindControl("ddl_grade_names")).SelectedValue);
        string text_cutoffNumber = ((TextBox)gvr.FindControl("txt_cutoff_number")).Text;
        // An empty cutoff is stored as 0.
        if (text_cutoffNumber == "")
        {
            text_cutoffNumber = "0";
        }
        double cutoffNumber = Convert.ToDouble(text_cutoffNumber);
        // New rows always get LogicRuleLimitNumber 0.
        int gradeLimit = 0;
        // The duplicate check runs against the stored cutoffs. This call also re-parses the list
        // value into the hidden fields.
        DataTable gradeValues = LoadGradeValueData();
        #region Grade Cutoff Number Duplication check

        for (int i = 0; i < gradeValues.Rows.Count; i++)
        {
            double cutoffNumberOld = Convert.ToDouble(gradeValues.Rows[i]["CutoffNumber"]);
            if (cutoffNumber == cutoffNumberOld)
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "CutoffDuplicateScript", "<script language='javascript'>alert('This grade cutoff number is already being used.'); </script>", false);

                // Returning here keeps the add row and the submit and cancel links on screen so
                // the user can change the value.
                return;
            }

        }
        #endregion

        #endregion
        string fullTablenameGradeCutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
        DataAccess.RunNonQueryTransaction("INSERT INTO " + fullTablenameGradeCutoffs + " (TeacherNumber, CourseNumber, SectionID, GradeTermCode, GradeNumber, CutoffNumber, LogicRuleLimitNumber) VALUES(" + teacherNum +
            ", " + courseNum + ", " + course_section_id + ", " + gradeTermCode + ", " + gradeNumber + ", " + cutoffNumber + ", " + gradeLimit + ");");

        // Restores the normal grid state before reloading, so LoadGradeValues binds all stored
        // rows.
        gv_main.EditIndex = -1;
        gv_main.AutoGenerateEditButton = true;
        gv_main.AutoGenerateDeleteButton = true;
        lb_add.Visible = true;
        lb_cancel_add.Visible = false;
        lb_submit_add.Visible = false;
        if (defaults_exist == true)
        {
            lb_add_defaults.Visible = true;
        }
        else
        {
            lb_add_defaults.Visible = false;
        }
        LoadGradeValues();
        pnl_grade_scale.Enabled = true;
        btn_copy.Enabled = true;
        update_panel_main.Update();
    }
    /// <summary>
    /// Cancels Add New Row In Main GridView
    /// </summary>
    protected void lb_cancel_add_Click(object sender, EventArgs e)
    {
        // Cancelling writes nothing. It only restores the buttons and rebinds the stored rows.
        lb_add.Visible = true;
        lb_cancel_add.Visible = false;
        lb_submit_add.Visible = false;
        if (defaults_exist == true)
        {
            lb_add_defaults.Visible = true;
        }
        else
        {
            lb_add_defaults.Visible = false;
        }
        gv_main.AutoGenerateEditButton = true;
        gv_main.AutoGenerateDeleteButton = true;
        gv_main.EditIndex = -1;
        LoadGradeValues();
        pnl_grade_scale.Enabled = true;
        btn_copy.Enabled = true;
        update_panel_main.Update();

    }
    #endregion
    #region Create Blank Table
    /// <summary>
    /// Creates Blank Data Table With 1 Row , 7 Columns . Strings Were Specified And 1 Row As Blank Text.
    /// </summary>
    /// <returns></returns>
    protected DataTable CreateOneRowDataTable()
    {
        // Every column is a string so that the one blank row can bind. The column names match
        // those the grid templates read, and the Rows.Add values follow the column order.
        DataTable dtNew = new DataTable();
        dtNew.Clear();
        dtNew.Columns.Add("GradeName", typeof(string));
        dtNew.Columns.Add("CutoffNumber", typeof(string));
        dtNew.Columns.Add("TeacherNumber", typeof(string));
        dtNew.Columns.Add("CourseNumber", typeof(string));
        dtNew.Columns.Add("SectionID", typeof(string));
        dtNew.Columns.Add("GradeTermCode", typeof(string));
        dtNew.Columns.Add("GradeNumber", typeof(string));
        dtNew.Rows.Add("", "", "", "", "", "", ""); 
        return dtNew;
    }
    #endregion
    #region Load Default Cutoffs And Copy Cutoffs To Selected CourseSection
    /// <summary>
    /// Loads Default Grade Cutoffs When Grade Level Is Not Selected
    /// </summary>
    /// <returns></returns>
    protected DataTable LoadDefaultCutoffs()
    {
        string fullTablenameGradeCutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
        string fullTablenameGradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // If the session entry is missing, Convert.ToInt16 returns 0, so the CourseNumber 0 branch
        // is used.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sql = "";
        // Default cutoffs are the rows with TeacherNumber, SectionID and GradeTermCode all 0.
        sql = "SELECT gc.GradeNumber , gv.Name AS GradeName , gc.CutoffNumber , gc.TeacherNumber , gc.CourseNumber , gc.SectionID , gc.GradeTermCode , gc.LogicRuleLimitNumber FROM " +
                               fullTablenameGradeCutoffs + " gc JOIN " + fullTablenameGradeValues +
                               " gv ON gc.GradeNumber = gv.LineNumber WHERE gc.TeacherNumber = 0 ";
        // From school year 2021 onward, defaults are looked up under CourseNumber 999. Earlier
        // years use CourseNumber 0.
        if (schoolYear >= 2021)
        {
            sql = sql + "AND gc.CourseNumber = 999 ";
        }
        else
        {
            sql = sql + "AND gc.CourseNumber = 0 ";
        }
        
        sql = sql + "AND gc.SectionID = 0 AND gc.GradeTermCode = 0 ORDER BY gc.CutoffNumber DESC;";                            
        DataTable defaultGradeCutoffs =
            DataAccess.RunSqlQuerywithDataTable(sql);
        // Updates defaults_exist on every call, whichever caller made it.
        if (defaultGradeCutoffs.Rows.Count > 0)
        {
            defaults_exist = true;
            return defaultGradeCutoffs;
        }
        else
        {
            defaults_exist = false;
            return defaultGradeCutoffs;
        }
    }
    /// <summary>
    /// User Clicks This To Add Default Grade Cutoffs To Select Course-Section
    /// </summary>
    /// <returns></returns>
    protected DataTable CopyDefaultCutoffs()
    {
        string fullTablenameGradeCutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");

        // Targets the section in the hidden fields, so LoadGradeValueData must have run for the
        // current selection first.
        int courseNumber = Convert.ToInt32(hdn_course_number.Value);
        int secID = Convert.ToInt32(hdn_course_section_id.Value);
        int termCode = Convert.ToInt32(hdn_grade_term_code.Value);
        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(courseNumber, secID);
        DataTable defaultGradeCutoffs = LoadDefaultCutoffs();
        string sql_insert = "";
        // The existing cutoffs of the section are deleted before the defaults are inserted, all in
        // one transaction. If there are no defaults, only the delete runs and the section is left
        // empty. For example, three default rows produce one DELETE followed by three INSERTs.
        string sql_delete = "DELETE FROM " + fullTablenameGradeCutoffs +
                                  " WHERE TeacherNumber = " + teacherNum + " AND CourseNumber = " + courseNumber +
                                  " AND SectionID = " + secID + " AND GradeTermCode = " + termCode +
                                  ";";

        for (int i = 0; i < defaultGradeCutoffs.Rows.Count; i++)
        {

            int gradeIndex = Convert.ToInt32(defaultGradeCutoffs.Rows[i]["GradeNumber"]);
            double gradeCutoff = Convert.ToDouble(defaultGradeCutoffs.Rows[i]["CutoffNumber"]);
            int ruleLimit = Convert.ToInt32(defaultGradeCutoffs.Rows[i]["LogicRuleLimitNumber"]);
            sql_insert = sql_insert + "INSERT INTO " + fullTablenameGradeCutoffs +
                        " (TeacherNumber, CourseNumber, SectionID, GradeTermCode, GradeNumber, CutoffNumber, LogicRuleLimitNumber) VALUES(" + teacherNum +
                        ", " + courseNumber + ", " + secID + ", " + termCode + ", " + gradeIndex + ", " + gradeCutoff + ", " + ruleLimit + ");";
        }
        DataAccess.RunNonQueryTransaction(sql_delete + sql_insert);

        // Returns what was actually stored, re-read and joined with grade names.
        DataTable copiedDefaultGradeCutoffs = LoadGradeValueData();
        return copiedDefaultGradeCutoffs;
    }
    /// <summary>
    /// Loads Default Grade Cutoffs When Grade Level Is Not Selected
    /// </summary>
    protected void lb_add_defaults_Click(object sender, EventArgs e)
    {
        // Overwrites any cutoffs the section already has with the defaults.
        DataTable teacherCourseSectionGradeCutoffs = CopyDefaultCutoffs();
        gv_main.DataSource = teacherCourseSectionGradeCutoffs;
        gv_main.DataBind();
        if (teacherCourseSectionGradeCutoffs.Rows.Count > 0)
        {
            btn_copy.Enabled = true;
        }
        else
        {
            btn_copy.Enabled = false;
        }
        update_panel_main.Update();
    }
    #endregion

    #region Grade Scale Based Methods

    protected void LoadGradeScaleBased()
    {
        // Reads the grading settings of the selected section, parsing the list value the same way
        // as LoadGradeValueData.
        string fullTablenameGradeCalculation = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        string courseNumberSection = lbox_courses.SelectedValue;
        int courseNoSectionSplit1 = courseNumberSection.IndexOf("X");
        int courseNoSectionSplit2 = courseNoSectionSplit1 + 1;
        int courseNoSectionSplit3 = courseNumberSection.IndexOf("Y");
        int courseNoSectionSplit4 = courseNoSectionSplit3 + 1;
        int courseNoSectionSplit5 = courseNumberSection.Length;
        string cn = courseNumberSection.Substring(0, courseNoSectionSplit1);
        string sn = courseNumberSection.Substring(courseNoSectionSplit2, courseNoSectionSplit3 - courseNoSectionSplit2);
        string gtc = courseNumberSection.Substring(courseNoSectionSplit4, courseNoSectionSplit5 - courseNoSectionSplit4);
        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(cn), Convert.ToInt32(sn));
        DataTable gradeCalculation =
            DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType , IsGradeScaleBased , GradeScaleMax FROM " +
                                fullTablenameGradeCalculation + " WHERE TeacherNumber = " + teacherNum + " AND CourseNumber = " +
                                cn + " AND SectionID = " + sn + " AND GradeTermCode = " +
                                Convert.ToInt32(gtc) + ";");
        // When the section has no calculation row, one is inserted with type 1, not scale based,
        // max 0. This means the UPDATE in btn_grade_scale_Ok_Click always finds a row.
        if (gradeCalculation.Rows.Count > 0)
        {
            cb_grade_scale_based.Checked = Convert.ToBoolean(gradeCalculation.Rows[0]["IsGradeScaleBased"]);
            txt_grade_scale_max.Text = gradeCalculation.Rows[0]["GradeScaleMax"].ToString();
        }
        else
        {
            DataAccess.RunNonQueryTransaction("INSERT INTO " + fullTablenameGradeCalculation + " (TeacherNumber, CourseNumber, SectionID, GradeTermCode, GradeCalculationType, IsGradeScaleBased, GradeScaleMax)VALUES (" + teacherNum +
                ", " + cn + ", " + sn + " , " + Convert.ToInt32(gtc) + ", 1, 0, 0);");
            cb_grade_scale_based.Checked = false;
            txt_grade_scale_max.Text = "0";
        }
        // Applies the enabled state of the max box to match the checkbox just loaded.
        ManageGradeScaleBased();
    }
    /// <summary>
    /// Grade Scale Checkbox Auto Postback
    /// </summary>
    protected void cb_grade_scale_based_CheckedChanged(object sender, EventArgs e)
    {
        ManageGradeScaleBased();
    }

    protected void ManageGradeScaleBased()
    {
        // The max box can only be edited when grade-scale based is checked.
        if (cb_grade_scale_based.Checked == true)
        {
            txt_grade_scale_max.CssClass = "textbox";
            txt_grade_scale_max.Enabled = true;
        }
        else
        { txt_grade_scale_max.CssClass = "textbox_readonly";
            txt_grade_scale_max.Enabled = false;
        }
        update_panel_main.Update();
    }
    /// <summary>
    /// Grade Scale Postback
    /// </summary>
    protected void btn_grade_scale_Ok_Click(object sender, EventArgs e)
    {
        string fullTablenameGradeCalculation = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        bool gradeScale = cb_grade_scale_based.Checked;
        // The max must be an integer. Empty or non-numeric text makes Convert.ToInt32 throw.
        int gradeScaleMax = Convert.ToInt32(txt_grade_scale_max.Text);
        int courseNumber = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int termCode = Convert.ToInt32(hdn_grade_term_code.Value);
        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(course_section_id));

        DataAccess.RunNonQueryTransaction("UPDATE " + fullTablenameGradeCalculation + " SET IsGradeScaleBased = " + gradeScale + " , GradeScaleMax = " + gradeScaleMax +
                        " WHERE TeacherNumber = " + teacherNum + " AND CourseNumber = " + courseNumber +
                                            " AND SectionID = " + course_section_id + " AND GradeTermCode = " + termCode +
                                            ";");

        // Re-reads the stored settings so the controls show what was saved, then rebinds the
        // cutoffs.
        LoadGradeScaleBased();
        LoadGradeValues();
        update_panel_main.Update();
    }

    protected DataTable LoadGradeValuesInCutoffs()
    {
        string fullTablenameGradeCutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
        string fullTablenameGradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        int courseNumber = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int termCode = Convert.ToInt32(hdn_grade_term_code.Value);
        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(course_section_id));
        // Returns only grade number and grade name pairs for the section's cutoffs, ordered from
        // the highest cutoff down.
        DataTable teacherCourseGradeCutoffs =
            DataAccess.RunSqlQuerywithDataTable("SELECT gc.GradeNumber , gv.Name AS GradeName FROM " +
                                fullTablenameGradeCutoffs + " gc JOIN " + fullTablenameGradeValues +
                                " gv ON gc.GradeNumber = gv.LineNumber WHERE gc.TeacherNumber = " + teacherNum + " AND gc.CourseNumber = " +
                                courseNumber + " AND gc.SectionID = " + course_section_id + " AND gc.GradeTermCode = " + termCode +
                               " ORDER BY gc.CutoffNumber DESC;");
        return teacherCourseGradeCutoffs;
    }
    #endregion
}
