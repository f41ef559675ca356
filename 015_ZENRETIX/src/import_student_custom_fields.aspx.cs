/*
 * Copies one student custom field's values from one building into a custom field of another
 * building. Page_Load fills both building lists, then each side's custom-field list and its grade
 * and year labels. The selection handlers reload only the side that changed and re-run
 * ManageImport, which decides whether the import button is enabled. The grade labels are state
 * shared between methods: ManageImport compares them, and btn_import_Click reads the target grade
 * back as the grade of the students to copy. The import counts the rows that match, inserts them,
 * removes both chosen fields from the lists and shows the count in an alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;

public partial class import_student_custom_fields : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only a user whose UserID is -1 may use this page; any other user is redirected.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
        {
            // The lists are filled only on the first request, so postbacks keep the current lists
            // and selections instead of rebinding them.
            if (!Page.IsPostBack)
            {
                LoadBuildings();
                LoadCustomFieldsFROM();
                LoadCustomFieldsTO();
                ManageImport();
                update_panel_custom_fields.Update();
            }
        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }
    }

    /// <summary>
    /// Only the source side is reloaded, and the button state is then checked again against the new
    /// labels and lists.
    /// </summary>
    protected void ddl_building_from_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadCustomFieldsFROM();
        ManageImport();
        update_panel_custom_fields.Update();
    }
    protected void ddl_building_to_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadCustomFieldsTO();
        ManageImport();
        update_panel_custom_fields.Update();
    }
    protected void ListBox_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageImport();
        update_panel_custom_fields.Update();
    }
    protected void LoadBuildings()
    {
        // The session value is unboxed as a short, so it must have been stored as a short, or the
        // cast throws.
        short TotalTableSets = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

        for (int i = 0; i < TotalTableSets; i++)
        {
            // Both lists get the same entries, with text "number - name" and the building number
            // as the value.
            ddl_building_from.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " +
                                                     Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
                Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            ddl_building_to.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " +
                                                   Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
                Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
        }

        ddl_building_from.Items.Remove(ddl_building_from.Items.FindByValue("000"));
        ddl_building_to.Items.Remove(ddl_building_to.Items.FindByValue("000"));

        // Both lists start on the same building, so ManageImport keeps the button disabled until a
        // different target is chosen.
        ddl_building_from.SelectedIndex = 0;
        ddl_building_to.SelectedIndex = 0;
    }
    protected void LoadCustomFieldsFROM()
    {
        // Short numbers are zero-padded to three characters, e.g. "7" gives
        // "007_CustomFields_TableDescriptions".
        string CustomFieldsTableNameFROM = ddl_building_from.SelectedValue.PadLeft(3, '0') + "_CustomFields_TableDescriptions";

        string StudentTableName = SqlTableDefinitions.GetALastYearTablename("Students");

        // The source side reads last year's student table, using its highest grade other than 98
        // for that building.
        DataTable dtRecordCounts =TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(Grade) AS MaxGrade FROM " +StudentTableName + " WHERE Grade <> 98 AND DbBuildingNumber = " +ddl_building_from.SelectedValue + ";");
        // If no students match, MAX yields DBNull, which shows here as an empty label.
        lbl_grade_from_data.Text = dtRecordCounts.Rows[0]["MaxGrade"].ToString();

        // The source is the previous school year, e.g. a session year of 2024 gives 2023 and the
        // label "2023-2024".
        int CurrentYear = (Convert.ToInt32(Session["schoolSpecsYear"])) - 1;
        lbl_school_year_from_data.Text = CurrentYear + "-" + (CurrentYear + 1);

        // Lists fields tied to that year with Permanence 1 plus fields with Year 0 and Permanence
        // 2. UNION drops identical rows, and the result is sorted by name.
        DataTable dtCustomFieldsFROM =TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CustomFieldNum , ColumnName , CONCAT(CustomFieldNum, ' - ', ColumnName) AS ColumnNumberName FROM " +CustomFieldsTableNameFROM + " WHERE Year = " + CurrentYear +" AND Permanence = 1 UNION SELECT CustomFieldNum , ColumnName , CONCAT(CustomFieldNum, ' - ', ColumnName) AS ColumnNumberName FROM " +CustomFieldsTableNameFROM + " WHERE Year = 0 AND Permanence = 2 ORDER BY ColumnName;");

        // The list value is the field number that btn_import_Click parses; the text shows "number
        // - name".
        lbox_custom_fields_from.DataValueField = "CustomFieldNum";
        lbox_custom_fields_from.DataTextField = "ColumnNumberName";
        lbox_custom_fields_from.DataSource = dtCustomFieldsFROM;
        lbox_custom_fields_from.DataBind();
    }
    protected void LoadCustomFieldsTO()
    {
        string buildingCode = ddl_building_to.SelectedValue.PadLeft(3, '0');

        string CustomFieldsTableNameTO =buildingCode + "_CustomFields_TableDescriptions";

        string StudentTableName = SqlTableDefinitions.GetAYearTablename("Students");

        // The target side reads the current-year table and takes its lowest grade other than 98.
        DataTable dtRecordCounts =TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MIN(Grade) AS MinGrade , COUNT(*) AS TotalStudents FROM " +StudentTableName + " WHERE Grade <> 98 AND DbBuildingNumber = " +ddl_building_to.SelectedValue + ";");

        int iGradFrom = Convert.ToInt32(dtRecordCounts.Rows[0]["MinGrade"]);
        lbl_grade_to_data.Text = iGradFrom.ToString();

        // The target is the current school year, one year after the source.
        int CurrentYear = Convert.ToInt32(Session["schoolSpecsYear"]);
        lbl_school_year_to_data.Text = CurrentYear + "-" + (CurrentYear + 1);

        DataTable dtCustomFieldsTO =TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CustomFieldNum , ColumnName , CONCAT(CustomFieldNum, ' - ', ColumnName) AS ColumnNumberName FROM " +CustomFieldsTableNameTO + " WHERE Year = " + CurrentYear +" AND Permanence = 1 UNION SELECT CustomFieldNum , ColumnName , CONCAT(CustomFieldNum, ' - ', ColumnName) AS ColumnNumberName FROM " +CustomFieldsTableNameTO + " WHERE Year = 0 AND Permanence = 2 ORDER BY ColumnName;");

        lbox_custom_fields_to.DataValueField = "CustomFieldNum";
        lbox_custom_fields_to.DataTextField = "ColumnNumberName";
        lbox_custom_fields_to.DataSource = dtCustomFieldsTO;
        lbox_custom_fields_to.DataBind();
    }
    protected void ManageImport()
    {
        if (ddl_building_from.SelectedValue == ddl_building_to.SelectedValue)
        {
            btn_import.Enabled = false;return;
        }

        // Import needs the source's top grade below the target's lowest grade, e.g. 5 against 6
        // passes, but 6 against 6 does not.
        if (Convert.ToInt16(lbl_grade_from_data.Text) >= Convert.ToInt16(lbl_grade_to_data.Text))
        {
            btn_import.Enabled = false;return;
        }

        // SelectedIndex is -1 when nothing is selected, so each list needs a chosen field.
        if (lbox_custom_fields_from.SelectedIndex > -1 && lbox_custom_fields_to.SelectedIndex > -1)
        {
            btn_import.Enabled = true;
        }
        else
        {
            btn_import.Enabled = false;
        }
    }

    protected void btn_import_Click(object sender, EventArgs e)
    {
        // The students to copy are those now in the target building's lowest grade.
        string EndingGrade = lbl_grade_to_data.Text;

        string customFieldNumFrom = lbox_custom_fields_from.SelectedValue;
        string customFieldNumTo = lbox_custom_fields_to.SelectedValue;

        int iEndingGrade, iCustomFieldNumFrom, iCustomFieldNumTo;
        // If any value fails to parse, nothing is written and the button is disabled.
        if (!int.TryParse(EndingGrade, out iEndingGrade) ||
            !int.TryParse(customFieldNumFrom, out iCustomFieldNumFrom) ||
            !int.TryParse(customFieldNumTo, out iCustomFieldNumTo))
        {
            btn_import.Enabled = false;
            return;
        }

        string buildingCodeFrom =ddl_building_from.SelectedValue.PadLeft(3, '0');
        string buildingCodeTo = ddl_building_to.SelectedValue.PadLeft(3, '0');

        string CustomFieldsStudentDataTableNameFrom =buildingCodeFrom + "_CustomFields_StudentData";
        string CustomFieldsStudentDataTableNameTo =buildingCodeTo + "_CustomFields_StudentData";

        string StudentTableName = SqlTableDefinitions.GetAYearTablename("Students");

        // This count uses the same join and filters as the insert below and runs before it, so it
        // gives the number of rows the insert will add. NOT IN skips students who already have the
        // target field, so repeating an import adds nothing for them.
        int iNumberOfCustomFieldsFieldRecords =TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT cf.CustomFieldNum, cf.StuRefNum, cf.DataField, cf.UpdateDate FROM " +StudentTableName + " s JOIN " + CustomFieldsStudentDataTableNameFrom +" cf ON s.StuRefNum = cf.StuRefNum WHERE s.Grade = " + iEndingGrade +" AND cf.CustomFieldNum = " + iCustomFieldNumFrom +" AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " +CustomFieldsStudentDataTableNameTo + " WHERE CustomFieldNum = " + iCustomFieldNumTo +");").Rows.Count;

        // run query
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " +CustomFieldsStudentDataTableNameTo +" (CustomFieldNum, StuRefNum, DataField, UpdateDate) SELECT " + iCustomFieldNumTo +", cf.StuRefNum, cf.DataField, NOW() FROM " +StudentTableName + " s JOIN " + CustomFieldsStudentDataTableNameFrom +" cf ON s.StuRefNum = cf.StuRefNum WHERE s.Grade = " + iEndingGrade +" AND cf.CustomFieldNum = " + iCustomFieldNumFrom +" AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " +CustomFieldsStudentDataTableNameTo + " WHERE CustomFieldNum = " + iCustomFieldNumTo +");");



        // Remove the items from the listboxes
        lbox_custom_fields_from.Items.Remove(lbox_custom_fields_from.Items.FindByValue(customFieldNumFrom));
        // The used fields leave both lists, so the same pair cannot be chosen again until the
        // lists are reloaded.
        lbox_custom_fields_to.Items.Remove(lbox_custom_fields_to.Items.FindByValue(customFieldNumTo));

        // The button stays disabled until a new selection runs ManageImport again.
        btn_import.Enabled = false;

        // The message shows the count taken before the insert. The last argument is false because
        // the string already carries its own script tags.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportScript", "<script language='javascript'>alert('" + iNumberOfCustomFieldsFieldRecords.ToString() +" Student Custom Field records imported from:  " +ddl_building_from.SelectedItem.Text + " to:  " + ddl_building_to.SelectedItem.Text +".');</script>", false);
    }


}
