/*
 * Lets a teacher link each of their course sections to a Google Classroom course, either by typing
 * the enrollment code of an existing course or by having a new course created. On first load the
 * page checks access, fills the section dropdown, builds a ClassroomService from a per-database
 * service-account certificate, and caches two tables in session: the district's active and
 * provisioned Google courses, and every section with its GoogleCourseID. Later postbacks read
 * those session tables instead of calling Google again. Saving matches the typed code against the
 * cached Google courses, then writes or clears the section's GoogleCourseID. Exporting creates a
 * Google course for the selected section, stores its id and enrolls the section's students.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlTypes;
using System.Net;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.IO;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using MySql.Data.MySqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Web.Hosting;
using BririVio;

namespace Teacher
{
    /// <summary>
    /// Code-behind page. Its state across postbacks lives in Session and in the dropdown's selected
    /// value, which is always a key such as "12X3" (CourseNum, 'X', SectionID) that several methods
    /// split back apart.
    /// </summary>
    public class connect_zenretix_google_courses : System.Web.UI.Page
    {
        /// <summary>
        /// ASP.NET wires these protected fields to the same-named markup controls. ph_courses holds
        /// the editing UI, and DisableControls swaps it for ph_no_file; the labels are message
        /// toggles switched on and off by the handlers.
        /// </summary>
        protected UpdatePanel update_panel_main;
        protected PlaceHolder ph_courses;
        protected Label lbl_instructions;
        protected DropDownList ddl_courses;
        protected TextBox txt_google_class_code;
        protected Button btn_save;
        protected Button btn_export;
        protected Label lbl_no_code;
        protected Label lbl_course_not_found;
        protected Label lbl_course_not_created;
        protected Label lbl_course_already_connected;
        protected Label lbl_course_already_connected_to;
        protected PlaceHolder ph_no_file;
        protected Label lbl_no_file;

        /// <summary>
        /// Google courses read by Page_Load, keyed by CourseID and EnrollmentCode. When the session
        /// entry is missing or was set to null, the getter hands back a new empty table that is not
        /// stored, so callers can test Rows.Count without a null check.
        /// </summary>
        public DataTable dt_GoogleCourses
        {
            get {
                if (Session["dt_GoogleCourses"] == null)
                {
                    return new DataTable();
                } else
                {
                    return (DataTable)Session["dt_GoogleCourses"];
                }                
            }
            set { Session["dt_GoogleCourses"] = value; }
        }

        /// <summary>
        /// Rows of every section with its GoogleCourseID, as returned by
        /// getAllelsaVoWithConnection. btn_save reloads this table after each change so the next
        /// check for duplicate links sees current data; a missing entry also reads as an empty
        /// table.
        /// </summary>
        public DataTable dt_elsaVo
        {
            get
            {
                if (Session["dt_elsaVo"] == null)
                {
                    return new DataTable();
                }
                else
                {
                    return (DataTable)Session["dt_elsaVo"];
                }
            }
            set { Session["dt_elsaVo"] = value; }
        }

        //https://developers.google.com/google-apps/classroom/quickstart/dotnet
        protected void Page_Load(object sender, EventArgs e)
        {
            
            // The session tables are built only on the first request. Postbacks such as Save
            // depend on them already being filled.
            if (!Page.IsPostBack)
            {
                //FOR SUBSTITUTES
                if (System.Convert
                        .ToInt32(Session["SubstituteNumber"]) > 0 
                    && !System.Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])
                    || System.Convert.ToInt32(Session["OfficeUserID"]) != 0)
                {
                    // Response.Redirect with only a URL ends the response, so the loading below
                    // does not run for a redirected user.
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }
                // The dropdown has to be bound before SelectedValue is read further down; after
                // binding, its first section is the selection.
                LoadTeacherCourseSections();
                // Session must hold TeacherName, because ToString on a missing entry throws. The
                // name is used only in error log lines.
                string user = Session["TeacherName"].ToString();
                MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
                // GetService returns null after showing an alert when the certificate or
                // credential cannot be built.
                ClassroomService classroomservice = GetService(conn, currentSQLYear, user);
                if (!(classroomservice is null))
                {
                    // getAllGoogleCourses gives null when there are no courses or the call fails.
                    // Storing that null makes the getter return an empty table, which Save and
                    // getEnrollmentCode both treat as having no Google courses.
                    DataTable dt_google = getAllGoogleCourses(classroomservice, conn, user, currentSQLYear);
                    DataTable dt_zenretix = getAllelsaVoWithConnection();
                    dt_GoogleCourses = dt_google;
                    dt_elsaVo = dt_zenretix;
                    string CourseInformation = ddl_courses.SelectedValue;
                    // Fills the code textbox for the section that starts out selected.
                    getEnrollmentCode(CourseInformation);
                } else
                {
                    // Without a service the editing UI is hidden, and the session tables keep
                    // whatever earlier requests left in them.
                    DisableControls();
                }
            }
        }

        /// <summary>
        /// Clears the messages and the typed code, then shows the stored link (if any) for the
        /// newly chosen section. The choice is also kept in Session["CourseNumberSection"], and
        /// office users get the editor hidden again.
        /// </summary>
        protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_no_code.Visible = false;
            lbl_course_not_found.Visible = false;
            lbl_course_not_created.Visible = false;
            lbl_course_already_connected.Visible = false;
            txt_google_class_code.Text = "";
            string CourseInformation = ddl_courses.SelectedValue;
            getEnrollmentCode(CourseInformation);
            Session["CourseNumberSection"] = CourseInformation;
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
        }

        /// <summary>
        /// Swaps the course editor for the no-file placeholder. Update pushes the change to the
        /// browser during a partial postback.
        /// </summary>
        protected void DisableControls()
        {
            ph_courses.Visible = false;
            ph_no_file.Visible = true;
            update_panel_main.Update();
        }

        /// <summary>
        /// Binds the dropdown to the current teacher's gradebook sections. Display text follows the
        /// form "Name - Per P[ - Days: D] - TermDesc". The days part is added only when another
        /// section of the same course shares the term and period, so that otherwise identical
        /// entries can be told apart.
        /// </summary>
        protected void LoadTeacherCourseSections()
        {
            int teacher = AldaTor.Gradebook.GetCurrentTeacherNum();
            string gbCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
            string coursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string courseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string courseSectionsDaysTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
            string daysCycleTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
            string termsTablename = "Static_Terms";
            // One row per gradebook section of this teacher, with a nonblank course name.
            // CourseSectionName is selected as an empty placeholder that the loop below fills in.
            // Sorting is by the position of the term code in the fixed list, then period, then
            // name; FIND_IN_SET gives 0 for codes not in the list, so those sort first.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT "
                + "CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection , "
                + "'' AS CourseSectionName , "
                + "c.CourseName , "
                + "c.CourseNum , "
                + "c.CourseTermType , "
                + "cs.SectionID , "
                + "IFNULL(cs.Period, 0) AS Period , "
                + "IFNULL(cs.TermCode, 0) AS TermCode , "
                + "x.TermCodeDesc "
                + "FROM " + gbCoursesTablename + " gc "
                + "JOIN " + courseSectionsTablename + " cs "
                + "ON gc.CourseNumber = cs.CourseNum "
                + "AND gc.SectionID = cs.SectionID "
                + "JOIN " + coursesTablename + " c "
                + "ON cs.CourseNum = c.CourseNum "
                + "JOIN " + termsTablename + " x "
                + "ON cs.TermCode = x.TermCode "
                + "WHERE gc.TeacherNumber = " + teacher.ToString() + " AND c.CourseName <> '' "
                + "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '1,2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,35,0'), IFNULL(cs.Period, 0), c.CourseName;");
            // One row per section and cycle day on which it meets (IsDayMet = 1), carrying that
            // day's label. The loop below matches rows on course, section, term and period.
            DataTable courseDays = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT "
                + "cs.CourseNum , "
                + "cs.SectionID , "
                + "IFNULL(cs.Period, 0) AS Period , "
                + "IFNULL(cs.TermCode, 0) AS TermCode , "
                + "cd.DayNumber , "
                + "d.DayLabels "
                + "FROM " + gbCoursesTablename + " gc "
                + "JOIN " + courseSectionsTablename + " cs "
                + "ON gc.CourseNumber = cs.CourseNum "
                + "AND gc.SectionID = cs.SectionID "
                + "JOIN " + courseSectionsDaysTablename + " cd "
                + "ON cd.CourseNum = cs.CourseNum "
                + "AND cd.sectionid = cs.sectionid "
                + "JOIN " + daysCycleTablename + " d "
                + "ON d.LineNumber = cd.DayNumber "
                + "AND cd.IsDayMet = 1 "
                + "WHERE gc.TeacherNumber = " + teacher.ToString() + ";");
            // Period and TermCode come back from IFNULL as 0 when missing, so the Select filters
            // below always get a number to compare.
            for (int x = 0; x < dt.Rows.Count; x++)
            {
                string cNum = dt.Rows[x]["CourseNum"].ToString();                
                string cName = dt.Rows[x]["CourseName"].ToString();                
                string sec = dt.Rows[x]["SectionID"].ToString();
                string period = dt.Rows[x]["Period"].ToString();
                int termCode = Convert.ToInt32(dt.Rows[x]["TermCode"]);
                string termCodeDesc = dt.Rows[x]["TermCodeDesc"].ToString();
                // The match includes the current row itself, so more than one row means some other
                // section of this course has the same term and period.
                DataRow[] foundRows = dt.Select("CourseNum = " + cNum + " AND TermCode = " + termCode.ToString() + " AND Period = " + period);
                string daysString = "";
                if (foundRows.Length > 1)
                {
                    string s = "";
                    // The day labels are joined in the order returned, with no separator, and then
                    // trimmed. If a section has no met days, no days part is added.
                    DataRow[] foundDays = courseDays.Select("CourseNum = " + cNum + " AND SectionID = " + sec + " AND TermCode = " + termCode.ToString() + " AND Period = " + period);
                    foreach (DataRow dr in foundDays)
                    {
                        string day = dr["DayLabels"].ToString();                      
                        s += day;
                    }
                    s = s.Trim();
                    if (s != "")
                    {
                        daysString = " - Days: " + s;
                    }
                }
                // For example, CourseName "Biology", period 3, days "AB" and term description
                // "Fall" produce "Biology - Per 3 - Days: AB - Fall".
                dt.Rows[x]["CourseSectionName"] = cName + " - Per " + period + daysString + " - " + termCodeDesc;
            }
            // With no sections there is nothing to export, so the button is turned off.
            if (dt.Rows.Count == 0)
            {
                btn_export.Enabled = false;
            }
            // Value is the "CourseNumX Section" key that the handlers parse; text is the label
            // built above.
            ddl_courses.DataSource = dt;
            ddl_courses.DataValueField = "CourseNumberSection";
            ddl_courses.DataTextField = "CourseSectionName";
            ddl_courses.DataBind();
        }

        /// <summary>
        /// Three outcomes. A known enrollment code links the selected section to that Google
        /// course. An empty code removes the link and the coursework ids. An unknown code, or no
        /// Google courses in the cache, shows the not-found message.
        /// </summary>
        protected void btn_save_Click(object sender, EventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string google_class_id = txt_google_class_code.Text;
            string CourseInformation = ddl_courses.SelectedValue;
            if (CourseInformation != "" && dt_GoogleCourses.Rows.Count != 0)
            {
                string courseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
                string gradebookAssignmentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
                string gradebookCategoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
                // Splits the key at its first 'X'. For "12X3", IndexOf gives 2, so cNum is
                // Substring(0,2) = "12" and sec is Substring(3,1) = "3". Convert.ToInt64 throws on
                // anything that is not a number, so only numbers are placed into the SQL text.
                int length_of_cn = CourseInformation.IndexOf("X");
                int length_of_sec_rest = length_of_cn + 1;
                int length_to_total = CourseInformation.Length;
                string cNum = Convert.ToInt64(CourseInformation.Substring(0, length_of_cn)).ToString();
                string sec = Convert.ToInt64(CourseInformation.Substring(length_of_sec_rest, (length_to_total - length_of_sec_rest))).ToString();
                if (google_class_id != "")
                {                    
                    // Single quotes are doubled so the typed code stays inside the DataTable
                    // filter's string literal.
                    DataRow[] foundGoogleCoursesRows = dt_GoogleCourses.Select("EnrollmentCode = '" + google_class_id.Replace("'", "''") + "'");
                    if (foundGoogleCoursesRows.Length != 0)
                    {
                        //google class was found
                        long CourseID = Convert.ToInt64(foundGoogleCoursesRows[0]["CourseID"]);
                        //it still needs to check if the course has already been assigned
                        DataRow[] foundElsaVo = dt_elsaVo.Select("GoogleCourseID = '" + CourseID.ToString() + "'");
                        // No section points at this Google course yet, so the link is written. Any
                        // earlier GoogleCourseID on this section is overwritten.
                        if (foundElsaVo.Length == 0)
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + courseSectionsTablename + " SET GoogleCourseID = " + CourseID + " WHERE CourseNum = " + cNum + " AND SectionID = " + sec + ";");
                            // The cache is reloaded so a later save in the same session sees the
                            // new link when it checks for duplicates.
                            dt_elsaVo = getAllelsaVoWithConnection();
                            lbl_no_code.Visible = false;
                            lbl_course_not_found.Visible = false;
                            lbl_course_already_connected.Visible = false;
                        } else
                        {
                            // The Google course is already linked. If it is linked to this same
                            // section nothing changes; otherwise the message names the linked
                            // course from the cached row.
                            string cn = foundElsaVo[0]["CourseNum"].ToString();
                            string sect = foundElsaVo[0]["SectionID"].ToString();
                            string c_name = foundElsaVo[0]["CourseName"].ToString();
                            string c_num = foundElsaVo[0]["SectionID"].ToString();
                            if (cn != cNum || sect != sec)
                            {
                                lbl_course_already_connected.Visible = true;
                                txt_google_class_code.Text = "";
                                // The Label outputs its Text as-is, so the <u> tags render as
                                // underlined values.
                                lbl_course_already_connected_to.Text = "It is already connected to zenretix course -> <u>" + c_name + "</u> - CourseID: <u>" + c_num + "</u> SectionID: <u>" + sect + "</u>.";
                                lbl_course_already_connected_to.Visible = true;
                            }                            
                        }

                    } else
                    {
                        //the google classes need to be refreshed. course doesnt exist
                        lbl_course_not_found.Visible = true;
                        // The typed code matched no cached Google course, so only the not-found
                        // message shows.
                        lbl_no_code.Visible = false;
                    }

                }
                else {
                    //delete the connection.
                    lbl_course_not_found.Visible = false;
                    // Both statements go through a single RunNonQueryTransaction call. The first
                    // clears the section's link. The second clears GoogleCourseWorkID on every
                    // assignment whose gradebook category belongs to this course number and
                    // section.
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + courseSectionsTablename + " SET GoogleCourseID = NULL WHERE CourseNum = " + cNum + " AND SectionID = " + sec + "; UPDATE " + gradebookAssignmentsTablename + " a JOIN " + gradebookCategoriesTablename + " cat ON cat.CategoryID = a.CategoryID JOIN " + courseSectionsTablename + " cs ON cs.CourseNum = cat.CourseNumber AND cs.SectionID = cat.SectionID SET a.GoogleCourseWorkID = NULL WHERE cs.CourseNum = " + cNum + " AND cs.SectionID = " + sec + "; ");
                    dt_elsaVo = getAllelsaVoWithConnection();
                    lbl_course_already_connected.Visible = false;
                }


            } else
            {
                // Reached when no section is selected or when the cached Google course list is
                // empty.
                lbl_course_not_found.Visible = true;
            }            
            
            update_panel_main.Update();
        }
        
        protected ClassroomService GetService(MySqlConnection myConnection, string currentYear, string user)
        {
            //NEW REQUIREMENT FOR TLS 1.1
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // The service email, admin email and certificate password are read as preferences,
            // each with "" as the default.
            string ServiceAccountEmail = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServiceEmail", "", myConnection);
            string AdministratorEmail = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_AdminEmail", "", myConnection);
            // The certificate file and its folder are both named after the connection's database,
            // giving ~/App_Data/Google_Classroom/<db>/<db>.p12.
            string fileName = myConnection.Database + ".p12";
            // Only the folders are created here. A missing .p12 file makes the X509Certificate2
            // constructor throw into the catch below.
            checkIfFoldersExist(myConnection);
            string filepath = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/" + myConnection.Database + "/" + fileName);
            string serviceAccountPassword = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServicePassword", "", myConnection);
            try
            {
                // MachineKeySet puts the private key in the machine key store rather than a user
                // profile, and PersistKeySet leaves it there after the certificate object is
                // released.
                var certificate = new X509Certificate2(filepath, serviceAccountPassword, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                // The service account signs with the certificate and acts as the administrator
                // given in User, with all of the listed Classroom scopes.
                ServiceAccountCredential credential = new ServiceAccountCredential(new ServiceAccountCredential.Initializer(ServiceAccountEmail)
                {
                    Scopes = new[] { ClassroomService.Scope.ClassroomAnnouncements, ClassroomService.Scope.ClassroomCourses, ClassroomService.Scope.ClassroomCourseworkMe,
                        ClassroomService.Scope.ClassroomCourseworkStudents, ClassroomService.Scope.ClassroomRosters, ClassroomService.Scope.ClassroomTopics, ClassroomService.Scope.ClassroomProfileEmails },
                    User = AdministratorEmail
                }.FromCertificate(certificate));

                return new ClassroomService(new BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = "ZENRETIXGoogleClassroom"
                });
            }
            catch (Exception ex)
            {
                // The alert is registered on the page currently running. JavaScriptStringEncode
                // escapes quotes in the exception text so the script string stays intact.
                ScriptManager.RegisterClientScriptBlock((Page)HttpContext.Current.Handler, typeof(Page), "alertScript", "<script language='javascript'>" + "alert('Your district has not been set up for Google Classroom yet. " + HttpUtility.JavaScriptStringEncode(ex.Message) + "'); " + "</script>", false);
                // The log line records the year, database, exception message and teacher name.
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), currentYear + " " + myConnection.Database + " Google Classroom could not be reached because of " + ex.Message + " by " + user);
                return null;
            }
        }
        /// <summary>
        /// Creates App_Data, then Google_Classroom, then the per-database folder, each only when
        /// absent, so GetService always has a directory at the certificate path.
        /// </summary>
        protected void checkIfFoldersExist(MySqlConnection myConnection)
        {
            string appDataPath = HostingEnvironment.MapPath("~/App_Data");
            if (!Directory.Exists(appDataPath))
            {
                Directory.CreateDirectory(appDataPath);
            }
            string googleClassPath = HostingEnvironment.MapPath("~/App_Data/Google_Classroom");
            if (!Directory.Exists(googleClassPath))
            {
                Directory.CreateDirectory(googleClassPath);
            }
            string SubDirectory = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/" + myConnection.Database);
            if (!Directory.Exists(SubDirectory))
            {
                Directory.CreateDirectory(SubDirectory);
            }
        }

        /// <summary>
        /// Collects every ACTIVE course and then every PROVISIONED course, 100 per page, following
        /// NextPageToken. It returns a table of string columns, or null when nothing was found or
        /// any call threw; the catch shows the same alert and log line as GetService.
        /// </summary>
        protected DataTable getAllGoogleCourses(ClassroomService service, MySqlConnection connection, string user, string year)
        {
            string pageToken = null;
            var courses = new List<Course>();
            try
            {
                do
                {
                    var courseRequest = service.Courses.List();
                    courseRequest.CourseStates = CoursesResource.ListRequest.CourseStatesEnum.ACTIVE;
                    courseRequest.PageSize = 100;
                    courseRequest.PageToken = pageToken;
                    ListCoursesResponse response = courseRequest.Execute();

                    // A page with no Courses ends paging, even if a token came back with it.
                    if (response.Courses != null)
                    {
                        courses.AddRange(response.Courses);
                        pageToken = response.NextPageToken;
                    }
                    else
                    {
                        pageToken = null;
                    }
                } while (pageToken != null);

                // pageToken is already null here, because the first loop exits only on null, so
                // the provisioned listing starts at its first page.
                do
                {
                    var courseRequest = service.Courses.List();
                    courseRequest.CourseStates = CoursesResource.ListRequest.CourseStatesEnum.PROVISIONED;
                    courseRequest.PageSize = 100;
                    courseRequest.PageToken = pageToken;
                    ListCoursesResponse response = courseRequest.Execute();

                    if (response.Courses != null)
                    {
                        courses.AddRange(response.Courses);
                        pageToken = response.NextPageToken;
                    }
                    else
                    {
                        pageToken = null;
                    }
                } while (pageToken != null);

                // Returns null rather than an empty table. The dt_GoogleCourses getter turns that
                // into an empty table.
                if (courses.Count != 0)
                {
                    DataTable returned_table = new DataTable();
                    returned_table.Columns.Add("CourseID", typeof(string));
                    returned_table.Columns.Add("RoomNum", typeof(string));
                    returned_table.Columns.Add("CourseName", typeof(string));
                    returned_table.Columns.Add("CourseSection", typeof(string));
                    returned_table.Columns.Add("CourseDescriptionHeader", typeof(string));
                    returned_table.Columns.Add("CourseDescription", typeof(string));
                    returned_table.Columns.Add("Teacher", typeof(string));                    
                    returned_table.Columns.Add("EnrollmentCode", typeof(string));
                    // One row per course. OwnerId goes into Teacher, and EnrollmentCode is the
                    // column btn_save searches.
                    for (int x = 0; x < courses.Count; x++)
                    {
                        var courseData = courses[x];
                        string courseID = courseData.Id;
                        string room = courseData.Room;
                        string name = courseData.Name;
                        string section = courseData.Section;
                        string descriptionHeader = courseData.DescriptionHeading;
                        string description = courseData.Description;
                        string owner = courseData.OwnerId;
                        string enrollCode = courseData.EnrollmentCode;
                        DataRow courseRow = returned_table.NewRow();
                        courseRow["CourseID"] = courseID;
                        courseRow["RoomNum"] = room;
                        courseRow["CourseName"] = name;
                        courseRow["CourseSection"] = section;
                        courseRow["CourseDescriptionHeader"] = descriptionHeader;
                        courseRow["CourseDescription"] = description;
                        courseRow["Teacher"] = owner;                        
                        courseRow["EnrollmentCode"] = enrollCode;
                        returned_table.Rows.Add(courseRow);
                        // Marks the row as unchanged, so the returned table has no pending row
                        // state.
                        returned_table.AcceptChanges();
                    }
                    return returned_table;
                }
                else
                {                    
                    return null;
                }
            } catch (Exception ex)
            {
                ScriptManager.RegisterClientScriptBlock((Page)HttpContext.Current.Handler, typeof(Page), "alertScript", "<script language='javascript'>" + "alert('Your district has not been set up for Google Classroom yet. " + HttpUtility.JavaScriptStringEncode(ex.Message) + "'); " + "</script>", false);
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), year + " " + connection.Database + " Google Classroom could not be reached because of " + ex.Message + " by " + user);
                return null;
            }
        }

        /// <summary>
        /// Every section in the year and building table, not only this teacher's, joined to its
        /// course, with GoogleCourseID null when unlinked. btn_save searches it for a Google course
        /// already in use.
        /// </summary>
        protected DataTable getAllelsaVoWithConnection()
        {
            string connCoursesString = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string coursesString = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT cs.GoogleCourseID, c.CourseName, c.UserCourseID, cs.CourseNum, cs.SectionID FROM " + connCoursesString + " cs JOIN " + coursesString + " c ON c.CourseNum = cs.CourseNum;");
        }

        /// <summary>
        /// Re-enables export first. If the section has a GoogleCourseID that matches a cached
        /// Google course, it shows that course's enrollment code and disables export, so a linked
        /// section cannot be exported again. A link to a course missing from the cache leaves the
        /// textbox as it is.
        /// </summary>
        protected void getEnrollmentCode(string courseInfo)
        {
            btn_export.Enabled = true;
            if (courseInfo != "")
            {
                // The same key parse as in btn_save: "12X3" gives cNum "12" and sec "3".
                int length_of_cn = courseInfo.IndexOf("X");
                int length_of_sec_rest = length_of_cn + 1;
                int length_to_total = courseInfo.Length;
                string cNum = Convert.ToInt64(courseInfo.Substring(0, length_of_cn)).ToString();
                string sec = Convert.ToInt64(courseInfo.Substring(length_of_sec_rest, (length_to_total - length_of_sec_rest))).ToString();
                string connCoursesString = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
                // Rows[0] assumes the selected section exists in CourseSections. A NULL
                // GoogleCourseID converts to "", which skips the lookup.
                string googleCourseID = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GoogleCourseID FROM " + connCoursesString + " WHERE CourseNum = " + cNum + " AND SectionID = " + sec + ";").Rows[0]["GoogleCourseID"].ToString();
                if (googleCourseID != "" && dt_GoogleCourses.Rows.Count != 0)
                {
                    DataRow[] foundCourseRows = dt_GoogleCourses.Select("CourseID = '" + googleCourseID + "'");
                    if (foundCourseRows.Length != 0)
                    {
                        string code = foundCourseRows[0]["EnrollmentCode"].ToString();
                        txt_google_class_code.Text = code;
                        btn_export.Enabled = false;
                    }
                }
            }            
        }
        
        /// <summary>
        /// Creates a Google course for the selected section when it passes the query's filters: a
        /// teacher with email and name, a term code other than 0 or NULL, a period other than 255
        /// or NULL, a nonzero course term type and a grading scheme. It stores the new id and
        /// enrolls students. It returns false if any creation failed, and true when no row
        /// qualified.
        /// </summary>
        protected bool UpdateGoogleCourses(ClassroomService service, int first_bldg_client_num)
        {
            bool returned_value = true;
            string sysTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string courseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string coursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string termsTablename = "Static_Terms";
            // Splitting "12X3" on 'X' gives ["12","3"]. Index 0 is the course number and index 1
            // is the section.
            string[] allCourseInfo = ddl_courses.SelectedValue.Split(new char[] { 'X' });
            string cNum = Convert.ToInt64(allCourseInfo[0]).ToString();
            string sec = Convert.ToInt64(allCourseInfo[1]).ToString();
            DataTable dt_TeacherOfCourseSection = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                "cs.SectionID, " +
                "c.CourseName, " +
                "cs.Teacher, " +
                "cs.TermCode, " +
                "cs.CourseNum, " +
                "t.Email, " +
                "cs.Room, " +
                "cs.Period, " +
                "term.TermCodeDesc, " +
                "cs.GoogleCourseID " +
                "FROM " +
                courseSectionsTablename +
                " cs INNER JOIN " + coursesTablename +
                " c ON cs.CourseNum = c.CourseNum INNER JOIN " +
                sysTeachersTablename +
                " t ON cs.Teacher = t.TeacherNumber JOIN " +
                termsTablename + " term ON cs.TermCode = term.TermCode " +
                "WHERE cs.CourseNum = " + cNum + " AND cs.SectionID = " + sec + " " +
                "AND t.Email != '' " +
                "AND c.CourseTermType <> 0 " +
                "AND cs.TermCode <> 0 " +
                "AND cs.Period <> 255 " +
                "AND cs.TermCode IS NOT NULL " + 
                "AND cs.Period IS NOT NULL " + 
                "AND t.Teacher <> '' "
                + "AND c.GradingSchemeID IS NOT NULL "
                + "AND c.GradingSchemeID <> 0"
                );
            for (int x = 0; x < dt_TeacherOfCourseSection.Rows.Count; x++)
            {
                // The fallback name is kept if reading CourseName throws.
                string courseName = "Unassigned Course Name";
                try
                {
                    courseName = dt_TeacherOfCourseSection.Rows[x]["CourseName"].ToString();
                }
                catch
                {

                }
                string email = dt_TeacherOfCourseSection.Rows[x]["Email"].ToString();
                // Convert.ToInt16 requires each of these values to fit in a 16-bit integer.
                int section = Convert.ToInt16(dt_TeacherOfCourseSection.Rows[x]["SectionID"]);
                int teacher = Convert.ToInt16(dt_TeacherOfCourseSection.Rows[x]["Teacher"]);
                int termcode = Convert.ToInt16(dt_TeacherOfCourseSection.Rows[x]["TermCode"]);
                string roomnum = dt_TeacherOfCourseSection.Rows[x]["Room"].ToString();
                int courseNumber = Convert.ToInt16(dt_TeacherOfCourseSection.Rows[x]["CourseNum"]);
                string termCodeDesc = dt_TeacherOfCourseSection.Rows[x]["TermCodeDesc"].ToString();
                string period = dt_TeacherOfCourseSection.Rows[x]["Period"].ToString();
                // The teacher's email becomes OwnerId. The header and description are passed as
                // "", so CreateGoogleClass never sets them from this path.
                string google_course_id = CreateGoogleClass(service, courseName, section, "", "", roomnum, email, period, termCodeDesc, first_bldg_client_num);
                if (google_course_id != "")
                {
                    long gCID = Convert.ToInt64(google_course_id);
                    // The UPDATE also matches Teacher and TermCode, so it touches only the row
                    // this creation came from.
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + courseSectionsTablename + " SET GoogleCourseID = " + gCID.ToString() + " WHERE CourseNum = " + courseNumber.ToString() + " AND SectionID = " + section.ToString() + " AND Teacher = " + teacher.ToString() + " AND TermCode = " + termcode.ToString() + ";");
                    PutStudentsInGoogleCourse(service, gCID, teacher, courseNumber, section);
                }
                else {
                    returned_value = false;
                }
            }
            return returned_value;
        }

        /// <summary>
        /// Builds and creates the Google course, returning its Id, or "" if creation throws. The
        /// name is sanitized first: "Art/Design+I=2" becomes "Art_Design-I 2".
        /// </summary>
        protected string CreateGoogleClass(ClassroomService service, string courseName, int courseSection,
            string courseDescriptionHeader, string descriptionOfCourse, string roomNum, string teacher, string period, string term_name, int first_bldg_client_num)
        {
            if (courseName.Contains("/"))
            {
                courseName = courseName.Replace('/', '_');
            }
            if (courseName.Contains("+"))
            {
                courseName = courseName.Replace('+', '-');
            }
            if (courseName.Contains("="))
            {
                courseName = courseName.Replace('=', ' ');
            }
            // Unless the first building's client number is 1130, a hyphen and the session's
            // currentSQLYear are appended to the name.
            if (first_bldg_client_num != 1130)
            {
                string currentYear = HttpContext.Current.Session["currentSQLYear"].ToString();
                courseName = courseName + "-" + currentYear;
            }
            string section = courseSection.ToString();
            // For client number 1609 the section text combines term, period and section: term
            // "Fall", period "3" and section 2 give "Fall - 3(2)". Every other client gets only
            // the section number.
            if (first_bldg_client_num == 1609)
            {
                section = term_name + " - " + period + "(" + courseSection.ToString() + ")";
            }
            Course newCourse = new Course()
            {
                Name = courseName,
                Section = section,
                Room = roomNum,
                OwnerId = teacher
            };
            // Optional text is set only when non-empty, so Google receives no empty description
            // fields.
            if (courseDescriptionHeader != "")
            {
                newCourse.DescriptionHeading = courseDescriptionHeader;
            }
            if (descriptionOfCourse != "")
            {
                newCourse.Description = descriptionOfCourse;
            }
            try
            {
                // Execute returns the created course, and its server-assigned Id is what gets
                // saved in CourseSections.
                newCourse = service.Courses.Create(newCourse).Execute();
                return newCourse.Id;
            }
            catch (Exception)
            {
                return "";
            }

        }

        /// <summary>
        /// Looks up the distinct email addresses of member students scheduled in this course
        /// section under this teacher, sorted by last name with apostrophes removed, then first and
        /// middle name. Each one is sent to Google separately.
        /// </summary>
        protected void PutStudentsInGoogleCourse(ClassroomService service, long gCourseID, int teacher_number, int course_number, int course_section_id)
        {
            string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
            string sysInfoTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string scheduleGradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string coursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string courseSectionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string stuContactRefOtherTablename = "StuContactRefOther";
            DataTable students_of_course = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT "
                + "stu.EmailAddress "
                + "FROM " + studentsTablename + " st "
                + "JOIN " + scheduleGradesTablename + " g "
                + "ON st.StuRefNum = g.StuRefNum "
                + "JOIN " + courseSectionTablename + " cs "
                + "ON cs.CourseNum = g.Courses "
                + "AND cs.SectionID = g.Sections "
                + "JOIN " + stuContactRefOtherTablename + " stu "
                + "ON stu.StuRefNum = st.StuRefNum "
                + "LEFT JOIN " + sysInfoTeachersTablename + " t "
                + "ON st.HomeRoom = t.TeacherNumber "
                + "WHERE cs.CourseNum = " + course_number.ToString() + " "
                + "AND cs.SectionID = " + course_section_id.ToString() + " "
                + "AND cs.Teacher = " + teacher_number.ToString() + " "
                + "AND st.IsMember = 1 "
                + "ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;");
            for (int x = 0; x < students_of_course.Rows.Count; x++)
            {
                string emailAddress = students_of_course.Rows[x]["EmailAddress"].ToString();
                // One API call per student. Failures are swallowed inside
                // AddStudentToGoogleCourse, so one bad address does not stop the others.
                AddStudentToGoogleCourse(service, gCourseID, emailAddress);
            }
        }

        /// <summary>
        /// Adds one student by email as the UserId. Any exception is ignored, so the caller cannot
        /// tell whether enrollment succeeded.
        /// </summary>
        protected void AddStudentToGoogleCourse(ClassroomService service, long courseID, string studentID)
        {
            StudentsResource.CreateRequest request;
            string course = courseID.ToString();
            Student body = new Student()
            {
                UserId = studentID
            };
            try
            {
                request = service.Courses.Students.Create(body, course);
                request.Execute();
            }
            catch (Exception)
            {
                //no need to error check, just ignore it
            }
        }

        /// <summary>
        /// Builds a new service for this click rather than reusing one from Page_Load. It passes
        /// the first building's client number, which drives the naming rules in CreateGoogleClass,
        /// and shows the not-created message when any creation failed.
        /// </summary>
        protected void btn_export_Click(object sender, EventArgs e)
        {
            string user = Session["TeacherName"].ToString();
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            ClassroomService classroomservice = GetService(conn, currentSQLYear, user);            
            // Uses the BuildingClientNumber of the first row from GetBuildings for the current
            // year, converted to a 16-bit integer.
            int first_bldg_num = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(currentSQLYear, conn).Rows[0]["BuildingClientNumber"]);
            if (UpdateGoogleCourses(classroomservice, first_bldg_num))
            {
                string CourseInformation = ddl_courses.SelectedValue;
                // On success the code display and export button state are refreshed from the
                // cached Google courses for the selected section.
                getEnrollmentCode(CourseInformation);
                lbl_course_not_created.Visible = false;
            } else
            {
                lbl_course_not_created.Visible = true;
            }
        }
    }
}
