/*
 * Lets a student pick courses when registration is open for their building. On first load the page
 * copies the student row from session into view state and reads the building's registration
 * setting. If registration is open, it fills the available-course list, filtered by grade, and the
 * selected-course list. Picking an available course inserts a ScheduleGrades row. Picking one of
 * the student's own unsectioned selections deletes that row. Both handlers then rebuild both lists
 * from the database through LoadCourseData and UpdateSelectedCourses. The handlers depend on the
 * ref number kept in view state and in the hidden field.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObveRel;
using TelmeLio;
using Telerik.Web.UI;

public partial class CourseReg : System.Web.UI.Page
{
    #region Page_PreInit
    /// <summary>
    /// One of the first functions to execute in the 
    /// page life cycle.  Sets some page Oject's
    /// properties before control passes
    /// to the Page_Init
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        // Mobile requests get the mobile master and every other request gets the desktop student
        // master; MasterPageFile can only be changed this early, before Page_Init.
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }
    #endregion

    #region str_StuRefNum
    /// <summary>
    /// Returns the value of the StuRefNum property
    /// </summary>
    public string str_StuRefNum
    {
        get
        {
            // Backed by view state so the ref number survives postbacks; before it is set it reads
            // as an empty string, which UpdateSelectedCourses treats as no student loaded.
            string sStuRefNum = (string)ViewState["str_StuRefNum"];
            if (sStuRefNum != null)
                return sStuRefNum;
            else
                return string.Empty;
        }
        set
        {
            ViewState["str_StuRefNum"] = value;
        }
    }
    #endregion

    #region p_studentDt
    /// <summary>
    /// Returns the value of the p_studentDt property
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            // The whole student DataTable round-trips in view state; null means Page_Load has not
            // copied it from session yet, and the helpers below read its first row for the
            // building number.
            DataTable dt_tempDt =
                (DataTable)ViewState["OnlineStudentDT"];
            if (dt_tempDt != null)
                return dt_tempDt;
            else
                return null;
        }
        set
        {
            ViewState["OnlineStudentDT"] = value;
        }
    }

    #endregion

    #region Page_Load
    /// <summary>
    /// Called when the Load lifecyle event occurs.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; postbacks rely on view state and the list handlers
        // to refresh the lists.
        if (!Page.IsPostBack)
        {
            bool RegCheck = false;
            p_studentDt = (DataTable)Student.GetSessionObj("OnlineStudentDT");
            if (p_studentDt != null)
            {
                short building_num = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);

                // The admin-info table name depends on year and building, and only its first row
                // is used.
                string table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building_num);
                string sql_info = "SELECT * FROM " + table_name + ";";

                DataTable dt_gradeInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_info);

                if (dt_gradeInfo.Rows.Count > 0)
                {
                    DataRow dr_gradeInfo = dt_gradeInfo.Rows[0];
                    string strRegChoice = Convert.ToString(dr_gradeInfo["RegChoice"]);
                    // RegChoice "1" closes registration, "2" opens it, and "3" opens it only
                    // inside the date window; any other value, an empty value or a missing admin
                    // row leaves RegCheck false and both panels at their markup visibility.
                    if (strRegChoice != "")
                    {
                        switch (strRegChoice)
                        {
                            case "1":
                                {
                                    RegClosed.Visible = true;
                                    RegOpen.Visible = false;
                                    RegCheck = false;
                                    break;
                                }
                            case "2":
                                {
                                    RegClosed.Visible = false;
                                    RegOpen.Visible = true;
                                    RegCheck = true;
                                    break;
                                }
                            case "3":
                                {
                                    // Each date is turned into its short-date text and parsed
                                    // back, dropping the time of day, so the window covers whole
                                    // days with both ends inclusive: a RegToDate stored with an
                                    // afternoon time still admits that entire day.
                                    DateTime RegFromDate = DateTime.Parse(Convert.ToDateTime(dr_gradeInfo["RegFromDate"]).ToShortDateString());
                                    DateTime RegToDate = DateTime.Parse(Convert.ToDateTime(dr_gradeInfo["RegToDate"]).ToShortDateString());
                                    DateTime today = DateTime.Parse(DateTime.Now.ToShortDateString());

                                    if ((today >= RegFromDate) && (today <= RegToDate))
                                    {
                                        RegClosed.Visible = false;
                                        RegOpen.Visible = true;
                                        RegCheck = true;
                                    }
                                    else
                                    {
                                        RegClosed.Visible = true;
                                        RegOpen.Visible = false;
                                        RegCheck = false;
                                    }
                                    break;
                                }
                        }
                    }
                }

                // The lists are filled and the student panel shown only when registration is open.
                if (RegCheck == true)
                {
                    str_StuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();

                    lbox_selected_courses.Items.Clear();
                    lbox_courses.Items.Clear();

                    // The grade level picks which IsGradeNNChecked column filters the available
                    // courses.
                    int gradeLevel = GetStudentGradeLevel(str_StuRefNum);
                    LoadCourseData(gradeLevel);

                    UpdateSelectedCourses();

                    pnl_student.Visible = true;
                }

                this.update_panel_overall.Update();
            }
            else
            {
                // p_studentDt is null (expired session info).  Redirect to Session_Time_out page.
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }
        } // end if (!Page.IsPostBack)

    } // end Page_Load()
    #endregion

    #region LoadCourseData
    /// <summary>
    /// Loads the list of Current Courses and the 
    /// Semester Courses
    /// </summary>
    /// <param name="gradeLevel"></param>
    protected void LoadCourseData(int gradeLevel)
    {
        
        // The session school year chooses the label column below; the building number comes from
        // the student row, so p_studentDt must already be set.
        short cur_year = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        short building_num = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);

        String strCoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", building_num);
        String strGradeClause = String.Empty;
     
        String strCourseColExt = ""; 

        // The grade is zero-padded to two digits, so grade 9 gives "AND IsGrade09Checked = 1 " and
        // grade 11 gives IsGrade11Checked; a grade of 0 from GetStudentGradeLevel yields
        // IsGrade00Checked.
        strGradeClause = "AND IsGrade" + String.Format("{0:00}", gradeLevel) + "Checked = 1 ";
      

        // From school year 2021 on, the label pairs CourseName with UserCourseID; earlier years
        // pair it with CourseNum, e.g. "Algebra-123".
        if (cur_year >= 2021)
        {
            strCourseColExt = ", CONCAT(CONVERT(CourseName, CHAR), '-', CONVERT(UserCourseID, CHAR)) AS CourseNameNum ";
        }
        else
        {
            strCourseColExt = ", CONCAT(CONVERT(CourseName, CHAR), '-', CONVERT(CourseNum, CHAR)) AS CourseNameNum ";
        }

        // Courses whose name is empty or only spaces are left out, and the rest are ordered by
        // name.
        string strSqlQuery = "SELECT CourseNum " + strCourseColExt +
            ", CourseComment FROM " + strCoursesTableName + " WHERE LENGTH(TRIM(CourseName)) > 0 " +
            strGradeClause + "ORDER BY CourseName ASC;";

       

        DataTable dt_CourseData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSqlQuery);

        lbox_courses.Items.Clear();
        // This control uses CourseName+CourseNo for display purposes, but CourseNo as the ID
        lbox_courses.DataTextField = "CourseNameNum";
        lbox_courses.DataValueField = "CourseNum";
        lbox_courses.DataSource = dt_CourseData;

        lbox_courses.DataBind();

        // Each bound item gets its course comment as tooltip by looking its CourseNum up again in
        // the same table; an item with no matching row keeps no tooltip.
        for (int i = 0; i < lbox_courses.Items.Count; i++)
        {
            String item_value = lbox_courses.Items[i].Value;
            DataRow[] rows_selected = dt_CourseData.Select("CourseNum = '" + item_value + "'");
            if (rows_selected.Length > 0)
            {
                lbox_courses.Items[i].ToolTip = rows_selected[0]["CourseComment"].ToString();
            }
        }

        this.update_panel_overall.Update();
    }
    #endregion

    #region lbox_course_list_clicked

    /// <summary>
    /// Acts only once UpdateSelectedCourses has filled the hidden ref number, i.e. after a student
    /// has been loaded.
    /// </summary>
    protected void lbox_course_list_clicked(object sender, EventArgs e)
    {
        if (hdn_sturefnum.Value.Length > 0)
        {
            RefreshSelectedCoursesList();
        }
    }

    /// <summary>
    /// Called All Course lists are clicked
    /// </summary>
    protected void RefreshSelectedCoursesList()
    {
        // Add it to database
        string sql_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        long course_num;
        // A non-numeric value ends the handler with nothing inserted and the lists left as they
        // were.
        if (!long.TryParse(this.lbox_courses.SelectedItem.Value, out course_num))
            return;
        // The new row has section 0, no lock and IsStudentAdded 1, which are exactly the rows
        // UpdateSelectedCourses leaves enabled, so the student can remove it again; UpdateDate
        // takes the database's current time.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + sql_ScheduleGrades +
            " (StuRefNum, Courses, Sections, SectionLock, IsStudentAdded, UpdateDate) VALUES (" +
            str_StuRefNum + ", " + course_num.ToString() + ", " + 0.ToString() + ", " + 0.ToString() +
            ", " + 1.ToString() + ", NOW());");
        // Refresh list
        int gradeLevel = GetStudentGradeLevel(str_StuRefNum); 
        // Both lists are rebuilt from the database instead of moving the item by hand, so the
        // credit total, repeat markers and enabled states are recomputed as well.
        LoadCourseData(gradeLevel);
        UpdateSelectedCourses();
        this.update_panel_overall.Update();
        this.lbox_courses.SelectedIndex = -1;  // De-selected the list item
        this.lbox_courses.Focus();
    }
    #endregion

    #region UpdateSelectedCourses()
    /// <summary>
    /// Updates the list of selected courses and shows student info
    /// </summary>
    protected void UpdateSelectedCourses()
    {
        // Same year-dependent label rule as LoadCourseData, so an item reads the same in both
        // lists.
        short cur_year = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
        short building_num = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);
        String sql_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", building_num);
        String sql_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        DataTable dt_SelectedCourses = new DataTable();
        DataTable dt_studentInfo = new DataTable();

        lbox_selected_courses.Items.Clear();

        // With an empty ref number dt_studentInfo stays empty, so the list stays cleared and the
        // credit label and item flags below are left untouched.
        if (str_StuRefNum.Length > 0)
        {
            dt_studentInfo = NorleTro.Student.LoadStudentInfoByRefNum(str_StuRefNum);

            lbl_student_name_data.Text = dt_studentInfo.Rows[0]["FullName"].ToString();
            lbl_grade_data.Text = dt_studentInfo.Rows[0]["Grade"].ToString();
            lbl_student_id_data.Text = dt_studentInfo.Rows[0]["StudentID"].ToString();
            // The hidden field gates lbox_course_list_clicked and supplies the student number to
            // the repeat check below.
            hdn_sturefnum.Value = dt_studentInfo.Rows[0]["StuRefNum"].ToString();
            pnl_student.Visible = true;
        }

        if (dt_studentInfo.Rows.Count > 0 && dt_studentInfo.Rows[0]["StuRefNum"].ToString().Length > 0)
        {
            String col_extension = "";
            if (cur_year >= 2021)
            {
                col_extension = ", CONCAT(CONVERT(CourseName, CHAR), '-', CONVERT(UserCourseID, CHAR)) AS CourseNameNum ";
            }
            else
            {
                col_extension = ", CONCAT(CONVERT(CourseName, CHAR), '-', CONVERT(CourseNum, CHAR)) AS CourseNameNum ";
            }
            // CrsSec joins course and section with an underscore, e.g. course 123 in section 0
            // gives "123_0", and is each item's value because one course can appear in several
            // sections; lbox_selected_courses_SelectedIndexChanged splits it again. ModWeight
            // starts at 0.000 and is filled by the weight loop below.
            string sql_query = "SELECT sg.Courses " +
                ", CONCAT(CONVERT(sg.Courses, CHAR(4)), '_', CONVERT(sg.Sections, CHAR(4))) AS CrsSec " +
                 col_extension +
                ", c.CourseName " +
                ", c.CourseComment " +
                ", sg.Sections " +
                ", sg.SectionLock" +
                ", c.Weight " +
                ", c.CourseTermType" +
                ", 0.000 AS ModWeight " +
                ", sg.IsStudentAdded " +
                "FROM " + sql_ScheduleGrades + " sg " +
                "JOIN " + sql_Courses + " c " +
                "ON sg.Courses = c.CourseNum " +
                "WHERE sg.StuRefNum = " + dt_studentInfo.Rows[0]["StuRefNum"].ToString() +
                " ORDER BY c.CourseName;";

            dt_SelectedCourses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_query);

            lbox_selected_courses.DataTextField = "CourseNameNum";
            lbox_selected_courses.DataValueField = "CrsSec";
            lbox_selected_courses.DataSource = dt_SelectedCourses;
            lbox_selected_courses.DataBind();

            for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
            {
                String item_value = lbox_selected_courses.Items[i].Value;
                // Tooltips are matched by CrsSec, since CourseNum alone may occur in more than one
                // row.
                DataRow[] rows_selected = dt_SelectedCourses.Select("CrsSec = '" + item_value + "'");

                if (rows_selected.Length > 0)
                {
                    lbox_selected_courses.Items[i].ToolTip = rows_selected[0]["CourseComment"].ToString();
                }
            }
            if (dt_SelectedCourses.Rows.Count > 0)
            {
                // Loop through all the records above for borderline courses and determine the
                // weights for each
                for (int iInner = 0; iInner < dt_SelectedCourses.Rows.Count; iInner++)
                {
                    // Each row's credit contribution goes into ModWeight, which is summed
                    // afterwards.
                    int iCurrCourseNo = Convert.ToInt32(dt_SelectedCourses.Rows[iInner]["Courses"]);
                    int iCurrCourseTermType = Convert.ToInt32(dt_SelectedCourses.Rows[iInner]["CourseTermType"]);
                    double dCourseWeight = Convert.ToDouble(dt_SelectedCourses.Rows[iInner]["Weight"]);
                    // Despite the names, iSectionLock holds Sections and iSectionsLock holds
                    // SectionLock; a row counts as scheduled when either is above zero.
                    int iSectionLock =
                        Convert.ToInt32(dt_SelectedCourses.Rows[iInner]["Sections"]);
                    int iSectionsLock =
                        Convert.ToInt32(dt_SelectedCourses.Rows[iInner]["SectionLock"]);
                    // A scheduled row of term type 1 counts half its weight and one of type 17 a
                    // third, rounded to three places away from zero: weight 1.0 at type 17 gives
                    // 0.333. Other term types keep the full weight.
                    if (iSectionLock > 0 || iSectionsLock > 0)
                    {
                        // look for leading and trailing
                        if (iCurrCourseTermType == 1)
                        {
                            // look for leading and trailing
                            // if there is a leading or trailing, force the correct weight
                            dt_SelectedCourses.Rows[iInner]["ModWeight"] =
                                Math.Round((dCourseWeight / 2), 3, MidpointRounding.AwayFromZero);
                        }
                        else if (iCurrCourseTermType == 17)
                        {
                            // look for leading and trailing
                            // if there is a leading or trailing, force the correct weight
                            dt_SelectedCourses.Rows[iInner]["ModWeight"] =
                                Math.Round((dCourseWeight / 3), 3, MidpointRounding.AwayFromZero);
                        }

                        else
                        {
                            // look for leading and trailing
                            // if there is a leading or trailing, force the correct weight
                            dt_SelectedCourses.Rows[iInner]["ModWeight"] = dCourseWeight;
                        }
                    }
                    else
                    {
                        // An unscheduled row keeps its full weight, and for term types 1 and 17 it
                        // zeroes every other row of the same course that has section 0 or a lock.
                        // Rows are visited in order, so a zeroed row later sets its own ModWeight
                        // when its turn comes, and a later row can zero an earlier one.
                        if (iCurrCourseTermType == 1)
                        {
                            // look for leading and trailings
                            // if there is a leading or trailing, force the correct weight
                            for (int iInner2 = 0; iInner2 < dt_SelectedCourses.Rows.Count; iInner2++)
                            {
                                if (Convert.ToInt32(dt_SelectedCourses.Rows[iInner2]["Courses"]) ==
                                    iCurrCourseNo)
                                {
                                    if (iInner2 != iInner)
                                    {
                                        if (Convert.ToInt32(dt_SelectedCourses.Rows[iInner2]["Sections"]) ==
                                            0 || Convert.ToInt32(dt_SelectedCourses.Rows[iInner2]["SectionLock"]) >
                                            0)
                                        {
                                            dt_SelectedCourses.Rows[iInner2]["ModWeight"] = 0;
                                        }
                                    }
                                }
                            }
                        }
                        else if (iCurrCourseTermType == 17)
                        {
                            // look for leading and trailings
                            // if there is a leading or trailing, force the correct weight
                            for (int iInner2 = 0; iInner2 < dt_SelectedCourses.Rows.Count; iInner2++)
                            {
                                if (Convert.ToInt32(dt_SelectedCourses.Rows[iInner2]["Courses"]) ==
                                        iCurrCourseNo)
                                {
                                    if (iInner2 != iInner)
                                    {
                                        if (Convert.ToInt32(dt_SelectedCourses.Rows[iInner2]["Sections"]) ==
                                            0 || Convert.ToInt32(dt_SelectedCourses.Rows[iInner2]["SectionLock"]) >
                                            0)
                                        {
                                            dt_SelectedCourses.Rows[iInner2]["ModWeight"] = 0;
                                        }
                                    }
                                }
                            }

                        }

                        dt_SelectedCourses.Rows[iInner]["ModWeight"] = dCourseWeight;
                    }
                }
                // The total is the sum of ModWeight rounded to three places and shown with three
                // decimals, e.g. 0.5 plus 1.0 gives "1.500".
                double dSum = Math.Round(Convert.ToDouble(dt_SelectedCourses.Compute("SUM(ModWeight)", "")), 3, MidpointRounding.AwayFromZero);

                lbl_Credits_results.Text = dSum.ToString("N3");
                               
            }
            else
            {
                // With no selected rows the credit text is "0.00".
                lbl_Credits_results.Text = "0.00";
            }
        }

        // Repeat checks look at the school year after the one in session.
        int fromYear = Convert.ToInt32(Context.Session["schoolSpecsYear"]) + 1;
        foreach (DataRow dr in dt_SelectedCourses.Rows)
        {
            int iCourseNo = Convert.ToInt32(dr["Courses"].ToString());
            string strCrsSec = dr["CrsSec"].ToString();
            int iSectionNo = Convert.ToInt32(dr["Sections"].ToString());
            int Sections_Lock = Convert.ToInt32(dr["SectionLock"]);
            bool bIsStudentAdded = Convert.ToBoolean(dr["IsStudentAdded"]);

            // Items are matched to rows by CrsSec to apply the repeat marker and enabled state.
            foreach (RadListBoxItem curItem in lbox_selected_courses.Items)
            {
                if (curItem.Value.Equals(strCrsSec))
                {
                    String prior_crs = "";
                    // When the student already took the course, the label gets a leading asterisk
                    // and its title shows the prior_crs text filled by the check.
                    if (ScheduleUtils.CheckForStudentRepeatingCourse(Convert.ToInt64(hdn_sturefnum.Value),
                        Convert.ToInt32(iCourseNo), fromYear.ToString(), building_num, ref prior_crs))
                    {
                        curItem.Text = "*" + dr["CourseNameNum"].ToString();
                        curItem.Attributes.Add("title", prior_crs);
                    }
                    // Only items the student added that have no section and no lock stay enabled;
                    // school-placed, sectioned or locked rows can't be picked for removal.
                    if (iSectionNo > 0 || Sections_Lock > 0 || bIsStudentAdded == false)
                    {
                        curItem.Enabled = false;
                    }
                }
            }

        }

        this.update_panel_overall.Update();
    }
    #endregion

    #region GetStudentGradeLevel
    /// <summary>
    /// Returns the grade level for a particular student
    /// </summary>
    /// <param name="StuRefNum"></param>
    /// <returns></returns>
    protected Int16 GetStudentGradeLevel(String StuRefNum)
    {
        // Returns 0 when no Students row matches; the programmer prompt is raised first and the 0
        // then reaches the grade filter.
        Int16 nGradeLevel = 0;

        String sql_Students = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable dt_Temp =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT Grade" +
                    " FROM " + sql_Students +
                    " WHERE StuRefNum = " + StuRefNum  + ";"
            );
        if (dt_Temp.Rows.Count == 0)
        {
            SqlGenericFunctions.PromptProgrammer("We should have found Student Ref " + StuRefNum + " in the table but it isn't there. Find out what happened.");
        }
        else
        {
            nGradeLevel = Convert.ToInt16(dt_Temp.Rows[0]["Grade"]);
        }

        return nGradeLevel;
    }
    #endregion

    #region lbox_selected_courses_SelectedIndexChanged
    /// <summary>
    /// Fires after an item in the Selected Courses Box
    /// has been clicked.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lbox_selected_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        string sql_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        int iLastUnderscoreIndex = 0;
        string strCourseNo = "";
        string strSectionNo = "";

        // delete it from database
        string strTemp = lbox_selected_courses.SelectedItem.Value;
        // The value is the CrsSec string; splitting at the last underscore turns "123_0" into
        // course "123" and section "0". Any X or ! markers are stripped from the section part
        // before it is compared.
        iLastUnderscoreIndex = strTemp.LastIndexOf("_");
        strCourseNo = strTemp.Substring(0, iLastUnderscoreIndex);
        strSectionNo = strTemp.Substring(iLastUnderscoreIndex + 1);
        strSectionNo = strSectionNo.Replace("X", "");
        strSectionNo = strSectionNo.Replace("!", "");

        long course_num;
        // Only section-0 rows with a numeric course number are deleted, matching the items left
        // enabled; the delete is limited to this student, that course and section 0.
        if (strSectionNo.Equals("0") && long.TryParse(strCourseNo, out course_num))
        {
            lbox_selected_courses.Items.Remove(lbox_selected_courses.SelectedItem);
            DataAccess.RunNonQueryTransaction
                ("DELETE FROM " + sql_ScheduleGrades + " WHERE StuRefnum = " +
                    str_StuRefNum + " AND Courses = " + course_num.ToString() +
                    " AND Sections = " + strSectionNo + ";");
        }
        // refresh list
        int gradeLevel = GetStudentGradeLevel(str_StuRefNum);   
        // The lists are rebuilt even when nothing was deleted, restoring the item if it was not
        // removable.
        LoadCourseData(gradeLevel);     
        UpdateSelectedCourses();
        this.update_panel_overall.Update();
        this.lbox_courses.SelectedIndex = -1;  // de-select the list item
        this.lbox_courses.Focus();

    } // end lbox_selected_courses_SelectedIndexChanged()
    #endregion


}
