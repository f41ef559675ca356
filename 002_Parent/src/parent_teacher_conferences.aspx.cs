/*
 * Lets a parent view each of their students' conference teachers, book, move or release conference
 * appointment slots, and download a PDF of what is booked. On the first request, Page_Load stores
 * the language, the family reference number and the parent's student table in ViewState, reads the
 * district time zone, and calls LoadMainData. LoadMainData joins each student to their teachers
 * through a DataSet relation on StuRefNum, so rpt_students binds one item per student and each
 * item's gv_main binds that student's teacher rows. Each student's chosen conference day is kept
 * in Session under "ConferenceID" + StuRefNum as "ParentIDXConferenceID", and several methods
 * split that value on 'X'. The dropdown change handlers, wired in ItemCreated and RowCreated,
 * write to the ConferenceAppointments table and then rebuild the whole display through
 * LoadMainData.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PrireTia;
using GalmeNia;
using TelmeLio;
using ZENRETIXShared;

public partial class parent_teacher_conferences : System.Web.UI.Page
{
    /// <summary>
    /// Language code kept in ViewState across postbacks; every switch in the page matches only "en"
    /// and "es", so an unset (empty) value or any other code falls through to the English text.
    /// </summary>
    public string parent_language 
    { 
        get 
        {
            // The cast yields null when the key has never been set, and the getter then turns that
            // null into an empty string.
            string x = (string)ViewState["parent_language"];
            if ((x != null) && !(x.Equals(System.String.Empty)))
            {
                return (x);
            }
            return (System.String.Empty);
        } 
        set 
        {
            ViewState["parent_language"] = value; 
        }
    }

    /// <summary>
    /// Family reference number kept in ViewState; it is spliced unquoted into the SET and WHERE
    /// clauses of the appointment queries, so it must hold a number before any of them run.
    /// </summary>
    public string pFamRefNum 
    {
        get
        {
            string x = (string)ViewState["pFamRefNum"];
            if ((x != null) && !(x.Equals(System.String.Empty)))
            {
                return (x);
            }
            return (System.String.Empty);
        }
        set
        {
            ViewState["pFamRefNum"] = value;
        }
    }

    /// <summary>
    /// The parent's students, kept in ViewState so postbacks can rebuild the display without asking
    /// for them again; rows are read for StuRefNum, DbBuildingNumber and FullName. The getter
    /// returns null until Page_Load sets it on the first request.
    /// </summary>
    public DataTable dt_studentsOfParent 
    {
        get
        {
            DataTable x = (DataTable)ViewState["dt_studentsOfParent"];
            if (x != null)
            {
                return (x);
            }
            return (null);
        }
        set
        {
            ViewState["dt_studentsOfParent"] = value;
        }
    }

    /// <summary>
    /// The master page may only be assigned in PreInit; ASP.NET throws if MasterPageFile is changed
    /// after this stage.
    /// </summary>
    protected void Page_PreInit(Object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    /// <summary>
    /// Time zone value from the admin info table; LoadTeacherAppointments uses it as the target
    /// zone of CONVERT_TZ when it formats slot times.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string x = (string)ViewState["pDistrictTimeZoneValue"];
            if ((x != null) && !(x.Equals(System.String.Empty)))
            {
                return (x);
            }
            return (System.String.Empty);
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Display text for the district time zone, read from the same admin info row as
    /// pDistrictTimeZoneValue.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string x = (string)ViewState["pDistrictTimeZoneText"];
            if ((x != null) && !(x.Equals(System.String.Empty)))
            {
                return (x);
            }
            return (System.String.Empty);
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    /// <summary>
    /// Initialises the page state on the first request only; later requests rely on ViewState,
    /// Session and the controls' own state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the print button cause a full postback even inside the UpdatePanel, because the
        // PDF is written straight to the response, which an asynchronous partial postback cannot
        // deliver as a download.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl((Control)btn_Print);

        if (!IsPostBack)
        {
            // These three values are read once and cached in ViewState by the properties above, so
            // postback handlers use them without looking them up again.
            parent_language = LantaVo.Language.GetDefaultLanguage();
            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();
            dt_studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);

            switch (parent_language)
            {
                case "en":
                    btn_Print.Text = "Print";
                    break;
                case "es":
                    btn_Print.Text = "Impresión";
                    break;
                default:
                    btn_Print.Text = "Print";
                    break;
            }

            // Assumes GetOnlineParentStudents returned a table rather than null; with zero
            // students the page shows only the no-students label and a disabled print button.
            if (dt_studentsOfParent.Rows.Count > 0)
            {
                // The admin info for building number 0 supplies the time zone; dt.Rows[0] needs at
                // least one row, and an empty table throws IndexOutOfRangeException.
                int building_number = 0;
                string table_name_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building_number);
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + table_name_AdminInfo + ";");

                pDistrictTimeZoneValue = dt.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = dt.Rows[0]["TimeZoneText"].ToString();

                lbl_no_students.Visible = false;
                btn_Print.Enabled = true;
                LoadMainData();
            }
            else
            {
                lbl_no_students.Visible = true;
                btn_Print.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Builds the distinct teachers a student can meet at the selected conference in one building,
    /// as the union of four sources: teachers of conference-flagged course sections whose term
    /// covers the reference date, the homeroom teacher, the second homeroom teacher, and any
    /// teacher already holding an appointment with the student for that conference. Each source
    /// keeps only teachers marked IncludeInConferences for this building. StuRefNum and
    /// BuildingNumber are added as constant columns, so LoadMainData can relate the rows to the
    /// student and each grid row can carry them in its labels.
    /// </summary>
    protected DataTable LoadStudentsTeachers(Int64 StuRefNum, int building_number)
    {
        // Teacher, teacher-building, schedule and student tables are named by year only, while
        // course, section, term, appointment and conference tables are also named by building.
        string table_name_SysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string table_name_SysInfo_Teacher_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string table_name_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", building_number);
        string table_name_Course_Sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", building_number);
        string table_name_Schedule_Grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string table_name_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string table_name_Term_Dates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates", building_number);
        string table_name_ConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
        string table_name_SysInfo_Conferences = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences", building_number);

        string ConferenceID = "";

        // The session value looks like "ParentIDXConferenceID"; only the part after the first 'X'
        // is the conference ID. For "12X45", IndexOf('X') is 2, index is 3, length is 5, and
        // Substring(3, 2) gives "45".
        if ((Session["ConferenceID" + StuRefNum.ToString()] != null) && (Session["ConferenceID" + StuRefNum.ToString()].ToString() != ""))
        {
            string pConferenceID = Session["ConferenceID" + StuRefNum.ToString()].ToString();
            int len = pConferenceID.Length;
            int index = pConferenceID.IndexOf('X') + 1;
            // Convert.ToInt32 turns the slice into a clean integer string (for example "045"
            // becomes "45") and throws FormatException if it is not numeric; with no 'X', IndexOf
            // returns -1, index becomes 0 and the whole string is parsed.
            ConferenceID = Convert.ToInt32(pConferenceID.Substring(index, len - index)).ToString();
        }
        else
        {
            // With no session choice, the default is the first row of LoadConferenceDays, which is
            // the earliest conference on or after today for this building.
            DataTable dt_conferences = LoadConferenceDays(building_number);

            if (dt_conferences.Rows.Count > 0)
            {
                //Load Default based on first listed conference ID day
                string pConferenceID = dt_conferences.Rows[0]["IDs"].ToString();
                int len = pConferenceID.Length;
                int index = pConferenceID.IndexOf('X') + 1;
                ConferenceID = pConferenceID.Substring(index, len - index);
            }
            else
            {
                // With no upcoming conference, -1 goes into the date lookup below; unless a
                // conference has ID -1, that lookup finds nothing and the method returns an empty
                // table.
                ConferenceID = "-1";
            }
        }
        
        // Both dates come back as mm/dd/yyyy strings; a NULL CourseTermDate stays NULL through
        // DATE_FORMAT and reads back as an empty string.
        DataTable dt_conferenceDate = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(ConferenceDate, '%m/%d/%Y') AS ConferenceDate " + 
                                                                          ", DATE_FORMAT(CourseTermDate, '%m/%d/%Y') AS CourseTermDate " + 
                                                                          "FROM " + table_name_SysInfo_Conferences + 
                                                                          " WHERE ConferenceID = " + ConferenceID + ";");

        // Stays an empty table with no columns when no conference row is found, and merging that
        // into LoadMainData's table adds nothing.
        DataTable dt_Final = new DataTable();

        if (dt_conferenceDate.Rows.Count > 0)
        {
            string Conference_Date = dt_conferenceDate.Rows[0]["ConferenceDate"].ToString();
            string CourseTermDate = dt_conferenceDate.Rows[0]["CourseTermDate"].ToString();

            string dateToGetScheduleAndStudentMap = "";
            // The course term date, when set, decides which term's schedule counts; otherwise the
            // conference date itself is used to find the terms in progress.
            if (CourseTermDate != "")
            {
                dateToGetScheduleAndStudentMap = CourseTermDate;
            }
            else
            {
                dateToGetScheduleAndStudentMap = Conference_Date;
            }

            // The mm/dd/yyyy string is reformatted by the shared helper before it is placed in the
            // quoted StartDate and EndDate comparisons.
            dateToGetScheduleAndStudentMap = Common_thread_safe.ReformatDateForMySQL(dateToGetScheduleAndStudentMap);

            // UNION without ALL drops duplicate rows, and because all four branches produce the
            // same constant StuRefNum and BuildingNumber, a teacher found through several sources
            // (say as course teacher and homeroom) appears only once. The final ORDER BY sorts the
            // whole union by last name, first name, then teacher.
            dt_Final = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT t.TeacherNumber " +
                                                            ", t.Teacher " +
                                                            ", t.Lastname " +
                                                            ", t.Firstname " +
                                                            ", " + StuRefNum.ToString() + " AS StuRefNum " +
                                                            ", " + building_number.ToString() + " AS BuildingNumber " +
                                                            "FROM " + table_name_Schedule_Grades + " sg " +
                                                            "JOIN " + table_name_Course_Sections + " cs " +
                                                                "ON sg.Courses = cs.CourseNum " +
                                                                    "AND sg.Sections = cs.SectionID " +
                                                            "JOIN " + table_name_Courses + " c " +
                                                                "ON c.CourseNum = cs.CourseNum " +
                                                                "AND c.IsTeacherConferenceSchedule = 1 " +
                                                            "JOIN " + table_name_SysInfo_Teachers + " t " +
                                                                "ON t.TeacherNumber = cs.Teacher " +
                                                            "JOIN " + table_name_SysInfo_Teacher_Buildings + " tb " +
                                                                "ON tb.TeacherNumber = t.TeacherNumber " +
                                                            "JOIN " + table_name_Term_Dates + " td " +
                                                                "ON td.TermCode = cs.TermCode " +
                                                            "WHERE sg.StuRefNum = " + StuRefNum.ToString() +
                                                            " AND td.StartDate <= '" + dateToGetScheduleAndStudentMap + "'" +
                                                            " AND td.EndDate >= '" + dateToGetScheduleAndStudentMap + "'" +
                                                            " AND tb.IncludeInConferences = 1" +
                                                            " AND tb.BuildingNumber = " + building_number.ToString() +
                                                            " UNION" +
                                                            " SELECT DISTINCT t.TeacherNumber" +
                                                            " , t.Teacher" +
                                                            " , t.Lastname" +
                                                            " , t.Firstname" +
                                                            " , " + StuRefNum.ToString() + " AS StuRefNum" +
                                                            " , " + building_number.ToString() + " AS BuildingNumber" +
                                                            " FROM " + table_name_Students + " s" +
                                                            " JOIN " + table_name_SysInfo_Teachers + " t" +
                                                                " ON t.TeacherNumber = s.HomeRoom" +
                                                            " JOIN " + table_name_SysInfo_Teacher_Buildings + " tb" +
                                                                " ON tb.TeacherNumber = t.TeacherNumber" +
                                                            " WHERE s.StuRefNum = " + StuRefNum.ToString() +
                                                            " AND tb.IncludeInConferences = 1 " +
                                                            " AND tb.BuildingNumber = " + building_number.ToString() +
                                                            " UNION" +
                                                            " SELECT DISTINCT t.TeacherNumber" +
                                                            " , t.Teacher" +
                                                            " , t.Lastname" +
                                                            " , t.Firstname" +
                                                            " , " + StuRefNum.ToString() + " AS StuRefNum" +
                                                            " , " + building_number.ToString() + " AS BuildingNumber" +
                                                            " FROM " + table_name_Students + " s" +
                                                            " JOIN " + table_name_SysInfo_Teachers + " t" +
                                                                " ON t.TeacherNumber = s.HomeRoom2" +
                                                            " JOIN " + table_name_SysInfo_Teacher_Buildings + " tb" +
                                                                " ON tb.TeacherNumber = t.TeacherNumber" +
                                                            " WHERE s.StuRefNum = " + StuRefNum.ToString() +
                                                            " AND tb.IncludeInConferences = 1 " +
                                                            " AND tb.BuildingNumber = " + building_number.ToString() +
                                                            " UNION" +
                                                            " SELECT DISTINCT t.TeacherNumber" +
                                                            " , t.Teacher" +
                                                            " , t.Lastname" +
                                                            " , t.Firstname" +
                                                            " , " + StuRefNum.ToString() + " AS StuRefNum" +
                                                            " , " + building_number.ToString() + " AS BuildingNumber" +
                                                            " FROM " + table_name_ConferenceAppointments + " ca" +
                                                            " JOIN " + table_name_Students + " s ON ca.StuRefNum = s.StuRefNum" +
                                                            " JOIN " + table_name_SysInfo_Teachers + " t" +
                                                                " ON ca.TeacherNumber = t.TeacherNumber" +
                                                            " JOIN " + table_name_SysInfo_Teacher_Buildings + " tb" +
                                                                " ON tb.TeacherNumber = t.TeacherNumber" +
                                                            " WHERE ca.ConferenceID = " + ConferenceID +
                                                            " AND ca.StuRefNum = " + StuRefNum.ToString() +
                                                            " AND tb.IncludeInConferences = 1 " +
                                                            " AND tb.BuildingNumber = " + building_number.ToString() +
                                                            " ORDER BY LastName, FirstName, Teacher;");
        }

        return (dt_Final);
    }

    /// <summary>
    /// Collects every student's teachers into one table and binds the student repeater to a
    /// parent/child view of the two tables, enabling printing only when at least one teacher row
    /// exists.
    /// </summary>
    protected void LoadMainData()
    {
        DataTable dt_students = new DataTable();

        for (int i = 0; i < dt_studentsOfParent.Rows.Count; ++i)
        {
            // Each student's own building decides which per-building tables LoadStudentsTeachers
            // reads, so siblings in different buildings are handled independently.
            Int64 StuRefNum = Convert.ToInt64(dt_studentsOfParent.Rows[i]["StuRefNum"]);
            int building_number = Convert.ToInt32(dt_studentsOfParent.Rows[i]["DbBuildingNumber"]);

            DataTable dt_students_temp = LoadStudentsTeachers(StuRefNum, building_number);
            // Merging into a table with no columns first copies the incoming schema, so the first
            // non-empty result defines the columns and later results are appended by column name.
            dt_students.Merge(dt_students_temp);
        }
        if (dt_students.Rows.Count > 0)
        {
            // Index 0 holds the parent's students and index 1 holds the teacher rows; the relation
            // and the repeater below both depend on that order.
            DataSet ds = new DataSet();
            ds.Tables.Add(dt_studentsOfParent);
            ds.Tables.Add(dt_students);
            // The relation is named "StuRefNum", which is the name rpt_students_ItemDataBound
            // passes to CreateChildView. The false argument skips creating constraints, so teacher
            // rows do not need a key or foreign-key constraint added to the parent table.
            DataRelation relation = new DataRelation("StuRefNum", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"], false);
            ds.Relations.Add(relation);
            // Binding the repeater raises rpt_students_ItemDataBound for each student, and that
            // handler binds the nested grids and their dropdowns.
            rpt_students.DataSource = ds.Tables[0].DefaultView;
            rpt_students.DataBind();
            btn_Print.Enabled = true;
        }
        else
        {
            DataTable dt = new DataTable();
            rpt_students.DataSource = dt;
            btn_Print.Enabled = false;
        }

        // Refreshes the update panel so a partial postback sends the rebuilt repeater back to the
        // browser.
        update_panel_main.Update();
    }

    /// <summary>
    /// Returns 0 when the building is not licensed for teacher conferences or its admin info table
    /// is empty, otherwise the stored ParentTeacherConferenceStatus. The repeater shows scheduling
    /// for any value above 0 and treats 2 as visible but locked.
    /// </summary>
    protected int CheckAccess(int building_number)
    {
        string table_name_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building_number);

        int access = 0;

        if (Lic_Specs.Is_TeacherConferences_Client(building_number.ToString()))
        {
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ParentTeacherConferenceStatus FROM " + table_name_AdminInfo + ";");

            if (dt.Rows.Count > 0)
            {
                access = Convert.ToInt32(dt.Rows[0]["ParentTeacherConferenceStatus"]);
            }
        }

        return(access);
    }

    /// <summary>
    /// Lists conference days from today onward for a building, joined to their parent conference.
    /// IDs holds "ParentIDXConferenceID" and ParentConferenceName holds "Name - mm/dd/yyyy".
    /// Several handlers rely on the last ten characters of that name being the date.
    /// </summary>
    protected DataTable LoadConferenceDays(int building_number)
    {
        string table_name_Conferences = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences", building_number);
        string table_name_ConferencesParent = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent", building_number);
        // Built as year/month/day with no zero padding and a trailing slash; the query relies on
        // MySQL converting this string when it compares it with DATE(c.ConferenceDate).
        string current_date = DateTime.Now.Date.Year.ToString() + "/" + DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/";
        // The >= test keeps conferences held today, and ascending date order puts the earliest
        // first, which LoadStudentsTeachers and rpt_students_ItemDataBound use as the default day.
        DataTable dt_Main = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(c.ConferenceParentID, 'X', c.ConferenceID) AS IDs" +
                                                                ", CONCAT(cp.ConferenceParentName, ' - ', DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y')) AS ParentConferenceName " +
                                                                ", c.ConferenceID " +
                                                                ", DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y') AS ConferenceDate" +
                                                                " FROM " + table_name_ConferencesParent + " cp" +
                                                                " JOIN " + table_name_Conferences + " c" +
                                                                    " ON cp.ConferenceParentID = c.ConferenceParentID" +
                                                                " WHERE DATE(c.ConferenceDate) >= '" + current_date + "' ORDER BY DATE(c.ConferenceDate) ASC;");

        return (dt_Main);
    }

    /// <summary>
    /// Books, moves or releases one appointment when a parent changes a teacher's slot dropdown.
    /// The grid row's hidden labels supply the previously booked ID, the student and the building.
    /// Value 0 is the "Not Scheduled" row added by LoadTeacherAppointments, and choosing it
    /// releases the old slot.
    /// </summary>
    protected void ddl_teacher_appointments_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_teacher_appointments = (DropDownList)sender;

        int AppointmentID = Convert.ToInt32(ddl_teacher_appointments.SelectedValue);

        GridViewRow gv_row = (GridViewRow)ddl_teacher_appointments.NamingContainer;

        int AppointmentID_original = Convert.ToInt32(((Label)gv_row.FindControl("lbl_appointment_id_original")).Text);
        Int64 StuRefNum = Convert.ToInt64(((Label)gv_row.FindControl("lbl_sturefnum")).Text);
        int building_number = Convert.ToInt32(((Label)gv_row.FindControl("lbl_building_number")).Text);

        string table_name_ConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);

        string query = "";

        // For a real slot, two UPDATE statements are built into one batch: the first claims the
        // new slot only while it is still unowned, the second frees the old slot only if this
        // family owns it.
        if (AppointmentID > 0)
        {
            query = "UPDATE " + table_name_ConferenceAppointments + 
                    " SET FamRefNum = " + pFamRefNum +
                    " , StuRefNum = " + StuRefNum.ToString() +
                    " , UpdateUserName = 'Parent'" +
                    " , UpdateDate = NOW()" +
                    " WHERE AppointmentID = " + AppointmentID.ToString() +
                    " AND FamRefNum IS NULL" +
                    " AND StuRefNum IS NULL;";

            // When nothing was booked before, AppointmentID_original is 0, so this release matches
            // only a row whose AppointmentID is 0.
            query += "UPDATE " + table_name_ConferenceAppointments +
                    " SET FamRefNum = NULL" +
                    " , StuRefNum = NULL" +
                    " , UpdateUserName = 'Parent'" +
                    " , UpdateDate = NOW()" +
                    " WHERE AppointmentID = " + AppointmentID_original.ToString() +
                    " AND FamRefNum = " + pFamRefNum + ";";

            // Checks again that the chosen slot is still free at the moment of saving, since
            // another family may have taken it after this page was rendered.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ConferenceID" +
                                                                ", TeacherNumber" +
                                                                ", AppointmentStart" +
                                                                ", AppointmentEnd" +
                                                                " FROM " + table_name_ConferenceAppointments +
                                                                " WHERE FamRefNum IS NULL" +
                                                                " AND StuRefNum IS NULL" +
                                                                " AND AppointmentID = " + AppointmentID.ToString() + ";");

            if (dt.Rows.Count > 0)
            {
                // The stored start and end are reformatted so they can be compared as quoted
                // literals in the clash query below.
                string AppointmentStart = Common_thread_safe.ReformatDateTimeForMySQL(dt.Rows[0]["AppointmentStart"].ToString());
                string AppointmentEnd = Common_thread_safe.ReformatDateTimeForMySQL(dt.Rows[0]["AppointmentEnd"].ToString());

                // Looks for any appointment this family already holds, for any student or teacher
                // in this building's table, with exactly the same start and end; only identical
                // start/end pairs count as a clash.
                DataTable dt_has_appointment_already = DataAccess.RunSqlQuerywithDataTable("SELECT * " +
                                                                                            " FROM " + table_name_ConferenceAppointments + 
                                                                                            " WHERE AppointmentStart = '" + AppointmentStart + "'" + 
                                                                                            " AND AppointmentEnd = '" + AppointmentEnd + "'" +
                                                                                            " AND FamRefNum = " + pFamRefNum + ";");

                // An empty result means no clash, so both UPDATEs run together as one transaction
                // and the browser's LastSaved script is called.
                if (dt_has_appointment_already.Rows.Count == 0)
                {
                    DataAccess.RunNonQueryTransaction(query);
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "LastSavedScript", "<script language='javascript'>LastSaved(); </script>", false);
                }
                else
                {
                    switch (parent_language)
                    {
                        case "en":
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AppointmentTimeSameScript", "<script language='javascript'>alert('This Appointment has same time as another appointment.'); </script>", false);
                            break;
                        case "es":
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AppointmentTimeSameScript", "<script language='javascript'>alert('Esta cita tiene el mismo tiempo que otra cita.'); </script>", false);
                            break;
                        default:
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AppointmentTimeSameScript", "<script language='javascript'>alert('This Appointment has same time as another appointment.'); </script>", false);
                            break;
                    }

                    // Puts the dropdown back on the slot still stored in the database, so the
                    // display matches what was saved after the alert.
                    ddl_teacher_appointments.SelectedValue = AppointmentID_original.ToString();
                }
            }
            else
            {
                switch (parent_language)
                {
                    case "en":
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AppointmentTakenScript", "<script language='javascript'>alert('This Appointment has already been reserved.'); </script>", false);
                        break;
                    case "es":
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AppointmentTakenScript", "<script language='javascript'>alert('Esta cita ya ha sido reservada.'); </script>", false);
                        break;
                    default:
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AppointmentTakenScript", "<script language='javascript'>alert('This Appointment has already been reserved.'); </script>", false);
                        break;
                }

                // The slot was taken by someone else in the meantime; the dropdown is reset to the
                // family's previous choice in the same way.
                ddl_teacher_appointments.SelectedValue = AppointmentID_original.ToString();
            }
        }
        else
        {
            // "Not Scheduled" was chosen: only the release runs, limited to a slot this family
            // holds, so choosing it with nothing booked changes no row.
            query = "UPDATE " + table_name_ConferenceAppointments +
                    " SET FamRefNum = NULL" +
                    " , StuRefNum = NULL" +
                    " , UpdateUserName = 'Parent'" +
                    " , UpdateDate = NOW()" +
                    " WHERE AppointmentID = " + AppointmentID_original.ToString() +
                    " AND FamRefNum = " + pFamRefNum + ";";

            DataAccess.RunNonQueryTransaction(query);
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "LastSavedScript", "<script language='javascript'>LastSaved(); </script>", false);
        }

        // Rebinding the whole repeater reruns the item and row binding handlers, so every dropdown
        // on the page shows the new booking state, including "Not Available" on slots now taken.
        LoadMainData();
        update_panel_main.Update();
    }

    /// <summary>
    /// Returns the dropdown items for one teacher's slots on one conference, as a union of three
    /// sets: free slots, slots this family holds for this student, and slots held by others shown
    /// as "Not Available". Times are converted from the configured system zone to the district zone
    /// and shown as hh:mm AM/PM. Room 9999 shows 'Virtual', a missing room or room 0 shows just the
    /// label, and any other room shows the label plus the room name. A "Not Scheduled" row with ID
    /// 0 is always placed first.
    /// </summary>
    protected DataTable LoadTeacherAppointments(int teacher_number, Int64 StuRefNum, int building_number, int conferenceID)
    {
        string table_name_ConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
        string table_name_Rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", building_number);
        string Room_label_text = "";

        switch (parent_language)
        {
            case "en":
                Room_label_text = "Room:";
                break;
            case "es":
                Room_label_text = "Aula:";
                break;
            default:
                Room_label_text = "Room:";
                break;
        }

        // AppSettings returns null for a missing key, and calling ToString on it then throws
        // NullReferenceException, so SystemTimeZoneDefault must be configured.
        string toTZHours = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // In the third branch AND binds tighter than OR, so the filter reads (other family AND
        // other student) OR (this family AND other student). A slot this family booked for a
        // sibling therefore shows as Not Available, while free slots are excluded from this branch
        // because comparisons with NULL are never true.
        DataTable dt_Main = DataAccess.RunSqlQuerywithDataTable("SELECT AppointmentID" +
                                                                ", CONCAT(DATE_FORMAT(CONVERT_TZ(AppointmentStart, '" + toTZHours + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p')" +
                                                                ", ' - ', DATE_FORMAT(CONVERT_TZ(AppointmentEnd, '" + toTZHours + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p')" +
                                                                ", ' - ', (CASE WHEN ca.RoomNumber = 9999 THEN 'Virtual'" +
                                                                        " WHEN r.Room IS NULL OR r.RoomNumber = 0 THEN CONCAT('" + Room_label_text + "', '')" +
                                                                        " ELSE CONCAT('" + Room_label_text + "',r.Room) END)" +
                                                                    ") AS AppointmentTime" +
                                                                ", AppointmentStart" +
                                                                " FROM " + table_name_ConferenceAppointments + " ca" +
                                                                " LEFT JOIN " + table_name_Rooms + " r" +
                                                                    " ON r.RoomNumber = ca.RoomNumber" +
                                                                " WHERE ConferenceID = " + conferenceID.ToString() +
                                                                " AND TeacherNumber = " + teacher_number.ToString() +
                                                                " AND FamRefNum IS NULL" +
                                                                " AND StuRefNum IS NULL" +
                                                                " UNION" +
                                                                " SELECT AppointmentID" +
                                                                ", CONCAT(DATE_FORMAT(CONVERT_TZ(AppointmentStart, '" + toTZHours + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p')" +
                                                                ", ' - ', DATE_FORMAT(CONVERT_TZ(AppointmentEnd, '" + toTZHours + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p')" +
                                                                ", ' - ', (CASE WHEN ca.RoomNumber = 9999 THEN 'Virtual' WHEN r.Room IS NULL OR r.RoomNumber = 0 THEN CONCAT('" + Room_label_text + "', '')" +
                                                                        " ELSE CONCAT('" + Room_label_text + "',r.Room) END)) AS AppointmentTime" +
                                                                ", AppointmentStart" +
                                                                " FROM " + table_name_ConferenceAppointments + " ca" +
                                                                " LEFT JOIN " + table_name_Rooms + " r" +
                                                                    " ON r.RoomNumber = ca.RoomNumber" +
                                                                " WHERE ConferenceID = " + conferenceID.ToString() +
                                                                " AND TeacherNumber = " + teacher_number.ToString() +
                                                                " AND FamRefNum = " + pFamRefNum +
                                                                " AND StuRefNum = " + StuRefNum.ToString() +
                                                                " UNION" +
                                                                " SELECT AppointmentID, CONCAT(DATE_FORMAT(CONVERT_TZ(AppointmentStart, '" + toTZHours + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p')" +
                                                                ", ' - ', DATE_FORMAT(CONVERT_TZ(AppointmentEnd, '" + toTZHours + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p')" +
                                                                ", ' - Not Available') AS AppointmentTime" +
                                                                ", AppointmentStart" +
                                                                " FROM " + table_name_ConferenceAppointments +
                                                                " WHERE ConferenceID = " + conferenceID.ToString() +
                                                                " AND TeacherNumber = " + teacher_number.ToString() +
                                                                " AND (FamRefNum <> " + pFamRefNum +
                                                                    " AND StuRefNum <> " + StuRefNum.ToString() + 
                                                                    " OR FamRefNum = " + pFamRefNum + 
                                                                    " AND StuRefNum <> " + StuRefNum.ToString() + ")" +
                                                                " ORDER BY AppointmentStart ASC;");
        // The placeholder row is inserted after the query's ORDER BY, so InsertAt(…, 0) keeps it
        // first; its AppointmentStart stays null, and its ID 0 is the value the change handler
        // treats as a release.
        DataRow dr_null = dt_Main.NewRow();
        dr_null["AppointmentID"] = "0";

        switch (parent_language)
        {
            case "en":
                dr_null["AppointmentTime"] = "Not Scheduled";
                break;
            case "es":
                dr_null["AppointmentTime"] = "No programada";
                break;
            default:
                dr_null["AppointmentTime"] = "Not Scheduled";
                break;
        }

        dt_Main.Rows.InsertAt(dr_null, 0);

        return (dt_Main);
    }

    /// <summary>
    /// Rebinds every teacher dropdown of one student for the newly chosen conference day, remembers
    /// the choice in Session, and then rebuilds the page.
    /// </summary>
    protected void ddl_conference_day_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_conference_day = (DropDownList)sender;

        RepeaterItem ri = (RepeaterItem)ddl_conference_day.NamingContainer;

        GridView gv_main = (GridView)ri.FindControl("gv_main");

        Int64 StuRefNum = Convert.ToInt64(((Label)ri.FindControl("lbl_sturefnum")).Text);

        // The item text ends in the ten-character mm/dd/yyyy date, so taking the last ten
        // characters of "Name - mm/dd/yyyy" leaves just the date; text shorter than ten characters
        // would make Substring throw.
        string ConferenceDate = ddl_conference_day.SelectedItem.Text;
        int index = ConferenceDate.Length - 10;
        ConferenceDate = ConferenceDate.Substring(index);

        string ConferenceID = ddl_conference_day.SelectedValue;
        int len = ConferenceID.Length;
        int index2 = ConferenceID.IndexOf('X') + 1;
        // Same 'X' split as in LoadStudentsTeachers: for "12X45", index2 is 3 and the parsed
        // conference ID is 45.
        string realConferenceID = Convert.ToInt32(ConferenceID.Substring(index2, len - index2)).ToString();

        for (int i = 0; i < gv_main.Rows.Count; ++i)
        {
            int building_number = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_building_number")).Text);
            string table_name_ConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
            int teacher_number = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_teacher_number")).Text);
            DropDownList ddl_teacher_appointments = (DropDownList)gv_main.Rows[i].FindControl("ddl_teacher_appointments");
            ddl_teacher_appointments.DataValueField = "AppointmentID";
            ddl_teacher_appointments.DataTextField = "AppointmentTime";
            ddl_teacher_appointments.DataSource = LoadTeacherAppointments(teacher_number, StuRefNum, building_number, Convert.ToInt32(realConferenceID));
            ddl_teacher_appointments.DataBind();

            // Finds the slot this family already holds with this teacher for this student on the
            // chosen conference, so the dropdown can preselect it and the change handler knows
            // what to release.
            DataTable dt_appointment_id_original = DataAccess.RunSqlQuerywithDataTable("SELECT AppointmentID" +
                                                                                        " FROM " + table_name_ConferenceAppointments +
                                                                                        " WHERE ConferenceID = " + realConferenceID +
                                                                                        " AND TeacherNumber = " + teacher_number.ToString() +
                                                                                        " AND FamRefNum = " + pFamRefNum +
                                                                                        " AND StuRefNum = " + StuRefNum.ToString() + ";");

            string AppointmentID = "0";

            if (dt_appointment_id_original.Rows.Count > 0)
            {
                AppointmentID = dt_appointment_id_original.Rows[0]["AppointmentID"].ToString();
            }

            ((Label)gv_main.Rows[i].FindControl("lbl_appointment_id_original")).Text = AppointmentID;

            ddl_teacher_appointments.SelectedValue = AppointmentID;

            // Built as month/day/year and parsed with Convert.ToDateTime under the current
            // culture, as is the conference date, so both parses expect a month-first culture.
            string current_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

            // The test is strictly greater, so on the conference day itself the dropdown stays
            // editable and it locks from the next day on.
            if (Convert.ToDateTime(current_date) > Convert.ToDateTime(ConferenceDate))
            {
                ddl_teacher_appointments.Enabled = false;
            }
            else
            {
                ddl_teacher_appointments.Enabled = true;
            }
        }

        // The full "ParentIDXConferenceID" value is stored, so rpt_students_ItemDataBound can
        // restore the dropdown by value and LoadStudentsTeachers can split out the ID.
        Session["ConferenceID" + StuRefNum.ToString()] = ConferenceID;

        // LoadMainData rebinds the repeater, which reruns ItemDataBound and RowDataBound from the
        // Session value saved above, so the per-row setup in the loop is rebuilt during that
        // rebind.
        LoadMainData();
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills one teacher row's slot dropdown for the student's selected conference day, preselects
    /// the current booking, and locks the row if the day has passed or the student already has this
    /// teacher booked on another day of the same parent conference.
    /// </summary>
    protected void gv_main_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        GridView gv_main = (GridView)sender;
        RepeaterItem ri = (RepeaterItem)gv_main.NamingContainer;

        DropDownList ddl_conference_day = (DropDownList)ri.FindControl("ddl_conference_day");

        // The conference day dropdown is bound in rpt_students_ItemDataBound before
        // gv_main.DataBind, so its selection is ready here; when a building has no upcoming days
        // the list is empty and the slot dropdowns are left unbound.
        if ((e.Row.RowType == DataControlRowType.DataRow) && (ddl_conference_day.Items.Count > 0))
        {
            string ConferenceIDAndPrimaryKey = ddl_conference_day.SelectedValue;

            int len = ConferenceIDAndPrimaryKey.Length;
            int index = ConferenceIDAndPrimaryKey.IndexOf('X');
            int index2 = index + 1;

            // For "12X45", index is 2, so Substring(0, 2) gives ConferenceParentID 12 and the part
            // after the 'X' gives conference ID 45.
            string ConferenceParentID = Convert.ToInt32(ConferenceIDAndPrimaryKey.Substring(0, index)).ToString();
            string realConferenceID = Convert.ToInt32(ConferenceIDAndPrimaryKey.Substring(index2, len - index2)).ToString();

            int building_number = Convert.ToInt32(((Label)e.Row.FindControl("lbl_building_number")).Text);
            
            string table_name_Conferences = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences", building_number);
            string table_name_ConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
            int teacher_number = Convert.ToInt32(((Label)e.Row.FindControl("lbl_teacher_number")).Text);
            Int64 StuRefNum = Convert.ToInt64(((Label)e.Row.FindControl("lbl_sturefnum")).Text);

            DropDownList ddl_teacher_appointments = (DropDownList)e.Row.FindControl("ddl_teacher_appointments");
            ddl_teacher_appointments.DataValueField = "AppointmentID";
            ddl_teacher_appointments.DataTextField = "AppointmentTime";
            ddl_teacher_appointments.DataSource = LoadTeacherAppointments(teacher_number, StuRefNum, building_number, Convert.ToInt32(realConferenceID));
            ddl_teacher_appointments.DataBind();

            // Collects this family's bookings with this teacher for this student across every
            // conference day that shares the same parent conference.
            DataTable dt_appointment_id_original = DataAccess.RunSqlQuerywithDataTable("SELECT ca.AppointmentID" +
                                                                                        ", ca.ConferenceID" +
                                                                                        ", c.ConferenceParentID" + 
                                                                                        " FROM " + table_name_ConferenceAppointments + " ca" +
                                                                                        " JOIN " + table_name_Conferences + " c" +
                                                                                            " ON ca.ConferenceID = c.ConferenceID" +
                                                                                        " WHERE c.ConferenceParentID = " + ConferenceParentID +
                                                                                        " AND ca.TeacherNumber = " + teacher_number.ToString() +
                                                                                        " AND ca.FamRefNum = " + pFamRefNum +
                                                                                        " AND ca.StuRefNum = " + StuRefNum.ToString() + ";");

            string AppointmentID = "0";

            // dra holds the booking on the selected day and dra2 holds bookings on the other days
            // of the same parent conference.
            DataRow[] dra = dt_appointment_id_original.Select("ConferenceID = " + realConferenceID);
            DataRow[] dra2 = dt_appointment_id_original.Select("ConferenceID <> " + realConferenceID);

            if (dra.Length > 0)
            {
                AppointmentID = dra[0]["AppointmentID"].ToString();
            }

            ((Label)e.Row.FindControl("lbl_appointment_id_original")).Text = AppointmentID;

            // The "Not Available" text comes from LoadTeacherAppointments' third branch, which is
            // English in every language, so this text match finds those items; the disabled
            // attribute makes the browser refuse to let them be picked.
            foreach (System.Web.UI.WebControls.ListItem li in ddl_teacher_appointments.Items)
            {
                if (li.Text.Contains("Not Available"))
                {
                    li.Attributes.Add("disabled", "true");
                }
            }

            // "0" selects the "Not Scheduled" row when there is no booking on the selected day.
            ddl_teacher_appointments.SelectedValue = AppointmentID;

            string current_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            string ConferenceDate = ddl_conference_day.SelectedItem.Text;
            int index3 = ConferenceDate.Length - 10;
            ConferenceDate = ConferenceDate.Substring(index3);

            // Same month-first date comparison as in ddl_conference_day_SelectedIndexChanged: only
            // days strictly before today lock the dropdown.
            if (Convert.ToDateTime(current_date) > Convert.ToDateTime(ConferenceDate))
            {
                ddl_teacher_appointments.Enabled = false;
            }
            else
            {
                ddl_teacher_appointments.Enabled = true;
            }

            // A booking on another day of the same parent conference overrides the checks above:
            // the dropdown is disabled and the text of whichever item is selected (normally "Not
            // Scheduled") is changed to "Already Scheduled".
            if (dra2.Length > 0)
            {
                ddl_teacher_appointments.Enabled = false;
                ddl_teacher_appointments.SelectedItem.Text = "Already Scheduled";
            }

            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Sets up one student's section: checks the building's access status, binds and restores the
    /// conference day dropdown, localises labels, and binds the teacher grid to the student's child
    /// rows. Header, footer and separator items are skipped by the item type check.
    /// </summary>
    protected void rpt_students_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            PlaceHolder ph_access = (PlaceHolder)e.Item.FindControl("ph_access");
            PlaceHolder ph_no_access = (PlaceHolder)e.Item.FindControl("ph_no_access");
            Label lbl_no_access = (Label)e.Item.FindControl("lbl_no_access");

            int building_number = Convert.ToInt32(((Label)e.Item.FindControl("lbl_building_number")).Text);
            
            int access = CheckAccess(building_number);

            if (access > 0)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                // The conference day dropdown must be bound and its value set before gv_main is
                // bound below, because gv_main_OnRowDataBound reads its selection for every
                // teacher row.
                DropDownList ddl_conference_day = (DropDownList)e.Item.FindControl("ddl_conference_day");
                ddl_conference_day.DataValueField = "IDs";
                ddl_conference_day.DataTextField = "ParentConferenceName";
                ddl_conference_day.DataSource = LoadConferenceDays(building_number);
                ddl_conference_day.DataBind();

                Int64 StuRefNum = Convert.ToInt64(((Label)e.Item.FindControl("lbl_sturefnum")).Text);

                // SelectedValue is the first item's value right after binding, or an empty string
                // when the building has no upcoming days.
                string sd = ddl_conference_day.SelectedValue;

                // A previously chosen day for this student takes priority; otherwise the default
                // is saved, and an empty default is later treated by LoadStudentsTeachers the same
                // as no choice.
                if (Session["ConferenceID" + StuRefNum.ToString()] != null)
                {
                    ddl_conference_day.SelectedValue = Session["ConferenceID" + StuRefNum.ToString()].ToString();
                }
                else
                {
                    Session["ConferenceID" + StuRefNum.ToString()] = sd;
                }

                GridView gv_main = (GridView)e.Item.FindControl("gv_main");

                Label lbl_conference_day = (Label)e.Item.FindControl("lbl_conference_day");

                switch (parent_language)
                {
                    case "en":
                        lbl_conference_day.Text = "Conference Day:";
                        gv_main.Columns[0].HeaderText = "Teacher";
                        gv_main.Columns[1].HeaderText = "Appointment Time";
                        break;
                    case "es":
                        lbl_conference_day.Text = "Día de la Conferencia:";
                        gv_main.Columns[0].HeaderText = "Profesor";
                        gv_main.Columns[1].HeaderText = "Hora de la cita";
                        break;
                    default:
                        lbl_conference_day.Text = "Conference Day:";
                        gv_main.Columns[0].HeaderText = "Teacher";
                        gv_main.Columns[1].HeaderText = "Appointment Time";
                        break;
                }

                // The repeater is bound to a DefaultView, so each DataItem is a DataRowView, and
                // CreateChildView follows the "StuRefNum" relation built in LoadMainData to return
                // only this student's teacher rows.
                DataRowView drv = (DataRowView)e.Item.DataItem;
                gv_main.DataSource = drv.CreateChildView("StuRefNum");
                gv_main.DataBind();

                ddl_conference_day.Enabled = true;
                gv_main.Enabled = true;

                // Status 2 keeps the schedule visible but disables the grid and shows the locked
                // message next to it, while any status above 0 other than 2 leaves the grid
                // enabled.
                if (access == 2)
                {
                    gv_main.Enabled = false;
                    ph_no_access.Visible = true;

                    switch (parent_language)
                    {
                        case "en":
                            lbl_no_access.Text = "This feature has been locked at this student's building.";
                            break;
                        case "es":
                            lbl_no_access.Text = "Esta función se ha bloqueado en el edificio de este estudiante.";
                            break;
                        default:
                            lbl_no_access.Text = "This feature has been locked at this student's building.";
                            break;
                    }
                }
            }
            else
            {
                // Status 0 hides the whole scheduling area and shows only the disabled message.
                ph_access.Visible = false;
                ph_no_access.Visible = true;

                switch (parent_language)
                {
                    case "en":
                        lbl_no_access.Text = "This feature has been disabled at this student's building.";
                        break;
                    case "es":
                        lbl_no_access.Text = "Esta función se ha desactivado en el edificio de este estudiante.";
                        break;
                    default:
                        lbl_no_access.Text = "This feature has been disabled at this student's building.";
                        break;
                }
            }

            update_panel_main.Update();
        }
    }

    /// <summary>
    /// ItemCreated runs whenever repeater items are created, including when they are rebuilt from
    /// ViewState on a postback, so the day dropdown's change handler is attached before postback
    /// events are raised.
    /// </summary>
    protected void rpt_students_ItemCreated(Object sender, RepeaterItemEventArgs e)
    {
        DropDownList ddl_conference_day = (DropDownList)e.Item.FindControl("ddl_conference_day");
        ddl_conference_day.SelectedIndexChanged += new EventHandler(ddl_conference_day_SelectedIndexChanged);
    }

    /// <summary>
    /// Attaches the slot change handler to every data row as it is created, for the same reason as
    /// in rpt_students_ItemCreated; header and footer rows have no slot dropdown.
    /// </summary>
    protected void gv_main_RowCreated(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DropDownList ddl_teacher_appointments = (DropDownList)e.Row.FindControl("ddl_teacher_appointments");
            ddl_teacher_appointments.SelectedIndexChanged += new EventHandler(ddl_teacher_appointments_SelectedIndexChanged);
        }
    }

    /// <summary>
    /// Builds a PDF with one table per student listing that student's booked appointments on each
    /// conference day from today on, then sends it to the browser as a download and ends the
    /// response.
    /// </summary>
    protected void btn_Print_All_Click(object sender, EventArgs e)
    {
        string HeaderString = "Parent-Teacher Conference Schedule";
        string noAvailConferencesText = "There Are Currently No Conferences Scheduled For This Child's Building";
        string noScheduledConferencesText = "There Are No Scheduled Conferences For This Child On Any Dates";
        string fileName = "ParentTeacherConferenceSchel.pdf";

        // The PDF is written to a temporary file first and streamed to the response only after the
        // document is complete.
        Document document = new Document(PageSize.LETTER);
        // GetTempFileName creates an empty file and returns its path, and FileMode.Create
        // truncates it before writing.
        string tempFileName = System.IO.Path.GetTempFileName();
        FileStream fs = new FileStream(tempFileName, FileMode.Create);
        // document.Close later closes the writer and, with it, this file stream, which lets the
        // file be read and deleted afterwards.
        PdfWriter writer = PdfWriter.GetInstance(document, fs);

        document.Open();

        Font font = FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
        // With a 9-point size the spacing is 1.2 × 9 = 10.8 points for each blank-line paragraph,
        // while the title uses a leading of 1.2 times its own font size.
        float fntSize = 9;
        float lineSpacing = 1.2f * fntSize;
        float lineSpaciong2 = 1.2f;

        //centered title paragraph
        Paragraph Title = new Paragraph(HeaderString, font);
        Title.Alignment = Element.ALIGN_CENTER;
        Title.MultipliedLeading = lineSpaciong2;
        document.Add(Title);

        //Blank Line between title and the section after it
        document.Add(new Paragraph(lineSpacing, "\n"));

        //LOOP for each student
        foreach(DataRow dt_row in dt_studentsOfParent.Rows)
        {
            // Stays true while the Date/Time/Teacher/Room header row is still in the table; it is
            // used to avoid deleting a second row at the end.
            bool availScheduled = true;

            //If next student => add extra line to make a break between students
            document.Add(new Paragraph(lineSpacing, "\n"));

            // Cells fill the four columns left to right, so every four plain cells form one row
            // and a Colspan 4 cell fills a row alone.
            PdfPTable table = new PdfPTable(4);

            //Add FullStudent Name in First Cell       
            PdfPCell cell = new PdfPCell(new Phrase(dt_row["FullName"].ToString()));
            cell.Colspan = 4;
            cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell);

            //Add BuildingName of the student in Second Cell
            PdfPCell cell2 = new PdfPCell(new Phrase(Lic_Specs.GetABuildingSpecsByBldgNum(dt_row["DbBuildingNumber"].ToString().PadLeft(3, '0')).lic_Name));
            cell2.Colspan = 4;
            cell2.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
            table.AddCell(cell2);

            table.AddCell("Date");
            table.AddCell("Time");
            table.AddCell("Teacher");
            table.AddCell("Room");

            //Load Conference Days for this student based on their building
            //And if there is no conference days => place message in a full-width row
            DataTable dt_ConferenceDates = LoadConferenceDays(Convert.ToInt32(dt_row["DbBuildingNumber"]));

            // With no conference days the table has three rows (name, building, header);
            // DeleteLastRow removes the header and the message takes its place.
            if(dt_ConferenceDates.Rows.Count <= 0)
            {
                //Remove the column header row if no avail Conferences        
                table.DeleteLastRow();
                availScheduled = false;

                PdfPCell cellX = new PdfPCell(new Phrase(noAvailConferencesText));
                cellX.Colspan = 4;
                cellX.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cellX);
            }

            foreach (DataRow conference_dt_row in dt_ConferenceDates.Rows)
            {
                // Parsed under the current culture from the mm/dd/yyyy text; only days on or after
                // today are printed.
                if(DateTime.Parse(conference_dt_row["ConferenceDate"].ToString()) >= DateTime.Today)
                {
                    //Load Conference Appointments for each Conference Date
                    DataTable dt_ConferenceAppointmentsForCurStudent = getConferenceAppointmentsForStudentForDate(Convert.ToInt64(dt_row["StuRefNum"]),
                                                                                                                Convert.ToInt32(conference_dt_row["ConferenceID"]),
                                                                                                                Convert.ToInt32(dt_row["DbBuildingNumber"]));

                    //If there are Appointments for this Conference Date 
                    //- Add Date row
                    if(dt_ConferenceAppointmentsForCurStudent.Rows.Count > 0)
                    {
                        //Add Date in First Column 
                        table.AddCell(conference_dt_row["ConferenceDate"].ToString());
                        table.AddCell("");
                        table.AddCell("");
                        table.AddCell("");
                    }

                    //Then place the Appointment Times + Teachers + Rooms
                    //Loop for Each 
                    foreach(DataRow conferenceAppointment_row in dt_ConferenceAppointmentsForCurStudent.Rows)
                    {
                        //blank cell in first column to align with upper Table column/format
                        table.AddCell("");
                        //Add the appointment in the second column
                        table.AddCell(conferenceAppointment_row["AppointmentTime"].ToString());
                        //Add teacher in the third column      
                        table.AddCell(conferenceAppointment_row["Teacher"].ToString());
                        //Add Room in the Fourth Column
                        string roomVal = "";
                        // Room 9999 prints as Virtual and room 0 as N/A; any other number prints
                        // the joined room name, which is empty when no room row matched the LEFT
                        // JOIN.
                        if(Convert.ToInt32(conferenceAppointment_row["RoomNumber"].ToString()) == 9999)
                        {
                            roomVal = "Virtual";
                        }
                        else if(Convert.ToInt32(conferenceAppointment_row["RoomNumber"].ToString()) == 0)
                        {
                            roomVal = "N/A";
                        }
                        else
                        {
                            roomVal = conferenceAppointment_row["Room"].ToString();
                        }
                        
                        table.AddCell(roomVal); 
                    }
                }
            }

            // Three rows left means nothing was added after name, building and header. & is the
            // non-short-circuit AND, which gives the same result for two bools. availScheduled
            // stops the no-conference case (name, building, message = 3 rows) from losing its
            // message row here.
            if(table.Rows.Count <= 3 & availScheduled)
            {
                //Remove the column header row before inserting the message       
                table.DeleteLastRow();

                PdfPCell cellX = new PdfPCell(new Phrase(noScheduledConferencesText));
                cellX.Colspan = 4;
                cellX.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cellX);
            }

            //Add the table that was created for the student schedule to the document
            document.Add(table);
        }

        //Add final blank line at end of content
        document.Add(new Paragraph(lineSpacing, "\n"));

        // Closing the document finishes the PDF and releases the temporary file for reading.
        document.Close();

        FileInfo fileToDisplay = new FileInfo(tempFileName);
        // Clearing first drops any buffered page output, so the response body holds only the PDF
        // bytes.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(fileToDisplay.FullName);
        Response.Flush();

        // The temp file is deleted after the flush, and Response.End then stops the rest of page
        // processing by throwing ThreadAbortException.
        fileToDisplay.Delete();
        Response.End();          
    }

    /// <summary>
    /// Returns one student's appointments, held by this family, on one conference, with the teacher
    /// name and the room number and name, ordered by start time. The times are formatted straight
    /// from the stored values, without the CONVERT_TZ step used for the dropdown text, and the join
    /// keeps only teachers marked IncludeInConferences for this building.
    /// </summary>
    private DataTable getConferenceAppointmentsForStudentForDate(Int64 stuRefNum, int conferenceID, int building_number)
    {
        string table_name_ConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
        string table_name_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string table_name_rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", building_number); 
        string table_name_Teachers_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        DataTable appt_dt = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(DATE_FORMAT(ca.AppointmentStart, '%h:%i %p')" +
                                                                ", ' - ', DATE_FORMAT(ca.AppointmentEnd, '%h:%i %p')) AS AppointmentTime" +
                                                                ", ca.AppointmentStart" +
                                                                ", t.Teacher" +
                                                                ", ca.RoomNumber" +
                                                                ", r.Room" +
                                                                ", ca.FamRefNum" +
                                                                ", ca.StuRefNum" +
                                                                " FROM " + table_name_ConferenceAppointments + " ca" +
                                                                " JOIN " + table_name_teachers + " t" +
                                                                    " ON ca.TeacherNumber = t.TeacherNumber" +
                                                                " JOIN " + table_name_Teachers_Buildings + " tb" +
                                                                    " ON tb.TeacherNumber = t.TeacherNumber" +
                                                                " LEFT JOIN " + table_name_rooms + " r" +
                                                                    " ON r.RoomNumber = ca.RoomNumber" +
                                                                " WHERE ca.StuRefNum = " + stuRefNum.ToString() +
                                                                " AND ca.FamRefNum = " + pFamRefNum +
                                                                " AND ca.ConferenceID = " + conferenceID.ToString() +
                                                                " AND tb.IncludeInConferences = 1" +
                                                                " AND tb.BuildingNumber = " + building_number.ToString() +
                                                                " ORDER BY ca.AppointmentStart;");

        return appt_dt;
    }//end getConferenceAppointmentsForStudentForDate
}
