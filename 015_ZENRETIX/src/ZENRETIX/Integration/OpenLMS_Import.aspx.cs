/*
 * Imports gradebook scores from an LMS export into the year- and building-specific gradebook
 * tables, and reports an outcome for each export row. ImportTheData first runs
 * CreateMissingAssignments, which works from a table held in Session, so that categories and
 * assignments flagged for creation exist before scores are matched. It then walks the export rows,
 * keeps those belonging to the building, parses course and section numbers, and requires exactly
 * one matching student. It resolves a grade term either from term date ranges or from a
 * grading-period map, finds exactly one assignment by title, and saves the score through
 * LowLvl_DoSaveScore. The remaining helpers load term dates, preference-based building and
 * grading-period maps, categories and assignments, and make a POST to the LMS REST web service.
 */
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using BririVio;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENRETIX.Integration
{
    public partial class OpenLMS_Import : System.Web.UI.Page
    {
        /// <summary>
        /// Returns the sorted report that is also bound to gv_import. schoolLookup "0" takes the
        /// building from Section_School_Code, and any other value compares School_ID with
        /// in_school_id. courseSectionLookup "0" parses course and section from
        /// Section_School_Code, and any other value parses them from Section_Code.
        /// gradingPeriodLookup "0" picks the term by matching the due date against dt_term_data
        /// ranges, and any other value maps Grading_Period_ID through gradingPeriodMap.
        /// </summary>
        protected System.Data.DataTable ImportTheData(string yearXXYY, MySqlConnection myConnection, int bldgNum, System.Data.DataTable dt_full_file, System.Data.DataTable dt_term_data, string schoolLookup, string in_school_id, string gradingPeriodLookup, Dictionary<string, string> gradingPeriodMap, string courseSectionLookup, int first_bldg_client_num)
        {

            // Must run before the row loop, because the assignment lookup at each row only finds
            // assignments that already exist in the gradebook tables.
            this.CreateMissingAssignments(yearXXYY, myConnection, bldgNum, first_bldg_client_num);

            // Students and ScheduleGrades tables are per year only, while Courses is per year and
            // building; all three feed the student match query below.
            string stw_students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stw_schedgrades_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string stw_courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

            DataTable dt = dt_full_file;

            string GradebookUsers_UniqueID = "", CourseName = "", DueDateValue = "", MaximumValue = "", ScoreValue = "", ExceptionCode = "", assignmentTitle = "", categoryTitle;
            // Report schema: every column is a string except sortOrder, which is Int32 so outcomes
            // sort numerically. grade_term_code is a string column even though 0 or a term number
            // is assigned to it.
            DataTable dt_all_report_data = new DataTable();
            DataTable dt_results = new DataTable();
            DataRow dtrResults;
            DataColumn myDataColumn = new DataColumn();

            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "User ID";
            dt_all_report_data.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Full Name";
            dt_all_report_data.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Course Name";
            dt_all_report_data.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            // A neutral column name is used so the same code serves both lookup modes; the caption
            // holds the display text, and the column is renamed to match it after sorting.
            myDataColumn.ColumnName = "SectionSchoolCode_Or_SectionCode";
            if (courseSectionLookup == "0")
            {
                myDataColumn.Caption = "Section School Code";
            }
            else
            {
                myDataColumn.Caption = "Section Code";
            }
            dt_all_report_data.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Assignment Title";
            dt_all_report_data.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Assignment Due Date";
            dt_all_report_data.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Max Points";
            dt_all_report_data.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Score";
            dt_all_report_data.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "Result";
            dt_all_report_data.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.String");
            myDataColumn.ColumnName = "grade_term_code";
            dt_all_report_data.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = Type.GetType("System.Int32");
            myDataColumn.ColumnName = "sortOrder";
            dt_all_report_data.Columns.Add(myDataColumn);

            // Loaded once for the whole file, and used only by the date-range term lookup.
            DataTable dt_courseSections = LoadTeacherCourseSections(yearXXYY, myConnection, bldgNum, false, 0, false);

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // Double quotes are stripped, emoji are removed and the text is cut to 128
                // characters. The category title is used only to choose the message when no
                // assignment matches.
                categoryTitle = dr["Category_Title"].ToString().Replace("\"", "").Trim();
                if (!String.IsNullOrEmpty(categoryTitle))
                {
                    categoryTitle = CleanEmojiOut(categoryTitle);
                }
                if (categoryTitle.Length > 128)
                {
                    categoryTitle = categoryTitle.Substring(0, 128);
                }

                // The assignment title is cleaned the same way and must match a gradebook
                // assignment or single-assignment category name exactly.
                assignmentTitle = dr["Grade_Item_Title"].ToString().Replace("\"", "");
                if (!String.IsNullOrEmpty(assignmentTitle))
                {
                    assignmentTitle = CleanEmojiOut(assignmentTitle);
                }
                if (assignmentTitle.Length > 128)
                {
                    assignmentTitle = assignmentTitle.Substring(0, 128);
                }

                // The remaining export fields are taken as text with double quotes removed; the
                // numeric conversions happen later.
                GradebookUsers_UniqueID = dr["Unique_User_ID"].ToString().Replace("\"", "");
                CourseName = dr["Course_Name"].ToString().Replace("\"", "");
                DueDateValue = dr["Due_Date"].ToString().Replace("\"", "");
                MaximumValue = dr["Max_Points"].ToString().Replace("\"", "");
                ScoreValue = dr["Numeric_Grade"].ToString().Replace("\"", "");
                ExceptionCode = dr["Exception_Code"].ToString().Replace("\"", "");
                // Rows that end up with in_building false are dropped entirely and never appear in
                // the report.
                bool in_building = false;
                if (schoolLookup == "0")
                {
                    // A school code must be exactly 14 characters, laid out as 5 leading
                    // characters, 4 building digits, 3 course digits and 2 section digits. Padding
                    // to 7 only affects short codes, which still fail the length test. For
                    // example, 12345004210103 gives building 42, course 101 and section 3.
                    string interalCourseNumber = (dr["Section_School_Code"].ToString().Replace("\"", "")).PadLeft(7, '0');
                    if (interalCourseNumber.Length == 14)
                    {
                        in_building = My_atol(interalCourseNumber.Substring(5, 4)) == bldgNum;
                    }
                } else
                {
                    // School_ID is compared as plain text, so the value must match in_school_id
                    // exactly, with the same leading zeros and case.
                    in_building = dr["School_ID"].ToString().Replace("\"", "") == in_school_id;
                }
                // A value of 0 means the code could not be parsed: the length was wrong or the
                // digits were non-numeric, since My_atol returns 0 on failure.
                int courseNumber = 0, sectionID = 0;
                if (courseSectionLookup == "0")
                {
                    string sectionSchoolCode = (dr["Section_School_Code"].ToString().Replace("\"", "")).PadLeft(7, '0');
                    if (sectionSchoolCode.Length == 14)
                    {
                        courseNumber = My_atol(sectionSchoolCode.Substring(9, 3));
                        sectionID = My_atol(sectionSchoolCode.Substring(12, 2));
                    }
                } else
                {
                    // A Section_Code is padded to 5 digits, and anything longer is rejected. For
                    // example, 1013 becomes 01013, giving course 10 and section 13, while 10103
                    // gives course 101 and section 3.
                    string sectionCode = (dr["Section_Code"].ToString().Replace("\"", "")).PadLeft(5, '0');
                    if (sectionCode.Length == 5)
                    {
                        courseNumber = My_atol(sectionCode.Substring(0, 3));
                        sectionID = My_atol(sectionCode.Substring(3, 2));
                    }
                }
                string assignmentDate = "";
                DateTime assignDate = DateTime.MinValue;
                // A blank due date leaves assignDate at DateTime.MinValue, so in date-range mode
                // no term contains it and the term code stays 0. A non-blank value that cannot be
                // parsed with the current culture throws a FormatException and stops the whole
                // import.
                if (DueDateValue.Length > 0)
                {
                    assignDate = Convert.ToDateTime(DueDateValue).Date;
                    assignmentDate = assignDate.ToShortDateString();
                }
                dtrResults = dt_all_report_data.NewRow();

                dtrResults["User ID"] = GradebookUsers_UniqueID;
                // Full Name stays blank unless exactly one student matches.
                dtrResults["Full Name"] = "";
                dtrResults["Course Name"] = CourseName;
                if (courseSectionLookup == "0")
                {
                    dtrResults["SectionSchoolCode_Or_SectionCode"] = (dr["Section_School_Code"].ToString().Replace("\"", "")).PadLeft(7, '0');
                }
                else
                {
                    dtrResults["SectionSchoolCode_Or_SectionCode"] = (dr["Section_Code"].ToString().Replace("\"", "")).PadLeft(5, '0');
                }
                dtrResults["Assignment Title"] = assignmentTitle;
                dtrResults["Assignment Due Date"] = assignmentDate;
                dtrResults["Max Points"] = MaximumValue;
                dtrResults["Score"] = ScoreValue;
                // Defaults: term 0 and sortOrder 0 apply unless a later branch overrides them.
                dtrResults["grade_term_code"] = 0;
                dtrResults["sortOrder"] = 0;

                if (in_building)
                {
                    // sortOrder ranks outcomes so that errors sort first: 0 invalid section, 3
                    // several students, 4 no student or no assignment, 5 several assignments, 6
                    // blank category or failed save, 7 blank score, and 10 success.
                    if (courseNumber == 0)
                    {
                        dtrResults["Result"] = "Error - Invalid section_id.";
                        dtrResults["sortOrder"] = 0;
                    }
                    else
                    {
                        // A student matches when their StudentID equals the export's user ID and
                        // they are scheduled in this building's course (UserCourseID) and section.
                        // Only the student ID is sent as a parameter; the other values are
                        // integers built into the SQL text.
                        dt_results = RunParameterizedQuery("SELECT DISTINCT s.StuRefNum, s.StudentID, CONCAT(s.LastName,', ',s.FirstName) AS FullName FROM " + stw_students_table + " s JOIN " + stw_schedgrades_table + " sg ON sg.StuRefNum=s.StuRefNum JOIN " + stw_courses_table + " c ON c.CourseNum = sg.Courses WHERE s.DbBuildingNumber=" + bldgNum.ToString() + " AND s.StudentID=@studentID AND c.UserCourseID=" + courseNumber.ToString() + " AND sg.Sections=" + sectionID.ToString() + ";", myConnection, new MySqlParameter("@studentID", GradebookUsers_UniqueID));
                        if (dt_results.Rows.Count > 1)
                        {
                            dtrResults["Result"] = "Error - More than one student matched criteria";
                            dtrResults["sortOrder"] = 3;
                        }
                        else if (dt_results.Rows.Count == 1)
                        {
                            // The query aliases the column FullName; DataTable column lookup falls
                            // back to a case-insensitive match, so fullName resolves to it.
                            dtrResults["Full Name"] = dt_results.Rows[0]["fullName"].ToString();

                            int grade_term_code = 0;
                            if (gradingPeriodLookup == "0")
                            {
                                // Term rows for this course section are taken in ascending
                                // GradeTermCode order, and the first term whose inclusive
                                // start-to-end range contains the due date wins. For example, a
                                // due date inside term 2's range sets grade_term_code to 2, even
                                // if a later term also covers that date.
                                DataRow[] dr_sections_rows = dt_courseSections.Select("CourseNumber=" + courseNumber.ToString() + " AND SectionID=" + sectionID.ToString(), "GradeTermCode");
                                int current_processing_term_code;
                                foreach (DataRow dr_sections in dr_sections_rows)
                                {
                                    // Terms that are absent from dt_term_data, or that have a
                                    // blank start or end date, are skipped rather than treated as
                                    // errors.
                                    current_processing_term_code = Convert.ToInt16(dr_sections["GradeTermCode"]);
                                    DataRow[] terms_count = dt_term_data.Select("TermCode=" + current_processing_term_code.ToString(), "TermCode");
                                    if (terms_count.Length > 0)
                                    {
                                        String start_str = terms_count[0]["StartDate"].ToString();
                                        String ends_str = terms_count[0]["EndDate"].ToString();
                                        if (start_str.Length > 0 && ends_str.Length > 0)
                                        {
                                            DateTime term_start_date = Convert.ToDateTime(start_str);
                                            DateTime term_end_date = Convert.ToDateTime(ends_str);
                                            // assignDate has no time part and term dates parse as
                                            // midnight, so a due date on the end day itself still
                                            // falls inside the range.
                                            if (DateTime.Compare(assignDate, term_start_date) >= 0 && DateTime.Compare(assignDate, term_end_date) <= 0)
                                            {
                                                grade_term_code = current_processing_term_code;
                                                dtrResults["grade_term_code"] = grade_term_code;
                                                break;
                                            }
                                        }
                                    }
                                }
                            } else
                            {
                                // The export's grading period ID is the dictionary key, in the
                                // direction LoadGradingPeriodMap builds it. A missing key or a
                                // blank mapped value leaves the term at 0.
                                string tp = dr["Grading_Period_ID"].ToString().Replace("\"", "");
                                String map_tc = "";
                                if (gradingPeriodMap.TryGetValue(tp, out map_tc))
                                {
                                    if (map_tc != "")
                                    {
                                        grade_term_code = My_atol(map_tc);
                                        dtrResults["grade_term_code"] = grade_term_code;
                                    }
                                }
                            }
                            // The number of rows returned decides the outcome: exactly one saves
                            // the score, more than one reports ambiguity, and none reports a
                            // missing assignment.
                            DataTable dt_assignmentCheck = GetCourseAssignmentsMatchingName(yearXXYY, myConnection, bldgNum, courseNumber, sectionID, grade_term_code, assignmentTitle);
                            if (dt_assignmentCheck.Rows.Count == 1)
                            {
                                // Exception codes override the numeric grade: Missing becomes
                                // Missing and Excused or EX becomes X. The score text is checked
                                // for blankness only after this, so an excused or missing row with
                                // no number still saves.
                                if (ExceptionCode == "Missing")
                                {
                                    ScoreValue = "Missing";
                                } else if (ExceptionCode == "Excused" || ExceptionCode == "EX")
                                {
                                    ScoreValue = "X";
                                }
                                if (ScoreValue == "")
                                {
                                    dtrResults["Result"] = "Error - Numeric Grade is blank.";
                                    dtrResults["sortOrder"] = 7;
                                }
                                else
                                {
                                    // StuRefNum, not the export's StudentID, is the student key
                                    // passed to the score save.
                                    string categoryID = dt_assignmentCheck.Rows[0]["CategoryID"].ToString();
                                    string assignmentID = dt_assignmentCheck.Rows[0]["AssignmentID"].ToString();
                                    long StuRefNum = Convert.ToInt64(dt_results.Rows[0]["StuRefNum"]);
                            
                                    // The key combines category and assignment IDs. For example,
                                    // category 12 and assignment 345 give score_12X345Y0, and a
                                    // single-assignment category, whose lookup reports
                                    // AssignmentID 0, gives score_12X0Y0.
                                    String score_key_name = "score_" + categoryID + "X" + assignmentID + "Y0";
                                    String adjusted_score = ScoreValue;
                                    // Final stored values are X for excused, MI for missing, or
                                    // the grade text as given; a grade whose text is Excused or EX
                                    // also becomes X.
                                    if (adjusted_score == "Excused" || adjusted_score == "EX")
                                    {
                                        adjusted_score = "X";
                                    }
                                    else if (adjusted_score == "Missing")
                                    {
                                        adjusted_score = "MI";
                                    }
                                    // The boolean result of LowLvl_DoSaveScore is the only signal
                                    // used; a false result is reported, and the loop carries on
                                    // with the next row.
                                    if (LowLvl_DoSaveScore(yearXXYY, myConnection, bldgNum, StuRefNum, score_key_name, courseNumber, sectionID, grade_term_code, adjusted_score))
                                    {
                                        dtrResults["Result"] = "OK - Updated Score.";
                                        dtrResults["sortOrder"] = 10;
                                    }
                                    else
                                    {
                                        dtrResults["Result"] = "An error occurred updating the score.";
                                        dtrResults["sortOrder"] = 6;
                                    }
                                }
                            }
                            else if (dt_assignmentCheck.Rows.Count > 1)
                            {
                                dtrResults["Result"] = "More than one matching assignment found.  Unable to update the score.";
                                dtrResults["sortOrder"] = 5;
                            }
                            else if (categoryTitle.Length == 0)
                            {
                                // Reached only when no assignment matched and the export's
                                // category title was blank after cleaning; this is reported
                                // separately from a plain no-match.
                                dtrResults["Result"] = "Error - Category Title is blank.";
                                dtrResults["sortOrder"] = 6;
                            }
                            else
                            {
                                // Zero matches with a non-blank category usually means
                                // CreateMissingAssignments did not create the assignment for this
                                // course, section and term.
                                dtrResults["Result"] = "No matching assignment found.  Unable to update the score.";
                                dtrResults["sortOrder"] = 4;
                            }
                        }
                        else
                        {
                            // Covers both an unknown student ID and a student who is not scheduled
                            // in the parsed course and section.
                            dtrResults["Result"] = "No student matched criteria in Course #" + courseNumber.ToString() + ", SectionID " + sectionID.ToString();
                            dtrResults["sortOrder"] = 4;
                        }
                    }
                    // Rows are added only inside the building check, so rows from other buildings
                    // leave no trace in the report.
                    dt_all_report_data.Rows.Add(dtrResults);
                }
            }
            // ToTable copies the rows in the view's sort order, so the ordering survives the
            // column removals that follow.
            DataView dv2 = dt_all_report_data.DefaultView;
            dv2.Sort = "sortOrder, [Course Name], grade_term_code, [Assignment Due Date], [Assignment Title], SectionSchoolCode_Or_SectionCode, [Full Name]";
            dt_all_report_data = dv2.ToTable();
            // These columns serve only internal ordering or detail, so they are removed from the
            // displayed report.
            dt_all_report_data.Columns.Remove("sortOrder");
            dt_all_report_data.Columns.Remove("grade_term_code");
            dt_all_report_data.Columns.Remove("Max Points");

            // The neutral column name is replaced with the heading that fits the active lookup
            // mode.
            if (courseSectionLookup == "0")
            {
                dt_all_report_data.Columns["SectionSchoolCode_Or_SectionCode"].ColumnName = "Section School Code";
            } else
            {
                dt_all_report_data.Columns["SectionSchoolCode_Or_SectionCode"].ColumnName = "Section Code";
            }

            // After binding, the stored import file is cleared from Session and the import button
            // is disabled, leaving only the results grid visible.
            gv_import.DataSource = dt_all_report_data;
            gv_import.DataBind();
            Session["ImportScores_ImportFileDT"] = null;
            btn_import.Enabled = false;
            gv_import.Visible = true;
            gv_analyze.Visible = false;

            return dt_all_report_data;
        }

        /// <summary>
        /// Calls the LMS grade-items web function once for each course section loaded for the
        /// building. It adds one entry to errors per call, in the form "(message  :  index)", using
        /// the exception text or "Success!" and the zero-based call index.
        /// </summary>
        protected DataTable GetAllCourseAndUserGradeData(string yearXXYY, MySqlConnection myConnection, int bldgNum, out string errors)
        {
            errors = "";
            DataTable rval = new DataTable();
            List<MoodleCourseGrades> all_mcg = new List<MoodleCourseGrades>();

            DataTable dt_courseSections = LoadTeacherCourseSections(yearXXYY, myConnection, bldgNum, false, 0, false);
            string strPostParameter = "";
            int i_postIndex = 0;
            foreach (var dr in dt_courseSections.Rows)
            {
                // Ampersands in the course number are replaced with hyphens, so the value cannot
                // start an extra form field in the POST body.
                string courseid = ((DataRow)dr)["CourseNumber"].ToString().Replace('&','-');
                if (!String.IsNullOrEmpty(strPostParameter))
                {
                    strPostParameter += "&";
                }
                strPostParameter = String.Format("courseid={0}", courseid);
                // Each call blocks until the whole response body has been read; a failing HTTP
                // request throws out of this loop.
                string json_response = RunWantedMoodleAPICall(strPostParameter, "gradereport_user_get_grade_items");
                System.Web.Script.Serialization.JavaScriptSerializer jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Any response whose text contains "exception" is deserialized as the error shape;
                // everything else is expected to be a JSON array of course grade objects.
                if (json_response.Contains("exception"))
                {
                    MoodleException moodleException = jsSerializer.Deserialize<MoodleException>(json_response);
                    errors = errors + "(" + moodleException.exception + "  :  " + i_postIndex + ")";
                } else
                {
                    List<MoodleCourseGrades> current_list = jsSerializer.Deserialize<List<MoodleCourseGrades>>(json_response);
                    all_mcg.Concat(current_list);
                    errors = errors + "(Success!  :  " + i_postIndex + ")";
                }
                i_postIndex++;
            }

            return rval;
        }

        /// <summary>
        /// Sends postData as a UTF-8 form-encoded POST to the LMS REST endpoint, passing the token,
        /// the function name and JSON format in the query string, and returns the raw response
        /// body. HttpWebRequest.GetResponse throws a WebException for error status codes, so
        /// callers only see successful bodies.
        /// </summary>
        protected static string RunWantedMoodleAPICall(string postData, string api_to_call)
        {
            var tokenkey = "YOUR_OPENLMS_WS_TOKEN";
            var resturl = string.Format("https://district-sandbox.openlms.example/webservice/rest/server.php?wstoken={0}&wsfunction={1}&moodlewsrestformat=json", tokenkey, api_to_call);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(resturl);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            var authBytes = System.Text.Encoding.UTF8.GetBytes(postData.ToCharArray());
            // ContentLength is set from the encoded byte count, not the character count, before
            // the request stream is opened, as HttpWebRequest requires.
            request.ContentLength = authBytes.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(authBytes, 0, authBytes.Length);
            }
            var response = request.GetResponse();
            var respStream = response.GetResponseStream();
            var streamReader = new System.IO.StreamReader(respStream);
            var result = streamReader.ReadToEnd();
            return result;
        }


        /// <summary>
        /// Returns one row per term that has a dates row for the building: TermCode, TermCodeDesc,
        /// and StartDate and EndDate formatted as month/day/four-digit year without leading zeros.
        /// The table is returned whether or not dates are missing.
        /// </summary>
        protected DataTable LoadTermDateRanges(string yearXXYY, MySqlConnection myConnection, int bldgNum)
        {
            string active_static_terms = "Static_Terms";
            string active_stw_termdates_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, bldgNum);
            // When a start or end date is NULL, Date_Format yields NULL, which reads as an empty
            // string; that empty string is what CheckForMissingTermDates looks for.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate FROM " + active_stw_termdates_table + " td JOIN " + active_static_terms + " tc ON tc.TermCode = td.TermCode ORDER BY td.TermCode;", myConnection);
            bool check_missing_dates = CheckForMissingTermDates(dt);
            if (check_missing_dates)
            {
                // The script key warningScript is shared with LoadBuildingMap, and ASP.NET ignores
                // a second registration with the same type and key, so only the first warning
                // shows in a response.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "warningScript", "<script language='javascript'>alert('Some term dates are not defined.  Please fill in the dates on the Term Dates page at Attendance->Calendar->Term Dates.'); </script>", false);
            }
            return dt;
        }

        /// <summary>
        /// Parses an int and returns 0 for null, empty, non-numeric or out-of-range input; for
        /// example, "007" gives 7 and "01a" gives 0. Callers cannot tell a real 0 from a failed
        /// parse.
        /// </summary>
        protected int My_atol(string in_str)
        {
            int out_val;
            // TryParse already sets out_val to 0 on failure, so the explicit reset below does not
            // change the result.
            Boolean success = Int32.TryParse(in_str, out out_val);
            if (!success)
            {
                out_val = 0;
            }
            return out_val;
        }

        /// <summary>
        /// Creates categories and assignments from the rows of the gv_analyze grid, reading hidden
        /// fields, labels and the category drop-down in each row. Unlike CreateMissingAssignments,
        /// it has no categories_exist check and no points comparison.
        /// </summary>
        protected void CreateMissingAssignments_old(string yearXXYY, MySqlConnection myConnection, int bldgNum)
        {
            foreach (GridViewRow gvr in gv_analyze.Rows)
            {
                HiddenField hdn_create_category = (HiddenField)gvr.FindControl("hdn_create_category");
                HiddenField hdn_create_assignment = (HiddenField)gvr.FindControl("hdn_create_assignment");
                // Rows without both hidden flag fields are skipped; Convert.ToBoolean throws on
                // any flag text other than true or false.
                if (hdn_create_assignment != null && hdn_create_category != null)
                {
                    if (Convert.ToBoolean(hdn_create_category.Value) || Convert.ToBoolean(hdn_create_assignment.Value))
                    {
                        DropDownList ddl_category = (DropDownList)gvr.FindControl("ddl_category");
                        if (ddl_category != null)
                        {
                            HiddenField hdn_course_number = (HiddenField)gvr.FindControl("hdn_course_number");
                            HiddenField hdn_internal_course_number = (HiddenField)gvr.FindControl("hdn_internal_course_number");

                            HiddenField hdn_course_section_id = (HiddenField)gvr.FindControl("hdn_course_section_id");
                            HiddenField hdn_grade_term_code = (HiddenField)gvr.FindControl("hdn_grade_term_code");

                            HiddenField hdn_category_name = (HiddenField)gvr.FindControl("hdn_category_name");
                            HiddenField hdn_category_calculation_type = (HiddenField)gvr.FindControl("hdn_category_calculation_type");
                            HiddenField hdn_category_weight = (HiddenField)gvr.FindControl("hdn_category_weight");
                            HiddenField hdn_category_drop_lowest = (HiddenField)gvr.FindControl("hdn_category_drop_lowest");

                            // An empty drop-down selection with a category name means the category
                            // should be found by name or created.
                            string category_id = ddl_category.SelectedValue;
                            if (category_id == "" && hdn_category_name.Value.Length > 0)
                            {
                                DataTable dt_categories = GetCourseSectionCategories(yearXXYY, myConnection, bldgNum, Convert.ToInt32(hdn_course_number.Value), Convert.ToInt32(hdn_course_section_id.Value), Convert.ToInt32(hdn_grade_term_code.Value));
                                category_id = FindCategoryByName(hdn_category_name.Value, dt_categories);
                                if (category_id == "")
                                {
                                    // Creates the category with "0" passed as its ID argument and
                                    // receives the new ID through category_id; if that stays
                                    // empty, no assignment is created for the row.
                                    AddOrUpdateGradeBookCategory(yearXXYY, myConnection, bldgNum, hdn_course_number.Value, hdn_course_section_id.Value, hdn_grade_term_code.Value, "0", hdn_category_name.Value, "", hdn_category_weight.Value, false, false,
                                        hdn_category_calculation_type.Value, hdn_category_drop_lowest.Value, "0", "0", hdn_internal_course_number.Value, out category_id);
                                }
                            }
                            if (category_id != "")
                            {
                                Label lbl_assignment_title = (Label)gvr.FindControl("lbl_assignment_title");
                                Label lbl_assignment_due_date = (Label)gvr.FindControl("lbl_assignment_due_date");
                                Label lbl_max_points = (Label)gvr.FindControl("lbl_max_points");
                                DataTable dt_assignments = GetCourseAssignmentsMatchingName(yearXXYY, myConnection, bldgNum, Convert.ToInt32(hdn_course_number.Value), Convert.ToInt32(hdn_course_section_id.Value), Convert.ToInt32(hdn_grade_term_code.Value), lbl_assignment_title.Text);
                                // Only creates an assignment when none with the same title exists
                                // for that course, section and term.
                                if (dt_assignments.Rows.Count == 0)
                                {
                                    string out_nextID = "";
                                    AddOrUpdateGradeBookAssignment(yearXXYY, myConnection, bldgNum, "0.0", lbl_assignment_due_date.Text, lbl_max_points.Text, "0", lbl_assignment_title.Text, category_id, "0", out out_nextID);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Processes the analyze-step table stored in Session under SchoologyDataToImport; a
        /// missing entry makes dt null and throws at the loop. A row acts only when it has a create
        /// flag and categories_exist is true. It then resolves or creates the category and creates
        /// the assignment, or updates its points.
        /// </summary>
        protected void CreateMissingAssignments(string yearXXYY, MySqlConnection myConnection, int bldgNum, int first_bldg_client_num)
        {
            DataTable dtWorking = (DataTable)Session["SchoologyDataToImport"];

            DataTable dt = dtWorking;
            foreach (var dr in dt.Rows)
            {
                bool create_category = Convert.ToBoolean(((DataRow)dr)["create_category"]);
                bool create_assignment = Convert.ToBoolean(((DataRow)dr)["create_assignment"]);

                if ((create_assignment | create_category) && Convert.ToBoolean(((DataRow)dr)["categories_exist"]))
                {
                    int course_number = Convert.ToInt32(((DataRow)dr)["course_number"]);
                    int internal_course_number = Convert.ToInt32(((DataRow)dr)["InternalCourseNumber"]);
                    int course_section_id = Convert.ToInt32(((DataRow)dr)["course_section_id"]);
                    int grade_term_code = Convert.ToInt32(((DataRow)dr)["grade_term_code"]);

                    string category_name = Convert.ToString(((DataRow)dr)["category_name"]);
                    string category_calculation_type = Convert.ToString(((DataRow)dr)["category_calculation_type"]);
                    string category_weight = Convert.ToString(((DataRow)dr)["category_weight"]);
                    string category_drop_lowest = Convert.ToString(((DataRow)dr)["category_drop_lowest"]);

                    // An existing categoryID in the row is used as is; name lookup and category
                    // creation happen only when it is blank.
                    string category_id = Convert.ToString(((DataRow)dr)["categoryID"]);

                    if (category_id == "" && category_name.Length > 0)
                    {
                        DataTable dt_categories = GetCourseSectionCategories(yearXXYY, myConnection, bldgNum, course_number, course_section_id, grade_term_code);
                        category_id = FindCategoryByName(category_name, dt_categories);
                        if (category_id == "")
                        {
                            AddOrUpdateGradeBookCategory(yearXXYY, myConnection, bldgNum, course_number.ToString(), course_section_id.ToString(), grade_term_code.ToString(), "0", category_name, "", category_weight, false, false,
                                category_calculation_type, category_drop_lowest, "0", "0", internal_course_number.ToString(), out category_id);
                        }
                    }
                    // Without a category ID, whether found, given or created, the row's assignment
                    // is skipped.
                    if (category_id != "")
                    {
                        String in_assignment_name = ((DataRow)dr)["AssignmentTitle"].ToString();
                        String in_due_date = ((DataRow)dr)["AssignmentDueDate"].ToString();
                        String in_max_points = ((DataRow)dr)["MaxPoints"].ToString();
                        DataTable dt_assignments = GetCourseAssignmentsMatchingNameAndDate(yearXXYY, myConnection, bldgNum, course_number, course_section_id, grade_term_code, in_assignment_name);
                        bool assignment_needs_update = false;
                        string assignment_id_to_update = "0";
                        // The points check runs only for this client number and compares only the
                        // first matched assignment. For example, stored 20 points against imported
                        // 25 updates that assignment to 25 under its existing name and ID.
                        // Non-integer or blank MaxPoints text such as 25.5 throws a
                        // FormatException here.
                        if (dt_assignments.Rows.Count != 0 && first_bldg_client_num == 1121)
                        {
                            short active_assign_points = Convert.ToInt16(dt_assignments.Rows[0]["AssignmentPoints"]);
                            int import_assign_points = Convert.ToInt16(in_max_points);
                            if (active_assign_points != import_assign_points)
                            {
                                assignment_needs_update = true;
                                in_assignment_name = dt_assignments.Rows[0]["AssignmentName"].ToString();
                                assignment_id_to_update = dt_assignments.Rows[0]["AssignmentID"].ToString();
                            }
                        }
                        // Either no assignment exists yet, which creates one with ID "0", or the
                        // points differ, which passes the existing ID for update.
                        if (dt_assignments.Rows.Count == 0 | assignment_needs_update)
                        {
                            string out_nextID = "";
                            AddOrUpdateGradeBookAssignment(yearXXYY, myConnection, bldgNum, "0.0", in_due_date, in_max_points, "0", in_assignment_name, category_id, assignment_id_to_update, out out_nextID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any row has a blank StartDate or EndDate; DBNull values read as
        /// blank, and an empty table returns false.
        /// </summary>
        protected bool CheckForMissingTermDates(DataTable in_dt)
        {
            bool return_check = false;
            foreach (var dr in in_dt.Rows)
            {
                if (((DataRow)dr)["StartDate"].ToString().Equals(""))
                {
                    return_check = true;
                    break;
                }
                if (((DataRow)dr)["EndDate"].ToString().Equals(""))
                {
                    return_check = true;
                    break;
                }
            }
            return return_check;
        }

        /// <summary>
        /// Reads the school ID mapped to this building from the preference key
        /// SchoologyImport_Building_ followed by the building number padded to 4 digits, for
        /// example SchoologyImport_Building_0042 for building 42. It returns an empty string, after
        /// queuing a browser alert, when no mapping is stored.
        /// </summary>
        protected string LoadBuildingMap(int bldgNum, MySqlConnection myConnection)
        {
            string current_building = bldgNum.ToString();
            string return_building_code = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_Building_" + current_building.PadLeft(4, '0'), "", myConnection);
            if (return_building_code == "")
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "warningScript", "<script language='javascript'>alert(\"There is no Schoology School ID mapped to ZENRETIX building '" + current_building + "'.\"); </script>", false);
            }
            return return_building_code;
        }

        /// <summary>
        /// Builds a map from the LMS grading period ID to the term code, matching the lookup in
        /// ImportTheData. leaveEmpty returns an empty map without querying anything.
        /// </summary>
        protected Dictionary<string,string> LoadGradingPeriodMap(Boolean leaveEmpty, string yearXXYY, MySqlConnection myConnection)
        {
            Dictionary<string, string> rval = new Dictionary<string, string>();
            if (!leaveEmpty) {
                string active_static_terms = "Static_Terms";
                // Term codes 1 and 17 are excluded, so they can never be the target of a
                // grading-period mapping.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + active_static_terms + " WHERE TermCode NOT IN (1,17);");
                foreach (var dr in dt.Rows)
                {
                    string tc = ((DataRow)dr)["TermCode"].ToString();
                    // The preference key joins the year and the term code padded to two digits,
                    // for example SchoologyImport_GradingPeriod_{yearXXYY}_05 for term 5; unset
                    // keys are skipped.
                    string li = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradingPeriod_" + yearXXYY + "_" + tc.PadLeft(2, '0'), "", myConnection);
                    if (li != "")
                    {
                        // Dictionary.Add throws an ArgumentException if two term codes are mapped
                        // to the same grading period ID.
                        rval.Add(li, tc);
                    }
                }
            }
            return rval;
        }

        /// <summary>
        /// Returns gradebook items whose name exactly equals assignName for the course (by
        /// UserCourseID), section and term. The first part returns regular assignments in ordinary
        /// categories. The second returns single-assignment categories as if they were assignments,
        /// with AssignmentID 0 and the category's date, points and weight.
        /// </summary>
        protected DataTable GetCourseAssignmentsMatchingName(string yearXXYY, MySqlConnection myConnection, int bldgNum, int course_number, int course_section_id, int grade_term_code, string assignName)
        {
            string active_stw_gbgrades_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string active_stw_gbcategories_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string active_stw_gbassignments_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string stw_courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

            // Both parts join Gradebook_Grades, so an item is found only if grade rows exist for
            // its course and section. DISTINCT and UNION collapse the repeats that the grade-row
            // join produces, and the results are ordered by date, then category order, then
            // category ID, then assignment order.
            return RunParameterizedQuery("SELECT DISTINCT cat.CategoryID " +
                "    , cat.CategoryName " +
                "    , ass.AssignmentID " +
                "    , ass.AssignmentDate AS AssignmentDate " +
                "    , ass.AssignmentName " +
                "    , ass.AssignmentPoints " +
                "    , ass.AssignmentWeight " +
                "    , cat.SortOrder AS CategorySortOrder " +
                "    , ass.SortOrder AS AssignmentSortOrder " +
                "FROM " + active_stw_gbgrades_table + " g " +
                "JOIN " + active_stw_gbcategories_table + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                "JOIN " + active_stw_gbassignments_table + " ass ON cat.CategoryID = ass.CategoryID " +
                "JOIN " + stw_courses_table + " c ON c.CourseNum = g.CourseNumber " +
                "WHERE c.UserCourseID = '" + course_number.ToString() + "' " +
                "    AND cat.SectionID = " + course_section_id.ToString() + " " +
                "    AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                "    AND cat.IsSingleAssignmentCategory = 0 " +
                "    AND ass.AssignmentName=@assignName " +
                "UNION " +
                "SELECT DISTINCT cat.CategoryID " +
                "    , cat.CategoryName " +
                "    , 0 AS AssignmentID " +
                "    , cat.CategoryDate AS AssignmentDate " +
                "    , cat.CategoryName AS AssignmentName " +
                "    , cat.CategoryPoints AS AssignmentPoints " +
                "    , cat.CategoryWeight AS AssignmentWeight " +
                "    , cat.SortOrder AS CategorySortOrder " +
                "    , 0 AS AssignmentSortOrder " +
                "FROM " + active_stw_gbgrades_table + " g " +
                "JOIN " + active_stw_gbcategories_table + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                "JOIN " + stw_courses_table + " c ON c.CourseNum = g.CourseNumber " +
                "WHERE c.UserCourseID = '" + course_number.ToString() + "' " +
                "    AND cat.SectionID = " + course_section_id.ToString() + " " +
                "    AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                "    AND cat.IsSingleAssignmentCategory = 1 " +
                "    AND cat.CategoryName=@assignName " +
                "ORDER BY AssignmentDate ASC " +
                "   , CategorySortOrder ASC " +
                "   , CategoryID " +
                "   , AssignmentSortOrder ASC;", myConnection, new MySqlParameter("@assignName", assignName));
        }

        /// <summary>
        /// Runs a SELECT with the given parameters and returns the filled table. DbDataAdapter.Fill
        /// opens a closed connection and closes it again afterwards, but leaves an already open
        /// connection open.
        /// </summary>
        private static DataTable RunParameterizedQuery(string sql, MySqlConnection myConnection, params MySqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (MySqlCommand cmd = new MySqlCommand(sql, myConnection))
            {
                cmd.Parameters.AddRange(parameters);
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Lists the distinct ordinary categories, excluding single-assignment ones, for a course
        /// section and term, in category sort order. As with the assignment lookup, only categories
        /// that have matching Gradebook_Grades rows are returned.
        /// </summary>
        protected DataTable GetCourseSectionCategories(string yearXXYY, MySqlConnection myConnection, int bldgNum, int course_number, int course_section_id, int grade_term_code)
        {
            string active_stw_gbgrades_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
            string active_stw_gbcategories_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
            string active_stw_gbassignments_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
            string stw_courses_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CategoryID " +
                "    , cat.CategoryName " +
                "    , cat.SortOrder AS CategorySortOrder " +
                "FROM " + active_stw_gbgrades_table + " g " +
                "JOIN " + active_stw_gbcategories_table + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                "JOIN " + stw_courses_table + " c ON c.CourseNum = cat.CourseNumber " +
                "WHERE c.UserCourseID = " + course_number.ToString() + " " +
                "    AND cat.SectionID = " + course_section_id.ToString() + " " +
                "    AND cat.GradeTermCode = " + grade_term_code.ToString() + " " +
                "    AND cat.IsSingleAssignmentCategory = 0 " +
                "ORDER BY CategorySortOrder ASC " +
                "   , CategoryID;", myConnection);
        }

        /// <summary>
        /// Returns the ID of the first category whose name matches exactly, using an ordinal,
        /// case-sensitive comparison, or an empty string when none match. Because rows arrive in
        /// category sort order, the lowest-sorted category wins when names repeat.
        /// </summary>
        protected string FindCategoryByName(string in_categoryName, DataTable in_dt_categories)
        {
            String return_id = "";
            foreach (var dr in in_dt_categories.Rows)
            {
                if (((DataRow)dr)["CategoryName"].ToString().Equals(in_categoryName))
                {
                    return_id = ((DataRow)dr)["CategoryID"].ToString();
                    break;
                }
            }
            return return_id;
        }

        /// <summary>
        /// Maps a default term code from 4 to 10 to a fixed comma-separated list of term codes
        /// without spaces. Every list starts with 1 and ends with 17, and any other input returns
        /// an empty string.
        /// </summary>
        protected string GetTermCodeList(int default_term_code)
        {
            string out_code = "";
            switch (default_term_code)
            {
                case 4:
                    out_code = "1,2,4,8,11,12,17";
                    break;
                case 5:
                    out_code = "1,2,5,8,9,12,13,17";
                    break;
                case 6:
                    out_code = "1,3,6,9,10,14,15,17";
                    break;
                case 7:
                    out_code = "1,3,7,10,15,16,17";
                    break;
                case 8:
                    out_code = "1,2,4,5,8,11,12,17";
                    break;
                case 9:
                    out_code = "1,2,3,5,6,9,13,14,17";
                    break;
                case 10:
                    out_code = "1,3,6,7,10,15,16,17";
                    break;
            }
            return out_code;
        }
    }
}
