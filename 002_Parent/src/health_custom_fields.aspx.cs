/*
 * Drives a page where a parent steps through their students one at a time and fills in each
 * student's custom health fields for the current year. Page_Load builds the student list into
 * ViewState and the drop-down. LoadStudentCustomFields then reads the selected student's reference
 * and building from the drop-down value, loads the questions with any earlier answers, binds them
 * to rpt_custom and adjusts each item by data type and skip rules. btn_next_Click and
 * btn_back_Click save the shown answers through UpdateCustomFieldData before they move pIndex and
 * reload. Medication and allergy questions hold RadGrids whose handlers write rows straight to
 * their own tables, finding the grid again through repeater indexes kept in ViewState.
 */
using ZENRETIXAuthentication;
using GalmeNia;
using TelmeLio;
using ZENRETIXLogging;
using LantaVo;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class health_custom_fields : System.Web.UI.Page
{
    // Variables --------------------------------------------------------
    //
    public string pStuRefNum
    {
        // Kept in ViewState so the current student's reference survives postbacks. It reads as an
        // empty string until LoadStudentCustomFields first sets it. It is joined unquoted into
        // most SQL statements, where the database reads it as a number.
        get
        {
            var value = (string)ViewState["StuRefNum"];
            return value ?? string.Empty;
        }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Holds the zero-padded building number from GetStuBuildingNum, such as "005".
    /// LoadStudentCustomFields turns it back into an int to pick the per-building table names.
    /// </summary>
    public string pBuildingNumber
    {
        get
        {
            var value = (string)ViewState["pBuildingNumber"];
            return value ?? string.Empty;
        }

        set { ViewState["pBuildingNumber"] = value; }
    }

    /// <summary>
    /// The parent's students as a DataTable in ViewState, so it is serialized into the page between
    /// requests. Rows are indexed by pIndex, and the drop-down uses the table as its data source.
    /// It is null until LoadStudentsOfParent runs.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            var value = (DataTable)ViewState["studentsOfParent"];
            return value;
        }
        set { ViewState["studentsOfParent"] = value; }
    }

    /// <summary>
    /// The current student's medication rows as last read by GetStudentMedications. The grid delete
    /// and update handlers index it by grid ItemIndex, so its row order has to match the order the
    /// grid shows.
    /// </summary>
    public DataTable dt_Meds
    {
        get
        {
            var value = (DataTable)ViewState["dt_meds"];
            return value;
        }
        set
        {
            ViewState["dt_meds"] = value;
        }
    }

    /// <summary>
    /// The allergy counterpart of dt_Meds, filled by GetStudentAllergies and indexed by the allergy
    /// grid's ItemIndex in the same way.
    /// </summary>
    public DataTable dt_Allergies
    {
        get
        {
            var value = (DataTable)ViewState["dt_Allergies"];
            return value;
        }
        set
        {
            ViewState["dt_Allergies"] = value;
        }
    }

    /// <summary>
    /// Number of students to step through, set once on first load. btn_next_Click compares pIndex
    /// with it to detect the end. Reads as 0 when unset.
    /// </summary>
    public int pNumStudents
    {
        get
        {
            if (ViewState["pNumStudents"] == null)
            {
                return 0;
            }
            // The stored value is a boxed Int32, so the unboxing cast needs exactly that type.
            return (Int32)ViewState["pNumStudents"];
        }
        set { ViewState["pNumStudents"] = value; }
    }
    /// <summary>
    /// Zero-based position of the current student, both in studentsOfParent and in
    /// ddl_student_names. The Next and Back handlers move it by one and copy it to the drop-down's
    /// SelectedIndex.
    /// </summary>
    public int pIndex
    {
        get
        {
            if (ViewState["pIndex"] == null)
            {
                return 0;
            }
            return (Int32)ViewState["pIndex"];
        }
        set { ViewState["pIndex"] = value; }
    }

    /// <summary>
    /// Repeater item index of the medication question, recorded while that item is set up. Grid
    /// postbacks use it to find rgv_meds again with FindControl. It defaults to 0, and if several
    /// items have data type 4 the last one set wins.
    /// </summary>
    public int pRepeaterIdxMeds
    {
        get
        {
            if (ViewState["pRepeaterIdxMeds"] == null)
            {
                return 0;
            }
            return (Int32)ViewState["pRepeaterIdxMeds"];
        }
        set
        {
            ViewState["pRepeaterIdxMeds"] = value;
        }
    }

    /// <summary>
    /// Repeater item index of the allergy question, recorded and used like pRepeaterIdxMeds but for
    /// rgv_allergies.
    /// </summary>
    public int pRepeaterIdxAllergy
    {
        get
        {
            if (ViewState["pRepeaterIdxAllergy"] == null)
            {
                return 0;
            }
            return (Int32)ViewState["pRepeaterIdxAllergy"];
        }
        set
        {
            ViewState["pRepeaterIdxAllergy"] = value;
        }
    }

    /// <summary>
    /// Setup runs only on the first request. On postbacks ASP.NET restores the repeater and the
    /// ViewState properties, and the button and grid handlers take over. The order matters here.
    /// LoadStudentsOfParent fills the drop-down that LoadStudentCustomFields reads, and
    /// CheckIfAllBuildingsDisabled runs last so its panel choices override those made while
    /// loading.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Back starts disabled because there is no student before index 0.
            btn_back.Enabled = false;
            LoadStudentsOfParent();
            // Counted right after LoadStudentsOfParent has dropped the excluded inactive students.
            pNumStudents = studentsOfParent.Rows.Count;
            pIndex = 0;
            // Selecting index 0 makes GetStuRefNum and GetStuBuildingNum read the first student.
            ddl_student_names.SelectedIndex = pIndex;
            LoadStudentCustomFields();
            CheckIfAllBuildingsDisabled();   
        }
    }

    /// <summary>
    /// Builds the screen for the student at pIndex. It reads the reference and building from the
    /// drop-down, so ddl_student_names.SelectedIndex must be set to pIndex before the call. If
    /// health registration is off for the building, it shows the disabled panel and returns.
    /// Otherwise it picks between earlier submissions and stored data, binds rpt_custom and adjusts
    /// every item.
    /// </summary>
    protected void LoadStudentCustomFields()
    {

        // Both values come from the drop-down value, in the form reference-dash-building. For
        // example, "1234-5" gives the reference "1234" and the building "005".
        this.pStuRefNum = GetStuRefNum();
        this.pBuildingNumber = GetStuBuildingNum();

        lbl_student.Visible = true;
        lbl_student_name.Visible = true;

        // An empty list means no students remain after filtering; the final else branch handles
        // that case.
        if (studentsOfParent.Rows.Count > 0)
        {

            lbl_student_name.Text = studentsOfParent.Rows[pIndex]["FirstName"].ToString() + " " + studentsOfParent.Rows[pIndex]["LastName"].ToString();

            // Parses the padded string back to a number, so "005" becomes 5. An empty building
            // value would throw here.
            int pBuildingNumberInt = Convert.ToInt32(pBuildingNumber);

            // SqlTableDefinitions helpers build table names from a base name and, for some, the
            // building number. The HealthHistory table and the static codes table use fixed names.
            string tbl_HealthCustomFields_TableDescriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", pBuildingNumberInt);
            string HealthCustomFields_TableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", pBuildingNumberInt);
            string tbl_HealthCustomFields_StudentData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", pBuildingNumberInt);

            string tbl_StaticHealthHistoryCodes = "static_healthhistorycodes";
            string tbl_HealthHistory = "HealthHistory";

            string tbl_IncomingStudentSubmissionsHealthCustomFields = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
            string tbl_SysInfo_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pBuildingNumberInt);

            // Lookup of health-history code descriptions and their two label captions. Each
            // question's name is later matched against it to caption the two paired inputs.
            DataTable Dt_dbo_HealthHistoryCodes = DataAccess.RunSqlQuerywithDataTable("SELECT HealthCodeDescription, HealthLabel1Description, HealthLabel2Description FROM " + tbl_StaticHealthHistoryCodes);

            // Reads the IsHealthRegistration flag from the first row of this building's admin
            // info. Rows[0] throws if that table is empty.
            bool is_health_registration = Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsHealthRegistration FROM " + tbl_SysInfo_AdminInfo + ";").Rows[0]["IsHealthRegistration"]);

            // With registration off, only the disabled panel shows and nothing is bound. A parent
            // with a single student has nowhere to go, so Next is disabled as well.
            if (is_health_registration == false)
            {
                //fields are disabled Last building has been disabled, no custom fields, show nothing
                if (studentsOfParent.Rows.Count == 1)
                {
                    btn_next.Enabled = false;
                }
                pnl_custom.Visible = false;
                pnl_disabled.Visible = true;
                return;
            }

            // Registration is on, so the question panel is shown and Dt_custom_fields is filled
            // from one of two sources.
            pnl_custom.Visible = true;
            pnl_disabled.Visible = false;
            // The test below counts this student's current-year student-submission questions that
            // already have a row in the incoming submissions custom-field table. Any row means
            // answers were submitted before, so they are reloaded from there. Otherwise they come
            // from the stored student data and health history.
            DataTable Dt_custom_fields = new DataTable();

            //Pull all of the records if there are student sumbissions.
            if (DataAccess.RunSqlQuerywithDataTable("SELECT " +
                        "m.CustomFieldNum ," +
                        "CONCAT(m.ColumnName, ':') AS ColumnName ," +
                        "m.AdditionalInformation ," +
                        "i.DataField ," +
                        "m.DataType ," +
                        "hh.FieldA ," +
                        "hh.FieldB ," +
                        "IFNULL(m.Length, 0) AS Length ," +
                        "y.IsRequiredDuringRegistration ," +
                        "y.IsCurrentYear ," +
                        "y.SortOrder ," +
                        "y.IsHealthHistory ," +
                        "y.RecordType " +
                    "FROM " + tbl_HealthCustomFields_TableDescriptions + " m " +
                    "JOIN " + HealthCustomFields_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsStudentSubmission = 1 " +
                    "LEFT JOIN " + tbl_HealthHistory + " hh ON hh.RecordType = y.RecordType AND hh.StuRefNum = " + pStuRefNum + " " +
                    "JOIN " + tbl_IncomingStudentSubmissionsHealthCustomFields + " i ON i.HealthCustomFieldNum = m.CustomFieldNum AND y.IsCurrentYear = 1 AND i.StuRefNum = " + pStuRefNum + ";").Rows.Count > 0)
            {
                // Loads every current-year student-submission question. The submissions table is
                // LEFT JOINed, so unanswered questions still appear with a null DataField. Sorting
                // by SortOrder and then column name sets the repeater order.
                Dt_custom_fields = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                            "m.CustomFieldNum ," +
                            "m.Year ," +
                            "CONCAT(m.ColumnName, ':') AS ColumnName ," +
                            "m.AdditionalInformation ," +
                            "m.DataType ," +
                            "IFNULL(m.Length, 0) AS Length ," +
                            "y.IsRequiredDuringRegistration ," +
                            "y.IsCurrentYear ," +
                            "y.SortOrder ," +
                            "y.IsHealthHistory ," +
                            "y.RecordType ," +
                            "y.SkipToQuestion ," +
                            "i.DataField ," +
                            "i.DataField2 ," +
                            "i.StuRefNum " +
                    "FROM " + tbl_HealthCustomFields_TableDescriptions + " m " +
                    "JOIN " + HealthCustomFields_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsStudentSubmission = 1 " +
                    "LEFT JOIN " + tbl_IncomingStudentSubmissionsHealthCustomFields + " i ON i.HealthCustomFieldNum = m.CustomFieldNum AND i.StuRefNum = " + pStuRefNum + " " +
                    "WHERE y.IsCurrentYear = 1 " +
                    "ORDER BY y.IsCurrentYear DESC, y.SortOrder , m.ColumnName;");

                // Reshapes the result into the column names the other branch returns, with FieldA
                // and FieldB in place of DataField2 and with boolean flag columns. That way the
                // repeater binds one layout in both cases.
                DataTable temp_CustomFields = new DataTable();
                temp_CustomFields.Columns.Add(new DataColumn("CustomFieldNum"));
                temp_CustomFields.Columns.Add(new DataColumn("Year"));
                temp_CustomFields.Columns.Add(new DataColumn("ColumnName"));
                temp_CustomFields.Columns.Add(new DataColumn("AdditionalInformation"));
                temp_CustomFields.Columns.Add(new DataColumn("DataType"));
                temp_CustomFields.Columns.Add(new DataColumn("Length"));
                temp_CustomFields.Columns.Add(new DataColumn("IsRequiredDuringRegistration", typeof(Boolean)));
                temp_CustomFields.Columns.Add(new DataColumn("IsCurrentYear", typeof(Boolean)));
                temp_CustomFields.Columns.Add(new DataColumn("SortOrder"));
                temp_CustomFields.Columns.Add(new DataColumn("IsHealthHistory", typeof(Boolean)));
                temp_CustomFields.Columns.Add(new DataColumn("RecordType"));
                temp_CustomFields.Columns.Add(new DataColumn("SkipToQuestion"));
                temp_CustomFields.Columns.Add(new DataColumn("DataField"));
                temp_CustomFields.Columns.Add(new DataColumn("FieldA"));
                temp_CustomFields.Columns.Add(new DataColumn("FieldB"));
                temp_CustomFields.Columns.Add(new DataColumn("StuRefNum"));

                foreach (DataRow dr in Dt_custom_fields.Rows)
                {
                    DataRow row = temp_CustomFields.NewRow();
                    row["CustomFieldNum"] = dr["CustomFieldNum"].ToString();
                    row["Year"] = dr["Year"].ToString();
                    row["ColumnName"] = dr["ColumnName"].ToString();
                    row["AdditionalInformation"] = dr["AdditionalInformation"].ToString();
                    row["DataType"] = dr["DataType"].ToString();
                    row["Length"] = dr["Length"].ToString();
                    // Convert.ToBoolean takes the flag values the query returns; a null flag would
                    // throw InvalidCastException.
                    row["IsRequiredDuringRegistration"] = Convert.ToBoolean(dr["IsRequiredDuringRegistration"]);
                    row["IsCurrentYear"] = Convert.ToBoolean(dr["IsCurrentYear"]);
                    row["SortOrder"] = dr["SortOrder"].ToString();
                    row["IsHealthHistory"] = Convert.ToBoolean(dr["IsHealthHistory"]);
                    row["RecordType"] = dr["RecordType"].ToString();
                    row["SkipToQuestion"] = dr["SkipToQuestion"].ToString();

                    // For health-history questions, the two saved answers move into FieldA and
                    // FieldB and DataField is blanked. Other questions keep their single answer in
                    // DataField.
                    if (Convert.ToBoolean(dr["IsHealthHistory"]) == true)
                    {
                        row["DataField"] = "";
                        row["FieldA"] = dr["DataField"].ToString();
                        row["FieldB"] = dr["DataField2"].ToString();
                    }
                    else
                    {
                        row["DataField"] = dr["DataField"].ToString();
                        row["FieldA"] = "";
                        row["FieldB"] = "";
                    }

                    row["StuRefNum"] = dr["StuRefNum"].ToString();
                    temp_CustomFields.Rows.Add(row);
                }

                Dt_custom_fields = temp_CustomFields;

                // Counts current-year questions not flagged as student submissions; only the row
                // count is used, for the hidden field below.
                DataTable Health_Custom_Fields_Rows = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                            "m.CustomFieldNum " +
                    "FROM " + tbl_HealthCustomFields_TableDescriptions + " m " +
                    "JOIN " + HealthCustomFields_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsStudentSubmission = 0 " +
                    "LEFT JOIN " + tbl_IncomingStudentSubmissionsHealthCustomFields + " i ON i.HealthCustomFieldNum = m.CustomFieldNum AND i.StuRefNum = " + pStuRefNum + " " +
                    "WHERE y.IsCurrentYear = 1 " +
                    "ORDER BY y.IsCurrentYear DESC, y.SortOrder , m.ColumnName;");
                hdn_rpt_health_hidden_row_count.Value = Health_Custom_Fields_Rows.Rows.Count.ToString();

            }
            else
            {
                //No Submissions were made yet by the parent. Pull all of the current records from the Health History with that Student
                Dt_custom_fields = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                            "m.CustomFieldNum ," +
                            "m.Year ," +
                            "CONCAT(m.ColumnName, ':') AS ColumnName ," +
                            "m.AdditionalInformation ," +
                            "m.DataType ," +
                            "IFNULL(m.Length, 0) AS Length ," +
                            "y.IsRequiredDuringRegistration ," +
                            "y.IsCurrentYear ," +
                            "y.SortOrder ," +
                            "y.IsHealthHistory ," +
                            "y.RecordType ," +
                            "y.SkipToQuestion ," +
                            "s.DataField ," +
                            "hh.FieldA ," +
                            "hh.FieldB ," +
                            "s.StuRefNum " +
                    "FROM " + tbl_HealthCustomFields_TableDescriptions + " m " +
                    "JOIN " + HealthCustomFields_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsStudentSubmission = 1 " +
                    "LEFT JOIN " + tbl_HealthHistory + " hh ON hh.RecordType = y.RecordType AND hh.StuRefNum = " + pStuRefNum + " AND hh.Date = (SELECT MAX(hh2.Date) FROM " + tbl_HealthHistory + " hh2 WHERE hh.RecordType = hh2.RecordType) " +
                    "LEFT JOIN " + tbl_HealthCustomFields_StudentData + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + pStuRefNum + " " +
                    "WHERE y.IsCurrentYear = 1 " +
                    "ORDER BY y.IsCurrentYear DESC, y.SortOrder , m.ColumnName;");

                // Same count as in the submissions branch, but over the stored-data joins. The
                // query above takes answers from the per-building student data table and from the
                // HealthHistory row whose Date equals the maximum Date among HealthHistory rows of
                // that RecordType.
                DataTable Health_Custom_Fields_Rows = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                            "m.CustomFieldNum " + 
                    "FROM " + tbl_HealthCustomFields_TableDescriptions + " m " +
                    "JOIN " + HealthCustomFields_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsStudentSubmission = 0 " +
                    "LEFT JOIN " + tbl_HealthHistory + " hh ON hh.RecordType = y.RecordType AND hh.StuRefNum = " + pStuRefNum + " AND hh.Date = (SELECT MAX(hh2.Date) FROM " + tbl_HealthHistory + " hh2 WHERE hh.RecordType = hh2.RecordType) " +
                    "LEFT JOIN " + tbl_HealthCustomFields_StudentData + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + pStuRefNum + " " +
                    "WHERE y.IsCurrentYear = 1 " +
                    "ORDER BY y.IsCurrentYear DESC, y.SortOrder , m.ColumnName;");
                hdn_rpt_health_hidden_row_count.Value = Health_Custom_Fields_Rows.Rows.Count.ToString();
            }

            // Binding raises rpt_custom_ItemDataBound once per row. That handler chooses text box
            // or drop-down and sets hdn_showing_dll before the loop below adjusts each item
            // further.
            rpt_custom.DataSource = Dt_custom_fields;
            rpt_custom.DataBind();

            // Puts the number of bound items into a hidden field rendered with the page.
            hdn_rpt_custom_row_count.Value = rpt_custom.Items.Count.ToString();

            //Find all of the options that need to be hidden
            List<int> sortOrderTobeHidden = new List<int>();

            // Collects the SortOrder values to hide. A question can have a SkipToQuestion that is
            // positive and greater than its own SortOrder. If its stored answer is N or empty,
            // every SortOrder strictly between the two is hidden. For example, SortOrder 3,
            // SkipToQuestion 7 and answer "n" (uppercased to "N") hide 4, 5 and 6. Both columns
            // must hold integers in every row, since an empty value makes Convert.ToInt32 throw.
            foreach (DataRow dr in Dt_custom_fields.Rows)
            {
                int sortOrderq = Convert.ToInt32(dr["SortOrder"].ToString());
                int skipToQ = Convert.ToInt32(dr["SkipToQuestion"].ToString());
                string thisValue = dr["DataField"].ToString().ToUpper();

                //if the skipq does no equal 0 and the sort order is less than the skiptosortorder then check value.
                if (skipToQ > 0 && sortOrderq < skipToQ)
                {
                    //if that value equals No or is equal to blank then add the rows that need to be hidden to the list.
                    if (thisValue == "N" || String.IsNullOrEmpty(thisValue))
                    {
                        for (int i = sortOrderq + 1; i < skipToQ; i++)
                        {
                            sortOrderTobeHidden.Add(i);
                        }
                    }
                }
            }
            
            //Hide the rows that need to be hidden.
            hdn_rpt_custom_row_count.Value = rpt_custom.Items.Count.ToString();
            // Items.Count is zero when no current-year question exists; the nothing-here label is
            // shown instead.
            if (rpt_custom.Items.Count != 0)
            {
                lbl_nothing_here.Visible = false;
                for (int x = 0; x < rpt_custom.Items.Count; x++)
                {

                    // SortOrder is read back from the item's hidden field rather than from the
                    // DataTable, so each item is handled without matching rows by position.
                    int sortOrder = Convert.ToInt32(((HiddenField)rpt_custom.Items[x].FindControl("hdn_SortOrder")).Value.ToString());

                    Label txt_custom_field_name = (Label)rpt_custom.Items[x].FindControl("txt_custom_field_name");
                    Label txt_health_label_description_1 = (Label)rpt_custom.Items[x].FindControl("txt_health_label_description_1");
                    Label txt_health_label_description_2 = (Label)rpt_custom.Items[x].FindControl("txt_health_label_description_2");

                    Label lbl_is_required_during_registration = (Label)rpt_custom.Items[x].FindControl("lbl_is_required_during_registration");

                    TextBox txt_custom_field_student_data = (TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_student_data");
                    // The local names are one step behind the control IDs:
                    // txt_custom_field_student_data_1 is control txt_custom_field_student_data_2,
                    // and txt_custom_field_student_data_2 is control _3. These two hold the
                    // health-history pair that UpdateCustomFieldData saves as DataField and
                    // DataField2.
                    TextBox txt_custom_field_student_data_1 = (TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_student_data_2");
                    TextBox txt_custom_field_student_data_2 = (TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_student_data_3");
                    DropDownList ddl_custom_field_student_data = (DropDownList)rpt_custom.Items[x].FindControl("ddl_custom_field_student_data");
                    // ClientID is the rendered element id. It is passed into the onchange script
                    // set below.
                    string ddlIDtoManipulate = ddl_custom_field_student_data.ClientID;

                    CheckBox cb_is_required_during_registration = (CheckBox)rpt_custom.Items[x].FindControl("cb_is_required_during_registration");
                    CheckBox cb_is_health_history = (CheckBox)rpt_custom.Items[x].FindControl("cb_is_health_history");

                    RadGrid rgv_meds = (RadGrid)rpt_custom.Items[x].FindControl("rgv_meds");
                    RadGrid rgv_allergies = (RadGrid)rpt_custom.Items[x].FindControl("rgv_allergies");

                    HtmlGenericControl ph_Question_ID = (HtmlGenericControl)rpt_custom.Items[x].FindControl("ph_Question_ID");
                    // Writes the question's SortOrder onto its rendered container as an attribute.
                    // These are the same numbers that the onchange call below passes.
                    ph_Question_ID.Attributes.Add("SortOrder", sortOrder.ToString());

                    // Questions inside a skipped range are rendered hidden with display:none.
                    if (sortOrderTobeHidden.Contains(sortOrder))
                    {
                        ph_Question_ID.Style.Add("display", "none");
                    }
                    else
                    {
                        ph_Question_ID.Style.Add("style", "display: inline-block");
                    }

                    //Hide or show the next set of questions.
                    int skip_to_Question = Convert.ToInt32(((HiddenField)rpt_custom.Items[x].FindControl("hdn_skip_to_Question")).Value.ToString());
                    // The skip target comes from the item's hidden field and is also written onto
                    // the container.
                    ph_Question_ID.Attributes.Add("skip_to_Question", skip_to_Question.ToString());

                    //Hide the questions that are not available and show the else.
                    if (skip_to_Question > 0)
                    {
                        // Questions with a skip target call HideShowCustomFields with the
                        // drop-down's client id, the next SortOrder and the target. For SortOrder
                        // 3 and target 7 it passes '4' and '7', the same range the server hid
                        // above. Questions without a target call handleFormChanged instead.
                        ddl_custom_field_student_data.Attributes.Add("onchange", "return HideShowCustomFields('" + ddlIDtoManipulate + "' , '" + (sortOrder + 1).ToString() + "', '" + skip_to_Question.ToString() + "');");
                    }
                    else
                    {
                        ddl_custom_field_student_data.Attributes.Add("onchange", "handleFormChanged();");
                    }
                    
                    //enable the field if you should
                    if (cb_is_required_during_registration.Checked)
                    {
                        // The required marker follows the item's bound required checkbox.
                        lbl_is_required_during_registration.Visible = true;
                    }
                    else
                    {
                        lbl_is_required_during_registration.Visible = false;
                    }

                    // The health-history checkbox only carries state and is hidden with inline
                    // style. UpdateCustomFieldData also reads its checked value.
                    cb_is_health_history.Attributes["style"] = "display: none;";
                    if (cb_is_health_history.Checked)
                    {
                        //Find the code so the labels will match the health codes
                        foreach (DataRow dr in Dt_dbo_HealthHistoryCodes.Rows)
                        {
                            // Matches the code description against the question name, with its
                            // colon (added by CONCAT in the query) turned into a space and
                            // trimmed, so "Vision:" becomes "Vision". On a match the single text
                            // box is hidden and both captions are set. With no match the captions
                            // keep their bound text.
                            if (dr["HealthCodeDescription"].ToString() == txt_custom_field_name.Text.Replace(':', ' ').Trim())
                            {
                                txt_custom_field_student_data.Attributes["style"] = "display: none;";
                                txt_health_label_description_1.Text = dr["HealthLabel1Description"].ToString();
                                txt_health_label_description_2.Text = dr["HealthLabel2Description"].ToString();
                            }
                        }
                        // Each paired input of a health-history question accepts at most 9
                        // characters.
                        txt_custom_field_student_data_1.MaxLength = 9;
                        txt_custom_field_student_data_2.MaxLength = 9;
                    }
                    else
                    {
                        // Other questions hide the paired inputs with inline style only; they stay
                        // server controls inside the item.
                        txt_custom_field_student_data_1.Attributes["style"] = "display: none;";
                        txt_custom_field_student_data_2.Attributes["style"] = "display: none;";
                    }

                    //Set the height and width of the box to the Datatype and Data Length.
                    HiddenField hdn_data_type = (HiddenField)rpt_custom.Items[x].FindControl("hdn_data_type");
                    HiddenField hdn_data_length = (HiddenField)rpt_custom.Items[x].FindControl("hdn_data_length");
                    PlaceHolder ph_date = (PlaceHolder)rpt_custom.Items[x].FindControl("ph_date");
                    PlaceHolder ph_meds_table = (PlaceHolder)rpt_custom.Items[x].FindControl("ph_meds_table");
                    PlaceHolder ph_allergies_table = (PlaceHolder)rpt_custom.Items[x].FindControl("ph_allergies_table");

                    // Type and length come from the item's hidden fields and must parse as
                    // integers. Every query wraps Length in IFNULL(..., 0).
                    int dataTypeInt = Convert.ToInt32(hdn_data_type.Value);
                    int dataLenghthInt = Convert.ToInt32(hdn_data_length.Value);

                    // Type codes are named in the case comments. Codes not listed here keep the
                    // visibility chosen in rpt_custom_ItemDataBound.
                    switch (dataTypeInt)
                    {
                        case 1: // 1 equals Text.
                            // The box is at most 135 columns wide but still accepts the full
                            // length. A length of 200 gives Columns 135 and MaxLength 200, while
                            // 40 gives 40 and 40.
                            int columns = dataLenghthInt;
                            txt_custom_field_student_data.Visible = true;
                            ddl_custom_field_student_data.Visible = false;
                            if (columns > 135)
                            {
                                columns = 135;
                            }
                            txt_custom_field_student_data.Columns = columns;
                            txt_custom_field_student_data.MaxLength = dataLenghthInt;
                            txt_custom_field_student_data.ToolTip = "You can enter up to " + dataLenghthInt.ToString() + " characters.";
                            ph_date.Visible = false;
                            ph_meds_table.Visible = false;
                            ph_allergies_table.Visible = false;
                            break;
                        case 2: // 2 equals Number
                            // Number questions get a 10-character box. The text box is already
                            // visible from rpt_custom_ItemDataBound, since 2 is not 10.
                            txt_custom_field_student_data.Columns = 10;
                            txt_custom_field_student_data.MaxLength = 10;
                            ph_date.Visible = false;
                            ph_meds_table.Visible = false;
                            ph_allergies_table.Visible = false;
                            break;
                        case 3: // 3 equals Date
                            // A stored date is shown again as a short date in the server's current
                            // culture. Text that does not parse is cleared.
                            if (!String.IsNullOrEmpty(txt_custom_field_student_data.Text))
                            {
                                try
                                {
                                    DateTime dt = Convert.ToDateTime(txt_custom_field_student_data.Text);
                                    txt_custom_field_student_data.Text = dt.ToString("d");
                                }
                                catch
                                {
                                    txt_custom_field_student_data.Text = "";
                                }
                            }
                            txt_custom_field_student_data.Columns = 10;
                            txt_custom_field_student_data.MaxLength = 10;
                            ddl_custom_field_student_data.Visible = false;
                            // The date placeholder is shown next to the text box that holds the
                            // value.
                            ph_date.Visible = true;
                            break;

                        case 4: // 4 equals Medication (on the grid view).
                            // Records where the medication grid sits so rgv_meds_ItemCommand and
                            // RefreshRadGridMeds can find it on later postbacks, then fills it for
                            // pStuRefNum.
                            pRepeaterIdxMeds = x;
                            txt_custom_field_student_data.Visible = false;
                            ph_date.Visible = false;

                            ph_meds_table.Visible = true;
                            ph_allergies_table.Visible = false;

                            // dt_Meds goes into ViewState so grid handlers on later postbacks can
                            // map grid rows back to AutoSequenceID values.
                            dt_Meds = GetStudentMedications();
                            rgv_meds.DataSource = dt_Meds;
                            rgv_meds.DataBind();
                            break;

                        case 5: // 5 equals Allergy (on the grid view).
                            // Same as the medication case, for the allergy grid,
                            // pRepeaterIdxAllergy and dt_Allergies.
                            pRepeaterIdxAllergy = x;
                            txt_custom_field_student_data.Visible = false;
                            ph_date.Visible = false;

                            ph_meds_table.Visible = false;
                            ph_allergies_table.Visible = true;

                            dt_Allergies = GetStudentAllergies();
                            rgv_allergies.DataSource = dt_Allergies;
                            rgv_allergies.DataBind();
                            break;
                        
                        case 10: // 10 equals a YN Drop Down box.
                            // The Y/N answer held in the text box selects the matching drop-down
                            // entry.
                            ddl_custom_field_student_data.SelectedValue = txt_custom_field_student_data.Text;
                            ddl_custom_field_student_data.Visible = true;
                            txt_custom_field_student_data.Visible = false;
                            ph_date.Visible = false;
                            break;
                    }
                }
            }
            else
            {
                lbl_nothing_here.Visible = true;
            }

        }
        else
        {
            //this block will run whenever a user account is a parent account and there is NO students associated to the parent.
            ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "Students", "<script language='javascript'>alert('You have no active students within the school.'); </script>", false);
            // No students are left after filtering. The page shows an alert, disables Next and
            // swaps the question panel for the disabled message.
            btn_next.Enabled = false;
            lbl_student_name.Text = "No Students Active";
            pnl_custom.Visible = false;
            pnl_disabled.Visible = true;
            lbl_disabled.Text = "There are no active students.";
        }
    }

    /// <summary>
    /// Saves the answers shown in rpt_custom for pStuRefNum into the incoming submissions
    /// custom-field table. New rows must link to a submission ID, so one is created when the
    /// student has none. Each item is then updated or inserted, and all statements go to a single
    /// RunNonQueryTransaction call. Each answer becomes a SQL literal by data type, and an empty
    /// answer becomes an unquoted NULL.
    /// </summary>
    protected void UpdateCustomFieldData()
    {
        string tbl_IncomingStudentSubmissionsHealthCustomFields = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
        string tbl_IncomingStudentSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");

        //Get The IncomingStudentSubmissionID
        DataTable dt_IncomingStudentSubmission = DataAccess.RunSqlQuerywithDataTable("SELECT IncomingStudentSubmissionID FROM " + tbl_IncomingStudentSubmissions + " WHERE StuRefNum = " + pStuRefNum + ";");
        // The first submission row for the student supplies the ID. Convert.ToInt16 throws
        // OverflowException for IDs above 32767.
        int thisIncomingStudentSubmissionID;
        if (dt_IncomingStudentSubmission.Rows.Count != 0)
        {
            //Already going to IncomingStudentSubmissions
            thisIncomingStudentSubmissionID = Convert.ToInt16(dt_IncomingStudentSubmission.Rows[0]["IncomingStudentSubmissionID"]);
        }
        else
        {
            //Never had an entry to IncomingStudentSubmissions
            thisIncomingStudentSubmissionID = CreateStudentSubmissionID();
        }
        
        // These are the student's existing custom-field rows. With none, every item is inserted in
        // the else branch; otherwise each item is matched by field number.
        DataTable dt_IncomingStudentSubmissionsHealthCustomFields = DataAccess.RunSqlQuerywithDataTable("SELECT IncomingStudentSubmissionID , HealthCustomFieldNum , DataField FROM " + tbl_IncomingStudentSubmissionsHealthCustomFields + " WHERE StuRefNum = " + pStuRefNum + ";");
        string sqlInsert = "";
        string sqlUpdate = "";
        if (dt_IncomingStudentSubmissionsHealthCustomFields.Rows.Count > 0)
        {
            // Each item's field number comes from its txt_custom_field_number text box and its
            // type from hdn_data_type; both must parse as integers.
            for (int x = 0; x < rpt_custom.Items.Count; x++)
            {
                int data_type = Convert.ToInt32(((HiddenField)rpt_custom.Items[x].FindControl("hdn_data_type")).Value);
                int custom_field_num = Convert.ToInt32(((TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_number")).Text);

                TextBox txt_custom_field_student_data = (TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_student_data");
                TextBox txt_custom_field_student_data_2 = (TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_student_data_2");
                TextBox txt_custom_field_student_data_3 = (TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_student_data_3");
                DropDownList ddl_custom_field_student_data = (DropDownList)rpt_custom.Items[x].FindControl("ddl_custom_field_student_data");
                HiddenField hdn_showing_dll = (HiddenField)rpt_custom.Items[x].FindControl("hdn_showing_dll");

                CheckBox cb_is_health_history = (CheckBox)rpt_custom.Items[x].FindControl("cb_is_health_history");

                string dataField = "";
                string dataField2 = "";
                bool isHealthHistory = cb_is_health_history.Checked;
                // Health-history questions save the paired inputs as two strings run through
                // StringCleaner. They skip the type conversion below and get their quotes in the
                // statement text.
                if (isHealthHistory == true)
                {
                    dataField = Common_thread_safe.StringCleaner(txt_custom_field_student_data_2.Text);
                    dataField2 = Common_thread_safe.StringCleaner(txt_custom_field_student_data_3.Text);
                }
                else
                {
                    // hdn_showing_dll, set in rpt_custom_ItemDataBound, says which input holds the
                    // answer: "0" means the text box and "1" means the Y/N drop-down.
                    if (hdn_showing_dll.Value == "0")
                    {
                        dataField = txt_custom_field_student_data.Text;
                    }
                    if (hdn_showing_dll.Value == "1")
                    {
                        dataField = ddl_custom_field_student_data.SelectedValue;
                    }
                    // An empty answer becomes the SQL keyword NULL without quotes. That is why the
                    // non-history statements below add no quotes of their own.
                    if (dataField == "")
                    {
                        dataField = "NULL";
                    }
                    else
                    {
                        // Type 1 and unlisted types are cleaned and quoted. Type 2 keeps the
                        // cleaned text only if it parses as Int32, so "12" stays '12' while "12a"
                        // or "3000000000" becomes '0'. Type 3 goes through ReformatDateForMySQL;
                        // if that throws, it falls back to today's date in the default DateTime
                        // string format.
                        switch (data_type)
                        {
                            case 1:
                                dataField = Common_thread_safe.StringCleaner(dataField);
                                dataField = "'" + dataField + "'";
                                break;
                            case 2:
                                dataField = Common_thread_safe.StringCleaner(dataField);
                                try
                                {
                                    Convert.ToInt32(dataField);
                                    dataField = "'" + dataField + "'";
                                }
                                catch
                                {
                                    dataField = "'0'";
                                }
                                break;
                            case 3:
                                try
                                {
                                    dataField = Common_thread_safe.ReformatDateForMySQL(dataField);
                                    dataField = "'" + dataField + "'";
                                }
                                catch
                                {
                                    dataField = "'" + DateTime.Today.ToString() + "'";
                                }
                                break;
                            default:
                                dataField = Common_thread_safe.StringCleaner(dataField);
                                dataField = "'" + dataField + "'";
                                break;
                        }
                    }
                }

                // DataTable.Select with a filter such as "HealthCustomFieldNum = 12" finds whether
                // field 12 already has a row for the student. If it does, the item becomes an
                // UPDATE; otherwise it becomes an INSERT linked to
                // thisIncomingStudentSubmissionID. Both set SubmitDate to NOW().
                if (dt_IncomingStudentSubmissionsHealthCustomFields.Select("HealthCustomFieldNum = " + custom_field_num).Length != 0)
                {
                    if (isHealthHistory == true)
                    {
                        // Health-history values are wrapped in quotes here because they were not
                        // quoted earlier.
                        sqlUpdate = sqlUpdate + "UPDATE " + tbl_IncomingStudentSubmissionsHealthCustomFields + " SET DataField = '" + dataField + "' , DataField2 = '" + dataField2 + "'" + " , SubmitDate = NOW()" +
                            "WHERE HealthCustomFieldNum = " + custom_field_num + " AND StuRefNum = " + pStuRefNum + ";";
                    }
                    else
                    {
                        // Non-history values already carry their quotes or are NULL, so they go in
                        // as they are.
                        sqlUpdate = sqlUpdate + "UPDATE " + tbl_IncomingStudentSubmissionsHealthCustomFields + " SET DataField = " + dataField + " , SubmitDate = NOW()" +
                            "WHERE HealthCustomFieldNum = " + custom_field_num + " AND StuRefNum = " + pStuRefNum + ";";
                    }
                }
                else
                {
                    if (isHealthHistory == true)
                    {
                        sqlInsert = sqlInsert + "INSERT INTO " + tbl_IncomingStudentSubmissionsHealthCustomFields + " (IncomingStudentSubmissionID, HealthCustomFieldNum, StuRefNum, DataField, DataField2, SubmitDate)" +
                            " VALUES (" + thisIncomingStudentSubmissionID + ", " + custom_field_num + ", " + pStuRefNum + ", '" + dataField + "', '" + dataField2 + "', NOW());";
                    }
                    else
                    {
                        sqlInsert = sqlInsert + "INSERT INTO " + tbl_IncomingStudentSubmissionsHealthCustomFields + " (IncomingStudentSubmissionID, HealthCustomFieldNum, StuRefNum, DataField, SubmitDate)" +
                            " VALUES (" + thisIncomingStudentSubmissionID + ", " + custom_field_num + ", " + pStuRefNum + ", " + dataField + " , NOW());";
                    }
                }
            }
            // Updates come first in the combined batch. Nothing runs when the repeater has no
            // items.
            if (sqlUpdate != "" || sqlInsert != "")
            {
                DataAccess.RunNonQueryTransaction(sqlUpdate + sqlInsert);
            }
        }
        else
        {
            // With no earlier rows, every item becomes an INSERT, using the same value conversion
            // as above. Only this path has a type 4 case, which stores the fixed text 'See Meds
            // Table' when the medication item's text box is not empty.
            for (int x = 0; x < rpt_custom.Items.Count; x++)
            {
                int data_type = Convert.ToInt32(((HiddenField)rpt_custom.Items[x].FindControl("hdn_data_type")).Value);
                int custom_field_num = Convert.ToInt32(((TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_number")).Text);

                TextBox txt_custom_field_student_data = (TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_student_data");
                TextBox txt_custom_field_student_data_2 = (TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_student_data_2");
                TextBox txt_custom_field_student_data_3 = (TextBox)rpt_custom.Items[x].FindControl("txt_custom_field_student_data_3");
                DropDownList ddl_custom_field_student_data = (DropDownList)rpt_custom.Items[x].FindControl("ddl_custom_field_student_data");
                HiddenField hdn_showing_dll = (HiddenField)rpt_custom.Items[x].FindControl("hdn_showing_dll");

                CheckBox cb_is_health_history = (CheckBox)rpt_custom.Items[x].FindControl("cb_is_health_history");

                string dataField = "";
                string dataField2 = "";
                bool isHealthHistory = cb_is_health_history.Checked;

                if (isHealthHistory == true)
                {
                    dataField = Common_thread_safe.StringCleaner(txt_custom_field_student_data_2.Text);
                    dataField2 = Common_thread_safe.StringCleaner(txt_custom_field_student_data_3.Text);
                }
                else
                {
                    if (hdn_showing_dll.Value == "0")
                    {
                        dataField = txt_custom_field_student_data.Text;
                    }
                    if (hdn_showing_dll.Value == "1")
                    {
                        dataField = ddl_custom_field_student_data.SelectedValue;
                    }
                    if (dataField == "")
                    {
                        dataField = "NULL";
                    }
                    else
                    {
                        switch (data_type)
                        {
                            case 1:
                                dataField = Common_thread_safe.StringCleaner(dataField);
                                dataField = "'" + dataField + "'";
                                break;
                            case 2:
                                dataField = Common_thread_safe.StringCleaner(dataField);
                                try
                                {
                                    Convert.ToInt32(dataField);
                                    dataField = "'" + dataField + "'";
                                }
                                catch
                                {
                                    dataField = "'0'";
                                }
                                break;
                            case 3:
                                try
                                {
                                    dataField = Common_thread_safe.ReformatDateForMySQL(dataField);
                                    dataField = "'" + dataField + "'";
                                }
                                catch
                                {
                                    dataField = "'" + DateTime.Today.ToString() + "'";
                                }
                                break;
                            case 4: // 4 equals Med table.
                                dataField = "'See Meds Table'";
                                break;
                            default:
                                dataField = Common_thread_safe.StringCleaner(dataField);
                                dataField = "'" + dataField + "'";
                                break;
                        }
                    }
                }

                if (isHealthHistory == true)
                {
                    sqlInsert = sqlInsert + "INSERT INTO " + tbl_IncomingStudentSubmissionsHealthCustomFields + " (IncomingStudentSubmissionID, HealthCustomFieldNum, StuRefNum, DataField, DataField2, SubmitDate)" +
                        " VALUES (" + thisIncomingStudentSubmissionID + ", " + custom_field_num + ", " + pStuRefNum + ", '" + dataField + "', '" + dataField2 + "' , NOW());";
                }
                else
                {
                    sqlInsert = sqlInsert + "INSERT INTO " + tbl_IncomingStudentSubmissionsHealthCustomFields + " (IncomingStudentSubmissionID, HealthCustomFieldNum, StuRefNum, DataField, SubmitDate)" +
                        " VALUES (" + thisIncomingStudentSubmissionID + ", " + custom_field_num + ", " + pStuRefNum + ", " + dataField + ", NOW());";
                }
            }
            if (sqlInsert != "")
            {
                DataAccess.RunNonQueryTransaction(sqlInsert);
            }
        }
    }

    /// <summary>
    /// Runs once per bound row during rpt_custom.DataBind, before LoadStudentCustomFields walks the
    /// items. The item's hidden fields already hold their bound values, because the item's own data
    /// binding runs before this event. It hides the additional-information row when that column is
    /// empty. It also records in hdn_showing_dll whether the Y/N drop-down (type 10) or the text
    /// box holds the answer.
    /// </summary>
    protected void rpt_custom_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no data row and are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HiddenField hdn_data_type = (HiddenField)e.Item.FindControl("hdn_data_type");
            HiddenField hdn_data_length = (HiddenField)e.Item.FindControl("hdn_data_length");
            HiddenField hdn_showing_dll = (HiddenField)e.Item.FindControl("hdn_showing_dll");
            TextBox txt_custom_field_student_data = (TextBox)e.Item.FindControl("txt_custom_field_student_data");
            DropDownList ddl_custom_field_student_data = (DropDownList)e.Item.FindControl("ddl_custom_field_student_data");
            PlaceHolder ph_custom_field_additional_info = (PlaceHolder)e.Item.FindControl("ph_custom_field_additional_info");

            //Make the additional information row invisible if there is nothing there.
            DataRowView drv = e.Item.DataItem as DataRowView;
            var i = drv.Row["AdditionalInformation"].ToString();
            // DBNull converts to an empty string, so a null AdditionalInformation also hides the
            // row.
            ph_custom_field_additional_info.Visible = i != "";

            // Both hidden fields must parse as integers, or binding fails here.
            int dataTypeInt = Convert.ToInt32(hdn_data_type.Value);
            int dataLenghthInt = Convert.ToInt32(hdn_data_length.Value);

            //this is a YN ... must change the the textbox to a dropdown list.
            if (dataTypeInt == 10) 
            { 
                ddl_custom_field_student_data.Visible = true;
                txt_custom_field_student_data.Visible = false;
                hdn_showing_dll.Value = "1";
            }
            else
            {
                ddl_custom_field_student_data.Visible = false;
                txt_custom_field_student_data.Visible = true;
                hdn_showing_dll.Value = "0";
            }
        }
    }

    /// <summary>
    /// Fills studentsOfParent and binds ddl_student_names. A student whose IsMember is false is
    /// dropped when the settings of their building do not include inactive students.
    /// </summary>
    protected void LoadStudentsOfParent()
    {
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
        // Accepting changes first leaves every row Unchanged, so Delete below only marks rows as
        // Deleted instead of removing them. Indexes stay stable during the loop, and the final
        // AcceptChanges drops the marked rows.
        studentsOfParent.AcceptChanges();
        string tbl_Sysinfo_StudentSubmissionSettings = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", 0);
        DataTable dt_Sysinfo_StudentSubmissionSettings = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM "+ tbl_Sysinfo_StudentSubmissionSettings + ";");

        for (int x = 0; x < studentsOfParent.Rows.Count; x++)
        {
            // A row marked Deleted cannot be read, so it is skipped.
            if (studentsOfParent.Rows[x].RowState != DataRowState.Deleted)
            {
                bool thisMemberState = Convert.ToBoolean(studentsOfParent.Rows[x]["IsMember"]);
                int thisBuildingNumber = Convert.ToInt32(studentsOfParent.Rows[x]["DbBuildingNumber"]);
                string tbl_Sysinfo_StudentSubmissionSettings_thisBuildingNumber = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", thisBuildingNumber);
                // Reads the first row of that building's settings table; Rows[0] throws if the
                // table is empty.
                bool IsIncludeInactiveStudents_thisBuildingNumber = Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsIncludeInactiveStudents FROM " + tbl_Sysinfo_StudentSubmissionSettings_thisBuildingNumber + ";").Rows[0]["IsIncludeInactiveStudents"]);
                if (IsIncludeInactiveStudents_thisBuildingNumber == false && thisMemberState == false)
                {
                    studentsOfParent.Rows[x].Delete();
                }
            }
        }

        studentsOfParent.AcceptChanges();
        if (studentsOfParent.Rows.Count > 0)
        {
            // Each entry shows FullName and carries StuRefBuilding, which GetStuRefNum and
            // GetStuBuildingNum split on '-'. The list order matches the studentsOfParent rows, so
            // pIndex selects the same student in both.
            ddl_student_names.DataTextField = "FullName";
            ddl_student_names.DataValueField = "StuRefBuilding";
            ddl_student_names.DataSource = studentsOfParent;
            ddl_student_names.DataBind();
        }
        else
        {
            // With no students the drop-down is disabled, and LoadStudentCustomFields then takes
            // its no-students branch.
            ddl_student_names.Enabled = false;
        }
    }

    /// <summary>
    /// Returns the text before the first '-'. For example, "1234-5" gives "1234", and an empty
    /// selection gives an empty string.
    /// </summary>
    protected string GetStuRefNum()
    {
        string[] splitValue = ddl_student_names.SelectedValue.ToString().Split('-');
        return splitValue[0];
    }

    /// <summary>
    /// Returns the text after the first '-', left-padded with zeros to three digits. "1234-5" gives
    /// "005" and "1234-12" gives "012". An empty selection returns empty, and a value without '-'
    /// throws IndexOutOfRangeException.
    /// </summary>
    protected string GetStuBuildingNum()
    {
        string selectedValue = ddl_student_names.SelectedValue.ToString();
        if (selectedValue != "")
        {
            string[] wordList = selectedValue.Split('-');
            string building = wordList[1].PadLeft(3, '0');

            return building;
        }
        else
        {
            return selectedValue;
        }
    }

    /// <summary>
    /// Decides whether the whole page switches to the all-disabled panel. It counts students whose
    /// IsMember is true and whose building's admin info has IsHealthRegistration false, then
    /// compares that count with the number of rows returned.
    /// </summary>
    protected void CheckIfAllBuildingsDisabled()
    {
        // Reloads studentsOfParent without the inactive-student filter of LoadStudentsOfParent.
        // The ViewState copy kept for later postbacks is this reloaded table.
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
        studentsOfParent.AcceptChanges();

        int disabledCnt = 0;
        for (int x = 0; x < studentsOfParent.Rows.Count; x++)
        {
            bool thisMemberState = Convert.ToBoolean(studentsOfParent.Rows[x]["IsMember"]);
            int thisBuildingNumber = Convert.ToInt32(studentsOfParent.Rows[x]["DbBuildingNumber"]);
            string tbl_SysInfo_StudentSubmissionSettings_thisBuildingNumber = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", thisBuildingNumber);
            bool IsHealthRegistration_thisBuildingNumber = Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsHealthRegistration FROM " + tbl_SysInfo_StudentSubmissionSettings_thisBuildingNumber + ";").Rows[0]["IsHealthRegistration"]);
            if (IsHealthRegistration_thisBuildingNumber == false && thisMemberState == true)
            {
                disabledCnt++;
            }
        }
        // Equality also holds for an empty list, since 0 equals 0. A match disables Next and hides
        // the done and disabled panels.
        if (disabledCnt == studentsOfParent.Rows.Count)
        {
            //All students are disabled.!
            pnl_all_disabled.Visible = true;
            pnl_done.Visible = false;
            pnl_disabled.Visible = false;
            btn_next.Enabled = false;
        }
        else
        {
            pnl_all_disabled.Visible = false;
        }
    }

    /// <summary>
    /// Saves the current student's answers, then moves forward. With two students, from pIndex 0 it
    /// saves, sets 1 and loads the second. From 1 it saves, reaches 2, which equals pNumStudents,
    /// and shows the done panel with Next disabled.
    /// </summary>
    protected void btn_next_Click(object sender, EventArgs e)
    {
        // Past the first student there is always one to go back to.
        btn_back.Enabled = true;
        UpdateCustomFieldData();
        pIndex += 1;
        if (pIndex == pNumStudents)
        {
            lbl_student.Visible = false;
            lbl_student_name.Visible = false;
            btn_next.Enabled = false;
            pnl_done.Visible = true;
            pnl_custom.Visible = false;
            pnl_disabled.Visible = false;

        }
        else
        {
            // Selecting the new index in the drop-down is what makes LoadStudentCustomFields read
            // the next student.
            ddl_student_names.SelectedIndex = pIndex;
            LoadStudentCustomFields();
        }

        // Refreshes the update panel so the changes render in the partial postback.
        update_panel_main.Update();
    }

    /// <summary>
    /// Saves the shown answers, moves back one student and reloads; reaching index 0 disables Back.
    /// From the done panel, where pIndex equals pNumStudents, this returns to the last student.
    /// </summary>
    protected void btn_back_Click(object sender, EventArgs e)
    {
        UpdateCustomFieldData();
        btn_next.Enabled = true;
        pnl_done.Visible = false;
        pIndex -= 1;
        if (pIndex == 0)
        {
            btn_back.Enabled = false;
        }
        ddl_student_names.SelectedIndex = pIndex;
        LoadStudentCustomFields();

        update_panel_main.Update();
    }

    /// <summary>
    /// Reads the student's medication rows. With none, it returns an empty table with the grid's
    /// five columns so binding and later NewRow calls still find them.
    /// </summary>
    protected DataTable GetStudentMedications()
    {
        string tbl_StudentsMedications = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");
        // pStuRefNum must already hold the current student, as it does after
        // LoadStudentCustomFields.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tbl_StudentsMedications + " WHERE StuRefNum = " + pStuRefNum + ";");
        if (dt.Rows.Count > 0)
        {
            return dt;
        }
        else
        {
            DataTable table = new DataTable
            {
                Columns = { new DataColumn("AutoSequenceID") , new DataColumn("Medication"), new DataColumn("Dosage"), new DataColumn("HowOften"), new DataColumn("Conditions") }
            };
            return table;
        }
    }

    /// <summary>
    /// Handles every command from the medication grid, which it finds through pRepeaterIdxMeds
    /// because the grid sits inside a repeater item. Edit and InitInsert disable Next and Back
    /// until Update or Cancel, so the page cannot move while a row is open. Delete removes the row
    /// from the database straight away.
    /// </summary>
    protected void rgv_meds_ItemCommand(object sender, GridCommandEventArgs e)
    {
        RadGrid rgv_meds = (RadGrid)rpt_custom.Items[pRepeaterIdxMeds].FindControl("rgv_meds");
        string tbl_StudentsMedications = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");

        // Command names are compared exactly; other commands only reach the script registration at
        // the end.
        if (e.CommandName.ToString().Equals("Edit"))
        {
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            // Reloads the data and clears edit state before opening the chosen row, so only one
            // row is in edit mode.
            RefreshRadGridMeds();
            
            rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_meds.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_meds.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
            // Marks the clicked row for editing by its position in the grid items.
            rgv_meds.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rgv_meds.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_meds.MasterTableView.Rebind();
        }

        // InitInsert opens the grid's insert form with the same column switch as Edit, but marks
        // no existing row.
        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            RefreshRadGridMeds();

            rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_meds.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_meds.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
            rgv_meds.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_meds.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            btn_next.Enabled = true;
            btn_back.Enabled = true;
            // Navigation is enabled first; rgv_meds_ItemUpdated disables it again if validation
            // fails.
            rgv_meds_ItemUpdated(e, e.Item);
            rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            btn_next.Enabled = true;
            btn_back.Enabled = true;
            RefreshRadGridMeds();

            // Cancel restores the normal view: the add button and the Edit and Delete columns come
            // back, and the Update and Cancel columns are hidden.
            rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_meds.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
            rgv_meds.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
            rgv_meds.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_meds.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Delete"))
        {
            string my_sql_tran_string = "";
            string a_Sequence_ID = "";

            // The database key comes from dt_Meds at the grid row index. dt_Meds must therefore
            // list rows in the order the grid shows them, as it does after RefreshRadGridMeds.
            a_Sequence_ID = dt_Meds.Rows[e.Item.ItemIndex]["AutoSequenceID"].ToString();
            my_sql_tran_string = "DELETE FROM " + tbl_StudentsMedications + " WHERE AutoSequenceID = " + a_Sequence_ID + ";";
            DataAccess.RunNonQueryTransaction(my_sql_tran_string);

            // The local row is marked deleted; RefreshRadGridMeds then replaces dt_Meds with a
            // fresh read.
            dt_Meds.Rows[e.Item.ItemIndex].BeginEdit();
            dt_Meds.Rows[e.Item.ItemIndex].Delete();
            RefreshRadGridMeds();

            rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_meds.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_meds.MasterTableView.Rebind();
            rgv_meds.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

        }
        // After every grid command, a script block that calls ShowNeededHealthCustomFields is
        // registered.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportScript", "<script language='javascript'>ShowNeededHealthCustomFields();</script>", false);
    }

    /// <summary>
    /// Shows the Update and Cancel links only on rows in edit mode and hides them on plain rows. In
    /// edit mode, an empty AutoSequenceID hidden field is set to "0", so later Convert.ToInt16
    /// calls get a number. A value above 32767 would throw OverflowException.
    /// </summary>
    protected void rgv_meds_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem item = (GridEditableItem)e.Item;
            (item["UpdateCommandColumn"].Controls[0] as LinkButton).Visible = true;
            (item["CancelCommandColumn"].Controls[0] as LinkButton).Visible = true;

            HiddenField hdn_AutoSequenceID = (HiddenField)item.FindControl("hdn_AutoSequenceID");
            Int16 hdn_AutoSequenceID_Int;
            if (hdn_AutoSequenceID.Value.Length > 0)
            {
                hdn_AutoSequenceID_Int = Convert.ToInt16(hdn_AutoSequenceID.Value);
            }
            else
            {
                hdn_AutoSequenceID_Int = 0;
            }
            hdn_AutoSequenceID.Value = hdn_AutoSequenceID_Int.ToString();
            
        }
        if (e.Item is GridDataItem && !e.Item.IsInEditMode)
        {
            GridDataItem item = e.Item as GridDataItem;
            (item["UpdateCommandColumn"].Controls[0] as LinkButton).Visible = false;
            (item["CancelCommandColumn"].Controls[0] as LinkButton).Visible = false;
        }
    }

    /// <summary>
    /// Validates and saves one medication row from the edit form, and all four fields must be
    /// non-empty. The first empty field triggers an alert, keeps navigation disabled, cancels the
    /// grid event and stops. A non-negative ItemIndex updates that row by StuRefNum and
    /// AutoSequenceID, and a negative one inserts a new row. Either way dt_Meds changes too before
    /// it is reloaded from the database.
    /// </summary>
    protected void rgv_meds_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow)
    {
        RadGrid rgv_meds = (RadGrid)rpt_custom.Items[pRepeaterIdxMeds].FindControl("rgv_meds");
        //check if new or update
        HiddenField hdn_AutoSequenceID = (HiddenField)itemRow.FindControl("hdn_AutoSequenceID");
        string submit_sql_query = "";
        string tbl_Meds = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");
        Int16 hdn_AutoSequenceID_Int;
        if (hdn_AutoSequenceID.Value.Length > 0)
        {
            hdn_AutoSequenceID_Int = Convert.ToInt16(hdn_AutoSequenceID.Value);
        }

        string new_med = ((TextBox)itemRow.FindControl("txt_new_medication")).Text;
        // Fields are checked in the order medication, dosage, how often, condition, so only the
        // first empty one is reported per save.
        if (new_med.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter a medication.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            Event.Canceled = true;
            return;
        }

        string new_dose = ((TextBox)itemRow.FindControl("txt_new_dosage")).Text;
        if (new_dose.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter a dosage.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            Event.Canceled = true;
            return;
        }
        string new_howOften = ((TextBox)itemRow.FindControl("txt_new_howoften")).Text;
        if (new_howOften.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter how often the med is taken.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            Event.Canceled = true;
            return;

        }
        string new_condition = ((TextBox)itemRow.FindControl("txt_new_conditions")).Text;
        if (new_condition.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter the condition the medication is taken for.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            Event.Canceled = true;
            return;
        }

        // Editing the third row, ItemIndex 2, changes dt_Meds row 2 and issues an UPDATE for the
        // hidden AutoSequenceID. Each entered text is passed through MySqlHelper.EscapeString
        // before it is quoted.
        if (itemRow.ItemIndex >= 0)
        {
            dt_Meds.Rows[itemRow.ItemIndex]["Medication"] = new_med;
            dt_Meds.Rows[itemRow.ItemIndex]["Dosage"] = new_dose;
            dt_Meds.Rows[itemRow.ItemIndex]["HowOften"] = new_howOften;
            dt_Meds.Rows[itemRow.ItemIndex]["Conditions"] = new_condition;
            //update
            submit_sql_query = "UPDATE " + tbl_Meds + " SET Medication = '" + MySqlHelper.EscapeString(new_med) + "', Dosage = '" + MySqlHelper.EscapeString(new_dose) + "', HowOften = '" + MySqlHelper.EscapeString(new_howOften) + "', Conditions = '" + MySqlHelper.EscapeString(new_condition) + "' WHERE StuRefNum = '" + pStuRefNum + "' AND AutoSequenceID = '" + Convert.ToInt16(hdn_AutoSequenceID.Value).ToString()  + "';";
        }
        else
        {
            // A new local row gets no AutoSequenceID; RefreshRadGridMeds re-reads the table, which
            // brings in the key the database assigned.
            DataRow dr = dt_Meds.NewRow();
            dr["Medication"] = new_med;
            dr["Dosage"] = new_dose;
            dr["Howoften"] = new_howOften;
            dr["Conditions"] = new_condition;
            submit_sql_query = "INSERT INTO " + tbl_Meds + " (StuRefNum, Medication, Dosage, HowOften, Conditions) VALUES( '" + pStuRefNum + "', '" + MySqlHelper.EscapeString(new_med) + "', '" + MySqlHelper.EscapeString(new_dose) + "', '" + MySqlHelper.EscapeString(new_howOften) + "', '" + MySqlHelper.EscapeString(new_condition) + "');";
            dt_Meds.Rows.Add(dr);
        }

        // One statement per save, sent through the same transaction helper as the page's other
        // writes.
        DataAccess.RunNonQueryTransaction(submit_sql_query);

        RefreshRadGridMeds();
        
        rgv_meds.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        rgv_meds.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
        rgv_meds.MasterTableView.Rebind();
        rgv_meds.MasterTableView.TableLayout = GridTableLayout.Auto;
    }

    /// <summary>
    /// Same as GetStudentMedications but for allergies; the empty fallback has the three grid
    /// columns.
    /// </summary>
    protected DataTable GetStudentAllergies()
    {
        string tbl_StudentsAllergies = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tbl_StudentsAllergies + " WHERE StuRefNum = " + pStuRefNum + ";");
        if (dt.Rows.Count > 0)
        {
            return dt;
        }
        else
        {
            DataTable table = new DataTable
            {
                Columns = { new DataColumn("AutoSequenceID") ,new DataColumn("Allergy"), new DataColumn("Reaction") }
            };
            return table;
        }
    }

    /// <summary>
    /// Mirrors rgv_meds_ItemCommand for the allergy grid, which it finds through
    /// pRepeaterIdxAllergy. The commands, the navigation lock and the column switching are the
    /// same.
    /// </summary>
    protected void rgv_allergies_ItemCommand(object sender, GridCommandEventArgs e)
    {
        RadGrid rgv_allergies = (RadGrid)rpt_custom.Items[pRepeaterIdxAllergy].FindControl("rgv_allergies");
        string tbl_Allergies = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");

        if (e.CommandName.ToString().Equals("Edit"))
        {
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            RefreshRadGridAllergies();
            
            rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_allergies.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_allergies.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
            rgv_allergies.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_allergies.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            RefreshRadGridAllergies();

            rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_allergies.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_allergies.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
            rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_allergies.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            btn_next.Enabled = true;
            btn_back.Enabled = true;
            rgv_allergies_ItemUpdated(e, e.Item);
            // As with medications, a validation failure in rgv_allergies_ItemUpdated disables
            // navigation again after these lines enabled it.
            rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            btn_next.Enabled = true;
            btn_back.Enabled = true;
            RefreshRadGridAllergies();

            rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_allergies.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
            rgv_allergies.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;

            rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_allergies.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Delete"))
        {
            // As in the medication delete, the key is read from dt_Allergies at the grid index, so
            // both must list rows in the same order.
            string a_Sequence_ID = dt_Allergies.Rows[e.Item.ItemIndex]["AutoSequenceID"].ToString();
            string my_sql_tran_string = "DELETE FROM " + tbl_Allergies + " WHERE AutoSequenceID = " + a_Sequence_ID + ";";
            DataAccess.RunNonQueryTransaction(my_sql_tran_string);
            dt_Allergies.Rows[e.Item.ItemIndex].BeginEdit();
            dt_Allergies.Rows[e.Item.ItemIndex].Delete();
            RefreshRadGridAllergies();

            rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_allergies.MasterTableView.Rebind();
            rgv_allergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportScript", "<script language='javascript'>ShowNeededHealthCustomFields();</script>", false);
    }

    /// <summary>
    /// Same edit-mode link toggling and AutoSequenceID handling as rgv_meds_ItemDataBound.
    /// </summary>
    protected void rgv_allergies_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem item = (GridEditableItem)e.Item;
            (item["UpdateCommandColumn"].Controls[0] as LinkButton).Visible = true;
            (item["CancelCommandColumn"].Controls[0] as LinkButton).Visible = true;

            HiddenField hdn_AutoSequenceID = (HiddenField)item.FindControl("hdn_AutoSequenceID");
            Int16 hdn_AutoSequenceID_Int;
            if (hdn_AutoSequenceID.Value.Length > 0)
            {
                hdn_AutoSequenceID_Int = Convert.ToInt16(hdn_AutoSequenceID.Value);
            }
            else
            {
                hdn_AutoSequenceID_Int = 0;
            }
            hdn_AutoSequenceID.Value = hdn_AutoSequenceID_Int.ToString();
        }
        if (e.Item is GridDataItem && !e.Item.IsInEditMode)
        {
            GridDataItem item = e.Item as GridDataItem;
            (item["UpdateCommandColumn"].Controls[0] as LinkButton).Visible = false;
            (item["CancelCommandColumn"].Controls[0] as LinkButton).Visible = false;
        }
    }

    /// <summary>
    /// Requires both allergy and reaction to be non-empty, using the same alert-and-cancel handling
    /// as medications. It then updates the row at a non-negative ItemIndex, or inserts a new row,
    /// and reloads the grid.
    /// </summary>
    protected void rgv_allergies_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow)
    {

        RadGrid rgv_allergies = (RadGrid)rpt_custom.Items[pRepeaterIdxAllergy].FindControl("rgv_allergies");
        
        HiddenField hdn_AutoSequenceID = (HiddenField)itemRow.FindControl("hdn_AutoSequenceID");
        string submit_sql_query = "";
        string tbl_Allergies = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");
        Int16 hdn_AutoSequenceID_Int;
        if (hdn_AutoSequenceID.Value.Length > 0)
        {
            hdn_AutoSequenceID_Int = Convert.ToInt16(hdn_AutoSequenceID.Value);
        }

        string new_allergy = ((TextBox)itemRow.FindControl("txt_new_allergy")).Text;
        if (new_allergy.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter an allergy.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            Event.Canceled = true;
            return;
        }

        string new_reaction = ((TextBox)itemRow.FindControl("txt_new_reaction")).Text;
        if (new_reaction.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter a reaction.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            Event.Canceled = true;
            return;
        }

        if (itemRow.ItemIndex >= 0)
        {
            // The local row is updated as well, so dt_Allergies matches the database until the
            // refresh below re-reads it.
            dt_Allergies.Rows[itemRow.ItemIndex]["Allergy"] = new_allergy;
            dt_Allergies.Rows[itemRow.ItemIndex]["Reaction"] = new_reaction;
            //update
            submit_sql_query = "UPDATE " + tbl_Allergies + " SET Allergy = '" + MySqlHelper.EscapeString(new_allergy) + "', Reaction = '" + MySqlHelper.EscapeString(new_reaction) + "' WHERE StuRefNum = '" + pStuRefNum + "' AND AutoSequenceID = '" + Convert.ToInt16(hdn_AutoSequenceID.Value).ToString() + "';";
        }
        else
        {
            DataRow dr = dt_Allergies.NewRow();
            dr["Allergy"] = new_allergy;
            dr["Reaction"] = new_reaction;
            submit_sql_query = "INSERT INTO " + tbl_Allergies + " (StuRefNum, Allergy, Reaction) VALUES( '" + pStuRefNum + "', '" + MySqlHelper.EscapeString(new_allergy) + "', '" + MySqlHelper.EscapeString(new_reaction) + "');";
            dt_Allergies.Rows.Add(dr);
        }

        DataAccess.RunNonQueryTransaction(submit_sql_query);

        RefreshRadGridAllergies();

        rgv_allergies.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        rgv_allergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
        rgv_allergies.MasterTableView.Rebind();
        rgv_allergies.MasterTableView.TableLayout = GridTableLayout.Auto;
    }
    
    /// <summary>
    /// Reloads dt_Meds from the database, binds it, clears EditIndexes so no row stays in edit
    /// mode, and rebinds. Callers use it both to reset the grid and to bring dt_Meds back in line
    /// with the grid after a write.
    /// </summary>
    protected void RefreshRadGridMeds()
    {
        RadGrid rgv_meds = (RadGrid)rpt_custom.Items[pRepeaterIdxMeds].FindControl("rgv_meds");
        dt_Meds = GetStudentMedications();
        rgv_meds.DataSource = dt_Meds;
        rgv_meds.DataBind();
        rgv_meds.EditIndexes.Clear();
        rgv_meds.Rebind();
    }

    /// <summary>
    /// Same reload for the allergy grid and dt_Allergies.
    /// </summary>
    protected void RefreshRadGridAllergies()
    {
        RadGrid rgv_allergies = (RadGrid)rpt_custom.Items[pRepeaterIdxAllergy].FindControl("rgv_allergies");
        dt_Allergies = GetStudentAllergies();
        rgv_allergies.DataSource = dt_Allergies;
        rgv_allergies.DataBind();
        rgv_allergies.EditIndexes.Clear();
        rgv_allergies.Rebind();
    }

    /// <summary>
    /// Creates the student's submission header row. It copies name, demographic and contact columns
    /// from the students table joined to StuContactRefOther, and returns the identity value from
    /// RunInsertTranReturnIdentity. SubmitDate takes LastStuRegistrationDate, or NOW() when that is
    /// null. UpdateCustomFieldData calls it only when the student has no submission row yet.
    /// </summary>
    protected int CreateStudentSubmissionID()
    {
        //Get a table from the incoming Student submissions to create a new row.
        string my_sql_tran_query;
        string tblSub = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string tblStu = SqlTableDefinitions.GetAYearTablename("Students");
        string tblStuContactRefOther = "StuContactRefOther";

        my_sql_tran_query = "INSERT INTO " + tblSub +
        " (SubmitDate , StuRefNum , FirstName , MiddleName , LastName , SuffixName , Gender , DateOfBirth , BirthPlace , BirthCountry , LastSchoolAttended , LicensePlateNumber , CellPhoneNumber , IsSMS , IsEmergency , IsStudentRelated , IsGeneralInfo , EmailAddress1 , EmailAddress2 , Race , EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , EthnicityWhite) SELECT " +
        "IFNULL(s.LastStuRegistrationDate,NOW()), s.sturefnum, s.firstname , s.middlename, s.lastname, s.suFfixname, s.gender , s.dateofbirth, stu.birthplace, stu.birthcountry, stu.lastschoolattended, stu.LicensePlateNumber , stu.CellPhonenumber, " +
        "stu.IsSMS, stu.IsEmergency, stu.IsStudentRelated, stu.IsGeneralInfo, stu.EmailAddress , stu.EmailAddress2, s.Race, stu.EthnicityHispanic, stu.EthnicityIndian, stu.EthnicityAsian, stu.EthnicityBlack, stu.EthnicityPacificIslander , stu.EthnicityWhite " +
        "FROM " + tblStu + " s JOIN " + tblStuContactRefOther + " stu ON stu.StuRefNum = s.StuRefNum " +
        "WHERE s.StuRefNum = " + pStuRefNum + ";";
        return DataAccess.RunInsertTranReturnIdentity(my_sql_tran_query);
    }

}
