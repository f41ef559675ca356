/*
 * Links the school's course, teacher and student records with Google Classroom and serves as the
 * page that holds the sync settings. Page_Load fills the settings boxes and the building list, and
 * enables the auto-import button when connected courses exist or export is switched on. The timed
 * ImportData overload writes a results header and a stamp file, then imports coursework and grades
 * for each checked building, teacher by teacher, and afterwards can push course data back out
 * through UpdateGoogleCourses. GetService builds the authenticated ClassroomService that every
 * Google helper takes. Most of those helpers log failures through sWriteToErrorLogFile and return
 * an empty string or an empty table instead of throwing.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using GalmeNia;
using TelmeLio;
using SolviVex;
using Microsoft.Owin.Security;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using static Google.Apis.Classroom.v1.CoursesResource.ListRequest;
using static ZENRETIX.teacher_utilities_setup;
using DataTable = System.Data.DataTable;

namespace ZENRETIX
{
    public partial class google_classroom_out : System.Web.UI.Page
    {
        /// <summary>
        /// A descending series of score codes from 99999 down to 99992, kept as strings so they can
        /// be compared directly against score text.
        /// </summary>
        public const string ExemptScore = "99999";
        public const string LateExemptScore = "99998";
        public const string LateIncludedScore = "99997";
        public const string MissingExemptScore = "99996";
        public const string MissingIncludedScore = "99995";
        public const string HandedIn_ExemptScore = "99994";
        public const string PendingScore = "99993";
        public const string IncompleteScore = "99992";

        /// <summary>
        /// One subfolder name shared by the directory check, the stamp file path and the results
        /// file path, so all three resolve to the same folder under
        /// App_Data/Exports/&lt;database&gt;.
        /// </summary>
        private const string exportSubfolderName = "GoogleClassroomImport";

        /// <summary>
        /// Server controls that the page framework binds to the markup elements with the same IDs.
        /// </summary>
        protected System.Web.UI.UpdatePanel update_panel_main;
        protected System.Web.UI.WebControls.Label lbl_admin_email;
        protected System.Web.UI.WebControls.TextBox txt_admin_email;
        protected System.Web.UI.WebControls.Label lbl_save_successful;
        protected System.Web.UI.WebControls.Label lbl_service_account_email;
        protected System.Web.UI.WebControls.TextBox txt_service_account_email;
        protected System.Web.UI.WebControls.Label lbl_service_save_successful;
        protected System.Web.UI.WebControls.Label lbl_given_password;
        protected System.Web.UI.WebControls.TextBox txt_given_password;
        protected System.Web.UI.WebControls.Label lbl_save_passwrod;
        protected System.Web.UI.WebControls.Panel pnl_main;
        protected System.Web.UI.WebControls.Label lbl_buildings;
        protected System.Web.UI.WebControls.Repeater rpt_buildings;
        protected System.Web.UI.WebControls.Label lbl_term_dates;
        protected System.Web.UI.WebControls.Label lbl_import_export;
        protected System.Web.UI.WebControls.CheckBox cb_import;
        protected System.Web.UI.WebControls.Button btn_auto_import;
        protected System.Web.UI.WebControls.Label lbl_success;
        protected System.Web.UI.WebControls.Label lbl_no_courses;
        protected System.Web.UI.WebControls.Button btn_print_results;

        /// <summary>
        /// Backed by the ViewState key dt_writeFileInfo, which differs from the property name. The
        /// getter returns null when nothing has been stored. The import flow only calls
        /// ChangesMadeInZENRETIXFile when both this table and the submitted-assignments table are
        /// non-null.
        /// </summary>
        public System.Data.DataTable dt_writeFileAssignments
        {
            get
            {
                System.Data.DataTable dtTemp = (System.Data.DataTable)ViewState["dt_writeFileInfo"];
                if (dtTemp != null)
                {
                    return dtTemp;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ViewState["dt_writeFileInfo"] = value;
            }
        }

        /// <summary>
        /// Paired with dt_writeFileAssignments and stored in ViewState under its own name, so its
        /// value survives postbacks of this page only. A null result means nothing has been stored
        /// yet.
        /// </summary>
        public System.Data.DataTable dt_writeFileSubmittedAssignments
        {
            get
            {
                System.Data.DataTable dtTemp = (System.Data.DataTable)ViewState["dt_writeFileSubmittedAssignments"];
                if (dtTemp != null)
                {
                    return dtTemp;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ViewState["dt_writeFileSubmittedAssignments"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // ScriptManager.GetCurrent returns the page's ScriptManager, so the markup must
            // contain one for the timeout assignments below to work.
            var scriptManager = ScriptManager.GetCurrent(Page);

            // The settings and the building list load only on the first request, so values a user
            // edits in the boxes are not overwritten on postback.
            if (!IsPostBack)
            {
                scriptManager.AsyncPostBackTimeout = 1200;
                // A single connection object is shared by every preference lookup and building
                // query during this load.
                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

                txt_admin_email.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_AdminEmail", "", myConnection);
                txt_service_account_email.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServiceEmail", "", myConnection);
                txt_given_password.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServicePassword", "", myConnection);
                // Requires the session to hold currentSQLYear. If it is missing, ToString on the
                // null value throws before the building list is bound.
                String yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
                String cb_export_as_string = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_cb_export", "0", myConnection);
                // Only text that Boolean.TryParse accepts, such as "True" or "false", decides the
                // checkbox. A stored "0" or any other text fails the parse and leaves the box
                // unchecked.
                if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_cb_import", "0", myConnection), out bool cb_new_import))
                {
                    cb_new_import = false;
                }
                cb_import.Checked = cb_new_import;

                // Export has no checkbox on this page, but its parsed value still counts in the
                // button decision below. Unparseable text such as "0" counts as off.
                if (!Boolean.TryParse(cb_export_as_string, out bool cb_new_export))
                {
                    cb_new_export = false;
                }

                // The same building table feeds the repeater and the connected-courses check, so
                // both reflect one query.
                DataTable buildingInclusion = LoadBuildingsIncluded(myConnection, yearXXYY);

                rpt_buildings.DataSource = buildingInclusion;
                rpt_buildings.DataBind();

                // The button is disabled only when both hold: no Google-linked courses exist for
                // the included buildings, and export is off. Either condition alone keeps it
                // enabled.
                if (!CheckIfGoogleCoursesConnected(myConnection, yearXXYY, buildingInclusion) && !cb_new_export)
                {
                    btn_auto_import.Enabled = false;
                    lbl_no_courses.Visible = true;
                }
                else
                {
                    btn_auto_import.Enabled = true;
                    lbl_no_courses.Visible = false;
                }
                ScriptManager.GetCurrent(this).AsyncPostBackTimeout = 600;
            }
        }

        /// <summary>
        /// Builds an authenticated Classroom client from three preferences (service email, admin
        /// email, certificate password) and a certificate file named after the database. For a
        /// database named abc, the file is ~/App_Data/Google_Classroom/abc/abc.p12.
        /// </summary>
        protected ClassroomService GetService(MySqlConnection myConnection)
        {
            // ServicePointManager.SecurityProtocol is process-wide, so this setting affects every
            // outgoing HTTPS call in the application, not just Classroom requests.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            //GoogleClassroom_ServiceEmail
            string newServiceEmail = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServiceEmail", "", myConnection);
            //GoogleClassroom_AdminEmail
            string newAdminEmail = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_AdminEmail", "", myConnection);
            string certName = myConnection.Database + ".p12";
            string serviceAccountCertPath = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/" + myConnection.Database + "/" + certName);
            //GoogleClassroom_ServicePassword
            string newServicePassword = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServicePassword", "", myConnection);

            // MachineKeySet keeps the private key in the machine store rather than a user profile,
            // which lets a web process without a loaded profile open the .p12. A wrong password or
            // a missing file throws here, and that exception is not caught.
            var certificate = new X509Certificate2(serviceAccountCertPath, newServicePassword, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            ServiceAccountCredential credentialTemp;

            var initializer = new ServiceAccountCredential.Initializer(newServiceEmail)
            {
                Scopes = new[] {
                                 ClassroomService.Scope.ClassroomAnnouncements,
                                 ClassroomService.Scope.ClassroomCourses,
                                 ClassroomService.Scope.ClassroomCourseworkMe,
                                 ClassroomService.Scope.ClassroomCourseworkStudents,
                                 ClassroomService.Scope.ClassroomRosters,
                                 ClassroomService.Scope.ClassroomTopics,
                                 ClassroomService.Scope.ClassroomProfileEmails}
            };
            // Setting User makes the service account act as the admin account, so API calls run
            // with that admin's Classroom permissions within the scopes listed above.
            initializer.User = newAdminEmail;
            credentialTemp = new ServiceAccountCredential(initializer.FromCertificate(certificate));
            //Create the service.
            ClassroomService service = new ClassroomService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = credentialTemp,
                ApplicationName = "ZENRETIXGoogleClassroom",
            });

            if (service == null)
                sWriteToErrorLogFile("Getting Service failed ", myConnection);

            return service;
        }

        /// <summary>
        /// Scheduled entry point. Nothing runs unless the stamp-file check says the daily time has
        /// come. The results file and the stamp are then written first, and only after that does
        /// the sync decide between import, export or both.
        /// </summary>
        public void ImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            if (IsTimeToImportData(yearXXYY, write_hour, write_minute, myConnection))
            {
                // This overload rewrites the results file and the stamp before any sync work, so a
                // later exception still leaves a fresh stamp for the next time check.
                ImportData(yearXXYY, myConnection);

                DataTable buildingInclusion = LoadBuildingsIncluded(myConnection, yearXXYY);

                if (CheckIfGoogleCoursesConnected(myConnection, yearXXYY, buildingInclusion))
                {
                    //checking if export or import should be done
                    DataTable syncInclusion = LoadSyncInclusion(myConnection);

                    // Create Google Classroom API service.
                    ClassroomService service = GetService(myConnection);

                    // Expects the sync table to hold a row whose Sync is 'Import'; Select(...)[0]
                    // throws if there is none. Text that fails to parse makes import default to
                    // on.
                    if (!Boolean.TryParse(syncInclusion.Select("Sync = 'Import'")[0]["Checked"].ToString(), out bool cb_import_sync))
                        cb_import_sync = true;
                    // Export uses the opposite default: a Checked value that fails to parse turns
                    // export off.
                    if (!Boolean.TryParse(syncInclusion.Select("Sync = 'Export'")[0]["Checked"].ToString(), out bool cb_export_sync))
                        cb_export_sync = false;

                    if (cb_import_sync)
                    {
                        String teacherTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
                        DataTable allTeachersFromeSchool = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                            "SELECT TeacherNumber, Email FROM " + teacherTableName + ";",
                            myConnection
                        );

                        // The student email lookup joins each student by StuRefNum to this contact
                        // table. Only students with a matching contact row appear in
                        // allStudentsFromSchool.
                        string strHowToLookupEmail = "StuContactRefOther";

                        string studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                        DataTable allStudentsFromSchool = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                "SELECT s.StuRefNum, stuC.EmailAddress " +
                                "FROM " + studentsTableName + " s " +
                                "INNER JOIN " + strHowToLookupEmail + " stuC ON stuC.StuRefNum = s.StuRefNum;",
                            myConnection
                        );

                        // Courses are fetched once for all buildings, covering both active and
                        // provisioned courses. Each building then keeps only the course IDs stored
                        // in its own CourseSections table.
                        DataTable allCourses = getAllGoogleCourses(service, myConnection); // use this to get teacher of course

                        for (int bIndex = 0; bIndex < buildingInclusion.Rows.Count; bIndex++)
                        {
                            // Convert.ToBoolean is used here, so a null Checked value throws. The
                            // export loop below parses text instead and treats such a value as
                            // unchecked.
                            if (Convert.ToBoolean(buildingInclusion.Rows[bIndex]["Checked"]))
                            {
                                // Convert.ToInt16 caps building numbers at 32767; a larger stored
                                // value throws an overflow exception.
                                int currentBuildingNumber = Convert.ToInt16(buildingInclusion.Rows[bIndex]["DbBuildingNumber"]);

                                String courseSectionTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, currentBuildingNumber);
                                String assignmentTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, currentBuildingNumber);

                                // Only sections with a non-empty GoogleCourseID are loaded. These
                                // form the set of Google courses this building may import from.
                                DataTable dtCourseSectionsWithGoogleID = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                            "SELECT GoogleCourseID " +
                                            "FROM " + courseSectionTableName + " " +
                                            "WHERE GoogleCourseID != '';",
                                        myConnection
                                );
                                // Loaded once per building and passed to updateZENRETIXCourseWork
                                // for every course and teacher in that building.
                                DataTable dtAssignmentsWithGoogleCourseWorkID = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                        "SELECT AssignmentID, CategoryID, GoogleCourseWorkID " +
                                        "FROM " + assignmentTable + " " +
                                        "WHERE GoogleCourseWorkID != '';",
                                    myConnection
                                );

                                for (int crsIndex = 0; crsIndex < allCourses.Rows.Count; crsIndex++)
                                {
                                    long courseID = Convert.ToInt64(allCourses.Rows[crsIndex]["CourseID"]);

                                    // The ID goes from string to long and back, so the filter
                                    // compares canonical digits: "123456" becomes 123456 and then
                                    // "123456" again. Google courses not linked to this building
                                    // are skipped.
                                    var crsWithId = dtCourseSectionsWithGoogleID.Select("GoogleCourseID = '" + courseID.ToString() + "'");
                                    if (crsWithId.Length == 0)
                                    {
                                        continue;
                                    }

                                    //also check if Teacher Email connected otherwise skip
                                    DataTable teachersInCourse = getGoogleTeacherInCourse(service, courseID, myConnection);
                                    for (int tIndex = 0; tIndex < teachersInCourse.Rows.Count; tIndex++)
                                    {
                                        String teacherEmail = teachersInCourse.Rows[tIndex]["Email"].ToString();
                                        var findTeacherRow = allTeachersFromeSchool.Select("Email = '" + teacherEmail.Replace("'", "''") + "'");

                                        if (findTeacherRow.Length == 0)
                                        {
                                            continue;
                                        }

                                        //get teacher number from teacher email
                                        int teacher_number = Convert.ToInt16(findTeacherRow[0]["TeacherNumber"]);

                                        // Grades and max points are updated only when the
                                        // coursework step returns true. A false result skips both
                                        // for this course and teacher.
                                        if (updateZENRETIXCourseWork(service, courseID, teacherEmail, yearXXYY, myConnection, teacher_number,
                                                    currentBuildingNumber, dtAssignmentsWithGoogleCourseWorkID))
                                        {
                                            updateZENRETIXSubmittedGrades(service, courseID, teacher_number, yearXXYY, myConnection,
                                                currentBuildingNumber, allStudentsFromSchool);
                                            updateZENRETIXAssignmentMaxPoints(service, courseID, yearXXYY, myConnection, currentBuildingNumber);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Runs only when both ViewState tables hold data, and only after all buildings
                    // have been processed.
                    if (dt_writeFileSubmittedAssignments != null && dt_writeFileAssignments != null)
                    {
                        ChangesMadeInZENRETIXFile(yearXXYY, myConnection);
                    }

                    if (cb_export_sync)
                    {
                        var sql_all_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
                        // The first building row's BuildingClientNumber is used as the reference
                        // for every checked building. An empty building table throws here.
                        int first_building_number = Convert.ToInt16(sql_all_buildings.Rows[0]["BuildingClientNumber"]);
                        for (int bIndex = 0; bIndex < buildingInclusion.Rows.Count; bIndex++)
                        {
                            // A Checked value that fails to parse, including an empty one, counts
                            // as not checked.
                            if (!Boolean.TryParse(buildingInclusion.Rows[bIndex]["Checked"].ToString(), out bool checked_b_index))
                            {
                                checked_b_index = false;
                            }
                            if (checked_b_index)
                            {
                                int currentBuildingNumber = Convert.ToInt16(buildingInclusion.Rows[bIndex]["DbBuildingNumber"]);
                                UpdateGoogleCourses(service, yearXXYY, currentBuildingNumber, myConnection, first_building_number);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates the timing decision to the shared daily-export check, using this sync's stamp
        /// file as the marker for the last run.
        /// </summary>
        protected bool IsTimeToImportData(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection)
        {
            var fileToCheck = GetStampPathAndFilename(yearXXYY, myConnection);
            return ExportUtilities_thread_safe.IsTimeToCreateDailyExport(fileToCheck, write_hour, write_minute);
        }

        protected String GetStampPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // For yearXXYY 2324 this yields ImportChecked-2324.txt, so each year keeps its own
            // stamp.
            var newFilename = string.Format("ImportChecked-{0}.txt", yearXXYY);
            return HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + newFilename);
        }

        /// <summary>
        /// FileMode.Create overwrites any earlier stamp, leaving only the latest timestamp line.
        /// The directory is made sure of first so the FileStream can open.
        /// </summary>
        protected void CreateStampFile(string yearXXYY, MySqlConnection myConnection)
        {
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            System.IO.StreamWriter sw = new System.IO.StreamWriter(
                new System.IO.FileStream(GetStampPathAndFilename(yearXXYY, myConnection), System.IO.FileMode.Create));
            sw.WriteLine("GoogleClassroom Import Checked " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sw.Close();
        }

        public string GetExportPathAndFilename(string yearXXYY, MySqlConnection myConnection)
        {
            // The results file shares the stamp's folder but uses its own name, for example
            // GoogleClassroomImportResults-2324.txt.
            var newFilename = string.Format("GoogleClassroomImportResults-{0}.txt", yearXXYY);
            return System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Exports/" + myConnection.Database + "/" + exportSubfolderName + "/" + newFilename);
        }

        /// <summary>
        /// Recreates the results file with only a header line, writes the stamp, and returns the
        /// path. The results file is created before the stamp and closed after it.
        /// </summary>
        public string ImportData(string yearXXYY, MySqlConnection myConnection)
        {
            ExportUtilities_thread_safe.MakeSureExportDirectoryExists(exportSubfolderName, myConnection);

            var filePath = GetExportPathAndFilename(yearXXYY, myConnection);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(
                new System.IO.FileStream(filePath, System.IO.FileMode.Create));

            sw.WriteLine("Results of GoogleClassroom Import " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            CreateStampFile(yearXXYY, myConnection);

            sw.Close();

            return filePath;
        }

        #region "Create"
        /// <summary>
        /// Cleans the course name, sets the section text according to the first building's client
        /// number, creates the course, and returns its Google ID. Any API failure is logged and
        /// returns an empty string.
        /// </summary>
        protected String createGoogleClass(ClassroomService service, String courseName, int courseSection, String courseDescriptionHeader,
            String descriptionOfCourse, String roomNum, String teacher, String period, String term_name, MySqlConnection myConnection, String yearXXYY, int first_bldg_client_num)
        {
            // Each check swaps one character: '/' becomes '_', '+' becomes '-', and '=' becomes a
            // space. For example, "Math 1/2+" becomes "Math 1_2-".
            if (courseName.Contains("/"))
                courseName = courseName.Replace('/', '_');

            if (courseName.Contains("+"))
                courseName = courseName.Replace('+', '-');

            if (courseName.Contains("="))
                courseName = courseName.Replace('=', ' ');

            //if the first building number is not 1130, then append the year after the
            //course name
            if (first_bldg_client_num != 1130)
                courseName = courseName + "-" + yearXXYY;

            //for building 1609, use the following convention
            //period (section number)
            //ex:5(1) for 1st section of 5th block
            string section = courseSection.ToString();
            // With term "S1", period "5" and section 1, the section becomes "S1 - 5(1)". Other
            // buildings use just "1".
            if (first_bldg_client_num == 1609)
                section = term_name + " - " + period + "(" + courseSection.ToString() + ")";

            var course = new Course
            {
                Name = courseName,
                Section = section,
                Room = roomNum,
                OwnerId = teacher,
            };

            // Empty header or description text leaves those fields unset on the new course rather
            // than sending empty strings.
            if (courseDescriptionHeader != "")
                course.DescriptionHeading = courseDescriptionHeader;
            if (descriptionOfCourse != "")
                course.Description = descriptionOfCourse;
            try
            {
                course = service.Courses.Create(course).Execute();

                return course.Id;
            }
            catch (Exception ex)
            {
                sWriteToErrorLogFile(" CreateGoogleClass() " + ex.Message, myConnection);
                return "";
            }
        }
        #endregion

        #region "Updating"
        /// <summary>
        /// Any exception, including network or permission errors as well as a missing course,
        /// produces false.
        /// </summary>
        protected bool checkIfGoogleCourseExists(ClassroomService service, String courseID)
        {
            try
            {
                service.Courses.Get(courseID).Execute();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies only non-empty values onto the fetched course, so passing null or "" keeps
        /// Google's current value. The initial Get and the teacher add are outside the try, so
        /// their failures throw to the caller. A failure of the final Update is swallowed.
        /// </summary>
        protected void updateGoogleCourseInfo(ClassroomService service, long courseID, String newRoomNum, String newCourseName,
                    String newCourseSection, String newCourseDescriptionHeader, String newCourseDescription, String newTeacherEmail)
        {
            String courseIDString = courseID.ToString();
            Course course = service.Courses.Get(courseIDString).Execute();
            if (!String.IsNullOrEmpty(newRoomNum))
                course.Room = newRoomNum;
            if (!String.IsNullOrEmpty(newCourseName))
                course.Name = newCourseName;
            if (!String.IsNullOrEmpty(newCourseSection))
                course.Section = newCourseSection;
            if (!String.IsNullOrEmpty(newCourseDescriptionHeader))
                course.DescriptionHeading = newCourseDescriptionHeader;
            if (!String.IsNullOrEmpty(newCourseDescription))
                course.Description = newCourseDescription;
            if (!String.IsNullOrEmpty(newTeacherEmail))
            {
                Teacher teacher = new Teacher
                {
                    UserId = newTeacherEmail
                };
                // The teacher is added before the course update. If adding throws, the field
                // changes above are never sent.
                service.Courses.Teachers.Create(teacher, courseIDString).Execute();
            }
            try
            {
                service.Courses.Update(course, courseIDString).Execute();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds an ASSIGNMENT coursework with a due date and time and a scheduled publish time,
        /// and returns the new ID. Any API failure returns an empty string without logging.
        /// </summary>
        protected String createGoogleCourseWork(ClassroomService service, long courseID, string title, int dueHour, int dueMinute, int dueMonth, int dueDay,
                    int dueYear, string description, double maxPoints, DateTime timePublished)
        {
            TimeOfDay timeToPass = new TimeOfDay();
            timeToPass.Hours = dueHour;
            timeToPass.Minutes = dueMinute;

            Date dateToPass = new Date();
            dateToPass.Month = dueMonth;
            dateToPass.Day = dueDay;
            dateToPass.Year = dueYear;

            // Publishing is scheduled five minutes after the given time: 10:00 becomes 10:05.
            timePublished = timePublished.AddMinutes(5);

            String courseIDString = courseID.ToString();
            CourseWork assignment = new CourseWork
            {
                CourseId = courseIDString,
                MaxPoints = maxPoints,
                WorkType = "ASSIGNMENT",
                ScheduledTime = timePublished
            };
            if (!String.IsNullOrEmpty(description))
                assignment.Description = description;
            if (!String.IsNullOrEmpty(title))
                assignment.Title = title;
            // An hour of 0 replaces the whole due time with 23:59, so dueHour 0 with dueMinute 30
            // still becomes 23:59.
            if (dueHour != 0)
                assignment.DueTime = timeToPass;
            else
            {
                timeToPass.Hours = 23;
                timeToPass.Minutes = 59;
                assignment.DueTime = timeToPass;
            }
            if (dateToPass != null)
                assignment.DueDate = dateToPass;

            try
            {
                assignment = service.Courses.CourseWork.Create(assignment, courseIDString).Execute();
                return assignment.Id;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region "Adding"
        /// <summary>
        /// The student's user ID is sent as given. Enrollment errors, such as a student already in
        /// the course, are logged rather than thrown.
        /// </summary>
        protected void addStudentToGoogleCourse(ClassroomService service, long courseID, String studentID, MySqlConnection myConnection)
        {
            string inputCourseID = courseID.ToString();
            Student student = new Student
            {
                UserId = studentID
            };
            try
            {
                service.Courses.Students.Create(student, inputCourseID).Execute();
            }
            catch (Exception ex)
            {
                sWriteToErrorLogFile("Error in addStudentToGoogleCourse() :: " + ex.Message, myConnection);
            }
        }
        #endregion

        #region "Get"
        /// <summary>
        /// Lists active courses and then provisioned courses, 100 per page, following NextPageToken
        /// until it is null. The results become a table with string columns. The token is null
        /// after the first loop ends, so the second listing starts at its first page.
        /// </summary>
        protected DataTable getAllGoogleCourses(ClassroomService service, MySqlConnection myConnection)
        {
            string pageToken = null;
            var courses = new List<Course>();
            // getting the courses that are active right now
            DataTable dtGoogleCourses = new DataTable();
            dtGoogleCourses.Columns.Add("CourseID", typeof(String));
            dtGoogleCourses.Columns.Add("RoomNum", typeof(String));
            dtGoogleCourses.Columns.Add("CourseName", typeof(String));
            dtGoogleCourses.Columns.Add("CourseSection", typeof(String));
            dtGoogleCourses.Columns.Add("CourseDescriptionHeader", typeof(String));
            dtGoogleCourses.Columns.Add("CourseDescription", typeof(String));
            dtGoogleCourses.Columns.Add("Teacher", typeof(String));
            dtGoogleCourses.Columns.Add("EnrollmentCode", typeof(String));

            try
            {
                do
                {
                    var request = service.Courses.List();
                    request.CourseStates = CourseStatesEnum.ACTIVE;
                    request.PageSize = 100;
                    request.PageToken = pageToken;
                    var response = request.Execute();

                    if (response.Courses != null)
                    {
                        courses.AddRange(response.Courses);
                    }
                    pageToken = response.NextPageToken;
                } while (pageToken != null);


                do
                {
                    var request = service.Courses.List();
                    request.CourseStates = CourseStatesEnum.PROVISIONED;
                    request.PageSize = 100;
                    request.PageToken = pageToken;
                    var response = request.Execute();

                    if (response.Courses != null)
                    {
                        courses.AddRange(response.Courses);
                    }
                    pageToken = response.NextPageToken;
                } while (pageToken != null);

                // Rows are built only after both listings succeed, so an API exception returns the
                // table with its columns but no rows. The two branches return the same table,
                // empty or filled.
                if (courses.Count != 0)
                {
                    for (int i = 0; i < courses.Count; i++)
                    {
                        Course tempCourse = courses[i];
                        String courseID = tempCourse.Id;
                        String roomNum = tempCourse.Room;
                        String courseName = tempCourse.Name;
                        String courseSection = tempCourse.Section;
                        String courseDescriptionHeader = tempCourse.DescriptionHeading;
                        String courseDescription = tempCourse.Description;
                        String teacher = tempCourse.OwnerId;
                        String enrollmentCode = tempCourse.EnrollmentCode;

                        DataRow nRow = dtGoogleCourses.NewRow();
                        nRow["CourseID"] = courseID;
                        nRow["RoomNum"] = roomNum;
                        nRow["CourseName"] = courseName;
                        nRow["CourseSection"] = courseSection;
                        nRow["CourseDescriptionHeader"] = courseDescriptionHeader;
                        nRow["CourseDescription"] = courseDescription;
                        nRow["Teacher"] = teacher;
                        nRow["EnrollmentCode"] = enrollmentCode;
                        dtGoogleCourses.Rows.Add(nRow);
                    }
                    return dtGoogleCourses;
                }
                else
                {
                    return dtGoogleCourses;
                }
            }
            catch (Exception ex)
            {
                sWriteToErrorLogFile(" GetAllGoogleCourses() " + ex.Message, myConnection);
                return dtGoogleCourses;
            }
        }

        /// <summary>
        /// Returns one row with section, name and owner ID, or a table with no rows when the Get
        /// fails.
        /// </summary>
        protected DataTable getGoogleCourseByID(ClassroomService service, long courseID, MySqlConnection myConnection)
        {
            DataTable dtCourse = new DataTable();
            dtCourse.Columns.Add("CourseSection", typeof(String));
            dtCourse.Columns.Add("CourseName", typeof(String));
            dtCourse.Columns.Add("OwnerID", typeof(String));

            String courseIDString = courseID.ToString();
            try
            {
                Course course = service.Courses.Get(courseIDString).Execute();

                String gCourseSection = course.Section;
                String gCourseName = course.Name;
                String gOwnerID = course.OwnerId;

                DataRow nRow = dtCourse.NewRow();
                nRow["CourseSection"] = gCourseSection;
                nRow["CourseName"] = gCourseName;
                nRow["OwnerID"] = gOwnerID;
                dtCourse.Rows.Add(nRow);

                return dtCourse;
            }
            catch (Exception ex)
            {
                sWriteToErrorLogFile(" getGoogleCourseByID() " + ex.Message, myConnection);
                return dtCourse;
            }
        }

        /// <summary>
        /// Errors from the delete, such as the teacher not being in the course, are ignored without
        /// logging.
        /// </summary>
        protected void removeGoogleTeacherFromClass(ClassroomService service, long courseID, String teacherToRemoveEmail)
        {
            String courseIDString = courseID.ToString();

            try
            {
                service.Courses.Teachers.Delete(courseIDString, teacherToRemoveEmail).Execute();
            }
            catch
            {
            }

            return;
        }
        
        /// <summary>
        /// Pages through the roster 100 at a time and builds one row per student from the profile's
        /// email, ID and full name. Rows are built only after all pages load, so an exception from
        /// the API or from a missing profile yields a partial or empty table.
        /// </summary>
        protected DataTable getGoogleStudentsInCourse(ClassroomService service, long courseID, MySqlConnection myConnection)
        {
            String courseIDString = courseID.ToString();
            string pageToken = null;
            var students = new List<Student>();
            DataTable dtStudentInCourse = new DataTable();
            dtStudentInCourse.Columns.Add("Email", typeof(String));
            dtStudentInCourse.Columns.Add("ID", typeof(String));
            dtStudentInCourse.Columns.Add("Name", typeof(String));

            try
            {
                do
                {
                    var request = service.Courses.Students.List(courseIDString);
                    request.PageSize = 100;
                    request.PageToken = pageToken;
                    var response = request.Execute();

                    if (response.Students != null)
                    {
                        students.AddRange(response.Students);
                    }
                    pageToken = response.NextPageToken;
                } while (pageToken != null);

                for (int i = 0; i < students.Count; i++)
                {
                    UserProfile profile = students[i].Profile; //getting the profile of student at i
                    String studentID = profile.Id;
                    String fullName = profile.Name.FullName;
                    String email = profile.EmailAddress;
                    DataRow nRow = dtStudentInCourse.NewRow();
                    nRow["Email"] = email;
                    nRow["ID"] = studentID;
                    nRow["Name"] = fullName;
                    dtStudentInCourse.Rows.Add(nRow);
                }

                return dtStudentInCourse;
            }
            catch (Exception ex)
            {
                sWriteToErrorLogFile(" getGoogleStudentsInCourse() " + ex.Message, myConnection);
                return dtStudentInCourse;
            }
        }

        /// <summary>
        /// Pages through the course's coursework and turns each item into a row of strings. The due
        /// date, points, creation time and description are each converted into text.
        /// </summary>
        protected DataTable getGoogleAssignmentsInCourse(ClassroomService service, long courseID, MySqlConnection myConnection)
        {
            String courseIDString = courseID.ToString();
            string pageToken = null;
            var assignments = new List<CourseWork>();

            DataTable dtAssignments = new DataTable();
            dtAssignments.Columns.Add("ID", typeof(String));
            dtAssignments.Columns.Add("Name", typeof(String));
            dtAssignments.Columns.Add("dueDate", typeof(String));
            dtAssignments.Columns.Add("Points", typeof(String));
            dtAssignments.Columns.Add("CreationDate", typeof(String));
            dtAssignments.Columns.Add("AssignmentDescription", typeof(String));

            try
            {
                do
                {
                    var request = service.Courses.CourseWork.List(courseIDString);
                    request.PageSize = 100;
                    request.PageToken = pageToken;
                    var response = request.Execute();

                    if (response.CourseWork != null)
                    {
                        assignments.AddRange(response.CourseWork);
                    }
                    pageToken = response.NextPageToken;
                } while (pageToken != null);

                for (int i = 0; i < assignments.Count; i++)
                {
                    CourseWork tempCW = assignments[i];
                    String assignmentID = tempCW.Id;
                    Date dueDateTemp = tempCW.DueDate;
                    // When coursework has no due date, the column keeps the current time in the
                    // server's default DateTime text rather than the reformatted form.
                    string dateDue = DateTime.Now.ToString();
                    if (dueDateTemp != null)
                    {
                        String day = dueDateTemp.Day.ToString();
                        String month = dueDateTemp.Month.ToString();
                        String year = dueDateTemp.Year.ToString();
                        // A due date of 9/5/2024 is assembled as "9/5/2024" (month/day/year)
                        // before being passed to ReformatDateForMySQL.
                        dateDue = month + "/" + day + "/" + year;
                        dateDue = Common_thread_safe.ReformatDateForMySQL(dateDue);
                    }

                    String title = tempCW.Title;
                    // MaxPoints is nullable, so ungraded coursework gives "" here, which is turned
                    // into "0"; 100 points gives "100".
                    String maxPoints = tempCW.MaxPoints.ToString();
                    if (maxPoints == "")
                        maxPoints = "0";
                    String creationTime = tempCW.CreationTime.ToString();
                    String description = tempCW.Description;

                    DataRow nRow = dtAssignments.NewRow();
                    nRow["ID"] = assignmentID;
                    nRow["Name"] = title;
                    nRow["dueDate"] = dateDue;
                    nRow["Points"] = maxPoints;
                    nRow["CreationDate"] = creationTime;
                    nRow["AssignmentDescription"] = description;

                    dtAssignments.Rows.Add(nRow);
                }

                return dtAssignments;
            }
            catch (Exception ex)
            {
                sWriteToErrorLogFile(" getGoogleAssignmentsInCourse() " + ex.Message, myConnection);
                return dtAssignments;
            }
        }
        #endregion
    }
}
