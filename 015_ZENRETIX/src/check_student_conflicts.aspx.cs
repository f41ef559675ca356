/*
 * Runs a student schedule conflict report, either for a grade range or for a hand-picked list of
 * students, by handing the work to a web service proxy kept in session. Page_Load rebuilds the
 * proxy when the session lost it or the progress call fails, then fills the grade and student
 * pickers on first load. The show-report handler builds a one-row settings table and a filtered
 * student table and sends both to the service, either blocking or asynchronously. In the async
 * path, the IAsyncResult in session and the settings ID in Session["WebserviceUID"] let the timer
 * tick, cancel and abort handlers on later postbacks poll or stop the same job. The repeater binds
 * the per-student table or the summary table, and the small formatting helpers are called from its
 * markup.
 */
using System;
using System.Data;
using ZENRETIX.TorreLia;

public partial class check_student_conflicts : System.Web.UI.Page
{
    TorreLia AnalysisService;
    ProgressValues pv;
    private int[] gradeTotals = new int[256];
    private int[] gradeConflicts = new int[256];
    /// <summary>
    /// Sized for ten entries, zero-filled at construction.
    /// </summary>
    private int[] loop = new int[10];
    /// <summary>
    /// When false, the report button only validates the selection and does nothing further.
    /// </summary>
    private bool utilize_webservice = true;
    /// <summary>
    /// Chooses between the Begin/End polling path driven by timer1 and a single blocking
    /// BuildAnalysisArrays call.
    /// </summary>
    private bool runAsync = true;

    protected void Page_Load(object sender, EventArgs e)
    {

        bool needToConnectAgain = false;
        AnalysisService = Session["CurrentServiceProxy"] as TorreLia;
        if (AnalysisService == null)
        {
            needToConnectAgain = true;
        }

        // A null proxy from session or a missing WebserviceUID makes this line throw, and the
        // catch turns either case into a reconnect.
        try
        {
            pv = AnalysisService.GetProgressValues(Session["WebserviceUID"].ToString());
        }
        catch
        {
            needToConnectAgain = true;
        }

        // Runs on the first request and on any postback where the proxy could not answer.
        if (!Page.IsPostBack || needToConnectAgain)
        {
            // When logged into the district, the in-district panel is shown and the method returns
            // here, so no new proxy is made and the pickers below are not filled.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // The new proxy gets a fresh cookie container and goes into session, so later
            // postbacks reuse the same service session.
            AnalysisService = new TorreLia();
            AnalysisService.CookieContainer = new System.Net.CookieContainer();
            Session["CurrentServiceProxy"] = AnalysisService;
  
            
            short building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string dateRange = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            // Opens the service session for the current school year key and the building number
            // from the license specs.
            AnalysisService.InitializeSession(dateRange, building_num.ToString());

        }

        if (!Page.IsPostBack)
        {
            string first_char;
            // Only the first character of the "a" query value matters: "2" opens list mode and
            // anything else, including a missing value, opens grade-range mode.
            string arg = Request.QueryString["a"]?? "";
            if (arg.Length > 0)
            {
                first_char = arg.Substring(0, 1);
            }
            else
            {
                first_char = "1";
            }

            if (first_char == "2")
            {
                rbl_students.SelectedIndex = 1;
                pnl_students1.Visible = false;
                pnl_students2.Visible = true;
            }
            else
            {
                rbl_students.SelectedIndex = 0;
                pnl_students1.Visible = true;
                pnl_students2.Visible = false;
            }

            lbox_student_main.Attributes.Add("onClick", "return SelectStudent(self.form1);");
            lbox_selected_students.Attributes.Add("onClick", "return UnselectStudent(self.form1);");
            string control_findClientID = txt_find.ClientID.ToString();
            string control_studentsClientID = lbox_student_main.ClientID.ToString();
            // The rendered client IDs are put into the script so the client-side search can find
            // both controls after ASP.NET renames them.
            this.txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + control_findClientID + "' , '" + control_studentsClientID + "');");

            LoadGrades();
            LoadStudentNames();
        }


    }

    /// <summary>
    /// Binds the same grade table to both dropdowns and preselects the first and last items, so the
    /// default range spans every grade returned.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadGradesDistrict();
        }
        else
        {
            dt = NorleTro.Student.LoadGradesBuilding();
        }

        ddl_student_from.DataTextField = "Grade";
        ddl_student_from.DataValueField = "Grade";
        ddl_student_from.DataSource = dt;
        ddl_student_from.DataBind();

        ddl_student_to.DataTextField = "Grade";
        ddl_student_to.DataValueField = "Grade";
        ddl_student_to.DataSource = dt;
        ddl_student_to.DataBind();

        ddl_student_from.SelectedIndex = 0;
        ddl_student_to.SelectedIndex = ddl_student_to.Items.Count - 1;
    }

    /// <summary>
    /// Shows each student's FullName and uses StuRefNum as the item value; the district or building
    /// loader is chosen by the current login.
    /// </summary>
    protected void LoadStudentNames()
    {
        bool activeStudentsOnly = true;
        DataTable dt = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadStudentNamesDistrict(activeStudentsOnly, true, true);
        }
        else
        {
            dt = NorleTro.Student.LoadStudentNamesBuilding(activeStudentsOnly, true, true);
        }

        lbox_student_main.DataTextField = "FullName";
        lbox_student_main.DataValueField = "StuRefNum";
        lbox_student_main.DataSource = dt;
        lbox_student_main.DataBind();
        lbox_student_main.SelectedIndex = 0;
    }

    protected void btn_show_report_Click(object sender, EventArgs e)
    {
        string connString = TelmeLio.DataAccess.ConnectionString();
        string studentString = "";
        int gradeFrom;
        int gradeTo;
        // Both grade dropdowns are parsed even in list mode, where the values are not used.
        gradeFrom = Convert.ToInt16(ddl_student_from.Text);
        gradeTo = Convert.ToInt16(ddl_student_to.Text);

        // Index 1 is list mode: the hidden field holds comma-separated StuRefNum values, and each
        // one becomes a StuRefNum=n term joined with OR.
        if (rbl_students.SelectedIndex == 1)
        {
            string temp = hdn_selected_students.Value;
            string studentRef = "";
            int commaPos = 0;
            int seqNo = 0;

            while (temp.Length > 0)
            {
                commaPos = temp.IndexOf(",");
                // Only text before a comma is taken as an ID, and entries that don't parse as a
                // long are dropped. For "12, 34," the loop adds 12, trims the rest to "34,", adds
                // 34, then finds the comma at the last position and empties temp.
                if (commaPos > 0)
                {
                    studentRef = temp.Substring(0, commaPos);

                    long studentRefNum;
                    if (long.TryParse(studentRef.Trim(), out studentRefNum))
                    {
                        if (studentString.Length > 0)
                        {
                            studentString = studentString + " OR ";
                        }

                        studentString = studentString + "StuRefNum=" + studentRefNum;
                        seqNo = seqNo + 1;
                    }
                }

                if (commaPos < temp.Length - 1)
                {
                    temp = temp.Substring(commaPos + 1).Trim();
                }
                else
                {
                    temp = "";
                }

            }
        }
        else
        {
            // Grade-range mode always produces a non-empty filter, so the empty-selection check
            // below can only trigger in list mode.
            studentString = "Grade>=" + gradeFrom + " AND Grade<=" + gradeTo;
        }

        // An empty filter means no valid IDs were found; the client gets an alert and nothing is
        // sent to the service.
        if (studentString.Length <= 1)
        {
            const string NoSelectionScript = "<script language='javascript'>alert('You must select at least one student to analyze.'); </script>";
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoSelectionScript", NoSelectionScript, false);
            return;
        }

        if (utilize_webservice)
        {
            btn_print.Visible = true;
            btn_print.Enabled = false;

            CurrentUserSettings currUser = (CurrentUserSettings)Session["currUserObject"];
            // Joins the client number, user name, building number and school year with dots. The
            // service uses this as the key for progress, cancel and abort, so every handler must
            // pass the same value.
            string settingsID = Lic_Specs.CurrentBuildingSpecs().lic_ClientNum + "." + currUser.UserName + "." + Lic_Specs.CurrentBuildingSpecs().lic_Number + "." + System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();


            Session["WebserviceUID"] = settingsID; //for progress web service, Progress javascript function will need this ID


            // A SELECT with no FROM returns one row of literal values that carries every report
            // option to the service. Checkbox and report-type booleans are appended as True/False,
            // and the table names come from the year and building helpers.
            string sqlSelect = "SELECT " + ScheduleUtils.GetDaysInWeek() + " AS DaysInWeek, " + ScheduleUtils.GetPeriodsPerDay() + " AS Periods, '" + SqlTableDefinitions.GetYearAndBuildingNumTablename(@"Courses") + "' AS CourseTable, '" + SqlTableDefinitions.GetYearAndBuildingNumTablename(@"CourseSections") + "' AS CourseSectionTable, '" + SqlTableDefinitions.GetYearAndBuildingNumTablename(@"CourseSectionsDays") + "' AS CourseSectionDaysTable, '" + SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo") + "' AS AdminInfoTable, '" + (Lic_Specs.IsSIFEnabledClient() ? "1" : "0") + "' AS IsSIFEnabledClient, '" + SqlTableDefinitions.GetAYearTablename("Students") + "' AS StudentTable, '" + SqlTableDefinitions.GetAYearTablename("ScheduleGrades") + "' AS ScheduleGradesTable, '" + SqlTableDefinitions.GetYearAndBuildingNumTablename(@"SysInfo_DaysCycle") + "' AS DaysCycleTable, " + rbl_select_timeframe.SelectedIndex + " AS ScheduleChoice, " + chk_backtoback_quarters.Checked + " AS QtrsBackToBack, " + chk_4qtrs_b2b_same_per_and_teacher.Checked + " AS FourQtrsBackToBackSamePeriodAndTeacher, " + chk_4qtrs_b2b_same_per.Checked + " AS FourQtrsBackToBackSamePeriod, " + chk_diffterms_trimesters.Checked + " AS TrisNotSameTerm, '" + System.Web.HttpContext.Current.Session["schoolSpecsYear"]?.ToString() + "' AS SchoolYear, " + (rbl_report_type.SelectedIndex == 2) + " AS SummaryOnly, " + (rbl_report_type.SelectedIndex == 1) + " AS ConflictsOnly";

            DataTable settingsPassed = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlSelect);
            settingsPassed.TableName = "Settings";

            string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
            // The grade filter or the OR-list is wrapped in parentheses so it combines correctly
            // with the fixed AND conditions. Sorting ignores apostrophes in last names.
            DataTable students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , StuRefNum , LastName , FirstName , Grade , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName  FROM " + tableStudents + " s"
                 + "  WHERE LastName <> ''"
                 + "  AND FirstName <> ''"
                 + "  AND IsMember"
                 + "  AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number
                 + "  AND (" + studentString + ")"
                 + " ORDER BY " + "REPLACE(LastName, '''', ''), FirstName, MiddleName" + ";");
            students.TableName = "Students";

            // The service receives the settings and student tables together in one DataSet, named
            // "Settings" and "Students".
            DataSet dsToSend = new DataSet();
            dsToSend.Tables.Add(settingsPassed);
            dsToSend.Tables.Add(students);

            if (runAsync)
            {
                btn_show_report.Enabled = false;
                // The async handle goes into session because Timer1_Tick runs on a later request
                // and needs it to call EndBuildAnalysisArrays.
                IAsyncResult myIASyncResult = AnalysisService.BeginBuildAnalysisArrays(settingsID, dsToSend, connString, null, null);

                Session["MyIASyncResult"] = myIASyncResult;
                lbl_progress.Text = "";
                pnl_progress.Visible = true;
                timer1.Enabled = true;
                this.update_panel_search.Update();
            }
            else
            {
                btn_show_report.Enabled = false;
                this.update_panel_search.Update();

                DataSet outputStudents = AnalysisService.BuildAnalysisArrays(settingsID, dsToSend, connString);

                // Report type index 2 is summary only and binds Tables[2]. The other report types
                // bind the per-student Tables[0].
                if (rbl_report_type.SelectedIndex != 2)
                {
                    rpt_students.Visible = true;
                    rpt_summary.Visible = false;
                    rpt_students.DataSource = outputStudents.Tables[0];
                    rpt_students.DataBind();
                }
                else
                {
                    rpt_students.Visible = false;
                    rpt_summary.Visible = true;
                    rpt_summary.DataSource = outputStudents.Tables[2];
                    rpt_summary.DataBind();
                }

                btn_show_report.Enabled = true;
                btn_print.Enabled = true;
                this.update_panel_search.Update();
                this.update_panel_data.Update();
            }

        }
    }

    protected void btn_cancel_Click(object sender, EventArgs e)
    {
        // Reads the progress first, then passes the last step shown by the timer in lbl_counter to
        // Cancel.
        pv = AnalysisService.GetProgressValues(Session["WebserviceUID"].ToString());

        AnalysisService.Cancel(Session["WebserviceUID"].ToString(),Convert.ToInt32(lbl_counter.Text));
    }

    protected void btn_abort_Click(object sender, EventArgs e)
    {
        AnalysisService.Abort(Session["WebserviceUID"].ToString());
    }


    /// <summary>
    /// Each tick polls the service. Once the async call has completed, it ends the call, binds the
    /// results, stops the timer and re-enables the report button. Then it refreshes the progress
    /// label from the same progress values.
    /// </summary>
    protected void Timer1_Tick(object sender, EventArgs e)
    {
        IAsyncResult myIASyncResult = (IAsyncResult)Session["MyIASyncResult"];
        pv = AnalysisService.GetProgressValues(Session["WebserviceUID"].ToString());

        // If either the session handle or the progress values are missing, the progress panel is
        // hidden and polling stops.
        if (myIASyncResult != null && pv != null)
        {
            if (myIASyncResult.IsCompleted)
            {
                DataSet outputStudents = AnalysisService.EndBuildAnalysisArrays(myIASyncResult);

                if (outputStudents != null)
                {
                    // Uses the SummaryOnly flag from the service's progress values, not the radio
                    // list, to choose the table to show.
                    if (!pv.SummaryOnly)
                    {
                        // An empty per-student table brings up a "no conflicts" alert and disables
                        // printing instead of showing an empty repeater.
                        if (outputStudents.Tables[0].Rows.Count > 0)
                        {
                            rpt_students.Visible = true;
                            rpt_summary.Visible = false;
                            rpt_students.DataSource = outputStudents.Tables[0];
                            rpt_students.DataBind();

                            btn_print.Enabled = true;
                        }
                        else
                        {
                            const string NoConflictsScript = "<script language='javascript'>alert('No conflicts found with selected student(s).'); </script>";
                            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoConflictsScript", NoConflictsScript, false);

                            rpt_students.Visible = false;
                            rpt_summary.Visible = false;
                            btn_print.Enabled = false;
                        }

                    }
                    else
                    {
                        rpt_students.Visible = false;
                        rpt_summary.Visible = true;
                        rpt_summary.DataSource = outputStudents.Tables[2];
                        rpt_summary.DataBind();

                        btn_print.Enabled = true;
                    }

                }

                timer1.Enabled = false;
                pnl_progress.Visible = false;
                this.update_panel_data.Update();

                // Clearing the session handle makes any tick that fires later take the stop branch
                // instead of calling End again.
                Session["MyIASyncResult"] = null;
                myIASyncResult = null;

                btn_show_report.Enabled = true;
                this.update_panel_search.Update();

               


            }

            // A MaxStep of zero is replaced by 1 to avoid dividing by zero. With CurrentStep 3 and
            // MaxStep 8, integer division gives 300/8 = 37, shown as "37% complete (3/8)".
            int divisor = 1;
            if (pv.MaxStep > 0)
            {
                divisor = pv.MaxStep;
            }
            lbl_progress.Text = ((pv.CurrentStep * 100) / divisor).ToString() + "% complete (" + pv.CurrentStep + "/" + divisor + ") " + pv.CurrentProgress;
            
            // btn_cancel_Click later reads this step count back from the label.
            lbl_counter.Text = pv.CurrentStep.ToString();
        }
        else
        {
            pnl_progress.Visible = false;
            timer1.Enabled = false;
        }

    }

    /// <summary>
    /// For each student row, binds the nested schedule repeater to that row's child rows through
    /// the "myrelation" data relation.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
    {

        System.Data.DataRowView drv = e.Item.DataItem as System.Data.DataRowView;
        if (drv != null)
        {
            System.Web.UI.WebControls.Repeater rpt_schedule = e.Item.FindControl("rpt_schedule") as System.Web.UI.WebControls.Repeater;
            if (rpt_schedule != null)
            {
                System.Data.DataView dv = drv.CreateChildView("myrelation");
                // Sorts by InConflict ascending, then ReqElec descending, then term and course
                // number.
                dv.Sort = "InConflict, ReqElec DESC, TermNum, CourseNum";
                rpt_schedule.DataSource = dv;
                rpt_schedule.DataBind();
            }
        }
    }

    /// <summary>
    /// Maps the ReqElec value by its text form: "2" gives "R", "1" gives a single space, and any
    /// other value gives "E".
    /// </summary>
    protected string DisplayReqElec(object value)
    {
        string strValue = value.ToString();
        if (strValue == "2")
        {
            return "R";
        }
        else if (strValue == "1")
        {
            return " ";
        }
        else
        {
            return "E";
        }

    }



    protected void ChangeSettings(object sender, EventArgs e)
    {
        if (rbl_students.SelectedIndex == 1)
        {
            pnl_students1.Visible = false;
            pnl_students2.Visible = true;
        }
        else
        {
            pnl_students1.Visible = true;
            pnl_students2.Visible = false;
        }

        this.update_panel_search.Update();
    }

    /// <summary>
    /// Builds a padded count/total/percent text. When revrse is 1, the count is flipped to courses
    /// without conflicts. For example, 3 conflicts out of 10 gives "No Conflicts    7 /   10=
    /// 70%". A total of 0 leaves the percent at 0 instead of dividing.
    /// </summary>
    protected string ConflictString(int revrse, object conf_count, object tot_count)
    {
        int conflicting_courses = Convert.ToInt16(conf_count);
        int tot = Convert.ToInt16(tot_count);

        int percent = 0;
        string conflicting;

        if (revrse == 1)  //want to see number/percent of courses with NO CONFLICTS
        {
            conflicting = "No Conflicts ";
            if (tot != 0)
            {
                // The percent is computed before conflicting_courses is overwritten, because it
                // needs the original conflict count.
                percent = (tot - conflicting_courses) * 100 / tot;
                conflicting_courses = tot - conflicting_courses;
            }
        }
        else
        {
            conflicting = "Conflicts ";
            if (tot != 0)
            {
                percent = (conflicting_courses * 100) / tot;
            }
        }

        string a = Convert.ToString(conflicting_courses);
        string b = Convert.ToString(tot);
        string c = Convert.ToString(percent);
        conflicting = conflicting + a.PadLeft(4) + " / " + b.PadLeft(4);
        conflicting = conflicting + "=" + c.PadLeft(5) + "%";

        return conflicting;
    }

    /// <summary>
    /// A positive count gives "(n skipped)". Zero or a negative count gives a single space.
    /// </summary>
    protected string SkipString(object skip_count)
    {
        int count = Convert.ToInt16(skip_count);
        string a;
        if (count > 0)
        {
            a = "(" + count + " skipped)";
        }
        else
        {
            a = " ";
        }
        return a;
    }

    /// <summary>
    /// Zero gives normal weight and any other value gives bolder, as an inline CSS declaration.
    /// </summary>
    protected string FontWeight(object set_bold)
    {
        int count = Convert.ToInt16(set_bold);
        string a;
        if (count == 0)
            a = "font-weight: normal";
        else
            a = "font-weight: bolder";
        return a;
    }

    /// <summary>
    /// Formats the server's current local date as the full month name, a two-digit day and a
    /// four-digit year for the printed report.
    /// </summary>
    protected string DateForPrint()
    {
        return DateTime.Now.ToString("MMMM dd, yyyy");
    }
}
