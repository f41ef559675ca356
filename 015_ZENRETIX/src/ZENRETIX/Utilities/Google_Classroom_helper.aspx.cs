/*
 * Looks up a Google Classroom course by its enrollment code and shows one of several views of it
 * in a grid: the course row, the local course sections linked to it, its coursework checked
 * against the local gradebook, its roster checked against local student emails, or the full course
 * list. On the first GET, Page_Load builds an authenticated ClassroomService and a DataTable of
 * every course, and caches both in Session. The button handler reads both back from Session, so it
 * depends on that first request having run in the same session. Enrollment codes are matched
 * against the cached table rather than by a new API call. The grid shows at most 150 rows, and an
 * empty result becomes a single row with an explanatory message.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Requests;
using Google.Apis.Services;
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using Course = Google.Apis.Classroom.v1.Data.Course;
using CourseWork = Google.Apis.Classroom.v1.Data.CourseWork;
using Date = Google.Apis.Classroom.v1.Data.Date;
using ListCourseWorkResponse = Google.Apis.Classroom.v1.Data.ListCourseWorkResponse;
using ListCoursesResponse = Google.Apis.Classroom.v1.Data.ListCoursesResponse;
using ListStudentsResponse = Google.Apis.Classroom.v1.Data.ListStudentsResponse;
using Student = Google.Apis.Classroom.v1.Data.Student;
using UserProfile = Google.Apis.Classroom.v1.Data.UserProfile;

namespace ZENRETIX.Utilities
{
    public class Google_Classroom_helper : Page
    {
        protected UpdatePanel up_main;
        protected Label lbl_luke_note;
        protected Label lbl_luke_tip;
        protected Label lbl_first_utility;
        protected Label lbl_what_do_you_want_to_know;
        /// <summary>
        /// The SelectedValue of this list chooses the handler's branch: zenretixCourse,
        /// GCAssignments, GCStudents, GCCourseID or GCCourses.
        /// </summary>
        protected RadioButtonList rbl_choices;
        protected Label lbl_enrollment_code;
        /// <summary>
        /// Holds the enrollment code that the handler matches against the EnrollmentCode column of
        /// the cached course table.
        /// </summary>
        protected TextBox txt_enrollment_code;
        protected Button btn_enrollment_code;
        protected Label lbl_tip;
        protected Label lbl_total_courses;
        /// <summary>
        /// Bound to whichever DataTable the handler builds, so its columns change with the chosen
        /// view.
        /// </summary>
        protected GridView gv_enrollment_code_result;

        /// <summary>
        /// Does its work only on the initial GET; postbacks reuse the Session entries written here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            var sm = ScriptManager.GetCurrent(Page);

            // Get Google Classroom Credentials.
            if (!Page.IsPostBack)
            {
                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

                // Loads the certificate and credentials once per session instead of on every
                // button click.
                ClassroomService service = GetService(myConnection);

                // The handler casts this entry back to ClassroomService, so it must hold the
                // service object itself.
                Session["GoogleClassroomService"] = service;

                // A snapshot taken at first load; courses created in Google Classroom after it are
                // not found until the page is requested again without a postback.
                Session["AllGoogleCourseDataTable"] = getAllGoogleCourses(service);

                // Gives async postbacks through this ScriptManager 1200 seconds (20 minutes)
                // before the client times out, which leaves room for paging large rosters or
                // coursework lists.
                sm.AsyncPostBackTimeout = 1200;
            }
        }

        #region Get Credentials

        /// <summary>
        /// Returns a ClassroomService that signs its requests as a service account acting for an
        /// admin user. The service email, admin email and certificate password are loaded with the
        /// given connection, and the .p12 file is found through the connection's Database name. For
        /// a database named D, the path is ~/App_Data/Google_Classroom/D/D.p12.
        /// </summary>
        protected ClassroomService GetService(MySqlConnection myConnection)
        {
            // Fix: AuthException was unhandled.Code: GetAccessTokenForRequest Handle this https://developers.google.com/api-client-library/dotnet/guide/support
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // Read Google Classroom Settings.

            string googleEmail = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServiceEmail", "", myConnection);
            // This becomes initializer.User, so API calls run on behalf of this account, and the
            // course list contains only courses that this account can see.
            string googleAdminEmail = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_AdminEmail", "", myConnection);

            // The file name and its folder both come from the database name, so each database
            // needs its own certificate folder.
            string p12FileName = myConnection.Database + ".p12";
            string p12FilePath = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/" + myConnection.Database + "/" + p12FileName);
            // The password that unlocks the .p12 file below; a wrong value makes the
            // X509Certificate2 constructor throw, and Page_Load does not catch that.
            string googlePassword = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServicePassword", "", myConnection);

            // get credentials.
            X509Certificate2 certificate = new X509Certificate2(p12FilePath, googlePassword, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            // Assigned once the initializer has taken the certificate's private key.
            ServiceAccountCredential credential;
            // The scopes cover announcements, courses, coursework, rosters, topics and profile
            // emails; the roster view needs the profile email scope to get student EmailAddress
            // values.
            ServiceAccountCredential.Initializer initializer = new ServiceAccountCredential.Initializer(googleEmail)
            {
                Scopes = new[] { ClassroomService.Scope.ClassroomAnnouncements,
                                    ClassroomService.Scope.ClassroomCourses,
                                    ClassroomService.Scope.ClassroomCourseworkMe,
                                    ClassroomService.Scope.ClassroomCourseworkStudents,
                                    ClassroomService.Scope.ClassroomRosters,
                                    ClassroomService.Scope.ClassroomTopics,
                                    ClassroomService.Scope.ClassroomProfileEmails },
                User = googleAdminEmail
            };
            // FromCertificate attaches the certificate's private key, which signs the token
            // requests.
            credential = new ServiceAccountCredential(initializer.FromCertificate(certificate));

            // The Google client library puts ApplicationName into the User-Agent header of each
            // request.
            return new ClassroomService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = credential,
                ApplicationName = "ZENRETIXGoogleClassroom",
            });
        }
        #endregion

        /// <summary>
        /// Matches the typed enrollment code against the cached course table. When a match exists
        /// and the choice is not GCCourses, it uses the first match's CourseID to run the chosen
        /// lookup. GCCourses ignores the code. If there is no match, it builds a message table
        /// instead. The result is then clipped to 150 rows and bound to the grid.
        /// </summary>
        protected void btn_enrollment_code_Click(object sender, EventArgs e)
        {

            string enrollment_code = txt_enrollment_code.Text;
            // Both values come from Page_Load's first request; if the Session no longer holds the
            // table, the Select below throws a NullReferenceException.
            ClassroomService service = (ClassroomService)Session["GoogleClassroomService"];
            DataTable AllGoogleCourseDataTable = (DataTable)Session["AllGoogleCourseDataTable"];
            DataTable foundDataTable = new DataTable();

            // Reset on every click so that the total-courses label shows only after a GCCourses
            // search.
            lbl_total_courses.Text = "";
            lbl_total_courses.Visible = false;

            //we need to pull the dataTable of all enrollment_codes on page load.
            DataRow[] foundResults = AllGoogleCourseDataTable.Select("EnrollmentCode = '" + (enrollment_code ?? "").Replace("'", "''") + "'");
            // The value is read after the Select, but it decides whether the match result is used
            // at all.
            string choice = rbl_choices.SelectedValue;

            // Find Courses.
            if (foundResults.Length != 0 && choice != "GCCourses")
            {
                // Only the first match is used; if several courses share the code, the others are
                // ignored.
                string googleCourseID = foundResults[0]["CourseID"].ToString();
                switch (choice)
                {
                    case "zenretixCourse":
                        // This queries the local database only, by Google course ID; it makes no
                        // Classroom API call.
                        foundDataTable = this.FindCourseConnectedToEnrollmentCode(googleCourseID);
                        break;
                    case "GCAssignments":
                        // The ID string is parsed to long here, and the called method turns it
                        // back into a string for the API request.
                        foundDataTable = this.FindGoogleClassroomAssignments(service, Convert.ToInt64(googleCourseID));
                        break;
                    case "GCStudents":
                        foundDataTable = this.FindGoogleClassroomStudents(service, Convert.ToInt64(googleCourseID));
                        break;
                    case "GCCourseID":
                        // Clone copies only the schema, and adding the matched row's ItemArray
                        // gives a one-row table with the same nine columns.
                        foundDataTable = AllGoogleCourseDataTable.Clone();
                        foundDataTable.Rows.Add(foundResults[0].ItemArray);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (choice == "GCCourses")
                {
                    // Copy is required because rows may be deleted during clipping below, and
                    // deleting from the cached Session table itself would shrink every later
                    // search.
                    foundDataTable = AllGoogleCourseDataTable.Copy();
                    lbl_total_courses.Text = "Total Courses coming from GC: " + foundDataTable.Rows.Count;
                    lbl_total_courses.Visible = true;
                }
                else
                {
                    // Create a new datatable if nothing was there.
                    // Setup Columns
                    var col1 = new DataColumn();
                    // This branch covers an enrollment code with no match in the cached table,
                    // whatever the choice is except GCCourses.
                    col1.DataType = System.Type.GetType("System.String");
                    col1.ColumnName = "Results";
                    foundDataTable.Columns.Add(col1);

                    col1 = new DataColumn();
                    col1.DataType = System.Type.GetType("System.String");
                    col1.ColumnName = "Message";
                    foundDataTable.Columns.Add(col1);

                    col1 = new DataColumn();
                    col1.DataType = System.Type.GetType("System.String");
                    col1.ColumnName = "Update Time";
                    foundDataTable.Columns.Add(col1);

                    // The "T" format is the culture's long time pattern, such as 3:45:12 PM in
                    // en-US.
                    string sTime = DateTime.Now.ToString("T");
                    // Add new Data set.                
                    DataRow newRow = foundDataTable.NewRow();

                    //add new row to DataTable
                    newRow["Results"] = "Nothing Found.";
                    // The message is the same for every choice, because no course matched the
                    // code.
                    newRow["Message"] = "Have them send an email of the course and enrollment code. This could be an issue with the service account not having access to their Google Classroom if it does exist.";
                    newRow["Update Time"] = sTime;
                    foundDataTable.Rows.Add(newRow);
                }

            }

            // Reached when the chosen lookup returned no rows, for example no local sections
            // linked to the course, an empty roster, an empty GCCourses cache, or a choice the
            // switch does not handle. The three columns are added beside any columns the table
            // already has, so an empty lookup result shows its own blank columns next to the
            // message.
            if (foundDataTable.Rows.Count == 0)
            {
                // Create a new datatable if nothing was there.
                // Setup Columns
                var col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "Results";
                foundDataTable.Columns.Add(col1);

                col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "Message";
                foundDataTable.Columns.Add(col1);

                col1 = new DataColumn();
                col1.DataType = System.Type.GetType("System.String");
                col1.ColumnName = "Update Time";
                foundDataTable.Columns.Add(col1);

                string sTime = DateTime.Now.ToString("T");
                // Add new Data set.                
                DataRow newRow = foundDataTable.NewRow();

                //add new row to DataTable
                newRow["Results"] = "Nothing Found.";
                // This text assumes the course itself was matched, which holds on every path into
                // this block except an empty GCCourses cache.
                newRow["Message"] = "The course was found but there was nothing returned from Google Classroom. Try another enrollment code.";
                newRow["Update Time"] = sTime;
                foundDataTable.Rows.Add(newRow);
            }

            // Clip only 150;
            int totalRow = foundDataTable.Rows.Count;
            // Rows at index 150 and above are removed: 230 rows lose the last 80, and 150 rows or
            // fewer are left unchanged.
            int max = 150;
            if (totalRow > max)
            {
                // Rows are collected first and deleted afterwards, because changing the Rows
                // collection while a foreach runs over it throws an InvalidOperationException.
                List<DataRow> removeMe = new List<DataRow>();
                foreach (DataRow row in foundDataTable.Rows)
                {
                    int index = foundDataTable.Rows.IndexOf(row);

                    if (index >= max)
                    {
                        removeMe.Add(row);
                    }
                }

                foreach (DataRow dataRow in removeMe)
                {
                    // Delete removes rows still in the Added state at once and marks other rows as
                    // Deleted. AcceptChanges then commits this, so the grid binds only the first
                    // 150 rows.
                    dataRow.Delete();
                }
                foundDataTable.AcceptChanges();
            }

            gv_enrollment_code_result.DataSource = foundDataTable;
            // DataBind runs inside the async postback, so the grid refreshes within the page's
            // UpdatePanel.
            gv_enrollment_code_result.DataBind();

        }

        /// <summary>
        /// Returns one row per local course section whose GoogleCourseID equals the given ID,
        /// joined to its course on CourseNum. If no section is linked, the result has the five
        /// columns and no rows.
        /// </summary>
        protected DataTable FindCourseConnectedToEnrollmentCode(string google_course_id)
        {
            // Get targeted year
            string TableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            // Both table names are resolved by SqlTableDefinitions for the current year and
            // building, so the search covers only that year's and that building's tables.
            string TableName_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            string mySelectQuery = "SELECT cs.CourseNum, c.UserCourseID, c.CourseName, cs.SectionID, cs.Teacher " +
                                    "FROM " + TableName_Courses + " c " +
                                    "JOIN " + TableName_CourseSections + " cs ON c.CourseNum = cs.CourseNum " +
                                    "WHERE cs.GoogleCourseID = " + google_course_id + ";";
            // The ID goes into the WHERE clause without quotes, so the query relies on the
            // CourseID from the Classroom API being numeric.
            return DataAccess.RunSqlQuerywithDataTable(mySelectQuery);
        }

        // TARGETED BY ENROLLMENT CODE.
        protected DataTable getAllGoogleCourses(ClassroomService service)
        {
            // Paging starts with a null token, which asks for the first page; courses are gathered
            // 100 per page until the API returns no NextPageToken.
            String pageToken = null;
            List<Course> finalCourses = new List<Course>();
            // Nine columns are defined, but the loop fills only CourseID, CourseName,
            // CourseSection, EnrollmentCode and CourseActiveness, so the other columns hold
            // DBNull.
            DataTable dataTable = new DataTable();

            // Setup data table
            dataTable.Columns.Add("CourseID", typeof(string));
            dataTable.Columns.Add("RoomNum", typeof(string));
            dataTable.Columns.Add("CourseName", typeof(string));
            dataTable.Columns.Add("CourseSection", typeof(string));
            dataTable.Columns.Add("CourseDescriptionHeader", typeof(string));
            dataTable.Columns.Add("CourseDescription", typeof(string));
            dataTable.Columns.Add("Teacher", typeof(string));
            dataTable.Columns.Add("EnrollmentCode", typeof(string));
            dataTable.Columns.Add("CourseActiveness", typeof(string));

            // Rows are added only after every page has arrived, so a failure during paging reaches
            // the catch and returns a table with columns but no rows. The handler then finds no
            // enrollment-code match.
            try
            {
                do
                {
                    CoursesResource.ListRequest listRequest = service.Courses.List();
                    listRequest.PageSize = 100;
                    listRequest.PageToken = pageToken;

                    ListCoursesResponse listCoursesResponse = listRequest.Execute();
                    // A page can come back with Courses set to null instead of an empty list, so
                    // it is checked before AddRange.
                    if (listCoursesResponse.Courses != null)
                    {
                        finalCourses.AddRange(listCoursesResponse.Courses);
                    }
                    // A null NextPageToken marks the last page and ends the loop.
                    pageToken = listCoursesResponse.NextPageToken;
                } while (pageToken != null);

                if (finalCourses.Count != 0)
                {
                    for (int i = 0; i < finalCourses.Count; i++)
                    {
                        Course cs = finalCourses[i];

                        string courseID = cs.Id;
                        string room = cs.Room;
                        string courseName = cs.Name;
                        string courseSection = cs.Section;
                        string courseDescriptionHeader = cs.DescriptionHeading;
                        string courseDescription = cs.Description;
                        string ownerID = cs.OwnerId;
                        string EnrollmentCode = cs.EnrollmentCode;
                        // CourseState is the API's state string, such as ACTIVE or ARCHIVED, and
                        // is stored as it comes.
                        string CourseActiveness = cs.CourseState;

                        DataRow dataRow = dataTable.NewRow();
                        dataRow["CourseID"] = courseID;
                        dataRow["CourseName"] = courseName;
                        dataRow["CourseSection"] = courseSection;
                        dataRow["EnrollmentCode"] = EnrollmentCode;
                        dataRow["CourseActiveness"] = CourseActiveness;

                        dataTable.Rows.Add(dataRow);
                    }
                    return dataTable;
                }
                // With zero courses the table is returned with columns only.
                return dataTable;
            }
            catch (Exception)
            {
                return dataTable;
            }


        }
        #region Find Students
        /// <summary>
        /// Pages through the course roster and builds one row per student with the Google profile's
        /// name, email and ID. Each email is compared with all local student emails: Emails_Match
        /// is "Yes" for one match, "No" for none, and "More than One" otherwise. Buildings and
        /// StudentIDs stay "N/A" unless there is more than one match, in which case they list each
        /// match, comma-separated.
        /// </summary>
        protected DataTable FindGoogleClassroomStudents(ClassroomService service, long courseID)
        {
            // All local students are loaded with a single query, and each roster email is then
            // matched against them in memory.
            DataTable ZENRETIX_Student_data = this.GetStudents();

            string google_classroom_course_id = courseID.ToString();

            String pageToken = null;
            List<Student> finalStudents = new List<Student>();

            DataTable dataTable = new DataTable();

            // Setup data table
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("Email", typeof(string));
            dataTable.Columns.Add("ID", typeof(string));
            dataTable.Columns.Add("Emails_Match", typeof(string));
            dataTable.Columns.Add("Buildings", typeof(string));
            dataTable.Columns.Add("StudentIDs", typeof(string));

            try
            {
                do
                {
                    CoursesResource.StudentsResource.ListRequest listRequest = service.Courses.Students.List(google_classroom_course_id);
                    listRequest.PageSize = 100;
                    listRequest.PageToken = pageToken;

                    // The roster response is paged in the same way as the course list, 100
                    // students per request, until NextPageToken is null.
                    ListStudentsResponse listCourseWorkResponse = listRequest.Execute();

                    if (listCourseWorkResponse.Students != null)
                    {
                        finalStudents.AddRange(listCourseWorkResponse.Students);
                    }
                    pageToken = listCourseWorkResponse.NextPageToken;
                } while (pageToken != null);

                for (int i = 0; i < finalStudents.Count; i++)
                {
                    Student st = finalStudents[i];
                    UserProfile myProfile = st.Profile;
                    // The row loop dereferences Profile and Name, so a student without them throws
                    // into the catch block after any rows already added.
                    string id = myProfile.Id;

                    string fullName = myProfile.Name.FullName;
                    string email = myProfile.EmailAddress;
                    string emailMatch = "Yes";
                    string ourBuildings = "N/A";
                    string studentIDs = "N/A";

                    // Check to see if email is found the Others Contact.
                    DataRow[] foundCheck = ZENRETIX_Student_data.Select("Email = '" + (email ?? "").Replace("'", "''") + "'");
                    // A single match keeps "Yes" with Buildings and StudentIDs left as "N/A"; only
                    // multiple matches list their details.
                    if (foundCheck.Length == 0)
                        emailMatch = "No";
                    else if (foundCheck.Length > 1)
                    {
                        // The fields are cleared before the loop so that it builds the lists from
                        // empty strings.
                        ourBuildings = "";
                        studentIDs = "";
                        foreach (DataRow row in foundCheck)
                        {
                            ourBuildings += row["DbBuildingNumber"].ToString() + ",";
                            studentIDs += row["StudentID"].ToString() + ",";
                        }
                        if(!string.IsNullOrEmpty(ourBuildings))
                        {
                            // Removes the trailing comma, for example "3,5," becomes "3,5", with
                            // StudentIDs trimmed the same way.
                            ourBuildings = ourBuildings.Substring(0, ourBuildings.Length - 1);
                            studentIDs = studentIDs.Substring(0, studentIDs.Length - 1);
                        }
                        
                        // Several rows can match one email because GetStudents returns one row per
                        // linked contact. Two students sharing a contact email, or one student
                        // with two contact rows using that email, both count here.
                        emailMatch = "More than One";
                    }

                    // Add New Rows.
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["Email"] = email;
                    dataRow["ID"] = id;
                    dataRow["Name"] = fullName;
                    dataRow["Emails_Match"] = emailMatch;
                    dataRow["Buildings"] = ourBuildings;
                    dataRow["StudentIDs"] = studentIDs;
                    dataTable.Rows.Add(dataRow);
                }
                return dataTable;
            }
            catch (Exception e)
            {
                // The error row has ID "-1", the message "Error - Nothing Found." in Email, and
                // the exception text in Name. Any student rows added before the failure stay above
                // it. The handler then sees a non-empty table and does not add its own "Nothing
                // Found." row.
                DataRow dataRow = dataTable.NewRow();
                dataRow["ID"] = "-1";
                dataRow["Email"] = "Error - Nothing Found.";
                dataRow["Name"] = e.Message.ToString();
                dataTable.Rows.Add(dataRow);
                return dataTable;

            }


        }

        /// <summary>
        /// Returns FullName, Email, StudentID and DbBuildingNumber with one row per
        /// student-to-contact link, excluding Grade 98. FullName is uppercased, and a null contact
        /// email becomes an empty string.
        /// </summary>
        protected DataTable GetStudents()
        {
            string TableName_Others = SqlTableDefinitions.GetAYearTablename("Students");
            // This table name is used as written, unlike the year-specific Students table.
            string TableName_OthersCon = "StuContactRefOther";

            string mySelectQuery = "SELECT UPPER(CONCAT(s.Firstname, ' ', s.LastName)) AS FullName, IFNULL(scro.EmailAddress,'') AS Email, s.StudentID, s.DbBuildingNumber " +
                                    "FROM " + TableName_Others + " s JOIN " + TableName_OthersCon + " scro ON scro.StuRefNum = s.StuRefNum " +
                                    "WHERE s.Grade <> 98;";

            // Because IFNULL turns null emails into '', a Google profile with no email, which the
            // caller also searches for as '', matches every contact that has no email.
            return DataAccess.RunSqlQuerywithDataTable(mySelectQuery);
        }
        #endregion


        /// <summary>
        /// Fetches the course's coursework and then finds gradebook assignments whose
        /// GoogleCourseWorkID is among those IDs. Each coursework row gets IsInjmc set to the match
        /// count wrapped in dots. When more than one assignment matches, it also gets the course,
        /// section and teacher of each match and their category IDs.
        /// </summary>
        protected DataTable FindGoogleClassroomAssignments(ClassroomService service, long courseID)
        {
            string TableName_GradeBook_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            string TableName_GradeBook_Gradebook_Categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

            // Get all GC Courseworks in DataTable.
            DataTable GC_Coursework_data = this.GetGoogleClassroomAssignments(service, courseID);

            // Setup ID List for connected GC IDs
            string connectedGCCourseIDs = "(";
            // Builds an SQL IN list, for example coursework IDs 111 and 222 give "(111,222)".
            foreach (DataRow row in GC_Coursework_data.Rows)
            {
                string id = row["ID"].ToString();

                connectedGCCourseIDs += id + ",";

            }
            // A length of 1 means only "(" was written, so no coursework came back and no
            // gradebook query is run.
            if (connectedGCCourseIDs.Length == 1)
                return GC_Coursework_data;
            // Removes the trailing comma before closing the list; an error row from
            // GetGoogleClassroomAssignments has ID -1 and so gives "(-1)".
            connectedGCCourseIDs = connectedGCCourseIDs.Substring(0, connectedGCCourseIDs.Length - 1);
            connectedGCCourseIDs += ")";

            // We have the proper IDs 
            // need to find out which ids are connected to some within our gradebook.
            string mySelectQuery = "SELECT ga.GoogleCourseWorkID,gc.CourseNumber, gc.SectionID, gc.TeacherNumber, gc.CategoryID " +
                                    "FROM " + TableName_GradeBook_Assignments + " ga " +
                                    "JOIN " + TableName_GradeBook_Gradebook_Categories + " gc ON gc.CategoryID = ga.CategoryID " +
                                    "WHERE ga.GoogleCourseWorkID IN " + connectedGCCourseIDs + ";";

            // create and fill DataTable with matching SQL Query.
            DataTable matchedSQL_DataTable = DataAccess.RunSqlQuerywithDataTable(mySelectQuery);

            // Now we have IDs Found in our Database. Match us to the google assignment.
            foreach (DataRow gc_row in GC_Coursework_data.Rows)
            {
                // Each Google coursework row is compared with the gradebook rows returned by the
                // IN query.
                string id = gc_row["ID"].ToString();

                // Uses a quoted string literal in the filter, while the IN list above uses the
                // same IDs without quotes.
                DataRow[] foundCheck = matchedSQL_DataTable.Select("GoogleCourseWorkID = '" + id + "'");

                // Count how many we found
                int FoundCount = foundCheck.Length;

                // The count is stored between dots, for example two gradebook matches give
                // "...2..." and none gives "...0...".
                gc_row["IsInjmc"] = "..." + FoundCount + "...";

                // With exactly one match, only the count is shown; Course_Information and
                // zenretixCategories stay DBNull.
                if (FoundCount > 1) // See what courses and sections they refer to.
                {
                    string tempInfo = "";
                    for (int i = 0; i < FoundCount; i++)
                    {
                        // Each match adds a segment such as "(-C-101 -S- 2 -Teacher- 7) :: "; a
                        // DBNull field becomes an empty string.
                        tempInfo += "(-C-" + foundCheck[i]["CourseNumber"]?.ToString()
                            + " -S- " + foundCheck[i]["SectionID"]?.ToString()
                            + " -Teacher- " + foundCheck[i]["TeacherNumber"]?.ToString()
                            + ") :: ";

                        // The column starts as DBNull, and object-plus-string concatenation treats
                        // it as an empty string, so categories 4 and 9 give "(4) :: (9) :: ".
                        gc_row["zenretixCategories"] += "(" + foundCheck[i]["CategoryID"]?.ToString() + ") :: ";
                    }
                    gc_row["Course_Information"] = tempInfo;
                }
            }
            return GC_Coursework_data;
        }


        /// <summary>
        /// Pages through the course's coursework 100 items per request and builds one row per item
        /// with ID, title, due date, points, creation time and description. IsInjmc,
        /// zenretixCategories and Course_Information are left empty for
        /// FindGoogleClassroomAssignments to fill. Any exception returns the rows built so far plus
        /// one error row with ID "-1".
        /// </summary>
        protected DataTable GetGoogleClassroomAssignments(ClassroomService service, long courseID)
        {
            string google_classroom_course_id = courseID.ToString();
            String pageToken = null;
            List<CourseWork> finalCourseWork = new List<CourseWork>();
            DataTable dataTable = new DataTable();

            // Setup data table
            dataTable.Columns.Add("ID", typeof(string));
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("dueDate", typeof(string));
            dataTable.Columns.Add("Points", typeof(string));
            dataTable.Columns.Add("CreationDate", typeof(string));
            dataTable.Columns.Add("AssignmentDescription", typeof(string));
            dataTable.Columns.Add("IsInjmc", typeof(string));
            dataTable.Columns.Add("zenretixCategories", typeof(string));
            dataTable.Columns.Add("Course_Information", typeof(string));

            try
            {
                do
                {
                    CoursesResource.CourseWorkResource.ListRequest listRequest = service.Courses.CourseWork.List(google_classroom_course_id);
                    listRequest.PageSize = 100;
                    listRequest.PageToken = pageToken;

                    ListCourseWorkResponse listCourseWorkResponse = listRequest.Execute();

                    if (listCourseWorkResponse.CourseWork != null)
                    {
                        finalCourseWork.AddRange(listCourseWorkResponse.CourseWork);
                    }
                    // A null NextPageToken ends paging, as in the other list calls.
                    pageToken = listCourseWorkResponse.NextPageToken;
                } while (pageToken != null);

                for (int i = 0; i < finalCourseWork.Count; i++)
                {
                    CourseWork cs = finalCourseWork[i];
                    string googleClassroomCourseID = cs.Id;

                    // date grab
                    Date dueDate = cs.DueDate;
                    // Coursework with no due date gets the server's current local date and time as
                    // a string, in the current culture's format and not through the MySQL
                    // reformatting below.
                    string dbDueDate = System.DateTime.Now.ToString();
                    if (dueDate != null)
                    {
                        // Convert to DB Time.
                        string day = dueDate.Day.ToString();
                        string month = dueDate.Month.ToString();
                        string year = dueDate.Year.ToString();
                        // Builds month/day/year without zero padding, for example Month 3 and Day
                        // 7 give "3/7/" followed by the year, which
                        // Common_thread_safe.ReformatDateForMySQL then converts.
                        dbDueDate = month + "/" + day + "/" + year;
                        dbDueDate = Common_thread_safe.ReformatDateForMySQL(dbDueDate);
                    }

                    string name = cs.Title;
                    // MaxPoints is nullable, and a null value's ToString returns an empty string,
                    // which the check below turns into "0"; a value of 100 gives "100".
                    string points = cs.MaxPoints.ToString();
                    if (points == "")
                        points = "0";

                    // CreationTime is boxed to object before ToString, so a null value throws here
                    // and sends the whole call to the catch block.
                    string creationTime = ((object)cs.CreationTime).ToString();
                    string description = cs.Description;

                    DataRow dataRow = dataTable.NewRow();
                    dataRow["ID"] = googleClassroomCourseID;
                    dataRow["Name"] = name;
                    dataRow["dueDate"] = dbDueDate;
                    dataRow["Points"] = points;
                    dataRow["CreationDate"] = creationTime;
                    dataRow["AssignmentDescription"] = description;
                    dataTable.Rows.Add(dataRow);
                }
                return dataTable;
            }
            catch (Exception e)
            {
                // The error row holds the exception message in AssignmentDescription, so the grid
                // shows the cause instead of an empty result.
                DataRow dataRow = dataTable.NewRow();
                dataRow["ID"] = "-1";
                dataRow["Name"] = "Error - Nothing Found.";
                dataRow["AssignmentDescription"] = e.Message.ToString();
                dataTable.Rows.Add(dataRow);
                return dataTable;

            }
        }


    }
}
