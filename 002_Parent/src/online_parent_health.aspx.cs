/*
 * Shows a logged-in parent the health history of one of their students, chosen from a dropdown,
 * along with the student's details and the family contact. On the first request, Page_Load stores
 * the family reference number, the student list and the default language in view state, binds the
 * dropdown, and runs CheckAccess before health_report; a change of selection repeats CheckAccess
 * and health_report. CheckAccess reads a flag from the selected student's school admin info and
 * switches between the report and the no-access message. health_report runs three queries and
 * binds the student repeater, with contacts nested through a DataRelation, and the health history
 * repeater. Spanish labels are applied afterwards by TranslateLanguage, because the repeater's
 * labels exist only once it has been bound. An attendance report path builds per-period tables
 * whose ten trailing style columns come from the shared static visibleTable, with totals counted
 * by return_Attendence_Count.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using PrireTia;
using LantaVo;

/// <summary>
/// Program:     ZENRETIX_online_parent/online_parent_health.aspx
///
/// Description: This page presents health report information for the parent who is logged in.
/// -- A dropdown menu presents the names of the parent's students.
/// -- The health report presents the parent's contact info and the student's health history.
/// -- The Print button is enabled only when the student's school allows parents access.
/// </summary>

public class online_parent_health : System.Web.UI.Page
{
    #region "Member Variables and Properties"

    /// <summary>
    /// Count of periods in a school day, numbered from 0, so it is SchoolPeriods plus one.
    /// attendence_report sets it before return_Attendence_Count reads it, and period columns with
    /// an index at or above it are styled hidden. On a fresh page instance it is 0, which hides all
    /// ten periods and makes the counting loop run no times.
    /// </summary>
    private int number_of_unique_periods_in_day;
    protected progress ucProgress;
    protected UpdatePanel update_panel_main;
    protected DropDownList ddl_student_names;
    protected Button btn_Print;
    protected Panel pnl_data;
    protected PlaceHolder ph_access;
    protected PlaceHolder ph_student_output;
    protected Repeater rpt_student_parent;
    protected Label lbl_health_history;
    protected Repeater rpt_health_history;   
    protected PlaceHolder ph_no_access;
    protected Label lbl_no_access;

    /// <summary>
    /// Static, so one instance is shared by every request and page in the application. It serves
    /// only as a column template: Merge copies its ten isVisible string columns onto the end of
    /// another table, and LoadVisiTable adds those columns just once. The shown code never adds
    /// rows to it.
    /// </summary>
    private static DataTable visibleTable = new DataTable();

    /// <summary>
    /// Kept in view state so it survives postbacks. It returns an empty string until Page_Load has
    /// stored the language, and any value other than "en" makes the page call TranslateLanguage.
    /// </summary>
    public string parent_language {
        get {
            string value = ((string)(this.ViewState["parent_language"]));
            if ((value != null)) {
                return value;
            }
            return string.Empty;
        }
        set {
            this.ViewState["parent_language"] = value;
        }
    }

    /// <summary>
    /// Family reference number of the logged-in parent, stored in view state on the first request
    /// and passed through SqlInteger by the queries that filter by family. It is empty before it is
    /// set, and SqlInteger turns that into 0.
    /// </summary>
    public string str_fam_refnum {
        get {
            string value = ((string)(this.ViewState["str_fam_refnum"]));
            if ((value != null)) {
                return value;
            }
            return string.Empty;
        }
        set {
            this.ViewState["str_fam_refnum"] = value;
        }
    }

    /// <summary>
    /// Students of the logged-in parent, kept in view state so CheckAccess and attendence_report
    /// can look up a student's DbBuildingNumber on postbacks without querying again. It is null
    /// until Page_Load has set it, so its readers must run after the first load.
    /// </summary>
    public DataTable studentsOfParent {
        get {
            DataTable value = ((DataTable)(this.ViewState["studentsOfParent"]));
            if ((value != null)) {
                return value;
            }
            return null;
        }
        set {
            this.ViewState["studentsOfParent"] = value;
        }
    }

    #endregion

    #region "Events"

    /// <summary>
    /// Picks the master page before the page is built. ASP.NET accepts a change of MasterPageFile
    /// only during PreInit, so this cannot move into Page_Load.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        //HECR2773 Detect Mobile platform default pages
        if (Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything here runs only on the first request. On postbacks the view state properties
        // and the bound controls are restored, and the dropdown handler does the work.
        if (!(this.Page.IsPostBack))
        {

            str_fam_refnum = LantaVo.Parent.GetOnlineParentRefNum();
            studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
            // The dropdown shows FullName and carries StuRefNum as its value, which CheckAccess
            // and the report queries read back as SelectedValue.
            ddl_student_names.DataTextField = "FullName";
            ddl_student_names.DataValueField = "StuRefNum";
            ddl_student_names.DataSource = studentsOfParent;
            ddl_student_names.DataBind();
            // Defaults to the access view; CheckAccess may switch it to the no-access message.
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            // The row count check comes first, so CheckAccess, which indexes the first matching
            // row, is never reached when the parent has no students and the dropdown is empty. In
            // that case neither the access check nor the report runs.
            if (studentsOfParent.Rows.Count > 0 && CheckAccess())
            {
                health_report();
            }
            
            // The language is read after the report is bound, so TranslateLanguage finds the
            // labels the repeater created.
            parent_language = LantaVo.Language.GetDefaultLanguage();
            if (parent_language != "en") {
                TranslateLanguage();
            }

            update_panel_main.Update();
        }
    }
    /// <summary>
    /// Decides whether the selected student's school lets parents see this report, and sets the
    /// page to match. The selected StuRefNum becomes a DataTable.Select filter such as "StuRefNum =
    /// 15", whose first row gives DbBuildingNumber. LoadAdminInfo for that building returns a table
    /// whose first row's IsAttendanceCheck is read as a boolean. True shows ph_access and enables
    /// Print; false shows ph_no_access and disables Print. The same flag is returned so the caller
    /// can decide whether to run health_report, and a student missing from studentsOfParent makes
    /// the [0] index throw.
    /// </summary>
    protected bool CheckAccess()
	{


        string stuRefNum = ddl_student_names.SelectedValue;
        string table_id = "StuRefNum = " + stuRefNum;
        bool IsAttendanceCheck = Convert.ToBoolean(LantaVo.Parent.LoadAdminInfo(studentsOfParent.Select(table_id)[0]["DbBuildingNumber"].ToString()).Rows[0]["IsAttendanceCheck"]);
        if (IsAttendanceCheck == true)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_Print.Enabled = true;
            return IsAttendanceCheck;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            btn_Print.Enabled = false;
            return IsAttendanceCheck;
        }
    }

    /// <summary>
    /// Turns text into a plain integer literal for the SQL strings below. Anything long.TryParse
    /// accepts comes back as invariant digits, while empty, non-numeric or out-of-range input
    /// becomes "0". For example, "42" gives "42", "-5" gives "-5", "abc" gives "0", and twenty
    /// nines overflow long and also give "0".
    /// </summary>
    private static string SqlInteger(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString(System.Globalization.CultureInfo.InvariantCulture) : "0";
    }

    /// <summary>
    /// Adds the ten string columns isVisible0 to isVisible9 to the shared visibleTable. The column
    /// count check makes any later call do nothing, so the columns are added once per application.
    /// The attendance code relies on these ten columns being the last ten of a table after a Merge.
    /// </summary>
    protected void LoadVisiTable()
    {
        if (visibleTable.Columns.Count < 1)
        {

            DataColumn Period0 = new DataColumn("isVisible0");
            DataColumn Period1 = new DataColumn("isVisible1");
            DataColumn Period2 = new DataColumn("isVisible2");
            DataColumn Period3 = new DataColumn("isVisible3");
            DataColumn Period4 = new DataColumn("isVisible4");
            DataColumn Period5 = new DataColumn("isVisible5");
            DataColumn Period6 = new DataColumn("isVisible6");
            DataColumn Period7 = new DataColumn("isVisible7");
            DataColumn Period8 = new DataColumn("isVisible8");
            DataColumn Period9 = new DataColumn("isVisible9");
            Period0.DataType = System.Type.GetType("System.String");
            Period1.DataType = System.Type.GetType("System.String");
            Period2.DataType = System.Type.GetType("System.String");
            Period3.DataType = System.Type.GetType("System.String");
            Period4.DataType = System.Type.GetType("System.String");
            Period5.DataType = System.Type.GetType("System.String");
            Period6.DataType = System.Type.GetType("System.String");
            Period7.DataType = System.Type.GetType("System.String");
            Period8.DataType = System.Type.GetType("System.String");
            Period9.DataType = System.Type.GetType("System.String");


            visibleTable.Columns.Add(Period0);
            visibleTable.Columns.Add(Period1);
            visibleTable.Columns.Add(Period2);
            visibleTable.Columns.Add(Period3);
            visibleTable.Columns.Add(Period4);
            visibleTable.Columns.Add(Period5);
            visibleTable.Columns.Add(Period6);
            visibleTable.Columns.Add(Period7);
            visibleTable.Columns.Add(Period8);
            visibleTable.Columns.Add(Period9);
        }
    }

    /// <summary>
    /// Builds the health report for the selected student with three queries: one for the student
    /// row, one for the family contact, linked to the student by StuRefNum, and one for the health
    /// history entries open to parents. Every id is passed through SqlInteger before it is joined
    /// into the SQL. Both callers run CheckAccess first and call this only when it returns true.
    /// </summary>
    protected void health_report() {

        //HECR 2336, EHealthHistory becomes HealthHistory
        //HECR 2031, adding search criteria

        string student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string contacts_table = "Contacts";
        string StuContactRef_table = "StuContactRef";
        string contactPhones_table = "ContactsPhones";
        string health_history_table = "HealthHistory";
        string health_code_static_table = "static_healthhistorycodes";
        string health_subselections_table = "static_healthhistorysubselections";
        string healthaccessibility_table = "healthaccessibility";

        // Sorts by last name with apostrophes removed, so a name containing an apostrophe sorts as
        // if it were absent. The four quotes inside the C# string form a SQL literal holding one
        // apostrophe.
        string sql_order_by_stuff = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        // Contact rows for this family and student, limited to link records of RecordType 1. The
        // LEFT JOIN keeps contacts without a phone, whose Phone is then null. Its subquery picks
        // one phone per family, the lowest Rank with id breaking ties, so a family with several
        // numbers still yields one row per contact.
        DataTable dt_contacts = DataAccess.RunSqlQuerywithDataTable("" + "SELECT " +
        "s.StuRefNum " +
        ", c.FamRefNum " +
        ", CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
        ", c.Address " +
        ", c.Address2 " +
        ", p.number AS Phone " +
        ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip " +

        "FROM " + StuContactRef_table + " sc " +
        "JOIN " + contacts_table + " c ON c.FamRefNum = sc.FamRefNum " +
        "JOIN " + student_table + " s ON sc.StuRefNum = s.StuRefNum " +
        "LEFT JOIN " + contactPhones_table + " p ON p.famrefnum = c.famrefnum AND p.id = (SELECT id FROM " + contactPhones_table + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id LIMIT 1) " +
        "WHERE s.IncludeInAttendance = 1 AND sc.RecordType = 1 AND sc.FamRefNum = " + SqlInteger(str_fam_refnum) + " " + "AND s.StuRefNum = " + SqlInteger(ddl_student_names.SelectedValue) + " " + sql_order_by_stuff + "");

        // The student's own row, again limited to this family and student. StuRefNum is cast to a
        // signed integer, KindergartenGroup is shown only for grade 0 and is 0 for every other
        // grade, and DateOfBirth is formatted as month/day/year with leading zeros.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("" + "SELECT " +
        "CAST(sc.StuRefNum AS SIGNED ) AS StuRefNum " +
        ", s.StudentID " +
        ", s.FirstName " +
        ", s.LastName " +
    
        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
        ", Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
        ", s.Grade " +
        ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
        ", s.Homeroom " +

        "FROM " + StuContactRef_table + " sc " +
        "JOIN " + contacts_table + " c ON c.FamRefNum = sc.FamRefNum " +
        "JOIN " + student_table + " s ON sc.StuRefNum = s.StuRefNum " +
        "WHERE s.IncludeInAttendance = 1 AND sc.RecordType = 1 " +
        "AND sc.FamRefNum = " + SqlInteger(str_fam_refnum) + " " + "AND s.StuRefNum = " + SqlInteger(ddl_student_names.SelectedValue) + " " + sql_order_by_stuff + "");

        DataSet ds = new DataSet();

        // The student table is added first because the relation below takes its parent column from
        // Tables[0] and its child column from Tables[1].
        ds.Tables.Add(dt_students);
        ds.Tables[0].TableName = "Student";
        
        ds.Tables.Add(dt_contacts);
        ds.Tables[1].TableName = "Contact";


        // Relation StuRefNum1 links each student to its contacts, and
        // rpt_student_parent_ItemDataBound asks for it by this name, so the names must match. The
        // last argument, false, creates no constraints, so the parent column need not be unique
        // and a contact with no matching student is still allowed. DataRelation requires both
        // StuRefNum columns to have the same data type.
        DataRelation dataRelation1 = new DataRelation("StuRefNum1", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"], false);
        ds.Relations.Add(dataRelation1);


        // Binding the student repeater fires rpt_student_parent_ItemDataBound for each student
        // row, which binds the nested contact repeater.
        rpt_student_parent.DataSource = ds.Tables[0].DefaultView;
        rpt_student_parent.DataBind();
        ph_student_output.Visible = true;

        // Health history for the selected student, newest first, then by code description. When a
        // code has a label list (HealthLabel1List or HealthLabel2List above 0), the field is shown
        // as the matching subselection name; MAX picks one name if several match, and the result
        // is null if none does. Otherwise the raw field value is shown. Although
        // healthaccessibility is LEFT JOINed, the WHERE test ha.Enabled_Parent=1 drops any record
        // type without an enabled row. The %c/%e date format gives month and day without leading
        // zeros.
        DataTable dt_health_history = DataAccess.RunSqlQuerywithDataTable("" + "SELECT " +
            "c.HealthCodeDescription AS hcdescr " + //0
            ", h.StuRefNum " +
            ", h.AutoSequenceID " +

            ", Date_Format(h.Date, '%c/%e/%Y') AS hhDate " +
            ", h.Grade " +

            ", c.HealthLabel1Description AS hlabel1 " +//5
            ", h.FieldA " +
            ", c.HealthLabel2Description AS hlabel2 " +
            ", h.FieldB " +
            ", h.Flag " +
            ", h.Comment " +//10

            ", h.UpdateDate AS updDate " +

            ", 0 AS Header " +
            ", h.RecordType " +

            ", IF(c.HealthLabel1List>0, (SELECT MAX(SelectionName) FROM " + health_subselections_table + " s1 WHERE s1.RecordType=h.RecordType AND s1.FieldCode=h.FieldA), h.FieldA) AS FieldADescr " +//15
            ", IF(c.HealthLabel2List>0, (SELECT MAX(SelectionName) FROM " + health_subselections_table + " s2 WHERE s2.RecordType=h.RecordType AND s2.FieldCode=h.FieldB), h.FieldB) AS FieldBDescr " +


            "FROM " + health_history_table + " h " +
            "LEFT OUTER JOIN " + health_code_static_table + " c ON h.RecordType=c.RecordType " +
            "LEFT JOIN " + healthaccessibility_table + " ha ON h.RecordType=ha.RecordType " +
            "WHERE h.StuRefNum = " + SqlInteger(ddl_student_names.SelectedValue) + " " +
            "AND ha.Enabled_Parent=1 " +
            "ORDER BY h.Date DESC,c.HealthCodeDescription ASC;");

        
        rpt_health_history.DataSource = dt_health_history;
        rpt_health_history.DataBind();
        update_panel_main.Update();
    }

	/// <summary>
	/// Builds an attendance report for the selected student from the period attendance table of the
	/// student's building. It uses the same student and contact queries as health_report, plus an
	/// attendance table and a totals table, all related to the student by StuRefNum. Each table
	/// gets the ten isVisible style columns so that periods the school does not use can be styled
	/// hidden.
	/// </summary>
	protected void attendence_report() {

        //HECR 2031, adding search criteria

        string student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string contacts_table = "Contacts";
        string StuContactRef_table = "StuContactRef";
        string DayNames_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        string contactPhones_table = "ContactsPhones";
        string attendanceampmcodes_table = "static_attendanceampmcodes";

        string sql_order_by_stuff = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        string number_of_periods = "";
        // Looks up the student in the view state list to get DbBuildingNumber, which selects the
        // year- and building-specific reasons, admin info and period attendance tables. An unknown
        // StuRefNum makes the [0] index throw.
        string id = "StuRefNum = " + ddl_student_names.SelectedValue;
        DataRow[] students = studentsOfParent.Select(id);
        DataRow student = students[0];
        string ReasonsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons", Convert.ToInt16(student["DbBuildingNumber"]));
        string AdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", Convert.ToInt16(student["DbBuildingNumber"]));
        string PeriodAttendanceTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", Convert.ToInt16(student["DbBuildingNumber"]));

        // SchoolPeriods from the building's admin info sets the period count. Because periods are
        // numbered from 0, the count is one more: SchoolPeriods 7 gives 8, so periods 0 to 7 are
        // visible and 8 and 9 are hidden. With no admin row, the field keeps its current value.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("" + "SELECT r.SchoolPeriods " +
        "FROM " + AdminInfoTable + " r ");
        if (dt.Rows.Count > 0)
        {
            number_of_periods = dt.Rows[0].ItemArray.GetValue(0).ToString();
            number_of_unique_periods_in_day = Convert.ToInt32(number_of_periods) + 1;
        }
        
        // Returns one row per day on which at least one period has a nonzero attendance code; a
        // missing code joins to null and fails the <> 0 test. Each period joins its own copy of
        // the codes table and of the reasons table. The select order matters: StudentID,
        // StuRefNum, Day, FullNameLF and Grade fill ordinals 0 to 4, so the code description for
        // period y sits at ordinal y + 5, which return_Attendence_Count reads by position.
        DataTable dt_attendance = DataAccess.RunSqlQuerywithDataTable("" +
        "SELECT DISTINCT " +
            "s.StudentID " +
            ", s.StuRefNum " +
           
            ", CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day " +
    
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +

            ", Grade " +
    
    
            // x can be 0, 1, 2, ..., 9
            // See, if you do this, the human being reading information in the period columns sees periods 0 thru 9;
            // while the computer reading information in the period columns sees column numbers that start with zero 
            // and ascend from there.
            //
            // Always build select statements so that computers and humans read the same information.
            
    
            ", x0.AmPmDescription AS 0_code_desc " +
            ", x1.AmPmDescription AS 1_code_desc " +
            ", x2.AmPmDescription AS 2_code_desc " +
            ", x3.AmPmDescription AS 3_code_desc " +
            ", x4.AmPmDescription AS 4_code_desc " +
            ", x5.AmPmDescription AS 5_code_desc " +
            ", x6.AmPmDescription AS 6_code_desc " +
            ", x7.AmPmDescription AS 7_code_desc " +
            ", x8.AmPmDescription AS 8_code_desc " +
            ", x9.AmPmDescription AS 9_code_desc " +

            ", res0.LineNumber AS 0_reason " +
            ", res1.LineNumber AS 1_reason " +
            ", res2.LineNumber AS 2_reason " +
            ", res3.LineNumber AS 3_reason " +
            ", res4.LineNumber AS 4_reason " +
            ", res5.LineNumber AS 5_reason " +
            ", res6.LineNumber AS 6_reason " +
            ", res7.LineNumber AS 7_reason " +
            ", res8.LineNumber AS 8_reason " +
            ", res9.LineNumber AS 9_reason " +
    
        "FROM " + PeriodAttendanceTable + " a " +
            "LEFT JOIN " + student_table + " s ON a.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + DayNames_table + " d ON a.DayNum = d.DayNumber " +
    
            "LEFT JOIN " + ReasonsTable + " res0 ON a.Per00Reason = res0.LineNumber " +
            "LEFT JOIN " + ReasonsTable + " res1 ON a.Per01Reason = res1.LineNumber " +
            "LEFT JOIN " + ReasonsTable + " res2 ON a.Per02Reason = res2.LineNumber " +
            "LEFT JOIN " + ReasonsTable + " res3 ON a.Per03Reason = res3.LineNumber " +
            "LEFT JOIN " + ReasonsTable + " res4 ON a.Per04Reason = res4.LineNumber " +
            "LEFT JOIN " + ReasonsTable + " res5 ON a.Per05Reason = res5.LineNumber " +
            "LEFT JOIN " + ReasonsTable + " res6 ON a.Per06Reason = res6.LineNumber " +
            "LEFT JOIN " + ReasonsTable + " res7 ON a.Per07Reason = res7.LineNumber " +
            "LEFT JOIN " + ReasonsTable + " res8 ON a.Per08Reason = res8.LineNumber " +
            "LEFT JOIN " + ReasonsTable + " res9 ON a.Per09Reason = res9.LineNumber " +
    
            "LEFT JOIN " + attendanceampmcodes_table + " x0 ON a.Per00AttendCode = x0.AmPmCode " +
            "LEFT JOIN " + attendanceampmcodes_table + " x1 ON a.Per01AttendCode = x1.AmPmCode " +
            "LEFT JOIN " + attendanceampmcodes_table + " x2 ON a.Per02AttendCode = x2.AmPmCode " +
            "LEFT JOIN " + attendanceampmcodes_table + " x3 ON a.Per03AttendCode = x3.AmPmCode " +
            "LEFT JOIN " + attendanceampmcodes_table + " x4 ON a.Per04AttendCode = x4.AmPmCode " +
            "LEFT JOIN " + attendanceampmcodes_table + " x5 ON a.Per05AttendCode = x5.AmPmCode " +
            "LEFT JOIN " + attendanceampmcodes_table + " x6 ON a.Per06AttendCode = x6.AmPmCode " +
            "LEFT JOIN " + attendanceampmcodes_table + " x7 ON a.Per07AttendCode = x7.AmPmCode " +
            "LEFT JOIN " + attendanceampmcodes_table + " x8 ON a.Per08AttendCode = x8.AmPmCode " +
            "LEFT JOIN " + attendanceampmcodes_table + " x9 ON a.Per09AttendCode = x9.AmPmCode " +
        "WHERE " +
        "(x0.AmPmCode <> 0 OR x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 OR x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0)" +
        " AND s.IncludeInAttendance = 1 " +
        "AND s.StuRefNum = " + SqlInteger(ddl_student_names.SelectedValue) + " " + sql_order_by_stuff + "");

        // The data panel is shown only when there are attendance rows; it is not hidden here when
        // there are none.
        if (dt_attendance.Rows.Count > 0)
            pnl_data.Visible = true;

        DataTable dt_contacts = DataAccess.RunSqlQuerywithDataTable("" + "SELECT " +
        "s.StuRefNum " +
        ", c.FamRefNum " +
        ", CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
        ", c.Address " +
        ", c.Address2 " +
        ", p.number AS Phone " +
        ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip " +

        "FROM " + StuContactRef_table + " sc " +
        "JOIN " + contacts_table + " c ON c.FamRefNum = sc.FamRefNum " +
        "JOIN " + student_table + " s ON sc.StuRefNum = s.StuRefNum " +
        "LEFT JOIN " + contactPhones_table + " p ON p.famrefnum = c.famrefnum AND p.id = (SELECT id FROM " + contactPhones_table + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id LIMIT 1) " +
        "WHERE s.IncludeInAttendance = 1 AND sc.RecordType = 1 AND sc.FamRefNum = " + SqlInteger(str_fam_refnum) + " " + "AND s.StuRefNum = " + SqlInteger(ddl_student_names.SelectedValue) + " " + sql_order_by_stuff + "");

        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("" + "SELECT " +
        "CAST(sc.StuRefNum AS SIGNED ) AS StuRefNum " +
        ", s.StudentID " +
        ", s.FirstName " +
        ", s.LastName " +

        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
        ", Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
        ", s.Grade " +
        ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
        ", s.Homeroom " +

        "FROM " + StuContactRef_table + " sc " +
        "JOIN " + contacts_table + " c ON c.FamRefNum = sc.FamRefNum " +
        "JOIN " + student_table + " s ON sc.StuRefNum = s.StuRefNum " +
        "WHERE s.IncludeInAttendance = 1 AND sc.RecordType = 1 " +
        "AND sc.FamRefNum = " + SqlInteger(str_fam_refnum) + " " + "AND s.StuRefNum = " + SqlInteger(ddl_student_names.SelectedValue) + " " + sql_order_by_stuff + "");

        // Merge appends any visibleTable columns the table lacks, here the ten isVisible columns,
        // without adding rows. Because those columns end the table, the first sits at
        // Columns.Count - 10: a table with 10 selected columns grows to 20, and isVisible0 lands
        // at ordinal 10. Period y gets "visibility: visible;" below the period count and
        // "visibility: hidden;" otherwise. The offset holds only once LoadVisiTable has given
        // visibleTable its columns.
        dt_students.Merge(visibleTable, false);
        int innter_substring_start = (dt_students.Columns.Count - 10);
        for (int x = 0; x < dt_students.Rows.Count; x++)
        {
            for (int y = 0; y <= 9; y++)
            {
                if (y < number_of_unique_periods_in_day)
                {
                    dt_students.Rows[x].SetField(y + innter_substring_start, "visibility: visible;");
                }

                else
                {
                    dt_students.Rows[x].SetField(y + innter_substring_start, "visibility: hidden;");
                }
            }
        }
        // Applies the same per-period styling to every attendance day row.
        dt_attendance.Merge(visibleTable, false);
        innter_substring_start = (dt_attendance.Columns.Count - 10);
        
        for (int x = 0; x < dt_attendance.Rows.Count; x++)
        {
            for (int y = 0; y <= 9; y++)
            {
                if (y < number_of_unique_periods_in_day)
                    dt_attendance.Rows[x].SetField(y + innter_substring_start, "visibility: visible;");
                else
                    dt_attendance.Rows[x].SetField(y + innter_substring_start, "visibility: hidden;");
            }
        }
        // The totals table is built from the attendance rows and then gets the same style columns.
        DataTable dt_attendance_report = return_Attendence_Count(dt_attendance.AsDataView());
        dt_attendance_report.Merge(visibleTable, false);
        innter_substring_start = (dt_attendance_report.Columns.Count - 10);

        for (int x = 0; x < dt_attendance_report.Rows.Count; x++)
        {
            for (int y = 0; y <= 9; y++)
            {
                if (y < number_of_unique_periods_in_day)
                    dt_attendance_report.Rows[x].SetField(y + innter_substring_start, "visibility: visible;");
                else
                    dt_attendance_report.Rows[x].SetField(y + innter_substring_start, "visibility: hidden;");
            }
        }
        // Tables are added in a fixed order because the relations address them by index: 0
        // Student, 1 Contact, 2 Attendance, 3 count.
        DataSet ds = new DataSet();

        ds.Tables.Add(dt_students);
        ds.Tables[0].TableName = "Student";
        ds.Tables.Add(dt_contacts);
        ds.Tables[1].TableName = "Contact";
        ds.Tables.Add(dt_attendance);
        ds.Tables[2].TableName = "Attendance";
        ds.Tables.Add(dt_attendance_report);
        ds.Tables[3].TableName = "count";

        // Each relation makes the student the parent of one child table: StuRefNum1 for contacts,
        // StuRefNum2 for attendance days and StuRefNum3 for totals. Because no constraints are
        // created, the totals table's placeholder row, whose StuRefNum is null, can stay in the
        // table without a parent.
        DataRelation dataRelation1 = new DataRelation("StuRefNum1", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"], false);
        DataRelation dataRelation2 = new DataRelation("StuRefNum2", ds.Tables[0].Columns["StuRefNum"], ds.Tables[2].Columns["StuRefNum"], false);
        DataRelation dataRelation3 = new DataRelation("StuRefNum3", ds.Tables[0].Columns["StuRefNum"], ds.Tables[3].Columns["StuRefNum"], false);
        ds.Relations.Add(dataRelation1);
        ds.Relations.Add(dataRelation2);
        ds.Relations.Add(dataRelation3);


        rpt_student_parent.DataSource = ds.Tables[0].DefaultView;
        rpt_student_parent.DataBind();
        ph_student_output.Visible = true;
        update_panel_main.Update();
    }
    /// <summary>
    /// Shows the lbl_no_data_s label in the footer of a child repeater that bound no items.
    /// Items.Count is read while the footer is bound, after every data item, so it reflects the
    /// whole data source. If the footer has no such label, the exception is swallowed and the
    /// footer is left unchanged.
    /// </summary>
    protected void rpt_attendance_child_ItemBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                try
                {
                    ((Label)e.Item.FindControl("lbl_no_data_s")).Visible = true;
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// For each student row, binds the nested rpt_contact_child repeater to that row's children
    /// through relation StuRefNum1, so each student lists only its own contacts. Header, footer and
    /// separator items carry no data row and are skipped.
    /// </summary>
    protected void rpt_student_parent_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        if (((e.Item.ItemType == ListItemType.Item) 
                    || (e.Item.ItemType == ListItemType.AlternatingItem))) {
            ((Repeater)(e.Item.FindControl("rpt_contact_child"))).DataSource = ((DataRowView)(e.Item.DataItem)).CreateChildView("StuRefNum1");
            ((Repeater)(e.Item.FindControl("rpt_contact_child"))).DataBind();
        }
    }

    /// <summary>
    /// Counts how many days the student had each of four code descriptions in each period. The
    /// result has StuRefNum, a Totals label and counts in Per0 to Per9. Rows 0 to 3 count Abs E,
    /// Abs U, Tdy E and Tdy U, labeled Abs Ex, Abs Unex, Tdy Ex and Tdy Unex; any other description
    /// is not counted. For example, two days with Abs U in period 3 leave 2 in row 1, column Per3.
    /// number_of_unique_periods_in_day must be set before the call.
    /// </summary>
    protected DataTable return_Attendence_Count(System.Data.DataView dv_attend)
    {
        DataTable ReturnTable = new DataTable();
        DataColumn StuRefNum = new DataColumn("StuRefNum");
        DataColumn Totals = new DataColumn("Totals");
        DataColumn Period0 = new DataColumn("Per0");
        DataColumn Period1 = new DataColumn("Per1");
        DataColumn Period2 = new DataColumn("Per2");
        DataColumn Period3 = new DataColumn("Per3");
        DataColumn Period4 = new DataColumn("Per4");
        DataColumn Period5 = new DataColumn("Per5");
        DataColumn Period6 = new DataColumn("Per6");
        DataColumn Period7 = new DataColumn("Per7");
        DataColumn Period8 = new DataColumn("Per8");
        DataColumn Period9 = new DataColumn("Per9");


        // The Per columns hold Int64 counts and default to 0; Totals holds the row label.
        StuRefNum.DataType = System.Type.GetType("System.Int64");
        Totals.DataType = System.Type.GetType("System.String");
        Period0.DataType = System.Type.GetType("System.Int64");
        Period1.DataType = System.Type.GetType("System.Int64");
        Period2.DataType = System.Type.GetType("System.Int64");
        Period3.DataType = System.Type.GetType("System.Int64");
        Period4.DataType = System.Type.GetType("System.Int64");
        Period5.DataType = System.Type.GetType("System.Int64");
        Period6.DataType = System.Type.GetType("System.Int64");
        Period7.DataType = System.Type.GetType("System.Int64");
        Period8.DataType = System.Type.GetType("System.Int64");
        Period9.DataType = System.Type.GetType("System.Int64");

        Period0.DefaultValue = 0;
        Period1.DefaultValue = 0;
        Period2.DefaultValue = 0;
        Period3.DefaultValue = 0;
        Period4.DefaultValue = 0;
        Period5.DefaultValue = 0;
        Period6.DefaultValue = 0;
        Period7.DefaultValue = 0;
        Period8.DefaultValue = 0;
        Period9.DefaultValue = 0;

        ReturnTable.Columns.Add(StuRefNum);
        ReturnTable.Columns.Add(Totals);
        ReturnTable.Columns.Add(Period0);
        ReturnTable.Columns.Add(Period1);
        ReturnTable.Columns.Add(Period2);
        ReturnTable.Columns.Add(Period3);
        ReturnTable.Columns.Add(Period4);
        ReturnTable.Columns.Add(Period5);
        ReturnTable.Columns.Add(Period6);
        ReturnTable.Columns.Add(Period7);
        ReturnTable.Columns.Add(Period8);
        ReturnTable.Columns.Add(Period9);

        // The view is copied to a table so rows can be read by index and values by column ordinal.
        DataTable temp_dt = dv_attend.ToTable();

        // to cover the case where there's no record in attendance to merge with the visible table, put half-baked dummy data in
        ReturnTable.Rows.Add(ReturnTable.NewRow());

        // When there are attendance rows, the initial row becomes row 0 and three more are added.
        // All four are labeled and carry the StuRefNum of the first attendance row, so relation
        // StuRefNum3 attaches them to the student. Without attendance rows, the table keeps only
        // the single unlabeled row.
        if (dv_attend.Count > 0)
        {
            long stufr = Convert.ToInt64(temp_dt.Rows[0]["StuRefNum"]);
            ReturnTable.Rows.Add(ReturnTable.NewRow());
            ReturnTable.Rows.Add(ReturnTable.NewRow());
            ReturnTable.Rows.Add(ReturnTable.NewRow());
            ReturnTable.Rows[0].SetField(1, "Abs Ex");
            ReturnTable.Rows[1].SetField(1, "Abs Unex");
            ReturnTable.Rows[2].SetField(1, "Tdy Ex");
            ReturnTable.Rows[3].SetField(1, "Tdy Unex");

            ReturnTable.Rows[0].SetField(0, stufr);
            ReturnTable.Rows[1].SetField(0, stufr);
            ReturnTable.Rows[2].SetField(0, stufr);
            ReturnTable.Rows[3].SetField(0, stufr);
        }
        for (int attend_index = 0; attend_index < dv_attend.Count; attend_index++)
        {
            DataRow drow_SQLReturn = temp_dt.Rows[attend_index];
            string inner_att_string = "";
            // Walks the periods in order for each day. A null description ends the walk for that
            // day, so later periods are not counted, and a read that throws ends it the same way.
            for (int y = 0; y < number_of_unique_periods_in_day; y++)
            {
                try
                {
                    // Ordinal y + 5 is the y_code_desc column; for example, y = 0 reads
                    // 0_code_desc at ordinal 5.
                    inner_att_string = drow_SQLReturn.Field<string>(y + 5);
                    if (inner_att_string == null)
                        break;
                }
                catch
                {
                    break;
                }
                // Column y + 2 is Per{y}, since StuRefNum and Totals take ordinals 0 and 1. If
                // reading the current count throws, the cell is set to 1 as the first count;
                // otherwise the count read is raised by one.
                if (inner_att_string.CompareTo("Abs E") == 0)
                {
                    bool trival = true;

                    Int64 value_for_placeholder = 0;
                    try
                    {
                        value_for_placeholder = ReturnTable.Rows[0].Field<Int64>(y + 2);
                    }
                    catch
                    {
                        ReturnTable.Rows[0].SetField<Int64>(y + 2, 1);
                        trival = false;
                    }
                    if (trival == true)
                        ReturnTable.Rows[0].SetField<Int64>(y + 2, value_for_placeholder + 1);

                }
                // Counts Abs U the same way in row 1.
                if (inner_att_string.CompareTo("Abs U") == 0)
                {
                    bool trival = true;
                    Int64 value_for_placeholder = 0;
                    try
                    {
                        value_for_placeholder = ReturnTable.Rows[1].Field<Int64>(y + 2);
                    }
                    catch
                    {
                        ReturnTable.Rows[1].SetField<Int64>(y + 2, 1);
                        trival = false;
                    }
                    if (trival == true)
                        ReturnTable.Rows[1].SetField<Int64>(y + 2, value_for_placeholder + 1);
                }
                // Counts Tdy E the same way in row 2.
                if (inner_att_string.CompareTo("Tdy E") == 0)
                {
                    bool trival = true;

                    Int64 value_for_placeholder = 0;
                    try
                    {
                        value_for_placeholder = ReturnTable.Rows[2].Field<Int64>(y + 2);
                    }
                    catch
                    {
                        ReturnTable.Rows[2].SetField<Int64>(y + 2, 1);
                        trival = false;
                    }
                    if (trival == true)
                        ReturnTable.Rows[2].SetField<Int64>(y + 2, value_for_placeholder + 1);
                }
                // Counts Tdy U the same way in row 3.
                if (inner_att_string.CompareTo("Tdy U") == 0)
                {
                    bool trival = true;

                    Int64 value_for_placeholder = 0;
                    try
                    {
                        value_for_placeholder = ReturnTable.Rows[3].Field<Int64>(y + 2);
                    }
                    catch
                    {
                        ReturnTable.Rows[3].SetField<Int64>(y + 2, 1);
                        trival = false;
                    }
                    if (trival == true)
                        ReturnTable.Rows[3].SetField<Int64>(y + 2, value_for_placeholder + 1);
                }
            }
        }

        // Adds the style columns after Per9, so the offset Columns.Count - 10 lands on isVisible0
        // once visibleTable has its ten columns. A caller that merges visibleTable again finds the
        // columns already present.
        ReturnTable.Merge(visibleTable, false);
        int innter_substring_start = (ReturnTable.Columns.Count - 10);
        for (int x = 0; x < ReturnTable.Rows.Count; x++)
        {
            for (int y = 0; y <= 9; y++)
            {
                if (y < number_of_unique_periods_in_day)
                    ReturnTable.Rows[x].SetField(y + innter_substring_start, "visibility: visible;");
                else
                    ReturnTable.Rows[x].SetField(y + innter_substring_start, "visibility: hidden;");
            }
        }
        return ReturnTable;
    }

    /// <summary>
    /// Rebuilds the report for the newly selected student when CheckAccess allows it; otherwise
    /// CheckAccess has already swapped in the no-access message. Translation is reapplied because
    /// binding recreates the repeater's labels.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (CheckAccess())
        {
            health_report();
        }

        if (parent_language != "en")
        {
            TranslateLanguage();
        }

        update_panel_main.Update();
    }
    #endregion

    /// <summary>
    /// Sets Spanish label text when the language is "es"; any other non-English language leaves the
    /// labels as they are. The student labels are looked up under the first child of the repeater's
    /// first item, so this must run after rpt_student_parent is bound. That lookup is skipped when
    /// the repeater has no controls, as on a first load without access. lbl_health_history is
    /// outside the repeater and is translated either way.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (rpt_student_parent.Controls.Count > 0)
        {
            Label lbl_student = (Label)rpt_student_parent.Controls[0].Controls[0].FindControl("lbl_student");
            Label lbl_grade = (Label)rpt_student_parent.Controls[0].Controls[0].FindControl("lbl_grade");
            Label lbl_birthdate = (Label)rpt_student_parent.Controls[0].Controls[0].FindControl("lbl_birthdate");
            Label lbl_Contact = (Label)rpt_student_parent.Controls[0].Controls[0].FindControl("lbl_Contact");

            if (parent_language == "es")
            {
                lbl_student.Text = "Estudiante:";
                lbl_grade.Text = "Grado:";
                lbl_birthdate.Text = "Fecha de nacimiento:";
                lbl_Contact.Text = "Contactos:";
            }
        }

        if (parent_language == "es")
        {
            lbl_health_history.Text = "Historial de Salud:";
        }
    }
}
