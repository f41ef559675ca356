/*
 * Lists pending health custom-field submissions, shows the selected one beside the student's
 * stored values, and lets a user accept or reject them. Each list entry's value packs
 * "submissionId|StuRefNum". LoadStudentSubmissions fills the list. LoadStudentInfo reads the
 * selected entry into ViewState-backed properties (student reference, grade, building).
 * LoadStudentHealthCustomFields needs those properties to build the comparison grid, so the three
 * must run in that order. Accept turns the grid into one SQL batch and passes it to
 * RunNonQueryTransaction, reject deletes submission rows, and every button then reruns the three
 * loads and refreshes the update panel.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;
using System.Globalization;
using MySql.Data.MySqlClient;

public class merge_student_health_submissions : System.Web.UI.Page
{
    #region Controls

    protected UpdatePanel update_panel_main;
    protected Label lbl_modified_students;
    protected Label lbl_pending_files;
    protected Label lbl_pending_files_number;
    protected ListBox lbox_students;
    protected Button btn_reject_all;
    protected Panel pnl_student;
    protected Label lbl_student_name;
    protected Label lbl_submitted;
    protected Label lbl_student_submission_datetime;
    protected Button btn_reject;
    protected Button btn_accept;
    protected Button btn_print;
    protected Panel pnl_print;
    protected Label lbl_modifications;
    protected Panel pnl_main;
    protected PlaceHolder ph_BuildingNum;
    protected Label lbl_building;
    protected DropDownList ddl_zenretix_building;
    protected Label lbl_student_health_custom_info;
    protected PlaceHolder ph_health_custom_field_main;
    protected GridView gv_custom_health;
    protected PlaceHolder ph_nochange_student_health_custom;
    protected Label lbl_nochange_student_health_custom;
    protected UpdatePanel update_panel_QuickLinks;

    #endregion

    #region Global Variables

    /// <summary>
    /// These four properties keep their values in ViewState, so they survive postbacks of this
    /// page. Each reads back String.Empty rather than null when nothing was stored.
    /// </summary>
    public string pNewStudent_FamRefNum
    {   get
        {   string sessionObject = (string)ViewState["pNewStudent_FamRefNum"];
            if (sessionObject != null)
                return sessionObject;
            return String.Empty;
        }
        set
        {   ViewState["pNewStudent_FamRefNum"] = value;
        }
    }

    /// <summary>
    /// Stored under the key "StuRefNum", not the property name. LoadStudentInfo sets it from the
    /// joined Students row, and the grid query and SaveStudentHealthCustomFields both read it on
    /// later postbacks.
    /// </summary>
    public string pStuRefNum
    {        
        get
        {
            string sessionObject = (string)ViewState["StuRefNum"];
            if (sessionObject != null)
                return sessionObject;
            return String.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Stored under the key "Grade". SaveStudentHealthCustomFields writes it into each inserted
    /// HealthHistory row.
    /// </summary>
    public string pGrade
    {        
        get
        {
            string sessionObject = (string)ViewState["Grade"];
            if (sessionObject != null)
                return sessionObject;
            return String.Empty;
        }
        set
        {
            ViewState["Grade"] = value;
        }
    }

    /// <summary>
    /// Written both by LoadStudentInfo (the student's DbBuildingNumber) and by the building
    /// dropdown handler. Whichever wrote last decides which building's tables a district login
    /// reads and saves to.
    /// </summary>
    public string pStudentBuildingNumber
    {
        get
        {
            string sessionObject = (string)ViewState["pStudentBuildingNumber"];
            if (sessionObject != null)
                return sessionObject;
            return String.Empty;
        }
        set
        {
            ViewState["pStudentBuildingNumber"] = value;
        }
    }

    #endregion
    
    #region On Page Load
    /// <summary>
    /// All setup runs only on the first request. Postbacks rely on ViewState and the button
    /// handlers to refresh the page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The negation binds before "== true", so the redirect happens when the user lacks the
            // Data_Entry privilege. Response.Redirect with one argument ends the response, so the
            // loads below do not run.
            if (!CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.UserPrivilege.Data_Entry) == true)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Reset runs first so the buttons start disabled. LoadStudentSubmissions enables them
            // again only when rows exist. LoadStudentInfo then reads the selection it made, and
            // the custom-field load needs the properties LoadStudentInfo stored.
            Reset();            
            LoadBuildings();
            LoadStudentSubmissions();
            LoadStudentInfo();
            LoadStudentHealthCustomFields();

            update_panel_main.Update();
        }
    }
    #endregion

    #region List Boxes Item Selection Changed
    /// <summary>
    /// LoadStudentInfo must run before the grid load, because the grid query filters on the student
    /// reference and building that LoadStudentInfo writes.
    /// </summary>
    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e) {        
        LoadStudentInfo();
        LoadStudentHealthCustomFields();

        update_panel_main.Update();
    }
    #endregion
    
    #region Reset Function
    /// <summary>
    /// Clears the student labels, hides the building and custom-field placeholders, and disables
    /// all four buttons. It leaves the list box and the ViewState properties as they are.
    /// </summary>
    protected void Reset()
    {
        ph_BuildingNum.Visible = false;
        ph_health_custom_field_main.Visible = false;        
        
        lbl_student_name.Text = "";
        lbl_student_submission_datetime.Text = "";

        btn_accept.Enabled = false;
        btn_reject.Enabled = false;
        btn_print.Enabled = false;
        btn_reject_all.Enabled = false;
        
        update_panel_main.Update();
    }    
    #endregion
    
    #region Building Change    
    /// <summary>
    /// Only stores the chosen value; the grid is not reloaded. The dropdown values have their
    /// leading zeros removed (for example "005" becomes "5"), and SaveStudentHealthCustomFields
    /// pads them back to three digits.
    /// </summary>
    protected void ddl_zenretix_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        pStudentBuildingNumber = ddl_zenretix_building.SelectedValue;
        update_panel_main.Update();
    }
    #endregion
    
    #region Data Access
    /// <summary>
    /// The building count comes from the session and is unboxed as a short.
    /// </summary>
    protected void LoadBuildings()
    {
        short number_of_buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        
        for (short i = 0; i < number_of_buildings; i++)
        {
            // Buildings numbered "000" are left out of the list.
            if (Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.Equals("000") == false)
            {
                // The item text is "number - name". The value is the number parsed as an integer,
                // so "012" is stored as "12".
                ddl_zenretix_building.Items.Add(new System.Web.UI.WebControls.ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString()));
            }
        }

        string current_building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The current building is preselected unless its number is "000".
        if (current_building_number.Equals("000") == false)
        {
            ddl_zenretix_building.SelectedValue = current_building_number;
        }
    }
    
    /// <summary>
    /// Fills the student name and submission time labels for the selected entry and stores
    /// StuRefNum, Grade and DbBuildingNumber for the later loads and the save.
    /// </summary>
    protected void LoadStudentInfo()
    {
        string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tblSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
        var student_info = lbox_students.SelectedValue.Split('|');

        // Needs exactly two parts and a non-empty submission id. An empty selection splits to a
        // single empty part and falls through to Reset.
        if (student_info.Length == 2 && student_info[0] != "")
        {
            DataTable student = new DataTable();

            // For ids containing "N", no query runs. The empty table then leaves the labels and
            // stored properties unchanged.
            if (student_info[0].Contains("N") == false)
            {
                ph_BuildingNum.Visible = false;
                var sid_imc = student_info[0];
                var stuRefNum = student_info[1];
                // DATE_FORMAT renders the submission time as month/day/year without leading zeros,
                // plus a 12-hour clock with AM or PM. DISTINCT folds the one row per submitted
                // field into a single row.
                student = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.Grade , s.DbBuildingNumber , s.FirstName AS FirstNameOriginal , s.LastName AS LastNameOriginal , DATE_FORMAT(i.SubmitDate, '%c/%e/%Y %h:%i %p') AS SubmitDate FROM " + tblSubmissions + " i JOIN " + tblStudents + " s ON i.StuRefNum = s.StuRefNum WHERE i.IncomingStudentSubmissionID = " + QuotedValue(sid_imc) + " AND s.StuRefNum = " + QuotedValue(stuRefNum) + ";");
            }
            

            if (student.Rows.Count > 0)
            {
                lbl_student_name.Text = student.Rows[0]["LastNameOriginal"].ToString() + ", " + student.Rows[0]["FirstNameOriginal"].ToString();
                lbl_student_submission_datetime.Text = student.Rows[0]["SubmitDate"].ToString();
                this.pStuRefNum = student.Rows[0]["StuRefNum"].ToString();
                this.pGrade = student.Rows[0]["Grade"].ToString();
                this.pStudentBuildingNumber = student.Rows[0]["DbBuildingNumber"].ToString();

            }

        }
        else
        {
            // Reached when nothing usable is selected, for example after the last submission is
            // accepted or rejected. This disables the buttons that LoadStudentSubmissions may have
            // left enabled.
            Reset();
        }
    }
    
    /// <summary>
    /// Builds the comparison grid: one row per submitted field, showing the student's stored value
    /// beside the submitted one. Rows whose two values match are hidden.
    /// </summary>
    protected void LoadStudentHealthCustomFields()
    {
        var student_info = lbox_students.SelectedValue.Split('|');
        // Only the submission id is checked here. An empty selection splits to [""] and skips all
        // the work.
        if (student_info[0] != "")
        {
            DataTable health_custom_fields;
            var tblIncomingStudentSubmissionsHealthCustomFields = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
            var tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
            var tblHealthCustomFieldsTableDescriptions = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
            var tblHealthCustomFieldsStudentData = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_StudentData");
            var tblHealthListingCustomFieldsAndYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
            var tblHealthCustomFieldsTableHeathLabels = "static_healthhistorycodes";
            // In a district login, the building-specific table names are rebuilt for the student's
            // own building. For example, a stored "7" pads to "007" and parses to 7.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                int studentBuilidingNumber = Convert.ToInt16(this.pStudentBuildingNumber.PadLeft(3, '0'));
                tblHealthCustomFieldsTableDescriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", studentBuilidingNumber);
                tblHealthCustomFieldsStudentData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", studentBuilidingNumber);
                tblHealthListingCustomFieldsAndYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", studentBuilidingNumber);
            }

            var sid_studentId = QuotedValue(student_info[0]);
            // Pairs each submitted DataField with the student's stored DataField and the first
            // health label description. The LEFT JOINs keep fields that have no listing, no label
            // or no stored value; in those cases the joined columns, including HCF_StuRefNum, come
            // back null.
            var originalHealthCustomData = "SELECT i.IncomingStudentSubmissionID , i.HealthCustomFieldNum , i.StuRefNum , hcfs.StuRefNum AS HCF_StuRefNum , CONCAT(hcfm.ColumnName, ':') AS ColumnName , hcfm.DataType , hcfm.Length , hcfs.DataField  AS CustomFieldDataOriginal , i.DataField AS CustomFieldDataMerge , htl.IsHealthHistory , hh.HealthLabel1Description AS HealthLabelDescription , htl.SortOrder FROM " + tblIncomingStudentSubmissionsHealthCustomFields + " i JOIN " + tblHealthCustomFieldsTableDescriptions + " hcfm ON i.HealthCustomFieldNum = hcfm.CustomFieldNum LEFT JOIN " + tblHealthListingCustomFieldsAndYear + " htl ON i.HealthCustomFieldNum = htl.CustomFieldNum LEFT JOIN " + tblHealthCustomFieldsTableHeathLabels + " hh ON htl.RecordType = hh.RecordType LEFT JOIN " + tblHealthCustomFieldsStudentData + " hcfs ON i.HealthCustomFieldNum = hcfs.CustomFieldNum AND i.StuRefNum = hcfs.StuRefNum JOIN " + tblStudents + " s ON s.StuRefNum = i.StuRefNum WHERE i.IncomingStudentSubmissionID = " + sid_studentId + " AND s.StuRefNum = " + this.pStuRefNum + " AND s.DbBuildingNumber = " + this.pStudentBuildingNumber + ";";
            // Same query, but it takes the second submitted value, DataField2, with the second
            // label description. It only returns fields where DataField2 is not null.
            var mergedHealthCustomData = "SELECT i.IncomingStudentSubmissionID , i.HealthCustomFieldNum , i.StuRefNum , hcfs.StuRefNum AS HCF_StuRefNum , CONCAT(hcfm.ColumnName, ':') AS ColumnName , hcfm.DataType , hcfm.Length , hcfs.DataField  AS CustomFieldDataOriginal , i.DataField2 AS CustomFieldDataMerge , htl.IsHealthHistory , hh.HealthLabel2Description AS HealthLabelDescription , htl.SortOrder FROM " + tblIncomingStudentSubmissionsHealthCustomFields + " i JOIN " + tblHealthCustomFieldsTableDescriptions + " hcfm ON i.HealthCustomFieldNum = hcfm.CustomFieldNum LEFT JOIN " + tblHealthListingCustomFieldsAndYear + " htl ON i.HealthCustomFieldNum = htl.CustomFieldNum LEFT JOIN " + tblHealthCustomFieldsTableHeathLabels + " hh ON htl.RecordType = hh.RecordType LEFT JOIN " + tblHealthCustomFieldsStudentData + " hcfs ON i.HealthCustomFieldNum = hcfs.CustomFieldNum AND i.StuRefNum = hcfs.StuRefNum JOIN " + tblStudents + " s ON s.StuRefNum = i.StuRefNum WHERE i.IncomingStudentSubmissionID = " + sid_studentId + " AND s.StuRefNum = " + this.pStuRefNum + " AND s.DbBuildingNumber = " + this.pStudentBuildingNumber + " AND  i.DataField2 IS NOT NULL ;";

            health_custom_fields = DataAccess.RunSqlQuerywithDataTable(originalHealthCustomData);
            // Neither table has a primary key, so Merge appends the second result's rows. A field
            // with both values therefore appears twice.
            health_custom_fields.Merge(DataAccess.RunSqlQuerywithDataTable(mergedHealthCustomData));
            DataView view = health_custom_fields.DefaultView;
            // Sorting through the DefaultView and copying with ToTable keeps the grid's rows in
            // the same order as the table, which the loop below indexes in parallel.
            view.Sort = "SortOrder asc";
            health_custom_fields = view.ToTable();

            gv_custom_health.DataSource = health_custom_fields;
            gv_custom_health.DataBind();

            bool there_are_changes = false;
            lbl_student_health_custom_info.Visible = true;

            // Every row's checkbox starts checked, whether or not the row is shown. A row is
            // hidden when the two label texts are equal, for example both "Yes".
            for (int i = 0; i < health_custom_fields.Rows.Count; i++)
            {
                PlaceHolder ph_health_custom_field = (PlaceHolder)gv_custom_health.Rows[i].FindControl("ph_health_custom_field");
                ((CheckBox)gv_custom_health.Rows[i].FindControl("cb_health_custom_change")).Checked = true;
                var healthCustomOriginalDataField = ((Label)gv_custom_health.Rows[i].FindControl("lbl_health_custom_data_original"));
                var healthCustomMergedDataField = ((Label)gv_custom_health.Rows[i].FindControl("lbl_health_custom_data_merge"));

                if (healthCustomOriginalDataField.Text == healthCustomMergedDataField.Text)
                {
                    ph_health_custom_field.Visible = false;                    
                }
                else
                {
                    ph_health_custom_field.Visible = true;                   
                    there_are_changes = true;
                }
            }

            // When no row differs, the grid placeholder is swapped for the no-change message.
            if (there_are_changes == false)
            {
                ph_health_custom_field_main.Visible = false;
                ph_nochange_student_health_custom.Visible = true;
            }
            else
            {
                ph_health_custom_field_main.Visible = true;
                ph_nochange_student_health_custom.Visible = false;
            }
        
        }
    }

    /// <summary>
    /// A district login lists submissions from every building. Otherwise only students whose
    /// DbBuildingNumber equals the current building's number are listed.
    /// </summary>
    protected void LoadStudentSubmissions()
    {
        string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tblSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
        string sqlHealthStudentSubmissions;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            // The outer DISTINCT collapses rows that share id, name and SubmitDate. A submission
            // whose three field rows carry the same time becomes one list entry, ordered by
            // SubmitDate.
            sqlHealthStudentSubmissions = "SELECT DISTINCT * FROM (SELECT CONCAT( i.IncomingStudentSubmissionID, '|', s.StuRefNum) AS DataValueField , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal , i.SubmitDate FROM " + tblSubmissions + " i JOIN " + tblStudents + " s ON i.StuRefNum = s.StuRefNum ) a ORDER BY SubmitDate;";
        }
        else
        {
            sqlHealthStudentSubmissions = "SELECT DISTINCT * FROM (SELECT CONCAT( i.IncomingStudentSubmissionID, '|', s.StuRefNum) AS DataValueField , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal , i.SubmitDate FROM " + tblSubmissions + " i JOIN " + tblStudents + " s ON i.StuRefNum = s.StuRefNum AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ) a ORDER BY SubmitDate;";
        }
        DataTable submissions = DataAccess.RunSqlQuerywithDataTable(sqlHealthStudentSubmissions);
        // Buttons are enabled only when something is pending. With an empty list they keep their
        // earlier state until LoadStudentInfo calls Reset.
        if (submissions.Rows.Count > 0)
        {
            lbox_students.SelectedIndex = 0;
            btn_accept.Enabled = true;
            btn_reject.Enabled = true;
            btn_print.Enabled = true;
            btn_reject_all.Enabled = true;
        }

        lbox_students.DataTextField = "StudentNameOriginal";
        lbox_students.DataValueField = "DataValueField";
        lbox_students.DataSource = submissions;
        lbox_students.DataBind();
        // The pending count is the number of distinct list entries, not the number of submitted
        // fields.
        lbl_pending_files_number.Text = submissions.Rows.Count.ToString();
        update_panel_main.Update();
    }
    
    /// <summary>
    /// Builds, but does not run, the SQL for accepting the selected submission. The batch holds the
    /// HealthHistory and new custom-field inserts first, then the updates, then the delete of the
    /// submission's incoming rows. Only the HealthHistory deletes below run immediately.
    /// </summary>
    protected string SaveStudentHealthCustomFields()
    {
        var tblHealthCustomFields = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_StudentData");
        var tblIncomingStudentSubmissionsHealthCustomFields = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
        var tblHealthListingCustomFieldsAndYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        var tblHealthCustomFieldsTableHeathLabels = "static_healthhistorycodes";
        var tblHealthHistory = "HealthHistory";
        // Every health code description is loaded once so each grid row's field name can be
        // matched against it.
        DataTable healthCustomFieldsTableHeathLabels = DataAccess.RunSqlQuerywithDataTable("SELECT RecordType, HealthCodeDescription FROM " + tblHealthCustomFieldsTableHeathLabels + "; ");

        string username = MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName);

        // A district login prefixes the tables with the student's three-digit building number. For
        // example, "12" gives "012_HealthCustomFields_StudentData".
        if (Lic_Specs.LoggedIntoDistrict())
        {
            tblHealthCustomFields = "HealthCustomFields_StudentData";
            tblHealthListingCustomFieldsAndYear = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_TableListing");
            string school_prefix = this.pStudentBuildingNumber.PadLeft(3,'0');
            tblHealthCustomFields = school_prefix + "_" + tblHealthCustomFields;
            tblHealthListingCustomFieldsAndYear = school_prefix + "_" + tblHealthListingCustomFieldsAndYear;
        }


        var sql = "";
        var sqlHealth = "";
        var sqlDelete = "";
        string sid_studentId = lbox_students.SelectedValue.Split('|')[0];
        string oldDataField = "";
        string recordType = "";
        string oldRecordType = "";

        // Values come from the grid's labels and controls as restored on this postback. The
        // checkbox column decides which rows are written.
        for (var i = 0; i < gv_custom_health.Rows.Count; i++)
        {
            var cb_customHealth = ((CheckBox)gv_custom_health.Rows[i].FindControl("cb_health_custom_change")).Checked;
            var typeOfDataType = Convert.ToInt32(((HiddenField)gv_custom_health.Rows[i].FindControl("hdn_health_data_type")).Value);
            var healthCustomFieldId =  Convert.ToInt32(((Label)gv_custom_health.Rows[i].FindControl("lbl_health_custom_number")).Text);
            var healthCustomFieldName = ((Label)gv_custom_health.Rows[i].FindControl("lbl_health_custom_name")).Text;
            var healthCustomOriginalDataField = ((Label)gv_custom_health.Rows[i].FindControl("lbl_health_custom_data_original")).Text;
            var healthCustomMergedDataField = ((Label)gv_custom_health.Rows[i].FindControl("lbl_health_custom_data_merge")).Text;
            var healthCustomDataStudent = ((Label)gv_custom_health.Rows[i].FindControl("lbl_health_custom_sturefnum")).Text;
            var healthCustomValue = healthCustomMergedDataField;

            if (cb_customHealth == true)
            {   
                // An empty submitted value becomes the unquoted SQL literal NULL.
                if (healthCustomValue == "")
                {
                    healthCustomValue = "NULL";
                }
                else
                {
                    // Type 1 and unknown types pass through StringCleaner; types 2 and 3 go
                    // through MySqlHelper.EscapeString. Every non-empty value ends up wrapped in
                    // single quotes.
                    switch (typeOfDataType)
                    {
                        //STRING
                        case 1:
                            healthCustomValue = Common_thread_safe.StringCleaner(healthCustomValue);
                            healthCustomValue = "'" + healthCustomValue + "'";
                            break;
                        //INT
                        case 2:
                            healthCustomValue = "'" + MySqlHelper.EscapeString(healthCustomValue) + "'";
                            break;
                        // DATE
                        case 3:
                            healthCustomValue = "'" + MySqlHelper.EscapeString(healthCustomValue) + "'";
                            break;
                        default:
                            healthCustomValue = Common_thread_safe.StringCleaner(healthCustomValue);
                            healthCustomValue = "'" + healthCustomValue + "'";
                            break;
                            
                    }
                }    
                 
                

                bool isItHealthHistory = false;
                foreach (System.Data.DataRow dataSetRow in healthCustomFieldsTableHeathLabels.Rows) {
                    // Grid field names end with ":" because of the CONCAT in the grid query.
                    // Replacing it with a space and trimming turns "Vision:" into "Vision" before
                    // comparing with HealthCodeDescription.
                    if (dataSetRow["HealthCodeDescription"].ToString() == healthCustomFieldName.Replace(":", " ").Trim()) { 
                        isItHealthHistory = true;
                        recordType = dataSetRow["RecordType"].ToString();
                        break;
                    }                    
                }

                if (isItHealthHistory) 
                {
                    // A HealthHistory row is written only when the previous grid row matched the
                    // same record type. The previous row's value becomes FieldA and this row's
                    // becomes FieldB, so the first row of such a pair writes nothing.
                    if (oldRecordType == recordType) 
                    {
                        // Finds the submission date recorded for this student and record type. The
                        // first row's Date text must parse as "M/d/yyyy" or ParseExact throws a
                        // FormatException; the result is reformatted as yyyy-MM-dd.
                        var healthCustomRecordedDate = Convert.ToDateTime(DateTime.ParseExact(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT STR_TO_DATE(ishcf.SubmitDate, '%Y-%m-%d') AS Date, hcfl.RecordType FROM " + tblIncomingStudentSubmissionsHealthCustomFields +  " ishcf JOIN " + tblHealthListingCustomFieldsAndYear + "  hcfl  ON ishcf.HealthCustomFieldNum =  hcfl.CustomFieldNum WHERE ishcf.StuRefNum = " + this.pStuRefNum + " AND hcfl.RecordType = "+ recordType +" ;").Rows[0]["Date"].ToString(), "M/d/yyyy", CultureInfo.InvariantCulture)).ToString("yyyy-MM-dd");
                        // Runs now rather than in the returned batch. The existing history row for
                        // that student, type and date is removed before the insert is queued.
                        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblHealthHistory + " WHERE StuRefNum = " + this.pStuRefNum + " AND RecordType = " + recordType + " AND Date = '" + healthCustomRecordedDate + "' ; ");
                        // The new history row is dated NOW(), not with the submission date used
                        // for the delete.
                        sqlHealth = sqlHealth + "INSERT INTO " + tblHealthHistory + " (StuRefNum, RecordType, Flag, FieldA, FieldB, Date, Grade, Comment, UpdateDate) VALUES (" + this.pStuRefNum + ", " + recordType + ", 0, " + oldDataField + ", " + healthCustomValue + ", NOW(), '" + this.pGrade + "', '', NOW());";
                    }

                }
                else if (healthCustomDataStudent == "")
                {
                    sqlHealth = sqlHealth + "INSERT INTO " + tblHealthCustomFields + " (CustomFieldNum, StuRefNum, DataField, UpdateUsername, UpdateDate) VALUES (" + healthCustomFieldId.ToString() + ", " + this.pStuRefNum + ", " + healthCustomValue + ", '" + username + "', NOW());";
                }
                else
                {
                    sql = sql + "UPDATE " + tblHealthCustomFields + " SET DataField = " + healthCustomValue + " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE CustomFieldNum = " + healthCustomFieldId.ToString() + " AND StuRefNum = " + this.pStuRefNum + ";";
                }
            }
            

            // Carries this row's value and record type into the next iteration for the pairing
            // check. recordType is cleared so a row that is not health history cannot inherit the
            // previous type.
            oldDataField = healthCustomValue;
            oldRecordType = recordType;
            recordType = "";
        }
        // Removes every incoming row of the submission, so it disappears from the list once the
        // batch runs.
        sqlDelete = "DELETE FROM " + tblIncomingStudentSubmissionsHealthCustomFields + " WHERE IncomingStudentSubmissionID = " + QuotedValue(sid_studentId) + ";";

        return sqlHealth + sql + sqlDelete;
    }

    /// <summary>
    /// Escapes the value with MySqlHelper.EscapeString and wraps it in single quotes; null is
    /// treated as empty. For example, "12" becomes "'12'".
    /// </summary>
    private static string QuotedValue(string value)
    {
        return "'" + MySqlHelper.EscapeString(value ?? String.Empty) + "'";
    }
    #endregion
    
    #region Buttons

    /// <summary>
    /// Runs the built batch, then reloads the list, which reselects the first remaining entry, and
    /// that entry's details.
    /// </summary>
    protected void btn_accept_Click(object sender, EventArgs e)
    {
        string sql = this.SaveStudentHealthCustomFields();
        if (sql != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(sql);
        }

        LoadStudentSubmissions();
        LoadStudentInfo();
        LoadStudentHealthCustomFields();
        update_panel_main.Update();
    }

    protected void btn_reject_Click(object sender, EventArgs e)
    {
        // Tests the whole value, including the StuRefNum part, for "N". Values without it delete
        // the incoming submission rows.
        if (lbox_students.SelectedValue.Contains("N") == false)
        {
            string tblSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
            var sid_studentId = lbox_students.SelectedValue.Split('|')[0];
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblSubmissions + " WHERE IncomingStudentSubmissionID = " + QuotedValue(sid_studentId) + ";");
        }
        else
        {
            string tblIncomingNewStudentsExistingContact = SqlTableDefinitions.GetAYearTablename("IncomingNewStudentsExistingContact");
            // Values with "N" delete from the existing-contact table instead, after trailing N
            // characters are trimmed, for example "45N" becomes "45".
            var AutoSequenceId_studentId = lbox_students.SelectedValue.Split('|')[0].TrimEnd('N');
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblIncomingNewStudentsExistingContact + " WHERE AutoSequenceID = " + QuotedValue(AutoSequenceId_studentId) + ";");
        }

        LoadStudentSubmissions();
        LoadStudentInfo();
        LoadStudentHealthCustomFields();
        update_panel_main.Update();
    }

    /// <summary>
    /// Deletes the incoming rows of every listed submission in one statement. It does not treat ids
    /// containing "N" separately.
    /// </summary>
    protected void btn_reject_all_Click(object sender, EventArgs e)
    {
        string tblSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
        var sidMissions_StudentIds = "";
        for (int i = 0; i < lbox_students.Items.Count; i++)
        {
            string sid_studentId = lbox_students.Items[i].Value.Split('|')[0];
            // Builds a list such as "'3','8',". A submission listed for two students is simply
            // repeated.
            sidMissions_StudentIds = sidMissions_StudentIds + QuotedValue(sid_studentId) + ",";
        }
        // An empty list leaves the string empty, so no DELETE runs. Otherwise the trailing comma
        // is removed first.
        if (sidMissions_StudentIds.Length > 1)
        {
            sidMissions_StudentIds = sidMissions_StudentIds.Remove(sidMissions_StudentIds.Length - 1, 1);
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblSubmissions + " WHERE IncomingStudentSubmissionID IN (" + sidMissions_StudentIds + ");");
        }

        LoadStudentSubmissions();
        LoadStudentInfo();
        LoadStudentHealthCustomFields();
        update_panel_main.Update();
    }
    #endregion

    /// <summary>
    /// For data rows whose hidden health-history field holds exactly "True", the change label is
    /// hidden and the second label reads "Value:".
    /// </summary>
    protected void gv_custom_health_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            var lblChange = e.Row.FindControl("lbl_health_change") as Label;
            var lblto = e.Row.FindControl("lbl_to") as Label;
            var isItHealthHistory = ((HiddenField)e.Row.FindControl("hdn_health_is_health_history")).Value;
            if (isItHealthHistory == "True")
            {
                lblChange.Visible = false;
                lblto.Text = "Value:";
            }
        }
    }
}
