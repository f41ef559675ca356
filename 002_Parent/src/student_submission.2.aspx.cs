/*
 * Fills the student health custom-field repeater for the current building and student, then sets
 * up each rendered row on the server. It first checks whether the student has pending submitted
 * answers. If so, it loads the fields with those answers and moves health-history answers into
 * FieldA/FieldB; otherwise it loads saved answers and the latest health history. After binding, it
 * works out which questions a No or blank answer skips, hides them, and wires client onchange
 * handlers that apply the same skip range. Each row's inputs are then shaped by data type, and
 * medication and allergy rows bind their own grids and store their repeater index and data in page
 * fields.
 */
using TelmeLio;
using BririVio;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class student_submission : System.Web.UI.Page
{
    /// <summary>
    /// Rebuilds the health custom-field section from the database, setting pStuRefNum as it goes.
    /// Medication and allergy rows also leave pRepeaterIdxMeds/dt_Meds and
    /// pRepeaterIdxAllergy/dt_Allergies set for other page code.
    /// </summary>
    protected void LoadStudentCustomFieldsHealth()
    {
        Int32 pBuildingNumberInt = Convert.ToInt32(pBuildingNumber);

        lbl_nothing_here.Visible = false;

        pStuRefNum = GetStuRefNum();

        Int64 stuRefNumValue;
        // Only a value that parses as Int64 is placed into the SQL text; anything else becomes the
        // literal NULL. In SQL a comparison with NULL is never true, so with a non-numeric
        // reference every student-specific join condition matches no rows.
        String stuRefNumSql = Int64.TryParse(pStuRefNum, out stuRefNumValue) ? stuRefNumValue.ToString() : "NULL";

        // Binding an empty table first clears any items left from an earlier bind, so the repeater
        // is empty if a later query throws.
        DataTable dt_tmp = new DataTable();
        rpt_custom_health.DataSource = dt_tmp;
        rpt_custom_health.DataBind();

        // Table names are resolved per building, and some also per year, so each query below reads
        // that building's own set of tables.
        String healthCustomFields_TableDescriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", pBuildingNumberInt);
        String healthCustomFields_TableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", pBuildingNumberInt);
        String healthCustomFields_StuData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", pBuildingNumberInt);
        String healthCodes = "static_healthhistorycodes";
        String healthHistory = "HealthHistory";
        String incomingStudentSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");
        String sysInfo_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pBuildingNumberInt);

        // Lookup of health code descriptions and their two label captions, used further down to
        // label the extra inputs on health-history rows.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
           "SELECT HealthCodeDescription, HealthLabel1Description, HealthLabel2Description FROM " + healthCodes + ""
        );

        DataTable a_custom_health_fields_for_stu = new DataTable();

        // Probe query: any row here means the student has incoming submission answers for
        // current-year fields flagged for student submission. The inner join to the submissions
        // table is what makes the row count meaningful; the selected columns themselves are
        // discarded.
        if (DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "    m.CustomFieldNum , " +
            "    CONCAT(m.ColumnName, ':') AS ColumnName , " +
            "    m.AdditionalInformation , " +
            "    i.DataField , " +
            "    m.DataType , " +
            "    hh.FieldA , " +
            "    hh.FieldB , " +
            "    IFNULL(m.Length, 0) AS Length , " +
            "    y.IsRequiredDuringRegistration , " +
            "    y.IsCurrentYear , " +
            "    y.SortOrder , " +
            "    y.IsHealthHistory , " +
            "    y.RecordType " +
            "FROM " +
            healthCustomFields_TableDescriptions + " m " +
            "JOIN " +
            healthCustomFields_TableListing + " y " +
            "ON " +
            "    m.CustomFieldNum = y.CustomFieldNum AND " +
            "    y.IsStudentSubmission = 1 " +
            "LEFT JOIN " +
            healthHistory + " hh " +
            "ON " +
            "    hh.RecordType = y.RecordType AND " +
            "    hh.StuRefNum = " + stuRefNumSql + " " +
            "JOIN " +
            incomingStudentSubmissions + " i " +
            "ON " +
            "    i.HealthCustomFieldNum = m.CustomFieldNum AND " +
            "    y.IsCurrentYear = 1 AND " +
            "    i.StuRefNum = " + stuRefNumSql + ";"
            ).Rows.Count > 0)
        {
            // Reloads every current-year student-submission field, with a LEFT JOIN so unanswered
            // fields still appear with empty answers. Rows are ordered by SortOrder and then name,
            // which fixes the on-screen question order.
            a_custom_health_fields_for_stu =  DataAccess.RunSqlQuerywithDataTable(
               "SELECT DISTINCT " +
               "    m.CustomFieldNum , " +
               "    m.Year , " +
               "    CONCAT(m.ColumnName, ':') AS ColumnName , " +
               "    m.AdditionalInformation , " +
               "    m.DataType , " +
               "    IFNULL(m.Length, 0) AS Length , " +
               "    y.IsRequiredDuringRegistration , " +
               "    y.IsCurrentYear , " +
               "    y.SortOrder , " +
               "    y.IsHealthHistory , " +
               "    y.RecordType , " +
               "    y.SkipToQuestion , " +
               "    i.DataField , " +
               "    i.DataField2 , " +
               "    i.StuRefNum " +
               "FROM " +
               healthCustomFields_TableDescriptions + " m " +
               "JOIN " +
               healthCustomFields_TableListing + " y " +
               "ON " +
               "    m.CustomFieldNum = y.CustomFieldNum AND " +
               "    y.IsStudentSubmission = 1 " +
               "LEFT JOIN " +
               incomingStudentSubmissions + " i " +
               "ON " +
               "    i.HealthCustomFieldNum = m.CustomFieldNum AND " +
               "    i.StuRefNum = " + stuRefNumSql + " " +
               "WHERE " +
               "    y.IsCurrentYear = 1 " +
               "ORDER BY " +
               "    y.IsCurrentYear DESC, " +
               "    y.SortOrder, " +
               "    m.ColumnName;");

            // Reshape submitted answers so health history fields land in FieldA / FieldB
            DataTable submittedFields = new DataTable();
            // Columns added without a type are strings; only the three flag columns are typed as
            // bool, so they can be bound straight to checkboxes.
            submittedFields.Columns.Add(new DataColumn("CustomFieldNum"));
            submittedFields.Columns.Add(new DataColumn("Year"));
            submittedFields.Columns.Add(new DataColumn("ColumnName"));
            submittedFields.Columns.Add(new DataColumn("AdditionalInformation"));
            submittedFields.Columns.Add(new DataColumn("DataType"));
            submittedFields.Columns.Add(new DataColumn("Length"));
            submittedFields.Columns.Add(new DataColumn("IsRequiredDuringRegistration", typeof(bool)));
            submittedFields.Columns.Add(new DataColumn("IsCurrentYear", typeof(bool)));
            submittedFields.Columns.Add(new DataColumn("SortOrder"));
            submittedFields.Columns.Add(new DataColumn("IsHealthHistory", typeof(bool)));
            submittedFields.Columns.Add(new DataColumn("RecordType"));
            submittedFields.Columns.Add(new DataColumn("SkipToQuestion"));
            submittedFields.Columns.Add(new DataColumn("DataField"));
            submittedFields.Columns.Add(new DataColumn("FieldA"));
            submittedFields.Columns.Add(new DataColumn("FieldB"));
            submittedFields.Columns.Add(new DataColumn("StuRefNum"));

            foreach (DataRow source in a_custom_health_fields_for_stu.Rows)
            {
                DataRow target = submittedFields.NewRow();
                Boolean isHealthHistory = Convert.ToBoolean(source["IsHealthHistory"]);

                target["CustomFieldNum"] = source["CustomFieldNum"].ToString();
                target["Year"] = source["Year"].ToString();
                target["ColumnName"] = source["ColumnName"].ToString();
                target["AdditionalInformation"] = source["AdditionalInformation"].ToString();
                target["DataType"] = source["DataType"].ToString();
                target["Length"] = source["Length"].ToString();
                target["IsRequiredDuringRegistration"] = Convert.ToBoolean(source["IsRequiredDuringRegistration"]);
                target["IsCurrentYear"] = Convert.ToBoolean(source["IsCurrentYear"]);
                target["SortOrder"] = source["SortOrder"].ToString();
                target["IsHealthHistory"] = isHealthHistory;
                target["RecordType"] = source["RecordType"].ToString();
                target["SkipToQuestion"] = source["SkipToQuestion"].ToString();

                // For health-history fields the two submitted values go to FieldA and FieldB and
                // the main answer stays empty. For example, a row with DataField "X" and
                // DataField2 "Y" yields DataField "", FieldA "X", FieldB "Y".
                if (isHealthHistory)
                {
                    target["DataField"] = "";
                    target["FieldA"] = source["DataField"].ToString();
                    target["FieldB"] = source["DataField2"].ToString();
                }
                else
                {
                    target["DataField"] = source["DataField"].ToString();
                    target["FieldA"] = "";
                    target["FieldB"] = "";
                }

                target["StuRefNum"] = source["StuRefNum"].ToString();
                submittedFields.Rows.Add(target);
            }

            // Swapping in the reshaped table gives this branch the same DataField/FieldA/FieldB
            // columns as the saved-data branch, so the binding and skip logic below work the same
            // on both paths.
            a_custom_health_fields_for_stu = submittedFields;
        }
        else
        {
            // With no pending submission, answers come from the saved student data table.
            // Health-history values come only from history rows whose Date equals the latest Date
            // recorded for that RecordType. Both joins are LEFT, so every current-year field is
            // listed even when nothing is stored.
            a_custom_health_fields_for_stu = DataAccess.RunSqlQuerywithDataTable(
               "SELECT " +
               "    m.CustomFieldNum , " +
               "    m.Year , " +
               "    CONCAT(m.ColumnName, ':') AS ColumnName , " +
               "    m.AdditionalInformation , " +
               "    m.DataType , " +
               "    IFNULL(m.Length, 0) AS Length , " +
               "    y.IsRequiredDuringRegistration , " +
               "    y.IsCurrentYear , " +
               "    y.SortOrder , " +
               "    y.IsHealthHistory , " +
               "    y.RecordType , " +
               "    y.SkipToQuestion , " +
               "    s.DataField , " +
               "    hh.FieldA , " +
               "    hh.FieldB , " +
               "    s.StuRefNum " +
               "FROM " +
               healthCustomFields_TableDescriptions + " m " +
               "JOIN " +
               healthCustomFields_TableListing + " y " +
               "ON " +
               "    m.CustomFieldNum = y.CustomFieldNum AND " +
               "    y.IsStudentSubmission = 1 " +
               "LEFT JOIN " +
               healthHistory + " hh " +
               "ON " +
               "    hh.RecordType = y.RecordType AND " +
               "    hh.StuRefNum = " + stuRefNumSql + " AND " +
               "    hh.Date = ( " +
               "        SELECT MAX(hh2.Date) " +
               "        FROM " + healthHistory + " hh2 " +
               "        WHERE hh.RecordType = hh2.RecordType " +
               "    ) " +
               "LEFT JOIN " +
               healthCustomFields_StuData + " s " +
               "ON " +
               "    s.CustomFieldNum = m.CustomFieldNum AND " +
               "    s.StuRefNum = " + stuRefNumSql + " " +
               "WHERE " +
               "    y.IsCurrentYear = 1 " +
               "ORDER BY " +
               "    y.IsCurrentYear DESC, " +
               "    y.SortOrder, " +
               "    m.ColumnName;");
        }

        rpt_custom_health.DataSource = a_custom_health_fields_for_stu;
        rpt_custom_health.DataBind();

        // Publishes the rendered row count in a hidden field so it is available to the client
        // side.
        hdn_rpt_health_row_count.Value = rpt_custom_health.Items.Count.ToString();

        // Collects the SortOrder values of questions hidden at load time because an earlier answer
        // skips past them.
        List<int> skipListItems = new List<int>();

        foreach (DataRow r in a_custom_health_fields_for_stu.Rows)
        {
            Int32 currentSortOrder = Convert.ToInt32(r["SortOrder"].ToString());
            Int32 skipToValue = Convert.ToInt32(r["SkipToQuestion"].ToString());
            String dataField = r["DataField"].ToString().ToUpper();

            // A skip applies only when it points forward. When the answer is "N"
            // (case-insensitive) or empty, every sort order strictly between the question and its
            // target is hidden. Example: SortOrder 3, SkipToQuestion 7 and answer "n" add 4, 5 and
            // 6.
            if (skipToValue > 0 && currentSortOrder < skipToValue)
            {
                if (dataField == "N" || String.IsNullOrEmpty(dataField))
                {
                    for (Int32 k = currentSortOrder + 1; k < skipToValue; k++)
                    {
                        skipListItems.Add(k);
                    }
                }
            }
        }

        for (int i = 0; i < rpt_custom_health.Items.Count; i++)
        {
            // The sort order is read back from each item's hidden field rather than from the data
            // row, so this loop depends on the markup binding SortOrder into hdn_SortOrder.
            Int32 sortOrder = Convert.ToInt32(((HiddenField)rpt_custom_health.Items[i].FindControl("hdn_SortOrder")).Value);

            DropDownList dll_custom_field_student_data = (DropDownList)rpt_custom_health.Items[i].FindControl("ddl_custom_field_student_data");
            String ddlClientID = dll_custom_field_student_data.ClientID;

            HtmlGenericControl ph_Question_ID = (HtmlGenericControl)rpt_custom_health.Items[i].FindControl("ph_Question_ID");
            // The SortOrder and skip_to_Question attributes are written onto the question
            // container, putting each question's position and skip target into the rendered HTML
            // for client script.
            ph_Question_ID.Attributes.Add("SortOrder", sortOrder.ToString());

            if (skipListItems.Contains(sortOrder))  
            {
                ph_Question_ID.Style.Add("display", "none");
            }
            else
            { 
                ph_Question_ID.Style.Add("style", "display: inline-block"); 
            }

            Int32 skipToQuestion = Convert.ToInt32(((HiddenField)rpt_custom_health.Items[i].FindControl("hdn_skip_to_Question")).Value);
            ph_Question_ID.Attributes.Add("skip_to_Question", skipToQuestion.ToString());

            if (skipToQuestion > 0)
            {
                // The client handler gets the dropdown's ClientID, the first sort order to hide
                // (sortOrder + 1) and the skip target, the same range used server-side. Example:
                // sortOrder 3 with skipToQuestion 7 passes '4' and '7'.
                dll_custom_field_student_data.Attributes.Add("onchange", "return HideShowHealthCustomFields('" + ddlClientID + "' , '" + (sortOrder + 1).ToString() + "', '" + skipToQuestion.ToString() + "');");
            }
            else
            {
                dll_custom_field_student_data.Attributes.Add("onchange", "handleFormChanged();");
            }

            Label txt_custom_field_name = (Label)rpt_custom_health.Items[i].FindControl("txt_custom_field_name");
            Label lbl_is_required_during_registration = (Label)rpt_custom_health.Items[i].FindControl("lbl_is_required_during_registration");
            Label txt_health_label_description_1 = (Label)rpt_custom_health.Items[i].FindControl("txt_health_label_description_1");
            Label txt_health_label_description_2 = (Label)rpt_custom_health.Items[i].FindControl("txt_health_label_description_2");
            TextBox txt_student_data = (TextBox)rpt_custom_health.Items[i].FindControl("txt_custom_field_student_data");
            TextBox txt_student_data_2 = (TextBox)rpt_custom_health.Items[i].FindControl("txt_custom_field_student_data_2");
            TextBox txt_student_data_3 = (TextBox)rpt_custom_health.Items[i].FindControl("txt_custom_field_student_data_3");
            CheckBox cb_is_required_during_registration = (CheckBox)rpt_custom_health.Items[i].FindControl("cb_is_required_during_registration");
            CheckBox cb_is_health_history = (CheckBox)rpt_custom_health.Items[i].FindControl("cb_is_health_history");
            RadGrid rgv_meds = (RadGrid)rpt_custom_health.Items[i].FindControl("rgv_meds");
            RadGrid rgv_allergies = (RadGrid)rpt_custom_health.Items[i].FindControl("rgv_allergies");

            // The required marker's visibility simply follows the bound required flag.
            if (cb_is_required_during_registration.Checked)
            {
                lbl_is_required_during_registration.Visible = true;
            }
            else
            {
                lbl_is_required_during_registration.Visible = false;
            }

            // The health-history checkbox is hidden from view but still rendered, because its
            // checked state drives the branch below.
            cb_is_health_history.Attributes["style"] = "display: none;";

            if (cb_is_health_history.Checked)
            {
                foreach (DataRow r in dt.Rows)
                {
                    // ColumnName had ':' appended in SQL, so it is replaced with a space and
                    // trimmed before comparing. For example, "Asthma:" becomes "Asthma". If
                    // several codes match, the last match sets the labels.
                    if (r["HealthCodeDescription"].ToString() == txt_custom_field_name.Text.Replace(':',' ').Trim())
                    {
                        txt_student_data.Attributes["style"] = "display: none;";
                        txt_health_label_description_1.Text = r["HealthLabel1Description"].ToString();
                        txt_health_label_description_2.Text = r["HealthLabel2Description"].ToString();
                    }
                }
                // Health-history rows show two extra inputs in place of the main textbox, each
                // limited to 9 characters; other rows hide both extra inputs.
                txt_student_data_2.MaxLength = 9;
                txt_student_data_3.MaxLength = 9;
            }
            else
            {
                txt_student_data_2.Attributes["style"] = "display: none;";
                txt_student_data_3.Attributes["style"] = "display: none;";
            }

            HiddenField hdn_data_type = (HiddenField)rpt_custom_health.Items[i].FindControl("hdn_data_type");

            PlaceHolder ph_date = (PlaceHolder)rpt_custom_health.Items[i].FindControl("ph_date");
            PlaceHolder ph_meds = (PlaceHolder)rpt_custom_health.Items[i].FindControl("ph_meds_table");
            PlaceHolder ph_allergies = (PlaceHolder)rpt_custom_health.Items[i].FindControl("ph_allergies_table");
            HiddenField data_length = (HiddenField)rpt_custom_health.Items[i].FindControl("hdn_data_length");

            ph_date.Visible = false;

            // The data type and length come from hidden fields in the item and select how the
            // row's inputs are shown below. Types with no case here keep the controls' default
            // visibility.
            Int32 dataType = Convert.ToInt32(hdn_data_type.Value);
            Int32 dataLength = Convert.ToInt32(data_length.Value);

            switch (dataType)
            {
                // TEXT
                case 1:

                    Int32 pColumnLength = dataLength;

                    // Only the display width is capped at 135 columns; MaxLength keeps the full
                    // length. Example: a length of 500 gives Columns 135 and MaxLength 500. A NULL
                    // length arrives as 0 through IFNULL, and a TextBox MaxLength of 0 sets no
                    // limit.
                    if (pColumnLength > 135)
                    {
                        pColumnLength = 135;
                    }

                    txt_student_data.Columns = pColumnLength;
                    txt_student_data.MaxLength = dataLength;
                    txt_student_data.ToolTip = "You can enter up to " + dataLength.ToString() + " characters.";
                    dll_custom_field_student_data.Visible = false;
                    ph_date.Visible = false;
                    ph_meds.Visible = false;
                    ph_allergies.Visible = false;
                    break;
                // NUMBER
                case 2:

                    txt_student_data.Columns = 10;
                    txt_student_data.MaxLength = 10;
                    dll_custom_field_student_data.Visible = false;
                    break;

                // DATE
                case 3:

                    // Stored dates are redisplayed in the current culture's short date format
                    // ("d"); text that does not convert to a date is cleared rather than shown.
                    if (!String.IsNullOrEmpty(txt_student_data.Text))
                    {
                        try
                        {
                            DateTime d = Convert.ToDateTime(txt_student_data.Text);
                            txt_student_data.Text = d.ToString("d");
                        }
                        catch
                        {
                            txt_student_data.Text = "";
                        }   
                    }

                    txt_student_data.Columns = 10;
                    txt_student_data.MaxLength = 10;
                    dll_custom_field_student_data.Visible = false;
                    ph_date.Visible = true;
                    break;
                case 10:

                    // Type 10 is a dropdown: the stored answer, bound into the textbox, becomes
                    // the selected value, and the textbox is hidden.
                    dll_custom_field_student_data.SelectedValue = txt_student_data.Text;
                    dll_custom_field_student_data.Visible = true;
                    txt_student_data.Visible = false;
                    break;
                // Meds
                case 4:

                    // The repeater index and table are kept in page fields, so if several rows
                    // have this type the last one processed wins.
                    pRepeaterIdxMeds = i;
                    txt_student_data.Visible = false;
                    ph_date.Visible = false;
                    ph_meds.Visible = true;
                    ph_allergies.Visible = false;
                    dt_Meds = GetStudentMedications();
                    rgv_meds.DataSource = dt_Meds;
                    rgv_meds.DataBind();
                    break;

                // Allergies
                case 5:
                    // Same pattern as medications: the allergy row's index and data are stored in
                    // page fields before the grid is bound.
                    pRepeaterIdxAllergy = i;
                    txt_student_data.Visible = false;
                    ph_date.Visible = false;
                    ph_meds.Visible = false;
                    ph_allergies.Visible = true;
                    dt_Allergies = GetStudentAllergies();
                    rgv_allergies.DataSource = dt_Allergies;
                    rgv_allergies.DataBind();
                    break;

            }

            // Each textbox reports changes through handleFormChanged, whatever its data type.
            txt_student_data.Attributes.Add("onchange", "handleFormChanged();");

        }

        // An empty repeater shows the "nothing to display" label, for example when no current-year
        // student-submission fields exist for the building.
        if (rpt_custom_health.Items.Count == 0)
        {
            lbl_nothing_to_display.Visible = true;
        }
    }
}
