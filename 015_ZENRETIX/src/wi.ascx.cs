/*
 * Code-behind for a student record control. Staff pick a student through a grade filter or a
 * search box, the control loads that student's data sections, and it saves per-student custom
 * field values. The search combo boxes for students, contacts, languages, counties, schools and
 * districts fill on demand with LIKE queries capped at 150 rows. Changing the grade filter or the
 * chosen student stores the ID in Session["studentID"], recolors the grade dropdown, sets which
 * placeholders show, clears grid edit modes and reloads the sections in a fixed order. Custom
 * field saves are checked against the stored update timestamp, and several queries pick their
 * tables by the school year held in Session.
 */
using RalraTo;
using PrireTia;
using GalmeNia;
using TalveLia;
using TelmeLio;
using BririVio;
using NorleTro;
using Telerik.Web.UI;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Saves one edited custom field row for student pStuRefNum. It reads the row's field number,
    /// value and displayed timestamp, then reads the stored UpdateDate again. If the two timestamps
    /// match, the row is updated. If they differ, the user is alerted and the edit is dropped. If
    /// no stored row exists, a new row is inserted. Every path that reaches the end clears edit
    /// mode and reloads the grid through LoadStudentCustomFields.
    /// </summary>
    protected void gv_custom_fields_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName ?? "";
        GridViewRow gvrow = gv_custom_fields.Rows[e.RowIndex];
        // This equals e.RowIndex. On a conflict it is written to hdn_concurrency_custom_fields so
        // the page can tell which row was rejected.
        long updateKey = gvrow.RowIndex;
        // Reset to "-1" on every save so a conflict index from an earlier postback doesn't linger.
        // Only the mismatch branch below sets a real row index.
        hdn_concurrency_custom_fields.Value = "-1";
        string customFieldNum = ((TextBox)gvrow.FindControl("txt_custom_field_number")).Text;
        long parsedCustomFieldNum;
        // A field number that doesn't parse as a long abandons the edit without writing anything
        // and reloads the grid.
        if (!long.TryParse(customFieldNum, out parsedCustomFieldNum))
        {
            gv_custom_fields.EditIndex = -1;
            LoadStudentCustomFields();
            return;
        }
        customFieldNum = parsedCustomFieldNum.ToString();
        string customFieldValue = ((TextBox)gvrow.FindControl("txt_column_value")).Text;
        customFieldValue = Common_thread_safe.StringCleaner(customFieldValue);
        // Convert.ToInt32 throws if the hidden value isn't an integer. When the data type is 10,
        // the stored value comes from the dropdown's selected value. For any other type it comes
        // from the cleaned text box.
        int dataType = Convert.ToInt32(((HiddenField)gvrow.FindControl("hdn_data_type")).Value);
        DropDownList ddl_student = ((DropDownList)gvrow.FindControl("ddl_custom_field_student_data"));
        if (dataType == 10) customFieldValue = ddl_student.SelectedValue;
        string originalDate = ((TextBox)gvrow.FindControl("txt_update_date")).Text;
        string tablename_CustomFields_StudentData = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
        // The stored timestamp is formatted as month/day/year, 24-hour time and AM/PM, with no
        // leading zeros on month or day, for example 3/7/2024 14:05:09 PM. The check below
        // compares it to txt_update_date as plain text, so both must use exactly this format.
        System.Data.DataTable dtUpdateDate = RunParameterizedQuery("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tablename_CustomFields_StudentData + " WHERE CustomFieldNum = @customFieldNum AND StuRefNum = @stuRefNum;",
            new MySql.Data.MySqlClient.MySqlParameter("@customFieldNum", parsedCustomFieldNum),
            new MySql.Data.MySqlClient.MySqlParameter("@stuRefNum", pStuRefNum));
        // Zero rows means this field was never saved for the student, so the else branch inserts
        // instead of updating.
        if (dtUpdateDate.Rows.Count > 0)
        {
            string retrievedDate = dtUpdateDate.Rows[0]["UpdateDate"].ToString();
            // Equal text means nobody saved the row since the page was rendered. The UPDATE stamps
            // UpdateUsername and NOW(), so the next editor's comparison sees the new timestamp.
            if (originalDate == retrievedDate)
                MySql.Data.MySqlClient.MySqlHelper.ExecuteNonQuery(DataAccess.ConnectionString(), "UPDATE " + tablename_CustomFields_StudentData + " SET DataField = @dataField , UpdateUsername = @username , UpdateDate = NOW() WHERE CustomFieldNum = @customFieldNum AND StuRefNum = @stuRefNum;",
                    new MySql.Data.MySqlClient.MySqlParameter("@dataField", customFieldValue),
                    new MySql.Data.MySqlClient.MySqlParameter("@username", username),
                    new MySql.Data.MySqlClient.MySqlParameter("@customFieldNum", parsedCustomFieldNum),
                    new MySql.Data.MySqlClient.MySqlParameter("@stuRefNum", pStuRefNum));
            else
            {
                // On a mismatch nothing is written. The browser shows an alert, the row index is
                // kept in the hidden field, and the grid reloads with the stored values.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                hdn_concurrency_custom_fields.Value = updateKey.ToString();
                gv_custom_fields.EditIndex = -1;
                LoadStudentCustomFields();
                return;
            }
        }
        else
        {
            // If the custom field has not been populated, insert it
            MySql.Data.MySqlClient.MySqlHelper.ExecuteNonQuery(DataAccess.ConnectionString(), "INSERT INTO " + tablename_CustomFields_StudentData + " VALUES(@customFieldNum, @stuRefNum, @dataField, @username, NOW())",
                new MySql.Data.MySqlClient.MySqlParameter("@customFieldNum", parsedCustomFieldNum),
                new MySql.Data.MySqlClient.MySqlParameter("@stuRefNum", pStuRefNum),
                new MySql.Data.MySqlClient.MySqlParameter("@dataField", customFieldValue),
                new MySql.Data.MySqlClient.MySqlParameter("@username", username));
        }
        // Reached after an update or an insert. EditIndex is cleared before the reload so the grid
        // renders every row read-only again.
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();
    }
    /// <summary>
    /// Runs the SQL with the given parameters and returns the first table of the resulting dataset.
    /// Callers concatenate only table names and fixed clauses into the text and pass typed search
    /// text as parameters.
    /// </summary>
    private static System.Data.DataTable RunParameterizedQuery(string sql, params MySql.Data.MySqlClient.MySqlParameter[] parameters)
    {
        return MySql.Data.MySqlClient.MySqlHelper.ExecuteDataset(DataAccess.ConnectionString(), sql, parameters).Tables[0];
    }
    /// <summary>
    /// Returns up to limit students matching expression for one grade filter choice. It uses the
    /// district loader when Lic_Specs.LoggedIntoDistrict() is true and the building loader
    /// otherwise. The two trailing flags are true,true for "All", true,false for "All Active" and
    /// false,true for "All Inactive". "Adults" loads grade "98" with false, and any other value is
    /// passed through as a grade with true.
    /// </summary>
    protected System.Data.DataTable LoadStudents(string limit, string expression, string grade)
    {
        System.Data.DataTable dt;
        switch (grade)
        {
            case "All":
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(true, limit, expression, true, true);
                else
                    dt = Student.LoadStudentNamesBuilding(true, limit, expression, true, true);
                break;
            case "All Active":
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(true, limit, expression, true, false);
                else
                    dt = Student.LoadStudentNamesBuilding(true, limit, expression, true, false);
                break;
            case "All Inactive":
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(true, limit, expression, false, true);
                else
                    dt = Student.LoadStudentNamesBuilding(true, limit, expression, false, true);
                break;
            case "Adults":
                dt = Student.LoadStudentNamesByGrade("98", limit, expression, false);
                break;
            default:
                dt = Student.LoadStudentNamesByGrade(grade, limit, expression, true);
                break;
        }
        // Refreshes the students update panel so the redrawn combo reaches the client on this
        // partial postback.
        update_panel_students.Update();
        return dt;
    }
    /// <summary>
    /// Fills wc_students as the user types. The cleaned text is the search expression, ddl_grades
    /// picks the grade filter, and results are capped at 150. Each item shows FullName and carries
    /// StudentID as its value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Builds the text "LIMIT 150", which the loaders receive as one ready-made clause.
        string limit = "LIMIT " + 150.ToString();
        System.Data.DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }
    /// <summary>
    /// Works the same as wc_student_ItemsRequested but always searches "All", whatever ddl_grades
    /// shows, to fill the relative combo in the contact section.
    /// </summary>
    protected void wc_students_contact_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + 150.ToString();
        System.Data.DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), "All");
        wc_students_contact.DataTextField = "FullName";
        wc_students_contact.DataValueField = "StudentID";
        wc_students_contact.DataSource = dt;
        wc_students_contact.DataBind();
    }
    /// <summary>
    /// Searches contacts, at most 150. When the contact type is "1", it also drops every family
    /// number that already belongs to another RecordType 1 row in dt_ContactTable.
    /// </summary>
    protected void wc_contact_names_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        System.Data.DataTable dt = Contact.LoadContacts("LIMIT 150", Common_thread_safe.StringCleaner(e.Text));
        if (ddl_contact_type.SelectedValue == "1") // biological parent
        {
            // lbl_contact_famrefnum must hold an integer, or Convert.ToInt64 throws. Because the
            // value is a long, only digits reach the Select filter text.
            long currentFamRefNum = Convert.ToInt64(lbl_contact_famrefnum.Text);
            // Example: the current contact is 12, and dt_ContactTable has RecordType 1 rows with
            // FamRefNum 12 and 30. Only the row with 30 is selected, so search results for family
            // 30 are removed and family 12 stays.
            System.Data.DataRow[] dr = dt_ContactTable.Select("FamRefNum <> " + currentFamRefNum + " AND RecordType = 1");
            if (dr.Length > 0) // if there are other biological parents in the family
            {
                foreach (System.Data.DataRow row in dr)
                {
                    long famRefNum = Convert.ToInt64(row["FamRefNum"]);
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        long dtrefnum = Convert.ToInt64(dt.Rows[j]["FamRefNum"]);
                        if (famRefNum == dtrefnum)
                            dt.Rows[j].Delete();
                    }
                    // AcceptChanges after each pass removes the rows just marked deleted. Without
                    // it, the next outer pass would read FamRefNum from deleted rows, which
                    // DataTable does not allow.
                    dt.AcceptChanges();
                }
            }
        }
        // The value is FamRefNum, which the autofill in wc_students_SelectedIndexChanged sets from
        // lbl_contact_famrefnum.
        wc_contact_names.DataValueField = "FamRefNum";
        wc_contact_names.DataTextField = "ContactName";
        wc_contact_names.DataSource = dt;
        wc_contact_names.DataBind();
    }
    /// <summary>
    /// Fills the language combo. School year 2023 and later reads the descriptors table, and
    /// earlier years read the static ISO table. Both queries alias their columns to languageCode
    /// and languageDesc, so the binding below serves either.
    /// </summary>
    protected void wc_language_contact_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string languagesTbl = "static_languages_iso";
        string descriptorsTbl = SqlTableDefinitions.GetAYearTablename("ralvobex_descriptors");
        string limit = "LIMIT 150";
        // The typed text is cleaned twice and then wrapped in % for a substring LIKE. For example,
        // "spa" becomes "%spa%" and matches either the code or the name.
        string qFilter = Common_thread_safe.StringCleaner(Common_thread_safe.StringCleaner(e.Text));
        string sqlQry = "";
        // Uses the same year split as LoadStudentInfoByID, so the language name shown in the combo
        // comes from the same table as the saved record.
        if (schoolSpecsYear >= 2023)
        {
            string extraBuildQ = " AND (description like @filter or codeValue like @filter)";
            sqlQry = "SELECT codeValue AS languageCode, description as languageDesc  FROM " + descriptorsTbl + " WHERE objectName = 'LanguageDescriptors' AND codeValue != '' " + extraBuildQ + " ORDER BY description " + limit + ";";
        }
        else
        {
            string extraBuildQ = " AND (LanguageNameISO like @filter or LanguageCodeISO like @filter)";
            sqlQry = "SELECT DISTINCT LanguageCodeISO AS languageCode , LanguageNameISO as languageDesc FROM " + languagesTbl + " WHERE LanguageCodeISO != '' " + extraBuildQ + " ORDER BY LanguageNameISO " + limit + ";";
        }
        System.Data.DataTable dt = RunParameterizedQuery(sqlQry, new MySql.Data.MySqlClient.MySqlParameter("@filter", "%" + qFilter + "%"));
        wc_language.DataSource = dt;
        wc_language.DataValueField = "languageCode";
        wc_language.DataTextField = "languageDesc";
        wc_language.DataBind();
    }
    /// <summary>
    /// Searches counties by state abbreviation or county name. The text is the abbreviation and
    /// county name joined with a space. The value is the abbreviation followed by the county FIPS
    /// code, which is the form LoadStudentInfoByID joins sr.BirthCounty against.
    /// </summary>
    protected void rcb_birth_county_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string countyTbl = "static_state_county_fips_codes";
        string limit = "LIMIT 150";
        // The order string is empty, so no ORDER BY is added and rows come back in database order
        // before the 150 limit.
        string order = "";
        string qFilter = Common_thread_safe.StringCleaner(Common_thread_safe.StringCleaner(e.Text));
        string extraBuildQ = " WHERE (StateAbbreviation like @filter or CountyName like @filter) ";
        string sqlQry = "SELECT StateAbbreviation , StateFipsCode , CountyFipsCode , CountyName , FipsCodeClass , CONCAT(StateAbbreviation, ' ', CountyName) AS StateCountyName , CONCAT(StateAbbreviation, CountyFipsCode) AS StateCountyCode FROM " + countyTbl + extraBuildQ + order + " " + limit + ";";
        System.Data.DataTable dt = RunParameterizedQuery(sqlQry, new MySql.Data.MySqlClient.MySqlParameter("@filter", "%" + qFilter + "%"));

        rcb_birth_county.DataTextField = "StateCountyName";
        rcb_birth_county.DataValueField = "StateCountyCode";
        rcb_birth_county.DataSource = dt;
        rcb_birth_county.DataBind();
    }
    /// <summary>
    /// Searches schools by name or ID in the year table. The SchoolID value matches the join on
    /// s.ExpectedTransferSchool in LoadStudentInfoByID.
    /// </summary>
    protected void rcb_school_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string tblSchools = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_schools");
        string limit = "LIMIT 150";
        string order = "";
        string qFilter = Common_thread_safe.StringCleaner(Common_thread_safe.StringCleaner(e.Text));
        string extraBuildQ = " WHERE (NameOfInstitution like @filter or SchoolID like @filter) ";
        string sqlQry = "SELECT NameOfInstitution , SchoolID FROM " + tblSchools + extraBuildQ + order + " " + limit + ";";
        System.Data.DataTable dt = RunParameterizedQuery(sqlQry, new MySql.Data.MySqlClient.MySqlParameter("@filter", "%" + qFilter + "%"));
        rcb_school.DataTextField = "NameOfInstitution";
        rcb_school.DataValueField = "SchoolID";
        rcb_school.DataSource = dt;
        rcb_school.DataBind();
    }
    /// <summary>
    /// Searches districts by name or LEA_ID. The value matches the join on
    /// s.ExpectedTransferEducationOrganization in LoadStudentInfoByID.
    /// </summary>
    protected void rcb_ed_org_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string tblLeas = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_LEAs");
        string limit = "LIMIT 150";
        string order = "";
        string qFilter = Common_thread_safe.StringCleaner(Common_thread_safe.StringCleaner(e.Text));
        string extraBuildQ = " WHERE (NameOfInstitution like @filter or LEA_ID like @filter) ";
        string sqlQry = "SELECT NameOfInstitution , LEA_ID FROM " + tblLeas + extraBuildQ + order + " " + limit + ";";
        System.Data.DataTable dt = RunParameterizedQuery(sqlQry, new MySql.Data.MySqlClient.MySqlParameter("@filter", "%" + qFilter + "%"));
        rcb_ed_org.DataTextField = "NameOfInstitution";
        rcb_ed_org.DataValueField = "LEA_ID";
        rcb_ed_org.DataSource = dt;
        rcb_ed_org.DataBind();
    }
    /// <summary>
    /// Same search as rcb_ed_org_ItemsRequested, but sorted by name. Its value matches the join on
    /// s.ResidentEducationOrganization.
    /// </summary>
    protected void rcb_resident_ed_org_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string tblLeas = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_LEAs");
        string limit = "LIMIT 150";
        string order = "";
        string qFilter = Common_thread_safe.StringCleaner(Common_thread_safe.StringCleaner(e.Text));
        string extraBuildQ = " WHERE (NameOfInstitution like @filter or LEA_ID like @filter) ";
        // ORDER BY comes before LIMIT, so the 150 rows returned are the first 150 alphabetically
        // among the matches.
        string sqlQry = "SELECT NameOfInstitution , LEA_ID FROM " + tblLeas + extraBuildQ + order + " ORDER BY NameOfInstitution asc " + limit + " ;";
        System.Data.DataTable dt = RunParameterizedQuery(sqlQry, new MySql.Data.MySqlClient.MySqlParameter("@filter", "%" + qFilter + "%"));
        rcb_resident_ed_org.DataTextField = "NameOfInstitution";
        rcb_resident_ed_org.DataValueField = "LEA_ID";
        rcb_resident_ed_org.DataSource = dt;
        rcb_resident_ed_org.DataBind();
    }
    /// <summary>
    /// Full-list overload used when ddl_grades changes. It returns the first StudentID, or "" when
    /// the list is empty. The DefaultGrades_CurrentGrade preference is saved after the switch, so
    /// it records any fallback the switch makes.
    /// </summary>
    protected string LoadStudents()
    {
        System.Data.DataTable dt;
        switch (ddl_grades.SelectedValue)
        {
            case "All":
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(true, true, true);
                else
                    dt = Student.LoadStudentNamesBuilding(true, true, true);
                // An empty "All" list falls back to the grade "98" list, the same grade the
                // "Adults" case loads.
                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade("98", false);
                break;
            case "All Active":
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(true, true, false);
                else
                    dt = Student.LoadStudentNamesBuilding(true, true, false);
                if (dt.Rows.Count == 0) // Active adults are not included in the "All Active" grade record because they are inactive
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    if (dt.Rows.Count == 0) // if there are no active adults, change grade selection to "All"
                    {
                        // Changing SelectedValue here also changes the item text that
                        // ddl_grades_SelectedIndexChanged later passes to
                        // ChangeGradeDropdownColor.
                        ddl_grades.SelectedValue = "All";
                        if (Lic_Specs.LoggedIntoDistrict())
                            dt = Student.LoadStudentNamesDistrict(true, true, true);
                        else
                            dt = Student.LoadStudentNamesBuilding(true, true, true);
                    }
                }
                break;
            case "All Inactive":
                if (Lic_Specs.LoggedIntoDistrict())
                    dt = Student.LoadStudentNamesDistrict(true, false, true);
                else
                    dt = Student.LoadStudentNamesBuilding(true, false, true);
                if (dt.Rows.Count == 0) // Inactive adults are not included in the "All Inactive" grade record because they are active
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    if (dt.Rows.Count == 0) // if there are no inactive adults, change grade selection to "All"
                    {
                        ddl_grades.SelectedValue = "All";
                        if (Lic_Specs.LoggedIntoDistrict())
                            dt = Student.LoadStudentNamesDistrict(true, true, true);
                        else
                            dt = Student.LoadStudentNamesBuilding(true, true, true);
                    }
                }
                break;
            case "Adults":
                dt = Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                dt = Student.LoadStudentNamesByGrade(ddl_grades.SelectedValue, true);
                break;
        }
        // The preference year is schoolSpecsYear plus one, so 2024 saves under 2025.
        Common.SavePreference(((Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"])) + 1), "DefaultGrades_CurrentGrade", ddl_grades.SelectedValue);
        update_panel_students.Update();
        // The first row's ID becomes the newly selected student. An empty list returns "" for both
        // the combo value and Session.
        if (dt.Rows.Count > 0) return dt.Rows[0]["StudentID"].ToString();
        else return "";
    }
    /// <summary>
    /// Gives every grade item an inline background: cyan for "All Active", tomato for "All
    /// Inactive" and white for the rest. It then colors the closed dropdown to match grade, so the
    /// box shows the same color as its selected item. Matching uses item text, not values.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach (ListItem li in ddl_grades.Items)
        {
            switch (li.Text)
            {
                case "All Active":
                    li.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    li.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    li.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF"); // cyan
                break;
            case "All Inactive":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347"); // tomato
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF"); // white
                break;
        }
    }

    /// <summary>
    /// Handles a grade filter change. It selects the first student of the new list, stores that ID
    /// in Session, recolors the dropdown, loads the student's info and reloads each section.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This call may switch ddl_grades to "All", so the color below is taken from the selection
        // after that fallback.
        string value = this.LoadStudents();
        wc_students.SelectedValue = value;
        Session["studentID"] = value;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        LoadStudentInfo();
        string currentSqlYearSession = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        Int16 currentSqlYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        bool dawEnabled;
        // Direct admissions shows only when DAW is ready for the year, the student's grade is "11"
        // or "12", and IsDawEnabled returns true. The && short-circuit means IsDawEnabled is not
        // called once an earlier test fails. The check runs after LoadStudentInfo, so it reads
        // ddl_student_grade as that call leaves it.
        ph_direct_admissions.Visible = Wisconsin.IsDAWReadyForTheYear(currentSqlYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && Wisconsin.IsDawEnabled(con, currentSqlYearSession, out dawEnabled);

        StudentOrAdultRecord();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadStudentBusInfo();
        LoadBusInfo();
        DisplayProgramHistory();
        LoadStudentLunchTransactions();
        LoadSpecialEdHistory();
        LoadEnrollment();
        LoadDigitalEquity();
        // Each grid's edit index is reset before its reload, so a row left in edit mode for the
        // previous student is not opened for the new one.
        gv_removals.EditIndex = -1;
        LoadRemovals();
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();
        gv_tribal_affiliation.EditIndex = -1;
        LoadStudentTribalAffiliation();
        LoadServiceHoursForStudent();
        gv_incidents.EditIndex = -1;
        LoadIncidents();
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();
        ((Control)wc_students).Focus();//To restore the cursor to the last position in the autocomplete box
    }
    /// <summary>
    /// Handles a change to the student's own grade field. It re-evaluates direct admissions and the
    /// placeholders without reloading any data.
    /// </summary>
    protected void ddl_student_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        string currentSqlYearSession = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        short currentSqlYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        bool dawEnabled;
        ph_direct_admissions.Visible = Wisconsin.IsDAWReadyForTheYear(currentSqlYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && Wisconsin.IsDawEnabled(con, currentSqlYearSession, out dawEnabled);
        StudentOrAdultRecord();
    }
    /// <summary>
    /// Grade "98" shows only the adult placeholder. Grade "0" shows only the student placeholder.
    /// Any other grade hides both.
    /// </summary>
    protected void StudentOrAdultRecord()
    {
        // For Adults
        if (ddl_student_grade.SelectedValue == "98")
        {
            ph_adult_record.Visible = true;
            ph_student_record.Visible = false;
            return;
        }
        else
        {
            ph_adult_record.Visible = false;
            ph_student_record.Visible = false;
        }
        // For Students
        if (ddl_student_grade.SelectedValue == "0") // Show certain items in the student record only for kindergarteners
        {
            ph_adult_record.Visible = false;
            ph_student_record.Visible = true;
            return; //Exit the method
        }
        else
        {
            ph_adult_record.Visible = false;
            ph_student_record.Visible = false;
        }
    }
    /// <summary>
    /// Handles a building change. It reloads the advisors for the chosen building and sets
    /// hdn_BuildingHasBeenMovedUp to "1" or "0" depending on whether that building's move-up to the
    /// next year has happened. For example, schoolSpecsYear 2024 checks year 2025.
    /// </summary>
    protected void ddl_zenretix_building_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changes in ddl building numbers will trigger changes in the advisors
        Int16 nextSchoolYear = Convert.ToInt16(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);
        // Convert.ToInt16 throws if the selected value isn't a small integer.
        Int16 selection = Convert.ToInt16(ddl_zenretix_building_number.SelectedValue);
        LoadAdvisors(selection);
        if (SqlGenericFunctions.HasBuildingMoveUpOccurred(Convert.ToInt16(selection), Convert.ToInt16(nextSchoolYear)))
            hdn_BuildingHasBeenMovedUp.Value = "1";
        else
            hdn_BuildingHasBeenMovedUp.Value = "0";
    }
    /// <summary>
    /// Removes contact type options 7 and 8 once dt_ContactTable already holds a record of that
    /// type, so a second one can't be picked. The method only removes options and never adds them
    /// back.
    /// </summary>
    protected void CheckForExistingContactTypes()
    {
        // Primary Guardian
        if (dt_ContactTable.Select("RecordType = 7").Length > 0)
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("7"));
        // Emergency Contact
        if (dt_ContactTable.Select("RecordType = 8").Length > 0)
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
    }
    /// <summary>
    /// Handles a student picked from the search combo. A non-empty value is stored in Session and
    /// the typed text is cleared. An empty value puts the combo back on the Session student. It
    /// then runs the same reload sequence as the grade handler, plus LoadContactTypes and
    /// LoadOldAddresses.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string value = wc_students.SelectedValue;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        if (value != "")
        {
            Session["studentID"] = value;
            wc_students.Text = "";
            ((Control)wc_students).Focus();//To restore the cursor to the last position in the autocomplete box
        }
        else
        {
            // Expects Session["studentID"] to be set already; ToString on a missing entry throws.
            wc_students.SelectedValue = Session["studentID"].ToString();
            ((Control)wc_students).Focus();//To restore the cursor to the last position in the autocomplete box
        }
        LoadStudentInfo();
        string currentSqlYearSession = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        Int16 currentSqlYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        bool dawEnabled;
        ph_direct_admissions.Visible = Wisconsin.IsDAWReadyForTheYear(currentSqlYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && Wisconsin.IsDawEnabled(con, currentSqlYearSession, out dawEnabled);

        StudentOrAdultRecord();
        // LoadContactTypes runs before CheckForExistingContactTypes, so the removal of types 7 and
        // 8 applies to the freshly loaded list.
        LoadContactTypes();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
        LoadStudentBusInfo();
        LoadBusInfo();
        DisplayProgramHistory();
        LoadStudentLunchTransactions();
        LoadSpecialEdHistory();
        LoadEnrollment();
        LoadDigitalEquity();
        LoadServiceHoursForStudent();
        gv_removals.EditIndex = -1;
        LoadRemovals();
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();
        gv_tribal_affiliation.EditIndex = -1;
        LoadStudentTribalAffiliation();
        gv_incidents.EditIndex = -1;
        LoadIncidents();
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();
        // Guardian relationship and relative autofill
        string currentContactFamRefNum = lbl_contact_famrefnum.Text;
        string currentContactRelativeID = txt_student_id.Text;
        // A FamRefNum of "0" means there is no current contact. Any other value preselects the
        // contact combo with that family and the relative combo with txt_student_id.
        if (currentContactFamRefNum != "0")
        {
            wc_contact_names.SelectedValue = currentContactFamRefNum;
            wc_students_contact.SelectedValue = currentContactRelativeID;
        }
        ((Control)wc_students).Focus();//To restore the cursor to the last position in the autocomplete box
    }
    /// <summary>
    /// Loads one student row. Students is inner-joined to StuContactRefOther, so a student without
    /// a matching row returns no rows. Lunch, language, county, school and district details are
    /// left-joined and come back null when missing. When a row is found, the method also sets the
    /// summer attendance placeholder from the row's DbBuildingNumber.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        short currentSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string tablename_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_StuContactRefOther = "StuContactRefOther";
        string tablename_StudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tablename_LanguagesIso = "static_languages_iso";
        string tablename_Counties = "static_state_county_fips_codes";
        string tablename_static_RalvoBex_LEAs = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_LEAs");
        string tablename_static_RalvoBex_schools = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_schools");
        string tablename_Tags = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        string tablename_ralvobex_descriptors = SqlTableDefinitions.GetAYearTablename("ralvobex_descriptors");
        // An empty or non-integer ID becomes "0". An ID that does parse keeps its original text,
        // and that text is what goes into the WHERE clause.
        if (StudentID == "") StudentID = "0";
        long parsedStudentID;
        if (!long.TryParse(StudentID, out parsedStudentID)) StudentID = "0";
        // Computed columns: FullName is "Last, First Middle", with a null middle name treated as
        // empty. KindergartenGroup is reported only for grade 0, and 0 otherwise. CurrentAge
        // truncates days divided by 365.25, so 3652 days gives 9.99 and then 9. LanguageISO
        // defaults to 'eng' when null. IncludeInAttendance defaults to 1 when null.
        string Select = "SELECT s.StudentID , s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.LegalLastName , s.LegalFirstName , s.LegalMiddleName , s.LegalSuffixName , s.IsEconomicallyDisadvanted , s.Gender , s.DbBuildingNumber , s.Grade , s.TagNumber , s.AdultPriceGroupID , s.ResidentStatus , s.ResidentDistrict , s.AttendingDistrict , s.AccountableBuilding , s.WslsSchool , s.Transported , s.Homeroom , s.Homeroom2 , s.EnrollmentType , s.EllPlacementDate , s.EllExitDate , s.LockerNumber , s.LockerCombination , sr.MarssAlternateID, s.SocialSecurityNumber , s.BusNumber , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.IsMember , s.IsRanked , s.IsGifted , s.IsRepeatGrade , s.LepPart , s.EllServed , s.LiepMonitorYear , s.LiepLanguageInstructionProgram , s.LiepAssessment , s.LiepAssessmentYear , s.LiepServicesPrimaryIndicator, s.IsIncludeInStateReporting , s.IsStateAssessmentTypeAlternate , s.IsOptedOutOfAddressSend , s.GradStatusOptOut , s.Race , ifnull(s.IncludeInAttendance,1) as IncludeInAttendance , s.IncludeInAttendanceSummer , s.DateOfBirth , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth) / 365.25, 0) AS CurrentAge , s.BuildingNumber , s.MN_TitleOneParticipation , s.IsTitle3 , s.IsHas504Plan , s.Has504PlanDate , s.IsSpecialEducation , s.EarlyIntServCheck , s.IepValue , s.IepDate , s.IepEndDate , s.IepReviewDate , s.SpecialEducationDate , s.SpecialEdExitDate , s.EarlyInterveningServicesDate , s.SpecialEdFapeResponsibleSchool , s.SpecialEdSetting , s.PrimaryDisability , s.SD_MultipleDisability1 , s.SD_MultipleDisability2 , s.SD_MultipleDisability3 , s.SD_MultipleDisability4 , s.SD_MultipleDisability5 , s.EducationEnvironment , s.IsParentPlacedPrivateCheck , s.IsInHonorRoll , ifnull(s.IsDirectAdmissions,0) as IsDirectAdmissions , s.Homeless, s.IsSpecialConsiderations , s.IsPrivateSchoolChoiceProgramParticipant , s.YearsInUSSchools , s.TestStatus , s.Credential , s.ReasonOutOfDistrict , s.ThirdParty , s.ThirdPartyDate , s.PayerType , s.PayerDistrictNum , IFNULL(s.ExpectedTransferEducationOrganization,'0') as ExpectedTransferEducationOrganization , edorg.NameOfInstitution as ExpectedTransferEducationOrganizationName, IFNULL(s.ExpectedTransferSchool,'0') as ExpectedTransferSchool , school.NameOfInstitution as ExpectedTransferSchoolName, s.Visa , s.ResidentEducationOrganization , resedorg.NameOfInstitution as ResidentEducationOrganizationName , s.CompletedTerm , s.Promotion , DATE_FORMAT(s.UpdateDate, '%c/%e/%Y %T %p') AS StudentUpdateDate , l.LunchStatus , sr.Comments , sr.ConfidentialComments , sr.TeacherComments , sr.ShareSpecialEdCommentsWithTeachers , sr.SpecialEdComments , sr.LastSchoolAttended , sr.GraduationDate , sr.EntryDateDistrict , sr.EntryDateSchool , sr.MigrantDate , sr.ImmigrantDate , sr.IsMultipleBirth , sr.Birthplace , IFNULL(sr.BirthCounty,'') as BirthCounty , county.StateAbbreviation , county.CountyName , sr.BirthState , sr.BirthCountry , sr.IsImmigrant , sr.Migrant , sr.Username , sr.StudentPassword , sr.BirthSex , sr.EmailAddress , sr.EmailAddress2 , sr.LicensePlateNumber , sr.CellPhoneNumber , sr.IsSMS , sr.IsEmergency , sr.IsStudentRelated , sr.IsGeneralInfo , sr.SMS_GateWay , sr.MessageCenterLang , sr.ImmigrantFrom , sr.EthnicityHispanic , sr.EthnicityIndian , sr.EthnicityAsian , sr.EthnicityBlack , sr.EthnicityPacificIslander , sr.EthnicityWhite , CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO";
        // Uses the same year split as the language combo. 2023 and later take the name from the
        // descriptors table, and earlier years from the static ISO table.
        if (currentSchoolYear >= 2023)
        {
            Select = Select + ", edt.description AS LanguageNameISO ";
        }
        else
        {
            Select = Select + ", slang.LanguageNameISO ";
        }
        // The contact-record update date uses the same format as the custom field timestamp check.
        Select = Select + ", DATE_FORMAT(sr.UpdateDate, '%c/%e/%Y %T %p') AS StuContactRefOtherUpdateDate , sr.IsIneligibleActivityEntry , sr.IsIneligibleActivityParticipation , sr.IneligibleActivityComments , sr.StateId ";
        string from = " FROM " + tablename_Students + " s ";
        // This is an inner join, unlike every other join here, so a student must have a
        // StuContactRefOther row to be returned at all.
        from = from + " JOIN " + tablename_StuContactRefOther + " sr ON s.StuRefNum = sr.StuRefNum ";
        from = from + " LEFT JOIN " + tablename_StudentLunch + " l ON s.StuRefNum = l.StuRefNum ";
        if (currentSchoolYear >= 2023)
        {
            from = from + " LEFT JOIN " + tablename_ralvobex_descriptors + " edt ON (edt.objectName = 'LanguageDescriptors' AND  s.LanguageIso = edt.codeValue )";
        }
        else
        {
            from = from + " LEFT JOIN " + tablename_LanguagesIso + " slang ON slang.LanguageCodeISO=s.LanguageIso ";
        }
        // Joins on StateCountyCode, the same abbreviation-plus-FIPS value that rcb_birth_county
        // stores.
        from = from + " LEFT JOIN " + tablename_Counties + " county ON county.StateCountyCode=sr.BirthCounty ";
        from = from + " LEFT JOIN " + tablename_static_RalvoBex_schools + " school ON school.schoolID=s.ExpectedTransferSchool ";
        from = from + " LEFT JOIN " + tablename_static_RalvoBex_LEAs + " edorg ON edorg.LEA_ID=s.ExpectedTransferEducationOrganization ";
        // The district table is joined twice under different aliases, once for the expected
        // transfer district and once for the resident district.
        from = from + " LEFT JOIN " + tablename_static_RalvoBex_LEAs + " resedorg ON resedorg.LEA_ID=s.ResidentEducationOrganization ";
        // StudentID here is either "0" or text that parsed as a long.
        string Where = " WHERE s.StudentID = " + StudentID + ";";
        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(Select + from + Where);
        // The summer attendance placeholder changes only when a row is found. Otherwise it keeps
        // the visibility it already had.
        if (dt.Rows.Count > 0)
        {
            // Update front end for summer school view
            string dbbuildingnumber = dt.Rows[0]["DbBuildingNumber"].ToString();
            string currentSqlYearSession = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            if (Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString()), dbbuildingnumber, currentSqlYearSession))
            {
                ph_attendance_summer.Visible = true;
            }
            else
            {
                ph_attendance_summer.Visible = false;
            }
        }
        // Returns the table even when it is empty, so callers must check the row count themselves.
        return dt;
    }
}
