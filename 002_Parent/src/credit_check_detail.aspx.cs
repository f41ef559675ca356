/*
 * Builds a parent-facing credit check report for the student chosen in a dropdown, comparing
 * completed and pending transcript courses against graduation credit requirements. Page_Load, or a
 * dropdown change, checks the building's access setting, then calls LoadCreditCheckDetail. That
 * method resolves building-specific table names, loads every dataset once in GetDataSets, and
 * binds rptMaster. Each student row's ItemDataBound binds nested repeaters for subject areas,
 * subgroups, electives and non-credit courses. While those binds run, shared page fields collect
 * earned, pending and deficient credit totals, which are written to labels and reset before the
 * next student row.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using Telerik.Web;
using PrireTia;
using TelmeLio;
using ZENRETIXCascadeFunctions;

public partial class online_parent_credit_check_detail : System.Web.UI.Page
{
    /// <summary>
    /// Requirement and lookup tables shared by every building; the transcript table names below are
    /// resolved per request in LoadCreditCheckDetail, so the queries in GetDataSets must run after
    /// that.
    /// </summary>
    string credReqSubAreasTable = "creditrequirements_subjectareas";
    string credReqSubGroupsTable = "creditrequirements_subgroups";
    string credReqGradYears = "creditrequirements_graduationyears";
    string credReqCourses = "creditrequirements_courses";
    string staticTermsTable = "Static_Terms";

    private string _stuRefNum;
    DataTable _dtCompleted = new DataTable();
    DataTable _dtPending = new DataTable();
    DataTable _dtSubgroups = new DataTable();
    DataTable _dtSubjectAreas = new DataTable();
    DataTable _dtGraduationYearsCredits = new DataTable();
    DataTable _dtElectives = new DataTable();
    DataTable _dtElectivesPending = new DataTable();
    DataTable _dtNonCredit = new DataTable();
    DataTable _dtSubjectAreasMaster = new DataTable();

    /// <summary>
    /// Current student, graduation year, subject and subgroup being bound. They are set by the
    /// ItemDataBound handlers before the nested loaders run, because the loaders filter on them.
    /// </summary>
    private string _subjID;
    private string _subGroupNum;
    private string _gradYear;
    /// <summary>
    /// Running totals for the student row being bound. They are added to during the nested repeater
    /// binds, read in rptMaster_ItemDataBound, and zeroed at the end of each student row.
    /// </summary>
    private double _totCredEarned;
    private double _totElectiveCreditsEarned;
    private double _totElectiveCreditsPending;
    private double _totCredOverallDeficient;
    private double _totCredSubjectAreaDeficiencies;
    private double _totCredPending;
    /// <summary>
    /// Running totals for one subject area, summed across its subgroups and zeroed in
    /// rptSubjMaster_OnItemDataBound after its labels are written.
    /// </summary>
    private double _subGroupTotalCredEarned;
    private double _subGroupTotalCredDeficient;
    private double _subGroupTotalCredPending;
    private double _baseCred;

    string studentsTable;
    string transBaseTable;
    string transStudentsTable;
    string transCoursesTable;
    string transGradesTable;

    /// <summary>
    /// Language code kept in view state so postback handlers can decide whether to translate; it
    /// returns an empty string before it is first set.
    /// </summary>
    public string parent_language
    {
        get
        {
            if (ViewState["parent_language"] != null) { return (string)ViewState["parent_language"]; }
            else { return string.Empty; }
        }
        set { ViewState["parent_language"] = value; }

    }

    /// <summary>
    /// Family reference number kept in view state across postbacks; it returns an empty string when
    /// nothing has been stored.
    /// </summary>
    public String pFamRefNum
    {
        get
        {
            if (ViewState["FamRefNum"] != null) { return (string)ViewState["FamRefNum"]; }
            else { return string.Empty; }
        }

        set { ViewState["FamRefNum"] = value; }

    }

    /// <summary>
    /// Dropdown source table kept in view state; it returns null until LoadStudents stores it.
    /// </summary>
    public DataTable studentsOfParent
    {
        set { ViewState["studentsOfParent"] = value; }
        get
        {
            if (ViewState["studentsOfParent"] != null) { return (DataTable)ViewState["studentsOfParent"]; }
            else { return null; }
        }
    }

    /// <summary>
    /// Keeps the missing-requirements warning from appearing more than once while the page's view
    /// state lasts; it is false until set.
    /// </summary>
    public bool WarningHasBeenDisplayed
    {
        get
        {
            if (ViewState["WarningHasBeenDisplayed"] == null) { return false; }
            else { return (bool)ViewState["WarningHasBeenDisplayed"]; }
        }
        set { ViewState["WarningHasBeenDisplayed"] = value; }
    }

    #region EVENTS
    /// <summary>
    /// The master page has to be chosen in PreInit, because ASP.NET does not allow MasterPageFile
    /// to change after this stage.
    /// </summary>
    protected void Page_PreInit(Object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The first request fills the dropdown and shows the first student; later changes come
        // through ddl_student_names_SelectedIndexChanged.
        if (!Page.IsPostBack)
        {
            LoadStudents();
            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();

            string stu_ref = GetStuRefNum();

            // The access placeholder is shown by default, so it stays visible when the dropdown is
            // empty and CheckAccess is never called.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            // Because && short-circuits, CheckAccess, and its admin lookup, runs only when a
            // student value was found.
            if (stu_ref.Length > 0 && (CheckAccess() == true))
            {
                LoadCreditCheckDetail(GetStuRefNum(), GetStuBuildingNum());
            }

            // Translation runs after loading, because CheckAccess writes English text into
            // lbl_no_access.
            parent_language = LantaVo.Language.GetDefaultLanguage();
            if (parent_language != "en") { TranslateLanguage(); }
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Reads the IsCreditDetailCheck flag from the first admin-info row for the selected student's
    /// building, and switches between the report and no-access placeholders. The print button is
    /// enabled to match. It returns the flag so callers can skip loading.
    /// </summary>
    protected bool CheckAccess()
    {
        bool isCreditDetailCheck = Convert.ToBoolean(LantaVo.Parent.LoadAdminInfo(GetStuBuildingNum()).Rows[0]["IsCreditDetailCheck"]);

        if (isCreditDetailCheck == true)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_print.Enabled = true;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            lbl_no_access.Text = "Credit Check Detail is currently disabled at this student's building.";
            btn_print.Enabled = false;
        }

        return isCreditDetailCheck;
    }

    protected void LoadStudents()
    {
        // Each dropdown value comes from the StuRefBuilding column, which GetStuRefNum and
        // GetStuBuildingNum later split on '-'.
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
        ddl_student_names.DataTextField = "FullName";
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }

    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new selection repeats the access check and reload, because the cached DataTables from
        // the previous request are not kept.
        if (GetStuRefNum().Length > 0 && (CheckAccess() == true))
        {
            LoadCreditCheckDetail(GetStuRefNum(), GetStuBuildingNum());
        }

        // Translation is reapplied because CheckAccess has just reset the no-access text in
        // English.
        if (parent_language != "en") { TranslateLanguage(); }
        update_panel_main.Update();
    }

    protected void LoadCreditCheckDetail(string stu_ref, string stuBuilding)
    {
        long stuRefNumber;
        // Returns without changing the report when the reference isn't a whole number that fits a
        // long. The raw string is later concatenated into the query text.
        if (!long.TryParse(stu_ref, out stuRefNumber)) { return; }

        studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        // Each transcript table name depends on the building number, parsed from its zero-padded
        // form, for example "007" becomes 7.
        transBaseTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Base", Convert.ToInt32(stuBuilding));
        transStudentsTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", Convert.ToInt32(stuBuilding));
        transCoursesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", Convert.ToInt32(stuBuilding));
        transGradesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", Convert.ToInt32(stuBuilding));

        //Load the necessary datasets
        GetDataSets(stu_ref);

        //Load the Master Repeater with the passed-in Stu_ref
        LoadMasterRepeater(stu_ref);
    }

    protected void LoadMasterRepeater(string stu_ref)
    {
        // The LEFT JOIN keeps the student even when there is no transcript base row; BaseCredits
        // is then NULL. GradYear starts as a copy of Grade and is replaced in the loop below.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.Grade , s.Grade As GradYear , FORMAT(tb.CreditsEarned, 3) AS BaseCredits FROM " + studentsTable + " s LEFT JOIN " + transBaseTable + " tb ON s.StuRefNum = tb.StuRefNum WHERE s.StuRefNum = " + stu_ref + ";");

        foreach (DataRow r in dt_students.Rows)
        {
            //Get the graduation year from the grade number
            r["GradYear"] = PrireTia.Common.CalculateGraduationYear(Convert.ToInt32(r["Grade"]));
        }

        // Students whose graduation year has no requirement setup are dropped before binding, so
        // the nested loaders always find a requirement year.
        RemoveStudentsMissingGradCreditRequirements(dt_students);

        rptMaster.DataSource = dt_students;
        rptMaster.DataBind();

        // The report panel is refreshed on its own, because this can run from a postback inside
        // the main update panel.
        update_panel_report.Update();
    }

    protected void RemoveStudentsMissingGradCreditRequirements(DataTable dt_students)
    {
        // Lists the distinct graduation years that have subject-area requirements, in ascending
        // order.
        DataTable dt_grad_years = DataAccess.RunSqlQuerywithDataTable("SELECT GraduationYear FROM " + credReqSubAreasTable + " GROUP BY GraduationYear ORDER BY GraduationYear ASC;");

        Int16 grad_year;
        Int16 num_results = 0;

        for (short i = 0; i < dt_students.Rows.Count; i++)
        {
            grad_year = Convert.ToInt16(dt_students.Rows[i]["GradYear"]);
            bool bolmatch = false;

            for (short j = 0; j < dt_grad_years.Rows.Count; j++)
            {
                if (Convert.ToInt16(dt_grad_years.Rows[j]["GraduationYear"]) == grad_year)
                {
                    bolmatch = true;
                    break;
                }
            }

            // Rows with no matching year are marked deleted here and removed by AcceptChanges
            // below, before binding.
            if (bolmatch == false)
            {
                dt_students.Rows[i].Delete();
                num_results++;
            }
        }

        if (num_results > 0)
        {
            // The warning is sent only the first time; the flag is set afterwards, so later
            // reloads on the same page stay quiet.
            if (WarningHasBeenDisplayed == false) { SqlGenericFunctions.DisplayError("warning_display_less_results", "Credit Check Detail for some students will not be displayed because the graduation requirements are not yet set for their grade level(s).", this); }
            dt_students.AcceptChanges();
            WarningHasBeenDisplayed = true;
        }
    }

    protected void rptMaster_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        //Show warning if we hit footer and 0 results
        if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
            lbl_no_data.Visible = true;
        }

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HiddenField stuRefNum = (HiddenField)e.Item.FindControl("hdnStuRefNum");
            HiddenField gradYear = (HiddenField)e.Item.FindControl("hdnGradYear");
            Label lblTotalCredReq = (Label)e.Item.FindControl("lblTotalCredReq");
            Label lblTotalCredEarned = (Label)e.Item.FindControl("lblTotalCredEarned");
            Label lblTotalCredOverallDeficiency = (Label)e.Item.FindControl("lblTotalCredOverallDeficiency");
            Label lblTotalCredSubjectAreaDeficiencies = (Label)e.Item.FindControl("lblTotalCredSubjectAreaDeficiencies");
            Label lblTotalCredPending = (Label)e.Item.FindControl("lblTotalCredPending");
            Label lblTotalElectiveCreditsEarned = (Label)e.Item.FindControl("lblTotalElectiveCreditsEarned");
            Label lblTotalElectiveCreditsPending = (Label)e.Item.FindControl("lblTotalElectiveCreditsPending");

            Label lblBaseCredits = (Label)e.Item.FindControl("lblBaseCredits");
            Panel pnlBaseValues = (Panel)e.Item.FindControl("pnlBaseValues");

            Repeater rptSubjMaster = (Repeater)e.Item.FindControl("rptSubjMaster");
            Repeater rptElectives = (Repeater)e.Item.FindControl("rptElectives");
            Repeater rptElectivesPending = (Repeater)e.Item.FindControl("rptElectivesPending");
            Repeater rptNonCred = (Repeater)e.Item.FindControl("rptNonCred");

            // A blank base-credit label means no base value reached this row; the panel is then
            // hidden and 0 is used. For example, "2.500" adds 2.5 to earned.
            pnlBaseValues.Visible = (lblBaseCredits.Text == "") ? false : true;
            _baseCred = (lblBaseCredits.Text == "") ? 0 : Convert.ToDouble(lblBaseCredits.Text);
            _totCredEarned += _baseCred;
            
            // These must be set before the loaders below, because every loader and nested handler
            // filters on _stuRefNum and _gradYear.
            _stuRefNum = stuRefNum.Value;
            _gradYear = gradYear.Value;
            // Subject-area, subgroup and elective totals are added to the running fields during
            // these binds. The totals read below therefore include base credits, completed
            // subgroup credits and elective credits.
            LoadSubjectAreasMaster(rptSubjMaster);
            LoadElectives(rptElectives);
            LoadElectivesPending(rptElectivesPending);
            LoadNonCredit(rptNonCred);
            // Example: 24 required, 2 base, 15.5 from subgroups and 4 from electives gives 21.5
            // earned and 2.5 overall deficiency.
            _totCredOverallDeficient = (GetTotalCredRequired()) - _totCredEarned;

            //These will screw up in the future once people start taking over the max credits required if they're not set to lock the values, but should not happen for now as long as everyone's requirements are locked over their requirement totals.
            if (_totCredOverallDeficient < 0)
            {
                _totCredOverallDeficient = 0.0;
            }
            if (_totCredSubjectAreaDeficiencies < 0)
            {
                _totCredSubjectAreaDeficiencies = 0.0;
            }

            // GetTotalCredRequired returns 0 unless exactly one requirement row exists for the
            // year.
            lblTotalCredReq.Text = GetTotalCredRequired().ToString("#0.000");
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

            // The totals are reset so the next student row starts from zero; otherwise the fields
            // would carry over between rows.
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
    /// Runs once for each subject area bound in LoadSubjectAreasMaster. It binds that area's
    /// subgroups, then writes the subgroup totals those binds collected.
    /// </summary>
    protected void rptSubjMaster_OnItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater rptSubjAreas = (Repeater)e.Item.FindControl("rptSubjAreas");
        HiddenField subjID = (HiddenField)e.Item.FindControl("hdnSubjID");
        Label lblSubGroupTotalEarned = (Label)e.Item.FindControl("lblSubGroupTotalEarned");
        Label lblSubGroupTotalDeficient = (Label)e.Item.FindControl("lblSubGroupTotalDeficient");
        Label lblSubGroupTotalPending = (Label)e.Item.FindControl("lblSubGroupTotalPending");

        // _subjID must be set before LoadSubjectAreasRepeater, which filters subgroups by it and
        // by _gradYear.
        _subjID = subjID.Value;
        LoadSubjectAreasRepeater(rptSubjAreas);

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

        // Cleared so the next subject area's totals don't include this one's.
        _subGroupTotalCredEarned = 0;
        _subGroupTotalCredDeficient = 0;
        _subGroupTotalCredPending = 0;
    }

    protected void rptSubjAreas_OnItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // These labels are looked up for every item type but are used only for data items, where
        // they are passed to the loaders.
        Label lblSubjCredRequired = (Label)e.Item.FindControl("lblSubjCredRequired");
        Label lblSubjCredEarned = (Label)e.Item.FindControl("lblSubjCredEarned");
        Label lblSubjCredDeficient = (Label)e.Item.FindControl("lblSubjCredDeficient");
        Label lblSubjPendingCred = (Label)e.Item.FindControl("lblSubjPendingCred");

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HiddenField subGroup = (HiddenField)e.Item.FindControl("hdnSubGroupNum");
            Repeater rptSubjPending = (Repeater)e.Item.FindControl("rptSubjPending");
            Repeater rptSubjCompleted = (Repeater)e.Item.FindControl("rptSubjCompleted");

            // _subGroupNum is stored and also passed directly. The completed loader runs first and
            // adds to earned and deficiency totals; the pending loader adds to pending totals.
            _subGroupNum = subGroup.Value;
            LoadSubjectCompleted(_subGroupNum, rptSubjCompleted, lblSubjCredRequired, lblSubjCredEarned, lblSubjCredDeficient);
            LoadSubjectPending(_subGroupNum, rptSubjPending, lblSubjPendingCred);
        }
    }
    #endregion

    #region METHODS
    protected void GetDataSets(string stu_ref)
    {
        // Example: a session year of 2024 gives 2037, and a student in grade 11 then matches
        // requirement courses with GraduationYear 2026 in the elective joins below.
        int enrolled_year = Convert.ToInt32(Session["schoolSpecsYear"]) + 1 + 12;
        string qry;

        //Completed courses
        qry = @"
SELECT DISTINCT
ts.AutoSequenceID
, ts.StuRefNum
, CAST(ts.CourseNum AS CHAR) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, tc.CourseName
, tc.CourseName As TwoPartYear
, FORMAT((tc.CourseWeight/tc.Divisor),3) As CourseWeight
, tc.CourseWeight/tc.Divisor AS CourseWeightNumber
, FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride
, FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride
, tg.GradeName
, st.TermCodeDescShort
, crc.SubjectID
, crc.SubGroupNumber
, crc.GraduationYear
FROM " + credReqCourses + @" crc 
JOIN " + transStudentsTable + @" ts ON crc.CourseNumber = ts.CourseNum AND crc.TranscriptYear = ts.Year
JOIN " + studentsTable + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN " + transCoursesTable + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year 
LEFT JOIN " + staticTermsTable + @" st ON ts.TermNumber = st.TermCode
LEFT JOIN " + transGradesTable + @" tg ON ts.GradeNumber = tg.GradeNumber AND ts.Year = tg.Year
WHERE tg.IsGradeInGCR = 1 AND tc.IsCourseInGCR = 1 AND ts.IsStudentInGCR = 1 AND s.StuRefnum = " + stu_ref + @"
ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;";

        // TwoPartYear is aliased from CourseName only to give a string column that the loop below
        // overwrites.
        _dtCompleted = DataAccess.RunSqlQuerywithDataTable(qry);

        if (_dtCompleted.Rows.Count>0)
        {
            foreach (DataRow r in _dtCompleted.Rows)
            {
                r["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(r["Year"]));

                // A positive earned-credit override replaces both the displayed and the numeric
                // course weight, so the totals use the override.
                if (Convert.ToDouble(r["CreditsEarnedOverride"])>0)
                {
                    r["CourseWeight"] = r["CreditsEarnedOverride"].ToString();
                    r["CourseWeightNumber"] = r["CreditsEarnedOverride"];
                }
                // For transcript years from 2022 onward, the displayed course number is the user
                // course ID instead of the internal number; CourseNum is cast to text so it can
                // hold either.
                if (Convert.ToInt32(r["Year"]) >= 2022)
                {
                    r["CourseNum"] = r["UserCourseID"];
                }
            }
        }

        //PENDING
        qry = @"
SELECT
ts.AutoSequenceID
, ts.StuRefNum
, CAST(ts.CourseNum AS CHAR) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, tc.CourseName
, tc.CourseName AS TwoPartYear
, FORMAT((tc.CourseWeight/tc.Divisor),3) AS CourseWeight
, tc.CourseWeight/tc.Divisor AS CourseWeightNumber
, FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride
, FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride
, st.TermCodeDescShort
, crc.SubjectID
, crc.SubGroupNumber
, crc.GraduationYear
FROM " + credReqCourses + @" crc 
JOIN " + transStudentsTable + @" ts ON crc.CourseNumber = ts.CourseNum AND crc.TranscriptYear = ts.Year
JOIN " + studentsTable + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN " + transCoursesTable + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year 
LEFT JOIN " + staticTermsTable + @" st ON ts.TermNumber = st.TermCode
WHERE ts.GradeNumber = 0 AND tc.IsCourseInGCR = 1 AND ts.IsStudentInGCR = 1 AND s.StuRefnum = " + stu_ref + @"
ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;";
        _dtPending = DataAccess.RunSqlQuerywithDataTable(qry);

        if (_dtPending.Rows.Count > 0)
        {
            foreach (DataRow r in _dtPending.Rows)
            {
                r["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(r["Year"]));

                if (Convert.ToDouble(r["CreditsEarnedOverride"]) > 0)
                {
                    r["CourseWeight"] = r["CreditsEarnedOverride"].ToString();
                    r["CourseWeightNumber"] = r["CreditsEarnedOverride"];
                }
                if (Convert.ToInt32(r["Year"]) >= 2022)
                {
                    r["CourseNum"] = r["UserCourseID"];
                }
            }
        }

        //DEFICIENCIES
        qry = @"SELECT SubjectID, SubGroupNumber, CreditsRequired, GraduationYear FROM " + credReqSubGroupsTable + ";";
        _dtSubgroups = DataAccess.RunSqlQuerywithDataTable(qry);

        // Subgroups joined to their subject area for the same graduation year, so each subgroup
        // row carries the subject name shown in rptSubjAreas.
        qry = @"
SELECT
cra.SubjectName
, crsg.SubGroupNumber
, crsg.SubjectID
, crsg.GraduationYear
, FORMAT(crsg.CreditsRequired, 3) AS SubGroupCredReq
FROM " + credReqSubAreasTable + @" cra
JOIN " + credReqSubGroupsTable + @" crsg ON cra.SubjectID = crsg.SubjectID AND cra.GraduationYear = crsg.GraduationYear;"; 
        _dtSubjectAreas = DataAccess.RunSqlQuerywithDataTable(qry);

        // Total credits required per graduation year, read by GetTotalCredRequired.
        qry = @"SELECT CreditsRequired, GraduationYear FROM " + credReqGradYears + ";";
        _dtGraduationYearsCredits = DataAccess.RunSqlQuerywithDataTable(qry);

        ////ELECTIVES
        qry = @"
SELECT
ts.AutoSequenceID
, ts.StuRefNum
, CAST(ts.CourseNum AS CHAR) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, tc.CourseName
, tc.CourseName AS TwoPartYear
, FORMAT((tc.CourseWeight/tc.Divisor),3) AS CourseWeight
, tc.CourseWeight/tc.Divisor AS CourseWeightNumber
, FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride
, FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride
, tg.GradeName
, st.TermCodeDescShort
, crc.SubjectID
, crc.SubGroupNumber
, crc.GraduationYear
FROM " + transStudentsTable + @" ts 
JOIN " + transCoursesTable + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year
JOIN " + studentsTable + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN " + credReqCourses + @" crc ON ts.CourseNum = crc.CourseNumber AND ts.Year = crc.TranscriptYear AND crc.GraduationYear = (" + enrolled_year + @"-s.Grade) 
LEFT JOIN " + staticTermsTable + @" st ON ts.TermNumber = st.TermCode
LEFT JOIN " + transGradesTable + @" tg ON ts.GradeNumber = tg.GradeNumber AND ts.Year = tg.Year
WHERE tg.IsGradeInGCR = 1 AND tc.IsCourseInGCR = 1 AND ts.IsStudentInGCR = 1 AND crc.TranscriptYear IS NULL AND s.StuRefnum = " + stu_ref + @"
ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;";
        _dtElectives = DataAccess.RunSqlQuerywithDataTable(qry);

        if (_dtElectives.Rows.Count > 0)
        {
            foreach (DataRow r in _dtElectives.Rows)
            {
                if (Convert.ToDouble(r["CreditsEarnedOverride"]) > 0)
                {
                    r["CourseWeight"] = r["CreditsEarnedOverride"].ToString();
                    r["CourseWeightNumber"] = r["CreditsEarnedOverride"];
                }
                if (Convert.ToInt32(r["Year"]) >= 2022)
                {
                    r["CourseNum"] = r["UserCourseID"];
                }
            }
        }

        // Pending electives: ungraded rows (GradeNumber 0) with the same unmatched test as the
        // electives query.
        qry = @"
SELECT DISTINCT
ts.AutoSequenceID
, ts.StuRefNum
, CAST(ts.CourseNum AS CHAR) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, tc.CourseName
, tc.Coursename AS TwoPartYear
, FORMAT((tc.CourseWeight/tc.Divisor),3) AS CourseWeight
, tc.CourseWeight/tc.Divisor AS CourseWeightNumber
, FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride
, FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride
, st.TermCodeDescShort
, crc.SubjectID
, crc.SubGroupNumber
, crc.GraduationYear
FROM " + transStudentsTable + @" ts 
JOIN " + transCoursesTable + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year
JOIN " + studentsTable + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN " + credReqCourses + @" crc ON ts.CourseNum = crc.CourseNumber AND ts.Year = crc.TranscriptYear AND crc.GraduationYear = (" + enrolled_year + @"-s.Grade)
LEFT JOIN " + staticTermsTable + @" st ON ts.TermNumber = st.TermCode
WHERE ts.GradeNumber = 0 AND tc.IsCourseInGCR = 1 AND ts.IsStudentInGCR = 1 AND crc.TranscriptYear IS NULL AND s.StuRefnum = " + stu_ref + @"
ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;";
        _dtElectivesPending = DataAccess.RunSqlQuerywithDataTable(qry);

        if (_dtElectivesPending.Rows.Count > 0)
        {
            foreach (DataRow r in _dtElectivesPending.Rows)
            {
                if (Convert.ToDouble(r["CreditsEarnedOverride"]) > 0)
                {
                    r["CourseWeight"] = r["CreditsEarnedOverride"].ToString();
                    r["CourseWeightNumber"] = r["CreditsEarnedOverride"];
                }
                if (Convert.ToInt32(r["Year"]) >= 2022)
                {
                    r["CourseNum"] = r["UserCourseID"];
                }
            }
        }

        ////NON-CREDIT
        qry = @"
SELECT
ts.AutoSequenceID
, ts.StuRefNum
, CAST(ts.CourseNum AS CHAR) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, tc.CourseName
, tc.CourseName AS TwoPartYear
, tg.GradeName
, st.TermCodeDescShort
FROM " + transStudentsTable + @" ts 
JOIN " + transCoursesTable + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year
JOIN " + studentsTable + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN " + staticTermsTable + @" st ON ts.TermNumber = st.TermCode
LEFT JOIN " + transGradesTable + @" tg ON ts.GradeNumber = tg.GradeNumber AND ts.Year = tg.Year
WHERE tg.IsGradeInGCR = 0 AND ts.IsStudentInGCR = 1 AND s.StuRefnum = " + stu_ref + @"
ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;";
        _dtNonCredit = DataAccess.RunSqlQuerywithDataTable(qry);

        if (_dtNonCredit.Rows.Count > 0)
        {
            foreach (DataRow r in _dtNonCredit.Rows)
            {
                if (Convert.ToInt32(r["Year"]) >= 2022)
                {
                    r["CourseNum"] = r["UserCourseID"];
                }
            }
        }

        // Subject areas with their required credits; GetSubjectAreasMaster filters them by
        // graduation year for the outer subject repeater.
        qry = @"
SELECT
SubjectName
, SubjectID
, GraduationYear
, FORMAT(CreditsRequired, 3) AS SubAreaCredReq
FROM " + credReqSubAreasTable + @";"; 
        _dtSubjectAreasMaster = DataAccess.RunSqlQuerywithDataTable(qry);
    }

    /// <summary>
    /// Load the subject areas master repeater for the current graduation year
    /// </summary>
    /// <param name="rptSubjMaster"></param>
    protected void LoadSubjectAreasMaster(Repeater rptSubjMaster)
    {
        // Binding this repeater raises rptSubjMaster_OnItemDataBound once for each subject area of
        // the current graduation year.
        DataTable dtSubjAreas = GetSubjectAreasMaster(_gradYear);
        rptSubjMaster.DataSource = dtSubjAreas;
        rptSubjMaster.DataBind();
    }

    /// <summary>
    /// Load the Repeater that goes inside each individual master repeater. Load the subject areas in this repeater.
    /// </summary>
    /// <param name="rptSubjAreas"></param>
    protected void LoadSubjectAreasRepeater(Repeater rptSubjAreas)
    {
        // Returns a copy, so appending the subgroup number does not change the cached
        // _dtSubjectAreas. For example, "Math" with subgroup 2 becomes "Math 2".
        DataTable dtSubjAreas = GetSubjectAreas(_subjID, _gradYear);
        foreach (DataRow r in dtSubjAreas.Rows)
        {
            r["SubjectName"] = r["SubjectName"]?.ToString() + " " + r["SubGroupNumber"].ToString();
        }

        rptSubjAreas.DataSource = dtSubjAreas;
        rptSubjAreas.DataBind();
    }

    /// <summary>
    /// Load the completed courses repeater inside the subject area repeater. Pass in the subgroup for which to load the repeater.
    /// </summary>
    /// <param name="subGroup"></param>
    /// <param name="rptSubjCompleted"></param>
    protected void LoadSubjectCompleted(string subGroup, Repeater rptSubjCompleted, Label lbl1, Label lbl2, Label lbl3)
    {
        // The clone has the same columns but no rows; matching rows are copied in by value through
        // ItemArray.
        DataTable dt_course_subgroups = _dtCompleted.Clone(); //Clones _dtCompleted to create a list of courses for the student in this subject_id.
        Double CreditsRequired = GetCreditsRequiredFromSubGroups(_subjID, subGroup, _gradYear);
        Double totalSubGroupCreditsEarned = 0;

        foreach (DataRow row in _dtCompleted.Rows)
        {
            // A row must match the current student, subgroup, subject (case-insensitive) and
            // graduation year. The subject and year are read from the shared fields, not passed
            // in.
            if (row["StuRefNum"].ToString() == _stuRefNum && row["SubGroupNumber"].ToString() == subGroup && _subjID.Equals(row["SubjectID"].ToString(), StringComparison.OrdinalIgnoreCase) && row["GraduationYear"].ToString() == _gradYear)
            {
                dt_course_subgroups.Rows.Add(row.ItemArray);
            }
        }

        rptSubjCompleted.DataSource = dt_course_subgroups;
        rptSubjCompleted.DataBind();

        CreditsRequired = GetCreditsRequiredFromSubGroups(_subjID, subGroup, _gradYear);
        lbl1.Text = CreditsRequired.ToString("#0.000");

        // With no courses the repeater is hidden and nothing is added to the earned totals.
        if (dt_course_subgroups.Rows.Count == 0)
        {
            rptSubjCompleted.Visible = false;
        }
        else
        {
            foreach (DataRow sg_row in dt_course_subgroups.Rows)
            {
                // Sums CourseWeightNumber, which GetDataSets has already replaced with any
                // positive override.
                totalSubGroupCreditsEarned += Convert.ToDouble(sg_row["CourseWeightNumber"]);
            }

            _totCredEarned += totalSubGroupCreditsEarned;
            _subGroupTotalCredEarned += totalSubGroupCreditsEarned;
            lbl2.Text = totalSubGroupCreditsEarned.ToString("#0.000");
        }

        //Work with the total deficiency
        double deficient = System.Convert.ToDouble(lbl1.Text) - System.Convert.ToDouble(lbl2.Text);
        if (deficient < 0)
        {
            deficient = 0;
        }
        _subGroupTotalCredDeficient += deficient;
        _totCredSubjectAreaDeficiencies += deficient;
        if (deficient > 0)
        {
            lbl3.Text = "Deficient: " + deficient.ToString("#0.000");
        }
        else
        {
            lbl3.Text = "";
        }
    }

    /// <summary>
    /// Load the Pending repeater inside the subject areas repeater. Pass in the subgroup for which to load.
    /// </summary>
    /// <param name="subGroup"></param>
    /// <param name="rptSubjPending"></param>
    protected void LoadSubjectPending(string subGroup, Repeater rptSubjPending, Label lbl1)
    {
        // Works like LoadSubjectCompleted on the pending rows, but only adds to pending totals and
        // does not compute a deficiency.
        DataTable dt_pending_subgroups = _dtPending.Clone();

        Double CreditsRequired = GetCreditsRequiredFromSubGroups(_subjID, subGroup, _gradYear);

        foreach (DataRow r in _dtPending.Rows)
        {
            if (r["StuRefNum"].ToString() == _stuRefNum && r["SubGroupNumber"].ToString() == subGroup && _subjID.Equals(r["SubjectID"].ToString(), StringComparison.OrdinalIgnoreCase) && r["GraduationYear"].ToString() == _gradYear)
            {
                dt_pending_subgroups.Rows.Add(r.ItemArray);
            }
        }

        rptSubjPending.DataSource = dt_pending_subgroups;
        rptSubjPending.DataBind();

        if (dt_pending_subgroups.Rows.Count == 0)
        {
            rptSubjPending.Visible = false;
        }
        else
        {
            double pending_credits = 0;
            foreach (DataRow row in dt_pending_subgroups.Rows)
            {
                pending_credits += Convert.ToDouble(row["CourseWeightNumber"]);
            }

            _totCredPending += pending_credits;
            _subGroupTotalCredPending += pending_credits;
            lbl1.Text = pending_credits.ToString("#0.000");
        }
    }

    protected void LoadElectives(Repeater rpt)
    {
        // Filters the cached electives to the current student and returns a copy, so setting
        // TwoPartYear here leaves the cache unchanged.
        DataTable dt_electives = GetElectivesRecords(_stuRefNum);
        if (dt_electives.Rows.Count > 0)
        {
            foreach (DataRow r in dt_electives.Rows)
            {
                r["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(r["Year"]));
            }
        }
        rpt.DataSource = dt_electives;
        rpt.DataBind();
        if (dt_electives.Rows.Count > 0)
        {
            foreach (DataRow r in dt_electives.Rows)
            {
                // Electives count toward overall earned credits as well as the separate elective
                // total, but not toward any subject-area deficiency.
                _totCredEarned += Convert.ToDouble(r["CourseWeightNumber"]);
                _totElectiveCreditsEarned += Convert.ToDouble(r["CourseWeightNumber"]);
            }
        }
    }

    protected void LoadElectivesPending(Repeater rpt)
    {
        DataTable dt_electives_pending = GetElectivesPendingRecords(_stuRefNum);
        if (dt_electives_pending.Rows.Count > 0)
        {
            foreach (DataRow r in dt_electives_pending.Rows)
            {
                r["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(r["Year"]));
            }
        }
        rpt.DataSource = dt_electives_pending;
        rpt.DataBind();
        
        if (dt_electives_pending.Rows.Count > 0)
        {
            foreach (DataRow r in dt_electives_pending.Rows)
            {
                // Pending electives add to the student's overall pending total, which the subgroup
                // pending amounts also feed.
                _totCredPending += Convert.ToDouble(r["CourseWeightNumber"]);
                _totElectiveCreditsPending += Convert.ToDouble(r["CourseWeightNumber"]);
            }
        }
    }

    protected void LoadNonCredit(Repeater rpt)
    {
        // Non-credit rows are only listed; they take part in no total.
        DataTable dt_non_credit = GetNonCreditRecords(_stuRefNum);
        if (dt_non_credit.Rows.Count > 0)
        {
            foreach (DataRow r in dt_non_credit.Rows)
            {
                r["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(r["Year"]));
            }
        }
        rpt.DataSource = dt_non_credit;
        rpt.DataBind();
    }

    protected double GetTotalCredRequired()
    {
        double totalCredsReq = 0.0;

        DataTable dt_cred_required = GetGraduationYearsCredits(_gradYear);
        // Exactly one row is required; when the year has no row or more than one, the result is 0.
        if (dt_cred_required.Rows.Count == 1)
        {
            totalCredsReq= Convert.ToDouble(dt_cred_required.Rows[0]["CreditsRequired"]);
        }

        return totalCredsReq;
    }

    protected double GetCreditsRequiredFromSubGroups(string search_subject_id, string search_subgroup, string search_graduation_year)
    {
        double creditsRequired = 0;
        // Builds a DataTable.Select filter with the values quoted as strings, and returns the
        // CreditsRequired of the first match, or 0 when nothing matches.
        DataRow[] foundRows = _dtSubgroups.Select("SubjectID='" + search_subject_id.Trim() + "' AND SubGroupNumber='" + search_subgroup.Trim()+"' AND GraduationYear='"+ search_graduation_year + "'");
        for (int i = 0; i < foundRows.Length; i++)
        {
            creditsRequired = Convert.ToDouble(foundRows[i]["CreditsRequired"]);
            break;
        }
        return creditsRequired;
    }

    protected DataTable GetSubjectAreas(string search_subject_id, string search_graduation_year)
    {
        // Returns a new table holding imported copies of the matching subgroup rows, so callers
        // can change them without touching _dtSubjectAreas.
        DataRow[] foundRows = _dtSubjectAreas.Select("SubjectID='" + search_subject_id.Trim() + "' AND GraduationYear='"+ search_graduation_year + "'");
        DataTable table = _dtSubjectAreas.Clone();

        foreach (DataRow row in foundRows)
        {
            table.ImportRow(row);
        }

        return table;
    }

    protected DataTable GetGraduationYearsCredits(string search_graduation_year)
    {
        // Same copy-on-filter pattern as GetSubjectAreas, keyed only on graduation year.
        DataRow[] foundRows = _dtGraduationYearsCredits.Select("GraduationYear='" + search_graduation_year + "'");
        DataTable table = _dtGraduationYearsCredits.Clone();

        foreach (DataRow row in foundRows)
        {
            table.ImportRow(row);
        }

        return table;
    }

    protected DataTable GetElectivesRecords(string search_sturefnum)
    {
        // Same copy-on-filter pattern; the cached table already holds one student, and the filter
        // keeps it to _stuRefNum.
        DataRow[] foundRows = _dtElectives.Select("StuRefNum='" + search_sturefnum + "'");
        DataTable table = _dtElectives.Clone();

        foreach (DataRow row in foundRows)
        {
            table.ImportRow(row);
        }

        return table;
    }

    protected DataTable GetElectivesPendingRecords(string search_sturefnum)
    {
        DataRow[] foundRows = _dtElectivesPending.Select("StuRefNum='" + search_sturefnum + "'");
        DataTable table = _dtElectivesPending.Clone();

        foreach (DataRow row in foundRows)
        {
            table.ImportRow(row);
        }

        return table;
    }

    protected DataTable GetNonCreditRecords(string search_sturefnum)
    {
        DataRow[] foundRows = _dtNonCredit.Select("StuRefNum='" + search_sturefnum + "'");
        DataTable table = _dtNonCredit.Clone();

        foreach (DataRow row in foundRows)
        {
            table.ImportRow(row);
        }

        return table;
    }

    protected DataTable GetSubjectAreasMaster(string search_graduation_year)
    {
        DataRow[] foundRows = _dtSubjectAreasMaster.Select("GraduationYear='" + search_graduation_year + "'");
        DataTable table = _dtSubjectAreasMaster.Clone();

        foreach (DataRow row in foundRows)
        {
            table.ImportRow(row);
        }

        return table;
    }

    protected string GetStuRefNum()
    {
        // The dropdown value has the form reference-building, for example "12345-7", giving
        // "12345".
        return ddl_student_names.SelectedValue.ToString().Split('-')[0];
    }

    protected string GetStuBuildingNum()
    {
        // Takes the part after the first '-' and left-pads it to three digits, so "12345-7" gives
        // "007".
        return ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3, '0');
    }

    protected string StudentName()
    {
        // Returns the display text of the selected dropdown item.
        return ddl_student_names.SelectedItem.Text.ToString();
    }

    /// <summary>
    /// Converts the page from English to Spanish.
    /// </summary>
    protected void TranslateLanguage()
    {
        // Only "es" has translations; any other non-English code leaves the English text as it is.
        if (parent_language == "es")
        {
            btn_print.Text = "Imprimir";
            lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
        }
    }
    #endregion

}
