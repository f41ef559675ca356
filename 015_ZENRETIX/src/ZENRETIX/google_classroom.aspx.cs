/*
 * Synchronises a school gradebook database with Google Classroom in both directions, driven by a
 * single button handler. On import, btn_auto_import_click walks each checked building and each
 * Google course already linked to one of its course sections. It matches Google teachers to local
 * teachers by email, then adds new coursework as gradebook assignments filed by term, copies
 * graded submissions into the scores table and rebalances category weights. On export,
 * UpdateGoogleCourses creates Google classes for unlinked sections, stores the returned course ID
 * and enrols their students. All SQL runs on the one MySqlConnection passed down, and the field
 * dt_writeFileAssignments collects fetched coursework across calls for a later change file.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using SolviVex;
using BririVio;
using System.Web;
using MySql.Data.MySqlClient;

namespace ZENRETIX
{
    public partial class google_classroom_out : System.Web.UI.Page
    {
        // ---------------------------------------
        //           GET GOOGLE DATA
        // ---------------------------------------

        protected DataTable getGoogleSubmittedAssignmentsInCourse(ClassroomService service, long courseID, string assignmentID, MySqlConnection myConnection)
        {
            // Returns one row per submission holding the grade, the student's email and the
            // coursework ID. pageToken starts as null, so the first request asks for the first
            // page.
            string pageToken = null;
            List<StudentSubmission> submissions = new List<StudentSubmission>();
            DataTable dt_student_grades = new DataTable();
            dt_student_grades.Columns.Add("Grade", typeof(string));
            dt_student_grades.Columns.Add("Email", typeof(string));
            dt_student_grades.Columns.Add("CourseWorkID", typeof(string));
            // The course roster is fetched before the submissions so that each submission's UserId
            // can be turned into an email through this table's ID column.
            DataTable dt_google_courses = getGoogleStudentsInCourse(service, courseID, myConnection);
            string getCourserID = courseID.ToString();

            try
            {
                // Pages through submissions 100 at a time and ends when a response carries no
                // NextPageToken. Every page is gathered before any row is built.
                do
                {
                    CoursesResource.CourseWorkResource.StudentSubmissionsResource.ListRequest studentSubsRequest = service.Courses.CourseWork.StudentSubmissions.List(getCourserID, assignmentID);
                    studentSubsRequest.PageSize = 100;
                    studentSubsRequest.PageToken = pageToken;

                    ListStudentSubmissionsResponse studentSubsResponse = studentSubsRequest.Execute();
                    submissions.AddRange(studentSubsResponse.StudentSubmissions);

                    pageToken = studentSubsResponse.NextPageToken;
                }
                while (pageToken != null);

                for (int i = 0; i < submissions.Count; i++)
                {
                    StudentSubmission submission = submissions[i];

                    // AssignedGrade is a nullable number, so an ungraded submission yields an
                    // empty string here. updateZENRETIXSubmittedGrades skips rows whose Grade is
                    // empty.
                    string grade = submission.AssignedGrade.ToString();
                    string draftGrade = submission.DraftGrade.ToString();
                    string courseWorkID = submission.CourseWorkId;
                    string studentEmail = "";

                    string student_user_id = submission.UserId;
                    // The user ID is escaped so an apostrophe cannot break the filter literal.
                    // When no roster entry matches, the row is still added with an empty email,
                    // and updateZENRETIXSubmittedGrades ignores rows with an empty email.
                    DataRow[] foundGoogleStudentInfo = dt_google_courses.Select("ID = '" + EscapeFilterLiteral(student_user_id) + "'");
                    if (foundGoogleStudentInfo.Length > 0)
                    {
                        studentEmail = foundGoogleStudentInfo[0]["Email"].ToString();
                    }
                    else
                    {
                        sWriteToErrorLogFile("getGoogleStudentsInCourse did not return emails", myConnection);
                    }

                    DataRow student_submission = dt_student_grades.NewRow();
                    student_submission["Grade"] = grade;
                    student_submission["Email"] = studentEmail;
                    student_submission["CourseWorkID"] = courseWorkID;
                    dt_student_grades.Rows.Add(student_submission);
                }
                return dt_student_grades;
            }
            catch (Exception ex)
            {
                // Any failure, including one while paging, is logged and the table is returned as
                // built so far. Callers therefore receive an empty or partial table rather than an
                // exception.
                sWriteToErrorLogFile(" getGoogleSubmittedAssignmentsInCourse() " + ex.Message, myConnection);
                return dt_student_grades;
            }
        }

        protected DataTable getGoogleTeacherInCourse(ClassroomService service, long courseID, MySqlConnection myConnection)
        {
            // Returns a Name and Email row for every teacher of the course, gathered with the same
            // token-driven paging used for submissions.
            string pageToken = null;
            List<Teacher> teachers = new List<Teacher>();
            DataTable dt_teacher_info = new DataTable();
            dt_teacher_info.Columns.Add("Name", typeof(string));
            dt_teacher_info.Columns.Add("Email", typeof(string));
            string getCourserID = courseID.ToString();

            try
            {
                ListTeachersResponse teacherResponse = service.Courses.Teachers.List(getCourserID).Execute();
                do
                {
                    CoursesResource.TeachersResource.ListRequest teacherRequest = service.Courses.Teachers.List(getCourserID);
                    teacherRequest.PageSize = 100;
                    teacherRequest.PageToken = pageToken;

                    ListTeachersResponse teacherResponse1 = teacherRequest.Execute();
                    teachers.AddRange(teacherResponse1.Teachers);

                    pageToken = teacherResponse1.NextPageToken;
                }
                while (pageToken != null);

                // The profile's EmailAddress is the value btn_auto_import_click later matches
                // against the local teachers table. The full name is kept only for display.
                for (int i = 0; i < teachers.Count; i++)
                {
                    Teacher teacher = teachers[i];
                    UserProfile profile = teacher.Profile;
                    string teacherEmail = profile.EmailAddress;
                    string teacherName = profile.Name.FullName;

                    DataRow new_teacher = dt_teacher_info.NewRow();
                    new_teacher["Name"] = teacherName;
                    new_teacher["Email"] = teacherEmail;
                    dt_teacher_info.Rows.Add(new_teacher);
                }
                return dt_teacher_info;
            }
            catch (Exception ex)
            {
                // As with submissions, a failure is logged and the rows collected so far are
                // returned.
                sWriteToErrorLogFile(" getGoogleTeacherInCourse() " + ex.Message, myConnection);
                return dt_teacher_info;
            }
        }

        protected DataTable LoadTermDateRanges(string yearXXYY, MySqlConnection myConnection, int bldgNum)
        {
            // Joins the year- and building-specific term dates table to the shared Static_Terms
            // lookup, so each row carries TermCode, its description and its start and end dates.
            string lookupTableName = "Static_Terms";
            string cleanTableTermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldgNum);

            // Date_Format with %c/%e/%Y gives the month and day without leading zeros and a
            // four-digit year; updateZENRETIXCourseWork parses these strings back with
            // Convert.ToDateTime. A NULL date comes back as DBNull, whose string form is empty.
            DataTable dt_termDates = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate " +
                "FROM " + cleanTableTermDates + " td " +
                "JOIN " + lookupTableName + " tc ON tc.TermCode = td.TermCode " +
                "ORDER BY td.TermCode;", myConnection);

            // When any term lacks a date, a browser alert is registered on this page. The table is
            // still returned, and callers skip terms whose dates are empty.
            if (CheckForMissingTermDates(dt_termDates))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "warningScript", "<script language='javascript'>alert('Some term dates are not defined.  Please fill in the dates on the Term Dates page at Attendance->Calendar->Term Dates.'); </script>", false);
            }
            return dt_termDates;
        }
        protected bool CheckForMissingTermDates(DataTable in_dt)
        {
            // Returns true at the first row whose StartDate or EndDate is empty, and false for an
            // empty table.
            bool bRet = false;
            foreach (DataRow dtRow in in_dt.Rows)
            {
                if (dtRow["StartDate"].ToString().Equals(""))
                {
                    bRet = true;
                    break;
                }
                if (dtRow["EndDate"].ToString().Equals(""))
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        protected string getGoogleCourseName(ClassroomService service, long courseID)
        {
            // Returns the course name, or an empty string when the Get request throws for any
            // reason.
            string courseName = "";
            string getCourserID = courseID.ToString();
            Course course = null;
            try
            {
                course = service.Courses.Get(getCourserID).Execute();
            }
            catch
            {
                return courseName;
            }

            courseName = course.Name;
            return courseName;
        }

        protected UserProfile getUserProfile(ClassroomService service, string userID)
        {
            // Any exception from the profile lookup yields null, so a caller must be ready for a
            // null profile.
            try
            {
                UserProfile profile = service.UserProfiles.Get(userID).Execute();
                return profile;
            }
            catch
            {
                return null;
            }
        }

        // -------------------------------------------------------
        //                UPDATING ZENRETIX DB + FUNCTIONS 
        // -------------------------------------------------------

        protected bool updateZENRETIXCourseWork(ClassroomService service, long courseID, string teacherEmail, string yearXXYY, MySqlConnection myConnection, int teacherNum, int buildingNum, DataTable dt_assignments)
        {
            // Returns true only when the teacher's email is tied, in this building, to a section
            // whose GoogleCourseID equals courseID. Only then is Google coursework fetched and new
            // items turned into gradebook assignments. The caller uses the result to decide
            // whether to sync grades and max points.
            bool foundCourseMatch = false;
            string TeacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string teacherBuildingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNum);
            string GradebookAssignments = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, buildingNum);
            string GradebookCategories = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, buildingNum);

            // The email is escaped with MySqlHelper.EscapeString, with null treated as empty. The
            // join through the teacher-buildings table limits the match to teachers assigned to
            // buildingNum.
            DataTable dt_teacher = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT cs.GoogleCourseID, cs.CourseNum, tb.buildingNumber, t.TeacherNumber, cs.SectionID FROM " + TeacherTable + " t INNER JOIN " + CourseSections + " cs ON cs.Teacher = t.TeacherNumber INNER JOIN " + teacherBuildingTable + " tb ON t.TeacherNumber = tb.TeacherNumber  WHERE t.Email = '" + MySqlHelper.EscapeString(teacherEmail ?? "") + "' AND cs.GoogleCourseID = '" + courseID.ToString() + "' AND BuildingNumber = '" + buildingNum.ToString() + "';", myConnection);
            if (dt_teacher.Rows.Count > 0)
            {
                foundCourseMatch = true;

                DataTable dt_google_courseWork = getGoogleAssignmentsInCourse(service, courseID, myConnection);
                // dt_writeFileAssignments is shared across calls. The first course's table is
                // taken as it is, and later ones are merged in, preserving changes and adding any
                // new columns. btn_auto_import_click checks this field before writing the change
                // file.
                if (dt_writeFileAssignments == null)
                {
                    dt_writeFileAssignments = dt_google_courseWork;
                }
                else
                {
                    dt_writeFileAssignments.Merge(dt_google_courseWork, true, MissingSchemaAction.Add);
                }

                // Only the first matched row is used. If several sections share this Google
                // course, every new assignment goes to the first row's course and section.
                int CourseNum = Convert.ToInt16(dt_teacher.Rows[0]["CourseNum"]);
                int sectionID = Convert.ToInt16(dt_teacher.Rows[0]["SectionID"]);

                for (int i = 0; i < dt_google_courseWork.Rows.Count; i++)
                {
                    string google_course_work_id = dt_google_courseWork.Rows[i]["ID"].ToString();
                    // dt_assignments holds the building's gradebook rows that already carry a
                    // GoogleCourseWorkID. Coursework already imported is skipped, and only new
                    // items continue.
                    if (dt_assignments.Select("GoogleCourseWorkID = '" + EscapeFilterLiteral(google_course_work_id) + "'").Length == 0)
                    {
                        string assignmentName = dt_google_courseWork.Rows[i]["Name"].ToString();
                        string CreationDate = dt_google_courseWork.Rows[i]["CreationDate"].ToString();
                        string AssignmentDescription = dt_google_courseWork.Rows[i]["AssignmentDescription"].ToString();
                        string duedate = dt_google_courseWork.Rows[i]["DueDate"].ToString();
                        int Points = 0;
                        try
                        {
                            Points = Convert.ToInt16(dt_google_courseWork.Rows[i]["Points"]);
                        }
                        catch
                        {
                            // this is here if they Points is not in the assignment - comes as a blank entry instead of null, so this would result in a crash -- Points is still 0 so we can move on 
                        }

                        // Both tables are reloaded for every new coursework item, so
                        // LoadTermDateRanges may register its missing-dates alert on each pass.
                        DataTable dt_courses = LoadTeacherCourseSections(yearXXYY, myConnection, buildingNum, false, 0, false);
                        DataTable dtTermsList = LoadTermDateRanges(yearXXYY, myConnection, buildingNum);

                        // Rows for this course and section are ordered by GradeTermCode. The first
                        // term whose dates contain the due date is used, and the break below stops
                        // the search, so an assignment is written in at most one term.
                        DataRow[] rowsList = dt_courses.Select("CourseNumber=" + CourseNum.ToString() + " AND SectionID=" + sectionID.ToString(), "GradeTermCode");
                        foreach (DataRow description in rowsList)
                        {
                            int currentTermCode = Convert.ToInt16(description["GradeTermCode"]);

                            DataRow[] termRows = dtTermsList.Select("TermCode=" + currentTermCode.ToString(), "TermCode");
                            if (termRows.Length > 0)
                            {
                                string startTerm = termRows[0]["StartDate"].ToString();
                                string endTerm = termRows[0]["EndDate"].ToString();
                                if (startTerm.Length > 0 && endTerm.Length > 0)
                                {
                                    DateTime startTermDate = Convert.ToDateTime(startTerm);
                                    DateTime endTermDate = Convert.ToDateTime(endTerm);
                                    // If the due date string does not parse, the current time
                                    // stands in, so the assignment lands in whichever term
                                    // contains today.
                                    DateTime dtDueDate = DateTime.Now;
                                    try
                                    {
                                        dtDueDate = Convert.ToDateTime(duedate);
                                    }
                                    catch
                                    {
                                        //CONTINUE
                                    }

                                    // Both bounds are inclusive: a due date equal to the term's
                                    // start or end date counts as inside the term.
                                    if ((DateTime.Compare(dtDueDate, startTermDate) >= 0) && (DateTime.Compare(dtDueDate, endTermDate) <= 0))
                                    {
                                        // Lists every category of this Google course's section for
                                        // the current term. The course ID is numeric, so it is
                                        // concatenated without quotes.
                                        DataTable dt_category_check = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CategoryID, c.CategoryName FROM " + GradebookCategories + " c INNER JOIN " + CourseSections + " cs ON cs.SectionID = c.SectionID AND c.CourseNumber = cs.CourseNum WHERE cs.GoogleCourseID = " + courseID.ToString() + " AND c.GradeTermCode = " + currentTermCode.ToString() + ";", myConnection);

                                        int googleCategoryID = 0;
                                        // Imported coursework goes into a category named exactly
                                        // Google Classroom. That category is created for this term
                                        // when missing; otherwise its existing ID is reused.
                                        DataRow[] rows = dt_category_check.Select("CategoryName = 'Google Classroom'");
                                        if (rows.Length == 0)
                                        {
                                            googleCategoryID = createGoogleCategory(buildingNum, myConnection, teacherNum, CourseNum, sectionID, currentTermCode, yearXXYY);
                                        }
                                        else
                                        {
                                            googleCategoryID = Convert.ToInt16(rows[0]["CategoryID"]);
                                        }

                                        // This test uses the category list read before any
                                        // creation. If the term had no categories at all, a Google
                                        // Classroom category is created but this assignment is not
                                        // written for the term, and the loop moves on to the next
                                        // term.
                                        if (dt_category_check.Rows.Count != 0)
                                        {
                                            string maxPoints = Points.ToString();
                                            string COURSE_CATEGORY = googleCategoryID.ToString();
                                            
                                            // A name longer than 122 characters is cut to its
                                            // first 121 before emoji are removed. A name left
                                            // empty after cleaning gets a fixed placeholder.
                                            if (assignmentName.Length > 122)  // restric it to what ZENRETIX can take
                                                assignmentName = assignmentName.Substring(0, 121);

                                            assignmentName = CleanEmojiOut(assignmentName);

                                            if(assignmentName.Length == 0)
                                                assignmentName = "Assignment Name";      



                                            // The due date and the description are cleaned before
                                            // they are stored; the description goes through the
                                            // same emoji removal as the name.
                                            duedate = GalmeNia.Common_thread_safe.StringCleaner(duedate);
                                            AssignmentDescription = CleanEmojiOut(AssignmentDescription);

                                            string Assignment;
                                            // Stores the assignment with its maximum points, its
                                            // Google Classroom category and its Google coursework
                                            // ID. That ID is what lets dt_assignments recognise it
                                            // on later runs and lets grades be matched by
                                            // GoogleCourseWorkID.
                                            AddOrUpdateGradeBookAssignment(yearXXYY, myConnection, buildingNum, "0.0", duedate, maxPoints, "0", assignmentName, COURSE_CATEGORY, "0", google_course_work_id, AssignmentDescription, out Assignment);

                                            // Weights are recalculated right after the insert so
                                            // the new assignment is counted in the category
                                            // totals.
                                            updateCategoryAssignmentWeights(buildingNum, googleCategoryID, google_course_work_id, Points, yearXXYY, myConnection, teacherNum, CourseNum, sectionID);

                                            // Stops after the first matching term so the same
                                            // coursework is not added to a later term as well.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // skip because the due date is outside this term
                                    }
                                }
                                else
                                {
                                    // skip because dates are not set for this term
                                }
                            }
                            else
                            {
                                // skip because the terms list did not contain that entity -- which should not happen
                            }
                        }
                    }
                }
            }

            // The result depends only on whether the teacher and course matched, not on whether
            // any assignment was added.
            if (foundCourseMatch)
            { return true; }
            return false;
        }

        /// <summary>
        /// Copies Google grades into the scores table for one course and teacher. Existing scores
        /// that differ are updated and missing ones are inserted. Statements are collected into one
        /// string and run in batches at the end.
        /// </summary>
        protected void updateZENRETIXSubmittedGrades(ClassroomService service, long courseID, int teacherNum, string yearXXYY, MySqlConnection myConnection, int buildingNum, DataTable dt_students)
        {
            string TeacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string assignmentScoreTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Scores", yearXXYY, buildingNum);
            string assignmentTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, buildingNum);
            string categoryTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, buildingNum);
            string sectionsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNum);

            // Passing "-" as the coursework ID asks the Classroom API for submissions across all
            // coursework of the course; the CourseWorkID column tells the results apart.
            DataTable dt_google_assignments = getGoogleSubmittedAssignmentsInCourse(service, courseID, "-", myConnection);

            // Existing scores for this teacher's Google-linked assignments in sections tied to
            // this course, keyed by StuRefNum and GoogleCourseWorkID. This table decides between
            // UPDATE and INSERT.
            DataTable dt_student_assignments = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AssignmentID, s.Score, " +
                                                                    "a.CategoryID, s.StuRefNum, a.GoogleCourseWorkID " +
                                                                    "FROM " + categoryTable + " c JOIN " +
                                                                                TeacherTable + " t ON c.TeacherNumber = t.TeacherNumber AND t.TeacherNumber = '" + teacherNum.ToString() + "' JOIN " +
                                                                                assignmentTable + " a ON a.CategoryID = c.CategoryID AND a.GoogleCourseWorkID != '' JOIN " +
                                                                                assignmentScoreTable + " s ON a.AssignmentID = s.AssignmentID JOIN " +
                                                                                sectionsTable + " cs ON cs.CourseNum = c.CourseNumber AND cs.GoogleCourseID = '" + courseID.ToString() + "';", myConnection);

            // Every Google-linked assignment in the building. It supplies AssignmentID and
            // CategoryID when a student has no score yet.
            DataTable dt_zenretix_assignments = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                        "AssignmentID, CategoryID, GoogleCourseWorkID " +
                                                                        "FROM " + assignmentTable +
                                                                        " WHERE GoogleCourseWorkID != '';", myConnection);
            string sqlQuery = "";

            for (int i = 0; i < dt_google_assignments.Rows.Count; i++)
            {
                string google_assignment_id = dt_google_assignments.Rows[i]["CourseWorkID"].ToString();

                string studentEmail = dt_google_assignments.Rows[i]["Email"].ToString();
                // Submissions without a resolved email are skipped, as are ungraded ones below.
                // Apostrophes are doubled so the email fits the filter literal.
                if (studentEmail != "")
                {
                    if (studentEmail.Contains("'"))
                    {
                        studentEmail = studentEmail.Replace("'", "''");
                    }

                    string grade = dt_google_assignments.Rows[i]["Grade"].ToString();
                    if (grade != "")
                    {
                        // A grade that does not parse stays 0.0 and is still written as a score.
                        double convertedGrade = 0.0;
                        try
                        {
                            convertedGrade = Convert.ToDouble(grade);
                        }
                        catch
                        {
                            // continue -- it is 0.0
                        }

                        // Find the ZENRETIX student information to tie it to the student submission from Google
                        DataRow[] foundRow = dt_students.Select("EmailAddress = '" + studentEmail + "'");
                        // Exactly one local student must own the email. Zero or several matches
                        // are logged with the count, and the submission is skipped.
                        if (foundRow.Length == 1) // has to be one
                        {
                            if (foundRow.Length > 0)
                            {
                                long ZENRETIXStuNum = Convert.ToInt64(foundRow[0]["StuRefNum"]);

                                // Match google assignment with student grade
                                DataRow[] studentAssignment = dt_student_assignments.Select("StuRefNum = '" + ZENRETIXStuNum.ToString() + "' AND GoogleCourseWorkID = '" + EscapeFilterLiteral(google_assignment_id) + "'"); // gets the student's grade data
                                if (studentAssignment.Length > 0) // if the student is already hooked up to the grade
                                {
                                    // A score is rewritten only when it differs from Google's
                                    // grade, so unchanged scores produce no statement.
                                    if (Convert.ToDouble(studentAssignment[0]["Score"].ToString()) != convertedGrade)
                                    {
                                        string assignmentID = studentAssignment[0]["AssignmentID"].ToString();
                                        int categoryID = Convert.ToInt16(studentAssignment[0]["CategoryID"]);
                                        sqlQuery = sqlQuery + "UPDATE " + assignmentScoreTable + " SET Score = " + convertedGrade.ToString() + " WHERE StuRefNum = " + ZENRETIXStuNum.ToString() + " AND AssignmentID = " + assignmentID + " AND CategoryID = " + categoryID.ToString() + ";"; // update
                                    }
                                }
                                else // insert new assignment
                                {
                                    DataRow[] foundAssignment = dt_zenretix_assignments.Select("GoogleCourseWorkID = '" + EscapeFilterLiteral(google_assignment_id) + "'"); // get the assignment information from our local table
                                    // The insert happens only when exactly one local assignment
                                    // carries this coursework ID; otherwise no score is written
                                    // for it.
                                    if (foundAssignment.Length == 1)
                                    {
                                        string assignmentID = foundAssignment[0]["AssignmentID"].ToString();
                                        string categoryID = foundAssignment[0]["CategoryID"].ToString();

                                        sqlQuery = sqlQuery + "INSERT INTO " + assignmentScoreTable + " (StuRefNum, CategoryID, AssignmentID, Score) " +
                                            "VALUES(" + ZENRETIXStuNum.ToString() + ", " + categoryID + ", " + assignmentID + ", " + convertedGrade.ToString() + ");";
                                    }
                                }
                            }
                        }
                        else
                        {
                            sWriteToErrorLogFile("UpdateZENRETIXSubmittedGrades() means either no student or too many students with email (0 = no, >1 = too many) :: " + foundRow.Length.ToString(), myConnection);
                        }
                    }
                }
            }

            // The collected text is split on semicolons and resent in batches of up to 1000
            // statements, each batch in its own RunNonQueryTransaction call. The text ends with a
            // semicolon, so the last split element is empty and is excluded by Length - 1. For
            // example, 2500 statements run as batches of 1000, 1000 and 500.
            if (sqlQuery != "")
            {
                string execQuery = "";
                string[] qSplit = sqlQuery.Split(';');
                int i = 0;
                for (int x = 0; x < qSplit.Length - 1; x++)
                {
                    execQuery = execQuery + qSplit[x] + ";";
                    i += 1;
                    if (i >= 1000)
                    {
                        if (execQuery != "")
                        {
                            DataAccess_thread_safe.RunNonQueryTransaction(execQuery, myConnection);
                            execQuery = "";
                            i = 0;
                        }
                    }
                }
                // Sends whatever is left after the last full batch of 1000.
                if (i > 0)
                {
                    if (execQuery != "")
                    {
                        DataAccess_thread_safe.RunNonQueryTransaction(execQuery, myConnection);
                        execQuery = "";
                        i = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes AssignmentWeight for the newly imported Google assignment and, in points
        /// mode, for every assignment in the category. The category is read with its assignments
        /// through a LEFT JOIN, so the row count equals the number of assignments, the new one
        /// included. Rows[0] requires the category to exist.
        /// </summary>
        protected void updateCategoryAssignmentWeights(int buildingNum, int categoryID, string googleCourseWorkID, int maxPoints, string yearXXYY, MySqlConnection myConnection, int teacherNumber, int courseNum, int courseSection)
        {
            string gradebookAssignmentsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, buildingNum);
            string gradebookCategoriesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, buildingNum);
            string sqlQuery = "SELECT " +
                                "a.AssignmentID , " +
                                "a.AssignmentName , " +
                                "a.AssignmentPoints , " +
                                "a.AssignmentWeight , " +
                                "a.GoogleCourseWorkID, " +
                                "c.CategoryPoints , " +
                                "c.AssignmentWeights , " +
                                "c.CategoryID " +
                                "FROM " + gradebookCategoriesTable + " c " +
                                "LEFT JOIN " + gradebookAssignmentsTable + " a ON c.CategoryID = a.CategoryID " +
                                "WHERE c.CategoryID = " + categoryID.ToString() + ";";

            DataTable dt_get_category = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlQuery, myConnection);

            // Only the modes 1 and 2 are handled; any other value leaves every weight untouched.
            int CategoryAssignmentWeight = Convert.ToInt32(dt_get_category.Rows[0]["AssignmentWeights"]);      // 1 == Equal.....2 == Points
            double TotalCategoryWeight = Convert.ToDouble(dt_get_category.Rows[0]["CategoryPoints"]);

            double totalAssignmentsInCategory = dt_get_category.Rows.Count;
            string updateQuerry = "";
            string safeCourseWorkID = "'" + MySqlHelper.EscapeString(googleCourseWorkID ?? "") + "'";
            if (CategoryAssignmentWeight == 1)
            {
                double equal_weight = 0.0;
                // In equal mode, 100 is divided by the assignment count and rounded to one decimal
                // with halves away from zero; with 3 assignments the new one gets 33.3. Only the
                // Google assignment's row is updated here.
                if (totalAssignmentsInCategory > 0)
                    equal_weight = Math.Round((100 / totalAssignmentsInCategory), 1, MidpointRounding.AwayFromZero);

                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + gradebookAssignmentsTable + " SET AssignmentWeight = " + equal_weight.ToString() + " WHERE GoogleCourseWorkID = " + safeCourseWorkID +
                    " AND CategoryID = " + categoryID.ToString() + ";", myConnection);
            }
            if (CategoryAssignmentWeight == 2)  // by points
            {
                // The CategoryPoints read above does not yet include the new assignment, so its
                // points are added and saved. Each call adds them again, so this must run once per
                // newly created assignment.
                TotalCategoryWeight = TotalCategoryWeight + (double)maxPoints;
                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + gradebookCategoriesTable + " SET CategoryPoints = " +
                    TotalCategoryWeight.ToString() + " WHERE CategoryID = " + categoryID.ToString() +
                    " AND TeacherNumber = " + teacherNumber.ToString() + " AND CourseNumber = " + courseNum.ToString() +
                    " AND SectionID = " + courseSection.ToString() + ";", myConnection);

                // set the google currentAssignment (because it is not in the list)
                double currentAssignmentWeight = 0.0;
                if (TotalCategoryWeight > 0)
                    currentAssignmentWeight = Math.Round(((double)maxPoints / TotalCategoryWeight) * 100.0, 1, MidpointRounding.AwayFromZero);

                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + gradebookAssignmentsTable + " SET AssignmentWeight = " + currentAssignmentWeight.ToString() + " WHERE GoogleCourseWorkID = " + safeCourseWorkID +
                    " AND CategoryID = " + categoryID.ToString() + ";", myConnection);

                // update the other assignments in the category UPDATES REQUIRED
                DataTable dt_get_all_category_assignments = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlQuery, myConnection);
                for (int i = 0; i < dt_get_all_category_assignments.Rows.Count; i++)
                {
                    int assignmentID = Convert.ToInt32(dt_get_all_category_assignments.Rows[i]["AssignmentID"]);
                    double assignmentPoints = Convert.ToDouble(dt_get_all_category_assignments.Rows[i]["AssignmentPoints"]);
                    double assignment_weight = 0.0;
                    if (TotalCategoryWeight > 0)
                        assignment_weight = Math.Round((assignmentPoints / TotalCategoryWeight) * 100.0, 1, MidpointRounding.AwayFromZero);

                    // All per-assignment updates are joined into one string and sent in a single
                    // transaction call.
                    updateQuerry = updateQuerry + "UPDATE " + gradebookAssignmentsTable + " SET AssignmentWeight = " + assignment_weight.ToString() + 
                        " WHERE AssignmentID = " + assignmentID.ToString() + " AND CategoryID = " + categoryID.ToString() + ";";
                }
                if (updateQuerry != "")
                {
                    DataAccess_thread_safe.RunNonQueryTransaction(updateQuerry, myConnection);
                }
            }
        }

        /// <summary>
        /// Runs the whole sync when the button is pressed. The school year comes from the session
        /// key currentSQLYear, and reading a missing key throws here.
        /// </summary>
        protected void btn_auto_import_click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            // One connection is created here and passed to every helper and query of this run.
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            lbl_save_successful.Visible = false;

            string vendors = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            string teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string teacherBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

            // Nothing happens unless the integrations table has a row for the Google Classroom
            // vendor with IsEnabled set to 0 or 1.
            DataTable dt_vendor_info = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + vendors + " WHERE IsEnabled IN (0,1) AND VendorID=" + SystemVendors.GoogleClassroom.ToString("D") + ";", myConnection);

            if (dt_vendor_info.Rows.Count != 0)
            {
                DataTable dt_buildings_included = LoadBuildingsIncluded(myConnection, yearXXYY);
                DataTable dt_sync = LoadSyncInclusion(myConnection);
                // The Classroom service is built once and shared by both import and export.
                ClassroomService service = GetService(myConnection);

                bool import = true;
                // The Import and Export rows must exist in the sync table, since [0] is read
                // directly. A Checked value that does not parse falls back to import on and export
                // off.
                if (!Boolean.TryParse(dt_sync.Select("Sync = 'Import'")[0]["Checked"].ToString(), out import))
                {
                    import = true;
                }


                bool export = false;
                if (!Boolean.TryParse(dt_sync.Select("Sync = 'Export'")[0]["Checked"].ToString(), out export))
                {
                    export = false;
                }

                if (import)
                {
                    // Teachers and student emails for the whole year are loaded once and reused
                    // for every building and course.
                    DataTable dt_teachers = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT TeacherNumber, Email FROM " + teachers + ";", myConnection);

                    string studentEmailTbl = "StuContactRefOther";
                    string studenttable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                    DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum, stuC.EmailAddress FROM " + studenttable + " s INNER JOIN " + studentEmailTbl + " stuC ON stuC.StuRefNum = s.StuRefNum;", myConnection);

                    // All Google courses are fetched once. Each building then keeps only those
                    // whose ID appears on one of its course sections.
                    DataTable dt_all_courses = getAllGoogleCourses(service, myConnection);

                    for (int j = 0; j < dt_buildings_included.Rows.Count; j++)
                    {
                        if (Convert.ToBoolean(dt_buildings_included.Rows[j]["Checked"]) == true)
                        {
                            int zenretixBuildingNum = Convert.ToInt16(dt_buildings_included.Rows[j]["DbBuildingNumber"]);

                            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, zenretixBuildingNum);
                            string GradebookAssignments = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, zenretixBuildingNum);

                            // CHECK COURSES FROM GOOGLE TO SEE IF IT MATCHES OUR GOOGLE COURSE IN THIS BUILDING - IF IT DOES UPDATE 
                            DataTable dt_google_courses = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT GoogleCourseID FROM " + CourseSections + " WHERE GoogleCourseID != '';", myConnection);
                            // Loaded once per building before any course is processed. This is the
                            // list of already linked assignments that updateZENRETIXCourseWork
                            // uses to decide which coursework is new.
                            DataTable dt_google_assignments = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AssignmentID, CategoryID, GoogleCourseWorkID FROM " + GradebookAssignments + " WHERE GoogleCourseWorkID != '';", myConnection);

                            for (int courseIndex = 0; courseIndex < dt_all_courses.Rows.Count; courseIndex++)
                            {
                                long courseID = Convert.ToInt64(dt_all_courses.Rows[courseIndex]["CourseID"]);
                                DataRow[] foundCourse_row = dt_google_courses.Select("GoogleCourseID = '" + courseID.ToString() + "'");
                                if (foundCourse_row.Length > 0)
                                {
                                    // FIND ALL TEACHERS IN COURSE ON GOOGLE AND SEE WHICH ONES ARE IN OUR SYSTEM -- THESE PEOPLE ARE WHO YOU NEED TO UPDATE -- ANYONE ELSE WILL BE ERROR
                                    DataTable dt_teachersInGoogleCourse = getGoogleTeacherInCourse(service, courseID, myConnection);
                                    // Google teachers without a matching local email are skipped.
                                    // For each match, coursework runs first, then grades, then max
                                    // points, so scores can attach to assignments created in the
                                    // same pass.
                                    for (int indexTeacher = 0; indexTeacher < dt_teachersInGoogleCourse.Rows.Count; indexTeacher++) // for each update all grades for their students
                                    {
                                        string teacherEmail = dt_teachersInGoogleCourse.Rows[indexTeacher]["Email"].ToString();
                                        DataRow[] rows = dt_teachers.Select("Email = '" + EscapeFilterLiteral(teacherEmail) + "'");

                                        if (rows.Length > 0)
                                        {
                                            int teacherNum = Convert.ToInt16(rows[0]["TeacherNumber"]);
                                            if (updateZENRETIXCourseWork(service, courseID, teacherEmail, yearXXYY, myConnection, teacherNum, zenretixBuildingNum, dt_google_assignments))
                                            {
                                                updateZENRETIXSubmittedGrades(service, courseID, teacherNum, yearXXYY, myConnection, zenretixBuildingNum, dt_students);

                                                // Update the Category Max Points (requires recalculation of the assignments points
                                                updateZENRETIXAssignmentMaxPoints(service, courseID, yearXXYY, myConnection, zenretixBuildingNum);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    lbl_success.Visible = true;
                }

                // The change file is written only when both shared tables were filled during this
                // request.
                if(dt_writeFileSubmittedAssignments != null && dt_writeFileAssignments != null)
                {
                    ChangesMadeInZENRETIXFile(yearXXYY, myConnection);
                }

                if (export)
                {
                    // The client number of the first building listed is passed to course creation
                    // for every building.
                    int firstBuildingClientNum = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
                    for (int i = 0; i < dt_buildings_included.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dt_buildings_included.Rows[i]["Checked"]) == true)
                        {
                            int ZENRETIXBuildingNum = Convert.ToInt16(dt_buildings_included.Rows[i]["DbBuildingNumber"]);

                            // Update Google Courses
                            UpdateGoogleCourses(service, yearXXYY, ZENRETIXBuildingNum, myConnection, firstBuildingClientNum);
                        }
                    }
                    lbl_success.Visible = true;
                }
            }

        }

        /// <summary>
        /// Makes a value fit inside a single-quoted DataTable.Select filter by doubling
        /// apostrophes, so a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string EscapeFilterLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Creates a Google class for each section in this building that has no GoogleCourseID yet.
        /// Each section must have a teacher with an email and a nonzero term, a period other than
        /// 255, and a course with a grading scheme.
        /// </summary>
        protected void UpdateGoogleCourses(ClassroomService service, string yearXXYY, int ZENRETIXBuildingNum, MySqlConnection myConnection, int first_building_client_num)
        {
            // Use ZENRETIX to update Google //
            // set tables
            string TeacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, ZENRETIXBuildingNum);
            string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, ZENRETIXBuildingNum);
            string lookupTableName = "Static_Terms";

            DataTable dt_courses = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                   "SELECT cs.SectionID, c.CourseName, cs.Teacher, cs.TermCode, cs.CourseNum, t.Email, cs.Room, cs.Period, term.TermCodeDesc " +
                   " FROM " + CourseSections + " cs " +
                   "INNER JOIN " + Courses + " c ON cs.CourseNum = c.CourseNum " +
                   "INNER JOIN " + TeacherTable + " t ON cs.Teacher = t.TeacherNumber " +
                   "JOIN " + lookupTableName + " term ON cs.TermCode = term.TermCode " +
                   "WHERE cs.GoogleCourseID IS NULL AND t.Email != '' AND c.CourseTermType <> 0 AND cs.TermCode <> 0 AND cs.Period <> 255 AND " +
                   "cs.TermCode IS NOT NULL AND cs.Period IS NOT NULL AND t.Teacher <> '' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID <> 0", myConnection);

            for (int i = 0; i < dt_courses.Rows.Count; i++)
            {
                // The fallback name applies only if reading CourseName throws.
                string courseNameUnmodified = "Unassigned Course Name";
                try
                {
                    courseNameUnmodified = dt_courses.Rows[i]["CourseName"].ToString();
                }
                catch
                {
                    // unassigned
                }
                string courseName = courseNameUnmodified;
                string email = dt_courses.Rows[i]["Email"].ToString();
                int section = Convert.ToInt16(dt_courses.Rows[i]["SectionID"]);
                int teacher = Convert.ToInt16(dt_courses.Rows[i]["Teacher"]);
                int term = Convert.ToInt16(dt_courses.Rows[i]["TermCode"]);
                string room = dt_courses.Rows[i]["Room"].ToString();
                int crs = Convert.ToInt16(dt_courses.Rows[i]["CourseNum"]);
                string terms = dt_courses.Rows[i]["TermCodeDesc"].ToString();
                string period = dt_courses.Rows[i]["Period"].ToString();

                string ownerID = "";
                // An empty response counts as failure and the section stays unlinked, so it is
                // offered again on the next export.
                string response = createGoogleClass(service, courseName, section, ownerID, "", room, email, period, terms, myConnection, yearXXYY, first_building_client_num);
                if (response != "")
                {
                    // The response must be the numeric course ID. It is saved on the section row
                    // identified by course, section, teacher and term, which also drops that row
                    // from the next export's query.
                    long googeCourseID = Convert.ToInt64(response);
                    DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + CourseSections +
                        " SET GoogleCourseID = " + googeCourseID.ToString() +
                        " WHERE CourseNum = " + crs.ToString() +
                        " AND SectionID = " + section.ToString() +
                        " AND Teacher = " + teacher.ToString() +
                        " AND TermCode = " + term.ToString() + ";", myConnection);


                    // now put the students in
                    PutStudentsInGoogleCourse(service, googeCourseID, yearXXYY, ZENRETIXBuildingNum, myConnection, teacher, crs, section);
                }
            }
        }

        protected void PutStudentsInGoogleCourse(ClassroomService service, long gCourseID, string yearXXYY, int ZENRETIXBuildingNum, MySqlConnection myConnection, int teacher_number, int course_number, int course_section_id)
        {
            // set tables
            string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string teachersTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string scheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, ZENRETIXBuildingNum);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, ZENRETIXBuildingNum);
            string emailTable = "StuContactRefOther";

            // Selects the distinct emails of member students in this building who are scheduled
            // into the given course and section under this teacher. They are ordered by last name
            // ignoring apostrophes, then first and middle name, and each is added to the Google
            // course one at a time.
            DataTable dt_student = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT DISTINCT stu.EmailAddress " +
                "FROM " + studentsTable + " st " +
                "JOIN " + scheduleGradesTable + " g ON st.StuRefNum = g.StuRefNum " +
                "JOIN " + CourseSections + " cs ON cs.CourseNum = g.Courses AND cs.SectionID = g.Sections " +
                "JOIN " + emailTable + " stu ON stu.StuRefNum = st.StuRefNum " +
                "LEFT JOIN " + teachersTable + " t ON st.HomeRoom = t.TeacherNumber " +
                "WHERE cs.CourseNum = " + course_number.ToString() + " AND cs.SectionID = " + course_section_id.ToString() + " AND cs.Teacher = " + teacher_number.ToString() + " AND st.DbBuildingNumber = " + ZENRETIXBuildingNum.ToString() + " AND st.IsMember = 1 " +
                "ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;", myConnection);

            for (int i = 0; i < dt_student.Rows.Count; i++)
            {
                string email = dt_student.Rows[i]["EmailAddress"].ToString();
                addStudentToGoogleCourse(service, gCourseID, email, myConnection);
            }
        }
    }
}
