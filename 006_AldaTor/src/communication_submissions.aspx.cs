/*
 * Lets a teacher pick a student and manage that student's communication entries. Pending entries
 * live in IncomingCommunication and can be added, edited and deleted; accepted entries come from
 * Communication and are shown read-only. On the first request Page_Load checks access and stores
 * the district time zone and the all-communication setting in ViewState, and later postbacks rely
 * on those values. Choosing a student loads the student header and sets pStuRefNum, which every
 * later query filters on. Picking a list item binds one record into fv_main, whose ItemCommand
 * handler sends edit, delete, save and cancel to the record methods, and these rebuild the lists
 * and reselect the saved entry.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Data;
using System.Configuration;
using System.Web.Security;
using GalmeNia;
using Telerik.Web.UI;
using System.Web.SessionState;

public partial class communication_submissions : System.Web.UI.Page
{

    /// <summary>
    /// UpdatePendingCommunicationRecord compares UpdateDate values only when this flag is nonzero.
    /// </summary>
    int concurrency_check_flag;

    /// <summary>
    /// Sentinel for HighlightRecordFromCommunicationList that clears the pending list selection;
    /// real record IDs are compared only after both sentinels are checked.
    /// </summary>
    int kSelectNothing = -1;
    /// <summary>
    /// Sentinel for HighlightRecordFromCommunicationList that selects the first pending item, or
    /// clears the selection when the list is empty.
    /// </summary>
    int kSelectFirstRecord = -2;



    //--------------------------------------------
    // BEGIN
    //--------------------------------------------
    public string pStuRefNum
    {
        get
        {
            // Holds the current student's StuRefNum across postbacks. It stays empty until
            // LoadStudentData sets it, and the record queries append it to their WHERE clauses.
            string result = (string)ViewState["StuRefNum"];
            return result == null ? string.Empty : result;
        }

        set
        {
            this.ViewState["StuRefNum"] = value;
        }
    }

    public int pStuRecNumDisc
    {
        get
        {
            // ViewState keeps no default for this key, so the property must be set before it is
            // read; reading it earlier throws because a null entry cannot be unboxed to int.
            return (int)this.ViewState["pStuRecNumDisc"];
        }

        set
        {
            this.ViewState["pStuRecNumDisc"] = value;
        }
    }

    public bool IsAllowTeachersAllCommunication
    {
        get
        {
            // A missing ViewState entry counts as false, so the accepted list stays limited to the
            // current teacher's own entries until Page_Load has loaded the preference.
            if (this.ViewState["IsAllowTeachersAllCommunication"] == null)
                return false;
            return (bool)this.ViewState["IsAllowTeachersAllCommunication"];
        }

        set
        {
            this.ViewState["IsAllowTeachersAllCommunication"] = value;
        }
    }

    public string pDistrictTimeZoneValue
    {
        get
        {
            // Holds the MySQL time zone name that CONVERT_TZ uses in the record queries. It is
            // filled once in Page_Load and returns empty when it was never set.
            string result = (string)ViewState["pDistrictTimeZoneValue"];
            return result == null ? string.Empty : result;
        }

        set
        {
            this.ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    public string pDistrictTimeZoneText
    {
        get
        {
            // Holds the system time zone id passed to TimeZoneInfo.FindSystemTimeZoneById by
            // CurrTime and UpdatePendingCommunicationRecord, so it must be a name that call
            // accepts.
            string result = (string)ViewState["pDistrictTimeZoneText"];
            return result == null ? string.Empty : result;
        }

        set
        {
            this.ViewState["pDistrictTimeZoneText"] = value;
        }
    }
    //--------------------------------------------
    // END
    //--------------------------------------------







    //--------------------------------------------
    // BEGIN
    //--------------------------------------------
    protected void Page_Load(object sender, EventArgs e)
    {
        // The access checks, settings reads and control resets run only on the first request,
        // because their results survive postbacks in ViewState and control state.
        if (!Page.IsPostBack)
        {
            // CHECK IF HIDE HOMEROOM
            if (Lic_Specs.IsHideHomeroomModuleInTeacherSWClient())
            {
                // Response.Redirect with one argument ends the current response, so nothing after
                // it runs for a redirected request.
                Response.Redirect("~/Default.aspx");
            }

            // CHECK IF SUBSTITUTE AND SEE IF SUBSTITUTE HAS ACCESS
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0)
            {
                // A substitute (a SubstituteNumber above 0) gets through only when the session
                // grants gradebook access; other users skip this check.
                if (!Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
                {
                    Context.Response.Redirect("~/NotAuth.aspx");
                }
            }

            // Year number 0 is passed to the table name helper, and the time zone values come from
            // the first row of the result, so the query must return at least one row.
            int theYrNum = 0;
            string dbTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", theYrNum);
            // The time zone values are loaded once and kept in ViewState, and both record loaders
            // and the date save path use them.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + dbTablename + ";");

            pDistrictTimeZoneValue = dt.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dt.Rows[0]["TimeZoneText"].ToString();

            //-----------------------------------
            // Reset
            //-----------------------------------
            cb_all_students.Checked = false;
            //-----------------------------------


            int security_check_status = CheckForTeacherAccess();


            // The connection is only handed to LoadKeyValueFromPreference; the stored text is
            // turned into a bool with "false" as the default key value.
            string connectionString = TelmeLio.DataAccess.ConnectionString();
            MySqlConnection aMS_conn = new MySqlConnection(connectionString);
            IsAllowTeachersAllCommunication = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "IsAllowTeachersAllCommunication", "false", aMS_conn));


            // -------------------------
            // Set focus to only teacher's select wordbox
            // -------------------------
            wc_students.Focus();
             
            // An office user (nonzero OfficeUserID) gets a read-only page; each selection handler
            // below repeats this check because it may re-enable controls.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                // Runs after the other first-load steps so that nothing set earlier in this branch
                // turns the controls back on.
                DisableControls();
            }

        }
        // ----------------------
        // All POST BACKS
        // ----------------------
        btn_insert.Enabled = false;
    }
    //--------------------------------------------
    // END
    //--------------------------------------------




    protected void DisableControls()
    {
        // Disables the insert button and the whole FormView, then refreshes
        // update_panel_communication so the disabled state reaches the browser on partial
        // postbacks.
        btn_insert.Enabled = false;
        fv_main.Enabled = false;
        update_panel_communication.Update();
    }


    //--------------------------------------------
    // BEGIN
    //--------------------------------------------
    protected DataTable LoadStudents(string limit, string filterString)
    {
        // Builds and runs the student search query for the combo box. The "all students" checkbox
        // decides whether results are limited to the current teacher's section and homeroom
        // students.
        string dbStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string dbCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string dbScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        int theTeacher = AldaTor.Gradebook.GetCurrentTeacherNum();

        string strSQL = "";
        // Chooses the row cap: an empty filter with a caller limit becomes "LIMIT 500", and an
        // empty filter with no limit becomes "LIMIT 100000". A non-empty filter keeps the caller's
        // limit, so typing "smi" with "LIMIT 150" returns at most 150 rows.
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        // The filter is placed inside the LIKE patterns below, which match either the display name
        // or the StudentID anywhere in the text.
        filterString = Common_thread_safe.StringCleaner(filterString);

        // The name pattern ends with '*' just like the non-member FullName, so a search text that
        // includes the trailing asterisk can still match.
        string filterStringTest = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR StudentID LIKE '%" + filterString + "%')";

        // Note: The display grade for the student "98" will now say "Adult" to indicate the adult mode grade
        //-------------------------
        // ALL STUDENTS
        //-------------------------
        //  Filtering for all students should be relaxed and allow to search all students who have had
        //  schedules associated with their StuRefNum
        if (cb_all_students.Checked)
        {
            // Two SELECTs are joined by UNION, which also removes duplicate rows. The first finds
            // building students with schedule rows that join to course sections; the second takes
            // building students directly. Both drop grade 98 and apply the same filter. ORDER BY
            // strips apostrophes from LastName, so O'Neil sorts as ONeil.
            strSQL = "SELECT CAST(s.StudentID AS CHAR) AS StudentID \r\n" +
                            ", s.StuRefNum \r\n" +
                            ", s.LastName \r\n" +
                            ", s.FirstName \r\n" +
                            ", s.MiddleName \r\n" +
                            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName \r\n" +
                            ", s.IsMember \r\n" +
                            ", s.Grade \r\n" +
                            ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                       "FROM " + dbStudents + " s \r\n" +
                      "JOIN " + dbScheduleGrades + " sg \r\n" +
                        "ON sg.StuRefNum = s.StuRefNum \r\n" +
                      "JOIN " + dbCourseSections + " cs \r\n" +
                        "ON cs.CourseNum = sg.Courses \r\n" +
                       "AND cs.SectionID = sg.Sections \r\n" +
                      "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " \r\n" +
                        "AND s.Grade <> 98 \r\n" +
                        "" + filterStringTest + " \r\n" +
                          "GROUP BY s.StuRefNum \r\n" +
                              "UNION SELECT CAST(StudentID AS CHAR) AS StudentID \r\n" +
                                              ", s.StuRefNum \r\n" +
                                              ", s.LastName \r\n" +
                                              ", s.FirstName \r\n" +
                                              ", s.MiddleName \r\n" +
                                              ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName \r\n" +
                                              ", s.IsMember \r\n" +
                                              ", s.Grade \r\n" +
                                              ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                                     "FROM " + dbStudents + " s \r\n" +
                                    "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " \r\n" +
                                      "AND s.Grade <> 98 \r\n" +
                                      "" + filterStringTest + " \r\n" +
                                      "GROUP BY StuRefNum \r\n" +
                                    "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " +
                                    "" + limit + ";";
        }
        //-------------------------
        // ONLY THE TEACHER'S STUDENTS
        // NON cb_all_students.Checked
        //-------------------------
        else
        {
            // The first SELECT keeps students in a section where the teacher is the primary
            // teacher, or the additional teacher when Teacher2GradebookAccess is 2. The second
            // adds students whose Homeroom or Homeroom2 is the teacher. UNION merges the two sets,
            // so a homeroom student who is also in a section appears once.
            strSQL = "SELECT CAST(s.StudentID AS CHAR) AS StudentID \r\n" +
                            ", s.StuRefNum \r\n" +
                            ", s.LastName \r\n" +
                            ", s.FirstName \r\n" +
                            ", s.MiddleName \r\n" +
                            ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName \r\n" +
                            ", s.IsMember \r\n" +
                            ", s.Grade \r\n" +
                            ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                       "FROM " + dbStudents + " s \r\n" +
                      "JOIN " + dbScheduleGrades + " sg \r\n" +
                        "ON sg.StuRefNum = s.StuRefNum \r\n" +
                      "JOIN " + dbCourseSections + " cs \r\n" +
                        "ON cs.CourseNum = sg.Courses \r\n" +
                       "AND cs.SectionID = sg.Sections \r\n" +
                      "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " \r\n" +
                        "AND s.Grade <> 98 \r\n" +
                        // ----------------------------
                        "AND (cs.Teacher = " + theTeacher.ToString() + " \r\n" +
                            "OR (cs.AdditionalTeacher1 = " + theTeacher.ToString() + " AND cs.Teacher2GradebookAccess = 2)) \r\n" +
                        // ----------------------------
                        "" + filterStringTest + " \r\n" +
                          "GROUP BY s.StuRefNum \r\n" +
                              "UNION SELECT CAST(StudentID AS CHAR) AS StudentID \r\n" +
                                              ", s.StuRefNum \r\n" +
                                              ", s.LastName \r\n" +
                                              ", s.FirstName \r\n" +
                                              ", s.MiddleName \r\n" +
                                              ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName \r\n" +
                                              ", s.IsMember \r\n" +
                                              ", s.Grade \r\n" +
                                              ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                                     "FROM " + dbStudents + " s \r\n" +
                                    "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " \r\n" +
                                      "AND s.Grade <> 98 \r\n" +
                                      // ----------------------------
                                      "AND (s.Homeroom = " + theTeacher.ToString() + " \r\n" +
                                          "OR s.Homeroom2 =  " + theTeacher.ToString() + ") " +
                                      // ----------------------------
                                      "" + filterStringTest + " \r\n" +
                                      "GROUP BY StuRefNum \r\n" +
                                    "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " +
                                    "" + limit + ";";
        }
        

        // FullName and StudentID are the columns wc_student_ItemsRequested binds as the combo's
        // text and value.
        DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        return (dataTable);
    }


    /// <summary>
    /// Loads one student by StudentID into the header labels and sets pStuRefNum, which the pending
    /// and accepted list queries need, so it runs before either list loads.
    /// </summary>
    protected void LoadStudentData(string StudentID)
    {
        string dbStudents = SqlTableDefinitions.GetAYearTablename("Students");



        // CurrAge divides the days since DateOfBirth by 365.25 and truncates, so 3653 days gives
        // 10.001 and shows as 10.
        string theSQLString = "SELECT StuRefNum \r\n" +
                            ", StudentID \r\n" +
                            ", LastName \r\n" +
                            ", FirstName \r\n" +
                            ", CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF \r\n" +
                            ", Grade \r\n" +
                            ", DATE_FORMAT(DateOfBirth, '%m/%d/%y') AS BirthDate \r\n" +
                            ", TRUNCATE(DATEDIFF(CURDATE(), DateOfBirth)/365.25,0) AS CurrAge \r\n" +
                        " FROM " + dbStudents + " \r\n" +
                        " WHERE StudentID = @StudentID;";

        // Unlike the other queries on this page, this one passes StudentID as a parameter; the
        // using blocks dispose the connection, command and adapter once Fill returns.
        DataTable dtStudents = new DataTable();
        using (MySqlConnection aConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
        using (MySqlCommand aCmd = new MySqlCommand(theSQLString, aConn))
        {
            aCmd.Parameters.AddWithValue("@StudentID", StudentID);
            using (MySqlDataAdapter aAdapter = new MySqlDataAdapter(aCmd))
            {
                aAdapter.Fill(dtStudents);
            }
        }

        // ---------------------------------
        // Load
        // ---------------------------------
        lbl_student_name_data.Text = dtStudents.Rows[0]["FullNameLF"].ToString();
        // Every label reads row 0, so the StudentID must exist in the Students table, or indexing
        // the empty Rows collection throws.
        lbl_student_grade_data.Text = dtStudents.Rows[0]["Grade"].ToString();
        lbl_student_id_data.Text = dtStudents.Rows[0]["StudentID"].ToString();
        // The birth date is shown in mm/dd/yy form followed by the truncated age in parentheses.
        lbl_student_birth_date_data.Text = dtStudents.Rows[0]["BirthDate"].ToString() + " (" + dtStudents.Rows[0]["CurrAge"].ToString() + ")";

        // ---------------------------------
        // Set page level variables for future try.Parse() methods
        // ---------------------------------
        pStuRefNum = dtStudents.Rows[0]["StuRefNum"].ToString();



        // ---------------------------------
        // Update
        // ---------------------------------
        update_panel_student_info.Update();

        // Clears the combo selection so that choosing the same student again still raises
        // SelectedIndexChanged.
        wc_students.SelectedValue = "";
    }


    /// <summary>
    /// LoadStudents reads cb_all_students.Checked directly on the next items request, so this
    /// handler has no work to do.
    /// </summary>
    protected void cb_all_students_OnCheckChanged(object sender, EventArgs e)
    {
    }



    /// <summary>
    /// Fills the combo as the user types, capped at 150 matches; when the text is empty,
    /// LoadStudents replaces the cap with "LIMIT 500".
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        // The limit is passed as SQL text ("LIMIT 150") and is appended to the end of the query as
        // is.
        string theLimit = "LIMIT ";
        string vLimit;
        DataTable s;

        Int16 v;
        v = ((Int16)150);
        vLimit = theLimit + v.ToString();
        s = LoadStudents(vLimit, Common_thread_safe.StringCleaner(e.Text));

        // FullName becomes the visible text and StudentID the value that
        // wc_students_SelectedIndexChanged passes to LoadStudentData.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = s;
        wc_students.DataBind();
    }

    /// <summary>
    /// When a student is chosen, loads that student's header and both lists, puts the form in
    /// read-only mode, enables insert and clears the combo. An empty SelectedValue skips all of
    /// this.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string ss = wc_students.SelectedValue;
        if (ss.Length > 0)
        {
            // This must come before the list loads, because they filter on the pStuRefNum this
            // call sets.
            LoadStudentData(ss);

            fv_main.ChangeMode(FormViewMode.ReadOnly);
             
            btn_insert.Visible = true;
            btn_insert.Enabled = true;

            // LoadPendingCommunicationList also selects and binds the first pending entry, or an
            // empty form when there is none.
            LoadPendingCommunicationList();
            LoadAcceptedCommunicationList();

            // Clearing both value and text leaves the combo ready for the next search.
            wc_students.SelectedValue = "";
            wc_students.Text = "";

            update_panel_top.Update();
            update_panel_communication.Update();
        }


        // Runs last so the office-user lockout overrides the insert button that was enabled above.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }




    /// <summary>
    /// While an insert is in progress, clicking the pending list does not replace the unsaved form.
    /// </summary>
    protected void lbox_communication_pending_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            // Clears the accepted list selection so fv_main_DataBound shows the edit and delete
            // buttons for the pending entry.
            lbox_communication_accepted.SelectedIndex = -1;
            update_panel_communication_records_list_accepted.Update();
             
            // pStuRecNumDisc keeps the selected pending ID, which the cancel paths of
            // fv_main_ItemCommand read back.
            pStuRecNumDisc = Convert.ToInt32(lbox_communication_pending.SelectedValue);
             
            LoadPendingCommunicationRecord(pStuRecNumDisc);

            btn_insert.Enabled = true;
        }

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }



    /// <summary>
    /// Binds one pending entry into fv_main. An ID with no row for pStuRefNum, such as 0, binds
    /// nothing, and the form shows its empty template.
    /// </summary>
    protected void LoadPendingCommunicationRecord(int IncomingCommunicationID)
    {
        string dbIncomingCommunication = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");
        // SystemTimeZoneDefault is read from the app settings and used as the source zone for
        // CONVERT_TZ, so it must be set; it converts stored times into the district zone.
        string theDistrictTimeZoneDefault = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // A time part of exactly midnight is shown as an empty time, because entries saved with a
        // date and no time are stored at 00:00:00. Any other time is converted to the district
        // zone and shown as HH:mm.
        string strSQL = @"SELECT IncomingCommunicationID AS theID 
                                  , StuRefNum 
                                  , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate 
                                  , (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + theDistrictTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                                  ", TeacherNumber " +
                              ", Teacher AS ReportingPerson " +
                                  ", Reason  " +
                                  ", `Action`  " +
                                  ", Detail  " +
                                  ", UpdateDate " +
                              " FROM " + dbIncomingCommunication +
                             " WHERE StuRefNum = " + pStuRefNum +
                               " AND IncomingCommunicationID = " + IncomingCommunicationID.ToString() + ";";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        fv_main.DataSource = dt;
        fv_main.DataBind();

        FormViewRow frvRow = fv_main.Row;
        // The text boxes and label are filled from row 0 after binding, which is safe because a
        // non-empty row means the query returned data.
        if (frvRow.RowType != DataControlRowType.EmptyDataRow)
        {
            ((Label)frvRow.FindControl("lbl_reporting_person_data")).Text = dt.Rows[0]["ReportingPerson"].ToString();
            ((TextBox)frvRow.FindControl("txt_reason")).Text = dt.Rows[0]["Reason"].ToString();
            ((TextBox)frvRow.FindControl("txt_action")).Text = dt.Rows[0]["Action"].ToString();
            ((TextBox)frvRow.FindControl("txt_detail")).Text = dt.Rows[0]["Detail"].ToString();
        }

        update_panel_communication.Update();
    }




    /// <summary>
    /// Switches fv_main to insert mode, hides the insert button and clears the pending selection so
    /// no existing entry is shown as chosen while a new one is typed.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;
         
        HighlightRecordFromCommunicationList(kSelectNothing);

        update_panel_student_info.Update();
    }



    /// <summary>
    /// Uses the server clock and the server's short date and time formats, with no district time
    /// zone conversion.
    /// </summary>
    protected string CurrDateTime()
    {
        return DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
    }


    protected string CurrDate()
    {
        return DateTime.Now.ToShortDateString();
    }


    /// <summary>
    /// Unlike CurrDateTime, this converts the server time to the district zone named by
    /// pDistrictTimeZoneText and returns 24-hour HH:mm, for example 14:05.
    /// </summary>
    protected string CurrTime()
    {
        DateTime currentDateTime = DateTime.Now;
        string localZoneId = pDistrictTimeZoneText;

        TimeZoneInfo localZone = TimeZoneInfo.FindSystemTimeZoneById(localZoneId);

        return TimeZoneInfo.ConvertTime(currentDateTime, localZone).ToString("HH:mm");
    }


    protected string CurrStudent()
    {
        return pStuRefNum;
    }

    /// <summary>
    /// Casts Session["currUserObject"] to CurrentUserSettings, so that object must be in session
    /// when this is called.
    /// </summary>
    protected string CurrUserName()
    {
        return ((CurrentUserSettings)Session["currUserObject"]).UserName;
    }

    /// <summary>
    /// Session["TeacherName"] must be set; its text is what the record writes store as Teacher and
    /// what the accepted list matches as ReportingPerson.
    /// </summary>
    protected string CurrTeacherName()
    {
        return Session["TeacherName"].ToString();
    }

    /// <summary>
    /// Hides the insert button whenever the form is in edit or insert mode, so no second new entry
    /// can start.
    /// </summary>
    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
        }
    }


    /// <summary>
    /// After each bind, sets the edit and delete buttons' visibility from the list selections and
    /// adds a confirm prompt to delete.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {

        Int16 schoolSpecsYear;

        // Reads the session value through HttpContext.Current; Convert.ToInt16 turns a missing
        // value into 0.
        schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        FormViewRow frvRow = fv_main.Row;
        if (frvRow.RowType != DataControlRowType.EmptyDataRow)
        {
            int sReportNum = 0;
            // An empty record number text leaves sReportNum at 0; non-empty text must be a valid
            // integer.
            string sReportNumCTRL = ((TextBox)frvRow.FindControl("txt_recordnumber")).Text;
            if (sReportNumCTRL.Length > 0)
            {
                sReportNum = Convert.ToInt32(sReportNumCTRL);
            }
           

            Button btnEdit = (Button)frvRow.FindControl("btn_edit");
            Button btnDelete = (Button)frvRow.FindControl("btn_delete");

            // An accepted entry is read-only here, so its edit and delete buttons are hidden; the
            // null checks cover templates that lack these buttons.
            if (lbox_communication_accepted.SelectedIndex >= 0)
            {
                if (btnEdit != null)
                    btnEdit.Visible = false;

                if (btnDelete != null)
                    btnDelete.Visible = false;

            }

            // This check runs second, so if both lists somehow had a selection, the pending rule
            // wins and the buttons show.
            if (lbox_communication_pending.SelectedIndex >= 0)
            {

                if (btnEdit != null)
                    btnEdit.Visible = true;

                if (btnDelete != null)
                    btnDelete.Visible = true;
            }


            if (btnDelete != null)
            {
                // The client confirm returns false when the user cancels, which stops the delete
                // postback in the browser.
                btnDelete.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }
        }
    }



    /// <summary>
    /// Refreshes the panel on every mode change so the newly switched template is sent on partial
    /// postbacks.
    /// </summary>
    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        update_panel_communication.Update();
    }





    /// <summary>
    /// Sends each FormView command to the matching record method and puts the form and insert
    /// button back in a consistent state.
    /// </summary>
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // Every command reads txt_recordnumber as an integer, so the current template must hold
        // numeric text there; Convert.ToInt32 throws on empty text.
        int theIncomingCommunicationID = Convert.ToInt32(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        int theNewIncomingCommunicationID = 0;

        switch (e.CommandName)
        {
            //------------------------------------------------------
            // 1. EDIT
            //------------------------------------------------------
            case "EditData":
                // The record is rebound after the mode switch so the edit template gets the
                // current values.
                fv_main.ChangeMode(FormViewMode.Edit);
                 
                btn_insert.Visible = true;
                btn_insert.Enabled = true;


                LoadPendingCommunicationRecord(theIncomingCommunicationID);
                 
                break;

            //------------------------------------------------------
            // 2. DELETE
            //------------------------------------------------------
            case "DeleteData":
                // DeletePendingCommunicationRecord reloads both lists and the first remaining
                // pending entry.
                DeletePendingCommunicationRecord(theIncomingCommunicationID);
                btn_insert.Visible = true;
                btn_insert.Enabled = true;
                break;

            //------------------------------------------------------
            // 4. UPDATE
            //------------------------------------------------------
            case "UpdateEdit":
                // An existing ID takes the UPDATE path; the method returns the same ID, and the
                // form is then switched back to read-only and rebound.
                theNewIncomingCommunicationID = UpdatePendingCommunicationRecord(theIncomingCommunicationID);
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                btn_insert.Enabled = true;

                LoadPendingCommunicationRecord(theIncomingCommunicationID);
                HighlightRecordFromCommunicationList(theNewIncomingCommunicationID);

                break;

            //------------------------------------------------------
            // 5. CANCEL EDIT
            //------------------------------------------------------
            case "CancelEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                btn_insert.Enabled = true;

                // Returns to the entry still selected in the pending list; this needs a selection,
                // because Convert.ToInt32 throws on an empty SelectedValue.
                pStuRecNumDisc = Convert.ToInt32(lbox_communication_pending.SelectedValue);
                 
                LoadPendingCommunicationRecord(pStuRecNumDisc);

                break;


            //------------------------------------------------------
            // 6. ADD INSERT
            //------------------------------------------------------
            case "UpdateInsert":
                // In insert mode the record number is expected to be 0 or less, which makes
                // UpdatePendingCommunicationRecord insert and return the new identity; that ID is
                // then highlighted.
                theNewIncomingCommunicationID = UpdatePendingCommunicationRecord(theIncomingCommunicationID);
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                btn_insert.Enabled = true;
                // UpdatePendingCommunicationRecord has already selected the new entry, so
                // SelectedValue here points at the saved record.
                LoadPendingCommunicationRecord(Convert.ToInt32(lbox_communication_pending.SelectedValue));
                HighlightRecordFromCommunicationList(theNewIncomingCommunicationID);
                break;


            //------------------------------------------------------
            // 7. CANCEL INSERT
            //------------------------------------------------------
            case "CancelInsert":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                btn_insert.Enabled = true;

                // After a cancelled insert, selects and shows the first pending entry when there
                // is one; otherwise the form is rebound with the current record number, which with
                // no pending rows shows the empty template.
                if (lbox_communication_pending.Items.Count > 0)
                {
                    HighlightRecordFromCommunicationList(kSelectFirstRecord);

                    pStuRecNumDisc = Convert.ToInt32(lbox_communication_pending.SelectedValue);
                     
                    LoadPendingCommunicationRecord(pStuRecNumDisc);
                }
                else
                {
                    LoadPendingCommunicationRecord(theIncomingCommunicationID);
                }

                break;

        }
    }



    /// <summary>
    /// Deletes one pending entry, matched by both StuRefNum and ID so that only the current
    /// student's rows can match.
    /// </summary>
    protected void DeletePendingCommunicationRecord(int IncomingCommunicationID)
    {
        string dbIncomingCommunication = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");


        string strSQL = "DELETE FROM " + dbIncomingCommunication +
                         " WHERE StuRefNum = " + pStuRefNum +
                           " AND IncomingCommunicationID = " + IncomingCommunicationID.ToString() + ";";

        // RunNonQueryTransaction runs the delete; the lists are reloaded afterwards so they no
        // longer show the deleted entry.
        TelmeLio.DataAccess.RunNonQueryTransaction(strSQL);


        LoadPendingCommunicationList();
        LoadAcceptedCommunicationList();

        if (lbox_communication_pending.Items.Count > 0)
        {
            // LoadPendingCommunicationList has just selected the first item, so this rebinds that
            // entry; with an empty list the form keeps the empty record it already loaded.
            LoadPendingCommunicationRecord(Convert.ToInt32(lbox_communication_pending.SelectedValue));
        }

        update_panel_communication.Update();
    }



    /// <summary>
    /// Saves the form as a new or changed pending entry and returns its ID; an ID of 0 or less
    /// inserts, a positive ID updates. It then refreshes both lists and reselects the saved entry.
    /// </summary>
    protected int UpdatePendingCommunicationRecord(int IncomingCommunicationID)
    {
        string dbIncomingCommunication = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");

        // ----------------------------------
        // TEACHER ID 
        // Retrieve from current session variable
        // ----------------------------------
        int theTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        // The teacher name is passed through StringCleaner and then placed in quotes in the SQL.
        string theTeacherName = Common_thread_safe.StringCleaner(CurrTeacherName());
        // ----------------------------------
        // DATE AND TIME
        // ----------------------------------




        TextBox txt_date = (TextBox)fv_main.Row.FindControl("txt_date");
        // txt_date and txt_time must exist in both the insert and edit templates, since the cast
        // result is used without a null check.
        TextBox txt_time = (TextBox)fv_main.Row.FindControl("txt_time");

        string theDate = txt_date.Text;
        string theDateSQL = "";
        string theTime = txt_time.Text;
        theTime = theTime.Trim();
        string theTimeSQL = "";
        // Three cases: date and time give a quoted date-time converted from the district zone to
        // server local time; date alone gives a quoted date, stored at midnight; no date gives SQL
        // NULL.
        if (theDate != "")
        {
            theDateSQL = theDate;
            if (theTime != "")
            {
                // The time text is parsed with Convert.ToDateTime, so "2:30 PM" becomes "14:30:00"
                // before being joined to the date.
                DateTime dateTime = Convert.ToDateTime(theTime);
                theTimeSQL = dateTime.ToString("HH:mm:ss");
                theDateSQL = theDateSQL + " " + theTimeSQL;
                // The combined value is read as district time (pDistrictTimeZoneText), converted
                // to the server's local zone, and reformatted for MySQL; the next line formats it
                // again and adds the quotes.
                theDateSQL = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(theDateSQL), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                theDateSQL = "'" + Common_thread_safe.ReformatDateTimeForMySQL(theDateSQL) + "'";
            }
            else
            {
                // With no time the date is stored alone, which the record loaders then show with
                // an empty time.
                theDateSQL = "'" + Common_thread_safe.ReformatDateForMySQL(theDateSQL) + "'";
            }
        }
        else
        {
            theDateSQL = "NULL";
        }
        // ----------------------------------
        // REASON
        // ----------------------------------
        string theReason = ((TextBox)fv_main.Row.FindControl("txt_reason")).Text;
        // An empty reason is stored as NULL, which the list queries display as "Not Specified".
        string theReasonSQL;
        if (theReason != "")
        {
            theReasonSQL = "'" + Common_thread_safe.StringCleaner(theReason) + "'";
        }
        else
        {
            theReasonSQL = "NULL";
        }
        // ----------------------------------
        // ACTION
        // ----------------------------------
        string theAction = ((TextBox)fv_main.Row.FindControl("txt_action")).Text;
        // Action follows the same rule as reason: empty text is stored as NULL.
        string theActionSQL;
        if (theAction != "")
        {
            theActionSQL = "'" + Common_thread_safe.StringCleaner(theAction) + "'";
        }
        else
        {
            theActionSQL = "NULL";
        }
        // ----------------------------------
        // DETAIL
        // ----------------------------------
        string theDetail = ((TextBox)fv_main.Row.FindControl("txt_detail")).Text;
        // Unlike reason and action, an empty detail is stored as an empty quoted string rather
        // than NULL.
        theDetail = Common_thread_safe.StringCleaner(theDetail);
        // ----------------------------------
        // CONCURRENCY CONTROL
        // ----------------------------------
        string theLastUpdateDate = ((TextBox)fv_main.Row.FindControl("txt_update_date")).Text;
        // ----------------------------------

        // INSERT
        if (IncomingCommunicationID <= 0)
        {
            //INSERT
            IncomingCommunicationID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(""
                        + "INSERT INTO " + dbIncomingCommunication
                        + " (StuRefNum, DateAndTime, TeacherNumber , Teacher , Reason , `Action` , Detail , UpdateDate) " +
                            " VALUES (" + pStuRefNum + " , " + theDateSQL + " , " + theTeacherNumber.ToString() + " , '" + theTeacherName + "' , " + theReasonSQL + " , " + theActionSQL + " , '" + theDetail + "' , NOW()); ");
        }
        // UPDATE
        else if (IncomingCommunicationID > 0)
        {
            // ----------------------------------
            // Concurrency control
            // ----------------------------------
            if (concurrency_check_flag != 0)
            {
                // Reads the stored UpdateDate for this entry and compares its text with the value
                // from the hidden update-date box.
                string dbLastUpdateDate = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + dbIncomingCommunication +
                                                                         " WHERE StuRefNum = " + pStuRefNum +
                                                                           " AND IncomingCommunicationID = " + IncomingCommunicationID.ToString() + ";").Rows[0]["UpdateDate"].ToString();

                // A mismatch means the row changed after this form was loaded; the user gets an
                // alert and the record is rebound.
                if (theLastUpdateDate.CompareTo(dbLastUpdateDate) != 0)
                {
                    // RegisterClientScriptBlock sends the alert on partial postbacks too, keyed as
                    // "concurrencyScript" so it is added once per response.
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    LoadPendingCommunicationRecord(IncomingCommunicationID);
                }
            }
            // ----------------------------------


            string strSQL = "UPDATE " + dbIncomingCommunication +
                            " SET DateAndTime = " + theDateSQL + " , TeacherNumber = " + theTeacherNumber.ToString() + " , Teacher = '" + theTeacherName + "' , Reason = " + theReasonSQL + " , `Action` = " + theActionSQL + " , Detail = '" + theDetail + "' , UpdateDate = NOW()" +
                          " WHERE StuRefNum = " + pStuRefNum +
                            " AND IncomingCommunicationID = " + IncomingCommunicationID.ToString() + ";";

            // The update sets UpdateDate to NOW(), so the next concurrency comparison works
            // against the new value.
            TelmeLio.DataAccess.RunNonQueryTransaction(strSQL);
        }






        // ------------------------
        // REFRESH
        // ------------------------
        LoadPendingCommunicationList();
        // The pending list reload selects its first entry and binds it; the steps below then move
        // the selection to the saved entry.
        LoadAcceptedCommunicationList();


        // ------------------------
        // UPDATE
        // ------------------------
        lbox_communication_pending.SelectedIndex = lbox_communication_pending.Items.Count - 1;

        //------------------------------------------
        // Select the saved orignal record
        //  Requires 2 parts
        //------------------------------------------
        //  Get the actual record index based on
        //  its recordID retreived from the database 
        //  and stored in SelectedIndex property
        for (Int16 i = 0; i <= lbox_communication_pending.Items.Count - 1; i++)
        {
            // The loop finds the item whose value equals the saved ID; if none matches, the last
            // item chosen above stays selected.
            if (Convert.ToInt32(lbox_communication_pending.Items[i].Value) == IncomingCommunicationID)
            {
                lbox_communication_pending.SelectedIndex = i;
                break;
            }
        }

        // ------------------------
        // Select the saved orignal record
        //  Load that record again
        LoadPendingCommunicationRecord(Convert.ToInt32(lbox_communication_pending.SelectedValue));

        // update_panel_communication is refreshed once more after the reselected record has been
        // bound.
        update_panel_communication.Update();


        return IncomingCommunicationID;
    }




    /// <summary>
    /// Loads the current student's pending entries written by the current teacher, oldest date
    /// first, then selects and shows the first entry, or the empty form when there are none.
    /// </summary>
    protected void LoadPendingCommunicationList()
    {
        string dbIncomingCommunication = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");

        int theTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();


        // Each item reads like "mm/dd/yy (Reason)", and a NULL reason shows "Not Specified";
        // ordering uses only the date part, so entries on the same day have no set order among
        // themselves.
        string strSQL = "SELECT IncomingCommunicationID AS theID " +
                                ", CONCAT(DATE_FORMAT(DateAndTime, '%m/%d/%y'), ' (', IFNULL(Reason, 'Not Specified'), ')') AS Reason " +
                          " FROM " + dbIncomingCommunication +
                         " WHERE StuRefNum = " + pStuRefNum +
                           " AND TeacherNumber = " + theTeacherNumber.ToString() +
                      " ORDER BY DATE(DateAndTime) ASC;";

        DataTable myData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        lbox_communication_pending.DataTextField = "Reason";
        lbox_communication_pending.DataValueField = "theID";

        lbox_communication_pending.DataSource = myData;
        lbox_communication_pending.DataBind();

        if (myData.Rows.Count > 0)
        {
            lbox_communication_pending.SelectedIndex = 0;
            if (lbox_communication_pending.SelectedValue == "")
            {
                lbox_communication_pending.SelectedIndex = 0;
            }

            // Stores the first ID in pStuRecNumDisc so the cancel paths can return to it.
            pStuRecNumDisc = Convert.ToInt32(lbox_communication_pending.SelectedValue);
             
            Int32 IncomingCommunicationID = Convert.ToInt32(myData.Rows[0]["theID"]);
            LoadPendingCommunicationRecord(IncomingCommunicationID);
        }
        else
        {
            // ID 0 matches no row, so the form shows its empty template and clears the previous
            // student's entry.
            LoadPendingCommunicationRecord(0);
        }





        update_panel_communication_records_list_pending.Update();
    }





    //------------------------------------
    // USED FOR TRUE/FALSE DATABASE FIELDS
    //------------------------------------
    protected bool CheckValue(object obj)
    {
        // A DBNull database value counts as false; any other value goes through Convert.ToBoolean.
        return obj.Equals(System.DBNull.Value) ? false : Convert.ToBoolean(obj);
    }




    /// <summary>
    /// Selects a pending item by record ID or by one of the two sentinels. An ID not found in the
    /// list leaves the current selection unchanged.
    /// </summary>
    protected void HighlightRecordFromCommunicationList(int recordID)
    {

        if (recordID == kSelectNothing)
        {
            lbox_communication_pending.SelectedIndex = -1;
            return;
        }

        if (recordID == kSelectFirstRecord)
        {
            if (lbox_communication_pending.Items.Count > 0)
            {
                lbox_communication_pending.SelectedIndex = 0;
                return;
            }
            else
            {
                lbox_communication_pending.SelectedIndex = -1;
                return;
            }
        }

        for (Int16 i = 0; i <= lbox_communication_pending.Items.Count - 1; i++)
        {
            if (Convert.ToInt32(lbox_communication_pending.Items[i].Value) == recordID)
            {
                // Selects the item by value rather than by index; the loop only confirms that the
                // value exists.
                lbox_communication_pending.SelectedValue = Convert.ToString(recordID);
                return;
            }
        }


    }





    /// <summary>
    /// Loads the accepted entries for the current student. Unless IsAllowTeachersAllCommunication
    /// is true, it shows only rows whose ReportingPerson equals the teacher's name.
    /// </summary>
    protected void LoadAcceptedCommunicationList()
    {
        string dbCommunication = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // The filter matches on the teacher's name text rather than a teacher number, so the
        // session name must match the stored ReportingPerson exactly.
        string strCurrTeacherName = Common_thread_safe.StringCleaner(CurrTeacherName());

        string strTeacherNameFilter = string.Empty;
        if (!IsAllowTeachersAllCommunication)
            strTeacherNameFilter = "AND ReportingPerson = '" + strCurrTeacherName + "' ";

        // Uses the same "mm/dd/yy (Reason)" text and date-only ordering as the pending list.
        string strSQL = "SELECT AutoSequenceID AS theID " +
                                ", CONCAT(DATE_FORMAT(DateAndTime, '%m/%d/%y'), ' (', IFNULL(Reason, 'Not Specified'), ')') AS Reason " +
                          " FROM " + dbCommunication +
                         " WHERE StuRefNum = " + pStuRefNum + " " +
                                strTeacherNameFilter +
                      "ORDER BY DATE(DateAndTime) ASC;";

        DataTable myData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        // Unlike the pending list, nothing is selected here; an accepted entry is only shown after
        // the user clicks it.
        lbox_communication_accepted.DataTextField = "Reason";
        lbox_communication_accepted.DataValueField = "theID";

        lbox_communication_accepted.DataSource = myData;
        lbox_communication_accepted.DataBind();




        update_panel_communication_records_list_accepted.Update();
    }


    /// <summary>
    /// Binds one accepted entry into fv_main with the same time zone and midnight rules as
    /// LoadPendingCommunicationRecord, but reads from the Communication table.
    /// </summary>
    protected void LoadAcceptedCommunicationRecord(int AutoSequenceID)
    {
        string dbCommunication = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
        string theDistrictTimeZoneDefault = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        string strSQL = "SELECT AutoSequenceID AS theID " +
                                  ", StuRefNum " +
                                  ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate " +
                                  ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + theDistrictTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                                  ", 0 AS TeacherNumber " + //ADMIN LEVEL DOES NOT HAVE A TEACHER NUMBER
                              ", ReportingPerson " +
                                  ", Reason " +
                                  ", `Action` " +
                                  ", Detail  " +
                                  ", UpdateDate " +
                              " FROM " + dbCommunication +
                             " WHERE StuRefNum = " + pStuRefNum +
                               " AND AutoSequenceID = " + AutoSequenceID.ToString() + ";";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        fv_main.DataSource = dt;
        fv_main.DataBind();

        FormViewRow frvRow = fv_main.Row;
        if (frvRow.RowType != DataControlRowType.EmptyDataRow)
        {
            ((Label)frvRow.FindControl("lbl_reporting_person_data")).Text = dt.Rows[0]["ReportingPerson"].ToString();
            ((TextBox)frvRow.FindControl("txt_reason")).Text = dt.Rows[0]["Reason"].ToString();
            ((TextBox)frvRow.FindControl("txt_action")).Text = dt.Rows[0]["Action"].ToString();
            ((TextBox)frvRow.FindControl("txt_detail")).Text = dt.Rows[0]["Detail"].ToString();

            // Enables insert so a new pending entry can be started while an accepted one is shown.
            btn_insert.Enabled = true;
        }

        update_panel_communication.Update();

    }


    /// <summary>
    /// Clears the pending selection before binding, so fv_main_DataBound hides edit and delete for
    /// the accepted entry.
    /// </summary>
    protected void lbox_communication_accepted_SelectedIndexChanged(object sender, EventArgs e)
    {
        lbox_communication_pending.SelectedIndex = -1;
        update_panel_communication_records_list_pending.Update();
         
        // Switches to read-only mode first, so any edit or insert in progress is dropped and the
        // accepted entry cannot be edited.
        fv_main.ChangeMode(FormViewMode.ReadOnly);

        int AutoSequenceID = Convert.ToInt32(lbox_communication_accepted.SelectedValue);

        LoadAcceptedCommunicationRecord(AutoSequenceID);

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Hides the all-students option first and shows it only when the settings row allows it. It
    /// returns IsAllowTeacherViewAllDiscipline as an integer, or 3 when the settings table has no
    /// rows.
    /// </summary>
    protected int CheckForTeacherAccess()
    {
        string dbSysInfo_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        int status_check = 3;
        ph_all_students.Visible = false;

        // Only the first row of SysInfo_AdminInfo is read.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT IsAllowTeacherViewAllDiscipline, IsAllowTeachersSelectAllStudents
                                                                      FROM " + dbSysInfo_AdminInfo + @";");

        if (dt.Rows.Count != 0)
        {
            status_check = Convert.ToInt16(dt.Rows[0]["IsAllowTeacherViewAllDiscipline"]);
            if (Convert.ToBoolean(dt.Rows[0]["IsAllowTeachersSelectAllStudents"]))
            {
                ph_all_students.Visible = true;
            }
        }

        return status_check;
    }


    
}
