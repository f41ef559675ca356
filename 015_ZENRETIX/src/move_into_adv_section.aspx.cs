/*
 * Moves students into the course section taught by their homeroom teacher. Page_Load checks the
 * session user and privilege, then sets up either a grade-range picker or a hand-picked student
 * list. ChangeSettings switches between the two panels when the choice changes.
 * btn_show_report_Click turns the choice into a SQL filter and loads the matching students and all
 * course sections once. For each student with a homeroom, it rewrites each schedule row whose
 * course, period and term has exactly one section taught by that homeroom number, then reports how
 * many sections and students changed.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENRETIX;
using TelmeLio;

public partial class move_into_adv_section : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Access checks run only on the first load: a missing session object sends the user to the
        // timeout page, and a SchedulesPriv other than 1 sends them to NotAuth.
        if (!Page.IsPostBack)
        {
            CurrentUserSettings cs;
            cs = ((CurrentUserSettings)(HttpContext.Current.Session["currUserObject"]));
            if ((cs == null))
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }
            if ((cs.SchedulesPriv != 1))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
        }
        if (((Page.IsPostBack == false)))
        {
            string a;
            // Only the first character of the "a" query value counts. For example, "2x" opens the
            // selected-students panel, while an empty or absent value falls back to "1", the
            // grade-range panel.
            string centralA = ((Request.QueryString["a"]) ?? "");
            if ((centralA.Length > 0))
            {
                a = centralA.Substring(0, 1);
            }
            else
            {
                a = "1";
            }
            if ((a == "2"))
            {
                rbl_students.SelectedIndex = 1;
                pnl_students1.Visible = false;
                pnl_students2.Visible = true;
            }
            else
            {
                rbl_students.SelectedIndex = 0;
                pnl_students1.Visible = true;
                pnl_students2.Visible = false;
            }
            lbox_student_main.Attributes.Add("onClick", "return SelectStudent(self.form1);");
            lbox_selected_students.Attributes.Add("onClick", "return UnselectStudent(self.form1);");
            // The rendered client IDs are passed into the onkeyup script because ListBoxFind runs
            // in the browser and needs the IDs the controls actually get there.
            string centralClientID = txt_find.ClientID.ToString();
            string listboxClientID = lbox_student_main.ClientID.ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + centralClientID + "' , '" + listboxClientID + "');");
            LoadGrades();
            LoadStudentNames();
        }
    }

    protected void rbl_select_timeframe_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
    }

    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        // Grades come from the district list or the building list, depending on where the user is
        // logged in.
        if ((Lic_Specs.LoggedIntoDistrict()))
        {
            dt = NorleTro.Student.LoadGradesDistrict();
        }
        else
        {
            dt = NorleTro.Student.LoadGradesBuilding();
        }
        ddl_student_from.DataTextField = "Grade";
        ddl_student_from.DataValueField = "Grade";
        ddl_student_from.DataSource = dt;
        ddl_student_from.DataBind();
        ddl_student_to.DataTextField = "Grade";
        ddl_student_to.DataValueField = "Grade";
        ddl_student_to.DataSource = dt;
        ddl_student_to.DataBind();

        // Select the first item in the combobox
        ddl_student_from.SelectedIndex = 0;
        // Pairing the first "from" item with the last "to" item makes the default range cover
        // every loaded grade.
        ddl_student_to.SelectedIndex = (ddl_student_to.Items.Count - 1);
    }

    protected void LoadStudentNames()
    {
        DataTable dt = new DataTable();
        if ((Lic_Specs.LoggedIntoDistrict()))
        {
            // Values come from FullName and StuRefNum, and the StuRefNum values are what the
            // client scripts collect into hdn_selected_students.
            dt = NorleTro.Student.LoadStudentNamesDistrict(true, true, true);
        }
        else
        {
            dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        }
        lbox_student_main.DataTextField = "FullName";
        lbox_student_main.DataValueField = "StuRefNum";
        lbox_student_main.DataSource = dt;
        lbox_student_main.DataBind();

        // Select the first item in the combobox
        lbox_student_main.SelectedIndex = 0;
    }


    protected void btn_show_report_Click(System.Object sender, System.EventArgs e)
    {
        string strStudents;
        int nGradeFrom;
        int nGradeTo;

        strStudents = "";
        // Both grade drop-downs are converted even in selected-students mode, so their text must
        // be numeric.
        nGradeFrom = Convert.ToInt16(ddl_student_from.Text);
        nGradeTo = Convert.ToInt16(ddl_student_to.Text);

        if ((rbl_students.SelectedIndex == 1))
        {
            // selected students
            // We know that these are the universal refnums
            string strAllSelStuList = hdn_selected_students.Value;
            string singleStudent = "";
            int selStuCommaPos = 0;
            int nStuCount = 0;
            // The hidden list is consumed one comma-terminated entry at a time. For example, "12,
            // 34," yields "StuRefNum=12 OR StuRefNum=34". Entries that do not parse as a long are
            // dropped without a message.
            while ((strAllSelStuList.Length > 0))
            {
                selStuCommaPos = strAllSelStuList.IndexOf(",");
                if ((selStuCommaPos > 0))
                {
                    singleStudent = strAllSelStuList.Substring(0, selStuCommaPos);
                    long stuRefNumValue;
                    if (long.TryParse(singleStudent.Trim(), out stuRefNumValue))
                    {
                        if ((strStudents.Length > 0))
                        {
                            strStudents = (strStudents + " OR ");
                        }
                        strStudents = (strStudents + "StuRefNum=" + stuRefNumValue.ToString());
                        nStuCount++;
                    }
                }
                if ((selStuCommaPos < (strAllSelStuList.Length - 1)))
                {
                    strAllSelStuList = strAllSelStuList.Substring((selStuCommaPos + 1)).Trim();
                }
                else
                {
                    strAllSelStuList = "";
                }
            }
        }
        else
        {
            strStudents = "Grade>=" + nGradeFrom.ToString() + " AND Grade<=" + nGradeTo.ToString();
        }

        // An empty filter means no selected entry parsed, so the user is alerted and nothing runs.
        // Grade mode always builds a non-empty filter.
        if ((strStudents.Length <= 1))
        {
            ScriptManager.RegisterClientScriptBlock(((Page)(this)), typeof(Page), "NoSelectionScript", "<script language=\'javascript\'>" + "alert(\'You must select at least one student to analyze.\'); " + "</script>", false);
            return;
        }


        string strSQL;
        // Students and ScheduleGrades tables are named by year only, while Courses and
        // CourseSections are also named by building number.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        // Only named member students of the current building who match the filter are loaded. A
        // null Homeroom comes back as 0 so that the check below can skip it.
        DataTable dtStus = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT StuRefNum, IFNULL(Homeroom,0) AS Homeroom " +
            " FROM " + studentsTable + " s " +
            " WHERE LastName <> '' " +
            " AND FirstName <> '' " +
            " AND IsMember " +
            " AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
            " AND (" + strStudents + ");");

        // All sections are loaded once, so each schedule row can be matched in memory with
        // DataTable.Select instead of a query per row.
        DataTable dtSections = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT * " +
            " FROM " + courseSectionsTable + ";");

        Int16 intStudents = 0;
        Int16 intSectionsUpdated = 0;
        for (int i = 0; (i < dtStus.Rows.Count); i++)
        {
            bool hasMovedOne = false;
            string stuRefNum = dtStus.Rows[i]["StuRefNum"].ToString();
            short homeroomNum = Convert.ToInt16(dtStus.Rows[i]["Homeroom"]);
            if ((homeroomNum != 0))  // only move into advisory homerooms
            {
                // The inner joins on sg.Courses and sg.Sections drop students with no schedule
                // rows. The other nulls are mapped to 0 in SQL so the Convert calls below never
                // see DBNull.
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT s.StuRefNum , s.LastName , s.FirstName " +
                    ", (CASE WHEN sg.AutoSequenceID IS NULL THEN 0 ELSE sg.AutoSequenceID END) AS AutoSequenceID " +
                    ", c.CourseNum " +
                    ", IFNULL(cs.SectionID, 0) AS SectionID " +
                    ", (CASE WHEN sg.SectionLock IS NULL THEN 0 ELSE sg.SectionLock END) AS SectionLock " +
                    ", IFNULL(cs.Period,0) AS Period " +
                    ", IFNULL(cs.Teacher, 0) AS TeacherNumber " +
                    ", IFNULL(cs.TermCode, 0) AS TermCode " +
                    " FROM " + studentsTable + " s " +
                    " LEFT JOIN " + scheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum " +
                    " JOIN " + coursesTable + " c ON c.CourseNum = sg.Courses " +
                    " JOIN " + courseSectionsTable + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections " +
                    " WHERE s.StuRefNum = " + stuRefNum + ";");
                string strReportLines = "";

                for (int j = 0; (j < dt.Rows.Count); j++)
                {
                    // Rows whose SectionLock is exactly 99, the value StuTermAndPeriodAreLocked
                    // tests for, are left untouched. Any other lock value is still moved.
                    if (((Convert.ToInt16(dt.Rows[j]["SectionLock"]) != 99)))
                    {
                        int nSectionID = Convert.ToInt16(dt.Rows[j]["SectionID"]);
                        if ((nSectionID != 0))
                        {
                            int nTermCode = Convert.ToInt16(dt.Rows[j]["TermCode"]);
                            if ((nTermCode != 0))
                            {
                                int nCourseNum = Convert.ToInt16(dt.Rows[j]["CourseNum"]);
                                int nPeriod = Convert.ToInt16(dt.Rows[j]["Period"]);
                                int nAutoSequenceID = Convert.ToInt32(dt.Rows[j]["AutoSequenceID"]);
                                DataRow[] foundRows;
                                // The target must match course, period and term, and have Teacher
                                // equal to the homeroom number. For example, course 410, period 1,
                                // term 2 and homeroom 23 finds the section taught by teacher 23.
                                // If there is no match or more than one, the row is left alone.
                                foundRows = dtSections.Select(("CourseNum = " + nCourseNum.ToString() + " AND Teacher = " + homeroomNum.ToString() + " " + " AND Period = " + nPeriod.ToString() + " AND TermCode = " + nTermCode.ToString()));
                                if (foundRows.Length == 1)
                                {
                                    int nNewSectionID = Convert.ToInt16(foundRows[0]["SectionID"]);
                                    // A row is updated only when the match is a real section
                                    // different from the current one. The UPDATE targets the
                                    // single schedule row by AutoSequenceID.
                                    if ((nNewSectionID > 0) && nNewSectionID != nSectionID)
                                    {
                                        strReportLines = strReportLines + "UPDATE " + scheduleGradesTable + " SET Sections = " + nNewSectionID.ToString() + " WHERE AutoSequenceID = " + nAutoSequenceID.ToString() + ";";
                                        // hasMovedOne makes sure a student with several moved rows
                                        // is counted once in intStudents, while intSectionsUpdated
                                        // counts every rewritten row.
                                        if (!hasMovedOne)
                                        {
                                            intStudents++;
                                            hasMovedOne = true;
                                        }
                                        intSectionsUpdated++;
                                    }
                                }
                            }
                        }
                    }

                }
                if (strReportLines.Length > 0)
                {
                    // All UPDATE statements for one student are sent together in a single call,
                    // and a student with nothing to move causes no database write.
                    TelmeLio.DataAccess.RunNonQueryTransaction(strReportLines);
                }

            }
        }

        // The totals cover all students processed in this click and are shown in a browser alert.
        string completionMessage = intSectionsUpdated.ToString() + " sections updated for " + intStudents.ToString() + " students.";
        ScriptManager.RegisterClientScriptBlock(((Page)(this)), typeof(Page), "DoneScript", "<script language=\'javascript\'>" + "alert(\'" + completionMessage + "\'); " + "</script>", false);
    }

    /// <summary>
    /// Mirrors the panel choice made in Page_Load for postbacks. Calling Update on the UpdatePanel
    /// re-renders it so the swapped panels appear after a partial postback.
    /// </summary>
    protected void ChangeSettings(object sender, System.EventArgs e)
    {
        if ((rbl_students.SelectedIndex == 1))  // selected students
        {
            pnl_students1.Visible = false;
            pnl_students2.Visible = true;
        }
        else
        {
            pnl_students1.Visible = true;
            pnl_students2.Visible = false;
        }
        update_panel_search.Update();
    }


    /// <summary>
    /// Treats any non-zero lock value as locked, whereas StuTermAndPeriodAreLocked accepts only 99.
    /// </summary>
    protected bool StuTermIsLocked(short stuLockedByte)
    {
        return stuLockedByte != 0;
    }

    protected bool StuTermAndPeriodAreLocked(short stuLockedByte)
    {
        return stuLockedByte == 99;
    }

}
