/*
 * Handles the postback events of a student data user control: editing a grid of per-student custom
 * fields, filling search combo boxes for students, contacts and languages, reading lookup tables,
 * and reloading the page's panels when the grade filter or the selected student changes. A custom
 * field save compares the row's stored update timestamp with the one carried in the grid before
 * updating, and inserts a row when none exists yet. Two private helpers run parameterized MySQL
 * statements, the non-query one inside a committed transaction. The grade and student handlers set
 * Session["studentID"] and pStuIDNum first, then call LoadStudentInfo and a fixed sequence of
 * loaders that read that state.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TelmeLio;
using GalmeNia;
using PrireTia;
using NorleTro;
using TalveLia;
using ZENRETIXMsg;
using ZENRETIXHealth;
using Telerik.Web.UI;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Sets the edit index and rebinds the grid, then shapes the row's edit controls by field data
    /// type: 1 is a sized character box, 2 is a 10-character integer box, 3 is a 10-character box
    /// with the date placeholder shown, and 10 hides the textbox and shows the dropdown.
    /// </summary>
    protected void gv_custom_fields_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_custom_fields.EditIndex = e.NewEditIndex;
        LoadStudentCustomFields();

        // The row is looked up only after LoadStudentCustomFields has rebound the grid with
        // EditIndex set, because only then does the row hold the edit template's controls that the
        // FindControl calls below rely on.
        GridViewRow row = gv_custom_fields.Rows[gv_custom_fields.EditIndex];

        // This textbox is a text box or a date box depending on the databox type
        TextBox txt_column_value = (TextBox)row.FindControl("txt_column_value");

        string txt_column_value_ClientID = txt_column_value.ClientID.ToString();

        DropDownList ddl_custom_field_student_data = (DropDownList)row.FindControl("ddl_custom_field_student_data");

        txt_column_value.Focus();

        PlaceHolder ph_date = (PlaceHolder)row.FindControl("ph_date");

        HiddenField hdn_data_type = (HiddenField)row.FindControl("hdn_data_type");
        string hdn_data_type_ClientID = hdn_data_type.ClientID.ToString();
        // Passes the rendered ClientIDs of both the textbox and the hidden data type field to the
        // client-side ValidateCustomData call, so the script gets both elements when the box loses
        // focus.
        txt_column_value.Attributes.Add("onblur", "return ValidateCustomData('" + txt_column_value_ClientID + "', '" + hdn_data_type_ClientID + "');");
        // Convert.ToInt32 throws if the hidden value is not numeric; a type other than 1, 2, 3 or
        // 10 matches no case, so control visibility stays as the template renders it.
        int dataType = Convert.ToInt32(hdn_data_type.Value);
        switch (dataType)
        {
            // Text box (character)
            case 1:
                HiddenField hdn_data_length = (HiddenField)row.FindControl("hdn_data_length");
                // The field's defined length sets both the visible width and the input cap, so a
                // length of 25 gives a 25-column box that accepts at most 25 characters.
                int dataLength = Convert.ToInt32(hdn_data_length.Value);
                txt_column_value.Columns = dataLength;
                txt_column_value.MaxLength = dataLength;
                txt_column_value.Visible = true;
                ddl_custom_field_student_data.Visible = false;
                ph_date.Visible = false;
                break;
            // Text box (integer)
            case 2:
                txt_column_value.Columns = 10;
                txt_column_value.MaxLength = 10;
                txt_column_value.Visible = true;
                ddl_custom_field_student_data.Visible = false;
                ph_date.Visible = false;
                break;
            // Date box
            case 3:
                // Same 10-character box as integers, but ph_date is shown next to it for date
                // entry.
                txt_column_value.Columns = 10;
                txt_column_value.MaxLength = 10;
                txt_column_value.Visible = true;
                ddl_custom_field_student_data.Visible = false;
                ph_date.Visible = true;
                break;
            // Drop down box
            case 10:
                // Preselects the dropdown item whose value equals the stored text; a stored value
                // missing from the list's values can make this assignment throw.
                ddl_custom_field_student_data.SelectedValue = txt_column_value.Text;
                txt_column_value.Visible = false;
                ddl_custom_field_student_data.Visible = true;
                ph_date.Visible = false;
                break;
        }
    }
    protected void gv_custom_fields_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = gv_custom_fields.Rows[gv_custom_fields.EditIndex];
        // Setting EditIndex to -1 leaves edit mode, and the reload rebinds every row with the
        // read-only template.
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();
    }
    /// <summary>
    /// Saves one custom field value: an existing row is updated only if its UpdateDate still
    /// matches the timestamp the grid row carries, a mismatch alerts the user and highlights the
    /// row, and a missing row is inserted.
    /// </summary>
    protected void gv_custom_fields_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // Assumes the session still holds a CurrentUserSettings object; if it has expired the cast
        // yields null and reading UserName throws.
        string CurrentUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        GridViewRow row = gv_custom_fields.Rows[e.RowIndex];
        // Kept so a concurrency failure can record which grid row to highlight.
        long rowIndex = row.RowIndex;
        // Reset hidden field back to -1 in case user hit update multiple times on one row
        hdn_concurrency_custom_fields.Value = "-1";

        // GridView fields
        string customFieldNumber = Convert.ToInt64(((TextBox)row.FindControl("txt_custom_field_number")).Text).ToString();
        string columnValue = ((TextBox)row.FindControl("txt_column_value")).Text;
        int dataType = Convert.ToInt32(((HiddenField)row.FindControl("hdn_data_type")).Value);
        DropDownList ddl_custom_field_student_data = (DropDownList)row.FindControl("ddl_custom_field_student_data");
        // Dropdown fields keep their value in the dropdown, since the textbox is hidden for type
        // 10 in RowEditing.
        if (dataType == 10)
        {
            columnValue = ddl_custom_field_student_data.SelectedValue;
        }
        // This timestamp is compared with the query result as plain text, so both must be
        // formatted the same way for an unchanged row to match.
        string updateDate = ((TextBox)row.FindControl("txt_update_date")).Text;

        // Concurrency Check
        string CustomFields_StudentData = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
        // DATE_FORMAT renders month and day without leading zeros, a four-digit year, 24-hour time
        // and an AM/PM marker, so the value can be compared as a string with the grid's text.
        DataTable checkConcurrencyDT = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + CustomFields_StudentData + 
            " WHERE CustomFieldNum = " + customFieldNumber + 
            " AND StuRefNum = " + pStuRefNum + ";");

        // If row already exists, it will update the status since it was just making sure it exists
        if(checkConcurrencyDT.Rows.Count > 0)
        {
            // Only the first returned row is used for the comparison.
            string theUpdateDate = checkConcurrencyDT.Rows[0]["UpdateDate"].ToString();

            // If The Update date has not changed, than we can update because no one took the data
            if(updateDate == theUpdateDate)
            {
                // UpdateDate is set to NOW(), so any later save carrying the old timestamp fails
                // the comparison above and is rejected.
                RunParameterizedNonQuery(
                    "UPDATE " + CustomFields_StudentData + " SET " +
                    "DataField = @dataField , " +
                    "UpdateUsername = @updateUsername , " +
                    "UpdateDate = NOW() " +
                    "WHERE CustomFieldNum = @customFieldNum" +
                    " AND StuRefNum = @stuRefNum;",
                    new MySql.Data.MySqlClient.MySqlParameter("@dataField", columnValue),
                    new MySql.Data.MySqlClient.MySqlParameter("@updateUsername", CurrentUser),
                    new MySql.Data.MySqlClient.MySqlParameter("@customFieldNum", customFieldNumber),
                    new MySql.Data.MySqlClient.MySqlParameter("@stuRefNum", pStuRefNum));
            }
            // Concurrency problem. Data was updated by another user. Don't update the data and inform the user
            else
            {
                // Display message
                ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

                // Create Hidden Field to be used for applying background color to update on row load
                hdn_concurrency_custom_fields.Value = rowIndex.ToString();

                // hdn_concurrency_custom_fields is set before this rebind so the row load can
                // color the conflicting row; returning here skips the update path's own rebind at
                // the end.
                gv_custom_fields.EditIndex = -1;

                LoadStudentCustomFields();
                return;
            }
        }
        else
        {

            // The positional VALUES list depends on the table having exactly these five columns in
            // this order: field number, student reference, data, user name and update date.
            RunParameterizedNonQuery("INSERT INTO " + CustomFields_StudentData + " VALUES(@customFieldNum, @stuRefNum, @dataField, @updateUsername, NOW())",
                new MySql.Data.MySqlClient.MySqlParameter("@customFieldNum", customFieldNumber),
                new MySql.Data.MySqlClient.MySqlParameter("@stuRefNum", pStuRefNum),
                new MySql.Data.MySqlClient.MySqlParameter("@dataField", columnValue),
                new MySql.Data.MySqlClient.MySqlParameter("@updateUsername", CurrentUser));
        }
        // Reached after either a successful update or an insert; leaves edit mode and shows the
        // saved value.
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();

    }
    /// <summary>
    /// Opens its own connection for each call and runs the single statement inside a transaction;
    /// if ExecuteNonQuery throws, Commit is never reached and the transaction is disposed
    /// uncommitted.
    /// </summary>
    private static void RunParameterizedNonQuery(string sql, params MySql.Data.MySqlClient.MySqlParameter[] parameters)
    {
        using (var conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString()))
        {
            conn.Open();
            using (var transaction = conn.BeginTransaction())
            using (var cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, conn, transaction))
            {
                cmd.Parameters.AddRange(parameters);
                cmd.ExecuteNonQuery();
                transaction.Commit();
            }
        }
    }
    /// <summary>
    /// The data adapter opens and closes the still-closed connection itself during Fill, so no
    /// explicit Open is needed here.
    /// </summary>
    private static DataTable RunParameterizedQuery(string sql, params MySql.Data.MySqlClient.MySqlParameter[] parameters)
    {
        using (var conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString()))
        using (var cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, conn))
        {
            cmd.Parameters.AddRange(parameters);
            DataTable dt = new DataTable();
            using (var adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
            {
                adapter.Fill(dt);
            }
            return dt;
        }
    }
    /// <summary>
    /// Maps the grade filter to a student loader: the two flags after the search expression are
    /// true/true for "All", true/false for "All Active" and false/true for "All Inactive", each
    /// from the district or the building by login; "Adults" loads grade "98" and any other value is
    /// passed on as a grade code.
    /// </summary>
    protected DataTable LoadStudents(string limit,string expression, string grade)
    {
        DataTable dt;
        switch(grade)
        {
            case "All":
                if(PrireTia.Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(true, limit, expression, true, true);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(true, limit, expression, true, true);
                }
            break;
        case "All Active":
            if(PrireTia.Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(true, limit, expression, true, false);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(true, limit, expression, true, false);
            }
            break;
        case "All Inactive":
            if(PrireTia.Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(true, limit, expression, false, true);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(true, limit, expression, false, true);
            }
            break;
        case "Adults":
            dt = Student.LoadStudentNamesByGrade("98", limit, expression, false);
            break;
        default:
            dt = Student.LoadStudentNamesByGrade(grade, limit, expression, true);
            break;
        }

        // Refreshes the students update panel so a partial postback re-renders it.
        update_panel_students.Update();

        return dt;
    }
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Builds the text "LIMIT 150", capping each combo search at 150 rows.
        string limit = "LIMIT " + ((short)150).ToString();
        string expression = Common_thread_safe.StringCleaner(e.Text);

        // Student search honors the current grade filter, while the contact tab's student search
        // below always uses "All".
        DataTable dt = LoadStudents(limit, expression, ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }
    protected void wc_students_contact_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + ((short)150).ToString();
        string expression = Common_thread_safe.StringCleaner(e.Text);

        DataTable dt = LoadStudents(limit, expression, "All");

        wc_students_contact.DataTextField = "FullName";
        wc_students_contact.DataValueField = "StudentID";
        wc_students_contact.DataSource = dt;
        wc_students_contact.DataBind();
    }
    protected void wc_contact_names_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + ((short)150).ToString();
        string expression = Common_thread_safe.StringCleaner(e.Text);

        // Contacts matching the typed text; for contact type "1" the list is then narrowed.
        DataTable dt = Contact.LoadContacts(limit, expression);

        // For contact type "1", drops every family that already has a type-1 record in
        // dt_ContactTable other than the current contact's; if the student has type-1 records for
        // families 12 and 40 and the current contact is 12, family 40 is removed from the results.
        if(ddl_contact_type.SelectedValue == "1")
        {
            // Load ContactTable For Checking Lives With Status
            long currentFamRefNum = Convert.ToInt64(lbl_contact_famrefnum.Text);
            // The filter is built from a parsed long, so only a number is placed in the Select
            // expression.
            DataRow[] rows = dt_ContactTable.Select("FamRefNum <> " + currentFamRefNum.ToString() + " AND RecordType = 1");

            if(rows.Length > 0)
            {
                // DELETE ROWS FROM RADCOMBOBOX
                foreach(DataRow r in rows)
                {
                    Int64 dtFamRefNum = Convert.ToInt64(r["FamRefNum"]);
                    for(int i = 0; i < dt.Rows.Count; i++)
                    {
                        Int64 dtFamRefNumComboBox = Convert.ToInt64(dt.Rows[i]["FamRefNum"]);

                        if(dtFamRefNum == dtFamRefNumComboBox)
                        {
                            // Delete only marks the row, so the indices stay stable during the
                            // inner loop; AcceptChanges after each outer pass removes the marked
                            // rows before the next pass reads values again.
                            dt.Rows[i].Delete();
                        }
                    }
                    dt.AcceptChanges();
                }
            }
        }
        // The combo's value is the family reference number and its text is the contact name.
        wc_contact_names.DataValueField = "FamRefNum";
        wc_contact_names.DataTextField = "ContactName";
        wc_contact_names.DataSource = dt;
        wc_contact_names.DataBind();
    }
    /// <summary>
    /// Searches languages by name or code and keeps only those valid for the session year: a null
    /// start or end year leaves that side open, so a language whose StartYearAsOfFall is above the
    /// session year is left out.
    /// </summary>
    protected void wc_language_contact_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string tablename = "static_languages_mn";
        short nextyear = Convert.ToInt16(Session["schoolSpecsYear"]);
        string limitStatement = "LIMIT " + ((short)150).ToString();
        string expression = e.Text;
        // The same parameter is used for both LIKE tests, and the typed text is wrapped in % so it
        // matches anywhere within the name or code.
        string whereStatement = " WHERE (LanguageNameMN like @expression or LanguageCodeMN like @expression)";

        DataTable dt = RunParameterizedQuery(
            "SELECT CAST(LanguageCodeMN AS CHAR) AS languageCode , " +
            "LanguageNameMN as languageDesc " +
            "FROM " + tablename + " " + whereStatement +
            " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + nextyear + ") " +
            " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + nextyear + ") " +
            "ORDER BY LanguageNameMN " + limitStatement + ";",
            new MySql.Data.MySqlClient.MySqlParameter("@expression", "%" + expression + "%"));

        wc_language.DataSource = dt;
        wc_language.DataValueField = "languageCode";
        wc_language.DataTextField = "languageDesc";
        wc_language.DataBind();
    }
    protected void btn_add_early_education_Click(object sender, EventArgs e)
    {
        // Reloads early education data with the flag set to true for the add button.
        LoadStudentEarlyEducationData(true);
    }

    /// <summary>
    /// This and the following lookup loaders each read one static table and return its code and
    /// name columns unfiltered, for binding to dropdowns.
    /// </summary>
    protected DataTable LoadEarlyEducationProgramNames()
    {
        string tablename = "static_earlyeducationprogramname_mn";

        DataTable dt_Programs = DataAccess.RunSqlQuerywithDataTable(
            "SELECT ProgramCode, ProgramName FROM " + tablename + ";");

        return dt_Programs;
    } 
    protected DataTable LoadEarlyEducationFeeStatus()
    {
        string tablename = "static_earlyeducationfeestatus_mn";

        DataTable dt_Programs = DataAccess.RunSqlQuerywithDataTable(
            "SELECT FeeCode, FeeName FROM " + tablename + ";");

        return dt_Programs;
    }
    protected DataTable LoadSIFRelationshipToStudent()
    {
        string tablename = "static_relationshiptostudent_sif";

        DataTable dt_Types = DataAccess.RunSqlQuerywithDataTable(
            "SELECT TypeCode, TypeName FROM " + tablename + ";");

        return dt_Types;
    }
    protected DataTable LoadSIFEducationBackground()
    {
        string tablename = "static_educationbackground_sif";

        DataTable dt_Background = DataAccess.RunSqlQuerywithDataTable(
            "SELECT BackgroundCode, BackgroundName FROM " + tablename + ";");
        
        return dt_Background;
    }
    protected DataTable LoadEmploymentStatus()
    {
        string tablename = "static_earlyeducationemploymentstatus_mn";

        DataTable dt_Employment = DataAccess.RunSqlQuerywithDataTable(
            "SELECT EmploymentCode, EmploymentName FROM " + tablename + ";");

        return dt_Employment;
    }
    protected DataTable LoadClassroomParticipation()
    {
        string tablename = "static_earlyeducationclassroomparticipationtype_mn";

        DataTable dt_Participation = DataAccess.RunSqlQuerywithDataTable(
            "SELECT ParticipationCode, ParticipationName FROM " + tablename + ";");

        return dt_Participation;
    }
    /// <summary>
    /// The economic indicator dropdown is bound only when the current building's license state is
    /// "MN"; for other states it is left unchanged.
    /// </summary>
    protected void LoadEconomicIndicator()
    {
        SchoolSpecifications schoolSpecs = Lic_Specs.CurrentBuildingSpecs();

        if(schoolSpecs.lic_State.Equals("MN"))
        {
            DataTable dt = Student.LoadEconomicIndicator_MN();
            ddl_econ_ind.DataTextField = "text";
            ddl_econ_ind.DataValueField = "value";
            ddl_econ_ind.DataSource = dt;
            ddl_econ_ind.DataBind();
        }

    }

    /// <summary>
    /// Loads the list for the grade filter and returns the first StudentID, or "" if nothing was
    /// found; an empty "All" result falls back to adults (grade "98"), and an empty "All Active" or
    /// "All Inactive" result falls back to adults and then to every student.
    /// </summary>
    protected string LoadStudents()
    {
        DataTable dt;
        string grade = ddl_grades.SelectedValue;
        switch (grade)
        {
            case "All":
                if(PrireTia.Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(true, true, true);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(true, true, true);
                }
                
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;

        case "All Active":
            if(PrireTia.Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(true, true, false);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(true, true, false);
            }
            
            if (dt.Rows.Count == 0)
            {
                dt = Student.LoadStudentNamesByGrade("98", false);
                if (dt.Rows.Count == 0)
                {
                    // Switches the filter to "All" so the saved preference and the dropdown color
                    // match the list actually loaded.
                    ddl_grades.SelectedValue = "All";

                    if(PrireTia.Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(true, true, true);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(true, true, true);
                    }
                }
                   
            }
            break;
        case "All Inactive":
            if(PrireTia.Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(true, false, true);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(true, false, true);
            }
            if (dt.Rows.Count == 0)
            {
                dt = Student.LoadStudentNamesByGrade("98", false);
                if (dt.Rows.Count == 0)
                {
                    ddl_grades.SelectedValue = "All";
                    if(PrireTia.Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(true, true, true);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(true, true, true);
                    }
                }
                    
            }
            break;
        case "Adults":
            dt = Student.LoadStudentNamesByGrade("98", false);

            break;
        default:
            // Any other filter value is treated as a grade code.
            dt = Student.LoadStudentNamesByGrade(grade, true);
            break;
        }

        // Save the current grade as the default grade preference
        Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1,"DefaultGrades_CurrentGrade", ddl_grades.SelectedValue);
        update_panel_students.Update();
        // The first row of the loaded list becomes the student shown after a grade change.
        if(dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }

	}
    /// <summary>
    /// Colors each grade option by its text ("All Active" cyan, "All Inactive" tomato red, others
    /// white), then sets the dropdown's own background from the grade passed in.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach (ListItem item in ddl_grades.Items)
        {
            switch (item.Text)
            {
                case "All Active":
                    item.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    item.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    item.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }
    /// <summary>
    /// Picks the first student of the new grade list, stores it in pStuIDNum, the combo and the
    /// session, and loads that student's info before the other panels so they all read the same
    /// student; an empty list stores "".
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string StudentID = LoadStudents();
        pStuIDNum = StudentID;
        wc_students.SelectedValue = StudentID;
        Session["studentID"] = StudentID;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        LoadStudentInfo();

        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        var conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

        // The direct admissions panel shows only for grades 11 and 12; because of &&, IsDamEnabled
        // runs only when the first two tests pass.
        ph_direct_admissions.Visible = ObvaDor.Ralsavio.IsDAMReadyForTheYear(schoolSpecsYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && ObvaDor.Ralsavio.IsDamEnabled(conn, currentSQLYear, out bool lcproviewExists);

        StudentOrAdultRecord();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadStudentBusInfo();
        LoadBusInfo();
        // Edit indexes are reset so the new student's grids do not open a row in edit mode left
        // over from the previous student.
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();
        LoadStudentMarssData(true, false);
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();
        LoadSpecialEdHistory();
        LoadProgramHistory();
        LoadNeglectedOrDelinquentServices();
        LoadResponsibilityRecords();
        LoadDigitalEquity();
        LoadStudentLunchTransactions();
        LoadServiceHoursForStudent();
        LoadCrisisEvents();
        wc_students.Focus();
    }
    protected void ddl_student_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        var conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

        // Recomputes the direct admissions panel for the newly chosen grade, using the same test
        // as the selection handlers.
        ph_direct_admissions.Visible = ObvaDor.Ralsavio.IsDAMReadyForTheYear(schoolSpecsYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && ObvaDor.Ralsavio.IsDamEnabled(conn, currentSQLYear, out bool lcproviewExists);

        StudentOrAdultRecord();
    }
    /// <summary>
    /// Grade "98" shows the adult placeholder, grade "0" shows the student placeholder, and any
    /// other grade hides both.
    /// </summary>
    protected void StudentOrAdultRecord()
    {
        if (ddl_student_grade.SelectedValue != "98")
        {
            ph_adult_record.Visible = false;
            ph_student_record.Visible = false;
            if (ddl_student_grade.SelectedValue == "0")
            {
                ph_adult_record.Visible = false;
                ph_student_record.Visible = true;
            }
            else
            {
                ph_adult_record.Visible = false;
                ph_student_record.Visible = false;
            }
        }
        else
        {
            ph_adult_record.Visible = true;
            ph_student_record.Visible = false;
        }
    }
    protected void ddl_zenretix_building_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The move-up check is for the session year plus one.
        short nextyear = Convert.ToInt16(Convert.ToInt16(Session["schoolSpecsYear"]) + 1);
        short buildingNumFrom = Convert.ToInt16(ddl_zenretix_building_number.SelectedValue);
        // Advisors are reloaded for the chosen building before the move-up flag is set.
        LoadAdvisors(buildingNumFrom);

        // Check the calender table to see if anything is pending in the building to be moved up.
        if (SqlGenericFunctions.HasBuildingMoveUpOccurred(buildingNumFrom, nextyear))
        {
            // hdn_BuildingHasBeenMovedUp becomes "1" or "0" from the move-up check.
            hdn_BuildingHasBeenMovedUp.Value = "1";
        }
        else
        {
            hdn_BuildingHasBeenMovedUp.Value = "0";
        }
    }
    /// <summary>
    /// Both selection handlers call this after LoadStudentContacts, so the contact type options
    /// reflect the contacts just loaded.
    /// </summary>
    protected void CheckForExistingContactTypes()
    {
        // Only lets there be one guardian and one emergency contact
        if (dt_ContactTable.Select("RecordType = 7").Length != 0)
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("7"));
        }
        if (dt_ContactTable.Select("RecordType = 8").Length != 0)
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
        }
    }
    /// <summary>
    /// A non-empty selection becomes the current student in the session and pStuIDNum; an empty one
    /// puts the combo back on the session's student, which must then be present. The loaders that
    /// follow then refresh every panel.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string studentid = wc_students.SelectedValue;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        if (studentid != "")
        {
            Session["studentID"] = studentid;
            pStuIDNum = studentid;
            wc_students.Text = "";
            wc_students.Focus();
        }
        else
        {
            // Reads the session's student ID; a missing entry makes ToString throw here.
            wc_students.SelectedValue = Session["studentID"].ToString();
            wc_students.Focus();
        }
        LoadStudentInfo();


        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        var conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

        ph_direct_admissions.Visible = ObvaDor.Ralsavio.IsDAMReadyForTheYear(schoolSpecsYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && ObvaDor.Ralsavio.IsDamEnabled(conn, currentSQLYear, out bool lcproviewExists);

        StudentOrAdultRecord();
        // Contact types are reloaded before CheckForExistingContactTypes, which then removes the
        // guardian and emergency options if those records already exist.
        LoadContactTypes();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
        LoadStudentBusInfo();
        LoadBusInfo();
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();
        LoadStudentMarssData(true, false);
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();
        LoadSpecialEdHistory();
        LoadProgramHistory();
        LoadNeglectedOrDelinquentServices();
        LoadResponsibilityRecords();
        LoadDigitalEquity();
        LoadStudentLunchTransactions();
        LoadServiceHoursForStudent();
        LoadCrisisEvents();

        // This if for when student data page is opened anywhere there is an adult that has a sibling. When it loads the student contact, 
        // it will fire event for contact_type_change which will flip the contact record t typ 1 or respective adult (x8) which was not what is 
        // wanted. What is being wanted is to open up respective contact record for student. 
        string famrefnum = lbl_contact_famrefnum.Text;
        string txt_student_id_value = txt_student_id.Text;

        // A family reference of "0" leaves both contact combos unchanged.
        if(famrefnum != "0")
        {
            wc_contact_names.SelectedValue = famrefnum;
            wc_students_contact.SelectedValue = txt_student_id_value;
        }

        wc_students.Focus();
    }
    protected void e_btn_add_row_marss(object sender, EventArgs e)
    {
        // The add-row button reloads MARSS data with the second flag set to true.
        LoadStudentMarssData(true, true);
    }
}
