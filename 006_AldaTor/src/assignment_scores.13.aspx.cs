/*
 * Moves OpenLMS (Moodle) course data into the gradebook for one teacher. Two converters flatten
 * the web-service results into DataTables: one row per assignment, and one row per student grade
 * item. ImportPotentialNewOpenLMSAssignments adds an assignment whose due date falls inside a term
 * of a matching course section, filing it under an "OpenLMS" category.
 * ImportPotentialNewOpenLMSAssignmentScores matches grades to assignments through
 * GoogleCourseWorkID and queues UPDATE or INSERT statements that run in batches. Assignments
 * should be imported before scores, because a score whose course work ID has no assignment row is
 * not inserted. CheckIfOpenLMSIntegrationIsOn only decides whether the import placeholder is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using ZENRETIXFunctions;
using AldaTor;
using System.Data;
using System.Linq;
using G = Google.Apis.Classroom.v1.Data;
using Newtonsoft.Json;
using System.Web.UI.WebControls;
using System.Linq.Expressions;

public partial class Scores_assignment_scores : Page
{
    /// <summary>
    /// Import controls, shown or hidden by CheckIfOpenLMSIntegrationIsOn depending on the building
    /// and on an Integrations row.
    /// </summary>
    protected PlaceHolder ph_openLMS_import;

    /// <summary>
    /// Produces one row for each assignment across every course in the list. Rows are keyed by the
    /// OpenLMS course ID and assignment ID, which ImportPotentialNewOpenLMSAssignments later
    /// matches on. zenretix_courseID and AssignmentDescription are written as empty strings.
    /// </summary>
    protected DataTable ConvertMoodleAssignmentListToDataTable(MoodleCourseAssignments assignment_list)
    {
        DataTable dt_assignments = new DataTable();
        dt_assignments.Columns.Add("zenretix_courseID");
        dt_assignments.Columns.Add("OpenLMS_courseID");
        dt_assignments.Columns.Add("ID", typeof(string));
        dt_assignments.Columns.Add("Name", typeof(string));
        dt_assignments.Columns.Add("dueDate", typeof(string));
        dt_assignments.Columns.Add("Points", typeof(string));
        dt_assignments.Columns.Add("CreationDate", typeof(string));
        dt_assignments.Columns.Add("AssignmentDescription", typeof(string));
        DataRow row;

        List<MoodleCoursesReturned> course_list = assignment_list.courses;
        for (int i = 0; i < course_list.Count; i++)
        {
            string course_id = course_list[i].id;
            List<MoodleAssignments> assignments = course_list[i].assignments;
            for (int j = 0; j < assignments.Count; j++)
            {
                string assignment_id = assignments[j].id;
                string duedate = UnixTimeStampToDateTime(Convert.ToDouble(assignments[j].duedate)).ToString("d");                //parse unix time stamp to date
                string points = assignments[j].grade; // Points
                string details = "";
                string zenretix_courseID = "";
                string name = assignments[j].name;
                // Names longer than 122 characters are cut to their first 121; for example, 130
                // characters become 121. A name of exactly 122 characters is kept whole.
                if (name.Length > 122)
                {
                    name = name.Substring(0, 121);
                }
                // Emoji removal and trimming run after the cut, so the result may be shorter
                // still. A name made only of emoji or spaces falls back to the placeholder name
                // below.
                name = CleanEmojiOut(name).Trim();
                if (name.Length == 0)
                {
                    name = "OpenLMS Assignment Name";
                }
                row = dt_assignments.NewRow();
                row["zenretix_courseID"] = zenretix_courseID;
                row["OpenLMS_courseID"] = course_id;
                row["ID"] = assignment_id;
                row["Name"] = name;
                row["dueDate"] = duedate;
                row["Points"] = points;
                row["AssignmentDescription"] = details; 
                dt_assignments.Rows.Add(row);
            }
        }
        return dt_assignments;
    }

    /// <summary>
    /// Starts from midnight on 1 January 1970 UTC, adds the seconds and converts the result to the
    /// server's local time zone. For example, 86400 gives 2 January 1970 00:00 UTC, shown as the
    /// matching local time.
    /// </summary>
    public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
    {
        // Unix timestamp is seconds past epoch
        System.DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
        dateTime = dateTime.AddSeconds(unixTimeStamp).ToLocalTime();
        return dateTime;
    }

    /// <summary>
    /// Flattens grade reports into one row per student per graded item, taking the student and
    /// course identifiers from each user entry; Email is always blank. CourseWorkID holds the item
    /// instance, which the score import compares with GoogleCourseWorkID.
    /// </summary>
    protected DataTable ConvertMoodleScoreListToDataTable(List<MoodleCourseGrades> grades_list)
    {
        DataTable dt_submissions = new DataTable();
        dt_submissions.Columns.Add("zenretix_courseID");
        dt_submissions.Columns.Add("OpenLMS_courseID");
        dt_submissions.Columns.Add("Grade", typeof(string));
        dt_submissions.Columns.Add("Email", typeof(string));
        dt_submissions.Columns.Add("zenretix_studentID", typeof(string));
        dt_submissions.Columns.Add("CourseWorkID", typeof(string));
        DataRow row;

        //course
        for (int i = 0; i < grades_list.Count; i++)
        {
            //Student/User
            List<MoodleUserGradeInformation> grade_information = grades_list[i].usergrades;
            for (int j = 0; j < grade_information.Count; j++)
            {
                //grades
                List<MoodleUserGradeItemInformation> gradeitems = grade_information[j].gradeitems;
                // useridnumber becomes zenretix_studentID, the value the score import matches
                // against the studentID column of the Students table.
                string zenretix_studentID = grade_information[j].useridnumber; //zenretix_studentID
                string zenretix_courseID = grade_information[j].courseidnumber;
                string open_lms_CourseID = grade_information[j].courseid;
                // With the Count - 1 bound, the last item in each list is never copied. With an
                // empty list the bound is -1 and the loop does not run.
                for (int k = 0; k < gradeitems.Count - 1; k++) // -1 because Total is returned as an item
                {
                    string iteminstance = gradeitems[k].iteminstance; // instance (AKA AssignmentID on OpenLMS server)
                    // Items without an instance are skipped, so every row produced can be compared
                    // with a stored course work ID.
                    if (!string.IsNullOrEmpty(iteminstance)) //OpenLMS instance ID aka OpenLMS assignment ID
                    {
                        string graderaw = gradeitems[k].graderaw; //grade
                        row = dt_submissions.NewRow();
                        row["zenretix_courseID"] = zenretix_courseID;
                        row["OpenLMS_courseID"] = open_lms_CourseID;
                        row["Grade"] = graderaw;  //grade
                        row["Email"] = "";
                        row["zenretix_studentID"] = zenretix_studentID;
                        row["CourseWorkID"] = iteminstance;
                        dt_submissions.Rows.Add(row);
                    }
                }
            }
        }
        return dt_submissions;
    }

    /// <summary>
    /// For each incoming assignment, looks up the teacher's sections linked to its OpenLMS course
    /// and any gradebook assignment already carrying its ID. Only unknown assignments tied to at
    /// least one section go on. Sections are tried in GradeTermCode order, and the first one whose
    /// term contains the due date is used. The assignment is filed under an "OpenLMS" category,
    /// which is created on demand.
    /// </summary>
    protected void ImportPotentialNewOpenLMSAssignments(DataTable dt_assignments, DataTable dt_teacher_courses, int teacher_number, string yearXXYY)
    {
        // Compare the items in the tables by matching based on assignment ID and teacher number.
        // Add new assignments for the current term

        //Retrieve date ranges from SQL
        DataTable dt_term_dates = LoadTermDateRanges(yearXXYY);

        DateTime current_date = System.DateTime.Today;

        // Table names are resolved per year and building, so both queries read the current
        // gradebook tables.
        string gradebook_assignments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebook_categories_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        // Lists the teacher's existing assignments with their course IDs. The result serves the
        // duplicate check by GoogleCourseWorkID and the later check by GoogleCourseID.
        string sql = "SELECT ga.GoogleCourseWorkID, ga.AssignmentName, cs.GoogleCourseID " +
            "FROM " + gradebook_assignments_table + " ga " +
            "JOIN " + gradebook_categories_table + " gc " +
            "ON gc.CategoryID = ga.CategoryID " +
            "JOIN " + course_sections_table + " cs " +
            "ON cs.SectionID = gc.SectionID AND cs.CourseNum = gc.CourseNumber " +
            "WHERE gc.TeacherNumber = " + teacher_number + ";";
        DataTable dt_teacher_assignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql); //contains assignments the user currently has in the gradebook

        // Categories per section for this teacher; later searched only for a category named
        // "OpenLMS".
        sql = "SELECT DISTINCT cs.SectionID, cs.CourseNum, cs.GoogleCourseID, c.CategoryID, c.CategoryName " +
            "FROM " + gradebook_categories_table + " c " +
            "INNER JOIN " + course_sections_table + " cs " +
            "ON cs.SectionID = c.SectionID AND c.CourseNumber = cs.CourseNum " +
            "WHERE c.TeacherNumber = " + teacher_number + ";";
        DataTable dt_course_categories = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        foreach (DataRow assignment_row in dt_assignments.Rows)
        {
            string open_lms_course_id = assignment_row["OpenLMS_courseID"].ToString();
            string assignmentID = assignment_row["ID"].ToString();
            // Sorting by GradeTermCode makes the loop below try terms in ascending order. Quotes
            // are doubled so the ID can sit inside the filter literal.
            DataRow[] dr_list_course_info = dt_teacher_courses.Select("GivenIntegrationID = '" + open_lms_course_id.Replace("'", "''") + "'", "GradeTermCode");
            DataRow[] dr_list_assignments = dt_teacher_assignments.Select("GoogleCourseWorkID = '" + assignmentID.Replace("'", "''") + "'");

            if (dr_list_course_info.Length > 0)
            {
                // An assignment whose ID is already stored as a GoogleCourseWorkID is left alone,
                // so rerunning the import does not add it twice.
                if (dr_list_assignments.Length == 0)
                {
                    //split the course section into 3 identifiers XX YY Z
                    string sectionIdentifiers = dr_list_course_info[0]["CourseNumberSection"].ToString();
                    // CourseNumberSection must contain "X" and then "Y". For example, "12X34Y5"
                    // gives 12 before the X and 34 between X and Y, and the part after Y must also
                    // parse as an integer or Convert throws. If "X" is missing, IndexOf returns -1
                    // and Substring throws.
                    int indexX, indexY;
                    indexX = sectionIdentifiers.IndexOf("X");
                    indexY = indexX + 1;
                    int indexZ = sectionIdentifiers.IndexOf("Y");
                    int indexZPlus1 = indexZ + 1;
                    //3 variables used to break up the 3 sections of the section number
                    int strlen = sectionIdentifiers.Length;
                    int teacherNum = Convert.ToInt32(sectionIdentifiers.Substring(0, indexX));
                    int courseNum = Convert.ToInt32(sectionIdentifiers.Substring(indexY, indexZ - indexY));

                    Convert.ToInt32(sectionIdentifiers.Substring(indexZPlus1, strlen - indexZPlus1));


                    //values
                    string name = assignment_row["Name"].ToString();
                    string assignment_id = assignment_row["ID"].ToString();
                    string maxpoints = assignment_row["Points"].ToString();
                    // DataTable column lookup falls back to a case-insensitive match, so "DueDate"
                    // finds the "dueDate" column written by the converter. The short date string
                    // is parsed back in the current culture.
                    DateTime duedate = Convert.ToDateTime(assignment_row["DueDate"]);
                    string assignmentdescription = assignment_row["AssignmentDescription"].ToString();

                    // Each section row for the course is tried in turn. A section whose term does
                    // not contain the due date moves on to the next, and the break below stops
                    // after the first section that adds the assignment.
                    foreach (DataRow course_row in dr_list_course_info)
                    {
                        int grade_term_code = System.Convert.ToInt16(course_row["GradeTermCode"]);

                        // Term dates come from LoadTermDateRanges. Only the first matching row is
                        // used, and a term with a blank start or end date is skipped.
                        DataRow[] dr_date_ranges = dt_term_dates.Select("TermCode=" + grade_term_code, "TermCode");

                        if (dr_date_ranges.Length > 0)
                        {
                            string start_date = dr_date_ranges[0]["StartDate"].ToString();
                            string end_date = dr_date_ranges[0]["EndDate"].ToString();

                            if (start_date.Length > 0 && end_date.Length > 0)
                            {
                                DateTime start_date_for_term = Convert.ToDateTime(start_date);
                                DateTime end_date_for_term = Convert.ToDateTime(end_date);

                                // Both ends of the range are inclusive: with a term from 1
                                // September to 20 January, a due date of 20 January qualifies and
                                // 21 January does not.
                                if (DateTime.Compare(duedate, start_date_for_term) >= 0 && DateTime.Compare(duedate, end_date_for_term) <= 0)
                                {

                                    //the due date of the assignment is in the section's term. Save it.

                                    //if the section does not have this category create it
                                    DataRow[] dr_category_exists = dt_course_categories.Select("CategoryName = 'OpenLMS'");
                                    //needed to pass in teacher, cournum,and section as ints
                                    int tempIntTN = Convert.ToInt32(teacherNum);
                                    int tempIntYY = Convert.ToInt32(courseNum);

                                    int category_id;
                                    // The category is found by name only, so an existing "OpenLMS"
                                    // category is reused. Otherwise one is created with the two
                                    // numbers parsed above and this term code.
                                    if (dr_category_exists.Length == 0)
                                    {
                                        //create category for the OpenLMS aggregate course assignments
                                        string categoryName = "OpenLMS";
                                        category_id = CreateIntegrationCategory(teacher_number, tempIntTN, tempIntYY, grade_term_code, categoryName, yearXXYY);
                                    }
                                    else
                                    {
                                        category_id = System.Convert.ToInt16(dr_category_exists[0]["CategoryID"]);
                                    }

                                    // The assignment is added only when the teacher has no
                                    // gradebook assignment at all linked to this OpenLMS course
                                    // ID.
                                    DataRow[] dr_courses = dt_teacher_assignments.Select("GoogleCourseID = '" + open_lms_course_id.Replace("'", "''") + "'");

                                    if (dr_courses.Length == 0)
                                    {
                                        string category_id_string = category_id.ToString();
                                        string score_ids;
                                        // Passes the OpenLMS assignment ID, name, due date, points
                                        // and description. The score IDs returned through the out
                                        // parameter go straight into the weight update.
                                        AddOrUpdateGradeBookAssignment(yearXXYY, "0.0", duedate.ToString("d"), maxpoints, "0", name, category_id_string, "0", assignment_id, assignmentdescription, out score_ids);
                                        // Convert.ToInt32 needs maxpoints to be a whole-number
                                        // string such as "10"; "10.5" throws.
                                        updateCategoryAssignmentWeights(category_id, score_ids, Convert.ToInt32(maxpoints), teacher_number, tempIntTN, tempIntYY);

                                        break; //break out of foreach (DataRow course_row ...) loop since the assignment has been added. Don't need to add the assignment to the category gradesheet for every course.
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }
    }
    /// <summary>
    /// Brings OpenLMS grades into Gradebook_Scores and returns how many UPDATE or INSERT statements
    /// were queued. The three lookup tables are loaded once, so each incoming row is matched in
    /// memory with DataTable.Select rather than by a query per row.
    /// </summary>
    protected int ImportPotentialNewOpenLMSAssignmentScores(DataTable dt_assignment_scores, DataTable dt_teacher_courses, int teacher_number, string yearXXYY)
    {
        string sysinfo_teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string gradebook_scores_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string gradebook_assignments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebook_categories_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");

        //get scores and assignments for OpenLMS aggregated courseworks (the little dumping ground classes)
        string sql = "SELECT a.AssignmentID, s.Score, a.CategoryID, s.StuRefNum, a.GoogleCourseWorkID " +
            "FROM " + gradebook_categories_table + " c " +
            "JOIN " + sysinfo_teachers_table + " t " +
            "ON c.TeacherNumber = t.TeacherNumber " +
            "AND t.TeacherNumber = '" + teacher_number + "' " +
            "JOIN " + gradebook_assignments_table + " a " +
            "ON a.CategoryID = c.CategoryID " +
            "AND a.GoogleCourseWorkID != '' " +
            "JOIN " + gradebook_scores_table + " s " +
            "ON a.AssignmentID = s.AssignmentID " +
            "JOIN " + course_sections_table + " cs " +
            "ON cs.CourseNum = c.CourseNumber AND cs.SectionID = c.SectionID;";
        // Current scores on linked assignments for this teacher. A match on StuRefNum and
        // GoogleCourseWorkID means the score already exists and may need updating.
        DataTable dt_current_gradebook_openlms_scores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        sql = "SELECT StuRefNum, studentID " +
             "FROM " + students_table + ";";
        // Maps the OpenLMS student ID number to StuRefNum.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        sql = "SELECT AssignmentID, CategoryID, GoogleCourseWorkID " +
            "FROM " + gradebook_assignments_table + " " +
            "WHERE GoogleCourseWorkID != '';";
        // Every linked assignment in the year, not only this teacher's; used to find where a
        // missing score is inserted.
        DataTable dt_assignments = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        string sql_batch_update = "";
        int num_values_modified = 0;
        for (int i = 0; i < dt_assignment_scores.Rows.Count; i++)
        {
            // CourseWorkID must be numeric; otherwise Convert.ToInt32 throws and the method stops
            // before any SQL runs.
            int course_work_id_check = System.Convert.ToInt32(dt_assignment_scores.Rows[i]["CourseWorkID"]);
            string students_id = dt_assignment_scores.Rows[i]["zenretix_studentID"].ToString();
            // Rows with no student ID or no grade are skipped.
            if (students_id != "")
            {
                string grade_value = dt_assignment_scores.Rows[i]["Grade"].ToString();
                if (grade_value != "")
                {
                    // A grade that fails to parse leaves the value at 0, and that 0 is still
                    // compared and written.
                    double score_double_value = 0;
                    try
                    {
                        score_double_value = Convert.ToDouble(grade_value);
                    }
                    catch { }


                    // Exactly one student must match; zero or several matches skip the row.
                    DataRow[] dr_student_stu_ref_num = dt_students.Select("StudentID = '" + students_id.Replace("'", "''") + "'");
                    if (dr_student_stu_ref_num.Length == 1)
                    {
                        Int64 student_stu_ref_num = System.Convert.ToInt64(dr_student_stu_ref_num[0]["StuRefNum"]);

                        DataRow[] dr_scores = dt_current_gradebook_openlms_scores.Select("StuRefNum = '" + student_stu_ref_num.ToString() + "' AND GoogleCourseWorkID = '" + course_work_id_check.ToString() + "'");
                        if (dr_scores.Length > 0)
                        {
                            double currentscore = System.Convert.ToDouble(dr_scores[0]["Score"].ToString());
                            // Only a changed score is written, so unchanged grades do not count
                            // toward the returned total.
                            if (currentscore != score_double_value) //update score in gradebook
                            {
                                string assignment_id = dr_scores[0]["AssignmentID"].ToString();
                                int category_id = System.Convert.ToInt16(dr_scores[0]["CategoryID"]);
                                sql_batch_update += "UPDATE " + gradebook_scores_table + " " +
                                    "SET Score = " + score_double_value + " " +
                                    "WHERE StuRefNum = " + student_stu_ref_num.ToString() + " " +
                                    "AND AssignmentID = " + assignment_id + " " +
                                    "AND CategoryID = " + category_id.ToString() + ";";
                                num_values_modified += 1;
                            }
                        }
                        else
                        {
                            //Score does not exist and needs to be inserted
                            DataRow[] dr_assignments = dt_assignments.Select("GoogleCourseWorkID = '" + course_work_id_check.ToString() + "'");
                            // An insert needs exactly one assignment with this course work ID;
                            // with none or several, the score is dropped.
                            if (dr_assignments.Length == 1)
                            {
                                string assignment_id = dr_assignments[0]["AssignmentID"].ToString();
                                string category_id_string = dr_assignments[0]["CategoryID"].ToString();

                                sql_batch_update += "INSERT INTO " + gradebook_scores_table + " " +
                                "(StuRefNum, CategoryID, AssignmentID, Score) " +
                                "VALUES(" + student_stu_ref_num.ToString() + ", " + category_id_string + ", " + assignment_id + ", " + score_double_value.ToString() + ");";
                                num_values_modified += 1;
                            }
                        }
                    }
                }
            }
        }
        if (sql_batch_update != "")
        {
            //go through the string and separate out the sql commands using the ";" as separators. Put 1000 commands into the sql_batch_update string
            //then run the query. Clear the string and repeat for all the commands.
            string sql_short_batch = "";
            // Every statement ends in ';', so the split leaves an empty last element, which the
            // loop bound leaves out.
            string[] sql_items = sql_batch_update.Split(';');
            int batch_counter = 0;
            // Statements are regrouped into batches of at most 1000. For example, 2500 statements
            // run as 1000, 1000 and 500, each passed to RunNonQueryTransaction.
            for (int i = 0; i < sql_items.Length - 1; ++i)
            {
                sql_short_batch += sql_items[i] + ";";
                ++batch_counter;
                if (batch_counter >= 1000)
                {
                    if (sql_short_batch != "")
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(sql_short_batch);
                        sql_short_batch = "";
                        batch_counter = 0; //reset batch count
                    }
                }
            }
            // Sends whatever is left after the last full batch of 1000.
            if (batch_counter > 0)
            {
                //remainder of sql items
                if (sql_short_batch != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(sql_short_batch);
                    sql_short_batch = "";
                    batch_counter = 0; //reset batch count
                }
            }
        }
        // Returns the number of queued statements; zero when nothing differed or nothing could be
        // matched.
        return num_values_modified;
    }
    /// <summary>
    /// Shows the OpenLMS import placeholder only when the building check passes and an Integrations
    /// row exists for vendor 25.
    /// </summary>
    protected void CheckIfOpenLMSIntegrationIsOn(bool is_Google_classroom_on)
    {
        // Needs currentSQLYear in session; if it is absent, calling ToString on null throws.
        string currentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        MySql.Data.MySqlClient.MySqlConnection connRef = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        DataTable dt_license_specs = Lic_Specs_thread_safe.GetBuildings(currentSQLYear, connRef);
        // Only the first building row returned is checked.
        int buildingclientnumber = Convert.ToInt16(dt_license_specs.Rows[0]["BuildingClientNumber"]);
        int teacher_number = Gradebook.GetCurrentTeacherNum();
        // Passes for building client number 1204, or for teacher 17 in building 2941. In every
        // other case the placeholder is hidden.
        if (buildingclientnumber == 1204 || (teacher_number == 17 && buildingclientnumber == 2941))
        {
            string integrations_table = SqlTableDefinitions.GetAYearTablename("Integrations");
            string sql = "SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort " +
                "FROM " + integrations_table + " WHERE IsEnabled IN (0,1) AND VendorID=" + 25 + ";";
            DataTable dt_third_party_integrations = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
            // A row with IsEnabled 0 qualifies as well as one with 1, so a configured but disabled
            // vendor row still shows the placeholder.
            if (dt_third_party_integrations.Rows.Count > 0)
            {
                ph_openLMS_import.Visible = true;
            }
            else
            {
                ph_openLMS_import.Visible = false;
            }
        }
        else
        {
            ph_openLMS_import.Visible = false;
        }
    }
}
