/*
 * Serves a seating chart page where a teacher picks a term and a course section, and students are
 * shown with their stored seat positions. On the first request Page_Load checks substitute and
 * office-user access from the session. It then fills the term list with LoadCurrentTerms and the
 * course list with LoadTeacherCourseSections, which reads the chosen term. The selected course
 * value has the form course X section Y term; it is split into three hidden fields, whose numbers
 * are passed to the static web methods. Those methods hand off to nested classes that build SQL
 * against the seating chart table. The classes load students with their seats, save or remove one
 * seat, reset every position to zero, or shuffle positions among seated students, and each answers
 * with a small list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;


public partial class seating_charts2 : System.Web.UI.Page
{
    /// <summary>
    /// Edit permission is kept in ViewState so it survives postbacks. It reads false until
    /// Page_Load sets it, and Page_Load sets it only on the first request.
    /// </summary>
    public bool pEditAllowed
    {
        get
        {
            if (ViewState["pEditAllowed"] == null)
                return false;
            return (bool)ViewState["pEditAllowed"];

        }
        set
        {
            ViewState["pEditAllowed"] = value;
        }
    }

    /// <summary>
    /// All setup runs only on the first request. Term changes are handled in
    /// ddl_CourseTerm_SelectedIndexChanged, and seat changes go through the static web methods, so
    /// neither repeats this work.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A substitute (SubstituteNumber above zero) has access if the session grants either
            // attendance or gradebook access. Missing session values convert to 0 or false.
            bool is_sub_att_acc = Convert.ToInt32(Session["SubstituteNumber"]) > 0 && (
                
                (
                    Convert.ToBoolean(Session["IsSubstituteAttendanceAccess"])  )
                
                || 
                (
                

               Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])
                )
                    );

            // Substitutes with neither grant are sent to NotAuth.aspx. Response.Redirect ends the
            // response by default, so nothing below runs for them.
            if
                (

                Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !is_sub_att_acc
                
                )

            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            bool is_office_user = Convert.ToInt32(Session["OfficeUserID"]) != 0;
            // Editing is allowed only for someone who is neither a substitute nor an office user.
            // For example, SubstituteNumber 0 with OfficeUserID 5 gives false.
            pEditAllowed = (!(Convert.ToInt32(Session["SubstituteNumber"]) > 0) && !is_office_user);

            btn_clear.Enabled = pEditAllowed;
            btn_random.Enabled = pEditAllowed;


            // Stores the photo setting as "1" or "0" for the browser side: true converts to 1, and
            // false or a missing value converts to 0.
            hdn_ShowStudentPhotos.Value = Convert.ToInt32(Convert.ToBoolean(Session["ShowStudentPhotos"])).ToString();

            // Terms must be loaded first, because LoadTeacherCourseSections reads ddl_CourseTerm's
            // selection. It falls back to the session default term only when the term list is
            // empty.
            LoadCurrentTerms();
            LoadTeacherCourseSections();

            // With no course sections, the "not loaded" panel is shown. The loaded panel is made
            // visible in both branches.
            if (ddl_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = true;

            }
            else
            {

                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;


                ddl_courses.SelectedIndex = 0;


                // A course remembered in the session replaces the first-item default when that
                // value is not empty.
                string gcode2 = Session["CourseNumberSection"].ToString();
                if (gcode2 != "")
                {
                    ddl_courses.SelectedValue = gcode2;
                }

                // Course values have the form course X section Y term. For "123X4Y5", X is at
                // index 3 and Y at index 5, giving "123", Substring(4, 1) = "4" and Substring(6,
                // 1) = "5". These go into the hidden fields the web methods receive.
                string course_number_section = ddl_courses.SelectedValue;

                int num1 = course_number_section.IndexOf("X");
                int num2 = num1 + 1;

                int num3 = course_number_section.IndexOf("Y");
                int num4 = num3 + 1;



                int num5 = course_number_section.Length;


                string str1 = course_number_section.Substring(0, num1);

                string str2 = course_number_section.Substring(num2, num3 - num2);

                string str3 = course_number_section.Substring(num4, num5 - num4);


                hdn_course_number.Value = str1;
                hdn_course_section_id.Value = str2;
                hdn_grade_term_code.Value = str3;
            }

            // Requests a refresh of both update panels so the new lists and hidden values reach
            // the browser on a partial postback.
            update_panel_main.Update();
            update_panel_data.Update();

            // Office users get the controls locked. Their buttons are already off through
            // pEditAllowed; DisableControls also disables the student name panel and the drop
            // area.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }

        }
    }

    /// <summary>
    /// Turns off both buttons and the panels holding the student names and the drop area, then
    /// refreshes both update panels so the disabled state is rendered.
    /// </summary>
    protected void DisableControls()
    {
        btn_clear.Enabled = false;
        btn_random.Enabled = false;
        pnl_student_name.Enabled = false;
        pnl_DropArea.Enabled = false;
        update_panel_main.Update();
        update_panel_data.Update();
    }

    /// <summary>
    /// Prepares a string for a single-quoted SQL literal by doubling backslashes and single quotes,
    /// so O'Neil becomes O''Neil. Null passes through, and when concatenated it adds nothing
    /// between the quotes.
    /// </summary>
    private static string EscapeSqlLiteral(string value)
    {
        if (value == null)
            return null;
        return value.Replace("\\", "\\\\").Replace("'", "''");
    }


    /// <summary>
    /// Page methods called from the browser. Each creates a throwaway instance of the matching
    /// nested class and returns its list, serialized for the client. EnableSession makes session
    /// state available to the calls they make.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<LoadStudents> FetchLoadStudents(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code)
    {
        LoadStudents LoadStudents = new LoadStudents();
        List<LoadStudents> returnVal = LoadStudents.FetchLoadStudents(hdn_course_number, hdn_course_section_id, hdn_grade_term_code);
        return returnVal;
    }

    /// <summary>
    /// Saves, moves or removes one student's seat. Top and left arrive as strings, and "-1" in
    /// either one means the student went back to the unseated list.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<SaveSeat> FetchSaveSeat(long StuRefNum, int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code, string top, string left)
    {
        SaveSeat SaveSeat = new SaveSeat();
        List<SaveSeat> returnVal = SaveSeat.FetchSaveSeat(StuRefNum, hdn_course_number, hdn_course_section_id, hdn_grade_term_code, top, left);
        return returnVal;
    }

    /// <summary>
    /// Resets every stored seat position of the section to 0, 0.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<ClearSeats> FetchClearSeats(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code)
    {
        ClearSeats ClearSeats = new ClearSeats();
        List<ClearSeats> returnVal = ClearSeats.FetchClearSeats(hdn_course_number, hdn_course_section_id, hdn_grade_term_code);
        return returnVal;
    }

    /// <summary>
    /// Shuffles the stored positions among the section's seated students.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static List<RamdomSeats> FetchRamdomSeats(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code)
    {
        RamdomSeats RamdomSeats = new RamdomSeats();
        List<RamdomSeats> returnVal = RamdomSeats.FetchRamdomSeats(hdn_course_number, hdn_course_section_id, hdn_grade_term_code);
        return returnVal;
    }

    /// <summary>
    /// Fills ddl_courses for the selected term, or for the session default term when no terms are
    /// listed. It combines the teacher's gradebook sections with non report card courses.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        //Shared declarations
        int teachernum = AldaTor.Gradebook.GetCurrentTeacherNum();
        bool gradebookCoursesOnly = true;

        int termCode;


        DataTable dt1;
        dt1 = null;
        DataTable dt2;
        dt2 = null;
        DataTable dt3;
        dt3 = null;

        if (ddl_CourseTerm.Items.Count > 0)
        {
            termCode = Convert.ToInt32(ddl_CourseTerm.SelectedValue);
        }
        else
        {
            termCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
        }

        //  QUERY: get teacher's course sections
        dt1 = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teachernum, gradebookCoursesOnly, termCode, false, 0);
        // Marks all rows Unchanged before the loop so that Delete only flags a row instead of
        // removing it. Removing rows mid-loop would shift the indexes and skip the row after each
        // deleted one.
        dt1.AcceptChanges();

        for (int i = 0; i < dt1.Rows.Count; i++)
        {
            int cs_teacher = Convert.ToInt32(dt1.Rows[i]["TeacherNumber"]);
            int cs_access = Convert.ToInt32(dt1.Rows[i]["Teacher2GradebookAccess"]);
            //remove any course sections of another teacher where Teacher2GradebookAccess = 1
            if (teachernum != cs_teacher && cs_access == 1)
            {
                dt1.Rows[i].Delete();

            }
        }
        // The second AcceptChanges removes the flagged rows for good, so they are neither merged
        // nor bound.
        dt1.AcceptChanges();

        //  QUERY:  get teacher's non report card courses
        dt2 = AldaTor.Gradebook.LoadTeacherCourseSectionsNonReportCardCourses(teachernum, termCode);


        // Merge adds dt2's rows to dt1, matching columns by name. If the tables have a primary
        // key, rows sharing a key are combined rather than duplicated.
        dt1.Merge(dt2);

        DataView dv = new DataView(dt1);
        // Sorting through a DataView and copying with ToTable gives the dropdown its order: term,
        // then period, then section name.
        dv.Sort = "GradeTermCode, Period, CourseSectionName";
        dt3 = dv.ToTable();

        this.ddl_courses.DataSource = dt3;
        this.ddl_courses.DataValueField = "CourseNumberSection";
        this.ddl_courses.DataTextField = "CourseSectionName";
        this.ddl_courses.DataBind();


    }


    /// <summary>
    /// Fills ddl_CourseTerm with the terms in which this teacher has sections with students in the
    /// current building, either as main teacher or as an additional teacher with gradebook access 1
    /// or 2. It then selects the term that contains today.
    /// </summary>
    protected void LoadCurrentTerms()
    {
        // Table names are resolved through SqlTableDefinitions; only the term table name is fixed.
        String tbl_GBCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        String tbl_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        String tbl_CourseS = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        String tbl_Terms = "Static_Terms";
        String tbl_SchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        String tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");
        String tbl_TermDts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        int teachernum = AldaTor.Gradebook.GetCurrentTeacherNum();

        DataTable dt_terms = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
            "SELECT DISTINCT tc.TermCodeDesc " +
                ", tc.TermCode " +
                ", td.StartDate" +
                           ", td.EndDate " +
            "FROM " + tbl_GBCourses + " gc" +
                           " JOIN " + tbl_CourseS + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID" +
                           " JOIN " + tbl_Courses + " c" +
                           " JOIN " + tbl_SchedGrades + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections" +
                           " JOIN " + tbl_Students + " s ON s.StuRefNum = sg.StuRefNum" +
                           " LEFT JOIN " + tbl_Terms + " tc ON tc.TermCode = cs.TermCode" +
                           " LEFT JOIN " + tbl_TermDts + " td ON tc.TermCode = td.TermCode" +
            "    WHERE (cs.Teacher = " + teachernum + " OR (cs.AdditionalTeacher1 = " + teachernum + " AND cs.Teacher2GradebookAccess IN (1,2)))" +
            "    AND c.CourseName <> ''" +
            "    AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0" +
            "    AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " " +
                " ORDER BY cs.TermCode, c.CourseNum;");
        ddl_CourseTerm.DataSource = dt_terms;
        ddl_CourseTerm.DataValueField = "TermCode";
        ddl_CourseTerm.DataTextField = "TermCodeDesc";

        ddl_CourseTerm.DataBind();


        // The session default term stays selected when no dated term contains today.
        Int32 defaultTerm = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));


        // Rebuilds today's date from month, day and year and parses it back, giving today without
        // a time part for the comparisons below.
        string isTodayAnyTermsDate = (System.DateTime.Now.Date.Month + "/" + System.DateTime.Now.Date.Day + "/" + System.DateTime.Now.Date.Year) + String.Empty;
        DateTime activeDate = Convert.ToDateTime(isTodayAnyTermsDate);
        int termCode;
        foreach (DataRow r in dt_terms.Rows)
        {
            String startDate = r["StartDate"].ToString();
            // A missing start date becomes a year from now and a missing end date a year ago. A
            // term with either date missing therefore can never match today.
            DateTime startDt = System.DateTime.Now.AddYears(1);
            if (!(string.IsNullOrEmpty(startDate)))
            {
                startDt = Convert.ToDateTime(startDate);
            }

            String endDate = r["EndDate"].ToString();
            DateTime endDt = System.DateTime.Now.AddYears(-1);
            if (!(string.IsNullOrEmpty(endDate)))
            {
                endDt = Convert.ToDateTime(endDate);
            }
            termCode = Convert.ToInt32(r["TermCode"]);
            // Term 1 is never chosen. A match on any term other than 2 or 3 ends the search, while
            // a match on 2 or 3 is kept but replaced by any later matching term. For example, if
            // today falls in terms 2 and 5 in that order, 5 is selected.
            if ((System.DateTime.Compare(activeDate, startDt) >= 0 && System.DateTime.Compare(activeDate, endDt) <= 0 && termCode != 1))
            {
                defaultTerm = termCode;
                if (defaultTerm != 2 && defaultTerm != 3)
                {
                    break;
                }
            }
        }
        this.ddl_CourseTerm.SelectedValue = defaultTerm.ToString();
    }

    /// <summary>
    /// Reloads courses for the newly chosen term. It splits the current course value into the
    /// hidden fields as Page_Load does, so "123X4Y5" gives 123, 4 and 5.
    /// </summary>
    protected void ddl_CourseTerm_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadTeacherCourseSections();

        string course_number_section = ddl_courses.SelectedValue;

        int num1 = course_number_section.IndexOf("X");
        int num2 = num1 + 1;

        int num3 = course_number_section.IndexOf("Y");
        int num4 = num3 + 1;

        int num5 = course_number_section.Length;

        string str1 = course_number_section.Substring(0, num1);

        string str2 = course_number_section.Substring(num2, num3 - num2);

        string str3 = course_number_section.Substring(num4, num5 - num4);

        hdn_course_number.Value = str1;
        hdn_course_section_id.Value = str2;
        hdn_grade_term_code.Value = str3;

        update_panel_main.Update();
        update_panel_data.Update();

        // Office users' controls are locked again after the reload.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    protected void cb_snap_in_place_CheckedChanged(object sender, EventArgs e)
    {
     
    }


    /// <summary>
    /// One student as sent to the client: reference number, "Last, First" name, photo URL and
    /// stored seat position, all as strings.
    /// </summary>
    public class LoadStudents
    {
        public string StuRefNum { get; set; }

        public string StudentName { get; set; }

        public string PhotoFilePath { get; set; }

        public string Top { get; set; }

        public string Left { get; set; }

        /// <summary>
        /// Maps each row to an item. An empty section yields a single marker item whose StuRefNum
        /// is "False" instead of an empty list.
        /// </summary>
        public List<LoadStudents> FetchLoadStudents(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code)
        {
            List<LoadStudents> newloadstudentData = new List<LoadStudents>();
            DataTable dt = DoLoadStudents(hdn_course_number, hdn_course_section_id, hdn_grade_term_code);
            if (dt.Rows.Count > 0)
            {
                // Photo paths are trimmed of spaces and tildes and prefixed with "..", so
                // "~/photos/12.jpg" becomes "../photos/12.jpg". An empty path gives the NoPhoto
                // image. Students without a seat get empty Top and Left, because their null
                // columns turn into empty strings.
                newloadstudentData = dt.Rows.Cast<DataRow>().Select(row => new LoadStudents
                {
                    StuRefNum = row["StuRefNum"].ToString(),
                    StudentName = row["StudentName"].ToString(),
                    PhotoFilePath = String.IsNullOrEmpty((row["PhotoFilePath"])?.ToString().Trim(' ', '~')) ? "../images/NoPhoto.png" : ".." + row["PhotoFilePath"].ToString().Trim(' ', '~'),
                    Top = row["TopPos"].ToString(),
                    Left = row["LeftPos"].ToString()
                }).ToList();
            }
            else
            {
                newloadstudentData.Add(new LoadStudents()
                {
                    StuRefNum = "False",
                });
            }
            return newloadstudentData;
        }

        /// <summary>
        /// Lists member students of the section in the current building, with any seat this teacher
        /// saved for the term. The seat's term and teacher tests sit in the LEFT JOIN's ON clause,
        /// so students without a seat stay in the result with null positions. Sorting ignores
        /// apostrophes in last names, then uses first and middle name.
        /// </summary>
        protected DataTable DoLoadStudents(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code)
        {
            String tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");
            String tbl_SchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            String tbl_CourseS = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            String tbl_seatCharts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2");
            int teachernum = AldaTor.Gradebook.GetCurrentTeacherNum();
            int courseNum = Convert.ToInt32(hdn_course_number);
            int sectionID = Convert.ToInt32(hdn_course_section_id);
            int termCode = Convert.ToInt32(hdn_grade_term_code);


            DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                "SELECT DISTINCT s.StuRefNum " +
                       ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                             ", s.PhotoFilePath " +
                             ", seat.TopPos " +
                             ", seat.LeftPos " +
                "FROM " + tbl_Students + " s " +
                    "JOIN " + tbl_SchedGrades + " sg ON s.StuRefNum = sg.StuRefNum " +
                    "JOIN " + tbl_CourseS + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                    "LEFT JOIN " + tbl_seatCharts + " seat ON sg.Courses = seat.CourseNumber AND sg.Sections = seat.CourseSectionID AND sg.StuRefNum = seat.StuRefNum " +
                    "AND seat.GradeTermCode = " + termCode + " AND seat.TeacherNumber = " + teachernum + " WHERE sg.Courses = " + courseNum + " AND sg.Sections = " + sectionID +
                    " AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " AND s.IsMember = 1" +
                    " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

            return dtStudents;


        }
    }

    /// <summary>
    /// Reply for one seat save; saved holds "True" or "False" as text.
    /// </summary>
    public class SaveSeat
    {
        public string saved { get; set; }

        /// <summary>
        /// DoSaveSeat returns true on each of its paths, so the reply holds "True" unless an
        /// exception escapes.
        /// </summary>
        public List<SaveSeat> FetchSaveSeat(long StuRefNum, int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code, string top, string left)
        {
            List<SaveSeat> newloadstudentData = new List<SaveSeat>();
            if (DoSaveSeat(StuRefNum, hdn_course_number, hdn_course_section_id, hdn_grade_term_code, top, left))
            {
                newloadstudentData.Add(new SaveSeat()
                {
                    saved = "True"
                });
            }
            else
            {
                newloadstudentData.Add(new SaveSeat()
                {
                    saved = "False"
                });
            }
            return newloadstudentData;
        }

        /// <summary>
        /// Seat rows are keyed by teacher, course, section, term and student. The SELECT checks
        /// whether this student's row exists, which decides between update or delete on one side
        /// and insert on the other.
        /// </summary>
        protected bool DoSaveSeat(long StuRefNum, int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code, string top, string left)
        {
            String tbl_seatCharts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2");
            int teachernum = AldaTor.Gradebook.GetCurrentTeacherNum();//track user id
            int courseNum = Convert.ToInt32(hdn_course_number);
            int sectionID = Convert.ToInt32(hdn_course_section_id);
            int termCode = Convert.ToInt32(hdn_grade_term_code);


            DataTable dtSeat = TelmeLio.DataAccess.RunSqlQuerywithDataTable(String.Empty +
                @"SELECT DISTINCT s.StuRefNum FROM " + tbl_seatCharts + @" s" +
                @" WHERE s.TeacherNumber = " + teachernum + " AND s.CourseNumber = " + courseNum + " AND s.CourseSectionID = " + sectionID +
                " AND s.GradeTermCode = " + termCode + " AND s.StuRefNum = " + StuRefNum + ";");

            if (dtSeat.Rows.Count > 0)
            {
                String sql = string.Empty;
                // Both values must differ from "-1" for an update; if either one is "-1", the row
                // is deleted.
                if (top != "-1" && left != "-1")
                {//if values assiged means that is a new seat placed.

                    sql = "UPDATE " + tbl_seatCharts +
                                       " SET TopPos = '" + EscapeSqlLiteral(top) + "' , LeftPos = '" + EscapeSqlLiteral(left) + "' WHERE TeacherNumber = " + teachernum + " AND CourseNumber = " + courseNum +
                                       " AND CourseSectionID = " + sectionID + " AND GradeTermCode = " + termCode + " AND StuRefNum = " + StuRefNum + ";";
                }
                else
                { //if value did not assigned-( top = -1 and left = -1) means the seat went back to spare seat list.
                    sql = "DELETE FROM " + tbl_seatCharts +
                                       " WHERE TeacherNumber = " + teachernum + " AND CourseNumber = " + courseNum + " AND CourseSectionID = " + sectionID +
                                       " AND GradeTermCode = " + termCode + " AND StuRefNum = " + StuRefNum + ";";
                }
                TelmeLio.DataAccess.RunNonQueryTransaction(sql);
                return true;
            }
            //If seat  is not found in the table<- seat charts-> then add it:
            string sqlAdd = "INSERT INTO " + tbl_seatCharts +
                " (TeacherNumber, CourseNumber, CourseSectionID, GradeTermCode, StuRefNum, TopPos, LeftPos)" +
                " VALUES (" + teachernum + ", " + courseNum + ", " + sectionID + ", " + termCode + ", " + StuRefNum + ", '" + EscapeSqlLiteral(top) + "', '" + EscapeSqlLiteral(left) + "');";
            if (sqlAdd != "")
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlAdd);
            }
            return true;
        }

    }
    /// <summary>
    /// Reply for clearing a section's seats; saved holds "True" or "False".
    /// </summary>
    public class ClearSeats {
        public string saved { get; set; }

        public List<ClearSeats> FetchClearSeats(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code)
        {
            List<ClearSeats> newloadstudentData = new List<ClearSeats>();
            if (DoClearSeats(hdn_course_number, hdn_course_section_id, hdn_grade_term_code))
            {
                newloadstudentData.Add(new ClearSeats()
                {
                    saved = "True"
                });
            }
            else
            {
                newloadstudentData.Add(new ClearSeats()
                {
                    saved = "False"
                });
            }
            return newloadstudentData;
        }

        /// <summary>
        /// Keeps every seat row but sets its TopPos and LeftPos to '0', with one UPDATE per student
        /// found for this teacher, course, section and term. With no rows it changes nothing and
        /// still returns true.
        /// </summary>
        protected bool DoClearSeats(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code)
        {
            String tbl_seatCharts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2");
            int teachernum = AldaTor.Gradebook.GetCurrentTeacherNum();//track user id
            int courseNum = Convert.ToInt32(hdn_course_number);
            int sectionID = Convert.ToInt32(hdn_course_section_id);
            int termCode = Convert.ToInt32(hdn_grade_term_code);


            DataTable dtSeat = TelmeLio.DataAccess.RunSqlQuerywithDataTable(String.Empty +
                            @"SELECT DISTINCT s.StuRefNum FROM " + tbl_seatCharts + @" s" +
                            @" WHERE s.TeacherNumber = " + teachernum + " AND s.CourseNumber = " + courseNum + " AND s.CourseSectionID = " + sectionID +
                            " AND s.GradeTermCode = " + termCode + ";");
            if (dtSeat.Rows.Count > 0)
            {

                foreach (DataRow r in dtSeat.Rows)
                {
                    String sqlClear = "UPDATE " + tbl_seatCharts +
                                       " SET TopPos = '0' , LeftPos = '0' WHERE TeacherNumber = " + teachernum + " AND CourseNumber = " + courseNum +
                                       " AND CourseSectionID = " + sectionID + " AND GradeTermCode = " + termCode + " AND StuRefNum = " + r["StuRefNum"] + ";";

                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlClear);
                }
            }
            return true;
        }

    }
    /// <summary>
    /// Reply for shuffling a section's seats; saved holds "True" or "False".
    /// </summary>
    public class RamdomSeats {
        public string saved { get; set; }

        public List<RamdomSeats> FetchRamdomSeats(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code)
        {
            List<RamdomSeats> newloadstudentData = new List<RamdomSeats>();
            if (DoRamdomSeats(hdn_course_number, hdn_course_section_id, hdn_grade_term_code))
            {
                newloadstudentData.Add(new RamdomSeats()
                {
                    saved = "True"
                });
            }
            else
            {
                newloadstudentData.Add(new RamdomSeats()
                {
                    saved = "False"
                });
            }
            return newloadstudentData;
        }

        /// <summary>
        /// Lazily yields each integer from minInclusive to maxInclusive exactly once, in random
        /// order, by drawing a random remaining candidate and removing it. For example, 0 to 2 may
        /// give 2, 0, 1. A range such as 0 to -1 yields nothing, and each call creates its own
        /// Random.
        /// </summary>
        private IEnumerable<int> UniqueRandom(int minInclusive, int maxInclusive)
        {
            List<int> candidates = new List<int>();

            for (int i = minInclusive; i <= maxInclusive; i++)
            {
                candidates.Add(i);
            }

            System.Random rnd = new System.Random();

            while (candidates.Count > 0)
            {
                int index = rnd.Next(candidates.Count);
                yield return candidates[index];
                candidates.RemoveAt(index);
            }
        }

        /// <summary>
        /// Shuffles only students who already have a seat row; students without one stay unseated.
        /// The position stored in row i is given to student list[i].
        /// </summary>
        protected bool DoRamdomSeats(int hdn_course_number, int hdn_course_section_id, int hdn_grade_term_code)
        {
            String tbl_seatCharts = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SeatingChartsV2");
            int teachernum = AldaTor.Gradebook.GetCurrentTeacherNum();//track user id
            int courseNum = Convert.ToInt32(hdn_course_number);
            int sectionID = Convert.ToInt32(hdn_course_section_id);
            int termCode = Convert.ToInt32(hdn_grade_term_code);


            DataTable dtSeat = TelmeLio.DataAccess.RunSqlQuerywithDataTable(String.Empty +
                            @"SELECT DISTINCT s.StuRefNum, TopPos, LeftPos FROM " + tbl_seatCharts + @" s" +
                            @" WHERE s.TeacherNumber = " + teachernum + " AND s.CourseNumber = " + courseNum + " AND s.CourseSectionID = " + sectionID +
                            " AND s.GradeTermCode = " + termCode + " ;");

            // Retries up to 100 shuffles until no student would end on the coordinates they hold
            // now; after 100 tries the last shuffle is used. With one seated student every try
            // matches, so all 100 run and the seat stays. Students sharing coordinates, such as
            // 0,0 after a clear, can also keep matching. With no rows the loop ends after one try.
            bool Exist = true;
            int tries = 0;

            List<long> list = new List<long>();
            while (Exist && tries < 100)
            {
                tries++;
                list.Clear();
                // list[i] is the student who takes row i's position. With rows A(10,20), B(30,40),
                // C(50,60) and the shuffle B, C, A, B moves to (10,20), C to (30,40) and A to
                // (50,60).
                foreach (int n in UniqueRandom(0, (dtSeat.Rows.Count - 1)))
                {
                    list.Add(Convert.ToInt64( dtSeat.Rows[n]["StuRefNum"]));
                }
                Exist = false;
                for (int i = 0; i < dtSeat.Rows.Count; i++)
                {
                    DataRow[] foundRows;
                    // Finds list[i]'s own row. If its current position equals row i's, that
                    // student would not move, so a shuffle such as A, C, B, which leaves A at
                    // (10,20), is rejected.
                    foundRows = dtSeat.Select("StuRefNum = " + list[i].ToString());
                    if (foundRows.Length > 0) {
                        if (string.Equals(foundRows[0]["TopPos"].ToString(), dtSeat.Rows[i]["TopPos"].ToString()) &&
                        string.Equals(foundRows[0]["LeftPos"].ToString(), dtSeat.Rows[i]["LeftPos"].ToString()))
                        {
                            Exist = true;
                        }
                    }
                   
                }

            }
            if (dtSeat.Rows.Count > 0)
            {
                for (int i = 0; i < dtSeat.Rows.Count; i++)
                {
                    // Positions come from dtSeat as read before any UPDATE, so earlier updates in
                    // this loop cannot change the values given to later students.
                    String sqlClear = "UPDATE " + tbl_seatCharts +
                                       " SET TopPos = '" + EscapeSqlLiteral(dtSeat.Rows[i]["TopPos"]?.ToString()) + "' , LeftPos = '" + EscapeSqlLiteral(dtSeat.Rows[i]["LeftPos"]?.ToString()) + "'" +
                                        " WHERE TeacherNumber = " + teachernum + " AND CourseNumber = " + courseNum +
                                        " AND CourseSectionID = " + sectionID + " AND GradeTermCode = " + termCode + " AND StuRefNum = " + list[i] + ";";
                    TelmeLio.DataAccess.RunNonQueryTransaction(sqlClear);
                }
            }
    

            return true;
        }

    }
}
