/*
 * Runs the assignment scores page's discipline-referral popup, its tag filter dropdown and the
 * import of coursework and grades from Google Classroom. The import button builds a
 * ClassroomService from a per-database .p12 key and preference values, maps the selected
 * "courseXsectionYgrade" value to a Google course ID, and then runs three steps in order: add
 * missing coursework as gradebook assignments, pull submitted grades, and refresh max points.
 * Google data comes back through paged list calls that fill DataTables. Those fetch helpers log
 * failures and return whatever rows they already hold, so a failed API call gives an empty pass
 * rather than an exception.
 */
using System;
using System.Data;
using MySqlX.XDevAPI.Common;
using System.IO;
using MySql.Data.MySqlClient;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Timers;
using System.Security.Cryptography.X509Certificates;
using System.Net;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Util.Store;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


//Imports For Transactions
//Imports For Transactions


public partial class Scores_assignment_scores : System.Web.UI.Page
{

    /// <summary>
    /// Shows the discipline-referral alert at most once per course for the cookie's 10-hour
    /// lifetime, unless the totalDisciplines field has grown beyond the count stored in the cookie.
    /// In that case the cookie is rewritten and the alert fires again.
    /// </summary>
    protected void CheckCookie(string course)
    {


        // One cookie per course, so each course tracks its own popup state.
        string cookieName = "disciplinePopup_" + course;

        HttpCookie pagePopup = Request.Cookies[cookieName];


        bool didpopuphappen = false;
        if (pagePopup != null)
        {
            string didPopupHappen = pagePopup["didPopupHappen"];
            // A missing "totalDisciplines" subkey converts to 0. Any current count above 0 then
            // counts as new and brings the popup back.
            int totalDisciplines_Cookie = Convert.ToInt16(pagePopup["totalDisciplines"]);
            // Example: the cookie holds 3 and there are now 4 referrals, so 4 <= 3 fails and the
            // popup shows again. With 3 or fewer referrals it stays suppressed.
            if (didPopupHappen == "true" && totalDisciplines <= totalDisciplines_Cookie)
            {
                didpopuphappen = true;
            }
        }



        // The cookie is written whether or not there is any student text to show, so an empty
        // referral list still marks the popup as seen.
        if (!didpopuphappen) //popup not seen. Show it and add cookie.
        {
            HttpCookie updatePagePopup = new HttpCookie(cookieName);
            updatePagePopup["didPopupHappen"] = "true";
            updatePagePopup["totalDisciplines"] = totalDisciplines.ToString();
            // Expiry is ten hours from now in server local time.
            updatePagePopup.Expires = DateTime.Now.Add(new TimeSpan(10, 0, 0));
            Response.Cookies.Add(updatePagePopup);


            string _studentDisciplines = students_discipline;


            if (!String.IsNullOrEmpty(_studentDisciplines))
            {

                int ln = _studentDisciplines.Length;

                // Drops the last two characters of the students_discipline text before it goes
                // into the message. A value shorter than two characters would make Remove throw.
                _studentDisciplines = _studentDisciplines.Remove(ln - 2, 2);

                string txt = "Student(s) " + _studentDisciplines + " have discipline referral(s) today.";



                // The message is JavaScript-string-encoded, so quotes or line breaks in student
                // names cannot end the alert string early.
                ScriptManager.RegisterClientScriptBlock(System.Web.HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(txt) + "'); </script>", false);
            }



        }
    }

    /// <summary>
    /// Shows lbl_No_publish_with_tag_set only while a specific tag is chosen and the tag dropdown
    /// is visible. "All" or a hidden dropdown hides it.
    /// </summary>
    protected void ddl_tag_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_tag.SelectedValue != "All" && ddl_tag.Visible)
        {

            lbl_No_publish_with_tag_set.Visible = true;


        }
        else
        {

            lbl_No_publish_with_tag_set.Visible = false;
        }
    }

    /// <summary>
    /// Rebuilds ddl_tag from the tags of the current teacher's students in the given section,
    /// keeping the earlier selection when it is still offered. The input has the form course + "X"
    /// + section + "Y" + grade. The dropdown and its label are hidden when no student in the
    /// section has a real tag.
    /// </summary>
    public void FilterTagGroupDDLChoices(String course_section_grade)
    {
        string yrTable = SqlTableDefinitions.GetAYearTablename("Students");
        string schedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string crsec = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string crs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        bool has_tags = false;

        // The selection is read before the items are cleared, because clearing loses it.
        string current_tag = ddl_tag.SelectedValue;

        // "All" is always the first item, even when the query finds nothing or the input has no
        // "X".
        ddl_tag.Items.Clear();
        ddl_tag.Items.Add(new ListItem("All", "All"));


        DataTable tagData = new DataTable();



        // A missing "X" gives -1 and a leading "X" gives 0. Both skip the query, so the list stays
        // at just "All".
        int x = course_section_grade.IndexOf("X");
        if (x > 0)
        {
            int x1 = x + 1;
            int y = course_section_grade.IndexOf("Y");
            int y1 = y + 1;
            int z = course_section_grade.Length;
            // Example "101X3Y9": x = 3 and y = 5, giving course "101", section "3" and grade "9".
            string course = course_section_grade.Substring(0, x);
            string section = course_section_grade.Substring(x1, y - x1);
            string gradeString = course_section_grade.Substring(y1, z - y1);





            // The LEFT JOIN keeps students without a tag, and they group into a single row with a
            // null TagNumber. Only members included in attendance, in the current building and in
            // sections taught by the current teacher are counted.
            tagData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT tt.Tag" +
                                        " , tt.TagNumber" +
                                        " FROM " + yrTable + " s" +
                                        " JOIN " + schedGrades + " sg ON s.StuRefNum = sg.StuRefNum" +
                                        " JOIN " + crsec + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections" +
                                        " JOIN " + crs + " c ON c.CourseNum = cs.CourseNum" +
                                        " LEFT JOIN " + tags + " tt ON (tt.TagNumber = s.TagNumber)" +
                                        " WHERE c.CourseNum = '" + MySqlHelper.EscapeString(course) + "'" +
                                        " AND cs.Teacher = " + AldaTor.Gradebook.GetCurrentTeacherNum().ToString() +
                                        " AND cs.SectionID = '" + MySqlHelper.EscapeString(section) + "'" +
                                        " AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() +
                                        " AND s.IsMember = 1" +
                                        " AND s.IncludeInAttendance = 1" +
                                        " GROUP BY tt.Tag, tt.TagNumber" +
                                        " ORDER BY tt.Tag;");


            for (int i = 0; i < tagData.Rows.Count; i++)
            {
                // A null or empty TagNumber becomes the "None" choice. It does not set has_tags,
                // so untagged students alone keep the dropdown hidden.
                if (string.IsNullOrEmpty(tagData.Rows[i]["TagNumber"].ToString()))
                {

                    ddl_tag.Items.Add(new ListItem("None", "None"));

                }
                else
                {
                    ddl_tag.Items.Add(new ListItem(tagData.Rows[i]["Tag"].ToString(), tagData.Rows[i]["TagNumber"].ToString()));

                    has_tags = true;




                }
            }

        }

        // Resets to "All" first, because assigning a SelectedValue that is not in the list throws.
        // The loop below only selects a value it has found.
        ddl_tag.SelectedValue = "All";

        // If the earlier tag is no longer in the rebuilt list, the selection stays at "All".
        if (current_tag != "")
        {
            foreach (ListItem tag in ddl_tag.Items)
            {
                if (tag.Value == current_tag)
                {
                    ddl_tag.SelectedValue = tag.Value;
                    break;
                }
            }
        }

        // Visibility is set from has_tags alone, so the label and the dropdown appear or hide
        // together.
        ddl_tag.Visible = has_tags;
        lbl_tag.Visible = has_tags;

    }

    /// <summary>
    /// Imports the selected section's Google Classroom coursework and grades into the gradebook.
    /// The import continues only when a ClassroomService could be built and exactly one
    /// course-section row matches the section and teacher. It finishes with an alert of the grade
    /// count and a reload of the page.
    /// </summary>
    protected void btn_google_import_Click(object sender, EventArgs e)
    {

        //Teacher name
        string teacherName = Session["TeacherName"].ToString();

        //Get the database connection
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Get the "current year" from the session variable
        string current_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        //Get an instance of the the Google Classroom service
        ClassroomService service = GetService(myConnection, current_year, teacherName);

        // GetService returns null after it has already registered its own alert. The else branch
        // then registers a second alert under a different key, so both scripts are emitted.
        if (service != null)
        {
            //Gradebook Assignment table name
            string gradeAssignment_tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

            //Grade book category table name
            string gradeCat_tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

            //Course section table name
            string courseSection_tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            //Student email table column name
            string studentEmail_columnName = "StuContactRefOther";

            //Get the "year" from the session variable
            string yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

            //Get the Studetn table Sqlname based on the year XXYY
            string students_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            //Get the currently signed in teacher email address
            string teacherEmail = Session["TeacherEmail"].ToString();



            //Get the dropdown selected course
            string course_section_grade = ddl_courses.SelectedValue;

            //parse out the course number
            int indexOfX = course_section_grade.IndexOf("X");
            int indexOfY = course_section_grade.IndexOf("Y");
            int startCourse = 0;
            int startSection = indexOfX + 1;
            int lengthCourse = indexOfX - startCourse;
            // The course part must be numeric. Convert.ToInt32 throws on a value such as
            // "ABCX2Y9", and no catch here stops that.
            int courseNumber = Convert.ToInt32(course_section_grade.Substring(startCourse, lengthCourse));

            //parse out the course section
            int startGrade = startSection;
            int lengthSection = indexOfY - startGrade;
            // The section runs from just after "X" up to "Y". For "101X3Y9" that is "3".
            int sectionNumber = Convert.ToInt32(course_section_grade.Substring(startGrade, lengthSection));

            //get the teacherNumber
            int teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(courseNumber, sectionNumber);

            //query the section number selected
            DataTable dtCourse = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GoogleCourseID FROM " + courseSection_tableName + " WHERE CourseNum = " + courseNumber.ToString() + " AND SectionID = " + sectionNumber.ToString() + " AND Teacher = " + teacherNumber.ToString() + ";");

            // Zero or several matching rows skip the whole import with no message. The
            // GoogleCourseID column must then hold a value that Convert.ToInt64 accepts.
            if (dtCourse.Rows.Count == 1)
            {
                //Get the google course ID
                long courseID = Convert.ToInt64(dtCourse.Rows[0]["GoogleCourseID"]);

                //Get a list of ZENRETIX Assignments for the teacher
                DataTable dtZENRETIXAssignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ga.GoogleCourseWorkID, ga.AssignmentName FROM " + gradeAssignment_tableName + " ga JOIN " + gradeCat_tableName + " gc ON gc.CategoryID = ga.CategoryID WHERE gc.CourseNumber = " + courseNumber.ToString() + " AND gc.SectionID = " + sectionNumber.ToString() + " AND gc.TeacherNumber = " + teacherNumber.ToString() + ";");

                //Get the list of google students in the course
                DataTable dtGoogleStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, stuC.EmailAddress FROM " + students_tableName + " s JOIN " + studentEmail_columnName + " stuC ON stuC.StuRefNum = s.StuRefNum;");

                //Create and update ZENRETIX course works
                updateZENRETIXCourseWork(service, courseID, teacherEmail, yearXXYY, teacherNumber, dtZENRETIXAssignments, courseNumber, sectionNumber, course_section_grade, myConnection);

                //Create the dataTable to hold the students/assignment/grade information
                int totalUpdated = updateZENRETIXSubmittedGrades(service, courseID, teacherNumber, dtGoogleStudents, myConnection);

                //Update Grade Category Maxpoints.
                updateZENRETIXAssignmentMaxPoints(service, courseID, myConnection);

                // This is a startup script, so the alert runs after the page loads. The reload to
                // the current URL then shows the updated scores.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('" + totalUpdated.ToString() + " total grades updated from Google Classroom.');window.location ='" + Page.Request.Url.ToString() + "';", true);


            }




        }
        else
        {
            // This message only shows when no ClassroomService could be built.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Google Sync Not Setup", "<script language='javascript'>alert('Google Classroom sync has not been set up correctly.');</script>", false);
        }

    }

    /// <summary>
    /// Builds a Classroom client for a service account that acts for the admin email from
    /// preferences. It returns null and logs when the certificate or credential cannot be built.
    /// </summary>
    protected ClassroomService GetService(MySqlConnection myConnection, string currentYear, string user)
    {
        //Enable TLS 1.1 and TLS 1.2 support
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

        //Retrieve the service and admin email addresses from the prefeerences database
        string serviceEmail = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServiceEmail", "", myConnection);
        string adminEmail = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_AdminEmail", "", myConnection);

        //Build the file path of the .p12 file
        string key_fileName = (myConnection).Database + ".p12";

        //Check if the Google Classroom Folders exist on server
        checkIfFoldersExist(myConnection);

        // The key file lives under App_Data/Google_Classroom/<database>/<database>.p12. The
        // folders are created first so the path exists even before a key is placed there.
        string key_fullPath = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/" + (myConnection).Database + "/" + key_fileName);

        //Retrieve the certificate password from the preferences database
        string cert_password = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "GoogleClassroom_ServicePassword", "", myConnection);

        //Build the Service credentials from the certificate
        try
        {
            // MachineKeySet keeps the private key in the machine key store rather than a user
            // profile. PersistKeySet keeps the key after the certificate object is released.
            X509Certificate2 certificate = new X509Certificate2(key_fullPath, cert_password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);


            // Setting User makes the service account act as the admin email. The calls then run
            // with that account's Classroom access, within the scopes listed here.
            ServiceAccountCredential credential = new ServiceAccountCredential(new ServiceAccountCredential.Initializer(serviceEmail)
            {
                Scopes = new[] { ClassroomService.Scope.ClassroomAnnouncements,
                             ClassroomService.Scope.ClassroomCourses,
                             ClassroomService.Scope.ClassroomCourseworkMe,
                             ClassroomService.Scope.ClassroomCourseworkStudents,
                             ClassroomService.Scope.ClassroomRosters,
                             ClassroomService.Scope.ClassroomTopics,
                             ClassroomService.Scope.ClassroomProfileEmails },
                User = adminEmail
            }.FromCertificate(certificate));





            // The credential is passed as HttpClientInitializer, so each request from this service
            // is authorised with it.
            return new ClassroomService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = credential,
                ApplicationName = "ZENRETIXGoogleClassroom",
            });
        }
        catch (Exception e)
        {
            //Log the error to a text file
            ScriptManager.RegisterClientScriptBlock(System.Web.HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('Your district has not been set up for Google Classroom yet. " + e.Message + "'); </script>", false);


            // The log line records the school year, the database name and the session teacher name
            // passed in as user.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), currentYear + " " + (myConnection).Database + " Google Classroom could not be reached because of " + e.Message + " by " + user);

            // Callers must check for null. btn_google_import_Click does this before any Classroom
            // call.
            return null;
        }


    }

    /// <summary>
    /// Adds each Google coursework item that no gradebook assignment links to yet by
    /// GoogleCourseWorkID. An item is added to the "Google Classroom" category of the first of the
    /// section's terms, in term-code order, whose start-to-end range contains the item's due date.
    /// That category is created for the term when it is missing. Items whose date falls in no term
    /// are skipped.
    /// </summary>
    protected void updateZENRETIXCourseWork(ClassroomService service, long courseID, string teacherEmail, string yearXXYY, int teacherNum, DataTable dt_assignments, int JMCcourseNum, int ElsaVoection, string courseSectionNumber, MySqlConnection myConnection)
    {

        string ct_tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string gc_tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        //Get Google Course Work for the courseID
        DataTable dt_courseWorks = getGoogleAssignmentsInCourse(service, courseID, myConnection);

        //Loop through the rows of the dt_courseWorks
        for (int i = 0; i < dt_courseWorks.Rows.Count; i++)
        {
            //Get the ID of the currrent row
            string assignmentID = dt_courseWorks.Rows[i]["ID"].ToString();

            //Determine if the assignmentID does not exist as a ZENRETIX Assignment
            if (dt_assignments.Select("GoogleCourseWorkID = '" + assignmentID + "'").Length == 0)
            {
                //String name of the assignment
                string assginmentName = dt_courseWorks.Rows[i]["Name"].ToString();

                // datePosted is read from the row but is not passed to the gradebook below.
                string datePosted = dt_courseWorks.Rows[i]["CreationDate"].ToString();
                string assignmentDesc = dt_courseWorks.Rows[i]["AssignmentDescription"].ToString();

                string dueDate = dt_courseWorks.Rows[i]["DueDate"].ToString();
                // Points arrive as text. A fractional value such as "12.5" or a value above
                // Int16's range fails to convert, and the catch leaves maxPoints at 0.
                int maxPoints = 0;
                try
                {
                    maxPoints = Convert.ToInt16(dt_courseWorks.Rows[i]["Points"]);
                }
                catch
                { }

                //Grdae Book Calc setting
                bool useDefault = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
                // These session settings are read again for every new coursework item. They decide
                // which of the teacher's course-sections and terms LoadTeacherCourseSections
                // returns, and a term code of 0 sets defaultNotAll to false.
                bool defaultNotAll = true;
                Int32 termCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
                if (termCode == 0)
                {
                    defaultNotAll = false;
                }

                //Load the course numbers and sections for the teacher
                DataTable dt_teacherCourses = AldaTor.Gradebook.LoadTeacherCourseSections(teacherNum, defaultNotAll, termCode, useDefault, 0);

                //Get the term dates
                DataTable dt_termCodes = LoadTermDateRanges(yearXXYY);

                //Determine the term code for the course section
                foreach (DataRow row in dt_teacherCourses.Select("CourseNumberSection='" + courseSectionNumber + "'", "GradeTermCode"))
                {
                    //Get the term code of the current row
                    int term_code = Convert.ToInt16(row["GradeTermCode"]);

                    //Get the row(s) of the term codes that match
                    DataRow[] termRows = dt_termCodes.Select("TermCode=" + term_code.ToString(), "TermCode");

                    //Determine if the termRows has a row
                    if (termRows.Length != 0)
                    {
                        //Set the start and end date of the term code
                        string startDate = termRows[0]["StartDate"].ToString();
                        // Both dates come back from LoadTermDateRanges as month/day/year text. An
                        // empty value skips that term.
                        string endDate = termRows[0]["EndDate"].ToString();

                        //Determine if there is a start and end date
                        if (startDate.Length > 0 && endDate.Length > 0)
                        {
                            //Convert the start and end dates into DateTime variables
                            DateTime start = Convert.ToDateTime(startDate);
                            DateTime end = Convert.ToDateTime(endDate);
                            // When the due date does not parse, the current time stands in for it,
                            // so the item goes into the term that contains today.
                            DateTime assignmentDate = DateTime.Now;
                            try
                            {
                                // The bounds below are inclusive, so a due date on a term's first
                                // or last day counts as inside that term.
                                assignmentDate = Convert.ToDateTime(dueDate);
                            }
                            catch
                            { }

                            //Compare the assignment date with the term start and end dates
                            if (DateTime.Compare(assignmentDate, start) >= 0 && DateTime.Compare(assignmentDate, end) <= 0)
                            {
                                //Determine if the "Google Classroom" grade category is already created
                                DataTable category_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.CategoryID, c.CategoryName FROM " + gc_tableName + " c INNER JOIN " + ct_tableName + " cs ON cs.SectionID = c.SectionID AND c.CourseNumber = cs.CourseNum WHERE cs.GoogleCourseID = " + courseID.ToString() + " AND c.GradeTermCode = " + term_code.ToString() + ";");

                                //Hold the category_id variable
                                int category_id = 0;

                                //search the category table for the row with the "Google Classroom" name
                                DataRow[] rows = category_table.Select("CategoryName = 'Google Classroom'");

                                //Determine if the table contains a row with the "Google Classroom" name
                                if (rows.Length == 0) //No "Google Classroom" row
                                {
                                    //Set this class room name
                                    string assignImportName = "Google Classroom";

                                    //Create the Google Classroom category for the teacher
                                    category_id = CreateIntegrationCategory(teacherNum, JMCcourseNum, ElsaVoection, term_code, assignImportName, yearXXYY);

                                }
                                else  //We have a Google Classroom category
                                {
                                    //Set the category ID
                                    category_id = Convert.ToInt16(rows[0]["CategoryID"]);
                                }



                                //Determine if there are rows in the category_table
                                if (category_table.Rows.Count != 0)
                                {
                                    //Set the string values for use in the below methods
                                    string pointsPossible = maxPoints.ToString();
                                    // The category ID is read as Int16 when the category already
                                    // exists, so IDs above 32767 would throw there.
                                    string categoryIDString = category_id.ToString();

                                    //Validate the Assignment Name
                                    if (assginmentName.Length > 122)
                                    {
                                        // A name over 122 characters is cut to 121. For example,
                                        // 130 characters become 121, and removing non-ASCII
                                        // characters and tags below can shorten it further.
                                        assginmentName = assginmentName.Substring(0, 121);
                                    }

                                    //Make sure the name is non-empty
                                    assginmentName = CleanEmojiOut(assginmentName).Trim();
                                    // A name made only of emoji, tags or spaces ends up empty and
                                    // is replaced with the fixed text "Assignment Name".
                                    if(assginmentName.Length == 0)
                                    {
                                        assginmentName = "Assignment Name";
                                    }

                                    //Clean up the assignment date
                                    dueDate = GalmeNia.Common_thread_safe.StringCleaner(dueDate);


                                    //Clean up the assignment description
                                    assignmentDesc = CleanEmojiOut(assignmentDesc);


                                    // The Google coursework ID is stored on the new assignment.
                                    // The next import then finds it in dt_assignments and does not
                                    // add it again.
                                    string newAssignment;
                                    //Add the assignment to the gradebook
                                    AddOrUpdateGradeBookAssignment(yearXXYY, "0.0", dueDate, pointsPossible, "0", assginmentName, categoryIDString, "0",
                                                                    assignmentID, assignmentDesc, out newAssignment);

                                    //Update the category maxpoint value
                                    updateCategoryAssignmentWeights(category_id, assignmentID, maxPoints, teacherNum, JMCcourseNum, ElsaVoection);


                                    //Break out of the teacher course foreach
                                    break;
                                }



                            }

                        }

                    }



                }

            }

        }




    }

    /// <summary>
    /// Returns each term's code and description with its start and end dates formatted as
    /// month/day/year text without leading zeros. updateZENRETIXCourseWork parses these with
    /// Convert.ToDateTime. The yearXXYY argument is not part of the query.
    /// </summary>
    protected DataTable LoadTermDateRanges(string yearXXYY)
    {
        //Table names
        string static_terms = "Static_Terms";
        // Term dates come from the year-and-building table, while the term descriptions come from
        // the shared Static_Terms table.
        string sysinfo_TermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        //SQL string
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode, tc.TermCodeDesc, DATE_FORMAT(td.StartDate, '%c/%e/%Y') AS StartDate, DATE_FORMAT(td.EndDate, '%c/%e/%Y') AS EndDate FROM " + sysinfo_TermDates + " td JOIN " + static_terms + " tc ON tc.TermCode = td.TermCode ORDER BY td.TermCode;");

    }

    /// <summary>
    /// Strips every character outside the 0–127 ASCII range, not only emoji, and then removes
    /// anything shaped like an HTML tag.
    /// </summary>
    protected string CleanEmojiOut(string assignmentName)
    {
        // For example, "Quiz 😀 <b>1</b>" becomes "Quiz  <b>1</b>" after this pass and "Quiz  1"
        // after the tag pass.
        Regex rgx = new Regex("[^\\u0000-\\u007F]", RegexOptions.Compiled);
        // The tag pattern is lazy, so each "<" is matched to the nearest ">". A "<" with no
        // closing ">" on the same line is left in place, because "." does not cross line breaks.
        return Regex.Replace(rgx.Replace(assignmentName, string.Empty), "<.*?>", string.Empty);

    }

    /// <summary>
    /// Inserts a new gradebook category for the given teacher, course, section and term, and
    /// returns the identity value the insert generates. Only the name and the description derived
    /// from it vary. Every other setting is fixed here.
    /// </summary>
    protected int CreateIntegrationCategory(int teacher_number, int course_number, int section_id, int grade_term_code, string category_name, string yearXXYY)
    {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        int category_point = 0;
        int category_weight = 0;
        // The category starts with zero points and zero weight, AssignmentWeights 2, and no
        // dropping, recent-score or decay options.
        int assignment_weight = 2;
        bool isExtraCredit = false;
        int sort_order = 0;
        bool isSingleAssignment = false;
        int calc_option = 0;
        int loScoreDrop = 0;
        int recentScores = 0;
        int decayAvg = 0;
        // The colour string already includes its SQL quotes, so the INSERT adds none around it.
        string color = "'#FFFFFF'";
        string description = "Assignments Imported From " + category_name + ".";

        // Today's date is reformatted for MySQL and then wrapped in quotes, so it goes into the
        // INSERT as a quoted literal.
        string todaysDate = DateTime.Today.ToString();
        todaysDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todaysDate);
        todaysDate = "'" + todaysDate + "'";

        //Insert the category
        return TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + tableName + " (TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryName , CategoryDate , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CategoryDescription , CategoryColor) VALUES (" + teacher_number.ToString() + ", " + course_number.ToString() + ", " + section_id.ToString() + ", " + grade_term_code.ToString() + ", '" + MySqlHelper.EscapeString(category_name ?? string.Empty) + "', " + todaysDate + ", " + category_point.ToString() + ", " + category_weight.ToString() + ", " + assignment_weight.ToString() + ", " + calc_option.ToString() + ", " + loScoreDrop.ToString() + ", " + recentScores.ToString() + ", " + decayAvg.ToString() + ", " + isSingleAssignment.ToString() + ", " + isExtraCredit.ToString() + ", " + sort_order.ToString() + ", '" + MySqlHelper.EscapeString(description) + "', " + color + ");");

    }

    /// <summary>
    /// Creates App_Data, then Google_Classroom, then a folder named after the connection's
    /// database, so GetService has a place to look for the key file.
    /// </summary>
    protected void checkIfFoldersExist(MySqlConnection myConnection)
    {
        string serverPath = HostingEnvironment.MapPath("~/App_Data");
        if (!Directory.Exists(serverPath))
        {
            Directory.CreateDirectory(serverPath);
        }

        string serverPath1 = HostingEnvironment.MapPath("~/App_Data/Google_Classroom");
        if (!Directory.Exists(serverPath1))
        {
            Directory.CreateDirectory(serverPath1);
        }

        // Each database gets its own folder, which keeps one district's key file apart from
        // another's.
        string serverPath2 = HostingEnvironment.MapPath("~/App_Data/Google_Classroom/" + (myConnection).Database);
        if (!Directory.Exists(serverPath2))
        {
            Directory.CreateDirectory(serverPath2);
        }
    }

    /// <summary>
    /// Pages through every coursework item of a Google course and flattens each into a text row.
    /// The row holds the ID, title, due date, max points, creation time and description. Any API
    /// error is logged, and the table built so far is returned, with no rows if the list call
    /// itself failed.
    /// </summary>
    protected DataTable getGoogleAssignmentsInCourse(ClassroomService service, long courseID, MySqlConnection myConnection)
    {
        string cID = courseID.ToString();
        // A null token asks for the first page. The loop stops when Google returns no
        // NextPageToken.
        string pageToken = null;

        var courseworks = new List<CourseWork>();
        DataTable dtAssignments = new DataTable();
        dtAssignments.Columns.Add("ID", typeof(string));
        dtAssignments.Columns.Add("Name", typeof(string));
        dtAssignments.Columns.Add("dueDate", typeof(string));
        dtAssignments.Columns.Add("Points", typeof(string));
        dtAssignments.Columns.Add("CreationDate", typeof(string));
        dtAssignments.Columns.Add("AssignmentDescription", typeof(string));

        try
        {
            //Iteratively query for the assignments for the selected course
            do
            {
                var request = service.Courses.CourseWork.List(cID);
                // Each request fetches up to 100 items, so a course with 250 items takes three
                // calls.
                request.PageSize = 100;
                request.PageToken = pageToken;

                // Execute runs synchronously and blocks the page request for each page.
                var result = request.Execute();

                if (result.CourseWork != null)
                {
                    courseworks.AddRange(result.CourseWork);

                }

                // A page with no CourseWork list still passes its token on, so paging continues
                // past empty pages.
                pageToken = result.NextPageToken;

            } while (pageToken != null);

            //Add the data to the datatable
            for (int i = 0; i < courseworks.Count; i++)
            {
                CourseWork work = courseworks[i];
                //Get the assignment ID
                string assignmentID = work.Id;

                //Get the assignment date.
                Date dueDate = work.DueDate;
                // Coursework with no due date gets the current time in the server's default format
                // and skips the MySQL reformat below.
                string assignmentDate = DateTime.Now.ToString();
                if (dueDate != null)
                {
                    string due_day = dueDate.Day.ToString();
                    string due_month = dueDate.Month.ToString();
                    string due_year = dueDate.Year.ToString();

                    // The Google Date parts are joined as month/day/year without padding and then
                    // reformatted for MySQL.
                    assignmentDate = due_month + "/" + due_day + "/" + due_year;
                    assignmentDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(assignmentDate);
                }

                //Get the assignment name
                string assignmentName = work.Title;

                //Get the points for the assignment
                string points = work.MaxPoints.ToString();
                // A null MaxPoints prints as an empty string, and that becomes "0" here.
                if (points == "")
                {
                    points = "0";
                }

                //Get the date of the post
                string postDate = work.CreationTime.ToString();

                //Get the assignment description
                string assignmentDesc = work.Description;


                //Create the row for the dataTable
                DataRow row = dtAssignments.NewRow();
                row["ID"] = assignmentID;
                row["Name"] = assignmentName;
                row["dueDate"] = assignmentDate;
                row["Points"] = points;
                row["CreationDate"] = postDate;
                row["AssignmentDescription"] = assignmentDesc;

                //Add the row to the table
                dtAssignments.Rows.Add(row);

            }




            // All rows are added only after every page has arrived, so a paging failure returns an
            // empty table.
            return dtAssignments;
        }
        catch (Exception e1)
        {
            //Log the error to a text file
            sWriteToErrorLogFile("getGoogleAssignmentsInCourse() :: CourseID (" + courseID.ToString() + ") had an issue connectiong to the Google Classroom API with message :: " + e1.Message, myConnection);

            // The caller cannot tell a failed call from a course with no coursework, because both
            // return a table with these columns.
            return dtAssignments;
        }


    }

    /// <summary>
    /// Returns one row per submission of a coursework item, holding its grade, its course work ID
    /// and the student's email. The email comes from the course roster, which is fetched first in a
    /// separate paged call.
    /// </summary>
    protected DataTable getGoogleSubmittedAssignmentsInCourse(ClassroomService service, long courseID, string assignmentID, MySqlConnection myConnection)
    {
        string pageToken = null;

        var submissions = new List<StudentSubmission>();
        DataTable dtAssignments = new DataTable();
        // Grade holds the assigned grade as text, and it is empty when no grade has been assigned.
        dtAssignments.Columns.Add("Grade", typeof(string));
        dtAssignments.Columns.Add("Email", typeof(string));
        dtAssignments.Columns.Add("CourseWorkID", typeof(string));

        //Get the students in the course and there email addresses
        DataTable dt_students = getGoogleStudentsInCourse(service, courseID, myConnection);

        //Course ID as a string
        string cID = courseID.ToString();

        try
        {

            //Iteratively query for the submitted assignments for the selected course
            do
            {
                // Submissions are listed for the single coursework ID passed in, 100 per page,
                // until no NextPageToken comes back.
                var request = service.Courses.CourseWork.StudentSubmissions.List(cID, assignmentID);
                request.PageSize = 100;
                request.PageToken = pageToken;

                var result = request.Execute();

                if (result.StudentSubmissions != null)
                {
                    submissions.AddRange(result.StudentSubmissions);

                }

                pageToken = result.NextPageToken;

            } while (pageToken != null);

            //Add the data to the datatable
            for (int i = 0; i < submissions.Count; i++)
            {
                StudentSubmission submit = submissions[i];
                //Get the assignment ID
                string assignGrade = submit.AssignedGrade.ToString();
                // draftGrade is read but is not written to the table. Only the assigned grade goes
                // out.
                string draftGrade = submit.DraftGrade.ToString();
                string courseWorkID = submit.CourseWorkId;
                // The submission's UserId is looked up in the roster's ID column. This only works
                // when the roster call succeeded, because a failed roster gives an empty table.
                string userID = submit.UserId;

                //Search the data table with the userID, find the row and get the email address
                DataRow[] rows = dt_students.Select("ID = '" + userID + "'");

                //Set the email address
                string stuEmail = "";

                //Check to make sure we get a response from the student table
                if (rows.Length != 0)
                {
                    //Get the email address
                    stuEmail = rows[0]["Email"].ToString();
                }
                else
                {
                    //Log the error to a text file
                    sWriteToErrorLogFile("getGoogleStudentsInCourse() :: Email not returned for userID (" + userID + ") for CourseID (" + courseID.ToString() + ")", myConnection);
                }


                //Create the row for the dataTable
                DataRow row = dtAssignments.NewRow();
                // Rows are added even when no email was found, with Email left empty. Callers
                // matching on email will find no student for those rows.
                row["Grade"] = assignGrade;
                row["Email"] = stuEmail;
                row["CourseWorkID"] = courseWorkID;

                //Add the row to the table
                dtAssignments.Rows.Add(row);

            }




            return dtAssignments;
        }
        catch (Exception e1)
        {
            //Log the error to a text file
            sWriteToErrorLogFile("getGoogleSubmittedAssignmentsInCourse() :: CourseID (" + courseID.ToString() + ") had the issue :: " + e1.Message, myConnection);

            // On error the rows collected before the failure are returned, and only the log shows
            // what went wrong.
            return dtAssignments;
        }


    }

    /// <summary>
    /// Lists a Google course's roster, 100 per page, and returns each student's email, Google user
    /// ID and full name. The user ID is what getGoogleSubmittedAssignmentsInCourse uses to find a
    /// submission's email.
    /// </summary>
    protected DataTable getGoogleStudentsInCourse(ClassroomService service, long courseID, MySqlConnection myConnection)
    {
        string cID = courseID.ToString();
        // The page token starts as null so the first request fetches the first page.
        var pageToken = (string)null;
        var students = new List<Student>();
        DataTable dtStudentList = new DataTable();
        dtStudentList.Columns.Add("Email", typeof(string));
        dtStudentList.Columns.Add("ID", typeof(string));
        dtStudentList.Columns.Add("Name", typeof(string));

        try
        {
            do
            {
                // Each page is a separate blocking API call, repeated until NextPageToken is null.
                var request1 = service.Courses.Students.List(cID);
                request1.PageSize = 100;
                request1.PageToken = pageToken;

                var result = request1.Execute();
                if (result.Students != null)
                {
                    students.AddRange(result.Students);
                }

                pageToken = result.NextPageToken;

            } while (pageToken != null);



            for (int i = 0; i < students.Count; i++)
            {
                // Email addresses only come through when the credential has the profile-emails
                // scope, which GetService requests.
                UserProfile profile = students[i].Profile;

                string ID = profile.Id;
                // A student without a Name object throws here. The catch then returns only the
                // students already added.
                string stuName = profile.Name.FullName;
                string email = profile.EmailAddress;

                //Create the row for the dataTable
                DataRow row = dtStudentList.NewRow();
                row["Email"] = email;
                row["ID"] = ID;
                row["Name"] = stuName;

                //Add the row to the table
                dtStudentList.Rows.Add(row);

            }




            // The rows are in the order Google returned them, and no de-duplication is done.
            return dtStudentList;
        }
        catch (Exception e1)
        {
            //Log the error to a text file
            sWriteToErrorLogFile("getGoogleStudentsInCourse() :: CourseID (" + courseID.ToString() + ") had an issue marked as :: " + e1.Message, myConnection);

            // On failure the table keeps its three columns, so callers' Select calls still work
            // and simply match nothing.
            return dtStudentList;
        }

    }
}
