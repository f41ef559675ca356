/*
 * Runs the server side of a designer page for report card forms. On the first request it builds a
 * palette of draggable field items, fills the form and template lists, loads the selected form,
 * resets its undo history and renders it through BuildForm. Later postbacks switch the selected
 * form or save XML content, then reload the stored form and render it again. The selected form
 * name, the undo stacks, the current form, the change table and the zoom factor are shared across
 * requests through session state. LoadForms must run before a form is picked, because the design
 * list it fills supplies the form name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Ionic.Zip;
using MelveTor;
using TelmeLio;
using System.Text;
using GalmeNia;
using Newtonsoft.Json;

public partial class Design_Report_Card_Forms : System.Web.UI.Page
{
    #region Variable Declaration Section
    /// <summary>
    /// Static, so one value is held per application domain and shared by every instance of this
    /// page; Page_Load resets it to 1 and copies it into session on each first load.
    /// </summary>
    static double km;
    #endregion

    #region Controls Section
    /// <summary>
    /// Hidden fields carry values between the browser and the server on each postback; hdn_pageZoom
    /// is set to "1.2" on the first load.
    /// </summary>
    protected HiddenField hdn_CurrentField;
    protected HiddenField hdn_FontFamily;
    protected HiddenField hdn_FontSize;
    protected HiddenField hdn_Align;
    protected HiddenField hdn_Frame;
    protected HiddenField hdn_TopPos;
    protected HiddenField hdn_LeftPos;
    protected HiddenField hdn_Width;
    protected HiddenField hdn_Height;
    protected HiddenField hdn_DataChanged;
    protected HiddenField hdn_pageZoom;
    protected HiddenField hdn_formName;
    protected HiddenField hdn_fromTempate;
    protected HtmlGenericControl dlg_Images;
    protected Label lbl_Image;
    protected DropDownList ddl_Images;
    protected System.Web.UI.WebControls.Image display_Image;
    protected HtmlGenericControl div_Legend;
    protected Label lbl_quickkeys;
    protected Label lbl_fontKey;
    protected Label Label1;
    protected Label Label2;
    protected Label Label4;
    protected Label Label5;
    protected HtmlGenericControl div_fonts;
    protected Label lblFont;
    protected Telerik.Web.UI.RadDropDownList ddl_font;
    protected Label lbl_Bold;
    protected HtmlInputCheckBox chk_Bold;
    protected Label lbl_Italic;
    protected HtmlInputCheckBox chk_Italic;
    protected Label lbl_underLine;
    protected HtmlInputCheckBox chk_Underline;
    protected Label lbl_FontSize;
    protected Telerik.Web.UI.RadDropDownList ddl_FontSize;
    protected Label lbl_Alignment;
    protected Telerik.Web.UI.RadDropDownList ddl_Align;
    protected Label lbl_Frame;
    protected Telerik.Web.UI.RadDropDownList ddl_Frame;
    protected Label lbl_Width;
    protected TextBox txt_Width;
    protected Label lbl_Height;
    protected TextBox txt_Height;
    protected Label lbl_Top;
    protected TextBox txt_Top;
    protected Label lbl_left;
    protected TextBox txt_Left;
    protected HtmlGenericControl dlg_NewForm;
    protected UpdatePanel upp_NewForm;
    protected Label lbl_FromTemplate;
    protected DropDownList ddl_FormTemplate;
    protected Label lbl_FormName;
    protected TextBox txt_FormName;
    protected HtmlGenericControl dlg_DeleteForm;
    protected UpdatePanel upp_Delete;
    protected Label lblDeleteFormTemplate;
    protected DropDownList ddl_DeleteFormTemplate;
    protected HtmlGenericControl dlg_Attendancedialog;
    protected HiddenField hdn_attendancedataChanged;
    protected Label lbl_attendance;
    protected DropDownList ddl_attendance;
    protected Label lbl_attType;
    protected DropDownList ddl_attType;
    protected Label lbl_attTerm;
    protected DropDownList ddl_attTerm;
    protected HtmlGenericControl sb_Standardialog;
    protected HiddenField hdn_standarddataChanged;
    protected Label lbl_StandSubjectArea;
    protected DropDownList ddl_StandSubjectArea;
    protected Label lbl_StandStandard;
    protected DropDownList ddl_StandStandard;
    protected Label lbl_StandInstance;
    protected DropDownList ddl_StandInstance;
    protected Label lbl_StandTerm;
    protected DropDownList ddl_StandTerm;
    protected Label lbl_StandStyle;
    protected DropDownList ddl_StandStyle;
    protected HtmlGenericControl sb_Benchmarkdialog;
    protected HiddenField hdn_benchmarkdataChanged;
    protected Label lbl_BnchSubjectArea;
    protected DropDownList ddl_BnchSubjectArea;
    protected Label lbl_Standard;
    protected DropDownList ddl_Standard;
    protected Label lbl_Group;
    protected DropDownList ddl_group;
    protected Label lbl_Benchmark;
    protected DropDownList ddl_benchmark;
    protected Label lbl_Instance;
    protected DropDownList ddl_BenchmarkInstance;
    protected Label lbl_Term;
    protected DropDownList ddl_Term;
    protected Label lbl_Style;
    protected DropDownList ddl_Style;
    protected HtmlGenericControl dlg_Course;
    protected HiddenField hdn_coursedataChanged;
    protected ListBox lbox_courses;
    protected Label lbl_selectedCourseslbl;
    protected Label lbl_selectedCourseCount;
    protected Label lbl_selectedCourses;
    protected Label lbl_courseGradeTerm;
    protected DropDownList ddl_courseGradeTerm;
    protected HtmlGenericControl dlg_Class;
    protected HiddenField hdn_classdataChanged;
    protected HiddenField hdn_class_startTop;
    protected HiddenField hdn_class_startLeft;
    protected Label lbl_Gradeing_Scheme;
    protected DropDownList ddl_Gradeing_Scheme;
    protected CheckBox cb_courseName;
    protected CheckBox cb_Teacher;
    protected CheckBox cb_Grades;
    protected CheckBox cb_Comment;
    protected HtmlGenericControl dlg_Test;
    protected HiddenField hdn_testdataChanged;
    protected Label lbl_testCategory;
    protected DropDownList ddl_testCategory;
    protected Label lbl_testName;
    protected DropDownList ddl_testID;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_top;
    protected UpdatePanel update_Top;
    protected Button btn_Undo;
    protected ImageButton imgBtn_Legend;
    protected Button btn_Delete;
    protected Button btn_DeleteForm;
    protected Button btn_New;
    protected Button btn_SaveNew;
    protected Label lbl_form_selection;
    protected DropDownList lbox_DesignForms;
    protected Button btn_Save;
    protected Panel pnl_fields;
    protected HtmlGenericControl draggable;
    protected UpdatePanel update_formsettings;
    protected CheckBox chk_IncludeMailing;
    protected RadioButtonList rbl_Orientation;
    protected RadioButtonList rlb_FormSize;
    protected Label lbl_X;
    protected Label lbl_Y;
    protected Panel pnl_DropArea;
    protected UpdatePanel update_panel_DropArea;
    protected HtmlGenericControl droptarget;
    protected HyperLink hpl_OpenImageLib;
    protected Telerik.Web.UI.RadWindow DLB_ImageLib;
    protected UpdatePanel up_ImageLib;
    protected Panel pnl_ImageLib;
    protected Button btn_Close;
    protected HyperLink hpl_form_Descriptions;
    protected Telerik.Web.UI.RadWindow DLB_form_Discriptions;
    protected UpdatePanel udp_form_Descriptions;
    protected Telerik.Web.UI.RadGrid gv_form_descriptions;
    protected Button btn_closeDescription;
    #endregion

    #region Properties Section

    /// <summary>
    /// Backed by session, so each user session keeps its own undo stack even though the property is
    /// static. The getter uses an as-cast, so it yields null when nothing is stored or the stored
    /// object has another type.
    /// </summary>
    private static Stack<ReportCardForm> _UndoFormCollection
    {
        get
        {

            return HttpContext.Current.Session["UndoFormCollection_RC"] as Stack<ReportCardForm>;
        }
        set
        {
            HttpContext.Current.Session["UndoFormCollection_RC"] = value;

            // Clearing the form stack also clears the delete marks, so the two parallel stacks are
            // always reset together.
            if (value == null)
            {
                HttpContext.Current.Session["UndoDeleteMarks_RC"] = null;
            }
        }
    }

    /// <summary>
    /// Session-backed companion to the form undo stack; it is cleared whenever that stack is set to
    /// null.
    /// </summary>
    private static Stack<bool> _UndoDeleteMarks
    {
        get
        {

            return HttpContext.Current.Session["UndoDeleteMarks_RC"] as Stack<bool>;
        }
        set
        {
            HttpContext.Current.Session["UndoDeleteMarks_RC"] = value;
        }
    }
    public double KM
    {
        get
        {
            return km;
        }
        set
        {
            km = value;
        }
    }
    /// <summary>
    /// Name of the last form picked in the design list. It returns an empty string instead of null,
    /// so Page_Load can check Length safely.
    /// </summary>
    public string pForm
    {
        get
        {
            string f = (string)Session["pForm"];
            if (f != null) return f;
            return string.Empty;
        }
        set
        {
            Session["pForm"] = value;
        }
    }
    /// <summary>
    /// When session holds nothing, the getter returns the result of Init_dt_formChanges; the getter
    /// itself never writes to session, and only the setter does.
    /// </summary>
    public DataTable dt_formChanges
    {
        get
        {
            if (Session["dt_formChanges"] == null)
            {
                return Init_dt_formChanges();
            }
            return (DataTable)Session["dt_formChanges"];
        }
        set
        {
            Session["dt_formChanges"] = value;
        }
    }
    #endregion

    #region Events Section

    /// <summary>
    /// Builds the palette and form lists and renders the selected form on the first request; the
    /// image library and the font lists are set up on every request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Controls added at run time must be added again on every request, postbacks included, or
        // they and their state are lost; so this sits outside the IsPostBack check.
        Control ctrl = LoadControl("~/controls/ImageLib.ascx");
        pnl_ImageLib.Controls.Add(ctrl);

        if (!IsPostBack)
        {
            Load_Form_Descriptions();
            km = 1;
            hdn_pageZoom.Value = "1.2";
            HttpContext.Current.Session["km"] = km;
            // Every branch below depends on the license number of the current building: the
            // literal "000" hides the designer panels and shows pnl_indistrict, and any other
            // value builds the designer.
            CurrentUserSettings.GetCurrentUserPriv(3);
            if (Lic_Specs.CurrentBuildingSpecs().lic_Number != "000")
            {
                pnl_top.Visible = true;
                pnl_indistrict.Visible = false;
                BuildFormItems();
                LoadForms();
                // Reselects the form stored by an earlier selection change, so returning to the
                // page opens the same form.
                if (pForm.Length > 0)
                {
                    lbox_DesignForms.SelectedValue = pForm;
                }
                if (lbox_DesignForms.Items.Count > 0)
                {

                    // The name from the list is passed through StringCleaner before lookup. The
                    // undo history is cleared and then seeded through InsertUndo before the form
                    // is drawn.
                    ReportCardForm tmp = FormsSettings.LoadReportCardForm(Common_thread_safe.StringCleaner(lbox_DesignForms.SelectedItem.Value));
                    _UndoFormCollection = null;
                    InsertUndo(tmp, false);
                    BuildForm(tmp);
                    chk_IncludeMailing.Enabled = true;
                    rbl_Orientation.Enabled = true;
                    rlb_FormSize.Enabled = true;
                    btn_Undo.Enabled = true;
                    btn_Save.Enabled = true;
                    btn_Delete.Enabled = true;
                }
                else
                {
                    // With no forms in the design list, the settings controls and the undo, save
                    // and delete buttons are disabled.
                    chk_IncludeMailing.Enabled = false;
                    rbl_Orientation.Enabled = false;
                    rlb_FormSize.Enabled = false;
                    btn_Undo.Enabled = false;
                    btn_Save.Enabled = false;
                    btn_Delete.Enabled = false;
                }
            }
            else
            {
                chk_IncludeMailing.Enabled = false;
                rbl_Orientation.Enabled = false;
                rlb_FormSize.Enabled = false;
                btn_Undo.Enabled = false;
                btn_Save.Enabled = false;
                btn_Delete.Enabled = false;
                pnl_indistrict.Visible = true;
                // Panels are hidden through CSS display rather than Visible, so they are still
                // rendered into the page.
                pnl_top.Style.Add("display", "none");
                pnl_fields.Style.Add("display", "none");
                pnl_DropArea.Style.Add("display", "none");
            }

            LoadTestCategorys();
        }

        // The font and size lists are bound again on every request, postbacks included. The text
        // shown is FontName or FontSize, and the value is the HTML style or HTML size.
        DataTable dt_fonts = FormsSettings.GetAvailableFonts();
        ddl_font.DataSource = dt_fonts;
        ddl_font.DataTextField = "FontName";
        ddl_font.DataValueField = "HtmlStyle";
        ddl_font.DataBind();

        DataTable dt_fontSizes = FormsSettings.GetAvailableFontsSize();
        ddl_FontSize.DataSource = dt_fontSizes;
        ddl_FontSize.DataTextField = "FontSize";
        ddl_FontSize.DataValueField = "HtmlSize";
        ddl_FontSize.DataBind();
    }
    /// <summary>
    /// Fills the test category list from the static category table, sorted by name, with the
    /// category number as each item's value.
    /// </summary>
    protected void LoadTestCategorys()
    {
        string test_categories_table = "static_test_categories";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.CategoryName, c.CategoryNumber, c.RecordType FROM " + test_categories_table + " c ORDER BY c.CategoryName");
        ddl_testCategory.DataSource = dt;
        ddl_testCategory.DataTextField = "CategoryName";
        ddl_testCategory.DataValueField = "CategoryNumber";
        ddl_testCategory.DataBind();
    }

    /// <summary>
    /// Builds the palette HTML. Each item is a div with ID Formsitem_N, an itemType attribute
    /// holding the raw item text, and the HTML-encoded text as its label. The counter i runs
    /// through all built-in items and is then passed on to the custom field builders.
    /// </summary>
    protected void BuildFormItems()
    {
        List<string> items = FormsSettings.ReturnReportCardFormItems();

        int i = 0;
        foreach (string item in items)
        {
            Label lbl = new Label();
            lbl.ID = "Formsitem_" + i;
            lbl.Text = HttpUtility.HtmlEncode(item);
            string newDiv = "<div ID='Formsitem_" + i + "' itemType='" + item + "' class='draggable-item dragme listitem' data-role='draggable'><font color='Black'><Strong>" + System.Web.HttpUtility.HtmlEncode(item) + "</strong></font></div></br>";
            // InnerHtml is extended with each item, so the palette keeps the order returned by
            // ReturnReportCardFormItems.
            draggable.InnerHtml += newDiv;
            i++;
        }

        // Custom and health custom fields are added only when the user is not logged into the
        // district.
        bool isDistrictUser = Lic_Specs.LoggedIntoDistrict();

        //get the custom fields for the building user
        if (!isDistrictUser)
        {
            // i goes by ref, so custom fields continue the numbering. For example, with three
            // built-in items (Formsitem_0 to 2) and two custom fields, those become Formsitem_3
            // and 4, and the health fields start at 5.
            GetCustomFieldFormItems(ref i);
            GetHealthCustomFieldFormItems(i);
        }
        
    }
    /// <summary>
    /// Appends one palette item per custom field of the current building and raises itemsCount by
    /// one for each, so the caller's counter stays past the last ID used. An empty result adds
    /// nothing and leaves the count as it was.
    /// </summary>
    protected void GetCustomFieldFormItems(ref int itemsCount)
    {
        // The descriptions table name depends on the building; the listing table name depends on
        // both the year and the building.
        string table_CustomFields_TableDescriptions = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string table_CustomFields_TableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

        // Joins each field definition to its yearly listing and puts current year rows first, then
        // sort order, then column name. The palette shows them in that order. Only ColumnName and
        // CustomFieldNum are read below.
        string sqlCmd = "SELECT " +
                                "m.CustomFieldNum" +
                                ", m.Year" +
                                ", m.ColumnName" +
                                ", m.DataType" +
                                ", (CASE WHEN m.DataType = 1 THEN 'Text' WHEN m.DataType = 2 THEN 'Numeric' WHEN m.DataType = 3 THEN 'Date' ELSE '' END) AS DataTypeDesc" +
                                ", m.Length" +
                                ", m.Permanence" +
                                ", (CASE WHEN m.Permanence = 1 THEN 'Year-specific' WHEN m.Permanence = 2 THEN 'Year-independent' ELSE '' END) AS PermanenceDesc" +
                                ", DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster" +
                                ", y.IsCurrentYear" +
                                ", y.SortOrder" +
                                ", DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly " +
                        "FROM " + table_CustomFields_TableDescriptions + " m " +
                        "JOIN " + table_CustomFields_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum " +
                        "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;";

        DataTable dtCustomFields = DataAccess.RunSqlQuerywithDataTable(sqlCmd);

        if (dtCustomFields.Rows.Count > 0)
        {
            //iterate over the dat table and add the custom fields as form items
            foreach (DataRow dr in dtCustomFields.Rows)
            {
                Label lbl = new Label();
                lbl.ID = "Formsitem_" + itemsCount;
                string ccn_name = dr["ColumnName"].ToString();
                // Long names are shortened for display: a 60-character name keeps its first 50
                // characters plus "...", 53 in all.
                if (ccn_name.Length > 50) ccn_name = ccn_name.Substring(0, 50) + "...";
                // itemType holds the field number, as in "<<Custom Field 7>> " with its trailing
                // space, while the visible text holds the column name in double angle brackets.
                string custFeild = "<<Custom Field " + dr["CustomFieldNum"].ToString() + ">> ";
                string itemText = "<<" + ccn_name + ">>";
                lbl.Text = HttpUtility.HtmlEncode(itemText);
                string newDiv = "<div ID='Formsitem_" + itemsCount + "' itemType='" + custFeild + "' class='draggable-item dragme listitem' data-role='draggable'><font color='Black'><Strong>" + HttpUtility.HtmlEncode(itemText) + "</strong></font></div></br>";
                draggable.InnerHtml += newDiv;

                itemsCount++;
            }

            
        }
    }
    /// <summary>
    /// Same query and markup as GetCustomFieldFormItems, but run against the health custom field
    /// tables. The item type reads "&lt;&lt;Health Custom Field N&gt;&gt; " and the label
    /// "&lt;&lt;Health name&gt;&gt;". Numbering continues from the count passed in.
    /// </summary>
    protected void GetHealthCustomFieldFormItems(int itemsCount)
    {
        string tableNameDecriptors = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string tableNameListings = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");

        string sqlCmd = "SELECT " +
                                "m.CustomFieldNum" +
                                ", m.Year" +
                                ", m.ColumnName" +
                                ", m.DataType" +
                                ", (CASE WHEN m.DataType = 1 THEN 'Text' WHEN m.DataType = 2 THEN 'Numeric' WHEN m.DataType = 3 THEN 'Date' ELSE '' END) AS DataTypeDesc" +
                                ", m.Length" +
                                ", m.Permanence" +
                                ", (CASE WHEN m.Permanence = 1 THEN 'Year-specific' WHEN m.Permanence = 2 THEN 'Year-independent' ELSE '' END) AS PermanenceDesc" +
                                ", DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster" +
                                ", y.IsCurrentYear" +
                                ", y.SortOrder" +
                                ", DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly " +
                        "FROM " + tableNameDecriptors + " m " +
                        "JOIN " + tableNameListings + " y ON m.CustomFieldNum = y.CustomFieldNum " +
                        "ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;";

        DataTable dtCustomFields = DataAccess.RunSqlQuerywithDataTable(sqlCmd);

        if (dtCustomFields.Rows.Count > 0)
        {
            //iterate over the dat table and add the custom fields as form items
            foreach (DataRow dr in dtCustomFields.Rows)
            {
                Label lbl = new Label();
                lbl.ID = "Formsitem_" + itemsCount;
                string ccn_name = dr["ColumnName"].ToString();
                if (ccn_name.Length > 50) ccn_name = ccn_name.Substring(0, 50) + "...";
                string custFeild = "<<Health Custom Field " + dr["CustomFieldNum"].ToString() + ">> ";
                string itemText = "<<Health " + ccn_name + ">>";
                lbl.Text = HttpUtility.HtmlEncode(itemText);
                string newDiv = "<div ID='Formsitem_" + itemsCount + "' itemType='" + custFeild + "' class='draggable-item dragme listitem' data-role='draggable'><font color='Black'><Strong>" + HttpUtility.HtmlEncode(itemText) + "</strong></font></div></br>";
                draggable.InnerHtml += newDiv;

                itemsCount++;
            }
        }
    }

    /// <summary>
    /// A building change reloads the template, design and delete lists.
    /// </summary>
    protected void ddl_buildings_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadForms();
    }

    /// <summary>
    /// Fills three lists from the template table. The template list draws on the rows of every
    /// building, merged with the remote template names; the design and delete lists use only the
    /// current building's rows. All are sorted by name in descending order.
    /// </summary>
    protected void LoadForms()
    {
        string Table_FieldSettings = "Templates_ReportCardForms";
        string _Building = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT Name, BuildingNum FROM " + Table_FieldSettings + " ORDER BY Name DESC;");
        // The building number is placed straight into the SQL text, so it must be a numeric
        // literal for the WHERE clause to parse.
        DataTable distForms = DataAccess.RunSqlQuerywithDataTable("SELECT Name, BuildingNum FROM " + Table_FieldSettings + " WHERE BuildingNum = " + _Building + " ORDER BY Name DESC;");

        ddl_FormTemplate.DataTextField = "Name";
        ddl_FormTemplate.DataValueField = "Name";
        ddl_FormTemplate.DataSource = LoadMelveTorTemplateNames(dt);
        ddl_FormTemplate.DataBind();
        // Inserted after DataBind, so "Blank Form" with value "0" always comes first and is not
        // removed by the binding.
        ddl_FormTemplate.Items.Insert(0, new ListItem("Blank Form", "0"));

        lbox_DesignForms.DataTextField = "Name";
        lbox_DesignForms.DataValueField = "Name";
        lbox_DesignForms.DataSource = distForms;
        lbox_DesignForms.DataBind();

        ddl_DeleteFormTemplate.DataTextField = "Name";
        ddl_DeleteFormTemplate.DataValueField = "Name";
        ddl_DeleteFormTemplate.DataSource = distForms;
        ddl_DeleteFormTemplate.DataBind();
    }

    /// <summary>
    /// Posts formType with the value 2 to the template service and copies the names it returns into
    /// a new two-column table. The rows passed in are added after them. No duplicates are removed,
    /// so a name found in both sources appears twice.
    /// </summary>
    protected DataTable LoadMelveTorTemplateNames(DataTable dt_All_Forms)
    {
        //this fetches the ZENRETIX form templates and combines it to the passed in dt_all_forms to ensure existing user forms will be present in the list.

        //2 = ReportCardForms
        string url = "https://formservices.example/ZENRETIX_Web_Services/Forms_Templates_Service.asmx/LoadFormTemplatesNames";
        const string paramFormType = "formType";

        var parameter = new RestSharp.Parameter(paramFormType, (2).ToString(), RestSharp.ParameterType.GetOrPost);
        var parameters = new List<RestSharp.Parameter>();
        parameters.Add(parameter);
        DataTable jsonResult = RESTAPI_Common.RestAPIRequestJson(url, parameters);

        //get the json results from the zenretix api and append to the user forms
        DataTable dt_ZENRETIX_Forms = new DataTable();

        dt_ZENRETIX_Forms.Columns.Add("Name", typeof(string));
        dt_ZENRETIX_Forms.Columns.Add("BuildingNum", typeof(int));

        foreach (DataRow item in jsonResult.Rows)
        {
            DataRow newRow = dt_ZENRETIX_Forms.NewRow();
            newRow["Name"] = item["Name"].ToString();
            // Convert.ToInt16 throws FormatException on a non-numeric building number and
            // OverflowException on a value above 32767, which aborts the whole list.
            newRow["BuildingNum"] = Convert.ToInt16(item["BuildingNum"].ToString());
            dt_ZENRETIX_Forms.Rows.Add(newRow);
        }

        foreach (DataRow item in dt_All_Forms.Rows)
        {
            DataRow newRow = dt_ZENRETIX_Forms.NewRow();
            newRow["Name"] = item["Name"].ToString();
            newRow["BuildingNum"] = Convert.ToInt16(item["BuildingNum"].ToString());
            dt_ZENRETIX_Forms.Rows.Add(newRow);
        }

        return dt_ZENRETIX_Forms;
    }

    /// <summary>
    /// Saves the picked name in session, loads that form, clears the undo history, seeds it through
    /// InsertUndo and renders the form. Then it refreshes the drop area's update panel so the
    /// partial postback shows the new layout.
    /// </summary>
    protected void lbox_DesignForms_SelectedIndexChanged(object sender, EventArgs e)
    {
        pForm = lbox_DesignForms.SelectedItem.Value;
        ReportCardForm tmp = FormsSettings.LoadReportCardForm(Common_thread_safe.StringCleaner(pForm));
        _UndoFormCollection = null;
        InsertUndo(tmp, false);
        BuildForm(tmp);

        update_panel_DropArea.Update();
    }


    /// <summary>
    /// Saves the given XML as the content of the selected form, stamped with the session user and
    /// the current database time. The form is rebuilt and the descriptions grid reloaded only when
    /// at least one row changed, so a name with no match leaves the page as it is.
    /// </summary>
    protected void UpDateForm(string XMLData)
    {
        string _Table_Field_Settings = "Templates_ReportCardForms";
        // The name is cleaned the same way as when forms are loaded, so the update and the reload
        // below refer to the same row.
        string _FormName = Common_thread_safe.StringCleaner(lbox_DesignForms.SelectedItem.Value);
        ReportCardForm _Form = (ReportCardForm)Session["CurrentForm"];
        // Throws if the session holds no user object.
        string _User = ((CurrentUserSettings)Session["currUserObject"]).UserName;


        MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand();
        // The WHERE clause matches on Name alone, so every row with that name gets the new
        // content.
        myCommand.CommandText = "UPDATE " + _Table_Field_Settings + " SET Content = @XMLData, ZENRETIXUser = @User, UpdateDate=NOW() WHERE (`Name`=@FormName)";
        // Stored as ISO-8859-1 bytes; with the default fallback, any character outside that set is
        // written as '?'.
        byte[] byteArray = Encoding.GetEncoding("iso-8859-1").GetBytes(XMLData);
        myCommand.Parameters.AddWithValue("@XMLData", byteArray);
        myCommand.Parameters.AddWithValue("@User", _User);
        myCommand.Parameters.AddWithValue("@FormName", _FormName);


        if (DataAccess.SendMySQLCommand(myCommand) > 0)
        {
            // Rebuilds from the stored copy rather than from the XML just sent, so the page shows
            // what the database now holds.
            BuildForm(MelveTor.FormsSettings.LoadReportCardForm(_FormName));

            Load_Form_Descriptions();
        }

    }


    /// <summary>
    /// Empties the drop area first, so rendering the same form again does not append a second copy
    /// of its items. Page settings are applied before the field items are placed.
    /// </summary>
    protected void BuildForm(ReportCardForm TheForm)
    {
        droptarget.InnerHtml = "";
        LoadPageSettings(TheForm);
        LoadFormItems(TheForm);
    }

    #endregion
}
