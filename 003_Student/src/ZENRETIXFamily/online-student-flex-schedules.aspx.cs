/*
 * Lets a student pick a flex schedule session and sign up for one of its offerings. On the first
 * request, Page_Load checks the session feature flag and copies the student reference and building
 * number from the session student table into ViewState. It then calls LoadFlexTimes to fill the
 * session list box and choose a default, and after that LoadFlexScheduleOfferings to build the
 * offerings repeater. Later changes to the list box, the sort option or a sign-up checkbox all
 * rebuild the repeater. A checkbox change is first checked against locks, the sign-up window,
 * privacy, teacher assignment and capacity. Only then are the student's rows for that schedule
 * rewritten.
 */
namespace ZENRETIXFamily
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using TelmeLio;
    using ObveRel;
    using GalmeNia;


    public partial class online_student_flex_schedules : System.Web.UI.Page
    {
        #region ViewState Variables

        /// <summary>
        /// The student reference is kept in ViewState so postback handlers can use it without
        /// reading the session again. It returns 0 until Page_Load sets it.
        /// </summary>
        public long pStuRefNum
        {
            get
            {
                if (ViewState["pStuRefNum"] == null)
                    return 0;
                return (long)ViewState["pStuRefNum"];
            }
            set { ViewState["pStuRefNum"] = value; }
        }

        /// <summary>
        /// This is the building number that every table name on the page is built from. It is 0
        /// until set.
        /// </summary>
        public int pBuildingNumber
        {
            get
            {
                if (ViewState["pBuildingNumber"] == null)
                    return 0;
                return (int)ViewState["pBuildingNumber"];
            }
            set { ViewState["pBuildingNumber"] = value; }
        }


        public int vs_course_number_previous
        {
            get
            {
                if (ViewState["vs_course_number_previous"] == null)
                    return 0;
                return (int)ViewState["vs_course_number_previous"];
            }
            set { ViewState["vs_course_number_previous"] = value; }
        }

        /// <summary>
        /// Holds the session student table in ViewState for the life of the page.
        /// </summary>
        public DataTable p_studentDt
        {
            get
            {
                DataTable _dt = (DataTable)ViewState["OnlineStudentDT"];
                if (_dt != null)
                {
                    return _dt;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ViewState["OnlineStudentDT"] = value;
            }
        }

        #endregion


        protected void Page_PreInit(object sender, EventArgs e)
        {
            if(PrireTia.Common.DetermineMobile())
                Page.MasterPageFile = "~/Mobile.master";
            else
                Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
        

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                /* Check to see if Flex Schedule is available */
                bool check = Convert.ToBoolean(HttpContext.Current.Session["IsFlexScheduleCheck"]);
                if (check == true)
                {
                    ph_student_no_access.Visible = false;
                    ph_student_locked.Visible = false;

                    ph_access.Visible = true;
                    ph_no_access.Visible = false;

                    // The student's rows come from the session. If there are none, the user is
                    // sent to the time-out page instead of being shown an empty schedule.
                    p_studentDt = (DataTable)Student.GetSessionObj("OnlineStudentDT");

                    if (p_studentDt != null)
                    {
                        pStuRefNum = Convert.ToInt64(p_studentDt.Rows[0]["StuRefNum"]);
                        pBuildingNumber = Convert.ToInt32(p_studentDt.Rows[0]["DbBuildingNumber"]);

                        // The order matters: LoadFlexScheduleOfferings reads the list box
                        // selection that LoadFlexTimes sets.
                        LoadFlexTimes();

                        LoadFlexScheduleOfferings();
                    }
                    else
                    {
                        HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                    }
                }
                else
                {
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                    if (check == false)
                    {
                        lbl_no_access.Text = "Flex Schedule information is currently disabled at this student's building.";
                    }
                    else
                    {
                        lbl_no_access.Text = "This feature has been disabled at this student's building.";
                    }
                }
            }
        }


        /// <summary>
        /// Counts the student as locked for the whole selected session when any of their offering
        /// rows in it has IsLocked = 1. If nothing is selected, the query filters on ID 0.
        /// </summary>
        protected bool IsStudentLocked()
        {
            string tbl_FlexSchedule_Offerings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings", pBuildingNumber);
            string tbl_FlexSchedule_Offerings_Students = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students", pBuildingNumber);

            int flexScheduleID = 0;
            if (lbox_flex_schedules.SelectedValue != "")
            {
                flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
            }

            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT os.OfferingID " +
                                                               "FROM " + tbl_FlexSchedule_Offerings + " o " +
                                                               "JOIN " + tbl_FlexSchedule_Offerings_Students + " os " +
                                                                   "ON o.OfferingID = os.OfferingID " +
                                                               "WHERE o.FlexScheduleID = " + flexScheduleID + " " +
                                                               "AND os.StuRefNum = " + pStuRefNum + " " +
                                                               "AND os.IsLocked = 1;");

            bool isStudentLocked = false;

            if (dt.Rows.Count > 0)
            {
                isStudentLocked = true;
            }

            return isStudentLocked;
        }


        protected void LoadFlexTimes()
        {
            string tbl_FlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule", pBuildingNumber);

            // This is today's date with no time part. It is compared below with each session's
            // start date.
            string strTodaysDate = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;
            DateTime dtTodaysDate = Convert.ToDateTime(strTodaysDate);

            // Lists sessions that start today or whose student access window includes the current
            // moment, latest start date first.
            DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT FlexScheduleID " +
                                                                     ", CONCAT(DATE_FORMAT(StartDate, '%m/%d/%Y'), ' ', DATE_FORMAT(StartDate, '%h:%i %p'), ' - ', DATE_FORMAT(EndDate, '%h:%i %p'), ' ', Title) AS StartDateDescription " +
                                                                     ", DATE_FORMAT(StartDate, '%m/%d/%Y') AS StartDate " +
                                                               "FROM " + tbl_FlexSchedule + " " +
                                                               "WHERE DATE(StartDate) = '" + Common_thread_safe.ReformatDateForMySQL(strTodaysDate) + "' " +
                                                               "OR (StudentAccessStartDate <= NOW() AND StudentAccessEndDate >= NOW()) ORDER BY DATE(StartDate) DESC;");

            lbox_flex_schedules.DataSource = dt2;
            lbox_flex_schedules.DataValueField = "FlexScheduleID";
            lbox_flex_schedules.DataTextField = "StartDateDescription";
            lbox_flex_schedules.DataBind();


            int selectedFlexScheduleID = 0;
            // Rows are in descending date order. Take today's session if there is one. Otherwise,
            // at the first row dated before today, take the row just above it, which is the
            // nearest later session. For example, with sessions three days ahead, one day ahead
            // and two days back, the loop stops at the third row and picks the one-day-ahead
            // session.
            for (int i = 0; i < dt2.Rows.Count; i++)//go through the list of drop down items
            {
                int flexScheduleID = Convert.ToInt32(dt2.Rows[i]["FlexScheduleID"]);
                DateTime itemDateValue = Convert.ToDateTime(dt2.Rows[i]["StartDate"]);

                if (dtTodaysDate == itemDateValue)//match!
                {
                    selectedFlexScheduleID = flexScheduleID;//select this one
                    break;
                }
                else if (dtTodaysDate > itemDateValue)//we will display the previous availble Flex Schedule day
                {
                    // When even the first row is older than today, every session is in the past,
                    // so the most recent one is shown.
                    if (i == 0)
                    {
                        selectedFlexScheduleID = Convert.ToInt32(dt2.Rows[i]["FlexScheduleID"]);//show the same day
                        break;
                    }
                    else
                    {
                        selectedFlexScheduleID = Convert.ToInt32(dt2.Rows[i - 1]["FlexScheduleID"]);//show the 'previous' day
                        break;
                    }
                }
            }



            if (dt2.Rows.Count > 0)
            {
                // A value of 0 means no row matched during the loop, meaning every listed session
                // is later than today. The first row, the latest session, is selected.
                if (selectedFlexScheduleID == 0)
                {
                    lbox_flex_schedules.SelectedIndex = 0;//select the first one
                }
                else
                {
                    lbox_flex_schedules.SelectedValue = selectedFlexScheduleID.ToString();//select this one
                }
                lbox_flex_schedules.Enabled = true;
            }
            else
            {
                // With no sessions to choose from, the list box is disabled, and the offerings
                // query then runs for ID 0.
                lbox_flex_schedules.Enabled = false;
            }

            update_panel_main.Update();
        }


        protected void LoadFlexScheduleOfferings()
        {
            string tbl_FlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule", pBuildingNumber);
            string tbl_FlexSchedule_Offerings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings", pBuildingNumber);
            string tbl_FlexSchedule_Offerings_Students = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students", pBuildingNumber);
            string tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");
            string tbl_Rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", pBuildingNumber);
            string tbl_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

            int flexScheduleID = 0;


            /* If the student is locked out for all offerings, Disable signups. */
            if (IsStudentLocked() == true)
            {
                pnl_data.Enabled = false;
                ph_student_locked.Visible = true;
            }
            else
            {
                pnl_data.Enabled = true;
                ph_student_locked.Visible = false;
            }

            if (lbox_flex_schedules.SelectedValue != "")
            {
                flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
            }

            // Locked rows always sort first. The "O" choice sorts by offering name before teacher.
            string orderByClause = "ORDER BY IsLocked DESC, t.Teacher;";

            if (rbl_sort.SelectedValue == "O")
            {
                orderByClause = "ORDER BY IsLocked DESC, o.OfferingName, t.Teacher;";
            }

            // The LEFT JOIN is limited to this student, so each offering row carries only this
            // student's status. IFNULL turns "not enrolled" into 0. When there is no status row,
            // the CASE tests on NULL fall to ELSE, so IsTeacherSelected is 0. Enrolled and
            // EnrolledPerCapacity are placeholder columns that are filled in below.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +//DISTINCT is here to eliminate duplicate data
                                                                     "f.FlexScheduleID " +
                                                                     ", f.StartDate " +
                                                                     ", o.OfferingID " +
                                                                     ", o.OfferingName " +
                                                                     ", o.Capacity " +
                                                                     ", o.IsPrivate " +
                                                                     ", IFNULL(os.IsLocked, 0) AS IsLocked " +
                                                                     ", (CASE WHEN os.IsLocked = 1 THEN 'Yes' ELSE 'No' END) AS IsLockedDisplay " +
                                                                     ", IFNULL(os.IsStudentSignUp, 0) AS IsStudentSignUp " +
                                                                     ", (CASE WHEN os.IsStudentSignUp = 0 AND os.IsLocked = 0 THEN 1 ELSE 0 END) AS IsTeacherSelected " +
                                                                     ", (CASE WHEN os.IsStudentSignUp = 0 AND os.IsLocked = 0 THEN 'Yes' ELSE 'No' END) AS IsTeacherSelectedDisplay " +
                                                                     ", IFNULL(r.Room, r.RoomNumber) AS Room " +
                                                                     ", t.Teacher " +
                                                                     ", 0 AS Enrolled " +
                                                                     ", '00/00' As EnrolledPerCapacity " +
                                                                     ", f.StudentAccessStartDate " +
                                                                     ", f.StudentAccessEndDate " +
                                                               "FROM " + tbl_FlexSchedule + " f " +
                                                               "JOIN " + tbl_FlexSchedule_Offerings + " o " +
                                                                   "ON f.FlexScheduleID = o.FlexScheduleID " +
                                                               "JOIN " + tbl_Rooms + " r " +
                                                                   "ON r.RoomNumber = o.RoomNumber " +
                                                               "JOIN " + tbl_Teachers + " t " +
                                                                   "ON o.TeacherNumber = t.TeacherNumber " +
                                                               "LEFT JOIN " + tbl_FlexSchedule_Offerings_Students + " os " +
                                                                   "ON o.OfferingID = os.OfferingID AND os.StuRefNum = " + pStuRefNum + " " +
                                                               "WHERE f.FlexScheduleID = " + flexScheduleID + " " + orderByClause);

            // Gets every student's enrollment in the selected session, so the counts can be worked
            // out in memory for each offering.
            DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT os.OfferingID " +
                                                                     ", os.StuRefNum " +
                                                                     ", os.AttCode " +
                                                                     ", os.IsLocked " +
                                                                     ", os.IsStudentSignUp " +
                                                               "FROM " + tbl_FlexSchedule_Offerings + " o " +
                                                               "JOIN " + tbl_FlexSchedule_Offerings_Students + " os " +
                                                                   "ON o.OfferingID = os.OfferingID " +
                                                               "WHERE o.FlexScheduleID = " + flexScheduleID + " ;");
            
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int offeringID = Convert.ToInt32(dt.Rows[i]["OfferingID"]);
                bool isPrivate = Convert.ToBoolean(dt.Rows[i]["IsPrivate"]);
                int capacity = Convert.ToInt32(dt.Rows[i]["Capacity"]);

                // For example, three enrollment rows for an offering with capacity 20 give
                // Enrolled = 3 and "3/20".
                DataRow[] drs3 = dt2.Select("OfferingID = " + offeringID);
                dt.Rows[i]["Enrolled"] = drs3.Length;
                dt.Rows[i]["EnrolledPerCapacity"] = drs3.Length + "/" + capacity;

                DataRow[] drs4 = dt2.Select("StuRefNum = " + pStuRefNum + " AND OfferingID = " + offeringID);

                /* Hide private offerings the student is not assigned to. */
                if (isPrivate == true && drs4.Length == 0)
                {
                    dt.Rows[i].Delete();
                }
            }

            // Commits the deletions, so the repeater and the row count below see only the
            // offerings that remain.
            dt.AcceptChanges();

            rpt_offerings.DataSource = dt;
            rpt_offerings.DataBind();

            if (dt.Rows.Count > 0)
            {
                // All rows belong to one session and share its access dates, so the first row is
                // enough. An empty end date means the window is closed.
                if (dt.Rows[0]["StudentAccessEndDate"].ToString() != "")
                {
                    lbl_access_to_offerings.Text = "Offering Sign-Up Availability: " + dt.Rows[0]["StudentAccessStartDate"].ToString() + " - " + dt.Rows[0]["StudentAccessEndDate"].ToString();

                    // Sign-ups are disabled once the access window has ended.
                    if (Convert.ToDateTime(dt.Rows[0]["StudentAccessEndDate"]) < DateTime.Now)
                    {
                        ph_student_no_access.Visible = true;
                        pnl_data.Enabled = false;
                    }
                    else
                    {
                        ph_student_no_access.Visible = false;
                        pnl_data.Enabled = true;
                    }
                }
                else
                {
                    lbl_access_to_offerings.Text = "";
                    ph_student_no_access.Visible = true;
                    pnl_data.Enabled = false;
                }
            }

            update_panel_data.Update();
        }

        protected void lbox_flex_schedules_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFlexScheduleOfferings();
        }

        protected void cb_is_student_sign_up_CheckedChanged(object sender, EventArgs e)
        {
            string tbl_FlexSchedule_Offerings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings", pBuildingNumber);
            string tbl_FlexSchedule_Offerings_Students = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students", pBuildingNumber);

            // This assumes a session is selected. An empty value makes Convert.ToInt32 throw.
            int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

            CheckBox cb_ae_sign_up = (CheckBox)sender;
            // The offering ID is read from the label in the same repeater item as the clicked
            // checkbox.
            Control repeaterItem = cb_ae_sign_up.NamingContainer;
            Label lbl_offering_id = (Label)repeaterItem.FindControl("lbl_offering_id");
            int offeringID = Convert.ToInt32(lbl_offering_id.Text);

            // A refused change reloads the offerings, which resets the checkbox to its stored
            // state.
            if (IsStudentLocked() == true || IsOfferingChangeAllowed(flexScheduleID, offeringID) == false)
            {
                LoadFlexScheduleOfferings();
                return;
            }


            string sql = "";

            if (cb_ae_sign_up.Checked == true)
            {
                // If the offering is not found, capacity stays 0 and any enrollment count counts
                // as full.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT Capacity FROM " + tbl_FlexSchedule_Offerings + " WHERE OfferingID = " + offeringID + ";");

                int capacity = 0;
                if (dt.Rows.Count > 0)
                {
                    capacity = Convert.ToInt32(dt.Rows[0]["Capacity"]);
                }

                DataTable dt_enrolled_count = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tbl_FlexSchedule_Offerings_Students + " WHERE OfferingID = " + offeringID + ";");
                // The count includes every student in the offering. With capacity 20 and 20 rows,
                // the student gets an alert and nothing is written.
                if (dt_enrolled_count.Rows.Count >= capacity)
                {
                    ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "AtCapacity", "<script language='javascript'>alert('This offering is currently at capacity, please select a different one.');</script>", false);
                    LoadFlexScheduleOfferings();
                    return;
                }

                // The student's rows for every offering in this session are deleted before the new
                // row is inserted, so the student is in at most one offering per session. The new
                // row is a student sign-up that is not locked.
                sql = "DELETE FROM " + tbl_FlexSchedule_Offerings_Students + " WHERE StuRefNum = " + pStuRefNum + " AND OfferingID IN " +
                      "(SELECT OfferingID FROM " + tbl_FlexSchedule_Offerings + " WHERE FlexScheduleID = " + flexScheduleID + ");" +
                      "INSERT INTO " + tbl_FlexSchedule_Offerings_Students + " (OfferingID, StuRefNum, AttCode, IsLocked, IsStudentSignUp) " +
                      "VALUES (" + offeringID +", " + pStuRefNum + ", 0, 0, 1);";
            }
            else if (cb_ae_sign_up.Checked == false)
            {
                // Unchecking removes only the row for this offering.
                sql = "DELETE FROM " + tbl_FlexSchedule_Offerings_Students + " WHERE OfferingID = " + offeringID + " AND StuRefNum = " + pStuRefNum + ";";
            }

            // The delete and insert are sent together in one transaction call.
            DataAccess.RunNonQueryTransaction(sql);

            LoadFlexScheduleOfferings();
        }

        /// <summary>
        /// Returns false when the offering is not part of the session, the sign-up window is closed
        /// or has no end date, the offering is private and the student is not assigned to it, or a
        /// teacher placed the student there. Capacity is checked by the caller.
        /// </summary>
        private bool IsOfferingChangeAllowed(int flexScheduleID, int offeringID)
        {
            string tbl_FlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule", pBuildingNumber);
            string tbl_FlexSchedule_Offerings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings", pBuildingNumber);
            string tbl_FlexSchedule_Offerings_Students = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students", pBuildingNumber);

            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT o.IsPrivate " +
                                                                     ", f.StudentAccessEndDate " +
                                                               "FROM " + tbl_FlexSchedule + " f " +
                                                               "JOIN " + tbl_FlexSchedule_Offerings + " o " +
                                                                   "ON f.FlexScheduleID = o.FlexScheduleID " +
                                                               "WHERE f.FlexScheduleID = " + flexScheduleID + " " +
                                                               "AND o.OfferingID = " + offeringID + ";");
            if (dt.Rows.Count == 0)
                return false;

            /* Sign-up window must still be open */
            if (dt.Rows[0]["StudentAccessEndDate"].ToString() == "" || Convert.ToDateTime(dt.Rows[0]["StudentAccessEndDate"]) < DateTime.Now)
                return false;

            // A row that is neither a student sign-up nor locked counts as teacher-selected.
            DataTable dtAssigned = DataAccess.RunSqlQuerywithDataTable("SELECT (CASE WHEN IsStudentSignUp = 0 AND IsLocked = 0 THEN 1 ELSE 0 END) AS IsTeacherSelected " +
                                                                       "FROM " + tbl_FlexSchedule_Offerings_Students + " " +
                                                                       "WHERE OfferingID = " + offeringID + " " +
                                                                       "AND StuRefNum = " + pStuRefNum + ";");

            /* Private offerings are only open to assigned students */
            if (Convert.ToBoolean(dt.Rows[0]["IsPrivate"]) == true && dtAssigned.Rows.Count == 0)
                return false;

            /* Teacher-selected offerings cannot be changed by the student */
            if (dtAssigned.Rows.Count > 0 && Convert.ToInt32(dtAssigned.Rows[0]["IsTeacherSelected"]) == 1)
                return false;

            return true;
        }

        protected void rpt_offerings_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rpt = (Repeater)sender;

            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Label lblE = (Label)e.Item.FindControl("lbl_enrolled");
                Label lblC = (Label)e.Item.FindControl("lbl_capacity");
                CheckBox cbS = (CheckBox)e.Item.FindControl("cb_is_student_sign_up");
                Label lbl1 = (Label)e.Item.FindControl("lbl_is_student_sign_up");
                Label lbl2 = (Label)e.Item.FindControl("lbl_is_locked_value");
                Label lbl3 = (Label)e.Item.FindControl("lbl_is_teacher_selected_value");
                // The values are read back from the item's labels, so the template must bind the
                // Enrolled, Capacity, IsStudentSignUp, IsLocked and IsTeacherSelected columns to
                // them.
                int enrolled = Convert.ToInt32(lblE.Text);
                int capacity = Convert.ToInt32(lblC.Text);
                bool boolCheckedVar = Convert.ToBoolean(Convert.ToInt32(lbl1.Text));
                bool isLocked = Convert.ToBoolean(Convert.ToInt32(lbl2.Text));
                bool isTeacherSelected = Convert.ToBoolean(Convert.ToInt32(lbl3.Text));

                if (boolCheckedVar == true)
                {
                    cbS.Checked = true;
                }
                else
                {
                    cbS.Checked = false;
                }

                // A full offering disables only an unchecked box, so a student already in it can
                // still leave. Locks and teacher selection disable the box whether or not it is
                // checked.
                if ((cbS.Checked == false && enrolled >= capacity) || isLocked == true || ph_student_locked.Visible == true ||isTeacherSelected == true)
                {
                    cbS.Enabled = false;
                    cbS.ToolTip = "";
                    if (isLocked == true || ph_student_locked.Visible == true)
                    {
                        cbS.ToolTip = "Locked by teacher, unable to change.";
                    }
                }
                else
                {
                    cbS.Enabled = true;
                }

                /* Highlight any locked or yellow rows */
                if (isLocked == true || boolCheckedVar == true || isTeacherSelected == true)
                {
                    HtmlTableRow _htmlTR_yellow = (HtmlTableRow)e.Item.FindControl("tr_rpt_row");
                    _htmlTR_yellow.BgColor = "Yellow";
                }
            }

            /* Show default control */
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // At footer time Items holds every bound row, so zero means no offerings to show.
                if (rpt.Items.Count < 1)
                {
                    Label lblD = (Label)e.Item.FindControl("lbl_no_data_a");
                    lblD.Visible = true;
                }
            }
        }

        protected void rbl_sort_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFlexScheduleOfferings();
        }

    }
}
