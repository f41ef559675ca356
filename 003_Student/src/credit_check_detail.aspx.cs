/*
 * Builds a graduation credit check page for the student held in session. On first load it resolves
 * the year and building specific table names, runs all SQL once in GetDataSets to fill the
 * page-level DataTables, then binds a master repeater with one row per student. Each master item's
 * ItemDataBound sets _stuRefNum and _gradYear and binds nested repeaters for subject areas,
 * subgroups, electives and non-credit courses. Those nested handlers filter the cached tables in
 * memory, reading the current-context fields and adding into shared running totals. The master
 * item shows the totals and then sets them back to zero.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.Security.Cryptography;
using TelmeLio;
using ObveRel;
using PrireTia;
using GalmeNia;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class online_student_credit_check_detail : System.Web.UI.Page
{
    #region variables

    /// <summary>
    /// Credit requirement and term table names are fixed; the student and transcript table names
    /// below stay empty until LoadCreditCheckDetail resolves them for the school year and building.
    /// </summary>
    private string credReqSubAreasTable = "creditrequirements_subjectareas";
    private string credReqSubGroupsTable = "creditrequirements_subgroups";
    private string credReqGradYears = "creditrequirements_graduationyears";
    private string credReqCourses = "creditrequirements_courses";
    private string staticTermsTable = "Static_Terms";

    /// <summary>
    /// These are resolved in LoadCreditCheckDetail, and every query in GetDataSets and
    /// LoadMasterRepeater concatenates them. Those methods must therefore run after it.
    /// </summary>
    private string studentsTable;
    private string transBaseTable;
    private string transStudentsTable;
    private string transCoursesTable;
    private string transGradesTable;
    
    
    //Variables for Period DataSets
    private DataTable _dtCompleted = new DataTable();
    /// <summary>
    /// _dtCompleted holds graded requirement courses and _dtPending holds requirement courses with
    /// GradeNumber 0. Both are filled once per load and then filtered per student, subject,
    /// subgroup and graduation year.
    /// </summary>
    private DataTable _dtPending = new DataTable();

    // Other Data Sets
    private DataTable _dtSubgroups = new DataTable();
    /// <summary>
    /// _dtSubgroups and _dtSubjectAreas hold requirement rows for every graduation year. The Get
    /// helpers below filter them down to the student's year.
    /// </summary>
    private DataTable _dtSubjectAreas = new DataTable();
    private DataTable _dtGraduationYearsCredits = new DataTable();
    private DataTable _dtElectives = new DataTable();
    private DataTable _dtElectivesPending = new DataTable();
    private DataTable _dtNonCredit = new DataTable();
    /// <summary>
    /// Current-context fields. A parent repeater handler sets them before it binds the child
    /// repeater whose handlers read them: _stuRefNum and _gradYear per student, _subjID per subject
    /// area, _subGroupNum per subgroup.
    /// </summary>
    private string _stuRefNum;
    private string _subjID;
    private string _subGroupNum;
    private DataTable _dtSubjectAreasMaster = new DataTable();
    private string _gradYear;
    /// <summary>
    /// Running totals for one student. The subject and elective loaders add to them, and
    /// rptMaster_ItemDataBound reads them and then clears them.
    /// </summary>
    private double _totCredEarned;
    private double _totElectiveCreditsEarned;
    private double _totElectiveCreditsPending;
    private double _totCredOverallDeficient;
    private double _totCredSubjectAreaDeficiencies;
    private double _totCredPending;
    private double _subGroupTotalCredEarned;
    private double _subGroupTotalCredDeficient;
    private double _subGroupTotalCredPending;

    /// <summary>
    /// Base credits of the current master item. An empty label counts as 0.
    /// </summary>
    private double _baseCred;
    
    #endregion

    #region Properties
    /// <summary>
    /// Kept in view state so the value survives postbacks. It returns an empty string when nothing
    /// has been stored yet.
    /// </summary>
    public string str_StuRefNum
    {
        get
        {
            String str_stu_ref = (String)ViewState["str_StuRefNum"];
            if (str_stu_ref != null)
                return str_stu_ref;
            else
                return string.Empty;
        }
        set
        {
            this.ViewState["str_StuRefNum"] = value;
        }
    }

    /// <summary>
    /// The student DataTable copied from session into view state. The getter returns null when
    /// nothing is stored.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            DataTable sdt = (DataTable)ViewState["OnlineStudentDT"];
            if (sdt != null)
                return sdt;
            else
                return null;
        }
        set
        {
            this.ViewState["OnlineStudentDT"] = value;
        }

    }

    /// <summary>
    /// The master page may only be changed in PreInit, before the page builds its control tree. The
    /// mobile check therefore has to run here.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }

    #endregion

    /// <summary>
    /// Kept in view state so the missing-requirements warning appears at most once across
    /// postbacks. An unset entry reads as false.
    /// </summary>
    public bool WarningHasBeenDisplayed
    {
        get
        {
            if (ViewState["WarningHasBeenDisplayed"] == null)
            {
                return false;
            }
            return (bool)ViewState["WarningHasBeenDisplayed"];
        }
        set
        {
            ViewState["WarningHasBeenDisplayed"] = value;
        }
    }
    /// <summary>
    /// The work runs only on the first request. Postbacks rebuild the repeaters from view state and
    /// do not query again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A missing session entry converts to false, so the page shows the no-access
            // placeholder and hides the print button.
            bool isAllowed = Convert.ToBoolean(Session["IsStudentCreditDetailCheck"]);
            if (isAllowed == true)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                btn_print.Visible = true;
                // Only row 0 of the session table is used. It supplies the student reference and
                // the building number that selects the transcript tables.
                p_studentDt = (DataTable)Student.GetSessionObj("OnlineStudentDT");
                if (p_studentDt != null)
                {
                    // grab variables from student datatable
                    str_StuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                    // Convert.ToInt16 throws if the building number does not fit in a 16-bit
                    // value.
                    int bNum = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);

                    LoadCreditCheckDetail(str_StuRefNum, bNum);
                }
                else
                {
                    // A missing session student table sends the user to the timeout page instead
                    // of rendering an empty report.
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
            }
            else
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                btn_print.Visible = false;
                if(isAllowed == false)
                {
                    lbl_no_access.Text = "Credit Check Detail is currently disabled at this student's building.";
                }
                else
                {
                    lbl_no_access.Text = "This feature has been disabled at this student's building.";
                }
            }
        }
    }

    /// <summary>
    /// The table names must be set first, then GetDataSets must fill the caches, and only then can
    /// LoadMasterRepeater bind. The item handlers read the caches during binding.
    /// </summary>
    protected void LoadCreditCheckDetail(string stu_ref, int stuBuilding)
    {
        // The Int64 round trip turns the reference into plain digits, for example "0042" becomes
        // "42". A non-numeric value throws here before any query runs.
        stu_ref = Convert.ToInt64(stu_ref).ToString();
        studentsTable = TelmeLio.SqlTableDefinitions.GetAYearTablename("Students");
        // The four transcript tables are per building, so one student's data comes from that
        // building's set of tables.
        transBaseTable = TelmeLio.SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Base", Convert.ToInt32(stuBuilding));
        transStudentsTable = TelmeLio.SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", Convert.ToInt32(stuBuilding));
        transCoursesTable = TelmeLio.SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", Convert.ToInt32(stuBuilding));
        transGradesTable = TelmeLio.SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", Convert.ToInt32(stuBuilding));

        // Every query runs here, once. The repeater handlers after this point only filter these
        // tables in memory.
        GetDataSets(stu_ref);
        LoadMasterRepeater(stu_ref);
    }

    /// <summary>
    /// Selects the student row and base credits, replaces Grade with a graduation year, removes
    /// students whose year has no requirements, and binds rptMaster. Binding runs
    /// rptMaster_ItemDataBound for each student.
    /// </summary>
    protected void LoadMasterRepeater(string stu_ref)
    {
        // GradYear is selected as a copy of Grade only so the column exists; the loop below
        // overwrites it. The LEFT JOIN leaves BaseCredits null when the student has no transcript
        // base row.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(
              @"SELECT s.StuRefNum 
                     , s.StudentID 
                     , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName 
                     , s.Grade 
                     , s.Grade As GradYear 
                     , FORMAT(tb.CreditsEarned, 3) AS BaseCredits 
                FROM " + studentsTable + @" s 
                LEFT JOIN " + transBaseTable + @" tb ON s.StuRefNum = tb.StuRefNum 
                WHERE s.StuRefNum = " + stu_ref + @";");

        foreach (DataRow dr in dt_students.Rows)
        {
            // GradYear takes the value from CalculateGraduationYear for the student's Grade. It is
            // later compared as text with the GraduationYear columns of the requirement tables.
            dr["GradYear"] = PrireTia.Common.CalculateGraduationYear(Convert.ToInt32(dr["Grade"]));

        }

        // Must run before binding, so students without requirement rows never reach the item
        // handler.
        RemoveStudentsMissingGradCreditRequirements(dt_students);
        rptMaster.DataSource = dt_students;
        rptMaster.DataBind();
        update_panel_report.Update();
    }


    
    /// <summary>
    /// Removes each row whose GradYear matches no GraduationYear in the subject areas requirement
    /// table. When at least one row is removed, it shows the warning once per page.
    /// </summary>
    protected void RemoveStudentsMissingGradCreditRequirements(DataTable dt_students)
    {
        // Grouping yields one row per graduation year that has subject area requirements defined.
        DataTable dtYears = DataAccess.RunSqlQuerywithDataTable(
            "SELECT GraduationYear FROM " + this.credReqSubAreasTable + " GROUP BY GraduationYear ORDER BY GraduationYear ASC;");

        Int16 gradYear;
        Int16 i, j;
        Int16 numMissingGradYears = 0;
        // Linear search of every known year per student. isFound stays false when dtYears is
        // empty, so every student is removed in that case.
        for (i = 0; i < dt_students.Rows.Count; i++)
        {
            gradYear = Convert.ToInt16(dt_students.Rows[i]["GradYear"]);
            bool isFound = false;
            for (j = 0; j < dtYears.Rows.Count; j++)
            {
                if (gradYear == Convert.ToInt16(dtYears.Rows[j]["GraduationYear"]))
                {
                    isFound = true;
                    break;
                }
            }
            if (!isFound)
            {
                // Delete only marks the row. The loop index stays valid, and the marked rows leave
                // the table when AcceptChanges runs below.
                dt_students.Rows[i].Delete();
                numMissingGradYears++;
            }

        }
        // AcceptChanges and the warning flag are touched only when something was removed. When
        // nothing was removed the table stays as it is.
        if (numMissingGradYears > 0)
        {
            if (!WarningHasBeenDisplayed)
            {
                SqlGenericFunctions.DisplayError("warning_display_less_results", "Credit Check Detail for some students will not be displayed because the graduation requirements are not yet set for their grade level(s).", this);
            }
            // AcceptChanges removes the rows marked deleted, so the repeater binds only the
            // remaining students.
            dt_students.AcceptChanges();
            this.WarningHasBeenDisplayed = true;
            
        }

    }

    /// <summary>
    /// Runs once per master row. It sets the student context, binds all nested repeaters (which add
    /// into the running totals), then writes the student's totals and resets the accumulators for
    /// the next row.
    /// </summary>
    protected void rptMaster_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // When the footer is reached with no data items, every student was filtered out or none
        // was found, so the no-data label is shown.
        if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
            lbl_no_data.Visible = true;
        }

        // Header and footer items have none of these controls, so the work is limited to data
        // items.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            HiddenField hdnStuRef = (HiddenField)e.Item.FindControl("hdnStuRefNum");
            HiddenField hdnGradYear = (HiddenField)e.Item.FindControl("hdnGradYear");
            Label lblTotalReqiured = (Label)e.Item.FindControl("lblTotalCredReq");
            Label lblTotalCredEarned = (Label)e.Item.FindControl("lblTotalCredEarned");
            Label lblTotalCredOverallDeficiency = (Label)e.Item.FindControl("lblTotalCredOverallDeficiency");
            Label lblTotalCredSubjectAreaDeficiencies = (Label)e.Item.FindControl("lblTotalCredSubjectAreaDeficiencies");
            Label lblTotalCredPending = (Label)e.Item.FindControl("lblTotalCredPending");
            Label lblTotalElectiveCreditsEarned = (Label)e.Item.FindControl("lblTotalElectiveCreditsEarned");
            Label lblTotalElectiveCreditsPending = (Label)e.Item.FindControl("lblTotalElectiveCreditsPending");

            Label lblBaseCredits = (Label)e.Item.FindControl("lblBaseCredits");
            Panel pnlBase = (Panel)e.Item.FindControl("pnlBaseValues");

            Repeater rptSubjMaster = (Repeater)e.Item.FindControl("rptSubjMaster");
            Repeater rptElectives = (Repeater)e.Item.FindControl("rptElectives");
            Repeater rptElectivesPending = (Repeater)e.Item.FindControl("rptElectivesPending");
            Repeater rptNonCred = (Repeater)e.Item.FindControl("rptNonCred");

            // An empty base credits text means the LEFT JOIN found no base row. The panel is
            // hidden and 0 is added.
            pnlBase.Visible = (lblBaseCredits.Text == "" ? false : true);
            _baseCred = (lblBaseCredits.Text == "" ? 0:Convert.ToDouble(lblBaseCredits.Text));
            // Base credits count toward the earned total before any subject or elective credits
            // are added.
            _totCredEarned += _baseCred;

            // These fields must be set before the Load calls, because the nested handlers and the
            // Get helpers filter by them.
            _stuRefNum = hdnStuRef.Value;
            _gradYear = hdnGradYear.Value;

            // Binding the subject areas adds completed credits to _totCredEarned and pending
            // credits to _totCredPending. LoadElectives adds elective earned credits as well, so
            // all of these calls must come before the deficiency is computed.
            LoadSubjectAreasMaster(rptSubjMaster);
            LoadElectives(rptElectives);
            LoadElectivesPending(rptElectivesPending);
            LoadNonCredit(rptNonCred);
            // Overall deficiency is required minus earned, floored at 0. For example, required 24,
            // base 2, subject 18 and electives 3 give 23 earned, so the deficiency is 1.000.
            // Earning 25 gives 0, and the label is left blank.
            _totCredOverallDeficient = GetTotalCredRequired() - _totCredEarned;
            if (_totCredOverallDeficient < 0)
            {
                _totCredOverallDeficient = 0;
            }
            if (_totCredSubjectAreaDeficiencies < 0)
            {
                _totCredSubjectAreaDeficiencies = 0;
            }
            // GetTotalCredRequired runs again here. It returns 0 unless exactly one graduation
            // year row matches.
            lblTotalReqiured.Text = GetTotalCredRequired().ToString("#0.000");
            lblTotalCredEarned.Text = _totCredEarned.ToString("#0.000");
            if (_totCredOverallDeficient > 0)
            {
                lblTotalCredOverallDeficiency.Text = "Overall Deficiency: " + _totCredOverallDeficient.ToString("#0.000");
            }
            else
            {
                lblTotalCredOverallDeficiency.Text = "";
            }
            if (_totCredSubjectAreaDeficiencies > 0)
            {
                lblTotalCredSubjectAreaDeficiencies.Text = "Subject Area Deficiencies: " + _totCredSubjectAreaDeficiencies.ToString("#0.000");
            }
            else
            {
                lblTotalCredSubjectAreaDeficiencies.Text = "";
            }
            lblTotalCredPending.Text = _totCredPending.ToString("#0.000");
            lblTotalElectiveCreditsEarned.Text = _totElectiveCreditsEarned.ToString("#0.000");
            lblTotalElectiveCreditsPending.Text = _totElectiveCreditsPending.ToString("#0.000");


            // The accumulators are fields shared across master items. Without this reset, the next
            // student would start with this student's totals.
            _totCredOverallDeficient = 0;
            _totCredSubjectAreaDeficiencies = 0;
            _totCredPending = 0;
            _totCredEarned = 0;
            _totElectiveCreditsEarned = 0;
            _totElectiveCreditsPending = 0;
                      
            _baseCred = 0;

        }

    }

    /// <summary>
    /// Runs per subject area row. It sets _subjID, binds the subgroup repeater (whose handler adds
    /// each subgroup's earned, deficient and pending credits into the subgroup totals), then shows
    /// those totals and clears them.
    /// </summary>
    protected void rptSubjMaster_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptSubjAreas = (Repeater)e.Item.FindControl("rptSubjAreas");

        HiddenField hdnSubjID = (HiddenField)e.Item.FindControl("hdnSubjID");
        Label lblSubGroupTotalEarned = (Label)e.Item.FindControl("lblSubGroupTotalEarned");
        Label lblSubGroupTotalDeficient = (Label)e.Item.FindControl("lblSubGroupTotalDeficient");
        Label lblSubGroupTotalPending = (Label)e.Item.FindControl("lblSubGroupTotalPending");

        // The subgroup handler and the LoadSubject methods read _subjID, so it must be set before
        // rptSubjAreas is bound.
        _subjID = hdnSubjID.Value;


        // While binding, LoadSubjectCompleted and LoadSubjectPending run for each subgroup and add
        // into the _subGroupTotal fields read below.
        LoadSubjectAreasRepeater(rptSubjAreas);

        // The deficiency label is blank unless the subgroup deficiencies sum to more than 0.
        lblSubGroupTotalEarned.Text = _subGroupTotalCredEarned.ToString("#0.000");
        if (_subGroupTotalCredDeficient > 0)
        {
            lblSubGroupTotalDeficient.Text = "Deficient: " + _subGroupTotalCredDeficient.ToString("#0.000");
        }
        else
        {
            lblSubGroupTotalDeficient.Text = "";
        }

        lblSubGroupTotalPending.Text = _subGroupTotalCredPending.ToString("#0.000");

        // Cleared so the next subject area's subgroup totals start at zero.
        _subGroupTotalCredEarned = 0;
        _subGroupTotalCredDeficient = 0;
        _subGroupTotalCredPending = 0;

    }

    /// <summary>
    /// Runs per subgroup row. It fills the completed list, the required, earned and deficient
    /// labels, and the pending list for the subgroup in _subGroupNum under the current _subjID and
    /// _gradYear.
    /// </summary>
    protected void rptSubjAreas_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Label lblSubjCredRequired = (Label)e.Item.FindControl("lblSubjCredRequired");
        Label lblSubjCredEarned = (Label)e.Item.FindControl("lblSubjCredEarned");
        Label lblSubjCredDeficient = (Label)e.Item.FindControl("lblSubjCredDeficient");
        Label lblSubjPendingCredits = (Label)e.Item.FindControl("lblSubjPendingCred");

        // The labels are looked up before this check, but they are used only for data items;
        // header and footer items may not contain them.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HiddenField hdnSubgroupNum = (HiddenField)e.Item.FindControl("hdnSubGroupNum");
            Repeater rptSubjPending = (Repeater)e.Item.FindControl("rptSubjPending");
            Repeater rptSubjCompleted = (Repeater)e.Item.FindControl("rptSubjCompleted");

            // The subgroup number comes from the hidden field and is compared as text with the
            // SubGroupNumber column of the cached rows.
            _subGroupNum = hdnSubgroupNum.Value;

            LoadSubjectCompleted(_subGroupNum, rptSubjCompleted, lblSubjCredRequired, lblSubjCredEarned, lblSubjCredDeficient);
            LoadSubjectPending(_subGroupNum, rptSubjPending, lblSubjPendingCredits);


        }


    }

    /// <summary>
    /// Runs all queries for one student and caches the results, adjusting a few columns in memory.
    /// studentsTable and the transcript table names must already be set.
    /// </summary>
    protected void GetDataSets(string stu_ref)
    {
        // The session year plus 13, minus the student's grade, gives the graduation year used in
        // the elective joins. For example, year 2023 gives 2036, and grade 10 then gives 2026.
        int currentYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1 + 12;
        // Completed requirement courses are transcript rows mapped to a requirement course for the
        // same transcript year, with grade, course and student all flagged for GCR. The graduation
        // year is not filtered here; LoadSubjectCompleted matches it later. CourseNum is cast to
        // text and TwoPartYear is a copy of CourseName, so both columns are strings that can be
        // overwritten below.
        string dsSQLStr1 =
            "SELECT DISTINCT ts.AutoSequenceID " +
                 ", ts.StuRefNum " +
                 ", CAST(ts.CourseNum AS CHAR) AS CourseNum " +
                 ", tc.UserCourseID " +
                 ", ts.Year " +
                 ", ts.TermNumber " +
                 ", ts.GradeNumber " +
                 ", tc.CourseName " +
                 ", tc.CourseName As TwoPartYear " +
                 ", FORMAT((tc.CourseWeight/tc.Divisor),3) As CourseWeight " +
                 ", tc.CourseWeight/tc.Divisor AS CourseWeightNumber " +
                 ", FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride" +
                 ", FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride" +
                 ", tg.GradeName " +
                 ", st.TermCodeDescShort " +
                 ", crc.SubjectID " +
                 ", crc.SubGroupNumber " +
                 ", crc.GraduationYear " +
            "FROM " + this.credReqCourses + " crc " +
            "JOIN " + transStudentsTable + " ts " +
            "  ON crc.CourseNumber = ts.CourseNum " +
            " AND crc.TranscriptYear = ts.Year " +
            "JOIN " + studentsTable + " s ON s.StuRefNum = ts.StuRefNum " +
            "LEFT JOIN " + transCoursesTable + " tc " +
            "  ON ts.CourseNum = tc.CourseNum " +
            " AND ts.`Year` = tc.`Year` " +
            "LEFT JOIN " + staticTermsTable + " st " +
            "  ON ts.TermNumber = st.TermCode " +
            "LEFT JOIN " + transGradesTable + " tg " +
            "  ON ts.GradeNumber = tg.GradeNumber " +
            " AND ts.`Year` = tg.`Year` " +
            "WHERE tg.IsGradeInGCR = 1 " +
            "  AND tc.IsCourseInGCR = 1 " +
            "  AND ts.IsStudentInGCR = 1 " +
            "  AND s.StuRefnum = " + stu_ref + " " +
            "ORDER BY ts.`Year`" +
            ", ts.TermNumber" +
            ", ts.CourseNum;";

        // The same transcript row can map to requirement courses of several graduation years, so
        // each copy carries its own GraduationYear. The loaders keep only the copy whose year
        // matches the student's.
        _dtCompleted = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dsSQLStr1);
        if (_dtCompleted.Rows.Count > 0)
        {
            foreach (DataRow dr in _dtCompleted.Rows)
            {
                dr["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));
                // A positive earned override replaces the course weight in both the display text
                // and the numeric column that the totals sum. For example, a 0.500 course with an
                // override of 1.000 counts 1.000.
                if (Convert.ToDouble(dr["CreditsEarnedOverride"]) > 0)
                {
                    dr["CourseWeight"] = dr["CreditsEarnedOverride"].ToString();
                    dr["CourseWeightNumber"] = dr["CreditsEarnedOverride"];
                }
                // From Year 2022 on, CourseNum shows the UserCourseID instead of the internal
                // course number.
                if(Convert.ToInt32(dr["Year"]) >= 2022)
                {
                    dr["CourseNum"] = dr["UserCourseID"];
                }
            }
        }

        // Pending requirement courses use the same mapping, but only rows with GradeNumber 0. The
        // grade flags are not checked because no grade row applies.
        string dsSQLStr2 =
            "SELECT ts.AutoSequenceID" +
                 ", ts.StuRefNum " +
                 ", CAST(ts.CourseNum AS CHAR) AS CourseNum " +
                 ", tc.UserCourseID " +
                 ", ts.Year " +
                 ", ts.TermNumber " +
                 ", ts.GradeNumber " +
                 ", tc.CourseName " +
                 ", tc.CourseName AS TwoPartYear " +
                 ", FORMAT((tc.CourseWeight/tc.Divisor),3) AS CourseWeight " +
                 ", tc.CourseWeight/tc.Divisor AS CourseWeightNumber " +
                 ", FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride" +
                 ", FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride" +
                 ", st.TermCodeDescShort " +
                 ", crc.SubjectID " +
                 ", crc.SubGroupNumber " +
                 ", crc.GraduationYear " +
            "FROM " + this.credReqCourses + " crc " +
            "JOIN " + transStudentsTable + " ts " +
            "  ON crc.CourseNumber = ts.CourseNum " +
            " AND crc.TranscriptYear = ts.Year " +
            "JOIN " + studentsTable + " s ON s.StuRefNum = ts.StuRefNum " +
            "LEFT JOIN " + transCoursesTable + " tc " +
            "  ON ts.CourseNum = tc.CourseNum " +
            " AND ts.`Year` = tc.`Year` " +
            "LEFT JOIN " + staticTermsTable + " st " +
            "  ON ts.TermNumber = st.TermCode " +
            "WHERE ts.GradeNumber = 0 " +
            "AND tc.IsCourseInGCR = 1 " +
            "AND ts.IsStudentInGCR = 1 " +
            "AND s.StuRefnum = " + stu_ref + " " +
             "ORDER BY ts.`Year`" +
           ", ts.TermNumber" +
           ", ts.CourseNum;";

        // Pending rows receive the same year text, override and course number adjustments as the
        // completed rows.
        _dtPending = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dsSQLStr2);
        if (_dtPending.Rows.Count > 0)
        {
            foreach(DataRow dr in _dtPending.Rows)
            {
                dr["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));
                if (Convert.ToDouble(dr["CreditsEarnedOverride"]) > 0)
                {
                    dr["CourseWeight"] = dr["CreditsEarnedOverride"].ToString();
                    dr["CourseWeightNumber"] = dr["CreditsEarnedOverride"];
                }
                if (Convert.ToInt32(dr["Year"]) >= 2022)
                {
                    dr["CourseNum"] = dr["UserCourseID"];
                }
            }
        }

        // Subgroup requirements for all graduation years. GetCreditsRequiredFromSubGroups reads
        // CreditsRequired by position 2, so the column order of this SELECT matters.
        string dsSQLSubGroups =
            @"SELECT SubjectID,
               SubGroupNumber,
               CreditsRequired,
               GraduationYear
        FROM " + credReqSubGroupsTable + ";";
        _dtSubgroups = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dsSQLSubGroups);

        
        //CreditRequirements - SubjectAreas
        string sqlSubjAreas =
            "SELECT cra.SubjectName, crsg.SubGroupNumber," +
            "crsg.SubjectID, crsg.GraduationYear, " +
            "FORMAT(crsg.CreditsRequired, 3) AS SubGroupCredReq " +
            "FROM " + this.credReqSubAreasTable + " cra " +
            "JOIN " + this.credReqSubGroupsTable + " crsg " +
            "ON cra.SubjectID = crsg.SubjectID " +
            "AND cra.GraduationYear = crsg.GraduationYear;";
        // Subgroups joined to their subject area name and matched on graduation year. These rows
        // feed rptSubjAreas through GetSubjectAreas.
        _dtSubjectAreas = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlSubjAreas);

        //CreditRequirements - GraduationYears
        string sqlGradYears =
            @"SELECT CreditsRequired,
                   GraduationYear
            FROM " + credReqGradYears + ";";
        // One total requirement per graduation year is expected. GetTotalCredRequired returns 0
        // when zero or several rows match.
        _dtGraduationYearsCredits = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlGradYears);

        //Electives
        string dsSQLElecStr1 =
            "SELECT ts.AutoSequenceID" +
                 ", ts.StuRefNum " +
                 ", CAST(ts.CourseNum AS CHAR) AS CourseNum " +
                 ", tc.UserCourseID " +
                 ", ts.Year " +
                 ", ts.TermNumber " +
                 ", ts.GradeNumber " +
                 ", tc.CourseName " +
                 ", tc.CourseName AS TwoPartYear" +
                 ", FORMAT((tc.CourseWeight/tc.Divisor),3) AS CourseWeight " +
                 ", tc.CourseWeight/tc.Divisor AS CourseWeightNumber " +
                 ", FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride" +
                 ", FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride" +
                 ", tg.GradeName " +
                 ", st.TermCodeDescShort " +
                 ", crc.SubjectID " +
                 ", crc.SubGroupNumber " +
                 ", crc.GraduationYear " +
            "FROM " + transStudentsTable + " ts " +
            "JOIN " + transCoursesTable + " tc " +
            "  ON ts.CourseNum = tc.CourseNum " +
            " AND ts.`Year` = tc.`Year` " +
            "JOIN " + studentsTable + " s ON s.StuRefNum = ts.StuRefNum " +
            "LEFT JOIN " + credReqCourses + " crc " +
            "  ON ts.CourseNum = crc.CourseNumber " +
            " AND ts.`Year` = crc.TranscriptYear " +
            " AND crc.GraduationYear = (" + currentYear.ToString() + "-s.Grade) " +
            "LEFT JOIN " + staticTermsTable + " st " +
            "  ON ts.TermNumber = st.TermCode " +
            "LEFT JOIN " + transGradesTable + " tg " +
            "  ON ts.GradeNumber = tg.GradeNumber " +
            " AND ts.`Year` = tg.`Year` " +
            "WHERE tg.IsGradeInGCR = 1 " +
            "  AND tc.IsCourseInGCR = 1 " +
            "  AND ts.IsStudentInGCR = 1 " +
            "  AND crc.TranscriptYear IS NULL " +
            "  AND s.StuRefnum = " + stu_ref + " " +
             "ORDER BY ts.`Year`" +
           ", ts.TermNumber" +
           ", ts.CourseNum;";

        // Electives are graded GCR transcript rows that have no requirement course mapping for the
        // student's computed graduation year; the null TranscriptYear from the LEFT JOIN marks the
        // missing match. TwoPartYear is filled later in LoadElectives.
        _dtElectives = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dsSQLElecStr1);
        if (_dtElectives.Rows.Count > 0)
        {
            foreach (DataRow dr in _dtElectives.Rows)
            {
                // The same override and course number rules as for the completed rows apply, so
                // elective totals sum the overridden weight.
                if (Convert.ToDouble(dr["CreditsEarnedOverride"]) > 0)
                {
                    dr["CourseWeight"] = dr["CreditsEarnedOverride"].ToString();
                    dr["CourseWeightNumber"] = dr["CreditsEarnedOverride"];
                }
                if (Convert.ToInt32(dr["Year"]) >= 2022)
                {
                    dr["CourseNum"] = dr["UserCourseID"];
                }
            }
        }

        //Electives Pending
        string dsSQLElecStr2 =
            "SELECT DISTINCT ts.AutoSequenceID" +
                 ", ts.StuRefNum " +
                 ", CAST(ts.CourseNum AS CHAR) AS CourseNum " +
                 ", tc.UserCourseID " +
                 ", ts.Year " +
                 ", ts.TermNumber " +
                 ", ts.GradeNumber " +
                 ", tc.CourseName " +
                 ", tc.Coursename AS TwoPartYear" +
                 ", FORMAT((tc.CourseWeight/tc.Divisor),3) AS CourseWeight " +
                 ", tc.CourseWeight/tc.Divisor AS CourseWeightNumber " +
                 ", FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride" +
                 ", FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride" +
                 ", st.TermCodeDescShort " +
                 ", crc.SubjectID " +
                 ", crc.SubGroupNumber " +
                 ", crc.GraduationYear " +
            "FROM " + transStudentsTable + " ts " +
            "JOIN " + transCoursesTable + " tc " +
            " ON ts.CourseNum = tc.CourseNum " +
            " AND ts.`Year` = tc.`Year` " +
            "JOIN " + studentsTable + " s ON s.StuRefNum = ts.StuRefNum " +
            "LEFT JOIN " + credReqCourses + " crc " +
            " ON ts.CourseNum = crc.CourseNumber " +
            " AND ts.`Year` = crc.TranscriptYear " +
            " AND crc.GraduationYear = (" + currentYear.ToString() + "-s.Grade) " +
            "LEFT JOIN " + staticTermsTable + " st " +
            " ON ts.TermNumber = st.TermCode " +
            "WHERE ts.GradeNumber = 0 " +
            "  AND tc.IsCourseInGCR = 1 " +
            "  AND ts.IsStudentInGCR = 1 " +
            "  AND crc.TranscriptYear IS NULL " +
            "  AND s.StuRefnum = " + stu_ref + " " +
             "ORDER BY ts.`Year`" +
           ", ts.TermNumber" +
           ", ts.CourseNum;";

        // Pending electives are ungraded rows (GradeNumber 0) with no requirement mapping for the
        // computed graduation year.
        _dtElectivesPending = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dsSQLElecStr2);
        if (_dtElectivesPending.Rows.Count > 0)
        {
            foreach (DataRow dr in _dtElectivesPending.Rows)
            {
                if (Convert.ToDouble(dr["CreditsEarnedOverride"]) > 0)
                {
                    dr["CourseWeight"] = dr["CreditsEarnedOverride"].ToString();
                    dr["CourseWeightNumber"] = dr["CreditsEarnedOverride"];
                }
                if (Convert.ToInt32(dr["Year"]) >= 2022)
                {
                    dr["CourseNum"] = dr["UserCourseID"];
                }
            }
        }

        // Non-credit
        string dsSQLNonCredStr1 =
            "SELECT ts.AutoSequenceID" +
                 ", ts.StuRefNum " +
                 ", CAST(ts.CourseNum AS CHAR) AS CourseNum " +
                 ", tc.UserCourseID "+
                 ", ts.Year " +
                 ", ts.TermNumber " +
                 ", ts.GradeNumber " +
                 ", tc.CourseName " +
                 ", tc.CourseName AS TwoPartYear" +
                 ", tg.GradeName " +
                 ", st.TermCodeDescShort " +
            "FROM " + transStudentsTable + " ts " +
            "JOIN " + transCoursesTable + " tc " +
            " ON ts.CourseNum = tc.CourseNum " +
            " AND ts.`Year` = tc.`Year` " +
            "JOIN " + studentsTable + " s ON s.StuRefNum = ts.StuRefNum " +
            "LEFT JOIN " + staticTermsTable + " st " +
            " ON ts.TermNumber = st.TermCode " +
            "LEFT JOIN " + transGradesTable + " tg " +
            " ON ts.GradeNumber = tg.GradeNumber " +
            " AND ts.`Year` = tg.`Year` " +
            "WHERE tg.IsGradeInGCR = 0 " +
            "  AND ts.IsStudentInGCR = 1 " +
            "  AND s.StuRefnum = " + stu_ref + " " +
             "ORDER BY ts.`Year`" +
           ", ts.TermNumber" +
           ", ts.CourseNum;";

        // Non-credit rows are any transcript rows whose grade is flagged as not counting for GCR.
        // They carry no weight columns and never change the totals.
        _dtNonCredit = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dsSQLNonCredStr1);
        if (_dtNonCredit.Rows.Count > 0)
        {
            foreach(DataRow dr in _dtNonCredit.Rows)
            {
                if (Convert.ToInt32(dr["Year"]) >= 2022)
                {
                    dr["CourseNum"] = dr["UserCourseID"];
                }
            }
        }


        //MASTER AREAS
            string dsSubjAreasMStr =
            "SELECT SubjectName, " +
            "SubjectID, " +
            "GraduationYear, " +
            "FORMAT(CreditsRequired, 3) AS SubAreaCredReq " +
            "FROM " + credReqSubAreasTable + ";";
        // Subject area requirements for all years. GetSubjectAreasMaster filters them to the
        // student's graduation year for rptSubjMaster.
        _dtSubjectAreasMaster = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dsSubjAreasMStr);
    }

    /// <summary>
    /// Binds one row per subject area for _gradYear. _gradYear must already be set by
    /// rptMaster_ItemDataBound.
    /// </summary>
    protected void LoadSubjectAreasMaster(Repeater rptSubjMaster)
    {
        DataTable dt = GetSubjectAreasMaster(_gradYear);
        rptSubjMaster.DataSource = dt;
        rptSubjMaster.DataBind();


    }

    /// <summary>
    /// Binds the subgroups of the current subject and graduation year. Each bound row runs the
    /// subgroup handler that computes earned and pending credits.
    /// </summary>
    protected void LoadSubjectAreasRepeater(Repeater rptSubjAreas)
    {
        DataTable dt = GetSubjectAreas(_subjID, _gradYear);
        foreach(DataRow dr in dt.Rows)
        {
            // The subgroup number is appended to the display name, so "Math" with subgroup "1"
            // becomes "Math 1".
            dr["SubjectName"] = dr["SubjectName"]?.ToString() + " " + dr["SubGroupNumber"]?.ToString();
        }

        rptSubjAreas.DataSource = dt;
        rptSubjAreas.DataBind();
    }

    /// <summary>
    /// Copies the completed rows for the current student, subject, subgroup and graduation year,
    /// binds them, and shows required, earned and deficient credits. The earned sum is also added
    /// to the student and subgroup totals.
    /// </summary>
    protected void LoadSubjectCompleted(string subGroup, Repeater rptSubjCompleted, Label lblCred, Label lblEarned, Label lblDeficient)
    {
        // Clone copies only the schema, so matching rows can be added without changing the cached
        // table.
        DataTable dt = _dtCompleted.Clone();
        
        //Pull the credits required from the DataSet
        double creditsRequired = GetCreditsRequiredFromSubGroups(_subjID, subGroup, _gradYear); //Pull the credit limit for the subject area
        double totalCredits = 0;

        //Add rows in the completed dataset with the matching graduation year, subject name, and student
        foreach (DataRow dr in _dtCompleted.Rows)
        {
            string stuRef = dr["StuRefNum"].ToString();
            string subGroupNum = dr["SubGroupNumber"].ToString();
            string subjectID = dr["SubjectID"].ToString();
            string gradYear = dr["GraduationYear"].ToString();

            // The subject ID match ignores case; the other fields must match as exact text.
            if (stuRef == _stuRefNum && subGroupNum == subGroup &&
                _subjID.Equals(subjectID, StringComparison.OrdinalIgnoreCase) && gradYear == _gradYear)
            {
                // ItemArray copies the values, so later changes to dt do not touch _dtCompleted.
                dt.Rows.Add(dr.ItemArray);
            }

        }

        rptSubjCompleted.DataSource = dt;
        rptSubjCompleted.DataBind();


        creditsRequired = GetCreditsRequiredFromSubGroups(_subjID, subGroup, _gradYear); //Pull the credit limit for the subject area
        lblCred.Text = creditsRequired.ToString("#0.000");
        // With no matching rows the list is hidden, nothing is added to the totals, and lblEarned
        // keeps whatever text it already had.
        if(dt.Rows.Count == 0)
        {
            rptSubjCompleted.Visible = false;
        }
        else
        {
            // Sums the numeric weight column, which already holds any earned override from
            // GetDataSets.
            foreach (DataRow dr in dt.Rows)
            {
                totalCredits += Convert.ToDouble(dr["CourseWeightNumber"]);
            }

            // Added to both the student total and the subgroup total. The parent handlers display
            // these and reset them.
            _totCredEarned += totalCredits;
            _subGroupTotalCredEarned += totalCredits;
            lblEarned.Text = totalCredits.ToString("#0.000");
        }            

        // The deficiency is parsed back from the label texts, floored at 0, and added to the
        // subgroup and student deficiency totals. For example, 4.000 required and 3.500 earned
        // give 0.500, and 4.500 earned gives 0.
        double deficient = Convert.ToDouble(lblCred.Text) - Convert.ToDouble(lblEarned.Text);
        if (deficient < 0)
        {
            deficient = 0;
        }
        // Only the floored value is added, so surplus credits in one subgroup never offset a
        // shortfall in another.
        _subGroupTotalCredDeficient += deficient;
        _totCredSubjectAreaDeficiencies += deficient;

        if (deficient > 0)
        {
            lblDeficient.Text = "Deficient: " + deficient.ToString("#0.000");
        }
        else
        {
            lblDeficient.Text = "";
        }
     

    }

    /// <summary>
    /// Same matching as LoadSubjectCompleted, applied to the pending rows. The pending sum is shown
    /// and added to the student and subgroup pending totals; there is no deficiency step.
    /// </summary>
    protected void LoadSubjectPending(string subGroup, Repeater rptSubjPending, Label lblPendingCredits)
    {
        DataTable dt = _dtPending.Clone();

        double creditsRequired = GetCreditsRequiredFromSubGroups(_subjID, subGroup, _gradYear); //Pull the credit limit for the subject area

        //Add rows in the pending dataset with the matching graduation year, subject ID, and student
        foreach (DataRow dr in _dtPending.Rows)
        {
            string stuRef = dr["StuRefNum"].ToString();
            string subGroupNum = dr["SubGroupNumber"].ToString();
            string subjectID = dr["SubjectID"].ToString();
            string gradYear = dr["GraduationYear"].ToString();
            // Uses the same match rule as the completed rows: exact text on student, subgroup and
            // year, and subject ID without regard to case.
            if (stuRef == _stuRefNum && subGroupNum == subGroup &&
                _subjID.Equals(subjectID, StringComparison.OrdinalIgnoreCase) && gradYear == _gradYear)
            {
                dt.Rows.Add(dr.ItemArray);
            }
        }

        rptSubjPending.DataSource = dt;
        rptSubjPending.DataBind();
        // With no matching rows the pending list is hidden and the label is left as it was.
        if (dt.Rows.Count == 0)
        {
            rptSubjPending.Visible = false;
        }
        else
        {
            double totalPendingCredits = 0;
            foreach (DataRow dr in dt.Rows)
            {
                totalPendingCredits += Convert.ToDouble(dr["CourseWeightNumber"]);
            }
            // Pending credits are added to the pending totals only; they never reduce the
            // deficiencies.
            _totCredPending += totalPendingCredits;
            _subGroupTotalCredPending += totalPendingCredits;
            lblPendingCredits.Text = totalPendingCredits.ToString("#0.000");
        }           
    }

    /// <summary>
    /// Binds the current student's electives, then adds their weights to both the earned total and
    /// the elective earned total. The deficiency computed after this call therefore includes
    /// electives.
    /// </summary>
    protected void LoadElectives(Repeater rpt)
    {
        //load electives
        DataTable dt = GetElectivesRecords(_stuRefNum);
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                dr["TwoPartYear"] = Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));
            }
        }
        rpt.DataSource = dt;
        rpt.DataBind();

        // The sum runs after binding. It uses the numeric weight column, which already includes
        // any earned override.
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                _totCredEarned += Convert.ToDouble(dr["CourseWeightNumber"]);
                _totElectiveCreditsEarned += Convert.ToDouble(dr["CourseWeightNumber"]);
            }
        }
    }

    /// <summary>
    /// Binds the current student's pending electives and adds their weights to the overall and
    /// elective pending totals.
    /// </summary>
    protected void LoadElectivesPending(Repeater rpt)
    {
        //load pending electives
        DataTable dt = GetElectivesPendingRecords(_stuRefNum);
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                dr["TwoPartYear"] = Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));
            }
        }
        rpt.DataSource = dt;
        rpt.DataBind();

        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                _totCredPending += Convert.ToDouble(dr["CourseWeightNumber"]);
                _totElectiveCreditsPending += Convert.ToDouble(dr["CourseWeightNumber"]);
            }
        }
    }

    /// <summary>
    /// Non-credit rows are only displayed; nothing is added to any total.
    /// </summary>
    protected void LoadNonCredit(Repeater rpt)
    {
        DataTable dt = GetNonCreditRecords(_stuRefNum);
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                dr["TwoPartYear"] = Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));
            }
        }
        rpt.DataSource = dt;
        rpt.DataBind();

    }

    /// <summary>
    /// Returns the total credits required for _gradYear. Zero matching rows, or more than one, give
    /// 0.
    /// </summary>
    protected double GetTotalCredRequired()
    {
        double totalCreds = 0;

        DataTable dt = GetGraduationYearsCredits(_gradYear);
        if (dt.Rows.Count == 1)
        {
            totalCreds = Convert.ToDouble(dt.Rows[0]["CreditsRequired"]);
        }

        return totalCreds;
    }

    /// <summary>
    /// Returns the CreditsRequired of the first subgroup row matching subject, subgroup and year,
    /// or 0 when none matches.
    /// </summary>
    protected double GetCreditsRequiredFromSubGroups(String search_subject_id, String search_subgroup, String search_graduation_year)
    {
        double creditsRequired = 0;

        DataRow[] foundRows;
        // Subject and subgroup are trimmed before filtering, and every value is compared as a
        // quoted string in the DataTable filter.
        foundRows = _dtSubgroups.Select("SubjectID='" + search_subject_id.Trim() + "' AND SubGroupNumber='" + search_subgroup.Trim() + "' AND GraduationYear='" + search_graduation_year + "'");

        for (int i = 0; i < foundRows.Length; i++)
        {
            // Column index 2 is CreditsRequired, by the SELECT order in GetDataSets. The loop
            // stops after the first row.
            creditsRequired = Convert.ToDouble(foundRows[i][2]);
            break;
        }

        return creditsRequired;
    }

    /// <summary>
    /// Returns a new table holding copies of the subject area rows for one subject and graduation
    /// year, so callers can change them without touching the cache.
    /// </summary>
    protected DataTable GetSubjectAreas(String search_subject_id, String search_graduation_year)
    {
        DataRow[] foundRows;
        foundRows = _dtSubjectAreas.Select("SubjectID='" + search_subject_id.Trim() + "' AND GraduationYear='" + search_graduation_year + "'");

        // Clone keeps the column schema, and ImportRow copies each matching row into the new
        // table.
        DataTable dtReturn = _dtSubjectAreas.Clone();

        foreach (DataRow row in foundRows)
        {
            dtReturn.ImportRow(row);
        }

        return dtReturn;

    }

    /// <summary>
    /// Filters the total requirement rows to one graduation year, as a detached copy.
    /// </summary>
    protected DataTable GetGraduationYearsCredits(String search_graduation_year)
    {
        DataRow[] foundRows;
        foundRows = _dtGraduationYearsCredits.Select("GraduationYear='" + search_graduation_year + "'");

        DataTable dtReturn = _dtGraduationYearsCredits.Clone();

        foreach (DataRow row in foundRows)
        {
            dtReturn.ImportRow(row);
        }

        return dtReturn;
    }

    /// <summary>
    /// Filters the cached electives to one student reference. The returned copy lets LoadElectives
    /// overwrite TwoPartYear without changing the cache.
    /// </summary>
    protected DataTable GetElectivesRecords(String search_sturefnum)
    {
        DataRow[] foundRows;
        foundRows = _dtElectives.Select("StuRefNum='" + search_sturefnum + "'");


        DataTable dtReturn = _dtElectives.Clone();

        foreach (DataRow row in foundRows)
        {
            dtReturn.ImportRow(row);
        }

        return dtReturn;
    }

    protected DataTable GetElectivesPendingRecords(String search_sturefnum)
    {
        DataRow[] foundRows;
        foundRows = _dtElectivesPending.Select("StuRefNum='" + search_sturefnum + "'");

        DataTable dtReturn = _dtElectivesPending.Clone();

        foreach (DataRow row in foundRows)
        {
            dtReturn.ImportRow(row);
        }

        return dtReturn;
    }

    protected DataTable GetNonCreditRecords(String search_sturefnum)
    {
        DataRow[] foundRows;
        foundRows = _dtNonCredit.Select("StuRefNum='" + search_sturefnum + "'");

        DataTable dtReturn = _dtNonCredit.Clone();

        foreach (DataRow row in foundRows)
        {
            dtReturn.ImportRow(row);
        }

        return dtReturn;
    }

    /// <summary>
    /// Returns copies of the subject area rows for one graduation year. An unmatched year yields an
    /// empty table, and rptSubjMaster then binds no rows.
    /// </summary>
    protected DataTable GetSubjectAreasMaster(String search_graduation_year)
    {
        DataRow[] foundRows;
        foundRows = _dtSubjectAreasMaster.Select("GraduationYear='" + search_graduation_year + "'");

        DataTable dtReturn = _dtSubjectAreasMaster.Clone();

        foreach (DataRow row in foundRows)
        {
            dtReturn.ImportRow(row);
        }

        return dtReturn;
    }
}
