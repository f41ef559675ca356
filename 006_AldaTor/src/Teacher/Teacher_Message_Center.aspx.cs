/*
 * Runs a teacher's messaging screen. The teacher picks a recipient group (course sections,
 * hand-picked students, advisees, an activity, a tag or flex offerings) and a message type (email,
 * text or both), presses OK to see how many contact and student records match, and then sends.
 * Page_Load checks access and fills the pick lists once, and ResetPage applies the default group
 * and message type. LoadMessagingData turns the current control state into one
 * CalneRex.MessageCenter.SendMessageClass: btn_ok_Click passes it with sendit false to get counts,
 * and the send handlers pass it with sendit true. The course table is kept in ViewState so student
 * filters can be rebuilt on postbacks, and after a send one log row per student can be written
 * when the communication checkbox is ticked.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;
using System.IO;
using System.Net.Mail;
using System.Globalization;
using BririVio;
using System.Web.Services;
using Newtonsoft.Json;


#endregion

namespace Teacher
{
    public partial class teacher_message_center : System.Web.UI.Page
    {
        #region PUBLIC VARIABLES

        /// <summary>
        /// Course sections of the current teacher, kept in ViewState so they survive postbacks. The
        /// value is null until LoadTeacherCourseSections assigns it, and while it is null
        /// LoadStudents and LoadStudentsInTag build no query and return or bind nothing.
        /// </summary>
        public DataTable dt_teacher_courses
        {
            get { if (ViewState["dt_teacher_courses"] != null) return (System.Data.DataTable)ViewState["dt_teacher_courses"]; else return null; }
            set { ViewState["dt_teacher_courses"] = value; }
        }

        /// <summary>
        /// JSON shape written by CheckQueuedMessages; Newtonsoft serializes the public field under
        /// its own name.
        /// </summary>
        public class ReturnQueuedMessages
        {
            /// <summary>
            /// Row count held as a string, so the JSON carries a quoted number such as "4".
            /// </summary>
            public string queuedMessages;
        }

        #endregion

        #region PAGE LOAD

        /// <summary>
        /// Setup runs only on the first GET. Postbacks rely on the controls' ViewState for list
        /// contents, visibility and selections, so none of the loaders below run again unless an
        /// event handler calls them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Redirects a substitute (SubstituteNumber above 0) who lacks attendance access,
                // and any office user (nonzero OfficeUserID). Convert.ToInt32 and
                // Convert.ToBoolean turn a missing session value into 0 or false. A missing
                // SubstituteNumber therefore counts as not a substitute, while a substitute with
                // no IsSubstituteAttendanceAccess value is redirected.
                if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0 && (Convert.ToBoolean(Session["IsSubstituteAttendanceAccess"]) == false)) || Convert.ToInt32(Session["OfficeUserID"]) != 0)
                {
                    // Response.Redirect with one argument ends the response, so the module check
                    // and loading below do not run for a redirected user.
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }

                // check here if teacher has access to this module
                if (CheckIfTeacherAccess())
                {
                    // Shows the working area and hides the disabled notice. DisablePage sets the
                    // reverse pair.
                    ph_enabled.Visible = true;
                    ph_disabled.Visible = false;

                    // Check if tags used
                    string sqlYear = HttpContext.Current.Session["currentSQLYear"].ToString();
                    // The connection is only constructed here and handed to the helper, which
                    // decides how to use it.
                    MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                    // The By Tag option exists only when tags are in use for the session's SQL
                    // year. It is added on the first load only, and the list's ViewState carries
                    // it across postbacks.
                    if (GalmeNia.Common_thread_safe.isTagInUse(sqlYear, conn))
                    {
                        rbl_select.Items.Add(new ListItem("By Tag", "T"));
                    }

                    // Enhance select primary contact
                    cb_include_primary_contact.Attributes.Add("onclick", "return CheckEmailType('contact');");

                    // Enhance select student
                    cb_contact_student.Attributes.Add("onclick", "return CheckEmailType('student');");

                    // Enhance checkboxl for email format
                    cb_email_text.Attributes.Add("onclick", "return CheckEmailFormat('text');");
                    // Each onclick returns the script function's result, so a false return cancels
                    // the checkbox toggle in the browser.
                    cb_email_html.Attributes.Add("onclick", "return CheckEmailFormat('html');");

                    // initialize
                    LoadTeacherCourseSections();
                    // The order matters. LoadTeacherCourseSections must run before LoadStudents,
                    // which reads dt_teacher_courses. LoadAssociatedActivities sets
                    // lbl_activity_none, which LoadSelect reads for the activity group. All lists
                    // must be bound before ResetPage, because ResetPage calls LoadSelect.
                    LoadAssociatedActivities();
                    LoadStudents();
                    LoadFlexOfferings();
                    
                    // Applies defaults: the course group "C", email as the message type, the
                    // primary contact checked, and the result labels cleared.
                    ResetPage();

                    // If there's a QueryString
                    if ((Request.QueryString["SelectType"] != "") && (Request.QueryString["SelectType"] != null))
                    {
                        // Overrides the default group from the query string. Setting SelectedValue
                        // to a value that is not in the list throws ArgumentOutOfRangeException.
                        rbl_select.SelectedValue = Request.QueryString["SelectType"];

                        // LoadSelect checks the primary contact box and unchecks the student box,
                        // so the two assignments that follow must come after it to make a
                        // query-string entry target students instead.
                        LoadSelect();
                        cb_include_primary_contact.Checked = false;
                        cb_contact_student.Checked = true;
                    }
                }
                else
                {
                    // The access flag is off or missing, so only the disabled placeholder is
                    // shown.
                    DisablePage();
                }
            }
        }

        #endregion

        #region LOAD STUDENTS

        /// <summary>
        /// Fills lbox_student_names with every student still enrolled in any of the teacher's
        /// course sections in this building. This is the source list for the random pick group.
        /// Students are listed once each, ordered by name, with StudentID as the item value.
        /// </summary>
        protected void LoadStudents()
        {
            // With no course table in ViewState the student list keeps whatever it already holds.
            if (dt_teacher_courses != null)
            {
                string Students = SqlTableDefinitions.GetAYearTablename("Students");
                string GBGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
                string Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
                string CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

                // part of sql command
                int int_teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
                // The building number comes from the license specs and is matched against
                // s.DbBuildingNumber.
                int iBldg_no = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

                string part_sql = "";
                string sqlCommand, ForOrder;
                string TermCode="";
                // Sorting on the last name with apostrophes removed places a name like O'Neil as
                // if it were ONeil.
                ForOrder = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

                // Builds one OR clause per course section from the composite key made in
                // LoadTeacherCourseSections (course, then X, then section, then Y, then term).
                for (int i = 0; i < dt_teacher_courses.Rows.Count; i++)
                {
                    // The key must contain both X and Y; IndexOf returning -1 would make Substring
                    // throw.
                    string course_number_section = dt_teacher_courses.Rows[i]["CourseNumberSection"].ToString();
                    int index_X = course_number_section.IndexOf("X");
                    int start_Y = index_X + 1;
                    string course_num = course_number_section.Substring(0, index_X);
                    int index_Y = course_number_section.IndexOf("Y");
                    // Despite its name, TermCode receives the text between X and Y, which is the
                    // section ID. For example, "101X3Y2" gives index_X 3, course_num "101",
                    // index_Y 5 and TermCode Substring(4, 1) = "3".
                    TermCode = course_number_section.Substring(start_Y, index_Y - start_Y);

                    // For "101X3Y2" this appends "(c.CourseNum = 101 AND cs.SectionID = 3) OR ".
                    // The term part of the key is not used in this filter.
                    part_sql += "(c.CourseNum = " + course_num + " AND cs.SectionID = " + TermCode + ") OR ";
                }

                // part_sql is empty only when the course table has no rows, and then the list is
                // not rebound.
                if (part_sql != "")
                {
                    // Strips the trailing " OR " (four characters) left by the loop.
                    part_sql = part_sql.Remove(part_sql.Length - 4, 4);
                    //NOTE: We can ignore the Attendance_DailyAttendance join here because we don’t care HOW the student was missing class.
                    sqlCommand = "SELECT DISTINCT s.StudentID "
                    + ", CONCAT(s.LastName, ', ', s.FirstName) "
                    + " AS StudentName FROM " + Students + " s "
                    + "JOIN " + GBGrades + " sg ON s.StuRefNum = sg.StuRefNum "
                    + "JOIN " + CourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID "
                    + "JOIN " + Courses + " c ON c.CourseNum = cs.CourseNum "
                    + "WHERE cs.Teacher = " + int_teacher_number + " "
                    + "AND s.DbBuildingNumber = " + iBldg_no + " "
                    + "AND sg.IsStudentStillInClass = 1 " // If missing class then they won't show up in the list.
                    + "AND (" + part_sql + ") "
                    + ForOrder;

                    // DISTINCT on StudentID and name collapses a student who sits in several of
                    // the teacher's sections into one entry.
                    DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCommand);
                    lbox_student_names.DataTextField = "StudentName";
                    lbox_student_names.DataValueField = "StudentID";
                    lbox_student_names.DataSource = dt_students;
                    lbox_student_names.DataBind();
                }
            }
        }

        #endregion

        #region LOAD TEACHER COURSE SECTIONS

        /// <summary>
        /// Loads the teacher's course sections, builds a display name for each, stores the table in
        /// ViewState and binds it to lbox_courses. When two or more rows share course, term and
        /// period, the meeting-day labels are added to the name so the sections can be told apart.
        /// </summary>
        protected void LoadTeacherCourseSections()
        {
            // Every query on this page keys on this teacher number rather than on any value from
            // the browser.
            int teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();

            string GB_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
            string Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string CourseSectionsDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
            string DaysCycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
            // Static_Terms is used without a year or building prefix, unlike the other tables
            // here.
            string tbl_Static_Terms = "Static_Terms";

            // CourseNumberSection joins course, section and term with the letters X and Y, for
            // example course 101, section 3, term 2 becomes "101X3Y2". The later parsers depend on
            // exactly this layout. CourseSectionName starts empty and is filled in the loop below.
            // The ORDER BY sorts by a term code's position in a fixed list; FIND_IN_SET returns 0
            // for codes not in the list, so those sort first, then by period and course name.
            string query = "SELECT DISTINCT "
            + "CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR), 'Y', CAST(cs.TermCode AS CHAR)) AS CourseNumberSection "
            + ", '' AS CourseSectionName "
            + ", c.CourseName "
            + ", c.CourseNum "
            + ", c.CourseTermType "
            + ", cs.SectionID "
            + ", IFNULL(cs.Period, 0) AS Period "
            + ", IFNULL(cs.TermCode, 0) AS TermCode "
            + ", x.TermCodeDesc "
            + "FROM " + GB_Courses + " gc "
            + "JOIN " + CourseSections + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID "
            + "JOIN " + Courses + " c ON cs.CourseNum = c.CourseNum "
            + "JOIN " + tbl_Static_Terms + " x ON cs.TermCode = x.TermCode "
            + "WHERE gc.TeacherNumber = " + teacher_num + " "
            + "AND c.CourseName <> '' "
            + "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,35,0'), IFNULL(cs.Period, 0), c.CourseName;";

            // This local table shadows the ViewState property of the same name until it is copied
            // into the property below.
            DataTable dt_teacher_courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

            // Get unique days for each course period section
            string query2 = "SELECT DISTINCT cs.CourseNum , "
            + "cs.SectionID, "
            + "IFNULL(cs.Period, 0) AS Period, "
            + "IFNULL(cs.TermCode, 0) AS TermCode, "
            + "cd.DayNumber, "
            + "d.DayLabels "
            + "FROM " + GB_Courses + " gc "
            + "JOIN " + CourseSections + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID "
            + "JOIN " + CourseSectionsDays + " cd ON cd.CourseNum = cs.CourseNum AND cd.sectionid = cs.sectionid "
            + "JOIN " + DaysCycle + " d ON d.LineNumber = cd.DayNumber AND cd.IsDayMet = 1 "
            + "WHERE gc.TeacherNumber = " + teacher_num + ";";

            // One row per meeting day that is actually met (IsDayMet = 1), carrying the day label
            // from the day-cycle table.
            DataTable dt_courses_days = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query2);

            for (int i = 0; i < dt_teacher_courses.Rows.Count; i++)
            {
                string courseNum = dt_teacher_courses.Rows[i]["CourseNum"].ToString();
                string cName = dt_teacher_courses.Rows[i]["CourseName"].ToString();
                string sectionID = dt_teacher_courses.Rows[i]["SectionID"].ToString();
                string period = dt_teacher_courses.Rows[i]["Period"].ToString();
                int term = Convert.ToInt32(dt_teacher_courses.Rows[i]["TermCode"]);
                string termCodeDesc = dt_teacher_courses.Rows[i]["TermCodeDesc"].ToString();

                // Try to select if there are multiple course section sessions
                DataRow[] foundRows = dt_teacher_courses.Select("CourseNum = " + courseNum + " AND TermCode = " + term + " AND Period = " + period);

                string daysNames = "";
                // foundRows holds every row with the same course number, term and period. Day
                // labels are added only when more than one such row exists, that is, when the
                // teacher has parallel sections in the same slot.
                if (foundRows.Length > 1)
                {
                    string coursedays_names = "";
                    // Narrows the day rows to this exact section. The filter string is built from
                    // the row's own numeric values.
                    DataRow[] foundCourseSectionDaysRow = dt_courses_days.Select("CourseNum = " + courseNum + " AND SectionID = " + sectionID + " AND TermCode = " + term + " AND Period = " + period);
                    foreach (DataRow dr_days in foundCourseSectionDaysRow)
                    {
                        string dayLabel = dr_days["DayLabels"].ToString();
                        // Labels are joined with no separator, so labels "A" and "C" give "AC".
                        coursedays_names += dayLabel;
                    }
                    // After trimming, an empty result means no met days were found and no suffix
                    // is added.
                    coursedays_names = coursedays_names.Trim();

                    if (coursedays_names != "")
                    {
                        daysNames = " - Days: " + coursedays_names;
                    }
                }
                // With the day suffix, for example: "Algebra - Per 3 - Days: AC - " followed by
                // the term description. Without it: "Algebra - Per 3 - " followed by the term
                // description.
                dt_teacher_courses.Rows[i]["CourseSectionName"] = cName + " - Per " + period + daysNames + " - " + termCodeDesc;
            }

            // Copies the finished table into ViewState for use by LoadStudents, LoadStudentsInTag
            // and later postbacks.
            this.dt_teacher_courses = dt_teacher_courses;

            // With no sections, the "none" label is shown and both course list boxes are hidden.
            // LoadSelect reads lbl_courses_none to disable OK and Print for the course group.
            if (dt_teacher_courses.Rows.Count != 0)
            {
                lbl_courses_none.Visible = false;
                lbox_courses_sub.Visible = true;
                lbox_courses.Visible = true;
                lbox_courses.DataSource = dt_teacher_courses;
                lbox_courses.DataValueField = "CourseNumberSection";
                lbox_courses.DataTextField = "CourseSectionName";
                lbox_courses.DataBind();
                // Clears any selection so that the first click on an item raises
                // SelectedIndexChanged.
                lbox_courses.SelectedIndex = -1;
            }
            else
            {
                lbl_courses_none.Visible = true;
                lbox_courses.Visible = false;
                lbox_courses_sub.Visible = false;
            }
        }

        #endregion

        #region LOAD SELECT MESSAGE TYPE

        /// <summary>
        /// Switches the editing area to match the selected message type: E shows the email panel, T
        /// the text panel and B the combined panel. Every branch hides any earlier send output.
        /// </summary>
        protected void LoadSelectMessageType()
        {
            string selectedType = rbl_Select_MesgType.SelectedValue.ToString();

            switch (selectedType)
            {
                case "E":
                    // email
                    ph_email.Visible = true;
                    ph_SMS.Visible = false;
                    ph_Email_output.Visible = false;
                    ph_SMSOutput.Visible = false;
                    // The send button stays disabled until btn_ok_Click finds at least one
                    // recipient.
                    btn_send.Enabled = false;
                    ph_all.Visible = false;
                    break;

                case "T":
                    // text
                    ph_email.Visible = false;
                    ph_SMS.Visible = true;
                    ph_Email_output.Visible = false;
                    ph_SMSOutput.Visible = false;
                    btn_SendSMS.Enabled = false;
                    ph_all.Visible = false;
                    break;

                case "B":
                    // both
                    ph_email.Visible = false;
                    ph_SMS.Visible = false;
                    ph_Email_output.Visible = false;
                    ph_SMSOutput.Visible = false;
                    // Both mode uses ph_all and btn_sendAll. No send button is disabled in this
                    // branch.
                    ph_all.Visible = true;
                    break;
            }
            lbl_result_multi_contact.Text = "";
            lbl_result_multi_students.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_student.Text = "";
            // Locks the composing panel. Only btn_ok_Click re-enables it after counting
            // recipients.
            pnl_data.Enabled = false;
            // up_data is refreshed explicitly so the partial postback re-renders the panel
            // changes.
            up_data.Update();
        }

        #endregion

        #region LOAD SELECT

        /// <summary>
        /// Shows the picker for the selected recipient group and sets OK and Print according to
        /// whether that group has anything to pick. It also resets the contact checkboxes to
        /// primary contact only and clears every result label, so each change of group needs a new
        /// OK before sending.
        /// </summary>
        protected void LoadSelect()
        {
            string MR_selectedItem = rbl_select.SelectedValue.ToString();

			// Get the value if it's all email or text for Primary and students
			//======= Primary ===========//
			cb_include_communication.Checked = false;
			// Defaults to primary contacts. The flex branch below, and Page_Load after a
			// query-string entry, switch this to students.
			cb_include_primary_contact.Checked = true;
			cb_contact_student.Checked = false;

			switch (MR_selectedItem)
            {
                case "R": // random
                    // Random group: the teacher chooses individual students from their sections.
                    ph_random.Visible = true;
                    ph_advisor.Visible = false;                   
                    ph_course.Visible = false;                    
                    ph_activity.Visible = false;
                    ph_tag.Visible = false;
                    ph_offerings.Visible = false;
                    // Clears the picked students and rebuilds the source list, so earlier picks
                    // are not kept.
                    lbox_student_sub.Items.Clear();

                    LoadStudents();
                    cb_include_communication.Visible = true;
                    btn_ok.Enabled = true;
                    
                    break;

                case "A": // Advisor
                    ph_random.Visible = false;
                    ph_advisor.Visible = true;
                    ph_course.Visible = false;                   
                    ph_activity.Visible = false;
                    ph_tag.Visible = false;
                    ph_offerings.Visible = false;
                    btn_ok.Enabled = true;
                    // The log checkbox is hidden for the advisor group but keeps its checked
                    // value; the send methods read cb_include_communication.Checked directly.
                    cb_include_communication.Visible = false;

                    break;

                case "C":
                    // courses
                    ph_random.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = true;
                    ph_activity.Visible = false;
					ph_tag.Visible = false;
					ph_offerings.Visible = false;
					cb_include_communication.Visible = false;

					// Set up OK button
					if (lbl_courses_none.Visible == true)
                    {
                        // No course sections were loaded, so nothing can be counted or printed.
                        btn_ok.Enabled = false;
                        btn_print.Enabled = false;
                    }
                    else
                    {
                        btn_ok.Enabled = true;
                        btn_print.Enabled = true;
                    }
                    break;

                case "AC":
                    // activities
                    ph_random.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;
                    ph_activity.Visible = true;
					ph_tag.Visible = false;
					ph_offerings.Visible = false;
					cb_include_communication.Visible = false;

					// Set up OK button
					if (lbl_activity_none.Visible == true)
                    {
                        // lbl_activity_none is made visible only by LoadAssociatedActivities when
                        // the teacher coaches or advises no active activity.
                        btn_ok.Enabled = false;
                        btn_print.Enabled = false;
                    }
                    else
                    {
                        btn_ok.Enabled = true;
                        btn_print.Enabled = true;
                    }
                    break;

                case "T":
                    // Tags
                    ph_random.Visible = false;
                    ph_advisor.Visible = false;
                    ph_course.Visible = false;                    
                    ph_activity.Visible = false;
                    ph_offerings.Visible = false;
                    // The tag branch does not change the visibility of cb_include_communication or
                    // btn_print.
                    btn_ok.Enabled = true;

                    // Rebuilds the tag list from the teacher's current students and keeps the
                    // previous selection when it still exists.
                    FilterTagGroupDDLChoices();

                    // "All" is always the first item, so a count above 1 means at least one real
                    // tag or "No Tag" entry was found.
                    if (ddl_tag.Items.Count > 1)
                        ph_tag.Visible = true;
                    else ph_tag.Visible = false;
                    break;

					case "F":
						// Flex offerings
						ph_random.Visible = false;
						ph_advisor.Visible = false;
						ph_course.Visible = false;
						ph_activity.Visible = false;
						ph_tag.Visible = false;
						ph_offerings.Visible = true;
						btn_ok.Enabled = true;
						// The offerings picker is shown only when lbox_offerings holds at least
						// two items; with zero or one, the none label shows and OK and Print are
						// disabled.
						ph_offerings_available.Visible = lbox_offerings.Items.Count > 1;
						// The flex group targets students instead of primary contacts.
						cb_include_primary_contact.Checked = false;
						cb_contact_student.Checked = true;

						if (ph_offerings_available.Visible == false)
					    {
							lbl_offerings_none.Visible = true;
							btn_ok.Enabled = false;
							btn_print.Enabled = false;
                    }
					    else
					    {
							lbl_offerings_none.Visible = false;
						    btn_ok.Enabled = true;
						    btn_print.Enabled = true;
					    }
					    
					    break;
				}
				// Clears the counts from any earlier OK, so results never describe a different
				// group.
				lbl_result_multi_contact.Text = "";
				lbl_result_multi_students.Text = "";
				lbl_result_contact.Text = "";
				lbl_result_student.Text = "";
				pnl_data.Enabled = false;
				// The group pickers live in up_main, so that panel is refreshed here.
				up_main.Update();
        }

        #endregion
        
        #region SELECTED INDEX CHANGED

        /// <summary>
        /// Empties all three picked lists before switching, so picks from one group never leak into
        /// another.
        /// </summary>
        protected void rbl_select_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbox_courses_sub.Items.Clear();
            lbox_student_sub.Items.Clear();
            lbox_offerings_sub.Items.Clear();
            LoadSelect();
        }

        /// <summary>
        /// Only the editing area changes. The picked recipients and the group stay as they are.
        /// </summary>
        protected void rbl_Select_MesgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSelectMessageType();
        }

        /// <summary>
        /// Copies the clicked student into the picked list. ListItemCollection.Add does not check
        /// for duplicates, so clicking the same student twice adds them twice.
        /// </summary>
        protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem li = new ListItem();
            li.Value = lbox_student_names.SelectedItem.Value;
            li.Text = lbox_student_names.SelectedItem.Text;
            // The source list keeps the student, so it stays available to be picked again.
            lbox_student_sub.Items.Add(li);
            lbox_student_sub.DataBind();
        }

        /// <summary>
        /// Clicking a picked student removes it. ListItem equality compares both Value and Text, so
        /// a new item with the same pair removes the first matching entry.
        /// </summary>
        protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem li = new ListItem();
            li.Value = lbox_student_sub.SelectedItem.Value;
            li.Text = lbox_student_sub.SelectedItem.Text;
            lbox_student_sub.Items.Remove(li);
        }

        /// <summary>
        /// Same add-on-click pattern as the student list, using the CourseNumberSection key as the
        /// value.
        /// </summary>
        protected void lbox_course_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem li = new ListItem();
            li.Value = lbox_courses.SelectedItem.Value;
            li.Text = lbox_courses.SelectedItem.Text;
            lbox_courses_sub.Items.Add(li);
            lbox_courses_sub.DataBind();
        }

        /// <summary>
        /// Removes the first picked course whose value and text match the clicked one.
        /// </summary>
        protected void lbox_courses_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem li = new ListItem();
            li.Value = lbox_courses_sub.SelectedItem.Value;
            li.Text = lbox_courses_sub.SelectedItem.Text;
            lbox_courses_sub.Items.Remove(li);
        }

        /// <summary>
        /// Refuses an empty email before sending. The HTML editor content is checked when the HTML
        /// box is ticked, otherwise the plain text. The teacher's default signature is passed with
        /// the body and the format flag.
        /// </summary>
        protected void btn_send_Click(object sender, EventArgs e)
        {
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string defaultSig = "";

            int current_teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
            // The teacher's default signature comes from a shared helper keyed by teacher number.
            defaultSig = PrireTia.Common.GetEmailSignatureTeacher(current_teacher_number, conn);
            if (GalmeNia.Common_thread_safe.IsEmailBodyBlank(cb_email_html.Checked ? rad_Text_EmailBody.Content : rad_Text_EmailBody.Text, cb_email_html.Checked, defaultSig))
            {
                // Registers a browser alert for the partial postback and returns without calling
                // SendEmail.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "blank_email", "alert('Your message is blank. Type your message before you click Send.');", true);
                return;
            }
            SendEmail();
        }

        /// <summary>
        /// Unlike the email and combined send handlers, no blank-message check is made before the
        /// text send.
        /// </summary>
        protected void btn_SendSMS_Click(object sender, EventArgs e)
        {
            SMSSend();
        }

        #endregion

        #region SEND SMS

        /// <summary>
        /// Sends the text message through CalneRex.MessageCenter.SendMessagesTeacher with sendit
        /// true, then binds the two returned views to the Sent and NotSent repeaters. If both views
        /// are empty, the message carried in retVal is shown instead. When the log checkbox is
        /// ticked, one log row per distinct student is inserted after a send that produced output.
        /// </summary>
        protected void SMSSend()
        {
            string description = "Teacher Message Center";

            System.Data.DataTable dt_contacts, dt_students;
            System.Data.DataView dv_contacts_sent, dv_students_sent;
            // LoadMessagingData(true) rebuilds the whole request from the current controls,
            // including the recipient IDs, so the picks must not have changed since OK was
            // pressed.
            CalneRex.MessageCenter.ReturnMessageClass retVal = CalneRex.MessageCenter.SendMessagesTeacher(LoadMessagingData(true), description, out dt_contacts, out dt_students, out dv_contacts_sent, out dv_students_sent);

            // The first returned view goes to rpt_SMS_Sent and the second to rpt_SMS_NotSent.
            // These counts only decide whether either repeater has rows to show.
            int cntSent = dv_contacts_sent.Count;
            int cntNotSent = dv_students_sent.Count;

            if (cntSent != 0 || cntNotSent != 0)
            {
                lbl_unable_to_send.Visible = false;
                // The second view is bound to the NotSent repeater, matching the order used by
                // SendEmail and SendMultiMessage.
                rpt_SMS_NotSent.DataSource = dv_students_sent;
                rpt_SMS_NotSent.DataBind();
                rpt_SMS_Sent.DataSource = dv_contacts_sent;
                rpt_SMS_Sent.DataBind();

                ph_SMSOutput.Visible = true;
                ph_SMS.Visible = false;
                ph_no_records_contact.Visible = false;
                ph_no_records_student.Visible = false;

                // LoadListofStudentForCommunication calls LoadMessagingData again and runs its own
                // query. The log therefore reflects the controls at the moment of sending.
                if (cb_include_communication.Checked)
                {
                    System.Data.DataTable dt_student = LoadListofStudentForCommunication();
                    if (dt_student.Rows.Count > 0)
                    {
                        UpdatePendingCommunicationRecord(dt_student);
                    }
                }
                btn_print.Enabled = true;
            }
            else
            {
                // The text from retVal.dt_Data.message is inserted after two HTML line breaks and
                // rendered as label text.
                lbl_unable_to_send.Visible = true;
                lbl_unable_to_send.Text = "<br><br>" + retVal.dt_Data.message;
                pnl_data.Enabled = false;
                ph_SMS.Visible = false;
            }
            // Both update panels are refreshed because the result spans the picker area and the
            // data area.
            up_main.Update();
            up_data.Update();
        }

        #endregion

        #region REMOVE CONTROLS

        /// <summary>
        /// Returns the page to its defaults: the course group, email in HTML format with the
        /// reply-to address taken from the session, attachments disabled, picked lists emptied and
        /// output hidden. It then applies SMS availability and re-runs LoadSelectMessageType and
        /// LoadSelect so visibility matches the defaults.
        /// </summary>
        protected void ResetPage()
        {
            ph_course.Visible = true;
            ph_email.Visible = true;
            ph_random.Visible = false;
            ph_advisor.Visible = false;
            ph_activity.Visible = false;
            ph_SMS.Visible = false;
            ph_all.Visible = false;
            ph_Multi_output.Visible = false;
            ph_no_Multi_records_Contacts.Visible = false;
            ph_no_Multi_records_students.Visible = false;
            ph_offerings.Visible = false;

            // Setting "C" here means LoadSelect below shows the course picker.
            rbl_select.SelectedValue = "C";
            lbox_courses_sub.Items.Clear();
            lbox_student_sub.Items.Clear();
            lbox_offerings_sub.Items.Clear();

            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            pnl_data.Enabled = false;
            // Attachments stay disabled until OK finds recipients for an email.
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            FileUpload3.Enabled = false;
            FileUpload4.Enabled = false;

            // Session["TeacherEmail"] must be set; calling ToString on a missing value throws
            // NullReferenceException.
            txt_reply_to_address.Text = Session["TeacherEmail"].ToString();
            txt_email_subject.Text = "";

            // HTML is the default format, and the editor content is what the send reads when HTML
            // is checked.
            cb_email_html.Checked = true;
            cb_email_text.Checked = false;

            // Primary email cb
            cb_include_primary_contact.Checked = true;
            cb_contact_student.Checked = false;

            rad_Text_EmailBody.Visible = true;
            // Enables the editor's MakeUrlsAbsolute filter on the email body editor.
            rad_Text_EmailBody.EnableFilter(ParseEditorFilter("MakeUrlsAbsolute"));
            ph_Email_output.Visible = false;
            // div_email is shown again, since a successful send hides it with display:none.
            div_email.Attributes.Add("Style","display:block;");
            ph_SMSOutput.Visible = false;
            // Forces email as the type before the SMS settings may disable the text and both
            // options.
            rbl_Select_MesgType.SelectedValue = "E";
            // The SMS settings decide whether the text and both options may be chosen.
            PhoneSMSSettings settings = PhoneSMS.LoadSettings();
            // Items[1] and Items[2] are taken by position, so the radio list must keep email, text
            // and both in that order.
            if (!Convert.ToBoolean(settings.IsEnabled))
            {
                // disable text and both
                rbl_Select_MesgType.Items[1].Enabled = false;
                rbl_Select_MesgType.Items[2].Enabled = false;
            }
            else
            {
                // When SMS is enabled but not SMS-only, the items keep the enabled state they
                // already have.
                if (Convert.ToBoolean(settings.IsSMSOnly))
                {
                    // enable text and both
                    rbl_Select_MesgType.Items[1].Enabled = true;
                    rbl_Select_MesgType.Items[2].Enabled = true;
                }
            }
            // LoadSelectMessageType must run after the type is reset, and LoadSelect after the
            // group is reset, so the panels follow the new values.
            LoadSelectMessageType();
            up_main.Update();
            up_data.Update();
            LoadSelect();
            // The data panel scrolls vertically only after OK, and ResetPage turns scrolling off
            // again.
            pnl_data.ScrollBars = ScrollBars.None;
        }

        /// <summary>
        /// Maps a filter name to the Telerik EditorFilters enum. Matching ignores case, and an
        /// unknown name makes Enum.Parse throw ArgumentException.
        /// </summary>
        private Telerik.Web.UI.EditorFilters ParseEditorFilter(string filterName)
        {
            return (Telerik.Web.UI.EditorFilters)Enum.Parse(typeof(Telerik.Web.UI.EditorFilters), filterName, true);
        }

        #endregion

        #region SEND EMAIL

        /// <summary>
        /// Sends the email. For the random group it makes one send call per picked student, so each
        /// message carries that student's name in its subject, and merges the results into one Sent
        /// table and one NotSent table. Every other group is sent with a single call. Either way,
        /// the output repeaters are bound, the editing area is hidden and Print is enabled, or the
        /// unable-to-send message is shown.
        /// </summary>
        protected void SendEmail()
        {
            string description = "Teacher Message Center";
            // The request is built once. The random branch then overwrites its student list and
            // subject on each loop pass.
            CalneRex.MessageCenter.SendMessageClass MCdata = LoadMessagingData(true);
            // Only the random group sends per student. Other groups pass their whole ID list in
            // one call.
            if (MCdata.selected.Equals("R"))
            {
                // Start as empty tables with no columns. Each is replaced by the first call's
                // table that has rows, and later tables are merged into it.
                DataTable dt_students_sent = new DataTable();

                DataTable dt_students_notsent = new DataTable();

                if(lbox_student_sub.Items.Count > 0)
                {
                    // No picked students means no send call, and the empty tables lead to the "0
                    // records found." branch.
                    for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                    {
                        DataTable dt_contacts, dt_students;
                        DataView dv_students_sent_random, dv_students_notsent_random;

                        // Sends to one student at a time; RequireNumericId throws FormatException
                        // for any value that is not all digits.
                        MCdata.select_student_id_list = RequireNumericId(lbox_student_sub.Items[i].Value);
                        string student_name = lbox_student_sub.Items[i].Text;

                        // Example subject: "Jane Doe-Field trip Student: Smith, Ann". The student
                        // name is the picked list item's text.
                        MCdata.subject = MCdata.ZENRETIXUserName + "-" + txt_email_subject.Text + " Student: " + student_name;

                        // The return value is not kept in this loop, so a failed call shows no
                        // server message here.
                        CalneRex.MessageCenter.SendMessagesTeacher(MCdata, description, out dt_contacts, out dt_students, out dv_students_sent_random, out dv_students_notsent_random);

                        // The first call that returns rows supplies the table itself. Later calls
                        // merge into it, so rows from every student end up together.
                        if (dt_students_sent.Rows.Count > 0)
                        {
                            dt_students_sent.Merge(dv_students_sent_random.Table);
                        }
                        else
                        {
                            dt_students_sent = dv_students_sent_random.Table;
                        }

                        if (dt_students_notsent.Rows.Count > 0)
                        {
                            dt_students_notsent.Merge(dv_students_notsent_random.Table);
                        }
                        else
                        {
                            dt_students_notsent = dv_students_notsent_random.Table;
                        }
                    }
                }

                // Output is shown if any student produced a Sent or NotSent row.
                if (dt_students_notsent.Rows.Count != 0 || dt_students_sent.Rows.Count != 0)
                {
                    lbl_unable_to_send.Visible = false;
                    rpt_not_sent.DataSource = dt_students_notsent;
                    rpt_not_sent.DataBind();
                    rpt_sent.DataSource = dt_students_sent;
                    rpt_sent.DataBind();

                    ph_Email_output.Visible = true;
                    // Hides the composing area so the output takes its place. ResetPage restores
                    // display:block.
                    div_email.Attributes.Add("Style", "display:none;");
                    btn_print.Enabled = true;

                    if (cb_include_communication.Checked)
                    {
                        System.Data.DataTable dt_student = LoadListofStudentForCommunication();
                        if (dt_student.Rows.Count > 0)
                        {
                            UpdatePendingCommunicationRecord(dt_student);
                        }
                    }
                }
                else
                {
                    // Every call for the picked students came back empty, or none was made.
                    lbl_unable_to_send.Visible = true;
                    lbl_unable_to_send.Text = "<br><br>0 records found.";
                    pnl_data.Enabled = false;
                    ph_email.Visible = false;
                }


            }
            else
            {
                // Non-random groups: one call covers all recipients in the request.
                System.Data.DataTable dt_contacts, dt_students;
                System.Data.DataView dv_contacts_sent, dv_students_sent;
                // retVal is kept so its message can be shown when both returned views are empty.
                CalneRex.MessageCenter.ReturnMessageClass retVal = CalneRex.MessageCenter.SendMessagesTeacher(MCdata, description, out dt_contacts, out dt_students, out dv_contacts_sent, out dv_students_sent);

                // The first returned view is bound to rpt_sent and the second to rpt_not_sent.
                if (dv_students_sent.Count != 0 || dv_contacts_sent.Count != 0)
                {
                    lbl_unable_to_send.Visible = false;
                    rpt_not_sent.DataSource = dv_students_sent;
                    rpt_not_sent.DataBind();
                    rpt_sent.DataSource = dv_contacts_sent;
                    rpt_sent.DataBind();

                    ph_Email_output.Visible = true;
                    div_email.Attributes.Add("Style", "display:none;");
                    btn_print.Enabled = true;
                    if (cb_include_communication.Checked)
                    {
                        System.Data.DataTable dt_student = LoadListofStudentForCommunication();
                        if (dt_student.Rows.Count > 0)
                        {
                            UpdatePendingCommunicationRecord(dt_student);
                        }
                    }
                }
                else
                {
                    lbl_unable_to_send.Visible = true;
                    // The server message is placed after two line breaks in the label.
                    lbl_unable_to_send.Text = "<br><br>" + retVal.dt_Data.message;
                    pnl_data.Enabled = false;
                    ph_email.Visible = false;
                }
            }


            // Both panels are refreshed so the output and the hidden editor show together.
            up_main.Update();
            up_data.Update();

            rbl_select_TextForLogs();
        }

        /// <summary>
        /// Builds the CalneRex.MessageCenter.SendMessageClass from the current controls. Shared
        /// fields come first (send flag, contact and student flags, message type, teacher name,
        /// building and school year), then the recipient selection for the chosen group, then the
        /// message fields for email, text or both. Every flag is stored as the text of a bool,
        /// "True" or "False". The same method serves OK with sendIt false and every send path with
        /// sendIt true.
        /// </summary>
        protected CalneRex.MessageCenter.SendMessageClass LoadMessagingData(bool sendIt)
        {
            // The teacher name is read from the year's SysInfo_Teachers table.
            string SysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

            // Primary/Student will load here.
            bool isStudents = cb_contact_student.Checked; ;
            // Reads the two checkboxes that choose whether primary contacts, students or both
            // receive the message.
            bool isPrimaryContact = cb_include_primary_contact.Checked;

            // A new request is built on every call, so no field carries over from an earlier
            // postback.
            CalneRex.MessageCenter.SendMessageClass SendMessagesData = new CalneRex.MessageCenter.SendMessageClass();

            // sendIt arrives as the text "True" or "False".
            SendMessagesData.sendit = sendIt.ToString();
            SendMessagesData.email_Students = isStudents.ToString();
            SendMessagesData.email_primary_contact = isPrimaryContact.ToString();
            SendMessagesData.selectedMesgType = rbl_Select_MesgType.SelectedValue.ToString();

            // email and general data
            int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
            // Reads the teacher's first and last name; IFNULL makes a missing part an empty
            // string. The query must return a row, because Rows[0] is read directly.
            string tSql = "SELECT CONCAT(IFNULL(FirstName,''), ' ', IFNULL(LastName,'')) AS TeacherName FROM " + SysInfo_Teachers + " WHERE TeacherNumber = " + teacher_number + ";";
            System.Data.DataTable dt_name = TelmeLio.DataAccess.RunSqlQuerywithDataTable(tSql);
            // This name prefixes every email subject, for example "Jane Doe-Field trip".
            string ZENRETIXUserName = dt_name.Rows[0]["TeacherName"].ToString();

            SendMessagesData.ZENRETIXUserName = ZENRETIXUserName;
            SendMessagesData.building_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            SendMessagesData.buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            // Convert.ToInt16 turns a missing session value into 0.
            short sc_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            // Two-digit school-year code from the start year and the year after it. For 2023 it
            // gives 23 and 24, so "2324"; for 2099 it gives 99 and 0, so "9900".
            SendMessagesData.current_school_year = String.Format("{0:00}{1:00}", sc_year % 100, (sc_year + 1) % 100);
            // The group code ("R", "A", "C", "AC", "T" or "F") chooses which fields below are
            // filled.
            SendMessagesData.selected = rbl_select.SelectedValue;

            // Each branch sets only its own recipient fields. Fields for other groups stay at
            // their defaults in the new object.
            switch (SendMessagesData.selected)
            {
                case "R": // random
                    {
                        string select_student_number;
                        string sSql_buildNum;
                        select_student_number = "";
                        sSql_buildNum = "";

                        // With no picked students, select_student_id_list is left at its default.
                        if (lbox_student_sub.Items.Count > 0)
                        {
                            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                            {
                                select_student_number = RequireNumericId(lbox_student_sub.Items[i].Value);
                                sSql_buildNum = sSql_buildNum + select_student_number + ",";
                            }

                            // Drops the trailing comma, so picks 12, 15 and 20 give "12,15,20".
                            sSql_buildNum = sSql_buildNum.Remove(sSql_buildNum.Length - 1, 1);
                            SendMessagesData.select_student_id_list = sSql_buildNum;
                        }

                        break;
                    }
                case "A": // advisor
                    {
                        string select_student_number;
                        string studentSql_buildNum;

                        select_student_number = "";
                        studentSql_buildNum = "";
                        // Advisees come from a fresh query. A student with more than one primary
                        // contact appears once per contact, so an ID can repeat in the list.
                        System.Data.DataTable dtAdvisees = LoadAdvisees();

                        for (int i = 0; i < dtAdvisees.Rows.Count; i++)
                        {
                            select_student_number = dtAdvisees.Rows[i]["StudentID"].ToString();
                            studentSql_buildNum = studentSql_buildNum + select_student_number + ",";
                        }

                        // An empty advisee list becomes the literal text "Null" instead of an
                        // empty string.
                        if (studentSql_buildNum.Length > 0)
                        {
                            studentSql_buildNum = studentSql_buildNum.Remove(studentSql_buildNum.Length - 1, 1);
                            SendMessagesData.select_student_id_list = studentSql_buildNum;
                        }
                        else
                        {
                            // In SQL, IN (Null) matches no row, so SelectStudentsForCommunication
                            // returns no student for this value.
                            SendMessagesData.select_student_id_list = "Null";
                        }

                        break;
                    }
                case "C":
                    { // course
                        string select_course_number;
                        string select_course_section;
                        string select_course_term;
                        select_course_number = "";
                        select_course_section = "";
                        select_course_term = "";


                        // Course lists are left unset when no courses were picked.
                        if (lbox_courses_sub.Items.Count > 0)
                        {
                            string course_num = "";
                            string section = "";
                            string term = "";
                            int v_index;
                            int v_start;
                            int v_place;
                            int v_Yindex;
                            for (int i = 0; i < lbox_courses_sub.Items.Count; i++)
                            {
                                // Parses each picked course key into three parallel lists;
                                // position i in each list describes the same section.
                                string course_num_section = lbox_courses_sub.Items[i].Value;

                                // The course number is the text before X.
                                v_index = course_num_section.IndexOf("X");
                                v_start = v_index + 1;
                                course_num = RequireNumericId(course_num_section.Substring(0, v_index));

                                v_Yindex = course_num_section.IndexOf("Y");
                                // The section is the text between X and Y. For "101X3Y2": v_index
                                // 3, v_start 4, v_Yindex 5, so Substring(4, 1) gives "3".
                                section = RequireNumericId(course_num_section.Substring(v_start, v_Yindex - v_start));

                                // The term is everything after Y. For "101X3Y2": v_place = 7 - 6 =
                                // 1, and Substring(6, 1) gives "2".
                                v_place = course_num_section.Length - (v_Yindex + 1);
                                term = RequireNumericId(course_num_section.Substring(v_Yindex + 1, v_place));

                                // Each part has been checked as all digits before it is joined
                                // into the comma lists.
                                select_course_number = select_course_number + course_num + ",";
                                select_course_section = select_course_section + section + ",";
                                select_course_term = select_course_term + term + ",";
                            }
                            // Removes the trailing commas, so picks "101X3Y2" and "205X1Y4" give
                            // course "101,205", section "3,1" and term "2,4".
                            select_course_number = select_course_number.Remove(select_course_number.Length - 1, 1);
                            select_course_section = select_course_section.Remove(select_course_section.Length - 1, 1);
                            select_course_term = select_course_term.Remove(select_course_term.Length - 1, 1);
                            SendMessagesData.course_number = select_course_number;
                            SendMessagesData.course_section = select_course_section;
                            SendMessagesData.course_term_code = select_course_term;
                        }

                        break;

                    }

                case "AC":
                    {
                        //activities
                        string teacher_student_id;
                        string sSqlId;
                        teacher_student_id = "";
                        sSqlId = "";


                        // An empty activity list leaves the student list and activity name unset.
                        if (ddl_activity.Items.Count > 0)
                        {
                            // SelectedValue is the ActivityID bound by LoadAssociatedActivities;
                            // LoadStudentsInActivity checks that it is all digits.
                            System.Data.DataTable dt_activities = LoadStudentsInActivity(ddl_activity.SelectedValue);

                            for (int i = 0; i < dt_activities.Rows.Count; i++)
                            {

                                teacher_student_id = dt_activities.Rows[i]["StudentID"].ToString();
                                sSqlId = sSqlId + teacher_student_id + ",";

                            }

                            if (sSqlId.Length > 0)
                            {
                                sSqlId = sSqlId.Remove(sSqlId.Length - 1, 1);
                            }
                            // An activity with no students yields an empty string here, not
                            // "Null".
                            SendMessagesData.select_student_id_list = sSqlId;
                            // The activity's display name is passed along with the IDs.
                            SendMessagesData.activity_name = ddl_activity.SelectedItem.ToString();
                        }
                    }
                    break;

                case "T":
                    {
                        // Tags
                        System.Data.DataTable dt_student;
                        string result_tag;
                        string student_sql_tag;
                        string select_student_id;
                        // The tag's display text is used for the student query. It is "All", "No
                        // Tag" or the tag name, matching the cases in LoadStudentsInTag.
                        result_tag = ddl_tag.SelectedItem.Text;
                        select_student_id = "";
                        student_sql_tag = "";

                        // Uses the teacher's sections from ViewState; an empty or missing course
                        // table gives an empty result.
                        dt_student = LoadStudentsInTag(result_tag);

                        if (dt_student.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt_student.Rows.Count; i++)
                            {
                                select_student_id = dt_student.Rows[i]["StudentID"].ToString();
                                student_sql_tag = student_sql_tag + select_student_id + ",";
                            }

                            // Trailing comma removed. With no matching students the list stays an
                            // empty string.
                            student_sql_tag = student_sql_tag.Remove(student_sql_tag.Length - 1, 1);
                        }

                        SendMessagesData.select_student_id_list = student_sql_tag;
                        // Student_Tag gets the tag number, while the student query above used the
                        // tag text.
                        SendMessagesData.Student_Tag = ddl_tag.SelectedValue;
						break;
                    }

				case "F":
					{
						// Flex Offerings
						string select_offering_id_list = "";
						string select_flex_offering_name_list = "";

						// Both offering values are "Null" only when nothing was picked.
						if (lbox_offerings_sub.Items.Count > 0)
						{
							for (int i = 0; i < lbox_offerings_sub.Items.Count; i++)
							{
								// Each offering ID is checked as all digits before it joins the IN
								// list used by LoadStudentsInOffering.
								string select_offering_id = RequireNumericId(lbox_offerings_sub.Items[i].Value);
								select_offering_id_list = select_offering_id_list + select_offering_id + ",";

								string select_offering_name = lbox_offerings_sub.Items[i].Text;
								select_flex_offering_name_list = select_flex_offering_name_list + select_offering_name + ",";
							}
							// Always true once at least one offering was picked, since each pass
							// appends an ID and a comma.
							if (select_offering_id_list != "")
							{
								select_offering_id_list = select_offering_id_list.Remove(select_offering_id_list.Length - 1, 1);

								string select_student_id = "";
								string select_student_id_list = "";
								// Limits the students to offerings owned by this teacher.
								DataTable dt_offerings_students = LoadStudentsInOffering(select_offering_id_list);
								if (dt_offerings_students.Rows.Count > 0)
								{
									for (int i = 0; i < dt_offerings_students.Rows.Count; i++)
									{
										select_student_id = dt_offerings_students.Rows[i]["StudentID"].ToString();
										select_student_id_list = select_student_id_list + select_student_id + ",";
									}
									select_student_id_list = select_student_id_list.Remove(select_student_id_list.Length - 1, 1);
								}
								// Offering names are joined with commas; a name that itself
								// contains a comma cannot be told apart in this list.
								select_flex_offering_name_list = select_flex_offering_name_list.Remove(select_flex_offering_name_list.Length - 1, 1);

								SendMessagesData.select_student_id_list = select_student_id_list;
								SendMessagesData.select_flex_offering_name_list = select_flex_offering_name_list;
							}
						}
						else
						{
							// No picked offerings: both lists become the literal "Null".
							SendMessagesData.select_student_id_list = "Null";
							SendMessagesData.select_flex_offering_name_list = "Null";
						}
						break;
					}
			}

            //EMAIL Only
            if (SendMessagesData.selectedMesgType.Equals("E"))
            {
                // Email mode uses the email panel's reply-to, subject, CC and BCC boxes. Both mode
                // uses its own boxes.
                SendMessagesData.reply_to_address = txt_reply_to_address.Text;
                // Subject is the teacher name, a hyphen and the typed subject.
                SendMessagesData.subject = ZENRETIXUserName + "-" + txt_email_subject.Text;
                SendMessagesData.email_message = "";
                bool isHTML = cb_email_html.Checked;
                SendMessagesData.email_IsHTML = isHTML.ToString();

                // Messages are stamped to be sent now, using the server's local clock.
                DateTime scheduleTime = DateTime.Now;

                // H is the 24-hour hour with no leading zero, so 9:05:07 in the morning is written
                // as "9:05:07" after the date.
                SendMessagesData.scheduledTime = scheduleTime.ToString("yyyy-MM-dd H:mm:ss");


				// HTML mode sends the editor's markup; plain mode sends only the editor's text.
				if (isHTML)
                {
                    SendMessagesData.email_message = rad_Text_EmailBody.Content;
                }
                else
                {
                    // for plain text
                    //Get only Text from rad editor text area
                    SendMessagesData.email_message = rad_Text_EmailBody.Text;
                }
                // CC and BCC are passed exactly as typed.
                SendMessagesData.cc_email_address = txt_cc.Text;
                SendMessagesData.bcc_email_address = txt_bcc.Text;

                float totalFileSize = 0;
                // Up to four attachments, each stored as a file name plus its Base64 content in
                // its own numbered field.
                if (FileUpload1.HasFile == true)
                {
                    totalFileSize += FileUpload1.PostedFile.ContentLength;
                    // Path.GetFileName keeps only the file name from the posted name.
                    SendMessagesData.email_Attachment_name = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
                    // Reads exactly the posted length from the upload stream.
                    byte[] bytes = (new BinaryReader(FileUpload1.FileContent)).ReadBytes(FileUpload1.PostedFile.ContentLength);
                    // Base64 makes the text about four thirds of the file size; a 3,000-byte file
                    // becomes 4,000 characters.
                    SendMessagesData.email_Attachment = Convert.ToBase64String(bytes, 0, bytes.Length);
                }
                if (FileUpload2.HasFile == true)
                {
                    totalFileSize += FileUpload2.PostedFile.ContentLength;
                    SendMessagesData.email_Attachment_name2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
                    byte[] bytes = (new BinaryReader(FileUpload2.FileContent)).ReadBytes(FileUpload2.PostedFile.ContentLength);
                    SendMessagesData.email_Attachment2 = Convert.ToBase64String(bytes, 0, bytes.Length);
                }
                if (FileUpload3.HasFile == true)
                {
                    totalFileSize += FileUpload3.PostedFile.ContentLength;
                    SendMessagesData.email_Attachment_name3 = System.IO.Path.GetFileName(FileUpload3.PostedFile.FileName);
                    byte[] bytes = (new BinaryReader(FileUpload3.FileContent)).ReadBytes(FileUpload3.PostedFile.ContentLength);
                    SendMessagesData.email_Attachment3 = Convert.ToBase64String(bytes, 0, bytes.Length);
                }
                if (FileUpload4.HasFile == true)
                {
                    totalFileSize += FileUpload4.PostedFile.ContentLength;
                    SendMessagesData.email_Attachment_name4 = System.IO.Path.GetFileName(FileUpload4.PostedFile.FileName);
                    byte[] bytes = (new BinaryReader(FileUpload4.FileContent)).ReadBytes(FileUpload4.PostedFile.ContentLength);
                    SendMessagesData.email_Attachment4 = Convert.ToBase64String(bytes, 0, bytes.Length);
                }
            }

            //Text Only
            if (SendMessagesData.selectedMesgType.Equals("T"))
            {
                // Text mode sends only the plain text box; no subject or reply-to is set.
                SendMessagesData.sms_message = txt_SMSMessage.Text;

                DateTime scheduleTime = DateTime.Now;

                SendMessagesData.scheduledTime = scheduleTime.ToString("yyyy-MM-dd H:mm:ss");

				SendMessagesData.Message_Students = isStudents.ToString();
            }

            //Both
            if (SendMessagesData.selectedMesgType.Equals("B"))
            {
                // Re-stores the primary contact flag, giving the same "True" or "False" as set
                // earlier.
                if (isPrimaryContact == true)
                {
                    SendMessagesData.email_primary_contact = true.ToString();
                }
                else
                {
                    SendMessagesData.email_primary_contact = false.ToString();
                }
                SendMessagesData.email_Students = isStudents.ToString();
                // Both mode uses txt_reply_to and txt_Subject from the combined panel rather than
                // the email panel's boxes.
                SendMessagesData.reply_to_address = txt_reply_to.Text;
                SendMessagesData.subject = ZENRETIXUserName + "-" + txt_Subject.Text;
                SendMessagesData.email_message = "";
                SendMessagesData.cc_email_address = "";
                SendMessagesData.bcc_email_address = "";
                // One text box feeds the email, text and phone message fields, and CC and BCC are
                // cleared.
                SendMessagesData.email_message = txt_message.Text;
                SendMessagesData.sms_message = txt_message.Text;
                SendMessagesData.phone_message = txt_message.Text;

                DateTime scheduleTime = DateTime.Now;

                // Same current-time stamp and format as the other two modes.
                SendMessagesData.scheduledTime = scheduleTime.ToString("yyyy-MM-dd H:mm:ss");
                SendMessagesData.Message_Students = isStudents.ToString();
            }

            return SendMessagesData;
        }

        #endregion

        #region BUTTON OK CLICK

        /// <summary>
        /// Counts the recipients for the current group and type without sending and prepares the
        /// editing area. Email or text makes one call with sendit false. Both makes two, switching
        /// selectedMesgType to E and then T, and adds their row counts. When any count is above
        /// zero, the composing panel is unlocked and the editor is seeded with the teacher's
        /// signature; otherwise sending stays disabled.
        /// </summary>
        protected void btn_ok_Click(object sender, EventArgs e)
        {
            string description = "Teacher Message Center";

            // Hides output from an earlier send so only the new counts show.
            ph_Email_output.Visible = false;
            ph_SMSOutput.Visible = false;
            string strSelectMesgType = rbl_Select_MesgType.SelectedValue.ToString();

            lbl_result_student.Text = "";
            lbl_result_contact.Text = "";
            lbl_result_multi_contact.Text = "";
            lbl_unable_to_send.Text = "";

            int intContacts_count = 0;
            int intStuds_count = 0;

            // sendit is false; only the row counts of the returned contact and student tables are
            // used.
            CalneRex.MessageCenter.SendMessageClass SendMessagesData = LoadMessagingData(false);

            // Email and text are counted with one call; both needs one call per channel.
            if (!strSelectMesgType.Equals("B"))
            {
                DataTable dt_contact, dt_student;
                DataView dv_contacts, dv_students;
                // The returned views are not read on this path.
                CalneRex.MessageCenter.SendMessagesTeacher(SendMessagesData, description, out dt_contact, out dt_student, out dv_contacts, out dv_students);

                // multi message text/email
                ph_all.Visible = false;

                // The number of rows in each returned table is shown as that many records found.
                intContacts_count = dt_contact.Rows.Count;
                intStuds_count = dt_student.Rows.Count;

                // The student result area is shown even when the student box is unchecked, in
                // which case its label stays empty.
                ph_no_records_student.Visible = true;

                if (strSelectMesgType.Equals("E"))
                {
                    // message count
                    if (cb_include_primary_contact.Checked)
                    {
                        // A contact count is shown only when the primary contact box is checked.
                        lbl_result_contact.Text = intContacts_count.ToString() + " Contact records found.";
                        ph_no_records_contact.Visible = true;
                    }
                    else
                    {
                        ph_no_records_contact.Visible = false;
                    }

                    if (cb_contact_student.Checked)
                    {
                        lbl_result_student.Text = intStuds_count.ToString() + " Student records found.";
                    }

                    ph_email.Visible = true;
                }

                if (strSelectMesgType.Equals("T"))
                {
                    // message count
                    if (cb_include_primary_contact.Checked)
                    {
                        lbl_result_contact.Text = intContacts_count.ToString() + " Contact records found.";
                        ph_no_records_contact.Visible = true;
                    }
                    else
                    {
                        ph_no_records_contact.Visible = false;
                    }

                    if (cb_contact_student.Checked)
                    {
                        lbl_result_student.Text = intStuds_count.ToString() + " Student records found.";
                    }

                    ph_SMS.Visible = true;
                }
            }
            else
            {
                // Both mode writes to the multi-result labels, which collect one line per channel.
                lbl_result_multi_students.Text = "";
                lbl_result_multi_contact.Text = "";
                ph_SMS.Visible = false;
                ph_email.Visible = false;
                ph_all.Visible = true;

                // Changes the type in place on the shared request so the same selection is counted
                // once for email and then for text.
                SendMessagesData.selectedMesgType = "E";
                DataTable dt_contacts_email, dt_students_email;
                DataView dv_contacts_sent_email, dv_students_sent_email;
                CalneRex.MessageCenter.SendMessagesTeacher(SendMessagesData, description, out dt_contacts_email, out dt_students_email, out dv_contacts_sent_email, out dv_students_sent_email);

                // Each count is added to the total, so a contact found by both the email and the
                // text call counts twice.
                if (dt_contacts_email.Rows.Count > 0)
                {
                    intContacts_count += dt_contacts_email.Rows.Count;
                    // counts are of email notifications, not of students
                    lbl_result_multi_contact.Text += dt_contacts_email.Rows.Count.ToString() + " Contact email records found.<br>";
                    ph_no_Multi_records_Contacts.Visible = true;
                }
                else
                {
                    // A zero contact line appears only when primary contacts were requested, while
                    // the zero student line below always appears.
                    if (cb_include_primary_contact.Checked)
                    {
                        lbl_result_multi_contact.Text += "0" + " Contact email records found.<br>";
                        ph_no_Multi_records_Contacts.Visible = true;
                    }
                }

                // Student email rows are added to the student total.
                if (dt_students_email.Rows.Count > 0)
                {
                    intStuds_count += dt_students_email.Rows.Count;
                    // counts are of email notifications, not of students
                    lbl_result_multi_students.Text += dt_students_email.Rows.Count.ToString() + " Student email records found.<br>";
                }
                else
                {
                    lbl_result_multi_students.Text += "0" + " Student email records found.<br>";
                }

                // The same request is reused with only the message type changed.
                SendMessagesData.selectedMesgType = "T";
                DataTable dt_contacts_text, dt_students_text;
                DataView dv_contacts_sent_text, dv_students_sent_text;
                CalneRex.MessageCenter.SendMessagesTeacher(SendMessagesData, description, out dt_contacts_text, out dt_students_text, out dv_contacts_sent_text, out dv_students_sent_text);

                // Text contact rows, when present, are added to the contact total and get their
                // own line.
                if (dt_contacts_text.Rows.Count > 0)
                {
                    intContacts_count += dt_contacts_text.Rows.Count;
                    lbl_result_multi_contact.Text += dt_contacts_text.Rows.Count.ToString() + " Contact Text records found.<br><br>";
                    ph_no_Multi_records_Contacts.Visible = true;
                }
                else
                {
                    if (cb_include_primary_contact.Checked)
                    {
                        lbl_result_multi_contact.Text += "0" + " Contact Text records found.<br><br>";
                        ph_no_Multi_records_Contacts.Visible = true;
                    }
                }
                if (dt_students_text.Rows.Count > 0)
                {
                    intStuds_count += dt_students_text.Rows.Count;
                    lbl_result_multi_students.Text += dt_students_text.Rows.Count.ToString() + " Student Text records found.<br>";
                }
                else
                {
                    lbl_result_multi_students.Text += "0" + " Student Text records found.<br>";
                }
            }
            // Set after either branch, so the multi-student area is shown even for email or text
            // alone.
            ph_no_Multi_records_students.Visible = true;

            // Locked by default and unlocked below only when something was found.
            pnl_data.Enabled = false;

            // Any contact or student row counts. In both mode this total spans both channels.
            if (intContacts_count > 0 || intStuds_count > 0)
            {
                pnl_data.Enabled = true;
                int current_teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();

                // The connection is passed to the signature helper, as in btn_send_Click.
                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string defaultSig = PrireTia.Common.GetEmailSignatureTeacher(current_teacher_number, conn);
                // Seeds the editor with two empty lines above the signature so the teacher types
                // above it.
                rad_Text_EmailBody.Content = "<br/><br/>" + defaultSig;
                // The signature's text and image keys are rendered as editor attributes, so page
                // script can compare the body against the bare signature.
                rad_Text_EmailBody.Attributes["data-signature-text"] = GalmeNia.Common_thread_safe.EmailTextForBlankCheck(defaultSig, true);
                rad_Text_EmailBody.Attributes["data-signature-images"] = string.Join(" ", GalmeNia.Common_thread_safe.EmailImageKeys(defaultSig));
                // Only email and text need setup here. Both mode uses ph_all, which was already
                // shown above.
                switch (strSelectMesgType)
                {
                    case "E":
                        // uploads
                        FileUpload1.Enabled = true;
                        FileUpload2.Enabled = true;
                        FileUpload3.Enabled = true;
                        FileUpload4.Enabled = true;
                        btn_send.Enabled = true;
                        div_email.Attributes.Add("Style", "display:block;");

                        ph_SMS.Visible = false;
                        break;

                    case "T":
                        ph_email.Visible = false;
                        ph_SMS.Visible = true;
                        btn_SendSMS.Enabled = true;

                        break;
                }
            }
            else
            {
                // Nothing found: the editor is emptied and attachments and send buttons are
                // disabled.
                pnl_data.Enabled = false;
                FileUpload1.Enabled = false;
                FileUpload2.Enabled = false;
                FileUpload3.Enabled = false;
                FileUpload4.Enabled = false;
                // Clears any signature seeded by an earlier OK.
                rad_Text_EmailBody.Content = "";
                switch (strSelectMesgType)
                {
                    case "E":
                        FileUpload1.Enabled = false;
                        FileUpload2.Enabled = false;
                        FileUpload3.Enabled = false;
                        FileUpload4.Enabled = false;
                        btn_send.Enabled = false;
                        div_email.Attributes.Add("Style", "display:block;");

                        ph_SMS.Visible = false;
                        break;

                    case "T":
                        ph_email.Visible = false;
                        ph_SMS.Visible = true;
                        btn_SendSMS.Enabled = false;
                        btn_send.Enabled = false;
                        break;
                }
            }

            // remove output
            ph_Email_output.Visible = false;
            // ph_Multi_output is hidden here as well, so results from an earlier send-all
            // disappear.
            ph_Multi_output.Visible = false;
            ph_SMSOutput.Visible = false;

            up_main.Update();
            up_data.Update();
            // Scrolling is turned on only once counts are shown.
            pnl_data.ScrollBars = ScrollBars.Vertical;
        }

        #endregion

        #region BUTTON RESET CLICK

        /// <summary>
        /// Reset re-reads only the session reply-to address; it does not reload the pick lists.
        /// </summary>
        protected void btn_reset_Click(object sender, EventArgs e)
        {
            ResetPage();
        }

        #endregion

        #region LOAD ADVISEES

        /// <summary>
        /// Returns the teacher's advisees: member students in this building whose Homeroom, or
        /// nonzero Homeroom2, equals the teacher number, excluding Grade 98. Grouping by student
        /// and contact reference gives one row per student per included primary contact, so a
        /// student can appear more than once. Columns are FullName and StudentID.
        /// </summary>
        protected DataTable LoadAdvisees()
        {
            string Students = SqlTableDefinitions.GetAYearTablename("Students");
            string StuContactRef = "StuContactRef";
            string Contacts = "Contacts";
            string ContactsPhones = "ContactsPhones";
            string SQLCommand;

            // Despite its name, iFamily_no holds the teacher number, compared against the homeroom
            // columns.
            int iFamily_no = AldaTor.Gradebook.GetCurrentTeacherNum();

            // The left joins keep students with no primary contact; scr.FamRefNum is then NULL and
            // they form one group. The phone join keeps only each family's lowest-ranked phone.
            // The ORDER BY skips apostrophes in last names, then orders by first name and contact
            // family number.
            SQLCommand = "SELECT "
            + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
            + ", s.StudentID FROM " + Students + " s "
            + "LEFT JOIN " + StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 AND scr.IsIncludeInReports = 1 "
            + "LEFT JOIN " + Contacts + " c ON scr.FamRefNum = c.FamRefNum "
            + "LEFT JOIN " + ContactsPhones + " p ON p.FamRefNum = c.FamRefNum AND p.`Rank` = (SELECT MIN(`Rank`) FROM " + ContactsPhones + " WHERE FamRefNum = c.FamRefNum) "
            + "WHERE s.IsMember = 1 "
            + "AND s.Grade <> 98 "
            + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
            + "AND (s.Homeroom = " + iFamily_no + " OR (s.Homeroom2 = " + iFamily_no + " AND s.Homeroom2!=0)) "
            + "GROUP BY s.StuRefNum, scr.FamRefNum "
            + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, scr.FamilyNumber ASC;";

            // Also used by rbl_select_TextForLogs, which joins the FullName values into one text.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLCommand);
        }

        #endregion

        #region FOR LOG PURPOSES

        /// <summary>
        /// Builds a text describing the current recipient group. Random gives the group label
        /// followed by the picked student IDs. Advisor gives the advisee names, course gives the
        /// picked course texts and activity gives the selected activity ID. Tag, flex and any other
        /// group return only the group label.
        /// </summary>
        protected string rbl_select_TextForLogs()
        {
            // SelectedItem must not be null; a selected group is required.
            string returnValue = rbl_select.SelectedItem.Text;
            string textM_R = rbl_select.SelectedValue;

            switch (textM_R)
            {
                // Random
                case "R":

                    // Example result: the group label followed by " - StudentIDs:  12,15,20", with
                    // two spaces after the colon.
                    string random_value;
                    string combo_sql_random = "";

                    if(lbox_student_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                        {
                            random_value = lbox_student_sub.Items[i].Value;
                            combo_sql_random = combo_sql_random + random_value + ",";
                        }
                        combo_sql_random = combo_sql_random.Remove(combo_sql_random.Length - 1, 1);
                    }                    
                    // Appended even when nothing was picked, leaving an empty ID list after the
                    // colon.
                    returnValue = returnValue + " - StudentIDs:  " + combo_sql_random;

                    break;

                // Advisees
                case "A":
                    // Starts empty, so no advisees gives an empty string rather than the group
                    // label.
                    returnValue = "";
                    string advisee_value;
                    string combo_sql_advisee = "";
                    DataTable dtAdvisees = LoadAdvisees();

                    if (dtAdvisees.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtAdvisees.Rows.Count; i++)
                        {
                            // Uses names, not IDs. A student with two contacts appears twice
                            // because LoadAdvisees returns one row per contact.
                            advisee_value = dtAdvisees.Rows[i]["FullName"].ToString();
                            combo_sql_advisee = combo_sql_advisee + advisee_value + ",";
                        }

                        if (combo_sql_advisee.Length > 0)
                        {
                            combo_sql_advisee = combo_sql_advisee.Remove(combo_sql_advisee.Length - 1, 1);
                            returnValue = combo_sql_advisee;
                        }
                    }
                    break;

                // Course
                case "C":
                    // No picked courses gives an empty string.
                    returnValue = "";
                    string course_value;
                    string combo_sql_course = "";

                    if(lbox_courses_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < lbox_courses_sub.Items.Count; i++)
                        {
                            // Item texts such as "Algebra - Per 3 - " plus a term description are
                            // joined with commas.
                            course_value = lbox_courses_sub.Items[i].Text;
                            combo_sql_course = combo_sql_course + course_value + ",";
                        }
                        combo_sql_course = combo_sql_course.Remove(combo_sql_course.Length - 1, 1);
                        returnValue = combo_sql_course;
                    }
                    break;

                // Activities
                case "AC":

                    // Returns the ActivityID value rather than the name; with an empty list the
                    // group label is kept.
                    if (ddl_activity.Items.Count > 0)
                    {
                        returnValue = ddl_activity.SelectedValue;
                    }
                    break;
            }

            return returnValue;
        }

        #endregion

        #region LOAD ACTIVITIESlist

        protected void LoadActivities()
        {
            string ActivitiesDefsMain = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");

            string strSQLQuery = "SELECT AutoSequenceID , ActivityCode , ActivityName FROM " + ActivitiesDefsMain + " ORDER BY ActivityName;";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQLQuery);

            ddl_activity.DataTextField = "ActivityName";
            ddl_activity.DataValueField = "AutoSequenceID";
            ddl_activity.DataSource = dt;
            ddl_activity.DataBind();

            if (dt.Rows.Count > 0)
            {
                ddl_activity.Enabled = true;
                ddl_activity.Enabled = true;
                btn_ok.Enabled = true;
            }
            else
            {
                ddl_activity.Items.Add("No Associated Activities");
                ddl_activity.Enabled = false;
                ddl_activity.Enabled = false;
                btn_ok.Enabled = false;
            }
        }

        #endregion

        #region LOAD ASSOCIATED ACTIVITIESlist

        /// <summary>
        /// Fills ddl_activity with activities this teacher coaches or advises that are active for
        /// the current school year in this building. When there are none, it hides the dropdown and
        /// shows lbl_activity_none, which LoadSelect reads to disable OK and Print for the activity
        /// group.
        /// </summary>
        protected void LoadAssociatedActivities()
        {
            string ActivitiesDefsMain = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
            string ActivitiesDefsRef = SqlTableDefinitions.GetABuildingNumTablename("Activities_YearSpecificDefs");
            string ActivitiesCoachAdvisor = SqlTableDefinitions.GetAYearTablename("Activities_CoachAdvisor");
            string ActivitiesCoachAdvisorLink = SqlTableDefinitions.GetAYearTablename("Activities_CoachAdvisor_Link");
            string SysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

            // The school year comes from the session; a missing value converts to 0.
            short currentSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
            int bldg_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string bldg_num_ck = bldg_num.ToString();
            // Pads the building number to three digits for the text column acl.BuildingNum: 7
            // becomes "007" and 42 becomes "042"; numbers of three or more digits are unchanged.
            if (bldg_num_ck.Length == 1)
            {
                bldg_num_ck = "00" + bldg_num_ck;
            }
            else if (bldg_num_ck.Length == 2)
            {
                bldg_num_ck = "0" + bldg_num_ck;
            }

            // The building is compared as quoted text, while the school year and teacher are
            // compared as numbers.
            string query = "SELECT acl.ActivityID, ad.ActivityName FROM "
            + ActivitiesCoachAdvisorLink + " acl "
            + "JOIN " + ActivitiesCoachAdvisor + " ac ON ac.CoachAdvisorID = acl.CoachAdvisorID "
            + "JOIN " + SysInfoTeachers + " st ON st.TeacherNumber = ac.TeacherNumber "
            + "JOIN " + ActivitiesDefsMain + " ad ON ad.AutoSequenceID = acl.ActivityID "
            + "JOIN " + ActivitiesDefsRef + " ay ON ay.ActivityCodeSequenceID = ad.AutoSequenceID "
            + "WHERE st.TeacherNumber = " + teacher_number + " "
            + "AND ay.IsActive = 1 "
            + "AND ay.SchoolYear = " + currentSchoolYear + " "
            + "AND acl.BuildingNum = '" + bldg_num_ck + "';";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

            // Binding uses ActivityID as the value, which LoadMessagingData later passes to
            // LoadStudentsInActivity.
            if (dt.Rows.Count != 0)
            {
                ddl_activity.Visible = true;
                ddl_activity.DataTextField = "ActivityName";
                ddl_activity.DataValueField = "ActivityID";
                ddl_activity.DataSource = dt;
                ddl_activity.DataBind();
            }
            else
            {
                // lbl_activity_none is only ever turned on, never off, by the code here.
                ddl_activity.Visible = false;
                lbl_activity_none.Visible = true;
            }
        }

        #endregion

        #region LOAD STUDENTS IN ACTIVITY

        /// <summary>
        /// Returns FullName and StudentID for every student enrolled in the activity in the current
        /// school year, ordered by name and then by the enrollment grade, highest first. The
        /// commendations join is a left join, so it does not remove students. The ID must be all
        /// digits, or RequireNumericId throws before the query runs.
        /// </summary>
        protected DataTable LoadStudentsInActivity(string activityNum)
        {
            string Students = SqlTableDefinitions.GetAYearTablename("Students");
            string ActivitiesCommendations = SqlTableDefinitions.GetABuildingNumTablename("Activities_Commendations");
            string ActivitiesStudent = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
            string ActivitiesDefsMain = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
            string ActivitiesDefsRef = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsRef");
            // The activity rows are matched on a.Year equal to this session year.
            short currentSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            //list of students
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID FROM " + ActivitiesStudent + " a JOIN " + Students + " s ON a.StuRefNum = s.StuRefNum AND a.Year = " + currentSchoolYear + " JOIN " + ActivitiesDefsMain + " d ON d.AutoSequenceID = a.ActivityCodeSequenceID LEFT JOIN " + ActivitiesCommendations + " c ON c.AutoSequenceID = a.CommendationCodeSequenceID WHERE a.ActivityCodeSequenceID = " + RequireNumericId(activityNum) + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, CAST(a.Grade AS SIGNED) DESC;");
        }

        /// <summary>
        /// Accepts only an unsigned run of ASCII digits that fits in a long and returns the input
        /// unchanged. "0042" passes and is returned as "0042". Values such as "", " 5", "-5", "5.0"
        /// or "1,2", or anything beyond 9223372036854775807, make it throw FormatException. Callers
        /// place the returned text straight into comma lists and SQL, so every picked ID goes
        /// through this check first.
        /// </summary>
        private static string RequireNumericId(string value)
        {
            long parsed;
            // NumberStyles.None rules out signs, spaces, thousands separators and decimal points,
            // and the invariant culture fixes the digit rules.
            if (!long.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out parsed))
            {
                throw new FormatException("Invalid identifier value.");
            }
            // The original string is returned, not the parsed number, so leading zeros survive.
            return value;
        }

        #endregion

        #region STATIC WEB METHODS

        /// <summary>
        /// Page method called from script. EnableSession gives it session state, from which the
        /// current building is resolved. It writes the count of queued messages for this building
        /// and the mapped type straight to the response as JSON.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static void CheckQueuedMessages(string messageType)
        {
            string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

            // queuedMessages starts as "0" and is replaced by the row count below.
            ReturnQueuedMessages ret = new ReturnQueuedMessages();
            ret.queuedMessages = "0";

            // "T" maps to "1" and "R" to "3". Any other input keeps the default "1", so it counts
            // the same rows as "T".
            string message_type = "1";
            switch (messageType)
            {
                case "T":
                    message_type = "1";
                    break;
                case "R":
                    message_type = "3";
                    break;
            }

            // Counts rows by fetching them all, so the cost grows with the queue size.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM message_center_queue_v2 WHERE BuildingNumber = '" + buildingNumber + "' AND MessageType = '" + message_type + "';");
            ret.queuedMessages = dt.Rows.Count.ToString();

            // Indented output, for example {"queuedMessages": "4"} spread over three lines.
            string returnJSON = JsonConvert.SerializeObject(ret, Newtonsoft.Json.Formatting.Indented);

            // Clears anything already buffered so the body is only the JSON.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(returnJSON);
            HttpContext.Current.Response.Flush();
            // Response.End stops the request here, so no other output follows the JSON.
            HttpContext.Current.Response.End();
        }

        #endregion

        #region CHECK IF TEACHER HAS ACCESS

        /// <summary>
        /// Reads the building's IsAllowTeacherMessageCenter flag. No row, or a flag that converts
        /// to false, denies access; only the first row is read.
        /// </summary>
        protected bool CheckIfTeacherAccess()
        {
            int siBldgNum;
            string SysInfo_admindInfo;
            DataTable dt_CheckAccess;
            string sSql_IsOn;

            // The building number is passed explicitly to pick that building's year table.
            siBldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            SysInfo_admindInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", siBldgNum);

            // No WHERE clause is used; the table is expected to hold the settings row for this
            // building.
            sSql_IsOn = "SELECT IsAllowTeacherMessageCenter FROM " + SysInfo_admindInfo + ";";
            dt_CheckAccess = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSql_IsOn);

            // An empty settings table is treated as denied.
            if (dt_CheckAccess.Rows.Count == 0)
            {
                return false;
            }

            // A numeric flag converts to true when it is nonzero.
            if (!Convert.ToBoolean(dt_CheckAccess.Rows[0]["IsAllowTeacherMessageCenter"]))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region DISABLE PAGE

        /// <summary>
        /// Swaps the two top-level placeholders so only the disabled notice shows.
        /// </summary>
        protected void DisablePage()
        {
            ph_enabled.Visible = false;
            ph_disabled.Visible = true;
        }

        #endregion

        #region UPDATE PENDING COMMUNICATION RECORD

        /// <summary>
        /// Writes one row per distinct student to the year's IncomingCommunication table, recording
        /// the teacher, a subject line naming the student, a reason with the send time and a fixed
        /// pointer to the office log. All the inserts are joined into one batch and run by
        /// RunNonQueryTransaction. dt_student must have rows, because CopyToDataTable throws on an
        /// empty sequence; every caller checks Rows.Count first.
        /// </summary>
        protected void UpdatePendingCommunicationRecord(System.Data.DataTable dt_student)
        {
            string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");
            int iTNum = AldaTor.Gradebook.GetCurrentTeacherNum();
            // The teacher's name from the session is passed through StringCleaner before it is
            // quoted into the SQL.
            string sTeacher = GalmeNia.Common_thread_safe.StringCleaner(CurrTeacherName());

            DateTime systemDate;
            string[] DateTimeArr;
            string dateTime, tDate, tTime;
            string subject;

            systemDate = DateTime.Now;
            // Splits the default DateTime text on spaces. Element 0 must be the date and element 1
            // the time, so the result depends on the server culture; an AM or PM part in element 2
            // is dropped.
            DateTimeArr = DateTime.Now.ToString().Split(' ');
            // The date part is converted to MySQL order by ReformatDateForMySQL.
            tDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(DateTimeArr[0]);
            // The time part is used as it stands.
            tTime = DateTimeArr[1];
            dateTime = tDate + " " + tTime;
            subject = txt_email_subject.Text;
            // Quotes are added here because reason is inserted into VALUES without further
            // quoting. The default is for email; text and both change it below.
            string reason = "'Email Sent at " + systemDate.ToString() + "'";
            // Text and both clear the subject, because only email has one.
            if (rbl_Select_MesgType.SelectedValue == "T")
            {
                subject = "";
                reason = "'Text Message Sent at " + systemDate.ToString() + "'";
            }
            else if (rbl_Select_MesgType.SelectedValue == "B")
            {
                subject = "";
                reason = "'Email and Text Message Sent at " + systemDate.ToString() + "'";
            }
            // Fixed text written into the Action column of every row.
            string action = "'To view the details go to Message Center->External Communication Detail Log in the office.'";
            string sSQLInsert = "";
            // DataRowComparer.Default compares every column value, so rows that repeat a student
            // with the same name collapse to one insert.
            foreach (System.Data.DataRow rRow in dt_student.AsEnumerable().Distinct(DataRowComparer.Default).CopyToDataTable().Rows)
            {
                string sStuRefNum = rRow["StuRefNum"].ToString();
                string sStudentName = rRow["StudentName"].ToString();
                sStudentName = GalmeNia.Common_thread_safe.StringCleaner(sStudentName);
                subject = GalmeNia.Common_thread_safe.StringCleaner(subject);
                // Example Detail value: 'Field trip To: Smith, Ann'. For text or both it becomes '
                // To: Smith, Ann'.
                string sSubject = "'" + subject + " To: " + sStudentName + "'";
                sSQLInsert += "INSERT INTO " + tableName + " (StuRefNum, DateAndTime, TeacherNumber , Teacher , Reason , `Action` , Detail , UpdateDate) " +
                    " VALUES (" + sStuRefNum + " , '" + dateTime + "' , " + iTNum.ToString() + " , '" + sTeacher + "' , " + sSubject + " , " + reason + " , " + action + " , NOW()); ";
            }

            // All statements run in one transaction call, so the log rows are written together or
            // not at all.
            TelmeLio.DataAccess.RunNonQueryTransaction(sSQLInsert);

        }

        #endregion

        #region LOAD LIST OF STUDENT FOR COMMUNICATION

        /// <summary>
        /// Returns one row per student targeted by the current selection, with string columns
        /// StuRefNum and StudentName, for the communication log. It rebuilds the request with
        /// LoadMessagingData(true) and asks SelectStudentsForCommunication for the students. Rows
        /// with an empty StuRefNum are skipped and duplicates removed. With no rows it returns a
        /// table with no columns.
        /// </summary>
        protected System.Data.DataTable LoadListofStudentForCommunication()
        {
            // The full request is rebuilt only to get the student ID list and building number for
            // the query.
            CalneRex.MessageCenter.SendMessageClass SendMessagesData = LoadMessagingData(true);
            // The query returns one row per contact, so the same student can come back several
            // times.
            DataTable dt_Students = SelectStudentsForCommunication(SendMessagesData);

            // Only the two columns the log writer reads are copied.
            DataTable dt_ReturnStudent = new System.Data.DataTable();
            DataColumn column;
            column = new DataColumn();

            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "StuRefNum";
            dt_ReturnStudent.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "StudentName";
            dt_ReturnStudent.Columns.Add(column);

            foreach (System.Data.DataRow rRow in dt_Students.Rows)
            {
                System.Data.DataRow dri = dt_ReturnStudent.NewRow();
                // StuRefNum is cast to text in SQL, with IFNULL giving "0"; only empty text is
                // skipped here.
                if (rRow["StuRefNum"] != null && !string.IsNullOrEmpty(rRow["StuRefNum"].ToString()))
                {
                    dri["StuRefNum"] = rRow["StuRefNum"].ToString();
                    if (!string.IsNullOrEmpty(rRow["StudentName"].ToString()))
                    {
                        dri["StudentName"] = rRow["StudentName"].ToString();
                    }
                    else
                    {
                        dri["StudentName"] = "";
                    }
                    dt_ReturnStudent.Rows.Add(dri);
                }
            }
            // Stays a table with no columns when nothing was copied, since CopyToDataTable throws
            // on an empty sequence.
            DataTable dt_distinct = new DataTable();
            if (dt_ReturnStudent.Rows.Count > 0)
            {
                // Duplicates from multiple contacts collapse here, because both columns match.
                dt_distinct = dt_ReturnStudent.AsEnumerable().Distinct(DataRowComparer.Default).CopyToDataTable();
            }
            return dt_distinct;
        }

        #endregion

        #region SELECT STUDENST FOR COMMUNICATION

        /// <summary>
        /// Returns StuRefNum, StudentID, StudentName, FamRefNum and ContactName for the students
        /// named in select_student_id_list in this building. Only students with a
        /// StuContactRefOther row are included, and each is left-joined to its primary contact
        /// records that are in use and included in mailings, so one row per such contact, or one
        /// row with FamRefNum "0" when there is none.
        /// </summary>
        protected System.Data.DataTable SelectStudentsForCommunication(CalneRex.MessageCenter.SendMessageClass SendMessagesData)
        {
            string Students = SqlTableDefinitions.GetAYearTablename("Students");
            string Contacts = "Contacts";
            string StuContactRef = "StuContactRef";
            string strSQLQuery;
            string StuContactRefOther = "StuContactRefOther";
            string buildingNum = SendMessagesData.buildingNum;
            // sSql begins with WHERE, so the building condition below can follow with AND.
            string sSql = "";

            //Get 1st Primary Contact
            strSQLQuery = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed "
                        + ", c.* FROM " + Students + " s "
                        + "JOIN " + StuContactRef + " scr2 ON s.StuRefNum = scr2.StuRefNum "
                        + "JOIN " + Contacts + " c ON scr2.FamRefNum = c.FamRefNum "
                        + "WHERE scr2.IsIncludeInMailings = 1 "
                        + "AND scr2.RecordType = 1 "
                        + "AND scr2.IsUsed = 1 ";

            // The ID list is used as given. The literal "Null" set by LoadMessagingData matches no
            // student.
            string select_student_id_list = SendMessagesData.select_student_id_list;
            // IN takes the comma list directly, for example "WHERE s.StudentID IN (12,15,20) ".
            sSql = "WHERE s.StudentID IN (" + select_student_id_list + ") ";

            // The numeric keys are cast to text, with 0 for NULL, so callers compare them as
            // strings.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT "
            + "CAST(IFNULL(s.StuRefNum, 0) AS CHAR) AS StuRefNum "
            + ", CAST(IFNULL(s.StudentID, 0) AS CHAR) AS StudentID "
            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName "
            + ", CAST(IFNULL(scr.FamRefNum, 0) AS CHAR) AS FamRefNum "
            + ",CONCAT(IFNULL(scr.LastName,''), ', ', IFNULL(scr.FirstName,'')) AS ContactName "
            + "FROM " + Students + " s "
            + "JOIN " + StuContactRefOther + " o ON o.StuRefNum = s.StuRefNum "
            + "LEFT JOIN (" + strSQLQuery + ") scr ON s.StuRefNum = scr.StuRefNum "
            + sSql
            + "AND s.DbBuildingNumber = " + buildingNum + " "
            + "ORDER BY s.StuRefNum;");
        }

        #endregion

        #region GET CURRENT TEACHER NAME

        /// <summary>
        /// The session value must be present; ToString on a missing value throws.
        /// </summary>
        protected string CurrTeacherName()
        {
            return Session["TeacherName"].ToString();
        }

        #endregion

        #region SEND ALL CLICK

        /// <summary>
        /// Handles Send in both mode. It refuses a blank combined message, checking plain text with
        /// no signature, then sends by email and by text and locks the composing panel.
        /// </summary>
        protected void btn_sendAll_Click(object sender, EventArgs e)
        {
            // The combined box is always plain text, so the HTML flag is false and no signature is
            // passed.
            if (GalmeNia.Common_thread_safe.IsEmailBodyBlank(txt_message.Text, false, ""))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "blank_email", "alert('Your message is blank. Type your message before you click Send.');", true);
                return;
            }

            SendMultiMessage();
            pnl_data.Enabled = false;
        }

        /// <summary>
        /// Sends the combined message twice through the same request, first as email and then as
        /// text. The results go to separate email and text repeaters, and ph_Multi_output shows if
        /// either channel produced rows. Failure messages are appended, so both can appear
        /// together. The log rows are written once, after both sends.
        /// </summary>
        protected void SendMultiMessage()
        {
            string description = "Teacher Message Center";

            // LoadMessagingData fills the both fields, putting the same text in the email, text
            // and phone messages.
            CalneRex.MessageCenter.SendMessageClass SendMessagesData = LoadMessagingData(true);


            //EMAIL
            SendMessagesData.selectedMesgType = "E";

            System.Data.DataTable dt_contacts, dt_students;
            System.Data.DataView dv_contacts_sent, dv_students_sent;
            // The first returned view goes to the email Sent repeater and the second to the email
            // NotSent repeater.
            CalneRex.MessageCenter.ReturnMessageClass retVal = CalneRex.MessageCenter.SendMessagesTeacher(SendMessagesData, description, out dt_contacts, out dt_students, out dv_contacts_sent, out dv_students_sent);

            if (dv_contacts_sent.Count != 0 || dv_students_sent.Count != 0)
            {
                // NotSent repeaters take the second returned view, matching SendEmail and SMSSend.
                rpt_not_sent_email.DataSource = dv_students_sent;
                rpt_not_sent_email.DataBind();
                rpt_sent_email.DataSource = dv_contacts_sent;
                rpt_sent_email.DataBind();

                ph_Multi_output.Visible = true;
            }
            else
            {
                // Uses += so a later text failure adds to this message instead of replacing it.
                lbl_unable_to_send.Visible = true;
                lbl_unable_to_send.Text += "<br><br>" + retVal.dt_Data.message + "<br><br>";
                pnl_data.Enabled = false;
                ph_email.Visible = false;
            }


            //TEXT
            SendMessagesData.selectedMesgType = "T";

            // The text send reuses the same request, with only selectedMesgType changed.
            System.Data.DataTable dt_contacts_txt, dt_students_txt;
            System.Data.DataView dv_contacts_sent_txt, dv_students_sent_txt;
            // retValText holds the text channel's message for the failure branch below.
            CalneRex.MessageCenter.ReturnMessageClass retValText = CalneRex.MessageCenter.SendMessagesTeacher(SendMessagesData, description, out dt_contacts_txt, out dt_students_txt, out dv_contacts_sent_txt, out dv_students_sent_txt);

            if (dv_students_sent_txt.Count != 0 || dv_contacts_sent_txt.Count != 0)
            {
                rpt_not_sent_Text.DataSource = dv_students_sent_txt;
                rpt_not_sent_Text.DataBind();
                rpt_sent_Text.DataSource = dv_contacts_sent_txt;
                rpt_sent_Text.DataBind();

                ph_Multi_output.Visible = true;
            }
            else
            {
                // Appends the text channel's failure message after any email failure already in
                // the label.
                lbl_unable_to_send.Visible = true;
                lbl_unable_to_send.Text += "<br><br>" + retValText.dt_Data.message;
                pnl_data.Enabled = false;
                ph_SMS.Visible = false;
            }

            ph_all.Visible = false;
            ph_no_Multi_records_Contacts.Visible = false;
            ph_no_Multi_records_students.Visible = false;

            // Logged once for both channels; UpdatePendingCommunicationRecord uses the "B" reason
            // because the radio list still says both.
            if (cb_include_communication.Checked)
            {
                System.Data.DataTable dt_student = LoadListofStudentForCommunication();
                if (dt_student.Rows.Count > 0)
                {
                    UpdatePendingCommunicationRecord(dt_student);
                }
            }
            btn_print.Enabled = true;

            up_main.Update();
            up_data.Update();
        }
        #endregion

        #region LOAD STUDENTS IN A SPECIFIC TAG

        /// <summary>
        /// Returns StudentID and StudentName for member students still enrolled in any of the
        /// teacher's sections, filtered by tag. "All" applies no tag filter, "No Tag" keeps
        /// students whose TagNumber is NULL, and any other text must equal the tag name. The
        /// section filter is built from the ViewState course table exactly as in LoadStudents. With
        /// no course table or no sections, an empty table with no columns is returned.
        /// </summary>
        protected DataTable LoadStudentsInTag(string student_tag)
        {
            // The empty default is returned when the course table is missing or has no rows.
            DataTable dt_student = new DataTable();

            if (dt_teacher_courses != null)
            {
                string Students = SqlTableDefinitions.GetAYearTablename("Students");
                string GBGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
                string Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
                string CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
                string sysinfoTags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

                // part of sql command
                int int_teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
                int iBldg_no = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

                string part_sql = "";
                string sqlCommand, ForOrder;
                string select_MPComb;

                // Same key parsing as LoadStudents: "101X3Y2" gives course "101" and section "3",
                // and the term after Y is ignored.
                for (int i = 0; i < dt_teacher_courses.Rows.Count; i++)
                {
                    string course_number_section = dt_teacher_courses.Rows[i]["CourseNumberSection"].ToString();
                    int index_X = course_number_section.IndexOf("X");
                    int start_Y = index_X + 1;
                    string course_num = course_number_section.Substring(0, index_X);
                    int index_Y = course_number_section.IndexOf("Y");
                    // select_MPComb receives the text between X and Y, which is the section ID.
                    select_MPComb = course_number_section.Substring(start_Y, index_Y - start_Y);

                    part_sql += "(c.CourseNum = " + course_num + " AND cs.SectionID = " + select_MPComb + ") OR ";
                }

                string sSqlTag = "";

                // "All" adds no condition, so the left-joined tag table does not limit the rows.
                if (!student_tag.Equals("All"))
                {
                    if (student_tag.Equals("No Tag"))
                    {
                        sSqlTag = "AND s.TagNumber IS NULL ";
                    }
                    else
                    {
                        // The tag name is escaped with MySqlHelper.EscapeString before it is
                        // quoted. Two tags sharing a name both match.
                        sSqlTag = "AND tt.Tag = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(student_tag) + "' ";
                    }
                }

                // Same apostrophe-ignoring name order as LoadStudents.
                ForOrder = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                if (part_sql != "")
                {
                    // Strips the last " OR " before the clause goes inside parentheses.
                    part_sql = part_sql.Remove(part_sql.Length - 4, 4);
                    sqlCommand = "SELECT DISTINCT s.StudentID "
                    + ", CONCAT(s.LastName, ', ', s.FirstName) "
                    + " AS StudentName FROM " + Students + " s "
                    + "JOIN " + GBGrades + " sg ON s.StuRefNum = sg.StuRefNum "
                    + "JOIN " + CourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID "
                    + "JOIN " + Courses + " c ON c.CourseNum = cs.CourseNum "
                    + "LEFT JOIN " + sysinfoTags + " tt ON (tt.TagNumber=s.TagNumber) "
                    + "WHERE cs.Teacher = " + int_teacher_number + " "
                    + "AND s.DbBuildingNumber = " + iBldg_no + " "
                    + "AND sg.IsStudentStillInClass = 1 " // If missing class then they won't show up in the list.
                    + "AND (" + part_sql + ") AND s.isMember = 1 "
                    + sSqlTag
                    + ForOrder;
                    // Unlike LoadStudents, this query also requires s.isMember = 1.
                    dt_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                }
            }
            // Either the query result or the empty default table.
            return dt_student;
        }

        #endregion

        #region FILTER TAG GROUP DDL OPTIONS

        /// <summary>
        /// Rebuilds ddl_tag as "All" followed by the tags of the teacher's current students, and
        /// keeps the earlier selection when that value is still present. Students come from the
        /// ScheduleGrades table here, while LoadStudentsInTag reads Gradebook_Grades, so a tag
        /// listed here can match no student in that query.
        /// </summary>
        public void FilterTagGroupDDLChoices()
        {
            string Students = SqlTableDefinitions.GetAYearTablename("Students");
            string ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            // Saved before the list is cleared, because clearing loses the selection.
            string i_selected_SecID = ddl_tag.SelectedValue;
            string building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString();

            int teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();
            // "All" is always the first item; LoadSelect relies on this when it tests for more
            // than one item.
            ddl_tag.Items.Clear();
            ddl_tag.Items.Add(new ListItem("All", "All"));
            // The left join keeps untagged students, who group into one row with a NULL TagNumber.
            // The query is limited to members included in attendance.
            string sSqlTags = "SELECT tt.TagNumber ,  tt.Tag "
               + "FROM " + Students + " s "
               + "JOIN " + ScheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum "
               + "JOIN " + CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
               + "LEFT JOIN " + SqlTableDefinitions.GetAYearTablename("SysInfo_Tags") + " tt ON (tt.TagNumber = s.TagNumber) "
               + "WHERE 1=1 "
               + "AND cs.Teacher = " + teacher_num + " "
               + "AND s.DbBuildingNumber = " + building_number + " "
               + "AND s.IsMember = 1 "
               + "AND s.IncludeInAttendance = 1 GROUP BY tt.Tag, tt.TagNumber ORDER BY tt.Tag;";
            System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sSqlTags);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The NULL-tag group becomes the single "No Tag" item, whose value and text
                // LoadStudentsInTag recognises.
                if (string.IsNullOrEmpty(dt.Rows[i]["TagNumber"].ToString()))
                {
                    ddl_tag.Items.Add(new ListItem("No Tag", "No Tag"));
                }
                else
                {
                    ddl_tag.Items.Add(new ListItem(dt.Rows[i]["Tag"].ToString(), dt.Rows[i]["TagNumber"].ToString()));
                }
            }

            // Defaults to "All" and then looks for the saved value; if tag 5 was selected and is
            // still listed, it stays selected.
            ddl_tag.SelectedValue = "All";
            // An empty saved value (the first load) keeps "All".
            if (!string.IsNullOrEmpty(i_selected_SecID))
            {
                foreach (ListItem li in ddl_tag.Items)
                {
                    if (li.Value == i_selected_SecID)
                    {
                        ddl_tag.SelectedValue = li.Value;
                        break;
                    }
                }
            }
        }

        #endregion

		#region FLEX Offerings

		/// <summary>
		/// Binds lbox_offerings to the flex offerings owned by this teacher that have at least one
		/// enrolled student, newest start day first and then by offering name. The value is
		/// OfferingID and the text combines start time, end time, schedule title, offering name and
		/// period.
		/// </summary>
		protected void LoadFlexOfferings()
		{
			string FlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
			string FlexOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
			string OfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
			int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();

			// The text reads: month/day/year with no leading zeros, a two-digit 12-hour time with
			// AM or PM, the end time, the title, the offering name and " - Per " with the period.
			// CAST of a NULL period makes the CASE test NULL, so the ELSE branch adds nothing. The
			// inner join on students hides offerings with no enrolment.
			string sql = "SELECT DISTINCT o.OfferingID, CONCAT(DATE_FORMAT(f.StartDate, '%c/%e/%Y %h:%i %p'), ' - ', DATE_FORMAT(f.EndDate, '%h:%i %p'), ' - ', f.Title, ' - ', o.OfferingName, (CASE WHEN CAST(f.Period AS CHAR) <> '' THEN CONCAT(' - Per ', f.Period) ELSE '' END)) AS OfferingName FROM " + FlexSchedule + " f JOIN " + FlexOfferings + " o ON f.FlexScheduleID = o.FlexScheduleID JOIN " + OfferingsStudents + " os ON o.OfferingID = os.OfferingID WHERE o.TeacherNumber = " + teacher_number + " ORDER BY DATE(f.StartDate) DESC, o.OfferingName;";
			DataTable dt_Flex_Offerings  = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

			lbox_offerings.DataSource = dt_Flex_Offerings;
			lbox_offerings.DataValueField = "OfferingID";
			lbox_offerings.DataTextField = "OfferingName";
			lbox_offerings.DataBind();
			// Clears the selection so the first click raises SelectedIndexChanged.
			lbox_offerings.SelectedIndex = -1;
		}

		/// <summary>
		/// Copies the clicked offering into the picked list; the same offering can be added twice.
		/// </summary>
		protected void lbox_offerings_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListItem li = new ListItem();
			li.Value = lbox_offerings.SelectedItem.Value;
			li.Text = lbox_offerings.SelectedItem.Text;
			lbox_offerings_sub.Items.Add(li);
			lbox_offerings_sub.DataBind();
		}

		/// <summary>
		/// Removes the first picked offering whose value and text both match.
		/// </summary>
		protected void lbox_offerings_sub_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListItem li = new ListItem();
			li.Value = lbox_offerings_sub.SelectedItem.Value;
			li.Text = lbox_offerings_sub.SelectedItem.Text;
			lbox_offerings_sub.Items.Remove(li);
		}

		/// <summary>
		/// Returns the distinct StudentIDs of students enrolled in the listed offerings, limited to
		/// offerings owned by this teacher. The list is a comma string of IDs already checked by
		/// RequireNumericId, for example "14,22".
		/// </summary>
		protected DataTable LoadStudentsInOffering(string select_offering_id_list)
		{
			string Students = SqlTableDefinitions.GetAYearTablename("Students");
			string FlexOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
			string OfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
			int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();

			// An ID in the list that belongs to another teacher is filtered out by the
			// TeacherNumber condition.
			string query = "SELECT DISTINCT s.StudentID FROM " + FlexOfferings + " o "
			+ "JOIN " + OfferingsStudents + " os ON o.OfferingID = os.OfferingID "
			+ "JOIN " + Students + " s ON os.StuRefNum = s.StuRefNum "
			+ "WHERE o.TeacherNumber = " + teacher_number + " "
			+ "AND o.OfferingID IN (" + select_offering_id_list + ");";
			DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

			return dt_students;
		}
		#endregion
    }
}
