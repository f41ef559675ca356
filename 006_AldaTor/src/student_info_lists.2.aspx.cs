/*
 * Code-behind for a page that builds student list reports from a tree of report categories and
 * items, plus popups for GPA, daily and period attendance, enrollment, sort, ranges and test score
 * criteria. On the first request Page_Load checks substitute access, stores fixed privilege flags
 * in ViewState, loads categories, terms, days, filters, reasons, periods and test codes, and
 * resets every popup to its defaults. It also wires client-side script handlers to the controls,
 * passing the client IDs of the controls each script works on. LoadCategories merges category
 * items with custom and health fields and filters them by state, privilege and Wisconsin profile.
 * It then binds the result to three repeaters through a parent-child DataRelation.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Each flag is kept in ViewState under its own name, so a value set on the first load is still
    /// there on later postbacks of the page; a flag that was never set reads as false.
    /// </summary>
    public bool is_allow_teachers_select_all_students
    {
        get { return GetViewStateFlag("is_allow_teachers_select_all_students"); }
        set { ViewState["is_allow_teachers_select_all_students"] = value; }
    }

    public bool view_sensitive
    {
        get { return GetViewStateFlag("view_sensitive"); }
        set { ViewState["view_sensitive"] = value; }
    }

    public bool view_stateRpt
    {
        get { return GetViewStateFlag("view_stateRpt"); }
        set { ViewState["view_stateRpt"] = value; }
    }

    public bool view_disciplinePriv
    {
        get { return GetViewStateFlag("view_disciplinePriv"); }
        set { ViewState["view_disciplinePriv"] = value; }
    }

    public bool view_HealthPriv
    {
        get { return GetViewStateFlag("view_HealthPriv"); }
        set { ViewState["view_HealthPriv"] = value; }
    }

    public bool view_PeriodAttendancePriv
    {
        get { return GetViewStateFlag("view_PeriodAttendancePriv"); }
        set { ViewState["view_PeriodAttendancePriv"] = value; }
    }

    public bool view_StuGenDataPriv
    {
        get { return GetViewStateFlag("view_StuGenDataPriv"); }
        set { ViewState["view_StuGenDataPriv"] = value; }
    }

    public bool view_LunchPriv
    {
        get { return GetViewStateFlag("view_LunchPriv"); }
        set { ViewState["view_LunchPriv"] = value; }
    }

    public bool view_SchedulesPriv
    {
        get { return GetViewStateFlag("view_SchedulesPriv"); }
        set { ViewState["view_SchedulesPriv"] = value; }
    }

    public bool view_GradesPriv
    {
        get { return GetViewStateFlag("view_GradesPriv"); }
        set { ViewState["view_GradesPriv"] = value; }
    }

    public bool view_ActivitiesPriv
    {
        get { return GetViewStateFlag("view_ActivitiesPriv"); }
        set { ViewState["view_ActivitiesPriv"] = value; }
    }

    /// <summary>
    /// Returns false when the key is absent; a stored value that is not a bool makes the cast throw
    /// InvalidCastException.
    /// </summary>
    private bool GetViewStateFlag(string key)
    {
        object value = ViewState[key];
        if (value == null)
        {
            return false;
        }
        return (bool)value;
    }

    /// <summary>
    /// Postback control registration runs on every request, while all control setup runs only on
    /// the first load and relies on ViewState to carry lists, attributes and flags across later
    /// postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // RegisterPostBackControl makes these two buttons cause full synchronous postbacks even
        // when they sit inside an UpdatePanel; GetCurrent returns null when the page has no
        // ScriptManager, and the next call would then throw.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(btn_export);
        scriptManager.RegisterPostBackControl(btn_ok_export_to_labels);

        if (!this.Page.IsPostBack)
        {
            // Convert turns a missing session value into 0 or false, so with no substitute number
            // there is no redirect; a number above 0 redirects unless the access flag is true, and
            // Response.Redirect ends the response so no setup below runs.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Privilege flags are set before LoadCategories, which filters categories using user
            // privileges.
            SetTeacherAccessVars();
            LoadUserPrivs();
            LoadListReports();

            lbl_report_name_output_data.Text = "";
            ph_report_name.Visible = false;
            ph_header.Visible = false;
            btn_print.Enabled = false;

            LoadCategories();

            ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            // The two items are removed before SelectedValue is read, so the starting term type is
            // the first remaining item; an empty list gives an empty value and Convert.ToInt32
            // throws FormatException.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));
            int termTypeId = Convert.ToInt32(ddl_term_types.SelectedValue);
            ManageTerms(termTypeId, "");

            // GPA popup
            SetDefaultsGPAPopup();
            LoadDefaultStudentListBoxes();
            mpe_gpa.Hide();
            ph_header_gpa.Visible = false;
            rbl_scores.Attributes.Add("onclick", "return RadioButtonGPAScoreChanges();");
            // The client-side validator receives the score radio list and the three GPA text boxes
            // by their rendered client IDs.
            btn_ok_gpa.Attributes.Add("onclick", "return ValidateGPA('" + rbl_scores.ClientID + "', '" + txt_gpa_min.ClientID + "', '" + txt_gpa_from.ClientID + "', '" + txt_gpa_to.ClientID + "');");

            LoadDays();
            LoadFilters();

            // Daily absences popup
            AddCompareItems(ddl_compare_a);
            lbox_days_from_a.Attributes.Add("onchange", "return ListBoxFromChangeToAbsent();");
            rbl_excused_unexcused_a.Attributes.Add("onclick", "return RadioButtonAbsentChanges();");
            SetDefaultsAbsentPopup();
            mpe_absent.Hide();

            // Daily tardies popup
            AddCompareItems(ddl_compare_t);
            lbox_days_from_t.Attributes.Add("onchange", "return ListBoxFromChangeToTardy();");
            rbl_excused_unexcused_t.Attributes.Add("onclick", "return RadioButtonTardyChanges();");
            SetDefaultsTardyPopup();
            mpe_tardy.Hide();

            LoadReasons();
            LoadPeriods();

            // Period absences popup
            AddCompareItems(ddl_period_compare_a);
            lbox_period_days_from_a.Attributes.Add("onchange", "return ListBoxFromChangeToPeriodAbsent();");
            rbl_period_excused_unexcused_a.Attributes.Add("onclick", "return RadioButtonPeriodAbsentChanges();");
            AttachSelectAllScripts(cb_period_select_all_a, lbox_period_reason_names_a);
            SetDefaultsPeriodAbsentPopup();
            mpe_period_absent.Hide();

            // Period tardies popup
            AddCompareItems(ddl_period_compare_t);
            lbox_period_days_from_t.Attributes.Add("onchange", "return ListBoxFromChangeToPeriodTardy();");
            rbl_period_excused_unexcused_t.Attributes.Add("onclick", "return RadioButtonPeriodTardyChanges();");
            AttachSelectAllScripts(cb_period_select_all_t, lbox_period_reason_names_t);
            SetDefaultsPeriodTardyPopup();
            mpe_period_tardy.Hide();

            // Period absences and tardies popup
            AddCompareItems(ddl_period_compare_b);
            lbox_period_days_from_b.Attributes.Add("onchange", "return ListBoxFromChangeToPeriodBoth();");
            rbl_period_excused_unexcused_b.Attributes.Add("onclick", "return RadioButtonPeriodBothChanges();");
            AttachSelectAllScripts(cb_period_select_all_b, lbox_period_reason_names_b);
            SetDefaultsPeriodBothPopup();
            mpe_period_both.Hide();

            // Setting SelectedValue throws ArgumentOutOfRangeException if the first range value is
            // not among the active status items.
            if (lbox_ranges.Items.Count > 0)
            {
                ddl_active_status.SelectedValue = lbox_ranges.Items[0].Value;
            }

            // Enrollment popup
            btn_ok_enroll.Attributes.Add("onclick", "return IsRequiredDate('" + txt_enroll_date.ClientID + "');");
            SetDefaultsEnrollPopup();
            mpe_enroll.Hide();

            // Sort and ranges
            mpe_sort.Hide();
            SetDefaultsRangesPopup();
            pnl_category_range.Visible = true;
            // The sort and range lists call the same script with their own IDs; the remove and
            // edit link buttons start disabled until that script or a later postback enables them.
            lbox_sort.Attributes.Add("onclick", "return RemoveLinkActivation('" + lbox_sort.ClientID + "');");
            lbox_ranges.Attributes.Add("onclick", "return RemoveLinkActivation('" + lbox_ranges.ClientID + "');");
            lb_remove_sort.Enabled = false;
            lb_remove_range.Enabled = false;
            lb_edit_range.Enabled = false;
            ph_selection_random.Visible = false;
            ph_selection_ranges.Visible = true;

            // Test scores
            LoadTestCodes();
            LoadTestScoreGrades();
            ph_header_test_scores.Visible = false;
            ph_test_summary.Visible = false;
            // The top margin starts at "0.0".
            txt_top_margin.Text = "0.0";

            SetDefaultsTestScoresPopup1Unfiltered();
            mpe_test1_unfiltered.Hide();
            // Each of the eight unfiltered test popups gets the same defaults, hide and script
            // wiring, using its own numbered set of controls.
            AttachTestScoreScripts(rbl_test_scores_1_unfiltered, txt_test_min_1_unfiltered, txt_test_from_1_unfiltered, txt_test_to_1_unfiltered,
                cbl_include_1_unfiltered, txt_test_date_from_1_unfiltered, txt_test_date_to_1_unfiltered,
                ddl_test_grade_from_1_unfiltered, ddl_test_grade_to_1_unfiltered, btn_ok_test_1_unfiltered);

            SetDefaultsTestScoresPopup2Unfiltered();
            mpe_test2_unfiltered.Hide();
            AttachTestScoreScripts(rbl_test_scores_2_unfiltered, txt_test_min_2_unfiltered, txt_test_from_2_unfiltered, txt_test_to_2_unfiltered,
                cbl_include_2_unfiltered, txt_test_date_from_2_unfiltered, txt_test_date_to_2_unfiltered,
                ddl_test_grade_from_2_unfiltered, ddl_test_grade_to_2_unfiltered, btn_ok_test_2_unfiltered);

            SetDefaultsTestScoresPopup3Unfiltered();
            mpe_test3_unfiltered.Hide();
            AttachTestScoreScripts(rbl_test_scores_3_unfiltered, txt_test_min_3_unfiltered, txt_test_from_3_unfiltered, txt_test_to_3_unfiltered,
                cbl_include_3_unfiltered, txt_test_date_from_3_unfiltered, txt_test_date_to_3_unfiltered,
                ddl_test_grade_from_3_unfiltered, ddl_test_grade_to_3_unfiltered, btn_ok_test_3_unfiltered);

            SetDefaultsTestScoresPopup4Unfiltered();
            mpe_test4_unfiltered.Hide();
            AttachTestScoreScripts(rbl_test_scores_4_unfiltered, txt_test_min_4_unfiltered, txt_test_from_4_unfiltered, txt_test_to_4_unfiltered,
                cbl_include_4_unfiltered, txt_test_date_from_4_unfiltered, txt_test_date_to_4_unfiltered,
                ddl_test_grade_from_4_unfiltered, ddl_test_grade_to_4_unfiltered, btn_ok_test_4_unfiltered);

            SetDefaultsTestScoresPopup5Unfiltered();
            mpe_test5_unfiltered.Hide();
            AttachTestScoreScripts(rbl_test_scores_5_unfiltered, txt_test_min_5_unfiltered, txt_test_from_5_unfiltered, txt_test_to_5_unfiltered,
                cbl_include_5_unfiltered, txt_test_date_from_5_unfiltered, txt_test_date_to_5_unfiltered,
                ddl_test_grade_from_5_unfiltered, ddl_test_grade_to_5_unfiltered, btn_ok_test_5_unfiltered);

            SetDefaultsTestScoresPopup6Unfiltered();
            mpe_test6_unfiltered.Hide();
            AttachTestScoreScripts(rbl_test_scores_6_unfiltered, txt_test_min_6_unfiltered, txt_test_from_6_unfiltered, txt_test_to_6_unfiltered,
                cbl_include_6_unfiltered, txt_test_date_from_6_unfiltered, txt_test_date_to_6_unfiltered,
                ddl_test_grade_from_6_unfiltered, ddl_test_grade_to_6_unfiltered, btn_ok_test_6_unfiltered);

            SetDefaultsTestScoresPopup7Unfiltered();
            mpe_test7_unfiltered.Hide();
            AttachTestScoreScripts(rbl_test_scores_7_unfiltered, txt_test_min_7_unfiltered, txt_test_from_7_unfiltered, txt_test_to_7_unfiltered,
                cbl_include_7_unfiltered, txt_test_date_from_7_unfiltered, txt_test_date_to_7_unfiltered,
                ddl_test_grade_from_7_unfiltered, ddl_test_grade_to_7_unfiltered, btn_ok_test_7_unfiltered);

            SetDefaultsTestScoresPopup8Unfiltered();
            mpe_test8_unfiltered.Hide();
            AttachTestScoreScripts(rbl_test_scores_8_unfiltered, txt_test_min_8_unfiltered, txt_test_from_8_unfiltered, txt_test_to_8_unfiltered,
                cbl_include_8_unfiltered, txt_test_date_from_8_unfiltered, txt_test_date_to_8_unfiltered,
                ddl_test_grade_from_8_unfiltered, ddl_test_grade_to_8_unfiltered, btn_ok_test_8_unfiltered);

            // The find box filters the student name list on every key release, entirely on the
            // client.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find.ClientID + "' , '" + lbox_student_names.ClientID + "');");

            // Search, save, clear and both export buttons start disabled and the data area hidden
            // until later postbacks change them.
            btn_search.Enabled = false;
            btn_save_report.Enabled = false;
            btn_clear.Enabled = false;
            btn_export.Enabled = false;
            btn_labels_export.Enabled = false;
            ph_data.Visible = false;
        }
    }

    /// <summary>
    /// Appends two items, "&gt;=" with value "0" and "&lt;=" with value "1"; since list items
    /// persist in ViewState, it runs only on first load, and a second call would add duplicates.
    /// </summary>
    private static void AddCompareItems(ListControl compareList)
    {
        compareList.Items.Add(new ListItem(">=", "0"));
        compareList.Items.Add(new ListItem("<=", "1"));
    }

    /// <summary>
    /// Links a select-all check box with its reason list box in both directions: clicking the box
    /// calls SelectAllListBox, and changing the list calls DeselectCheckBoxListBoxChange, each
    /// given both client IDs.
    /// </summary>
    private static void AttachSelectAllScripts(WebControl selectAllCheckBox, WebControl reasonListBox)
    {
        string checkBoxId = selectAllCheckBox.ClientID;
        string listBoxId = reasonListBox.ClientID;
        selectAllCheckBox.Attributes.Add("onclick", "SelectAllListBox('" + checkBoxId + "' , '" + listBoxId + "');");
        reasonListBox.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + listBoxId + "' , '" + checkBoxId + "');");
    }

    /// <summary>
    /// Wires one test score popup: the score type list passes the min, from and to boxes to its
    /// script, and the include list calls a parameterless script.
    /// </summary>
    private static void AttachTestScoreScripts(WebControl scoreTypeList, WebControl minBox, WebControl fromBox, WebControl toBox,
        WebControl includeList, WebControl dateFromBox, WebControl dateToBox,
        WebControl gradeFromList, WebControl gradeToList, WebControl okButton)
    {
        scoreTypeList.Attributes.Add("onclick", "return RadioButtonTestScoreChanges('" + scoreTypeList.ClientID + "', '" + minBox.ClientID + "', '" + fromBox.ClientID + "', '" + toBox.ClientID + "');");
        includeList.Attributes.Add("onclick", "return CheckBoxListTestScore();");

        string dateFromId = dateFromBox.ClientID;
        okButton.Attributes.Add("onclick", "return IsRequiredDate('" + dateFromId + "');");
        string dateToId = dateToBox.ClientID;
        okButton.Attributes.Add("onclick", "return IsRequiredDate('" + dateToId + "');");

        // ValidateTestScores gets eight client IDs in order: score type, min, from, to, date from,
        // date to, grade from, grade to.
        okButton.Attributes.Add("onclick", "return ValidateTestScores('" + scoreTypeList.ClientID + "', '" + minBox.ClientID + "', '" + fromBox.ClientID + "', '" + toBox.ClientID + "', '"
            + dateFromId + "', '" + dateToId + "', '" + gradeFromList.ClientID + "', '" + gradeToList.ClientID + "');");
    }

    /// <summary>
    /// Assigns fixed values, five false and five true, regardless of the current user; each
    /// assignment writes the flag into ViewState.
    /// </summary>
    protected void LoadUserPrivs()
    {
        view_sensitive = false;
        view_stateRpt = false;
        view_disciplinePriv = false;
        view_HealthPriv = false;
        view_PeriodAttendancePriv = true;
        view_StuGenDataPriv = true;
        view_LunchPriv = false;
        view_SchedulesPriv = true;
        view_GradesPriv = true;
        view_ActivitiesPriv = true;
    }

    /// <summary>
    /// Builds a two-table DataSet of categories and their items and binds the category table to
    /// three repeaters, which can reach items through the relation named "CategoryID".
    /// </summary>
    protected void LoadCategories()
    {
        string categoryTable = "static_studentlistcategory";
        string categoryItemsTable = "static_studentlistcategoryitems";
        // Custom field description tables are chosen per building, and listing tables per year and
        // building.
        string customFieldDescriptionsTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string customFieldListingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
        string healthFieldDescriptionsTable = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string healthFieldListingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        string listItemsTable = SqlTableDefinitions.GetAYearTablename("static_studentlistitems");
        // The state code is read from the first building's license specs.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        // By default both filters accept the states 'XX' and 'ZZ'; for the four listed states 'XX'
        // is replaced by that state, so "IA" gives state IN ('IA', 'ZZ') while any other state
        // such as "TX" keeps the default.
        string categoryWhere = "WHERE state IN ('XX', 'ZZ') ";
        string itemWhere = "WHERE c.state IN ('XX', 'ZZ') AND ci.state IN ('XX', 'ZZ') ";
        if (state == "MN" || state == "IA" || state == "WI" || state == "NE")
        {
            categoryWhere = "WHERE state IN ('" + state + "', 'ZZ') ";
            itemWhere = "WHERE c.state IN ('" + state + "', 'ZZ') AND ci.state IN ('" + state + "', 'ZZ') ";
        }

        // CategoryID is cast to an unsigned integer here and in every item query so parent and
        // child key columns share one type, which both DataRelation and Merge need.
        DataTable dtCategories = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(CategoryID AS UNSIGNED) AS CategoryID , CategoryName FROM " + categoryTable + " " + categoryWhere + "ORDER BY CategoryName;");
        dtCategories.TableName = "Categories";

        // The inner join with the year-specific list items table keeps only items that have a row
        // there, and both the category and the item must pass the state filter.
        string itemsSql = "SELECT CAST(c.CategoryID AS UNSIGNED) AS CategoryID , ci.CategoryItemID , ci.CategoryItemName FROM " + categoryTable + " c JOIN " + categoryItemsTable + " ci ON c.CategoryID = ci.CategoryID JOIN " + listItemsTable + " slys ON ci.CategoryItemID = slys.ItemId " + itemWhere;

        string customFieldsSql = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            // Custom fields join category 5 with IDs offset by 10000 and health fields join
            // category 50 with IDs offset by 20000, so field 7 becomes 10007 or 20007; health
            // fields below 10000 stay under 30000, clear of the first range.
            customFieldsSql = customFieldsSql + "SELECT CAST(5 AS UNSIGNED) AS CategoryID , cftd.CustomFieldNum + 10000 AS CategoryItemID , ColumnName AS CategoryItemName , cftl.SortOrder AS SortOrder FROM " + customFieldDescriptionsTable + " cftd JOIN " + customFieldListingTable + " cftl ON cftd.CustomFieldNum = cftl.CustomFieldNum WHERE IsCurrentYear = 1 ";
            customFieldsSql = customFieldsSql + "UNION SELECT CAST(50 AS UNSIGNED) AS CategoryID , chftd.CustomFieldNum + 20000 AS CategoryItemID , chftd.ColumnName AS CategoryItemName , chftl.SortOrder AS SortOrder FROM " + healthFieldDescriptionsTable + " chftd JOIN " + healthFieldListingTable + " chftl ON chftd.CustomFieldNum = chftl.CustomFieldNum WHERE chftl.IsCurrentYear = 1 AND chftd.CustomFieldNum < 10000 ";
            customFieldsSql += "ORDER BY SortOrder;";
        }
        itemsSql += "ORDER BY CategoryItemName;";

        DataTable dtItems = TelmeLio.DataAccess.RunSqlQuerywithDataTable(itemsSql);
        // Custom field rows are only queried and merged when not logged into the district; Merge
        // with MissingSchemaAction.Ignore drops the SortOrder column, and the merged rows come
        // after the name-sorted items, in their own SortOrder order.
        if (!Lic_Specs.LoggedIntoDistrict() && !customFieldsSql.Equals(""))
        {
            DataTable dtCustomFields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(customFieldsSql);
            dtItems.Merge(dtCustomFields, true, MissingSchemaAction.Ignore);
        }
        dtItems.TableName = "Items";

        DataSet dsAllowed = remove_Category_by_user_privs_or_district_or_explicit_category_or_item(dtCategories, dtItems);
        // Delete only marks each matching row as deleted; the row stays in the table until
        // AcceptChanges, and default views skip deleted rows.
        foreach (DataRow row in dtItems.Select("CategoryItemId IN (63, 1866)"))
        {
            row.Delete();
        }

        // Copies are taken because a DataTable can belong to only one DataSet, and the tables
        // returned by the privilege filter are already in one.
        DataTable dtCategoriesCopy = dsAllowed.Tables[0].Copy();
        DataTable dtItemsCopy = dsAllowed.Tables[1].Copy();
        DataSet dsCategories = new DataSet();
        if (state == "WI")
        {
            dsCategories = remove_CategoryItems_by_WI_ralvobex_profile(dtCategoriesCopy, dtItemsCopy);
        }
        else
        {
            dsCategories.Tables.Add(dtCategoriesCopy);
            dsCategories.Tables.Add(dtItemsCopy);
        }

        // Creating the relation also adds constraints: category IDs must be unique, and every
        // item's CategoryID must match a category, or adding it throws.
        DataRelation relation = new DataRelation("CategoryID", dsCategories.Tables[0].Columns["CategoryID"], dsCategories.Tables[1].Columns["CategoryID"]);
        dsCategories.Relations.Add(relation);

        // All three repeaters bind to the same DefaultView of the category table.
        rpt_category.DataSource = dsCategories.Tables[0].DefaultView;
        rpt_category.DataBind();
        rpt_category_sort.DataSource = dsCategories.Tables[0].DefaultView;
        rpt_category_sort.DataBind();
        rpt_category_range.DataSource = dsCategories.Tables[0].DefaultView;
        rpt_category_range.DataBind();

        update_panel_main.Update();
        update_panel_sort.Update();
        update_panel_range.Update();
    }

    /// <summary>
    /// Removes item rows, and for one profile a category, according to the Wisconsin RalvoBex profile.
    /// Any other profile leaves both tables unchanged. The caller's tables are modified in place
    /// and returned inside a new DataSet.
    /// </summary>
    protected DataSet remove_CategoryItems_by_WI_ralvobex_profile(DataTable dt_categories, DataTable dt_category_items)
    {
        string ralvoBexProfile = PrireTia.Common.GetWisconsinRalvoBexProfile();
        // A missing school year converts to 0, which skips the Choice branch.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataSet dsResult = new DataSet();

        // Profile names are compared exactly and case-sensitively; any value other than "Public"
        // or "Choice" deletes nothing.
        if (ralvoBexProfile == "Public")
        {
            foreach (DataRow row in dt_category_items.Select("CategoryItemID IN (657,658,673,674,675,676,677,678,679,680,681,682,683,684,685,686,687,688,690,734,749,750,751,752,753,754,755,904,2002)"))
            {
                row.Delete();
            }
        }
        else if (ralvoBexProfile == "Choice" && schoolYear > 2016)
        {
            foreach (DataRow row in dt_category_items.Select("CategoryItemID IN (745, 747, 2300, 2301, 2302, 2303, 2304, 2305, 2306, 2307, 2308, 2310, 2311, 2320, 2321, 2330, 2331, 2340, 2341, 2350, 2351, 2360, 2361, 2370, 2371)"))
            {
                row.Delete();
            }
            foreach (DataRow row in dt_categories.Select("CategoryID IN (41)"))
            {
                row.Delete();
            }
        }

        // AcceptChanges physically removes rows marked deleted, including any the caller marked
        // earlier, and resets the remaining rows to unchanged.
        dt_categories.AcceptChanges();
        dt_category_items.AcceptChanges();
        // Tables.Add throws ArgumentException if a table already belongs to another DataSet, so
        // the caller must pass tables that are not in one, such as fresh copies.
        dsResult.Tables.Add(dt_categories);
        dsResult.Tables.Add(dt_category_items);
        return dsResult;
    }
}
