/*
 * Backs an ASP.NET page where an authorized user maintains health custom fields for the current
 * school year and building. Each field is stored as a master description row plus a per-year
 * listing row, joined on CustomFieldNum. Page_Load checks access and, on the first request, adds
 * year-independent fields to this year's listing and binds the RadGrid through LoadCustomFields.
 * Grid commands in rg_CustomFields_ItemCommand route to insert, edit, update, delete and cancel
 * handlers, drag-and-drop reorders rows, and btn_import copies last year's year-specific fields
 * forward. Deletes, saves and drops end by renumbering SortOrder from 1 through SaveSortOrder and
 * rebinding. View state flags carry, between postbacks, whether a medication or allergy table
 * exists and whether a row is being edited.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing;
using System.Net.Mail;
using Telerik.Web.UI;
using System.Linq;

public partial class health_custom_field_definitions : System.Web.UI.Page
{
    /// <summary>
    /// True when the last LoadCustomFields found a DataType 4 (Med Table) row. It is kept in view
    /// state so it survives postbacks. RowUpdating and the import read it to refuse a second
    /// medication table.
    /// </summary>
    public bool pHasMeds
    {
        //fill pHasMeds with the value from view state
        get
        {
            // Before the first LoadCustomFields nothing is stored under this key, so the unset
            // value reads as false instead of failing the bool cast.
            if (ViewState["pHasMeds"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["pHasMeds"];
            }
        }
        set
        {
            ViewState["pHasMeds"] = value;
        }
    }

    /// <summary>
    /// True when the last LoadCustomFields found a DataType 5 (Allergy Table) row. It uses the same
    /// view state pattern as pHasMeds and is read by the same duplicate checks.
    /// </summary>
    public bool pHasAllergy
    {
        //fill pHasAllergy with the value from view state
        get
        {
            if (ViewState["pHasAllergy"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["pHasAllergy"];
            }
        }
        set
        {
            ViewState["pHasAllergy"] = value;
        }
    }

    /// <summary>
    /// Set by the Edit command and cleared by Update and Cancel. While it is true, RowUpdating
    /// bypasses the duplicate medication and allergy checks, so an existing table field can be
    /// saved again without being rejected as a second table.
    /// </summary>
    public bool pIsEditing
    {
        //fill pIsEditing with the value from view state
        get
        {
            if (ViewState["pIsEditing"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["pIsEditing"];
            }
        }
        set
        {
            ViewState["pIsEditing"] = value;
        }
    }

    /// <summary>
    /// Key of the row last picked for Edit or Delete, kept as a string. It reads "0" when nothing
    /// has been picked, the same value the blank insert row carries as its CustomFieldNum.
    /// </summary>
    public string pCustomFieldNum
    {
        get
        {
            if (ViewState["pCustomFieldNum"] == null)
            {
                return "0";
            }
            else
            {
                return (string)ViewState["pCustomFieldNum"];
            }
        }
        set
        {
            ViewState["pCustomFieldNum"] = value;
        }
    }

    /// <summary>
    /// Access needs UserID -1 or privilege 5; anyone else is redirected to NotAuth.aspx. Setup runs
    /// only on the first request, because on postbacks the grid and the flags come back from view
    /// state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        CurrentUserSettings currentUserSettings = CurrentUserSettings.GetCurrentUserSettings();
        int num = currentUserSettings.UserID;
        if (num == -1 || CurrentUserSettings.GetCurrentUserPriv(5))
        {
            if (!Page.IsPostBack)
            {
                // Shows exactly one of the two panels, depending on whether the session is logged
                // into a district.
                if (!Lic_Specs.LoggedIntoDistrict())
                {
                    pnl_notindistrict.Visible = true;
                    pnl_indistrict.Visible = false;
                }
                else
                {
                    pnl_notindistrict.Visible = false;
                    pnl_indistrict.Visible = true;
                    return;
                }

                // The sync has to run before LoadCustomFields because the grid query inner-joins
                // this year's listing. A year-independent field that has no listing row for this
                // year would otherwise be missing from the grid.
                SyncMasterYearlyRecords();
                LoadCustomFields(false);
                // Exposes a maximum field length of 1000 to the page through a hidden field. The
                // short is formatted as the text "1000".
                hdn_max_field_length.Value = ((short)1000).ToString();
            }
        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }
    }

    /// <summary>
    /// Gives this year's listing a row for each year-independent field (Permanence 2) that does not
    /// have one yet, so such fields carry into every year. When last year's listing table exists,
    /// its IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration and SortOrder are
    /// copied. Where last year had no row, those values are 0, and if the table itself does not
    /// exist all four start at 0.
    /// </summary>
    protected void SyncMasterYearlyRecords()
    {
        string masterTable = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string yearTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        string lastYearTable = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("HealthCustomFields_TableListing");

        string fetchCommand = "";
        if(SqlGenericFunctions.TableExists(lastYearTable))
        {
            // The LEFT JOIN keeps fields that were absent last year, and IFNULL turns their
            // missing values into 0. Example: field 12, listed last year at SortOrder 4 as
            // current, is inserted this year as (12, True, …, 4). The NOT IN clause keeps the step
            // from adding a second row for a field already listed.
            fetchCommand = "SELECT cftd.CustomFieldNum, IFNULL(cftl.IsCurrentYear,0) AS WasOnLastYear, IFNULL(cftl.IsStudentSubmission,0) AS IsStudentSubmissionLastYear, IFNULL(cftl.IsRequiredDuringRegistration,0) AS IsRequiredDuringRegistrationLastYear, IFNULL(cftl.SortOrder,0) AS SortOrderLastYear FROM " + masterTable + " cftd LEFT JOIN " + lastYearTable + " cftl ON cftl.CustomFieldNum=cftd.CustomFieldNum WHERE cftd.Permanence = 2 AND cftd.CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + yearTable + ");";
        }
        else
        {
            fetchCommand = "SELECT cftd.CustomFieldNum, 0 AS WasOnLastYear, 0 AS IsStudentSubmissionLastYear, 0 AS IsRequiredDuringRegistrationLastYear, 0 AS SortOrderLastYear FROM " + masterTable + " cftd WHERE cftd.Permanence = 2 AND cftd.CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + yearTable + ");";
        }

        DataTable fetchResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(fetchCommand);
        // With no missing fields the result is empty and nothing is written, so running the sync
        // on every first load leaves an already synced year unchanged.
        if(fetchResults.Rows.Count > 0)
        {
            string updateQuery = "";
            for (int i = 0; i < fetchResults.Rows.Count; i++)
            {
                int customFieldNum = Convert.ToInt32(fetchResults.Rows[i]["CustomFieldNum"]);
                bool isCurrentYear = Convert.ToBoolean(fetchResults.Rows[i]["WasOnLastYear"]);
                bool isStudentSubmission = Convert.ToBoolean(fetchResults.Rows[i]["IsStudentSubmissionLastYear"]);
                bool isRequiredDuringRegistration = Convert.ToBoolean(fetchResults.Rows[i]["IsRequiredDuringRegistrationLastYear"]);
                int sortOrder = Convert.ToInt32(fetchResults.Rows[i]["SortOrderLastYear"]);

                // The booleans concatenate as True or False, which MySQL reads as TRUE and FALSE
                // literals. Each statement ends in a semicolon, so one RunNonQueryTransaction call
                // sends the whole batch.
                updateQuery = updateQuery + "INSERT INTO " + yearTable + " (CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, UpdateDate) VALUES(" + customFieldNum + ", " + isCurrentYear + ", " + isStudentSubmission + ", " + isRequiredDuringRegistration + ", " + sortOrder + ", Now());";
            }

            TelmeLio.DataAccess.RunNonQueryTransaction(updateQuery);
        }
    }

    /// <summary>
    /// Refill Master Custom Field List
    /// </summary>
    protected void LoadCustomFields(bool add_row)
    {
        // Reads every field joined with its current-year listing row, ordered current-year first,
        // then by SortOrder, then by name, and binds the result to the grid. The CASE expressions
        // turn DataType codes 1–5 and 10 and Permanence codes 1 and 2 into display text, and give
        // blank text for any other code. Fields without a current-year listing row are dropped by
        // the inner join.
        string table_descriptions = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string table_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");

        string sql_command = "" +
            "SELECT m.CustomFieldNum , m.Year , m.ColumnName , " +
                "m.AdditionalInformation , m.DataType , " +
                "(CASE WHEN m.DataType = 1 THEN 'Text' WHEN m.DataType = 2 THEN 'Numeric' WHEN m.DataType = 3 THEN 'Date' WHEN m.DataType = 4 THEN 'Med Table' WHEN m.DataType = 5 THEN 'Allergy Table' WHEN m.DataType = 10 THEN 'Yes/No' ELSE '' END) AS DataTypeDesc , " +
                "m.Length , m.Permanence , " +
                "(CASE WHEN m.Permanence = 1 THEN 'Year-specific' WHEN m.Permanence = 2 THEN 'Year-independent' ELSE '' END) AS PermanenceDesc , " +
                "DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster , " +
                "y.IsCurrentYear , y.SortOrder , " +
                "y.SkipToQuestion , y.IsHealthHistory, " +
                "DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly " +
            "FROM " + table_descriptions + " m " +
            "JOIN " + table_listing + " y " +
            "ON m.CustomFieldNum = y.CustomFieldNum " +
            "ORDER BY " +
                "y.IsCurrentYear DESC , " +
                "y.SortOrder , " +
                "m.ColumnName;";

        DataTable custom_fields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_command);

        // IsLinked is computed here and not stored. A row is marked "True" when its SortOrder
        // falls inside the skip range of any row.
        custom_fields.Columns.Add("IsLinked", Type.GetType("System.String"));
        List<int> IndexesToIgnore = new List<int>();
        foreach (DataRow row in custom_fields.Rows)
        {
            int sortOrder = Convert.ToInt32(row["SortOrder"].ToString());
            int skipTo = Convert.ToInt32(row["SkipToQuestion"].ToString());

            // A row at SortOrder s with SkipToQuestion k > s marks positions s through k-1; the
            // row itself is included and k is not. Example: SortOrder 3 skipping to 6 adds 3, 4
            // and 5, so those rows show IsLinked True and row 6 stays False. A SkipToQuestion of
            // 0, or a target at or below the row's own position, adds nothing.
            if (skipTo > 0 && sortOrder < skipTo)
            {
                for (int index = sortOrder; index < skipTo; index++)
                {
                    IndexesToIgnore.Add(index);
                }
            }
        }

        foreach (DataRow row in custom_fields.Rows)
        {
            int sortOrder = Convert.ToInt32(row["SortOrder"].ToString());

            // The list can hold the same position more than once when ranges overlap. Contains
            // still gives a plain yes or no.
            if (IndexesToIgnore.Contains(sortOrder))
            {
                row["IsLinked"] = "True";
            }
            else
            {
                row["IsLinked"] = "False";
            }
        }

        // For an insert, a blank row is appended with CustomFieldNum 0, Text type, length 10,
        // year-specific permanence and a SortOrder one past the row count. Example: with 7
        // existing fields the blank row gets "8". The Edit and Delete columns are hidden while the
        // new row is open.
        if (add_row)
        {
            DataRow display_row = custom_fields.NewRow();
            display_row["CustomFieldNum"] = 0;
            display_row["Year"] = Convert.ToInt32(Session["schoolSpecsYear"]);
            display_row["IsCurrentYear"] = 0;
            display_row["ColumnName"] = "";
            display_row["AdditionalInformation"] = "";
            display_row["Length"] = "10";
            display_row["DataType"] = "1";
            display_row["Permanence"] = "1";
            display_row["SortOrder"] = (custom_fields.Rows.Count + 1).ToString();
            display_row["IsLinked"] = "False";
            custom_fields.Rows.Add(display_row);

            rg_CustomFields.DataSource = custom_fields;
            rg_CustomFields.DataBind();
            // EditIndexes is cleared so no existing row opens in edit mode next to the new row.
            rg_CustomFields.EditIndexes.Clear();
            rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_CustomFields.MasterTableView.Rebind();
        }
        else
        {
            rg_CustomFields.DataSource = custom_fields;
            rg_CustomFields.DataBind();

            int concurrency_custom_field = Convert.ToInt32(hdn_concurrency_custom_fields.Value);
        }

        // Both flags are recomputed from the full list on every load. Deleting the only DataType 4
        // or 5 field therefore clears its flag at the next reload.
        if (custom_fields.Select("DataType = 4").Any())
        {
            pHasMeds = true;
        }
        else
        {
            pHasMeds = false;
        }

        if (custom_fields.Select("DataType = 5").Any())
        {
            pHasAllergy = true;
        }
        else
        {
            pHasAllergy = false;
        }

        // Forces the custom field UpdatePanel to re-render in the response to a partial postback,
        // after the grid has been rebound.
        update_panel_custom_fields.Update();
    }

    /// <summary>
    /// Copies last year's year-specific fields (Permanence 1, Year equal to the current year minus
    /// 1) that are not in this year's listing and whose ColumnName is not already used by a
    /// current-year field. Each copy gets a new CustomFieldNum, a master row stamped with the
    /// current year and a listing row marked current-year. An alert reports whether anything was
    /// found, and the grid is reloaded in both cases.
    /// </summary>
    protected void btn_import_Click(object sender, EventArgs e)
    {
        string table_descriptions = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string last_year_table_listing = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        string current_year_table_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        int current_year = Convert.ToInt32(Session["schoolSpecsYear"]);
        int last_year = current_year - 1;

        string sql_command = "" +
            "SELECT td.CustomFieldNum " +
                ", tl.IsRequiredDuringRegistration " +
                ", tl.IsHealthHistory " +
                ", tl.RecordType " +
                ", tl.SkipToQuestion " +
                ", td.Year , td.ColumnName , td.AdditionalInformation , td.DataType , td.Length , td.Permanence , tl.SortOrder " +
            "FROM " + table_descriptions + " td " +
            "JOIN " + last_year_table_listing + " tl " +
            "ON td.CustomFieldNum = tl.CustomFieldNum " +
            "WHERE Year = " + last_year + " " +
            "AND Permanence = 1 " +
            "AND td.CustomFieldNum NOT IN " +
                "( " +
                    "SELECT CustomFieldNum FROM " + current_year_table_listing + " " +
                ") " +
            "AND ColumnName NOT IN " +
                "( " +
                    "SELECT ColumnName FROM " + table_descriptions + " WHERE Year = " + current_year + " " +
                ") " +
            "ORDER BY tl.SortOrder ASC;";

        DataTable custom_fields_to_import = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_command);
        int custom_fields_to_import_count = custom_fields_to_import.Rows.Count;

        if (custom_fields_to_import_count > 0)
        {
            bool customFieldsChangedFromLastYear;
            int currentMaxSortOrder;
            // The call also reports the highest current-year SortOrder. Its boolean result decides
            // below whether imported rows keep last year's positions or are appended at the end.
            customFieldsChangedFromLastYear = CheckIfCustomFieldsChangedFromLastYear(out currentMaxSortOrder);
            
            for (int i = 0; i < custom_fields_to_import_count; i++)
            {
                bool AddToCurrentYear = true;
                // A medication or allergy table is skipped when the current list already has one.
                // Both flags come from the last LoadCustomFields and are not changed inside this
                // loop.
                if (custom_fields_to_import.Rows[i]["DataType"].ToString() == "4" && pHasMeds == true)
                {
                    AddToCurrentYear = false;
                }

                if (custom_fields_to_import.Rows[i]["DataType"].ToString() == "5" && pHasAllergy == true)
                {
                    AddToCurrentYear = false;
                }
                if (AddToCurrentYear == true)
                {
                    string column_name = GalmeNia.Common_thread_safe.StringCleaner(custom_fields_to_import.Rows[i]["ColumnName"].ToString());
                    string additional_info = GalmeNia.Common_thread_safe.StringCleaner(custom_fields_to_import.Rows[i]["AdditionalInformation"].ToString());
                    int data_type = Convert.ToInt32(custom_fields_to_import.Rows[i]["DataType"]);
                    string length = custom_fields_to_import.Rows[i]["Length"].ToString();
                    // A blank Length or RecordType is written as the SQL keyword NULL, not as an
                    // empty value. Both are placed in the statement unquoted.
                    if (length == "")
                    {
                        length = "NULL";
                    }
                    int permanence = Convert.ToInt32(custom_fields_to_import.Rows[i]["Permanence"]);

                    bool IsCurrentYear = true;
                    bool isHealthHistory = Convert.ToBoolean(custom_fields_to_import.Rows[i]["IsHealthHistory"]);
                    string recordType = GalmeNia.Common_thread_safe.StringCleaner(custom_fields_to_import.Rows[i]["RecordType"].ToString());

                    if (recordType == "")
                    {
                        recordType = "NULL";
                    }

                    int sortOrder;
                    int skipToQuestion;
                    // When the check returned true, each import keeps last year's SortOrder and
                    // SkipToQuestion. Otherwise each import is appended after the running maximum
                    // with no skip. Example: with a current maximum of 12, three imports get 13,
                    // 14 and 15.
                    if (customFieldsChangedFromLastYear == true)
                    {
                        sortOrder = Convert.ToInt32(custom_fields_to_import.Rows[i]["SortOrder"]);
                        skipToQuestion = Convert.ToInt32(custom_fields_to_import.Rows[i]["SkipToQuestion"]);
                    }
                    else
                    {
                        sortOrder = currentMaxSortOrder + 1;
                        skipToQuestion = 0;
                        currentMaxSortOrder = currentMaxSortOrder + 1;
                    }

                    // The new key is MAX(CustomFieldNum) + 1. MAX is read again for every row, so
                    // the previous import's insert is already counted and consecutive imports get
                    // consecutive numbers.
                    string select_string = "SELECT MAX(CustomFieldNum) AS MaxCustomFieldNum FROM " + table_descriptions + ";";
                    DataTable select_tbl = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_string);

                    int CustomFieldNum = Convert.ToInt32(select_tbl.Rows[0]["MaxCustomFieldNum"]) + 1;

                    string master_query = "" +
                        "INSERT INTO " + table_descriptions + " SET " +
                            "CustomFieldNum = " + CustomFieldNum + ", " +
                            "Year = " + current_year + ", " +
                            "ColumnName = '" + column_name + "' , " +
                            "AdditionalInformation = '" + additional_info + "' , " +
                            "DataType = " + data_type + ", " +
                            "Length = " + length + ", " +
                            "Permanence = " + permanence + ", " +
                            "UpdateDate = Now(); ";

                    // Imported fields always start with IsStudentSubmission and
                    // IsRequiredDuringRegistration at 0 and IsCurrentYear true. IsHealthHistory
                    // and RecordType are carried over from last year.
                    string year_query = "" +
                        "INSERT INTO " + current_year_table_listing + " SET " +
                            "CustomFieldNum = " + CustomFieldNum + ", " +
                            "IsCurrentYear = " + IsCurrentYear + ", " +
                            "IsStudentSubmission = 0, " +
                            "IsRequiredDuringRegistration = 0, " +
                            "SortOrder = " + sortOrder + ", " +
                            "SkipToQuestion = " + skipToQuestion + ", " +
                            "UpdateDate = Now(), " +
                            "IsHealthHistory = " + isHealthHistory + ", " +
                            "RecordType = " + recordType + ";";

                    // The master insert and the listing insert for one field are sent together in
                    // a single RunNonQueryTransaction call.
                    TelmeLio.DataAccess.RunNonQueryTransaction(master_query + year_query);
                }
            }

            // The alert is registered as a client script block, so it appears when the response
            // renders. The same key is used in both branches.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ImportScript", "<script language='javascript'>alert('Health Custom Fields imported.');</script>", false);
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ImportScript", "<script language='javascript'>alert('No Health Custom Fields to be imported.');</script>", false);
        }

        LoadCustomFields(false);
    }

    

    /// <summary>
    /// Returns true when every year-independent field has the same SortOrder in this year's and
    /// last year's listing, comparing the values as text. A field missing from both listings
    /// compares two empty strings and counts as equal. The first difference returns false. With no
    /// year-independent fields at all, the result is also true. Separately, maxSortNum returns the
    /// highest current-year SortOrder, or 0 when there is none.
    /// </summary>
    private bool CheckIfCustomFieldsChangedFromLastYear(out int maxSortNum)
    {
        string masterTable = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string lastYearTable = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        string yearTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");

        string fetchCommand = " SELECT cftd.CustomFieldNum, cftl.SortOrder AS CurrentSortOrder, cftlly.SortOrder AS LastYearSortOrder FROM " + masterTable + " cftd LEFT JOIN " + yearTable + " cftl ON  cftl.CustomFieldNum = cftd.CustomFieldNum LEFT JOIN " + lastYearTable + " cftlly ON cftlly.CustomFieldNum = cftd.CustomFieldNum WHERE cftd.Permanence = 2;";
        DataTable fetchResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(fetchCommand);

        string fetchString = "SELECT IFNULL(MAX(y.SortOrder), 0) AS maxSortOrder FROM " + masterTable + " m JOIN " + yearTable + " y ON m.CustomFieldNum = y.CustomFieldNum;";
        DataTable fetchResults2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(fetchString);
        // maxSortNum is assigned before the comparison loop because an out parameter has to be set
        // on every return path, including the early false.
        maxSortNum = 0;
        if (fetchResults2.Rows.Count > 0)
        {
            string value = fetchResults2.Rows[0]["maxSortOrder"].ToString();
            // IFNULL in the query makes an empty listing return "0", so the else branch that sets
            // 1 is reached only if the value comes back empty.
            if (!String.IsNullOrEmpty(value))
            {
                maxSortNum = Convert.ToInt32(value);
            }
            else
            {
                maxSortNum = 1;
            }
        }

        if (fetchResults.Rows.Count > 0)
        {
            foreach (DataRow record in fetchResults.Rows)
            {
             
                // Example: a field at SortOrder 3 this year and 3 last year matches. A field at 3
                // and 5, or one present only last year (empty text against "5"), returns false.
                if (record["CurrentSortOrder"].ToString() != record["LastYearSortOrder"].ToString())
                {
                    return false;
                }
            }

            return true;
        }
        else
            return true;
    }

    /// <summary>
    /// Builds a seven-column table and adds one row of default values.
    /// </summary>
    protected DataTable CreateOneRowDataTable()
    {
        DataTable dt = new DataTable();
        dt.Clear();
        dt.Columns.Add("IsCurrentYear", typeof(System.Boolean));
        dt.Columns.Add("ColumnName", typeof(System.String));
        dt.Columns.Add("AdditionalInformation", typeof(System.String));
        dt.Columns.Add("Length", typeof(System.String));
        dt.Columns.Add("DataType", typeof(System.String));
        dt.Columns.Add("Permanence", typeof(System.String));
        dt.Columns.Add("SortOrder", typeof(System.String));

        dt.Rows.Add(new object[] { true, "", "10", 1, 1, "1", false });

        return dt;
    }

    /// <summary>
    /// Returns code and name pairs from static_CustomFieldDefaults, unfiltered and in the order the
    /// database gives them.
    /// </summary>
    protected DataTable LoadDefaultCustomFields()
    {
        var default_fields_string = "static_CustomFieldDefaults";
        DataTable custom_field_defaults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CustomFieldCode, CustomFieldName FROM " + default_fields_string + ";");

        return custom_field_defaults;
    }

    /// <summary>
    /// Lists the health history codes not yet used by any field in this year's listing, as
    /// CustomFieldCode and CustomFieldName pairs sorted by description. The insert row's name
    /// dropdown is filled from this list. The IS NOT NULL filter is needed because a single NULL in
    /// a NOT IN subquery would make the outer query return no rows.
    /// </summary>
    protected DataTable LoadHealthHistory()
    {
        string healthHistoryTable = "static_healthhistorycodes";
        string table_descriptions = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string table_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        
        DataTable custom_field_defaults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT RecordType AS CustomFieldCode, HealthCodeDescription AS CustomFieldName " +
            "FROM " + healthHistoryTable + " " +
            "WHERE RecordType NOT IN (" +
                "SELECT y.RecordType FROM " + table_descriptions + " m " +
                "JOIN " + table_listing + " y " +
                "ON m.CustomFieldNum = y.CustomFieldNum AND y.RecordType IS NOT NULL" +
            ") " +
            "ORDER BY HealthCodeDescription;");

        return custom_field_defaults;
    }

    /// <summary>
    /// Deletes a field only when no student data row references it. Otherwise it shows an alert and
    /// returns before any renumbering or reload. After a delete the remaining rows are renumbered
    /// from 1, which closes the gap. Example: deleting the field at 3 of 5 leaves 1, 2, 4, 5, which
    /// are saved as 1 to 4.
    /// </summary>
    protected void gv_custom_fields_RowDeleting(string custom_field_number)
    {
        string table_descriptions = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string table_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        var student_string = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_StudentData");

        string select_string = "SELECT * FROM " + student_string + " WHERE CustomFieldNum = " + custom_field_number + ";";
        DataTable select_tbl = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_string);
        if (select_tbl.Rows.Count > 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "DeleteCustomField", "<script language='javascript'>alert('You cannot delete this field because there is student data attached.  If you do not want to use this field this year, uncheck the current year checkbox.'); </script>", false);

            return;
        }
        else
        {
            // The master description row is removed together with this year's listing row, in one
            // transaction call.
            string master_query = "DELETE FROM " + table_descriptions + " WHERE CustomFieldNum = " + custom_field_number + ";";
            string year_query = "DELETE FROM " + table_listing + " WHERE CustomFieldNum = " + custom_field_number + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(master_query + year_query);
        }

        var currentSortList = LoadCurentSortOrder();
        SaveSortOrder(currentSortList);
        LoadCustomFields(false);
    }

    /// <summary>
    /// Handles Save for both an edited row and the blank insert row. Items with ItemIndex 0 or
    /// above take the update path and any other item takes the insert path. The method reads the
    /// row's controls, normalizes Length, sets Year from Permanence, and rejects duplicate
    /// medication or allergy tables and names reserved for health history before writing. Updates
    /// compare the master UpdateDate as a concurrency check; inserts allocate MAX + 1 as the new
    /// key.
    /// </summary>
    protected void gv_custom_fields_RowUpdating(GridCommandEventArgs Event, GridItem itemRow)
    {
        long RowIndex = itemRow.RowIndex;

        // The hidden concurrency field holds -1 unless a conflict is found below, in which case it
        // receives the row index.
        hdn_concurrency_custom_fields.Value = "-1";

        string CustomFieldNum = ((HiddenField)itemRow.FindControl("hdn_custom_field_number")).Value;

        int year = Convert.ToInt32(((TextBox)itemRow.FindControl("txt_year")).Text);
        bool current_year = ((CheckBox)itemRow.FindControl("cb_current_year")).Checked;

        int school_year = Convert.ToInt32(Session["schoolSpecsYear"]);

        string column_name = GalmeNia.Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_column_name")).Text);
        string additional_info = GalmeNia.Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_additional_information")).Text);

        string length = ((TextBox)itemRow.FindControl("txt_length")).Text;

        int data_type = Convert.ToInt32(((DropDownList)itemRow.FindControl("ddl_data_type")).SelectedValue);

        // An empty Length becomes NULL for non-Text types and 10 for Text (DataType 1). A typed
        // value is parsed and written back as an integer, so " 25" becomes "25". Text that is not
        // a number makes Convert.ToInt32 throw a FormatException.
        if (length == "")
        {
            if (data_type != 1)
            {
                length = "NULL";
            }
            else
            {
                length = "10";
            }
        }
        else
        {
            length = Convert.ToInt32(length).ToString();
        }

        int permanence = Convert.ToInt32(((RadioButtonList)itemRow.FindControl("rbl_permanence")).SelectedValue);

        // Year-specific fields (Permanence 1) are stamped with the session's school year.
        // Year-independent fields get Year 0, whatever the year box held.
        if (permanence == 1)
        {
            year = school_year;
        }
        else
        {
            year = 0;
        }

        // stop_update_save stays true to let the save run, and each failed check below sets it to
        // false. All checks run, but they share the alertScript key, so only the first registered
        // alert is sent to the page.
        bool stop_update_save = true;

        // The duplicate medication and allergy table checks apply only when pIsEditing is false,
        // which is the case for an insert.
        if (pHasMeds == true && pIsEditing == false && data_type == 4)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('Medication table already exists in record list.'); </script>", false);
            stop_update_save = false;
        }
        if (pHasAllergy == true && pIsEditing == false && data_type == 5)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('Allergies table already exists in record list.'); </script>", false);
            stop_update_save = false;
        }
        //check if the name is a health history record
        if(isNameHealthHistoryRecord(column_name))
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('That name is reserved for Health History questions'); </script>", false);
            stop_update_save = false;
        }

        // When any check failed, the database is left untouched, but the Edit and Delete columns
        // are still restored at the end of the method.
        if (stop_update_save == true)
        {
            int sort_order = Convert.ToInt32(((TextBox)itemRow.FindControl("txt_sort_order")).Text);


            int skip_to_question = Convert.ToInt32(((DropDownList)itemRow.FindControl("ddl_skip_to_Question")).SelectedValue);

            string update_date_master = ((TextBox)itemRow.FindControl("txt_update_date_master")).Text;

            string healthHistoryTable = "static_healthhistorycodes";
            string table_descriptions = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
            string table_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
            // Loaded before the branch because the insert path matches the chosen default name
            // against HealthCodeDescription to tag health history fields.
            DataTable healthHistoryTable_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RecordType, HealthCodeDescription FROM " + healthHistoryTable + "; ");
            //Get row from gridview
            if (itemRow.ItemIndex >= 0)
            {
                int field_number = Convert.ToInt32(CustomFieldNum);
                // The concurrency token is the master UpdateDate. It is formatted with the same
                // DATE_FORMAT pattern the grid used, so the two strings can be compared directly.
                string date_string = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + table_descriptions + " WHERE CustomFieldNum = " + field_number + ";";
                string date_string_result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(date_string).Rows[0]["UpdateDate"].ToString();

                // If another user saved this field after the grid was bound, the stored date no
                // longer matches the value in the hidden text box and the edit is refused.
                if (update_date_master == date_string_result)
                {
                    // An edit writes only name, additional information, data type and length to
                    // the master row; Permanence and Year are not updated. Both UpdateDate values
                    // are reset to Now(), which moves the concurrency token forward.
                    string master_query = "UPDATE " + table_descriptions + " SET ColumnName = '" + column_name + "' , AdditionalInformation = '" + additional_info + "' , DataType = " + data_type + " , Length = " + length + " , UpdateDate = Now() WHERE CustomFieldNum = " + field_number + ";";
                    string year_query = "UPDATE " + table_listing + " SET IsCurrentYear = " + current_year + " , SortOrder = " + sort_order + " , SkipToQuestion = " + skip_to_question + " , UpdateDate = Now() WHERE CustomFieldNum = " + field_number + ";";

                    TelmeLio.DataAccess.RunNonQueryTransaction(master_query + year_query);
                }
                else
                {
                    // On a conflict the row index is kept in the hidden field, the item is colored
                    // red and the grid is reloaded. The method returns before renumbering or any
                    // write.
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

                    hdn_concurrency_custom_fields.Value = RowIndex.ToString();
                    itemRow.BackColor = System.Drawing.Color.Red;
                    LoadCustomFields(false);
                    rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_CustomFields.MasterTableView.Rebind();
                    rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    return;
                }
            }
            else
            {
                DropDownList ddl_default_column_name = (DropDownList)itemRow.FindControl("ddl_default_column_name");
                string default_column_name = ddl_default_column_name.SelectedItem.Text;
                default_column_name = GalmeNia.Common_thread_safe.StringCleaner(default_column_name);
                column_name = GalmeNia.Common_thread_safe.StringCleaner(column_name);

                // Any choice other than "Other" replaces the typed name with the selected
                // description. "Other" is the entry inserted at index 0 in ItemDataBound.
                if (default_column_name != "Other")
                {
                    column_name = default_column_name;
                }


                bool IsHealthHistory = false;
                string RecordType = "NULL";

                // Index 0 is "Other", so only a listed health history choice is looked up. A match
                // sets IsHealthHistory and its RecordType; otherwise RecordType stays the SQL
                // keyword NULL.
                if (ddl_default_column_name.SelectedIndex != 0)
                {
                    foreach (DataRow row in healthHistoryTable_table.Rows)
                    {
                        if (row["HealthCodeDescription"].ToString() == column_name)
                        {
                            IsHealthHistory = true;
                            RecordType = row["RecordType"].ToString();
                            break;
                        }
                    }
                }

                // A NULL MAX from an empty master table comes back as an empty string, so the
                // first field ever created gets key 1. Otherwise the key is one above the largest
                // existing key.
                string select_string = "SELECT MAX(CustomFieldNum) AS MaxCustomFieldNum FROM " + table_descriptions + ";";
                string select_string_result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_string).Rows[0]["MaxCustomFieldNum"].ToString();

                int NewCustomFieldNum = 1;
                if (select_string_result != "")
                {
                    NewCustomFieldNum = Convert.ToInt32(select_string_result) + 1;
                }

                string insert_master__query = "INSERT INTO " + table_descriptions + " (CustomFieldNum, Year, ColumnName, AdditionalInformation, DataType, Length, Permanence, UpdateDate) " +
                " VALUES (" + NewCustomFieldNum + ", " + year + ", '" + column_name + "', '" + additional_info + "', " + data_type + ", " + length + ", " + permanence + ", NOW());";
                string insert_year_query = "INSERT INTO " + table_listing + " (CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, UpdateDate, IsHealthHistory, RecordType) " +
                " VALUES (" + NewCustomFieldNum + ", " + current_year + ", 0, 0, " + sort_order + ", NOW(), " + IsHealthHistory + ", " + RecordType + ");";

                TelmeLio.DataAccess.RunNonQueryTransaction(insert_master__query + insert_year_query);
            }

            // After a save, all rows are renumbered 1 to n in the loaded order. Example: rows at
            // 1, 2, 3 and a new row typed as 2 give two rows at 2, ordered by ColumnName, and the
            // four rows are saved as 1 to 4.
            var currentSortList = LoadCurentSortOrder();
            SaveSortOrder(currentSortList);

            LoadCustomFields(false);
        }

        // Restores the Edit and Delete columns after a save and after a save refused by the
        // checks. The concurrency path has already returned with its own restore.
        rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
        rg_CustomFields.MasterTableView.Rebind();
        rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
    }

    /// <summary>
    /// Builds a MySqlConnection from the shared connection string and runs the Text to Yes/No
    /// conversion for the current building's license number.
    /// </summary>
    public static void DoConvertDataField()
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        CovertText_To_Y_N_DataType(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number), myConnection);
    }

    /// <summary>
    /// Changes every Text field (DataType 1) with Length 1 to Yes/No (DataType 10) in the given
    /// building's master table. The building number and connection come in as arguments, so the
    /// method reads no page or session state.
    /// </summary>
    public static void CovertText_To_Y_N_DataType(int buildingNum, MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        string table_descriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", buildingNum);

        string update_string = "UPDATE " + table_descriptions + " SET DataType=10 WHERE DataType =1 AND Length=1";
        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(update_string, myConnection);
    }

    /// <summary>
    /// Dispatches grid commands by name. InitInsert shows the blank row and hides the Add button;
    /// Edit sets pIsEditing and opens the clicked item; Delete and Update call the handlers above;
    /// Cancel restores the normal view. Every branch reloads the grid data, and Update and Cancel
    /// both clear pIsEditing and show the Add button again.
    /// </summary>
    protected void rg_CustomFields_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            LoadCustomFields(true);
            rg_CustomFields.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_CustomFields.MasterTableView.Rebind();
        }
        if (e.CommandName.ToString().Equals("Edit"))
        {
            //Clicked the edit button
            //Stop users from clicking again
            //Reload the grid and put the row into edit mode
            pIsEditing = true;
            LoadCustomFields(false);
            rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            // The clicked item is switched to edit mode on the freshly bound items, and the
            // following Rebind renders it that way.
            rg_CustomFields.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_CustomFields.MasterTableView.Rebind();
            // The key is read from DataKeyValues by item index, which requires CustomFieldNum to
            // be listed in the grid's data keys.
            pCustomFieldNum = ((Hashtable)rg_CustomFields.MasterTableView.DataKeyValues[e.Item.ItemIndex])["CustomFieldNum"].ToString();
        }
        if (e.CommandName.ToString().Equals("Delete"))
        {
            // The Delete branch reads the key the same way as Edit and stores it in
            // pCustomFieldNum before calling the delete handler.
            pCustomFieldNum = ((Hashtable)rg_CustomFields.MasterTableView.DataKeyValues[e.Item.ItemIndex])["CustomFieldNum"].ToString();
            gv_custom_fields_RowDeleting(pCustomFieldNum);

            LoadCustomFields(false);
            rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

            rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_CustomFields.MasterTableView.Rebind();
        }
        if (e.CommandName.ToString().Equals("Update"))
        {
            // The Update branch always shows the Add button again and leaves editing mode, even
            // when the save was refused by a check.
            gv_custom_fields_RowUpdating(e, e.Item);

            LoadCustomFields(false);
            rg_CustomFields.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            pIsEditing = false;
        }
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadCustomFields(false);
            rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_CustomFields.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rg_CustomFields.MasterTableView.Rebind();
            pIsEditing = false;
        }
    }
    /// <summary>
    /// Sets the command icons on data rows, prepares the controls of a row in edit mode, and
    /// attaches client-side validation to the Save button. An empty hdn_custom_field_number marks
    /// the insert row: its name dropdown gets the unused health history codes, its sort order
    /// defaults to one past the item count, and its skip targets are loaded. Otherwise the row is
    /// an existing field, and hidden text boxes seed its checkboxes, radio list, data type and skip
    /// dropdown.
    /// </summary>
    protected void rg_CustomFields_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;

            ((ImageButton)item["EditCommandColumn"].Controls[0]).ImageUrl = "~/images/material_ui/RGEdit.png";
            ((ImageButton)item["DeleteCommandColumn"].Controls[0]).ImageUrl = "~/images/material_ui/RGDelete.png";
        }

        if (e.Item is GridEditableItem)
        {
            if (e.Item.IsInEditMode)
            {
                GridEditableItem item = (GridEditableItem)e.Item;

                if (((HiddenField)item.FindControl("hdn_custom_field_number")).Value.ToString() == "")
                {
                    //Inserting a record
                    string txt_column_name = ((TextBox)item.FindControl("txt_column_name")).ClientID;
                    DropDownList ddl_default_column_name = (DropDownList)item.FindControl("ddl_default_column_name");
                    string ddl_default_column_name_clientID = ddl_default_column_name.ClientID;
                    DataTable custom_field_defaults = LoadHealthHistory();
                    ddl_default_column_name.DataSource = custom_field_defaults;
                    ddl_default_column_name.DataTextField = "CustomFieldName";
                    ddl_default_column_name.DataValueField = "CustomFieldCode";
                    ddl_default_column_name.DataBind();
                    // "Other", with value 999, is inserted at index 0 after binding. RowUpdating
                    // relies on that position and that text.
                    ddl_default_column_name.Items.Insert(0, new ListItem("Other", "999"));

                    TextBox txt_default_column_name = (TextBox)item.FindControl("txt_default_column_name");
                    // Restores the previous choice from txt_default_column_name after the list is
                    // rebuilt.
                    ddl_default_column_name.SelectedValue = txt_default_column_name.Text;
                    TextBox txt_length = (TextBox)item.FindControl("txt_length");
                    string txt_length_clientID = txt_length.ClientID;
                    DropDownList ddl_data_type = (DropDownList)item.FindControl("ddl_data_type");
                    string ddl_data_type_clientID = ddl_data_type.ClientID;
                    // The handler receives the client IDs of the name box, the length box and the
                    // data type list so the script can address them.
                    ddl_default_column_name.Attributes.Add("onchange", "return DDL_CustomFieldNameChange('" + ddl_default_column_name_clientID + "' , '" + txt_column_name + "', '" + txt_length_clientID + "', '" + ddl_data_type_clientID + "');");

                    ddl_default_column_name.Visible = true;
                    txt_length.Text = "10";

                    //Skip to question
                    HtmlGenericControl ph_Skip_Question = (HtmlGenericControl)item.FindControl("ph_Skip_Question");

                    string ph_Skip_Question_clientID = ph_Skip_Question.ClientID;
                    ddl_data_type.Attributes.Add("onchange", "return DataTypeChange('" + ddl_data_type_clientID + "' , '" + txt_length_clientID + "', '" + ph_Skip_Question_clientID + "', '" + ddl_default_column_name_clientID + "', '" + txt_column_name + "');");
                    // The skip-to section starts hidden for an insert, and DataTypeChange receives
                    // its client ID.
                    ph_Skip_Question.Style.Add("display", "none");

                    // The new sort order is one past MasterTableView.Items.Count, for example 6
                    // with 5 items. LoadSkipQuestions then offers only fields after that position.
                    int numberOfRowsToAdd = rg_CustomFields.MasterTableView.Items.Count;
                    TextBox txt_insert_sort_order = (TextBox)item.FindControl("txt_sort_order");
                    txt_insert_sort_order.Text = (numberOfRowsToAdd + 1).ToString();
                    string currentSortID = txt_insert_sort_order.ClientID.ToString();
                    txt_insert_sort_order.Attributes.Add("onblur", "return ValidateSort('" + currentSortID + "');");
                    DropDownList ddl_skip_to_Question = (DropDownList)item.FindControl("ddl_skip_to_Question");
                    DataTable skip_to_question_data = LoadSkipQuestions(txt_insert_sort_order.Text);
                    ddl_skip_to_Question.DataSource = skip_to_question_data;
                    ddl_skip_to_Question.DataTextField = "ColumnName";
                    ddl_skip_to_Question.DataValueField = "SortOrder";
                    ddl_skip_to_Question.DataBind();
                    // "--" with value 0 means no skip, matching SkipToQuestion 0 elsewhere. An
                    // empty target list, which LoadSkipQuestions returns when a medication or
                    // allergy table comes first, gets an explanatory tooltip.
                    ddl_skip_to_Question.Items.Insert(0, new ListItem("--", "0"));
                    if(skip_to_question_data.Rows.Count == 0)
                    {
                        ddl_skip_to_Question.ToolTip = "There is a table after this Yes/No question, this can not be part of a skip to question.";
                    }

                    TextBox txt_year = ((TextBox)item.FindControl("txt_year"));
                    txt_year.Text = Convert.ToInt32(Session["schoolSpecsYear"]).ToString();
                    ((PlaceHolder)item.FindControl("ph_is_health_history")).Visible = false;
                }
                else
                {
                    //Updating
                    //If text box isCurrentyear = True then check
                    //If text box isCurrentyear = False then uncheck
                    CheckBox cb_current_year = (CheckBox)item.FindControl("cb_current_year");
                    TextBox txt_current_year = (TextBox)item.FindControl("txt_current_year");
                    // Hidden text boxes carry IsCurrentYear, IsHealthHistory and Permanence as
                    // text. Convert.ToBoolean accepts "True" and "False".
                    cb_current_year.Checked = Convert.ToBoolean(txt_current_year.Text);

                    CheckBox cb_is_health_history = (CheckBox)item.FindControl("cb_is_health_history");
                    TextBox txt_is_health_history = (TextBox)item.FindControl("txt_is_health_history");
                    bool is_health_history = Convert.ToBoolean(txt_is_health_history.Text);
                    cb_is_health_history.Checked = is_health_history;

                    RadioButtonList rbl_permanence = (RadioButtonList)item.FindControl("rbl_permanence");
                    TextBox txt_permanence = (TextBox)item.FindControl("txt_permanence");
                    rbl_permanence.SelectedValue = txt_permanence.Text;

                    TextBox txt_column_name = (TextBox)item.FindControl("txt_column_name");
                    string txt_column_name_clientID = txt_column_name.ClientID.ToString();
                    txt_column_name.Focus();

                    TextBox txt_length = (TextBox)item.FindControl("txt_length");
                    string txt_length_clientID = txt_length.ClientID.ToString();
                    txt_length.Attributes.Add("onblur", "return ValidateLength('" + txt_length_clientID + "');");

                    TextBox txt_sort_order = (TextBox)item.FindControl("txt_sort_order");
                    string txt_sort_order_clientID = txt_sort_order.ClientID.ToString();
                    txt_sort_order.Attributes.Add("onblur", "return ValidateSort('" + txt_sort_order_clientID + "');");

                    DropDownList ddl_data_type = (DropDownList)item.FindControl("ddl_data_type");

                    string dataType = ((TextBox)item.FindControl("txt_data_type")).Text;
                    // A missing data type falls back to Text (1). Numeric, Date and Yes/No (2, 3
                    // and 10) disable the length box.
                    if (dataType == "")
                    {
                        dataType = "1";
                    }

                    ddl_data_type.SelectedValue = dataType;

                    if (dataType == "2" || dataType == "3" || dataType =="10")
                    {
                        txt_length.Enabled = false;
                    }

                    string ddl_data_type_clientID = ddl_data_type.ClientID.ToString();
                    HtmlGenericControl ph_Skip_Question = (HtmlGenericControl)item.FindControl("ph_Skip_Question");

                    string ph_Skip_Question_clientID = ph_Skip_Question.ClientID;
                    ddl_data_type.Attributes.Add("onchange", "return DataTypeChange('" + ddl_data_type_clientID + "' , '" + txt_length_clientID + "', '" + ph_Skip_Question_clientID + "', '', '" + txt_column_name_clientID + "');");

                    if (dataType.ToString() == "10")
                    {
                        ph_Skip_Question.Style.Add("style", "display: inline-block");
                    }
                    else
                    {
                        ph_Skip_Question.Style.Add("display", "none");
                    }

                    DropDownList ddl_default_column_name = (DropDownList)item.FindControl("ddl_default_column_name");
                    DataTable blankTable = new DataTable();
                    // In edit mode the default-name dropdown is bound to an empty table and
                    // hidden. It stays in the row because the Save button wiring below reads its
                    // client ID.
                    ddl_default_column_name.DataSource = blankTable;
                    ddl_default_column_name.DataTextField = "CustomFieldName";
                    ddl_default_column_name.DataValueField = "CustomFieldCode";
                    ddl_default_column_name.DataBind();
                    ddl_default_column_name.Visible = false;

                    // Health history fields lock the name, length and data type controls, gray
                    // them and show a length of 9.
                    if (is_health_history)
                    {
                        txt_column_name.Enabled = false;
                        txt_column_name.BackColor = System.Drawing.Color.LightGray;
                        txt_column_name.ToolTip = "This is disabled becauses it is a Health History field.";

                        txt_length.Enabled = false;
                        txt_length.BackColor = System.Drawing.Color.LightGray;
                        txt_length.Text = "9";
                        txt_length.ToolTip = "This is disabled becauses it is a Health History field.";

                        ddl_data_type.Enabled = false;
                        ddl_data_type.BackColor = System.Drawing.Color.LightGray;
                        ddl_data_type.SelectedValue = "Text";
                        ddl_data_type.ToolTip = "This is disabled because it is a Health History field.";
                    }
                    else
                    {
                        ((PlaceHolder)item.FindControl("ph_is_health_history")).Visible = false;
                    }

                    //For Skipping questions
                    DropDownList ddl_skip_to_Question = (DropDownList)item.FindControl("ddl_skip_to_Question");
                    // Skip targets for an existing row are the fields positioned after its current
                    // SortOrder, with the same "--" entry and empty-list tooltip as on insert.
                    DataTable skip_to_question_data = LoadSkipQuestions(txt_sort_order.Text);
                    ddl_skip_to_Question.DataSource = skip_to_question_data;
                    ddl_skip_to_Question.DataTextField = "ColumnName";
                    ddl_skip_to_Question.DataValueField = "SortOrder";
                    ddl_skip_to_Question.DataBind();
                    ddl_skip_to_Question.Items.Insert(0, new ListItem("--", "0"));
                    if (skip_to_question_data.Rows.Count == 0)
                    {
                        ddl_skip_to_Question.ToolTip = "There is a table after this Yes/No question, this can not be part of a skip to question.";
                    }

                    TextBox txt_Skip_To_Question = (TextBox)item.FindControl("txt_Skip_To_Question");
                    // Preselects the stored SkipToQuestion, which is 0 or the SortOrder of a
                    // listed target.
                    ddl_skip_to_Question.SelectedValue = txt_Skip_To_Question.Text;

                    ((PlaceHolder)item.FindControl("ph_permanence")).Visible = false;
                }
            }
        }
        // This runs for every item type. FindControl returns null where an item has no Save button
        // or no name box, and the check below skips those items.
        GridItem gridItem = e.Item;

        Button addbtn = (Button)gridItem.FindControl("btnUpdate");

        TextBox columnName = (TextBox)gridItem.FindControl("txt_column_name");

        if (addbtn != null && columnName != null)
        {
            DropDownList ddl_default_column_name = (DropDownList)gridItem.FindControl("ddl_default_column_name");
            string columnNameIdForAddBtn = columnName.ClientID.ToString();

            string defautlColumnId = ddl_default_column_name.ClientID.ToString();
            // Client validation gets the IDs of the name box and the default-name dropdown.
            // Returning false from an OnClick handler cancels the postback.
            addbtn.Attributes.Add("OnClick", "return ValidateHealthCustomFieldInformation('" + columnNameIdForAddBtn + "', '" + defautlColumnId + "')");
        }
    }

    /// <summary>
    /// Handles a drag within this grid onto a data row by moving the dragged field in the full sort
    /// list and renumbering every row from 1. Drops onto HTML elements, drops outside a row and
    /// items dragged from another grid are ignored.
    /// </summary>
    protected void rg_CustomFields_RowDrop(object sender, GridDragDropEventArgs e)
    {
        if (String.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null && ((GridItem)e.DraggedItems[0]).OwnerGridID == ((Control)rg_CustomFields).ClientID)
        {
            var orderList = LoadCurentSortOrder();

            // newIndex starts at the target's position in the loaded list. It is adjusted below so
            // that, after the dragged item is removed and reinserted, it ends up on the side of
            // the target where it was dropped.
            var destOrder = GetOrder(orderList, Convert.ToInt32(((GridEditableItem)e.DestDataItem).GetDataKeyValue("CustomFieldNum").ToString()));
            int newIndex = orderList.IndexOf(destOrder);

            // Example: dragging index 1 Above index 4 gives newIndex 3. Removing the item shifts
            // the target to 3, and the insert places the dragged item just before it. Dragging
            // index 4 Below index 1 gives 2, placing it just after the target.
            if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > ((GridItem)e.DraggedItems[0]).ItemIndex)
            {
                newIndex--;
            }
            if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < ((GridItem)e.DraggedItems[0]).ItemIndex)
            {
                newIndex++;
            }
            List<SortOrderList> toMove = new List<SortOrderList>();
            
            // The dragged field's old SkipToQuestion and SortOrder are captured before the move,
            // while they still describe its old position.
            int oldSkipToNumber = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("SkipToQuestion").ToString());
            int CustomFieldNum = Convert.ToInt32(((GridEditableItem)e.DraggedItems[0]).GetDataKeyValue("CustomFieldNum").ToString());
            int oldSortNumber = 0;
            var order = GetOrder(orderList, CustomFieldNum);
            if (order != null)
            {
                toMove.Add(order);
                oldSortNumber = order.SortOrder;
            }

            foreach (var item in toMove)
            {
                orderList.Remove(item);
                orderList.Insert(newIndex, item);
            }

            // If the moved field skipped questions, SkipToQuestion is cleared on every listing row
            // whose SortOrder lies between its old position and its old target, both included.
            // Example: old position 3 skipping to 6 clears rows 3 to 6. This runs before
            // renumbering, while those positions still hold.
            if (oldSkipToNumber > 0)
            {
                string table_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
                string update_sql = "";
                for (int i = oldSortNumber; i <= oldSkipToNumber; i++)
                {
                    update_sql = update_sql + "UPDATE " + table_listing + " SET SkipToQuestion = 0 , UpdateDate = Now() WHERE SortOrder = " + i + ";";
                }
                TelmeLio.DataAccess.RunNonQueryTransaction(update_sql);
            }
            SaveSortOrder(orderList);
            LoadCustomFields(false);

            // Converts the list position into an item index on the current page. Example: page
            // size 10, page index 1 and newIndex 14 select item 4.
            int page_index = rg_CustomFields.PageSize * rg_CustomFields.CurrentPageIndex;
            int highlightIndex = newIndex - page_index;

            e.DestinationTableView.Items[highlightIndex].Selected = true;

            if (oldSkipToNumber > 0)
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoStudentScheduleScript", "<script language='javascript'>alert('The item you just moved skipped questions, after moving this item you will need to re-establish what questions are skipped.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Returns, as key and SortOrder pairs, every field that has a listing row this year, in the
    /// grid's order: current-year first, then by SortOrder, then by name. The list is empty when
    /// there are none. Passed to SaveSortOrder, this order becomes the new numbering from 1 to n.
    /// </summary>
    public static IList<SortOrderList> LoadCurentSortOrder()
    {
        string table_descriptions = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string table_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");

        string sql_command_temp = "" +
            "SELECT m.CustomFieldNum , m.Year , m.ColumnName , " +
                "m.DataType , " +
                "(CASE WHEN m.DataType = 1 THEN 'Text' WHEN m.DataType = 2 THEN 'Numeric' WHEN m.DataType = 3 THEN 'Date' WHEN m.DataType = 4 THEN 'Med Table' WHEN m.DataType = 5 THEN 'Allergy Table' WHEN m.DataType = 10 THEN 'Yes/No' ELSE '' END) AS DataTypeDesc , " +
                "m.Length , m.Permanence , " +
                "(CASE WHEN m.Permanence = 1 THEN 'Year-specific' WHEN m.Permanence = 2 THEN 'Year-independent' ELSE '' END) AS PermanenceDesc , " +
                "DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster , " +
                "y.IsCurrentYear , y.SortOrder , " +
                "y.SkipToQuestion , " +
                "DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly " +
            "FROM " + table_descriptions + " m " +
            "JOIN " + table_listing + " y " +
            "ON m.CustomFieldNum = y.CustomFieldNum " +
            "ORDER BY " +
                "y.IsCurrentYear DESC , " +
                "y.SortOrder , " +
                "m.ColumnName;";

        DataTable custom_fields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_command_temp);

        List<SortOrderList> tempList = new List<SortOrderList>();
        if (custom_fields.Rows.Count > 0)
        {
            foreach (DataRow dr in custom_fields.Rows)
            {
                SortOrderList tempItem = new SortOrderList();
                tempItem.CustomFieldNum = Convert.ToInt32(dr["CustomFieldNum"]);
                tempItem.SortOrder = Convert.ToInt32(dr["SortOrder"]);
                tempList.Add(tempItem);
            }
        }

        return tempList;
    }

    /// <summary>
    /// Linear search by CustomFieldNum that returns the first match or null. It returns the
    /// instance held in the list, which RowDrop needs because List.Remove compares SortOrderList
    /// objects by reference.
    /// </summary>
    private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int CustomFieldNum)
    {
        foreach (var item in ordersToSearchIn)
        {
            if (item.CustomFieldNum == CustomFieldNum)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Renumbers the stored order to 1 through n without changing the relative order.
    /// </summary>
    protected static void FixSortOrder()
    {
        SaveSortOrder(LoadCurentSortOrder());
    }

    /// <summary>
    /// Writes SortOrder 1, 2, 3 and so on in list order. Example: keys 9, 4 and 7 get 1, 2 and 3.
    /// Each statement also stamps the listing UpdateDate. An empty list produces no SQL and nothing
    /// is sent.
    /// </summary>
    protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList)
    {
        string table_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");

        int sort = 1;
        string update_sql = "";
        foreach (var currentItem in newSortOrderList)
        {
            update_sql = update_sql + "UPDATE " + table_listing + " SET SortOrder = " + sort + " , UpdateDate = Now() WHERE CustomFieldNum = " + currentItem.CustomFieldNum + ";";
            sort++;
        }

        if (update_sql.Length > 0)
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(update_sql);
        }
    }

    /// <summary>
    /// A mutable pair of a field key and its position. Instances are compared by reference.
    /// </summary>
    public class SortOrderList
    {
        public int CustomFieldNum;
        public int SortOrder;
    }

    /// <summary>
    /// Lists the current-year fields positioned after currentSortID as skip targets. Each is
    /// labeled with its name plus up to 30 characters of AdditionalInformation, and "..." is
    /// appended when that text is 30 characters or longer. currentSortID is placed in the WHERE
    /// clause unquoted and compared as a number.
    /// </summary>
    public static DataTable LoadSkipQuestions(string currentSortID)
    {
        string table_descriptions = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string table_listing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");

        string sql_command = "" +
            "SELECT m.CustomFieldNum , m.Year , " +
            "CONCAT(m.ColumnName,' - ',If(LENGTH(m.AdditionalInformation)<30,SUBSTRING(m.AdditionalInformation,1,30),CONCAT(SUBSTRING(m.AdditionalInformation,1,30),'...'))) AS ColumnName , " +
                "m.DataType , " +
                "(CASE WHEN m.DataType = 1 THEN 'Text' WHEN m.DataType = 2 THEN 'Numeric' WHEN m.DataType = 3 THEN 'Date' WHEN m.DataType = 4 THEN 'Med Table' WHEN m.DataType = 5 THEN 'Allergy Table' WHEN m.DataType = 10 THEN 'Yes/No' ELSE '' END) AS DataTypeDesc , " +
                "m.Length , m.Permanence , " +
                "(CASE WHEN m.Permanence = 1 THEN 'Year-specific' WHEN m.Permanence = 2 THEN 'Year-independent' ELSE '' END) AS PermanenceDesc , " +
                "DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster , " +
                "y.IsCurrentYear , y.SortOrder , " +
                "y.SkipToQuestion , " +
                "DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly " +
            "FROM " + table_descriptions + " m " +
            "JOIN " + table_listing + " y " +
            "ON m.CustomFieldNum = y.CustomFieldNum " +
            "WHERE SortOrder >" + currentSortID + " and y.IsCurrentYear=1" +
            " ORDER BY " +
            "y.IsCurrentYear DESC , " +
                "y.SortOrder , " +
                "m.ColumnName;";

        DataTable custom_fields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_command);
        // Cuts the list at the first medication or allergy table, removing that row and every row
        // after it. Example: targets at 5, 6 (Med Table) and 7 leave only 5.
        for (int i = 0; i < custom_fields.Rows.Count; i++)
        {
            var dt = Convert.ToInt32(custom_fields.Rows[i]["DataType"]);
            if (dt == 4 || dt == 5 )
            {
                for (int j = i; j < custom_fields.Rows.Count; j++)
                {
                    custom_fields.Rows[j].Delete();
                }
                // Delete only marks rows that came from the query, so indexes stay stable inside
                // the loop. AcceptChanges then removes the marked rows.
                custom_fields.AcceptChanges();
                break;
            }
        }

        return custom_fields;
    }

    /// <summary>
    /// When the default name changes, looks up txt_length from the dropdown's parent control and
    /// disables it if it is found.
    /// </summary>
    protected void ddl_default_column_name_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList dropDown = sender as DropDownList;

        Control ctlParent = dropDown.Parent; // Get the DropDownList's parent control
        if (ctlParent != null)
        {
            // Cast the found control to a TextBox object
            TextBox txtControl = ctlParent.FindControl("txt_length") as TextBox;
            if (txtControl != null)
            {
                // Disable the textbox
                txtControl.Enabled = false;
            }
        }
    }

    protected bool isNameHealthHistoryRecord(string questionName)
    {
        // True when the trimmed name equals any HealthCodeDescription in
        // static_healthhistorycodes. RowUpdating calls it on both insert and edit.
        DataTable healthHistoryTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM static_healthhistorycodes WHERE HealthCodeDescription = '" + questionName.Trim() + "' ; ");

        if(healthHistoryTable.Rows.Count == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
}
