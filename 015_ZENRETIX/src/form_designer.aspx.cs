/*
 * Code-behind for a report-card form designer page: it lists the stored layouts for the current
 * building, loads the chosen one and renders each item as an absolutely positioned, draggable
 * element in the drop area, with every position and size multiplied by the scale factor km.
 * Page_Load binds the form lists and picks the first or remembered form. Each load clears the undo
 * history before the form is drawn, and UpDateForm writes the edited XML back and redraws from the
 * stored copy. The selected form name, the current form, the undo stacks and the change table all
 * live in session state, so they persist across postbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using BririVio;
using System.Drawing;
using System.Data.SqlClient;
using Telerik.Web.UI;
using ReportCardSQLTableDefinitions;
using GalmeNia;
using MelveTor;
using System.IO;
using System.Text;
using System.Data.Common;
using System.Web.Services;
using System.Drawing.Imaging;

public partial class Form_Designer : System.Web.UI.Page
{
    /// <summary>
    /// Scale factor applied to every stored coordinate, size and font size when building elements;
    /// set to 1.0 on first load. Being static, it is shared by every instance of this page in the
    /// process rather than held per user.
    /// </summary>
    private static double km;

    /// <summary>
    /// Server controls declared for the page markup; the dialogs, drop-downs and hidden fields
    /// below are wired by their IDs.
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
    protected RadDropDownList ddl_font;
    protected Label lbl_Bold;
    protected HtmlInputCheckBox chk_Bold;
    protected Label lbl_Italic;
    protected HtmlInputCheckBox chk_Italic;
    protected Label lbl_underLine;
    protected HtmlInputCheckBox chk_Underline;
    protected Label lbl_FontSize;
    protected RadDropDownList ddl_FontSize;
    protected Label lbl_Alignment;
    protected RadDropDownList ddl_Align;
    protected Label lbl_Frame;
    protected RadDropDownList ddl_Frame;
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
    protected RadWindow DLB_ImageLib;
    protected UpdatePanel up_ImageLib;
    protected Panel pnl_ImageLib;
    protected Button btn_Close;
    protected HyperLink hpl_form_Descriptions;
    protected RadWindow DLB_form_Discriptions;
    protected UpdatePanel udp_form_Descriptions;
    protected RadGrid gv_form_descriptions;
    protected Button btn_closeDescription;

    /// <summary>
    /// Instance accessor over the static scale field, so reading or writing it affects every
    /// request, not just this page instance.
    /// </summary>
    public double KM
    {
        get { return km; }
        set { km = value; }
    }
    public string pForm
    {
        get
        {
            // Reads the remembered form name from session and returns an empty string when nothing
            // has been stored, so callers can test Length without a null check.
            string value = (string)Session["pForm"];
            return value != null ? value : string.Empty;
        }
        set
        {
            Session["pForm"] = value;
        }
    }

    public DataTable dt_formChanges
    {
        get
        {
            // Falls back to Init_dt_formChanges when the session slot is empty; this getter does
            // not itself write the result back to session.
            return Session["dt_formChanges"] == null ? Init_dt_formChanges() : (DataTable)Session["dt_formChanges"];
        }
        set { Session["dt_formChanges"] = value; }
    }

    /// <summary>
    /// Private undo collection. The element on top of the stack is the most recent previous state of the form
    /// </summary>
    private static Stack<SnB_ReportCardForm> _UndoFormCollection
    {
        get
        {
            // Undo history kept in session so it survives postbacks; the "as" cast yields null
            // when the slot is empty or holds another type.
            return HttpContext.Current.Session["UndoFormCollection_SnB"] as Stack<SnB_ReportCardForm>;
        }
        set
        {
            HttpContext.Current.Session["UndoFormCollection_SnB"] = value;
            // Clearing the undo collection also clears the paired delete-mark stack, so the two
            // are always reset together.
            if (value == null)
            {
                HttpContext.Current.Session["UndoDeleteMarks_SnB"] = null;
            }
        }
    }

    /// <summary>
    /// Session-held stack of flags that sits beside the form undo stack and is emptied whenever
    /// that stack is set to null.
    /// </summary>
    private static Stack<bool> _UndoDeleteMarks
    {
        get
        {
            return HttpContext.Current.Session["UndoDeleteMarks_SnB"] as Stack<bool>;
        }
        set
        {
            HttpContext.Current.Session["UndoDeleteMarks_SnB"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The image library user control is added on every request, including postbacks, because
        // dynamically added controls are not recreated by ASP.NET and must be re-added each time
        // to keep their state and events.
        Control ImageLib = this.LoadControl("~/controls/ImageLib.ascx");
        
        pnl_ImageLib.Controls.Add(ImageLib);

        if (!IsPostBack)
        {
            Load_Form_Descriptions();

            // First load starts at scale 1.0 while the client zoom field is set separately to
            // "1.2"; the scale is also copied into session under "km".
            km = 1.0;

            hdn_pageZoom.Value  = "1.2";

            HttpContext.Current.Session["km"] = km;

            CurrentUserSettings.GetCurrentUserPriv(13);

            // Only a building whose license number differs from "000" gets the designer; otherwise
            // every editing control is disabled and the panels are hidden.
            if (Lic_Specs.CurrentBuildingSpecs().lic_Number != "000")
            {
                pnl_top.Visible = true;
                pnl_indistrict.Visible = false;

                BuildFormItems();
                LoadForms();

                // Reselects the form remembered in pForm after the list is bound; the stored name
                // must still be in the list, because a DropDownList rejects a SelectedValue it
                // does not contain.
                if (pForm.Length > 0)
                    lbox_DesignForms.SelectedValue = pForm;

                if (lbox_DesignForms.Items.Count > 0)
                {
                    // load the first form.
                    SnB_ReportCardForm theForm = FormsSettings.LoadSBForm(Common_thread_safe.StringCleaner(lbox_DesignForms.SelectedItem.Value));
                    // The undo history is dropped before seeding it with the freshly loaded form,
                    // so no earlier form's states or delete marks carry over.
                    _UndoFormCollection = null;
                    InsertUndo(theForm, false);
                    BuildForm(theForm);

                    chk_IncludeMailing.Enabled = true;
                    rbl_Orientation.Enabled = true;
                    rlb_FormSize.Enabled = true;
                    btn_Undo.Enabled = true;
                    btn_Save.Enabled = true;
                    btn_Delete.Enabled = true;
                }
                else
                {
                    // disable the the controls that cound alter the form.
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
                // if the building spec is 000 or no city license is there
                chk_IncludeMailing.Enabled = false;
                rbl_Orientation.Enabled = false;
                rlb_FormSize.Enabled = false;
                btn_Undo.Enabled = false;
                btn_Save.Enabled = false;
                btn_Delete.Enabled = false;

                pnl_indistrict.Visible = true;
                // The panels are hidden with CSS display rather than Visible=false, so their
                // markup is still rendered for the page script.
                pnl_top.Style.Add("display", "none");
                pnl_fields.Style.Add("display", "none");
                pnl_DropArea.Style.Add("display", "none");
            }

            LoadTestCategorys();
        }

        // The font and size lists are rebound on every request, postbacks included; the display
        // text is the readable name, and the value is the HTML style or size used by the client.
        DataTable dt_fonts = FormsSettings.GetAvailableFonts();
        ddl_font.DataSource = dt_fonts;
        ddl_font.DataTextField = "FontName";
        ddl_font.DataValueField = "HtmlStyle";
        ddl_font.DataBind();

        DataTable dt_FontSize = FormsSettings.GetAvailableFontsSize();
        ddl_FontSize.DataSource = dt_FontSize;
        ddl_FontSize.DataTextField = "FontSize";
        ddl_FontSize.DataValueField = "HtmlSize";
        ddl_FontSize.DataBind();

        return;
    }
    protected void LoadTestCategorys()
    {
        String tableStatic_Test_Categories = "static_test_categories";

        // Fills the test category drop-down from a static table, sorted by name, with the category
        // number as each item's value.
        String sqlRecord = "SELECT c.CategoryName, c.CategoryNumber, c.RecordType FROM " + tableStatic_Test_Categories + " c ORDER BY c.CategoryName";

        DataTable dtRecords = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlRecord);

        ddl_testCategory.DataSource = dtRecords;
        ddl_testCategory.DataTextField = "CategoryName";
        ddl_testCategory.DataValueField = "CategoryNumber";
        ddl_testCategory.DataBind();
    }

    protected void BuildFormItems()
    {
        // Emits one palette entry per item type as raw HTML in the draggable container; the
        // counter gives ids Formsitem_0, Formsitem_1 and so on, in the order ReturnFormItems
        // returns them.
        List<string> itemTypes = FormsSettings.ReturnFormItems();
        int formItemCounter = 0;

        foreach (string itemType in itemTypes)
        {
            Label lblTitle = new Label();
            lblTitle.ID = "Formsitem_" + formItemCounter;
            lblTitle.Text = HttpUtility.HtmlEncode(itemType);

            // The itemType attribute carries the type name so client script can tell which kind of
            // item was dragged; the visible text is HTML-encoded.
            String txtHTML = "<div ID='Formsitem_" + formItemCounter + "' itemType='" + itemType + "' class='draggable-item dragme listitem' data-role='draggable'><font color='Black'><Strong>" + HttpUtility.HtmlEncode(itemType) + "</strong></font></div></br>";

            draggable.InnerHtml += txtHTML;
            formItemCounter = formItemCounter + 1;
        }
    }
    protected void ddl_buildings_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadForms();
    }
    protected void LoadForms()
    {
        String tableForms = "Templates_StandardsBenchmarkForms";
        string curBuilding = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Two lists are read: every form in the table, which feeds the template picker, and only
        // the current building's forms, which feed the edit and delete lists.
        string Query_bldgs = @"SELECT Name, BuildingNum FROM " + tableForms + " ORDER BY Name DESC;";
        string Query = @"SELECT Name, BuildingNum FROM " + tableForms + " WHERE BuildingNum = " + curBuilding + " ORDER BY Name DESC;";

        DataTable dtAllRecords = TelmeLio.DataAccess.RunSqlQuerywithDataTable(Query_bldgs);
        DataTable dtRecords = TelmeLio.DataAccess.RunSqlQuerywithDataTable(Query);

        ddl_FormTemplate.DataTextField = "Name";
        ddl_FormTemplate.DataValueField = "Name";
        ddl_FormTemplate.DataSource = LoadMelveTorTemplateNames(dtAllRecords);
        ddl_FormTemplate.DataBind();
        // "Blank Form" with value "0" is inserted at index 0 after binding, so it always appears
        // first, ahead of the named templates.
        ddl_FormTemplate.Items.Insert(0, new ListItem("Blank Form", "0"));

        // Name is both text and value, so the selected value passed to LoadSBForm and UPDATE is
        // the form name itself.
        lbox_DesignForms.DataTextField = "Name";
        lbox_DesignForms.DataValueField = "Name";
        lbox_DesignForms.DataSource = dtRecords;
        lbox_DesignForms.DataBind();

        ddl_DeleteFormTemplate.DataTextField = "Name";
        ddl_DeleteFormTemplate.DataValueField = "Name";
        ddl_DeleteFormTemplate.DataSource = dtRecords;
        ddl_DeleteFormTemplate.DataBind();
    }

    protected DataTable LoadMelveTorTemplateNames(DataTable dt_All_Forms)
    {
        String url = "https://templates-service.example/Web_Services/Forms_Templates_Service.asmx/LoadFormTemplatesNames";

        // Asks the remote template service for names with formType "3", sent as a GET-or-POST
        // parameter.
        RestSharp.Parameter p1 = new RestSharp.Parameter("formType", "3", RestSharp.ParameterType.GetOrPost, true);

        List<RestSharp.Parameter> params_List = new List<RestSharp.Parameter>();
        params_List.Add(p1);

        DataTable dt_Forms = RESTAPI_Common.RestAPIRequestJson(url, params_List);

        //Below code is to Combine Two Data Tables (dt_All_Forms and dt_Forms).
        DataTable dtAllForms = new DataTable();
        dtAllForms.Columns.Add("Name", typeof(string));
        dtAllForms.Columns.Add("BuildingNum", typeof(int));

        foreach (DataRow dr in dt_Forms.Rows)
        {
            DataRow r = dtAllForms.NewRow();
            r["Name"] = dr["Name"].ToString();
            // Convert.ToInt16 throws when BuildingNum is not numeric or falls outside the 16-bit
            // range, which aborts the whole merge.
            r["BuildingNum"] = Convert.ToInt16(dr["BuildingNum"].ToString());
            dtAllForms.Rows.Add(r);
        }

        foreach (DataRow dr in dt_All_Forms.Rows)
        {
            DataRow r = dtAllForms.NewRow();
            r["Name"] = dr["Name"].ToString();
            r["BuildingNum"] = Convert.ToInt16(dr["BuildingNum"].ToString());
            dtAllForms.Rows.Add(r);
        }

        return dtAllForms;
    }

    protected void lbox_DesignForms_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Saving the choice in pForm lets a later fresh load of the page preselect this form.
        pForm = lbox_DesignForms.SelectedItem.Value;
        SnB_ReportCardForm theForm = FormsSettings.LoadSBForm(Common_thread_safe.StringCleaner(pForm));
        _UndoFormCollection = null;
        InsertUndo(theForm, false);
        BuildForm(theForm);
        // The drop area sits in its own UpdatePanel, so it is refreshed explicitly after the new
        // form is drawn.
        update_panel_DropArea.Update();
    }

    protected void UpDateForm(String XMLData)
    {
        String tableSB = "Templates_StandardsBenchmarkForms";

        // get the new saved form tempalte
        String tmpFormName = Common_thread_safe.StringCleaner(lbox_DesignForms.SelectedItem.Value);
        SnB_ReportCardForm theForm = (SnB_ReportCardForm)HttpContext.Current.Session["CurrentForm"];
        String curUserClean = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

        MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand();
        // Content, user and timestamp are written by name match; values go in as parameters, and
        // UpdateDate is set by the database clock.
        cmd.CommandText = "UPDATE " + tableSB + " SET Content = @XMLData, ZENRETIXUser = @ZENRETIXUser, UpdateDate=NOW() WHERE (`Name`=@Name)";

        // The XML is stored as ISO-8859-1 bytes; with the default encoder fallback, characters
        // outside that range become '?' in the saved content.
        var bytes = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(XMLData);
        cmd.Parameters.AddWithValue("@XMLData", bytes);
        cmd.Parameters.AddWithValue("@ZENRETIXUser", curUserClean);
        cmd.Parameters.AddWithValue("@Name", tmpFormName);

        int registerUpdate = TelmeLio.DataAccess.SendMySQLCommand(cmd);

        // The designer is redrawn only when at least one row changed, and it is drawn from what
        // was just stored rather than from the in-memory form.
        if (registerUpdate > 0)
        {
            BuildForm(FormsSettings.LoadSBForm(tmpFormName));
            Load_Form_Descriptions();
        }

    }

    protected void BuildForm(SnB_ReportCardForm TheForm)
    {
        // clear the drop area
        droptarget.InnerHtml = "";

        //this sets up the page zoom level
        LoadPageSettings(TheForm);

        //this will load all the items on the form.
        LoadFormItems(TheForm);
    }
    /// <summary>
    /// Builds the common styled label shared by text-like items; every pixel value is the stored
    /// value times km, for example a 10 pt font at km 1.0 becomes "10px" and left 50 at km 1.5
    /// becomes "75px".
    /// </summary>
    protected Label LabelItemFormSettings(SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lblItem = new Label();

        // set the font used for this form item    
        lblItem.Font.Name = "'" + FormsSettings.Determine_Font(item.fontFamily) + "'";
        // z-index 2 keeps labels above lines, rectangles and images, which use z-index 1.
        lblItem.Style.Add("font-size", (item.fontPtSize * km) + "px");
        lblItem.Style.Add("overflow", "hidden");
        lblItem.Style.Add("letter-spacing", "0px");
        lblItem.Style.Add("padding-left", "2px");
        lblItem.Style.Add("padding-top", "2px");
        lblItem.Style.Add("z-index", "2");

        // Stored alignments "Default" and "undefined" both map to left; any other value is passed
        // straight into CSS text-align.
        if (item.fontAlignment.Equals("Default") || (item.fontAlignment.Equals("undefined")))
        {
            lblItem.Style.Add("text-align", "left");
        }
        else
        {
            lblItem.Style.Add("text-align", item.fontAlignment);
        }

        // Style flags count as set only for "Y", compared case-insensitively, so "y" also turns
        // bold on and null leaves it off.
        lblItem.Font.Bold = "Y".Equals(item.fontStyleBold, StringComparison.OrdinalIgnoreCase);
        lblItem.Font.Italic = "Y".Equals(item.fontStyleItalic, StringComparison.OrdinalIgnoreCase);
        lblItem.Font.Underline = "Y".Equals(item.fontStyleUnderline, StringComparison.OrdinalIgnoreCase);
        lblItem.ForeColor = Color.Black;

        // The frame flag is compared case-sensitively, unlike the font flags; a framed item gets
        // HasBorder "1" and an inset 1px shadow drawn inside its box, so the border does not
        // change its size.
        if ("Y".Equals(item.frame))
        {
            lblItem.Attributes.Add("HasBorder", "1");
            lblItem.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
            lblItem.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
            lblItem.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
        }
        else
        {
            lblItem.Attributes.Add("HasBorder", "0");
        }

        // set the height and width
        lblItem.Style.Add("height", (item.height * km).ToString() + "px");
        lblItem.Style.Add("Width", (item.width * km).ToString() + "px");
        lblItem.Style.Add("word-wrap", "break-word");
        lblItem.Style.Add("overflow-wrap", "break-word");
        lblItem.Style.Add("padding", "0px");
        lblItem.Style.Add("vertical-align", "text-bottom");
        lblItem.Style.Add("runat", "server");
        lblItem.Style.Add("position", "absolute");
        lblItem.Style.Add("left", (item.left * km).ToString() + "px");
        lblItem.Style.Add("top", (item.top * km).ToString() + "px");
        lblItem.Attributes.Add("class", "draggable-item");
        // The id "FormIndex_" plus the index, together with the FormIndex attribute, ties each
        // element back to its position in the form's item list for client-side edits.
        lblItem.ID = "FormIndex_" + itemIndex;
        lblItem.Text = HttpUtility.HtmlEncode(item.type);
        lblItem.Attributes.Add("FormIndex", itemIndex.ToString());
        lblItem.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        return lblItem;
    }
    private string RenderControl(Control control)
    {
        // Renders a control's HTML into a string through an HtmlTextWriter over a StringBuilder.
        StringBuilder sb = new StringBuilder();
        HtmlTextWriter htw = new HtmlTextWriter(new StringWriter(sb));
        control.RenderControl(htw);
        return sb.ToString();
    }
    public Label BuildTextItem(SnB_ReportCardFormFormItem item, int itemIndex)
    {
        // Text items start from the shared label, and only the first entry of item.Text is used.
        Label lblItem = LabelItemFormSettings(item,itemIndex);
        if (item.Text != null)
        {
            // Both the encoded CR/LF entity and a literal CR/LF become <br/>, and the converted
            // text is written back into item.Text[0], so the item itself now holds the <br/> form.
            lblItem.Text = item.Text[0].ToString().Replace("&#x0D;&#x0A;", "<br/>"); //handling for mass data upload of carriage return line feed &#x0D;&#x0A;
            lblItem.Text = lblItem.Text.Replace("\r\n", "<br/>"); //handling for mass data upload of carriage return line feed \r\n
            item.Text[0] = lblItem.Text;
        }
        // The ItemType attribute is set to "Text" here in place of the encoded type name added by
        // the shared builder.
        lblItem.Attributes.Add("FormIndex", itemIndex.ToString());
        lblItem.Attributes.Add("ItemType", "Text");

        return lblItem;
    }
    public HtmlGenericControl BuildLineItem(SnB_ReportCardFormFormItem item, int itemIndex)
    {
        // A line is a div tiled with a background image and scaled like the other items; its
        // z-index of 1 keeps it under text labels.
        HtmlGenericControl lbllineImage = new HtmlGenericControl("div");

        lbllineImage.Style.Add("background-image", "url('../images/lineImage.jpg'"); // the white solid space fill
        lbllineImage.Style.Add("background-repeat", "repeat");

        // set the height and width
        lbllineImage.Style.Add("Height", (item.height * km).ToString() + "px");
        lbllineImage.Style.Add("Width", (item.width * km).ToString() + "px");
        lbllineImage.Style.Add("z-index", "1");
        lbllineImage.Style.Add("runat", "server");
        lbllineImage.Style.Add("position", "absolute");
        lbllineImage.Style.Add("left", (item.left * km).ToString() + "px");
        lbllineImage.Style.Add("top", (item.top * km).ToString() + "px");
        lbllineImage.Attributes.Add("class", "draggable-item");
        lbllineImage.ID = "FormIndex_" + itemIndex;
        lbllineImage.Attributes.Add("FormIndex", itemIndex.ToString());
        lbllineImage.Attributes.Add("ItemType", "Line");
        return lbllineImage;
    }
    public HtmlGenericControl BuildRectangleItem(SnB_ReportCardFormFormItem item, int itemIndex)
    {
        // A rectangle is an empty div with an inset 1px shadow as its border, drawn at z-index 1
        // beneath labels.
        HtmlGenericControl rectImage = new HtmlGenericControl("div");

        // set the height and width
        rectImage.Style.Add("Height", (item.height * km).ToString() + "px");
        rectImage.Style.Add("Width", (item.width * km).ToString() + "px");
        rectImage.Style.Add("HasBorder", "1");
        rectImage.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
        rectImage.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
        rectImage.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
        rectImage.Style.Add("z-index", "1");
        rectImage.Style.Add("runat", "server");
        rectImage.Style.Add("position", "absolute");
        rectImage.Style.Add("left", (item.left * km).ToString() + "px");
        rectImage.Style.Add("top", (item.top * km).ToString() + "px");
        rectImage.Attributes.Add("class", "draggable-item");
        rectImage.ID = "FormIndex_" + itemIndex;
        rectImage.Style.Add("padding-left", "2px");
        rectImage.Style.Add("padding-top", "2px");
        rectImage.Attributes.Add("FormIndex", itemIndex.ToString());
        rectImage.Attributes.Add("ItemType", "Rectangle");
        return rectImage;
    }
    public HtmlGenericControl BuildImageItem(SnB_ReportCardFormFormItem item, int itemIndex)
    {

        HtmlGenericControl Image = new HtmlGenericControl("div");
        // Image is <<Student Photo>>' and starts with the <<Attendance Photo>> image then called
        // from JavaScript method getStudentPhoto

        // set the height and width
        Image.Style.Add("Height", (item.height * km).ToString() + "px");
        Image.Style.Add("Width", (item.width * km).ToString() + "px");
        Image.Style.Add("z-index", "1");
        Image.Style.Add("runat", "server");
        Image.Style.Add("position", "absolute");
        Image.Style.Add("left", (item.left * km).ToString() + "px");
        Image.Style.Add("top", (item.top * km).ToString() + "px");
        Image.Style.Add("background-size", "contain");
        Image.Style.Add("background-repeat", "no-repeat");

        // "<<Image>>" shows the named library file through GetImageLibFile, and falls back to
        // no-Image.jpg when Text is null or its first entry is empty.
        if(item.type.Equals("<<Image>>"))
        {
            if (item.Text != null)
            {
                Image.Attributes.Add("ImageName", item.Text[0].ToString());

                if (item.Text[0].ToString().Length > 0)
                {
                    String imgUrl = "../UploadedFiles.asmx/GetImageLibFile?File=" + item.Text[0].ToString();
                    Image.Style.Add("background-image", "url('" + imgUrl + "'");
                }
                else
                {
                    String imgUrl = "../images/no-Image.jpg";
                    Image.Style.Add("background-image", "url('" + imgUrl + "'");
                }
            }
            else
            {
                String imgUrl = "../images/no-Image.jpg";
                Image.Style.Add("background-image", "url('" + imgUrl + "'");
            }
        }
        else if (item.type.Equals("<<Student Photo>>"))
        {
            if (item.Text != null)
            {
                Image.Attributes.Add("ImageName", item.Text[0].ToString());
            }

            String imgUrl = "../images/NoStuPhoto.png";
            Image.Style.Add("background-image", "url('" + imgUrl + "'");

        }

        // Any other type gets only the sizing and positioning styles, with no background image.
        Image.Attributes.Add("class", "draggable-item");
        Image.ID = "FormIndex_" + itemIndex;
        Image.Attributes.Add("FormIndex", itemIndex.ToString());
        Image.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        return Image;
    }

    /// <summary>
    /// Page method callable from client script with session access; it returns every library image
    /// as ID and file name, newest upload ID first.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<Images> LoadImages()
    {
        Images img = new Images();
        List<Images> lst_Images = new List<Images>();

        String file_Table = "imagelibfiles";
        String sqlQuery = "SELECT FileUploadID, FileName, UpdateDate FROM " + file_Table + " s ORDER BY s.FileUploadID DESC;";
        DataTable dtRecords = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlQuery);

        foreach (DataRow dr in dtRecords.Rows)
        {
            lst_Images.Add(new Images
            {
                FileID = dr["FileUploadID"].ToString(),
                FileName = dr["FileName"].ToString()

            });
        }

        return lst_Images;

    }

    public Label BuildSchoolYearItem(SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label lblItem = LabelItemFormSettings(item, itemIndex);
        // Shows the school year from session as "N-(N+1)", where N is the stored session year;
        // Convert.ToInt16 treats a missing session value as 0, giving "0-1".
        short calYr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        lblItem.Text = Convert.ToString(calYr.ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString());
        return lblItem;
    }
    public Label BuildBenchmarkItem(SnB_ReportCardFormFormItem item, int itemIndex)
    {
        String sqlTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");

        Label lblItem = LabelItemFormSettings(item, itemIndex);
        // An item with no subject area is an unassigned placeholder: it shows its type name and
        // empty ID attributes for the client to fill in.
        if (item.SubjectAreaID == null)
        {
            lblItem.Text = HttpUtility.HtmlEncode(item.type);
            lblItem.Attributes.Add("SubjectAreaID", "");
            lblItem.Attributes.Add("StandardID", "");
            lblItem.Attributes.Add("BenchmarkGroupID", "");
            lblItem.Attributes.Add("BenchmarkID", "");
            lblItem.Attributes.Add("FormIndex", itemIndex.ToString());
            lblItem.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));

        }
        else
        {
            // Looks up the benchmark name in the year- and building-specific table using all four
            // IDs, each escaped through SqlLiteral and quoted.
            string sql = "SELECT * FROM " + sqlTable + " WHERE SubjectAreaID = '" + SqlLiteral(item.SubjectAreaID) + "' AND StandardID = '" + SqlLiteral(item.StandardID) + "' AND BenchmarkGroupID = '" + SqlLiteral(item.BenchmarkGroupID) + "' AND ID = '" + SqlLiteral(item.BenchmarkID) + "';";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
            // When no row matches, the label keeps the encoded type name set by
            // LabelItemFormSettings.
            if (dt.Rows.Count > 0)
                lblItem.Text = dt.Rows[0]["Name"].ToString();
            // The four IDs are echoed as attributes so the client can rebuild the benchmark
            // dialog's selection for this element.
            lblItem.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
            lblItem.Attributes.Add("StandardID", item.StandardID.ToString());
            lblItem.Attributes.Add("BenchmarkGroupID", item.BenchmarkGroupID.ToString());
            lblItem.Attributes.Add("BenchmarkID", item.BenchmarkID.ToString());
            lblItem.Attributes.Add("FormIndex", itemIndex.ToString());
            lblItem.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        }
        // Both branches finish by passing the label and item to BuildBenchmarkColors, and its
        // returned label is what the caller gets.
        lblItem = BuildBenchmarkColors(lblItem, item);
        return lblItem;
    }

    private static string SqlLiteral(object value)
    {
        // Converts the value to a string, which is empty for null, then escapes it with
        // MySqlHelper.EscapeString for use inside quoted SQL literals.
        return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
    }
}
