/*
 * Runs a drag-and-drop designer for student information form layouts: it builds a palette of
 * placeable field types, draws the selected saved layout as absolutely positioned controls inside
 * the droptarget canvas, and stores layouts as XML in the Templates_StudentInfoForms table. The
 * layout being edited lives in Session["CurrentForm"]. Static web methods called from the browser
 * add, change and delete items in that session object, render the new item's HTML through a
 * throwaway page instance, and push a clone onto a session undo stack through InsertUndo. Postback
 * handlers serialize the session form to XML, rewrite its line-break escapes, and write it with
 * UpDateForm or InsertNameForm, after which the stored copy is reloaded and redrawn by BuildForm.
 * Positions, sizes and font sizes are kept in design units and multiplied by the static scale km
 * when drawn; contact items are parent items whose ContactItems array holds BOX, TXT, LINE and
 * field children.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using RalraTo;
using PrireTia;
using GalmeNia;
using TelmeLio;
using MelveTor;
using System.Web.Services;
using MySql.Data.MySqlClient;
using System.Data.Common;

public class Student_Info_Form : System.Web.UI.Page
{
    #region "controls"
    /// <summary>
    /// Hidden fields travel with every postback. Of the ones in this block, the server code here
    /// sets only hdn_pageZoom, on first load, and reads only hdn_formName and hdn_fromTempate, in
    /// the New and Delete Form handlers.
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
    /// <summary>
    /// Controls of the per-period attendance dialog. LoadDays, LoadReasons and LoadPeriods fill its
    /// day lists, reason list and period drop-down once, on the first load of the page.
    /// </summary>
    protected HtmlGenericControl dlg_PerAttendance;
    protected HiddenField hdn_PerAttenChanged;
    protected Label lbl_days_from;
    protected Label lbl_days_to;
    protected Label lbl_reasons;
    protected ListBox lbox_days_from;
    protected ListBox lbox_days_to;
    protected ListBox lbox_reason_names;
    protected RadioButtonList rbl_Absent_Tardy;
    protected RadioButtonList rbl_Excused;
    protected Label Label3;
    protected DropDownList ddl_More_Less;
    protected TextBox tb_range_result;
    protected Label lbl_total;
    protected DropDownList ddl_total;
    protected Label lbl_periods;
    protected DropDownList ddl_Periods;
    protected CheckBox cb_IncludeStuDetail;
    protected CheckBox cb_IncludeSummary;
    /// <summary>
    /// Controls of the AM/PM attendance dialog; LoadDays fills its two day lists with the same day
    /// table that the per-period dialog uses.
    /// </summary>
    protected HtmlGenericControl dlg_AMPMAttendance;
    protected HiddenField hdn_AMPMAttenChanged;
    protected Label lbl_AMPMdays_from;
    protected Label lbl_AMPMdays_to;
    protected ListBox lbox_AMPMdays_from;
    protected ListBox lbox_AMPMdays_to;
    protected RadioButtonList rbl_AMPMAbsent_Tardy;
    protected RadioButtonList rbl_AMPMExcused;
    protected Label lbl_AMPMRange;
    protected DropDownList ddl_AMPMMore_Less;
    protected TextBox tb_AMPMrange_result;
    protected CheckBox cb_AMPMOnlyCountFullDays;
    protected CheckBox cb_AMPMIncludeStuDetail;
    protected CheckBox cb_AMPMIncludeSummary;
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
    /// <summary>
    /// Controls of the contact dialog; the checkbox choices are not read by the server code here,
    /// and contact children reach the server through AddNewContactRecord and AddNewContactFormItem.
    /// </summary>
    protected HtmlGenericControl dlg_Contact;
    protected HiddenField hdn_contactdataChanged;
    protected HiddenField hdn_contact_startTop;
    protected HiddenField hdn_contact_startLeft;
    protected DropDownList ddl_ContactType;
    protected CheckBox cb_Include_Labels;
    protected CheckBox cb_Underline;
    protected Label lbl_Fields;
    protected CheckBox cb_Contact_Type_field;
    protected CheckBox cb_Contact_Relation;
    protected CheckBox cb_Name_field;
    protected CheckBox cb_Address_1;
    protected CheckBox cb_Address_2;
    protected CheckBox cb_CSZ_Field;
    protected CheckBox cb_City_Field;
    protected CheckBox cb_State_Field;
    protected CheckBox cb_Zip_Field;
    protected Label lbl_Phone_Numbers;
    protected RadioButtonList rbl_Phone_Sort;
    protected HtmlGenericControl divPhoneByType;
    protected CheckBox cb_Home_phone;
    protected CheckBox cb_Home_phone_Desc;
    protected CheckBox cb_Work_phone1;
    protected CheckBox cb_Work_phone_Desc1;
    protected CheckBox cb_Work_phone2;
    protected CheckBox cb_Work_phone_Desc2;
    protected CheckBox cb_Cell_phone1;
    protected CheckBox cb_Cell_phone_Desc1;
    protected CheckBox cb_Cell_phone2;
    protected CheckBox cb_Cell_phone_Desc2;
    protected HtmlGenericControl divPhoneByPos;
    protected CheckBox cb_Phone1;
    protected CheckBox cb_Phone1_Desc;
    protected CheckBox cb_Phone2;
    protected CheckBox cb_Phone2_Desc;
    protected CheckBox cb_Phone3;
    protected CheckBox cb_Phone3_Desc;
    protected CheckBox cb_Phone4;
    protected CheckBox cb_Phone4_Desc;
    protected CheckBox cb_Phone5;
    protected CheckBox cb_Phone5_Desc;
    protected CheckBox cb_Phone6;
    protected CheckBox cb_Phone6_Desc;
    protected CheckBox cb_Phone7;
    protected CheckBox cb_Phone7_Desc;
    protected CheckBox cb_Phone8;
    protected CheckBox cb_Phone8_Desc;
    protected CheckBox cb_Email_Address;
    protected CheckBox cb_InMailings;
    protected CheckBox cb_username;
    protected CheckBox cb_Password;
    protected CheckBox cb_InReports;
    protected Panel pnl_top;
    protected UpdatePanel update_Top;
    protected Button btn_Undo;
    protected ImageButton imgBtn_Legend;
    protected Button btn_Delete;
    protected Button btn_DeleteForm;
    protected Button btn_New;
    protected Button btn_SaveNew;
    protected Label lbl_form_selection;
    /// <summary>
    /// Drop-down of this building's saved forms, filled by LoadForms in descending name order; its
    /// selected value is the name that UpDateForm updates and that Page_Load and the selection
    /// handler load.
    /// </summary>
    protected DropDownList lbox_DesignForms;
    protected Button btn_Save;
    protected Panel pnl_fields;
    /// <summary>
    /// Palette container; BuildFormItems writes one draggable div per placeable field into its
    /// InnerHtml.
    /// </summary>
    protected HtmlGenericControl draggable;
    protected UpdatePanel update_formsettings;
    protected CheckBox chk_IncludeMailing;
    protected RadioButtonList rbl_Orientation;
    protected RadioButtonList rlb_FormSize;
    protected Label lbl_X;
    protected Label lbl_Y;
    protected Panel pnl_DropArea;
    protected UpdatePanel update_panel_DropArea;
    /// <summary>
    /// Canvas that BuildForm empties and refills; LoadPageSettings sets its CSS class and pixel
    /// size, and each drawn item is added to its Controls.
    /// </summary>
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
    #endregion

    #region "variables"
    /// <summary>
    /// Stack of form snapshots for Undo, stored in session, so each user session has its own
    /// history even though the property is static. Setting it to null also drops the delete-mark
    /// stack, which keeps the two stacks paired one entry to one entry.
    /// </summary>
    private static Stack<StudentDesignForm> _UndoFormCollection
    {
        get { return HttpContext.Current.Session["UndoFormCollection_StudentInfo"] as Stack<StudentDesignForm>; }
        set
        {
            HttpContext.Current.Session["UndoFormCollection_StudentInfo"] = value;
            if (value == null)
            {
                HttpContext.Current.Session["UndoDeleteMarks_StudentInfo"] = null;
            }
        }
    }

    /// <summary>
    /// Parallel stack with one flag per snapshot, true when InsertUndo was called with isDelete;
    /// Undo pops it together with the snapshot it belongs to.
    /// </summary>
    private static Stack<bool> _UndoDeleteMarks
    {
        get { return HttpContext.Current.Session["UndoDeleteMarks_StudentInfo"] as Stack<bool>; }
        set { HttpContext.Current.Session["UndoDeleteMarks_StudentInfo"] = value; }
    }

    /// <summary>
    /// Scale applied to every stored left, top, width, height and font size when drawing. Being a
    /// static field, one value is shared by every request in the application, which lets the static
    /// web methods' throwaway page instances draw at the same scale; Page_Load sets it to 1.0 on
    /// each first load.
    /// </summary>
    private static double km;

    /// <summary>
    /// Instance accessor over the shared static km, so reading or setting it affects all requests
    /// alike.
    /// </summary>
    public double KM
    {
        get { return Student_Info_Form.km; }
        set { Student_Info_Form.km = value; }
    }

    /// <summary>
    /// Name of the form last selected or created, kept in session. It reads as an empty string when
    /// nothing is stored, which is why callers test Length &gt; 0 before selecting it in
    /// lbox_DesignForms.
    /// </summary>
    public string pForm
    {
        get
        {
            string x = (string)Session["pForm"];
            if (x != null)
                return x;
            else
                return string.Empty;
        }
        set { Session["pForm"] = value; }
    }

    /// <summary>
    /// Session-backed table; reading it while the session slot is empty calls Init_dt_formChanges,
    /// which creates the two-column table and stores it, so the first read and later reads return
    /// the same instance.
    /// </summary>
    public System.Data.DataTable dt_formChanges
    {
        get
        {
            if (Session["dt_formChanges"] == null)
                return Init_dt_formChanges();
            else
                return (System.Data.DataTable)Session["dt_formChanges"];
        }
        set { Session["dt_formChanges"] = value; }
    }
    #endregion

    /// <summary>
    /// Runs on every request. The image-library user control is loaded and added each time because
    /// dynamically added controls exist only for the request that adds them, and the font pickers
    /// are rebound each time; everything inside the IsPostBack test happens only on the first GET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Control ucControl = LoadControl("~/controls/ImageLib.ascx");
        pnl_ImageLib.Controls.Add(ucControl);
        if (this.IsPostBack == false)
        {
            Load_Form_Descriptions();
            // First load resets the drawing scale to 1.0, copies it into Session["km"], and hands
            // the browser a separate zoom value of 1.2 through the hidden field.
            km = 1.0;
            hdn_pageZoom.Value = "1.2";
            HttpContext.Current.Session["km"] = km;

            CurrentUserSettings.GetCurrentUserPriv(8);

            // Palette goes in before the forms are loaded; it does not depend on the selected
            // form.
            BuildFormItems();

            LoadForms();
            // Restores the form chosen earlier in this session; when pForm is empty the drop-down
            // keeps its default first item, which is the name that sorts last because LoadForms
            // orders by Name DESC.
            if (pForm.Length > 0) lbox_DesignForms.SelectedValue = pForm;
            // With at least one saved form, the selected one is loaded, the undo history is reset
            // to that single baseline snapshot, and it is drawn, and the layout controls are
            // enabled. With no forms there is nothing to edit, so the mailing-label, orientation,
            // size, Undo, Save and Delete controls are disabled.
            if (lbox_DesignForms.Items.Count > 0)
            {
                StudentDesignForm TheForm = FormsSettings.LoadStuInfoForm(lbox_DesignForms.SelectedItem.Value.StringCleaner());
                _UndoFormCollection = null;
                InsertUndo(TheForm);
                BuildForm(TheForm);

                chk_IncludeMailing.Enabled = true;
                rbl_Orientation.Enabled = true;
                rlb_FormSize.Enabled = true;
                btn_Undo.Enabled = true;
                btn_Save.Enabled = true;
                btn_Delete.Enabled = true;
            }
            else
            {
                chk_IncludeMailing.Enabled = false;
                rbl_Orientation.Enabled = false;
                rlb_FormSize.Enabled = false;
                btn_Undo.Enabled = false;
                btn_Save.Enabled = false;
                btn_Delete.Enabled = false;
            }

            // The attendance dialog lists are filled only once; on postbacks they keep their items
            // and selections from view state.
            LoadDays();
            LoadReasons();
            LoadPeriods();
        }

        // Font and font-size lists are rebound on every request, so their items are rebuilt from
        // FormsSettings each time; the DataTextField is shown and the DataValueField (HtmlStyle,
        // HtmlSize) is the value sent back.
        System.Data.DataTable dt_fonts = FormsSettings.GetAvailableFonts();
        ddl_font.DataSource = dt_fonts;
        ddl_font.DataTextField = "FontName";
        ddl_font.DataValueField = "HtmlStyle";
        ddl_font.DataBind();

        System.Data.DataTable dt_FontSize = FormsSettings.GetAvailableFontsSize();
        ddl_FontSize.DataSource = dt_FontSize;
        ddl_FontSize.DataTextField = "FontSize";
        ddl_FontSize.DataValueField = "HtmlSize";
        ddl_FontSize.DataBind();
    }

    #region "Page Loading Data"
    /// <summary>
    /// Binds one day table to four list boxes. Both "from" lists start on the first day; both "to"
    /// lists start on the day number Common.FindClosestDayNumber returns for today, and fall back
    /// to the first day when that leaves no selection.
    /// </summary>
    protected void LoadDays()
    {
        System.Data.DataTable dt_days = Common.LoadDays();

        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "DayName";
        lbox_days_from.DataSource = dt_days;
        lbox_days_from.DataBind();

        lbox_AMPMdays_from.DataValueField = "DayNumber";
        lbox_AMPMdays_from.DataTextField = "DayName";
        lbox_AMPMdays_from.DataSource = dt_days;
        lbox_AMPMdays_from.DataBind();

        lbox_days_from.SelectedIndex = 0;
        lbox_AMPMdays_from.SelectedIndex = 0;

        lbox_days_to.DataValueField = "DayNumber";
        lbox_days_to.DataTextField = "DayName";
        lbox_days_to.DataSource = dt_days;
        lbox_days_to.DataBind();

        lbox_AMPMdays_to.DataValueField = "DayNumber";
        lbox_AMPMdays_to.DataTextField = "DayName";
        lbox_AMPMdays_to.DataSource = dt_days;
        lbox_AMPMdays_to.DataBind();

        // Today's date is built without zero padding, month/day/four-digit year; for example the
        // seventh day of the third month gives "3/7/" followed by the year.
        string todaysDate = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();
        lbox_days_to.SelectedValue = Common.FindClosestDayNumber(todaysDate, false).ToString();
        lbox_AMPMdays_to.SelectedValue = Common.FindClosestDayNumber(todaysDate, false).ToString();
        // An empty SelectedValue means nothing was selected by the lookup, so the first entry is
        // used instead.
        if (lbox_days_to.SelectedValue.Length == 0)
            lbox_days_to.SelectedIndex = 0;
        if (lbox_AMPMdays_to.SelectedValue.Length == 0)
            lbox_AMPMdays_to.SelectedIndex = 0;
    }

    /// <summary>
    /// Builds a one-column Int16 table of period numbers from 0 up to and including the count from
    /// Attendance.GetNumberOfPeriodsInADay, so a count of 7 yields 8 rows, 0 through 7. A count of
    /// 0 adds no numeric rows, leaving only "All".
    /// </summary>
    protected void LoadPeriods()
    {
        System.Data.DataTable dt_Periods = new System.Data.DataTable();
        System.Data.DataColumn dc_perNumber = new System.Data.DataColumn("perNumber");
        dc_perNumber.DataType = Type.GetType("System.Int16");
        dt_Periods.Columns.Add(dc_perNumber);
        short numOfPeriods = Attendance.GetNumberOfPeriodsInADay();
        if (numOfPeriods != 0)
        {
            for (int index = 0; index <= numOfPeriods; index++)
            {
                dt_Periods.Rows.Add(dt_Periods.NewRow());
                // Rows are added in order starting at 0, so the row index equals the period number
                // stored in it.
                dt_Periods.Rows[index].SetField(0, Convert.ToInt16(index));
            }
        }
        ddl_Periods.DataTextField = "perNumber";
        ddl_Periods.DataValueField = "perNumber";
        ddl_Periods.DataSource = dt_Periods;
        ddl_Periods.DataBind();
        // "All" is added after DataBind because binding replaces the existing items; it is
        // appended last and then selected, so new dialogs default to all periods.
        ddl_Periods.Items.Add(new ListItem("All", "All"));
        ddl_Periods.Items[ddl_Periods.Items.Count - 1].Selected = true;
    }

    protected void LoadReasons()
    {
        lbox_reason_names.DataTextField = "Reasons";
        lbox_reason_names.DataValueField = "LineNumber";

        string SysInfoAttendReasonsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        string strSQL = "SELECT LineNumber, Reasons FROM " + SysInfoAttendReasonsTablename + " WHERE (Reasons IS NOT NULL AND Reasons <> '') OR LineNumber = 0 ORDER BY LineNumber;";
        DataTable dt_Reason_Choice = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        lbox_reason_names.DataSource = dt_Reason_Choice;
        lbox_reason_names.DataBind();

        for (int i = 0; i < lbox_reason_names.Items.Count; i++)
            lbox_reason_names.Items[i].Selected = true;

    }
    #endregion

    #region "Load and build Form for drawing"
    /// <summary>
    /// Builds the palette. Each name from FormsSettings becomes a div with id Formsitem_N, an
    /// itemType attribute holding the raw name, and the HTML-encoded name as visible bold text. N
    /// is one counter across built-in items, custom fields and health custom fields so the ids stay
    /// distinct. Custom and health custom fields are offered only when Lic_Specs.LoggedIntoDistrict
    /// returns false.
    /// </summary>
    protected void BuildFormItems()
    {
        List<string> Items = FormsSettings.ReturnStudentInfoFormItems();
        int itemsCount = 0;
        foreach (string item in Items)
        {
            Label lbl_Item = new Label();
            lbl_Item.ID = "Formsitem_" + itemsCount.ToString();
            lbl_Item.Text = HttpUtility.HtmlEncode(item);
            StringBuilder sb_div_Item = new StringBuilder();
            // The visible text is HTML-encoded so placeholder names show their angle brackets;
            // "<<Grade>>" is written as "&lt;&lt;Grade&gt;&gt;" and displays as <<Grade>>.
            sb_div_Item.Append("<div ID='Formsitem_" + itemsCount.ToString() + "'" + " itemType='" + item + "'" +
                                " class='draggable-item dragme listitem'" + " data-role='draggable'>" +
                                "<font color='Black'>" +
                                    "<Strong>" +
                                        HttpUtility.HtmlEncode(item) +
                                    "</strong>" +
                                "</font>" +
                                "</div></br>");
            // Each div is appended to the palette's InnerHtml; the StringBuilder is turned into
            // its string by the concatenation.
            draggable.InnerHtml += sb_div_Item;
            itemsCount++;
        }
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            // The counter goes to GetCustomFieldFormItems by reference so its increments carry
            // over; the health fields then start where custom fields stopped, e.g. 60 built-in
            // items and 3 custom fields put the first health field at Formsitem_63.
            GetCustomFieldFormItems(ref itemsCount);
            GetHealthCustomFieldFormItems(itemsCount);
        }
    }

    /// <summary>
    /// Adds one palette entry per custom field. The query joins the building's field descriptions
    /// with the year-and-building listing on CustomFieldNum and orders current-year rows first,
    /// then by SortOrder, then by column name; only ColumnName and CustomFieldNum are read from the
    /// result. An empty result adds nothing.
    /// </summary>
    protected void GetCustomFieldFormItems(ref int itemsCount)
    {
        // CustomFields_TableDescriptions
        string CustomFields_TableDescriptionsTablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string CustomFields_TableListingTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
        string strSQL = "SELECT m" +
                    ".CustomFieldNum" +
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
                    ", DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly" +
                " FROM " + CustomFields_TableDescriptionsTablename + " m" +
                    " JOIN " + CustomFields_TableListingTablename + " y ON m.CustomFieldNum = y.CustomFieldNum" +
                " ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;";
        System.Data.DataTable dt_CF_Fields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        if (dt_CF_Fields.Rows.Count > 0)
        {
            foreach (System.Data.DataRow dr_CF_Field in dt_CF_Fields.Rows)
            {
                Label lbl_Item = new Label();
                lbl_Item.ID = "Formsitem_" + itemsCount.ToString();
                string customFieldColumnName = dr_CF_Field["ColumnName"].ToString();
                // Long names are cut for the palette: a 63-character name becomes its first 50
                // characters plus "...", 53 characters in all.
                if (customFieldColumnName.Length > 50)
                    customFieldColumnName = customFieldColumnName.Substring(0, 50) + "...";
                // The itemType value is what the browser reports back when the entry is dropped;
                // LoadFormItems and AddNewFormItem parse the number out of "<<Custom Field N>>".
                // The trailing space is harmless there because Convert.ToInt32 accepts surrounding
                // whitespace.
                string itemValue = "<<Custom Field " + dr_CF_Field["CustomFieldNum"].ToString() + ">> ";
                // The visible text shows the column name instead of the number, so the user sees
                // the field's name while the stored type carries its number.
                string itemText = "<<" + customFieldColumnName + " >>";
                lbl_Item.Text = HttpUtility.HtmlEncode(itemText);
                StringBuilder sb_div_Item = new StringBuilder();
                sb_div_Item.Append("<div ID='Formsitem_" + itemsCount.ToString() + "'" + " itemType='" + itemValue + "'" +
                                    " class='draggable-item dragme listitem'" + " data-role='draggable'>" +
                                    "<font color='Black'>" +
                                        "<Strong>" +
                                            HttpUtility.HtmlEncode(itemText) +
                                        "</strong>" +
                                    "</font>" +
                                    "</div></br>");
                draggable.InnerHtml += sb_div_Item;
                itemsCount++;
            }
        }
    }

    /// <summary>
    /// Same as GetCustomFieldFormItems but for health custom fields, with "Health" in both the
    /// stored type and the visible text. The counter comes in by value, so the caller's count is
    /// not advanced; nothing is added to the palette after these entries.
    /// </summary>
    protected void GetHealthCustomFieldFormItems(int itemsCount)
    {
        // HealthCustomFields_TableDescriptions
        string HealthCustomFields_TableDescriptionsTablename = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string HealthCustomFields_TableListingTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        string strSQL = "SELECT m" +
                    ".CustomFieldNum" +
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
                    ", DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly" +
                " FROM " + HealthCustomFields_TableDescriptionsTablename + " m" +
                    " JOIN " + HealthCustomFields_TableListingTablename + " y ON m.CustomFieldNum = y.CustomFieldNum" +
                " ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;";
        System.Data.DataTable dt_HCF_Fields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        if (dt_HCF_Fields.Rows.Count > 0)
        {
            foreach (System.Data.DataRow dr_HCF_Field in dt_HCF_Fields.Rows)
            {
                Label lbl_Item = new Label();
                lbl_Item.ID = "Formsitem_" + itemsCount.ToString();
                string customFieldColumnName = dr_HCF_Field["ColumnName"].ToString();
                if (customFieldColumnName.Length > 50)
                    customFieldColumnName = customFieldColumnName.Substring(0, 50) + "...";
                // Stored type "<<Health Custom Field N>> "; LoadFormItems checks for this prefix
                // separately from the plain custom-field prefix.
                string itemValue = "<<Health Custom Field " + dr_HCF_Field["CustomFieldNum"].ToString() + ">> ";
                string itemText = "<<Health " + customFieldColumnName + " >>";
                lbl_Item.Text = HttpUtility.HtmlEncode(itemText);
                StringBuilder sb_div_Item = new StringBuilder();
                sb_div_Item.Append("<div ID='Formsitem_" + itemsCount.ToString() + "'" + " itemType='" + itemValue + "'" +
                                    " class='draggable-item dragme listitem'" + " data-role='draggable'>" +
                                    "<font color='Black'>" +
                                        "<Strong>" +
                                            HttpUtility.HtmlEncode(itemText) +
                                        "</strong>" +
                                    "</font>" +
                                    "</div></br>");
                draggable.InnerHtml += sb_div_Item;
                itemsCount++;
            }
        }
    }

    /// <summary>
    /// Fills the three form lists from two queries. All forms from every building feed the template
    /// list, while only this building's forms feed the design list and the delete list. Both are
    /// ordered by Name descending, so the default (first) item in each is the name that sorts last.
    /// </summary>
    protected void LoadForms()
    {
        string Templates_StudentInfoFormsTablename = "Templates_StudentInfoForms";
        string BuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string strSQL = "SELECT Name, BuildingNum FROM " + Templates_StudentInfoFormsTablename + " ORDER BY Name DESC;";
        System.Data.DataTable dt_All_Forms = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        string buildSpecificSql = "SELECT Name, BuildingNum FROM " + Templates_StudentInfoFormsTablename + " WHERE BuildingNum = " + BuildingNum + " ORDER BY Name DESC;";
        System.Data.DataTable dt_Building_Forms = TelmeLio.DataAccess.RunSqlQuerywithDataTable(buildSpecificSql);

        ddl_FormTemplate.DataTextField = "Name";
        ddl_FormTemplate.DataValueField = "Name";
        // The template list merges service templates with every local form, and "Blank Form" is
        // inserted at the top with value "0".
        ddl_FormTemplate.DataSource = LoadMelveTorTemplateNames(dt_All_Forms);
        ddl_FormTemplate.DataBind();
        ddl_FormTemplate.Items.Insert(0, new ListItem("Blank Form", "0"));

        lbox_DesignForms.DataTextField = "Name";
        lbox_DesignForms.DataValueField = "Name";
        lbox_DesignForms.DataSource = dt_Building_Forms;
        lbox_DesignForms.DataBind();

        ddl_DeleteFormTemplate.DataTextField = "Name";
        ddl_DeleteFormTemplate.DataValueField = "Name";
        ddl_DeleteFormTemplate.DataSource = dt_Building_Forms;
        ddl_DeleteFormTemplate.DataBind();
    }

    /// <summary>
    /// Asks the remote templates service for template names, passing formType 1 as a GET-or-POST
    /// parameter; RESTAPI_Common.RestAPIRequestJson returns the answer as a table. Rows are copied
    /// into a Name/BuildingNum table with service rows first and every local row after them.
    /// BuildingNum passes through Int16, so a non-numeric value throws FormatException and a value
    /// above 32767 throws OverflowException.
    /// </summary>
    protected System.Data.DataTable LoadMelveTorTemplateNames(System.Data.DataTable dt_All_Forms)
    {
        string strurl = "https://services.example/Web_Services/Forms_Templates_Service.asmx/LoadFormTemplatesNames";

        string formTypeParam = "formType";

        int formType = 1;
        RestSharp.Parameter formTypeParameter = new RestSharp.Parameter(formTypeParam, formType.ToString(), RestSharp.ParameterType.GetOrPost, true);
        List<RestSharp.Parameter> a_parameters = new List<RestSharp.Parameter>();
        a_parameters.Add(formTypeParameter);
        var dt_Building_Forms_Templates = RESTAPI_Common.RestAPIRequestJson(strurl, a_parameters);

        System.Data.DataTable all_Forms = new System.Data.DataTable();
        all_Forms.Columns.Add("Name", typeof(string));
        all_Forms.Columns.Add("BuildingNum", typeof(int));

        foreach (System.Data.DataRow row in dt_Building_Forms_Templates.Rows)
        {
            System.Data.DataRow dr = all_Forms.NewRow();
            dr["Name"] = row["Name"].ToString();
            dr["BuildingNum"] = Convert.ToInt16(row["BuildingNum"].ToString());
            all_Forms.Rows.Add(dr);
        }

        foreach (System.Data.DataRow row in dt_All_Forms.Rows)
        {
            System.Data.DataRow dr = all_Forms.NewRow();
            dr["Name"] = row["Name"].ToString();
            dr["BuildingNum"] = Convert.ToInt16(row["BuildingNum"].ToString());
            all_Forms.Rows.Add(dr);
        }
        return all_Forms;
    }

    /// <summary>
    /// Switching forms remembers the choice in pForm, loads the form by name, starts a fresh undo
    /// history with that form as its only snapshot, draws it, and explicitly refreshes the
    /// drop-area update panel so the partial postback shows the new canvas.
    /// </summary>
    protected void lbox_DesignForms_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.pForm = lbox_DesignForms.SelectedItem.Value;
        StudentDesignForm TheForm = FormsSettings.LoadStuInfoForm(lbox_DesignForms.SelectedItem.Value.StringCleaner());
        _UndoFormCollection = null;
        InsertUndo(TheForm);
        BuildForm(TheForm);
        update_panel_DropArea.Update();
    }

    /// <summary>
    /// Overwrites the Content of the row whose Name matches the selected form (the WHERE clause
    /// tests the name only, not the building) and stamps the user and NOW(). The XML is stored as
    /// ISO-8859-1 bytes; characters outside that set are replaced by '?' under the encoding's
    /// default fallback. Only when at least one row changes is the form reloaded from the database
    /// and redrawn, so the canvas then shows what was actually stored.
    /// </summary>
    protected void UpDateForm(string XMLData)
    {
        string Templates_StudentInfoFormsTablename = "Templates_StudentInfoForms";
        string formName = lbox_DesignForms.SelectedItem.Value.StringCleaner();
        StudentDesignForm TheForm = (StudentDesignForm)Session["CurrentForm"];
        string username = ((CurrentUserSettings)(System.Web.HttpContext.Current.Session["currUserObject"])).UserName;
        MySqlCommand DBcmd = new MySqlCommand();
        DBcmd.CommandText = "UPDATE " + Templates_StudentInfoFormsTablename + " SET Content = @XMLData, ZENRETIXUser = @ZENRETIXUser, UpdateDate=NOW() WHERE (`Name`=@Name)";
        byte[] bytes = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(XMLData);
        DBcmd.Parameters.AddWithValue("@XMLData", bytes);
        DBcmd.Parameters.AddWithValue("@ZENRETIXUser", username);
        DBcmd.Parameters.AddWithValue("@Name", formName);
        int retVal = TelmeLio.DataAccess.SendMySQLCommand(DBcmd);
        if (retVal > 0)
        {
            // Redraws from the stored copy rather than the session copy; the session form itself
            // is not replaced here.
            BuildForm(FormsSettings.LoadStuInfoForm(formName));
            Load_Form_Descriptions();
        }
    }

    /// <summary>
    /// Order matters: clearing InnerHtml first empties the canvas of the previous drawing,
    /// LoadPageSettings then sizes the canvas and adds the mailing label, and LoadFormItems appends
    /// the items on top.
    /// </summary>
    protected void BuildForm(StudentDesignForm TheForm)
    {
        droptarget.InnerHtml = "";
        LoadPageSettings(TheForm);
        LoadFormItems(TheForm);
    }

    /// <summary>
    /// Shared builder for label-style items. Every stored value is multiplied by km and written in
    /// px: with km 1.0, left 90, top 723 and size 9 give "90px", "723px" and "9px"; with km 1.5
    /// they give "135px", "1084.5px" and "13.5px". The font name is wrapped in single quotes, which
    /// DoSaveFormItemAttr strips again when the value comes back. The text is the encoded item
    /// type, so a placeholder shows its own tag, and the FormIndex_i id and FormIndex attribute let
    /// the browser name this item in later web-method calls.
    /// </summary>
    protected Label LabelItemFormSettings(StudentDesignFormFormItem item, int itemIndex)
    {
        Label lbl_Item = new Label();
        lbl_Item.Font.Name = "'" + FormsSettings.Determine_Font(item.fontFamily) + "'";
        lbl_Item.Style.Add("font-size", (item.fontPtSize * km).ToString() + "px");
        lbl_Item.Style.Add("overflow", "hidden");
        lbl_Item.Style.Add("letter-spacing", "0px");
        lbl_Item.Style.Add("padding-left", "2px");
        lbl_Item.Style.Add("padding-top", "2px");
        lbl_Item.Style.Add("z-index", "2");
        // "Default" and "undefined" both map to left; any other value is passed to CSS text-align
        // unchanged.
        if (item.fontAlignment.Equals("Default") || item.fontAlignment.Equals("undefined"))
            lbl_Item.Style.Add("text-align", "left");
        else
            lbl_Item.Style.Add("text-align", item.fontAlignment);

        // Style flags are on only for "Y" in either case; "N", null or anything else turns them
        // off.
        lbl_Item.Font.Bold = "Y".Equals(item.fontStyleBold, StringComparison.OrdinalIgnoreCase);
        lbl_Item.Font.Italic = "Y".Equals(item.fontStyleItalic, StringComparison.OrdinalIgnoreCase);
        lbl_Item.Font.Underline = "Y".Equals(item.fontStyleUnderline, StringComparison.OrdinalIgnoreCase);
        lbl_Item.ForeColor = Color.Black;
        // The frame test is case-sensitive, so only an upper-case "Y" draws a border. The border
        // is an inset box-shadow, which does not change the element's layout size, and the
        // HasBorder attribute records the state for the browser.
        if ("Y".Equals(item.frame))
        {
            lbl_Item.Attributes.Add("HasBorder", "1");
            lbl_Item.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
            lbl_Item.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
            lbl_Item.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
        }
        else
        {
            lbl_Item.Attributes.Add("HasBorder", "0");
        }
        lbl_Item.Style.Add("height", (item.height * km).ToString() + "px");
        lbl_Item.Style.Add("Width", (item.width * km).ToString() + "px");
        lbl_Item.Style.Add("word-wrap", "break-word");
        lbl_Item.Style.Add("overflow-wrap", "break-word");
        lbl_Item.Style.Add("padding", "0px");
        lbl_Item.Style.Add("vertical-align", "text-bottom");
        lbl_Item.Style.Add("runat", "server");
        lbl_Item.Style.Add("position", "absolute");
        lbl_Item.Style.Add("left", (item.left * km).ToString() + "px");
        lbl_Item.Style.Add("top", (item.top * km).ToString() + "px");
        lbl_Item.Attributes.Add("class", "draggable-item");

        // The id and FormIndex attribute carry the item's array position; after a deletion the
        // later items move down one place, and the next redraw numbers them from their new
        // positions.
        lbl_Item.ID = "FormIndex_" + itemIndex.ToString();
        lbl_Item.Text = HttpUtility.HtmlEncode(item.type);
        lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
        lbl_Item.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        return lbl_Item;
    }

    /// <summary>
    /// HTML-encodes text and then turns two encoded sequences back into markup, so stored line
    /// breaks survive and all other markup stays inert. "A&lt;br/&gt;B" encodes to
    /// "A&amp;lt;br/&amp;gt;B" and comes back as "A&lt;br/&gt;B"; a literal "&amp;#x0D;&amp;#x0A;"
    /// encodes to "&amp;amp;#x0D;&amp;amp;#x0A;" and is restored to "&amp;#x0D;&amp;#x0A;".
    /// </summary>
    private static string EncodeDisplayText(string text)
    {
        return HttpUtility.HtmlEncode(text)
            .Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;")
            .Replace("&lt;br/&gt;", "<br/>");
    }

    /// <summary>
    /// Renders a control's markup into a string. The static web methods use it to return HTML for
    /// controls that are never added to a page.
    /// </summary>
    private string RenderControl(Control control)
    {
        StringBuilder sb = new StringBuilder();
        HtmlTextWriter htw = new HtmlTextWriter(new StringWriter(sb));
        control.RenderControl(htw);
        return sb.ToString();
    }

    /// <summary>
    /// Draws a free-text item from the first element of Text, turning CR LF into &lt;br/&gt; for
    /// display. It also writes the converted text back into the item, so the session model holds
    /// "&lt;br/&gt;" until serialization, where the save paths rewrite the escaped form to
    /// "&amp;#x0D;&amp;#x0A;". For example "Line1\r\nLine2" shows and is kept as
    /// "Line1&lt;br/&gt;Line2". When Text is null the label keeps the encoded type "Text" as its
    /// content.
    /// </summary>
    public Label BuildTextItem(StudentDesignFormFormItem item, int itemIndex)
    {
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);
        if (item.Text != null)
        {
            string itemText = item.Text[0].ToString();
            lbl_Item.Text = EncodeDisplayText(itemText).Replace("\r\n", "<br/>");
            item.Text[0] = itemText.Replace("\r\n", "<br/>");
        }
        lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
        lbl_Item.Attributes.Add("ItemType", "Text");
        return lbl_Item;
    }

    /// <summary>
    /// Draws a contact group, but only when the first child's type is exactly "BOX"; otherwise
    /// nothing is drawn and an empty element is returned. Each child is dispatched on the part of
    /// its type before any '(' and is added straight to droptarget. The returned value is the last
    /// BOX div created, or the empty element, and LoadFormItems discards it.
    /// </summary>
    public HtmlGenericControl BuildContactGrid(StudentDesignFormFormItem contactItem, int itemIndex)
    {
        HtmlGenericControl pnl_contact_Item = new HtmlGenericControl();
        string contactItemNum = contactItem.ContactGroupID.ToString();

        if (contactItem.ContactItems[0].type.Equals("BOX"))
        {
            for (int i = 0; i < contactItem.ContactItems.Length; i++)
            {
                StudentDesignFormFormItemsFormItemContactItemsContactFormItem item = contactItem.ContactItems[i];
                //For parsing out Prompt in ItemType
                string strItemType = "";
                // Splits off any prompt in parentheses: "TXT (Label)" becomes "TXT", and a type
                // with no '(' is used as it is.
                int intChrLoc = item.type.IndexOf('(');
                if (intChrLoc >= 0)
                {
                    strItemType = item.type.Substring(0, intChrLoc).Trim();
                }
                else
                {
                    strItemType = item.type;
                }

                if (strItemType.Equals("BOX"))
                {
                    pnl_contact_Item = new HtmlGenericControl("div");
                    // The frame box is drawn 2 units smaller than stored before scaling: width 100
                    // at km 1.0 gives 98px.
                    pnl_contact_Item.Style.Add("Height", ((item.height - 2) * km).ToString() + "px");
                    pnl_contact_Item.Style.Add("Width", ((item.width - 2) * km).ToString() + "px");
                    pnl_contact_Item.Style.Add("HasBorder", "1");
                    pnl_contact_Item.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
                    pnl_contact_Item.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
                    pnl_contact_Item.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
                    pnl_contact_Item.Style.Add("z-index", "1");
                    pnl_contact_Item.Style.Add("runat", "server");
                    pnl_contact_Item.Style.Add("position", "absolute");
                    pnl_contact_Item.Style.Add("left", (item.left * km).ToString() + "px");
                    pnl_contact_Item.Style.Add("top", (item.top * km).ToString() + "px");
                    pnl_contact_Item.Attributes.Add("class", "draggable-item");

                    // Ids combine the parent index and child index, e.g. parent 3 child 2 gives
                    // "FormIndex_Contact_contactItemNum_3_Item_2". The FormIndex, ContactItemIndex
                    // and ContactGroupID attributes are what the browser sends back to
                    // DeleteFormItem and SaveFormItemAttr to find this child.
                    pnl_contact_Item.ID = "FormIndex_Contact_contactItemNum_" + itemIndex.ToString() + "_Item_" + i.ToString();
                    pnl_contact_Item.Attributes.Add("FormIndex", itemIndex.ToString());
                    pnl_contact_Item.Attributes.Add("ContactItemIndex", i.ToString());
                    pnl_contact_Item.Attributes.Add("ContactGroupID", contactItemNum);
                    pnl_contact_Item.Style.Add("padding-left", "2px");
                    pnl_contact_Item.Style.Add("padding-top", "2px");

                    pnl_contact_Item.Attributes.Add("FormIndex_Contact_", itemIndex.ToString());
                    pnl_contact_Item.Attributes.Add("ItemType", "Rectangle");

                    droptarget.Controls.Add(pnl_contact_Item);
                }
                else if (strItemType.Equals("TXT"))
                {
                    Label lbl_contact_Item = BuildContactTextItem(item, i);
                    lbl_contact_Item.ID = "FormIndex_Contact_contactItemNum_" + itemIndex.ToString() + "_Item_" + i.ToString();
                    lbl_contact_Item.Attributes.Add("FormIndex", itemIndex.ToString());
                    lbl_contact_Item.Attributes.Add("ContactItemIndex", i.ToString());
                    lbl_contact_Item.Attributes.Add("ContactGroupID", contactItemNum);
                    droptarget.Controls.Add(lbl_contact_Item);
                }
                else if (strItemType.Equals("LINE"))
                {
                    HtmlGenericControl pnl_contact_line_Item = BuildContactLineItem(item, i);
                    pnl_contact_line_Item.ID = "FormIndex_Contact_contactItemNum_" + itemIndex.ToString() + "_Item_" + i.ToString();
                    pnl_contact_line_Item.Attributes.Add("FormIndex", itemIndex.ToString());
                    pnl_contact_line_Item.Attributes.Add("ContactItemIndex", i.ToString());
                    pnl_contact_line_Item.Attributes.Add("ContactGroupID", contactItemNum);
                    droptarget.Controls.Add(pnl_contact_line_Item);
                }
                else
                {
                    Label lbl_contact_Item = LabelItemContactFormSettings(item, i);
                    lbl_contact_Item.ID = "FormIndex_Contact_contactItemNum_" + itemIndex.ToString() + "_Item_" + i.ToString();
                    lbl_contact_Item.Attributes.Add("FormIndex", itemIndex.ToString());
                    lbl_contact_Item.Attributes.Add("ContactItemIndex", i.ToString());
                    lbl_contact_Item.Attributes.Add("ContactGroupID", contactItemNum);
                    droptarget.Controls.Add(lbl_contact_Item);
                }
            }
        }
        return pnl_contact_Item;
    }

    /// <summary>
    /// Draws a contact line as a div tiled with the line image, scaled by km. It sets no id and no
    /// FormIndex; the callers assign those.
    /// </summary>
    public HtmlGenericControl BuildContactLineItem(StudentDesignFormFormItemsFormItemContactItemsContactFormItem item, int itemIndex)
    {
        HtmlGenericControl pnl_Item = new HtmlGenericControl("div");
        pnl_Item.Style.Add("background-image", "url('../images/lineImage.jpg'");
        pnl_Item.Style.Add("background-repeat", "repeat");
        pnl_Item.Style.Add("Height", (item.height * km).ToString() + "px");
        pnl_Item.Style.Add("Width", (item.width * km).ToString() + "px");
        pnl_Item.Style.Add("z-index", "1");
        pnl_Item.Style.Add("runat", "server");
        pnl_Item.Style.Add("position", "absolute");
        pnl_Item.Style.Add("left", (item.left * km).ToString() + "px");
        pnl_Item.Style.Add("top", (item.top * km).ToString() + "px");
        pnl_Item.Attributes.Add("class", "draggable-item");
        pnl_Item.Attributes.Add("ItemType", "Line");
        return pnl_Item;
    }

    /// <summary>
    /// Draws a contact text child from DisplayText[0]. Only '\r' is replaced, so "A\r\nB" becomes
    /// "A&lt;br/&gt;\nB" both on screen and in the stored DisplayText. With DisplayText null the
    /// label keeps "&lt;&lt;type&gt;&gt;".
    /// </summary>
    public Label BuildContactTextItem(StudentDesignFormFormItemsFormItemContactItemsContactFormItem item, int itemIndex)
    {
        Label lbl_contact_Item = LabelItemContactFormSettings(item, itemIndex);

        if (item.DisplayText != null)
        {
            string displayText = item.DisplayText[0].ToString();
            lbl_contact_Item.Text = EncodeDisplayText(displayText).Replace("\r", "<br/>");
            item.DisplayText[0] = displayText.Replace("\r", "<br/>");
        }
        lbl_contact_Item.Attributes.Add("FormIndex", itemIndex.ToString());
        lbl_contact_Item.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        return lbl_contact_Item;
    }

    /// <summary>
    /// Contact version of LabelItemFormSettings. It differs in that the font name is not quoted, no
    /// left and top padding is added, only "Default" maps to left, and the frame is a 1px CSS
    /// border with the scaled size reduced by 2: width 100 at km 1.0 becomes 98px, so under default
    /// content-box sizing the outer box is again 100px. The text is the encoded
    /// "&lt;&lt;type&gt;&gt;", e.g. type "Name" shows as &lt;&lt;Name&gt;&gt;.
    /// </summary>
    protected Label LabelItemContactFormSettings(StudentDesignFormFormItemsFormItemContactItemsContactFormItem item, int itemIndex)
    {
        Label lbl_Item = new Label();
        lbl_Item.Font.Name = FormsSettings.Determine_Font(item.fontFamily);
        lbl_Item.Style.Add("font-size", (item.fontPtSize * km).ToString() + "px");
        lbl_Item.Style.Add("overflow", "hidden");
        lbl_Item.Style.Add("letter-spacing", "0px");
        lbl_Item.Style.Add("z-index", "2");
        if (item.fontAlignment.Equals("Default"))
        {
            lbl_Item.Style.Add("text-align", "left");
        }
        else
        {
            lbl_Item.Style.Add("text-align", item.fontAlignment);
        }

        lbl_Item.Font.Bold = "Y".Equals(item.fontStyleBold, StringComparison.OrdinalIgnoreCase);
        lbl_Item.Font.Italic = "Y".Equals(item.fontStyleItalic, StringComparison.OrdinalIgnoreCase);
        lbl_Item.Font.Underline = "Y".Equals(item.fontStyleUnderline, StringComparison.OrdinalIgnoreCase);
        lbl_Item.ForeColor = Color.Black;
        if ("Y".Equals(item.frame))
        {
            lbl_Item.Style.Add("height", (item.height * km - 2).ToString() + "px");
            lbl_Item.Style.Add("Width", (item.width * km - 2).ToString() + "px");
            lbl_Item.Style.Add("border", "solid 1px Black");
        }
        else
        {
            lbl_Item.Style.Add("height", (item.height * km).ToString() + "px");
            lbl_Item.Style.Add("Width", (item.width * km).ToString() + "px");
        }
        lbl_Item.Style.Add("padding", "0px");
        lbl_Item.Style.Add("vertical-align", "text-bottom");
        lbl_Item.Style.Add("runat", "server");
        lbl_Item.Style.Add("position", "absolute");
        lbl_Item.Style.Add("left", (item.left * km).ToString() + "px");
        lbl_Item.Style.Add("top", (item.top * km).ToString() + "px");
        lbl_Item.Attributes.Add("class", "draggable-item");
        lbl_Item.Text = HttpUtility.HtmlEncode("<<" + item.type + ">>");
        lbl_Item.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        return lbl_Item;
    }

    /// <summary>
    /// Draws a line item as a div tiled with the line image, scaled by km, with the standard
    /// FormIndex_i id and ItemType "Line".
    /// </summary>
    public HtmlGenericControl BuildLineItem(StudentDesignFormFormItem item, int itemIndex)
    {
        HtmlGenericControl pnl_Item = new HtmlGenericControl("div");
        pnl_Item.Style.Add("background-image", "url('../images/lineImage.jpg'");
        pnl_Item.Style.Add("background-repeat", "repeat");
        pnl_Item.Style.Add("Height", (item.height * km).ToString() + "px");
        pnl_Item.Style.Add("Width", (item.width * km).ToString() + "px");
        pnl_Item.Style.Add("z-index", "1");
        pnl_Item.Style.Add("runat", "server");
        pnl_Item.Style.Add("position", "absolute");
        pnl_Item.Style.Add("left", (item.left * km).ToString() + "px");
        pnl_Item.Style.Add("top", (item.top * km).ToString() + "px");
        pnl_Item.Attributes.Add("class", "draggable-item");

        pnl_Item.ID = "FormIndex_" + itemIndex.ToString();
        pnl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
        pnl_Item.Attributes.Add("ItemType", "Line");
        return pnl_Item;
    }

    /// <summary>
    /// Draws a rectangle with an inset shadow border. Unlike the contact BOX, the stored size is
    /// used unreduced, so width 100 at km 1.0 gives 100px.
    /// </summary>
    public HtmlGenericControl BuildRectangleItem(StudentDesignFormFormItem item, int itemIndex)
    {
        HtmlGenericControl pnl_Item = new HtmlGenericControl("div");
        pnl_Item.Style.Add("Height", (item.height * km).ToString() + "px");
        pnl_Item.Style.Add("Width", (item.width * km).ToString() + "px");
        pnl_Item.Style.Add("HasBorder", "1");
        pnl_Item.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
        pnl_Item.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
        pnl_Item.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
        pnl_Item.Style.Add("z-index", "1");
        pnl_Item.Style.Add("runat", "server");
        pnl_Item.Style.Add("position", "absolute");
        pnl_Item.Style.Add("left", (item.left * km).ToString() + "px");
        pnl_Item.Style.Add("top", (item.top * km).ToString() + "px");
        pnl_Item.Attributes.Add("class", "draggable-item");

        pnl_Item.ID = "FormIndex_" + itemIndex.ToString();
        pnl_Item.Style.Add("padding-left", "2px");
        pnl_Item.Style.Add("padding-top", "2px");
        pnl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
        pnl_Item.Attributes.Add("ItemType", "Rectangle");
        return pnl_Item;
    }

    /// <summary>
    /// Draws picture items as a div whose background image is scaled to fit without repeating. For
    /// "&lt;&lt;Image&gt;&gt;" a non-empty Text[0] becomes the File query value for the upload
    /// handler's GetImageLibFile, while an empty or missing name shows the no-image placeholder.
    /// "&lt;&lt;Student Photo&gt;&gt;" always shows the no-photo placeholder. The stored name is
    /// copied to the ImageName attribute; other types get no background.
    /// </summary>
    public HtmlGenericControl BuildImageItem(StudentDesignFormFormItem item, int itemIndex)
    {
        HtmlGenericControl pnl_Item = new HtmlGenericControl("div");
        pnl_Item.Style.Add("Height", (item.height * km).ToString() + "px");
        pnl_Item.Style.Add("Width", (item.width * km).ToString() + "px");
        pnl_Item.Style.Add("z-index", "1");
        pnl_Item.Style.Add("runat", "server");
        pnl_Item.Style.Add("position", "absolute");
        pnl_Item.Style.Add("left", (item.left * km).ToString() + "px");
        pnl_Item.Style.Add("top", (item.top * km).ToString() + "px");
        pnl_Item.Style.Add("background-size", "contain");
        pnl_Item.Style.Add("background-repeat", "no-repeat");

        if (item.type.Equals("<<Image>>"))
        {
            if (item.Text != null)
            {
                pnl_Item.Attributes.Add("ImageName", item.Text[0].ToString());
                if (item.Text[0].ToString().Length > 0)
                {
                    string imagePath = "../UploadedFiles.asmx/GetImageLibFile?File=" + item.Text[0].ToString();
                    pnl_Item.Style.Add("background-image", "url('" + imagePath + "'");
                }
                else
                {
                    string imagePath = "../images/no-Image.jpg";
                    pnl_Item.Style.Add("background-image", "url('" + imagePath + "'");
                }
            }
            else
            {
                string imagePath = "../images/no-Image.jpg";
                pnl_Item.Style.Add("background-image", "url('" + imagePath + "'");
            }
        }
        else if (item.type.Equals("<<Student Photo>>"))
        {
            pnl_Item.Attributes.Add("ImageName", item.Text[0].ToString());
            string imagePath = "../images/NoStuPhoto.png";
            pnl_Item.Style.Add("background-image", "url('" + imagePath + "'");
        }

        pnl_Item.Attributes.Add("class", "draggable-item");
        pnl_Item.ID = "FormIndex_" + itemIndex.ToString();
        pnl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
        pnl_Item.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        return pnl_Item;
    }

    /// <summary>
    /// Returns every row of the image-library table, newest first by FileUploadID, as FileID and
    /// FileName pairs for the browser's image picker; an empty table gives an empty list.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<Images> LoadImages()
    {
        Images theImage = new Images();
        List<Images> Retval = new List<Images>();
        string ImageLibFilesTablename = @"imagelibfiles";
        string strSQL = "SELECT FileUploadID, FileName, UpdateDate FROM " + ImageLibFilesTablename + " s ORDER BY s.FileUploadID DESC;";
        System.Data.DataTable dt_Images = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        foreach (System.Data.DataRow dr in dt_Images.Rows)
        {
            Retval.Add(new Images { FileID = dr["FileUploadID"].ToString(), FileName = dr["FileName"].ToString() });
        }
        return Retval;
    }


    /// <summary>
    /// Shape of each image entry returned by LoadImages.
    /// </summary>
    public class Images
    { public string FileID { get; set; } public string FileName { get; set; } }

    /// <summary>
    /// Label for the school year, shown as the session year and the following year joined by a
    /// dash; a session value of 24 shows "24-25". A missing session value converts to 0 and shows
    /// "0-1".
    /// </summary>
    public Label BuildSchoolYearItem(StudentDesignFormFormItem item, int itemIndex)
    {
        //For displaying school year
        Label lbl_Item = LabelItemFormSettings(item, itemIndex);
        short currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        lbl_Item.Text = Convert.ToString(currentYear.ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString());
        return lbl_Item;
    }

    /// <summary>
    /// Draws every item of the form in array order, using the index as each item's FormIndex; a
    /// null FormItems array draws nothing. Most data placeholders go through LabelItemFormSettings,
    /// and so does the final else, so types missing from the list still appear as labels. Contact
    /// items are drawn by BuildContactGrid, which adds its children to the canvas itself.
    /// </summary>
    protected void LoadFormItems(StudentDesignForm TheForm)
    {
        string SBbenchmarksTablename = @SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string SBstandardsTablename = @SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        if (TheForm.FormItems != null)
        {
            for (int i = 0; i < TheForm.FormItems.Length; i++)
            {
                StudentDesignFormFormItem item = TheForm.FormItems[i];
                Panel pnl_Item = new Panel { ID = "FormIndex_" + i.ToString() };
                pnl_Item.Style.Add("BorderColor", "Black");
                pnl_Item.Style.Add("BorderWidth", "1px");
                pnl_Item.Style.Add("runat", "server");
                pnl_Item.Style.Add("position", "absolute");
                pnl_Item.Style.Add("left", (item.left.ToString() + "px"));
                pnl_Item.Style.Add("top", (item.top.ToString()) + "px");
                pnl_Item.CssClass = "draggable-item";
                if (item.type.Equals("Text"))
                {
                    droptarget.Controls.Add(BuildTextItem(item, i));
                }
                else if (item.type.Equals("Line"))
                {
                    droptarget.Controls.Add(BuildLineItem(item, i));
                }
                else if (item.type.Equals("Rectangle"))
                {
                    droptarget.Controls.Add(BuildRectangleItem(item, i));
                }
                else if (item.type.Equals("<<Image>>"))
                {
                    droptarget.Controls.Add(BuildImageItem(item, i));
                }
                else if (item.type.Equals("Contact"))
                {
                    HtmlGenericControl pnl_Item_contact = BuildContactGrid(item, i);
                }
                else if (item.type.Equals("<<Current Date>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<School Year>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Student Photo>>"))
                {
                    droptarget.Controls.Add(BuildImageItem(item, i));
                }
                else if (item.type.Equals("<<Student ID>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Name (First Last)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Name (First)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Name (L,F)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Name (L,FM)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Name (Last)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Name (Middle)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Grade>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Sex>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Locker>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Combination>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Bus #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Birth Date>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Birthplace>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Birth Country>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Last Sch Attend>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Entry Date District>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Entry Date School>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Soc Sec #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<State ID>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Building #>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Resident Dist>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Advisor>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Advisor Email>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<County>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Resident>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Transported>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Hispanic-Latino>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Am Indian - Alaskan>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Asian>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Black - Afr Am>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Hawaiian - Pacif Isl>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<White>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Ethnicity>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("Ethnicity Grid"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Home Lang (Num)>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Comment>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Student Email1>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Student Email2>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Username>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Password>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Graduation Date>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Lunch Status>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Economic Indicator>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Special Education>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<504 Plan>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Siblings>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Last Physical Date>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Last Par Permission Date>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Health Hist - Conditions>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Health Hist - Insurance>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Health Hist - Med Em Plan>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Health Hist - Medicines>>"))
                {
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<Per Attend - Absences>>"))
                {
                    //For Attendance Count
                    Label lbl_Item = LabelItemFormSettings(item, i);
                    // The attendance settings are copied into attributes so the browser's dialog
                    // can be prefilled from the drawn item.
                    lbl_Item.Attributes.Add("BeginDay", item.BeginDay);
                    lbl_Item.Attributes.Add("EndDay", item.EndDay);
                    string LessGreaterChoice = "0.0";
                    string Reasons = "";
                    // The threshold defaults to "0.0"; the loop leaves the GT of the last array
                    // element, and since the join is over a single string it is just that value.
                    // SavePerAttend keeps a one-element array, so that element is the one shown.
                    if (item.LessGreaterChoice != null)
                        foreach (StudentDesignFormFormItemsFormItemLessGreaterChoice lesschoice in item.LessGreaterChoice)
                            LessGreaterChoice = string.Join(",", new string[] { lesschoice.GT });
                    if (item.Reasons != null)
                        Reasons = string.Join(",", item.Reasons.ToArray());
                    lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                    lbl_Item.Attributes.Add("Reasons", Reasons);
                    lbl_Item.Attributes.Add("Absent_Tardy", "A");
                    lbl_Item.Attributes.Add("ExcusedChoice", item.ExcusedChoice);
                    lbl_Item.Attributes.Add("IncludeSummary", item.IncludeSummary);
                    lbl_Item.Attributes.Add("IncludeDetail", item.IncludeDetail);
                    lbl_Item.Attributes.Add("PeriodsToCheck", item.PeriodsToCheck);
                    lbl_Item.Attributes.Add("SumType", item.SumType);
                    string includeSummaryStr = "";
                    if (item.IncludeSummary != null && item.IncludeSummary.Equals("Y")) includeSummaryStr = "Summary";
                    string includeDetailStr = "";
                    if (item.IncludeDetail != null && item.IncludeDetail.Equals("Y")) includeDetailStr = "Student Details";
                    string includeStr = "";
                    // Builds the wording of what is included: both flags "Y" give "Summary and
                    // Student Details", one flag gives only its word, and neither gives an empty
                    // string.
                    if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                        includeStr = includeSummaryStr + " and " + includeDetailStr;
                    else
                        includeStr = includeSummaryStr + includeDetailStr;
                    // Day numbers are shown as dates through GetDateForDayNum; a day that is not
                    // found shows as an empty string, leaving " - " alone in the range.
                    lbl_Item.Text = "Period Attendance " + includeStr + ": Absent >= " + LessGreaterChoice + " " + item.ExcusedChoice + " Date Range: " + GetDateForDayNum(item.BeginDay) + " - " + GetDateForDayNum(item.EndDay);
                    lbl_Item.Text = lbl_Item.Text + "</br> Per: " + item.PeriodsToCheck;
                    if (item.Reasons != null)
                    {
                        // Exactly 100 stored reasons prints "Reas:ALL"; that matches the default
                        // list 1 through 100 that AddNewFormItem puts on a new attendance label.
                        // Any other count lists the numbers.
                        if (item.Reasons.Count() == 100)
                            lbl_Item.Text += " Reas:ALL";
                        else
                            lbl_Item.Text = lbl_Item.Text + " Reas:" + Reasons;
                    }
                    droptarget.Controls.Add(lbl_Item);
                }
                else if (item.type.Equals("<<Per Attend - Tardies>>"))
                {
                    //For tardies count
                    Label lbl_Item = LabelItemFormSettings(item, i);
                    lbl_Item.Attributes.Add("BeginDay", item.BeginDay);
                    lbl_Item.Attributes.Add("EndDay", item.EndDay);
                    //For LessorGreater(Threshold)
                    string LessGreaterChoice = "0.0";
                    string Reasons = "";
                    if (item.LessGreaterChoice != null)
                        foreach (StudentDesignFormFormItemsFormItemLessGreaterChoice lesschoice in item.LessGreaterChoice)
                            LessGreaterChoice = string.Join(",", new string[] { lesschoice.GT });
                    if (item.Reasons != null)
                        Reasons = string.Join(",", item.Reasons.ToArray());
                    lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                    lbl_Item.Attributes.Add("Reasons", Reasons);
                    lbl_Item.Attributes.Add("Absent_Tardy", "T");
                    lbl_Item.Attributes.Add("ExcusedChoice", item.ExcusedChoice);
                    lbl_Item.Attributes.Add("IncludeSummary", item.IncludeSummary);
                    lbl_Item.Attributes.Add("IncludeDetail", item.IncludeDetail);
                    lbl_Item.Attributes.Add("PeriodsToCheck", item.PeriodsToCheck);
                    lbl_Item.Attributes.Add("SumType", item.SumType);
                    string includeSummaryStr = "";
                    if (item.IncludeSummary != null && item.IncludeSummary.Equals("Y")) includeSummaryStr = "Summary";
                    string includeDetailStr = "";
                    if (item.IncludeDetail != null && item.IncludeDetail.Equals("Y")) includeDetailStr = "Student Details";
                    string includeStr = "";
                    if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                        includeStr = includeSummaryStr + " and " + includeDetailStr;
                    else
                        includeStr = includeSummaryStr + includeDetailStr;
                    lbl_Item.Text = "Period Attendance " + includeStr + ": Tardy >= " + LessGreaterChoice + " " + item.ExcusedChoice + " Date Range: " + GetDateForDayNum(item.BeginDay) + " - " + GetDateForDayNum(item.EndDay);
                    lbl_Item.Text = lbl_Item.Text + "</br> Per: " + item.PeriodsToCheck;
                    if (item.Reasons != null)
                    {
                        if (item.Reasons.Count() == 100)
                            lbl_Item.Text += " Reas:ALL";
                        else
                            lbl_Item.Text = lbl_Item.Text + " Reas:" + Reasons;
                    }
                    droptarget.Controls.Add(lbl_Item);
                }
                else if (item.type.Equals("<<Per Attend - Abs/Tdy>>"))
                {
                    // Combined absence and tardy variant; identical to the two before it except
                    // that the Absent_Tardy attribute is "ABS_TDY" and the wording says
                    // "Absent/Tardy".
                    Label lbl_Item = LabelItemFormSettings(item, i);
                    lbl_Item.Attributes.Add("BeginDay", item.BeginDay);
                    lbl_Item.Attributes.Add("EndDay", item.EndDay);
                    //For LessorGreater(Threshold)
                    string LessGreaterChoice = "0.0";
                    string Reasons = "";
                    if (item.LessGreaterChoice != null)
                        foreach (StudentDesignFormFormItemsFormItemLessGreaterChoice lesschoice in item.LessGreaterChoice)
                            LessGreaterChoice = string.Join(",", new string[] { lesschoice.GT });
                    if (item.Reasons != null)
                        Reasons = string.Join(",", item.Reasons.ToArray());
                    lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                    lbl_Item.Attributes.Add("Reasons", Reasons);
                    lbl_Item.Attributes.Add("Absent_Tardy", "ABS_TDY");
                    lbl_Item.Attributes.Add("ExcusedChoice", item.ExcusedChoice);
                    lbl_Item.Attributes.Add("IncludeSummary", item.IncludeSummary);
                    lbl_Item.Attributes.Add("IncludeDetail", item.IncludeDetail);
                    lbl_Item.Attributes.Add("PeriodsToCheck", item.PeriodsToCheck);
                    lbl_Item.Attributes.Add("SumType", item.SumType);
                    string includeSummaryStr = "";
                    if (item.IncludeSummary != null && item.IncludeSummary.Equals("Y")) includeSummaryStr = "Summary";
                    string includeDetailStr = "";
                    if (item.IncludeDetail != null && item.IncludeDetail.Equals("Y")) includeDetailStr = "Student Details";
                    string includeStr = "";
                    if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                        includeStr = includeSummaryStr + " and " + includeDetailStr;
                    else
                        includeStr = includeSummaryStr + includeDetailStr;
                    lbl_Item.Text = "Period Attendance " + includeStr + ": Absent/Tardy >= " + LessGreaterChoice + " " + item.ExcusedChoice + " Date Range: " + GetDateForDayNum(item.BeginDay) + " - " + GetDateForDayNum(item.EndDay);
                    lbl_Item.Text = lbl_Item.Text + "</br> Per: " + item.PeriodsToCheck;
                    if (item.Reasons != null)
                    {
                        if (item.Reasons.Count() == 100)
                            lbl_Item.Text += " Reas:ALL";
                        else
                            lbl_Item.Text = lbl_Item.Text + " Reas:" + Reasons;
                    }
                    droptarget.Controls.Add(lbl_Item);
                }
                else if (item.type.Equals("<<Per Attend - Reasons>>"))
                {
                    // The reasons item has no dialog settings and is drawn as a plain placeholder
                    // label.
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
                else if (item.type.Equals("<<AM/PM Attend - Absences>>"))
                {
                    //For Attendance Count
                    Label lbl_Item = LabelItemFormSettings(item, i);
                    lbl_Item.Attributes.Add("BeginDay", item.BeginDay);
                    lbl_Item.Attributes.Add("EndDay", item.EndDay);
                    //For LessorGreater(Threshold)
                    string LessGreaterChoice = "0.0";
                    if (item.LessGreaterChoice != null)
                        foreach (StudentDesignFormFormItemsFormItemLessGreaterChoice lesschoice in item.LessGreaterChoice)
                            LessGreaterChoice = string.Join(",", new string[] { lesschoice.GT });
                    lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                    lbl_Item.Attributes.Add("Absent_Tardy", "A");
                    lbl_Item.Attributes.Add("ExcusedChoice", item.ExcusedChoice);
                    lbl_Item.Attributes.Add("IncludeSummary", item.IncludeSummary);
                    lbl_Item.Attributes.Add("IncludeDetail", item.IncludeDetail);
                    lbl_Item.Attributes.Add("OnlyCountFullDays", item.OnlyCountFullDays);
                    lbl_Item.Attributes.Add("SumType", item.SumType);
                    string includeSummaryStr = "";
                    if (item.IncludeSummary != null && item.IncludeSummary.Equals("Y")) includeSummaryStr = "Summary";
                    string includeDetailStr = "";
                    if (item.IncludeDetail != null && item.IncludeDetail.Equals("Y")) includeDetailStr = "Student Details";
                    string includeStr = "";
                    if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                        includeStr = includeSummaryStr + " and " + includeDetailStr;
                    else
                        includeStr = includeSummaryStr + includeDetailStr;
                    lbl_Item.Text = "AM/PM Attendance " + includeStr + ": Absent >= " + LessGreaterChoice + " " + item.ExcusedChoice + " Date Range: " + GetDateForDayNum(item.BeginDay) + " - " + GetDateForDayNum(item.EndDay);
                    if (item.OnlyCountFullDays != null && item.OnlyCountFullDays.Equals("Y"))
                        lbl_Item.Text += "</br>Only Count Full Days";
                    droptarget.Controls.Add(lbl_Item);
                }
                else if (item.type.Equals("<<AM/PM Attend - Tardies>>"))
                {
                    //For tardies count
                    Label lbl_Item = LabelItemFormSettings(item, i);
                    lbl_Item.Attributes.Add("BeginDay", item.BeginDay);
                    lbl_Item.Attributes.Add("EndDay", item.EndDay);
                    //For LessorGreater(Threshold)
                    string LessGreaterChoice = "0.0";
                    if (item.LessGreaterChoice != null)
                        foreach (StudentDesignFormFormItemsFormItemLessGreaterChoice lesschoice in item.LessGreaterChoice)
                            LessGreaterChoice = string.Join(",", new string[] { lesschoice.GT });
                    lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                    lbl_Item.Attributes.Add("Absent_Tardy", "T");
                    lbl_Item.Attributes.Add("ExcusedChoice", item.ExcusedChoice);
                    lbl_Item.Attributes.Add("IncludeSummary", item.IncludeSummary);
                    lbl_Item.Attributes.Add("IncludeDetail", item.IncludeDetail);
                    lbl_Item.Attributes.Add("OnlyCountFullDays", item.OnlyCountFullDays);
                    lbl_Item.Attributes.Add("SumType", item.SumType);
                    string includeSummaryStr = "";
                    if (item.IncludeSummary != null && item.IncludeSummary.Equals("Y")) includeSummaryStr = "Summary";
                    string includeDetailStr = "";
                    if (item.IncludeDetail != null && item.IncludeDetail.Equals("Y")) includeDetailStr = "Student Details";
                    string includeStr = "";
                    if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                        includeStr = includeSummaryStr + " and " + includeDetailStr;
                    else
                        includeStr = includeSummaryStr + includeDetailStr;
                    lbl_Item.Text = "AM/PM Attendance " + includeStr + ": Absent >= " + LessGreaterChoice + " " + item.ExcusedChoice + " Date Range: " + GetDateForDayNum(item.BeginDay) + " - " + GetDateForDayNum(item.EndDay);
                    if (item.OnlyCountFullDays != null && item.OnlyCountFullDays.Equals("Y"))
                        lbl_Item.Text += "</br>Only Count Full Days";
                    droptarget.Controls.Add(lbl_Item);
                }
                else if (item.type.Contains("<<Custom Field "))
                {
                    // Recovers the field number from the stored type: "<<Custom Field 12>>" loses
                    // its prefix and ">>" to leave "12", which is looked up for the column name.
                    // When the prefix occurs but not at the start, or parsing or the lookup
                    // throws, the generic "<<Custom Field>>" is shown. Each such item costs one
                    // query per drawing.
                    string customFieldName = "<<Custom Field>>";
                    int customFieldNum = 0;
                    string workingText = item.type;
                    if (workingText.IndexOf("<<Custom Field ") == 0)
                    {
                        workingText = workingText.Replace("<<Custom Field ", "");
                        workingText = workingText.Replace(">>", "");
                        try
                        {
                            customFieldNum = Convert.ToInt32(workingText);
                            customFieldName = GetCustomFieldName(customFieldNum);
                        }
                        catch
                        {
                            customFieldName = "<<Custom Field>>";
                        }
                    }
                    Label lbl_cf_Item = new Label();
                    lbl_cf_Item = LabelItemFormSettings(item, i);
                    lbl_cf_Item.Text = HttpUtility.HtmlEncode(customFieldName);
                    droptarget.Controls.Add(lbl_cf_Item);
                }
                else if (item.type.Contains("<<Health Custom Field "))
                {
                    // Health custom fields are recovered the same way from "<<Health Custom Field
                    // N>>", with "<<Health Custom Field>>" as the fallback.
                    string customFieldName = "<<Health Custom Field>>";
                    int customFieldNum = 0;
                    string workingText = item.type;
                    if (workingText.IndexOf("<<Health Custom Field ") == 0)
                    {
                        workingText = workingText.Replace("<<Health Custom Field ", "");
                        workingText = workingText.Replace(">>", "");
                        try
                        {
                            customFieldNum = Convert.ToInt32(workingText);
                            customFieldName = GetHealthCustomFieldName(customFieldNum);
                        }
                        catch
                        {
                            customFieldName = "<<Health Custom Field>>";
                        }
                    }
                    Label lbl_hcf_Item = LabelItemFormSettings(item, i);
                    lbl_hcf_Item.Text = HttpUtility.HtmlEncode(customFieldName);
                    droptarget.Controls.Add(lbl_hcf_Item);
                }
                else
                {
                    // Unlisted types still get a standard placeholder label, so a new type appears
                    // on the canvas even before it has its own branch.
                    droptarget.Controls.Add(LabelItemFormSettings(item, i));
                }
            }
        }
    }

    /// <summary>
    /// Looks up one custom field's column name with the same join as the palette query, filtered by
    /// number; the first row wins, so a current-year row is preferred. The name is returned in
    /// full, unlike the 50-character palette cut, and "&lt;&lt;Custom Field&gt;&gt;" is returned
    /// when no row matches.
    /// </summary>
    protected string GetCustomFieldName(int fieldNum)
    {
        string Label = "<<Custom Field>>";

        // CustomFields_TableDescriptions
        string CustomFields_TableDescriptionsTablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string CustomFields_TableListingTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
        string strSQL = "SELECT m" +
                    ".CustomFieldNum" +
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
                    ", DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly" +
                " FROM " + CustomFields_TableDescriptionsTablename + " m" +
                    " JOIN " + CustomFields_TableListingTablename + " y ON m.CustomFieldNum = y.CustomFieldNum" +
                " WHERE m.CustomFieldNum = " + fieldNum.ToString() +
                " ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;";
        System.Data.DataTable dt_Fields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        if (dt_Fields.Rows.Count > 0)
        {
            Label = dt_Fields.Rows[0]["ColumnName"].ToString();
        }
        return Label;
    }

    /// <summary>
    /// Health counterpart of GetCustomFieldName, using the health description and listing tables
    /// and returning "&lt;&lt;Health Custom Field&gt;&gt;" when no row matches.
    /// </summary>
    protected string GetHealthCustomFieldName(int fieldNum)
    {
        string Label = "<<Health Custom Field>>";

        // HealthCustomFields_TableDescriptions
        string HealthCustomFields_TableDescriptionsTablename = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string CustomFields_TableListingTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        string strSQL = "SELECT m" +
                    ".CustomFieldNum" +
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
                    ", DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly" +
                " FROM " + HealthCustomFields_TableDescriptionsTablename + " m" +
                    " JOIN " + CustomFields_TableListingTablename + " y ON m.CustomFieldNum = y.CustomFieldNum" +
                " WHERE m.CustomFieldNum = " + fieldNum.ToString() +
                " ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;";
        System.Data.DataTable dt_Fields = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        if (dt_Fields.Rows.Count > 0)
        {
            Label = dt_Fields.Rows[0]["ColumnName"].ToString();
        }
        return Label;
    }

    /// <summary>
    /// Applies the per-period attendance dialog to one item of the session form, renders its
    /// updated label, stores the form back in session and pushes an undo snapshot. The browser
    /// receives the new id and HTML to replace the drawn label. The ItemType argument is not read.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<AddFormItem> SavePerAttend(string FormIndex, string ItemType, string BeginDay, string EndDay,
        string Absent_Tardy, string ExcusedChoice, string PeriodsToCheck, string SumType, string LessGreaterChoice, string reasonsnums,
        string IncludeSummary, string IncludeDetail)
    {
        // The index is parsed as Int16; an index beyond the FormItems array throws
        // IndexOutOfRangeException before anything changes.
        int itemIndex = Convert.ToInt16(FormIndex);
        StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
        // A throwaway page instance is used only to call the instance helpers, which touch no page
        // controls; the scale comes from the static km, so the label matches what the page draws.
        Student_Info_Form pg_info = new Student_Info_Form();
        string htmlItem = "";
        string ItemID = "";
        StudentDesignFormFormItem item = TheForm.FormItems[itemIndex];
        //For reasons
        item.Reasons = reasonsnums.Split(',');

        item.BeginDay = BeginDay;
        item.EndDay = EndDay;
        item.ExcusedChoice = ExcusedChoice;
        item.PeriodsToCheck = PeriodsToCheck;
        item.SumType = SumType;

        StudentDesignFormFormItemsFormItemLessGreaterChoice LT_or_GT = new StudentDesignFormFormItemsFormItemLessGreaterChoice();
        // Parsing and reprinting normalizes the threshold, e.g. "2.50" becomes "2.5"; a
        // non-numeric value throws FormatException, and parsing follows the server's culture for
        // the decimal separator.
        LT_or_GT.GT = float.Parse(LessGreaterChoice).ToString();
        // A missing threshold array is created with one element; an existing array keeps its
        // length and only element 0 is overwritten.
        if (item.LessGreaterChoice == null)
        {
            item.LessGreaterChoice = new StudentDesignFormFormItemsFormItemLessGreaterChoice[1];
            item.LessGreaterChoice[0] = new StudentDesignFormFormItemsFormItemLessGreaterChoice();
        }
        item.LessGreaterChoice[0].GT = LT_or_GT.GT;

        item.IncludeSummary = IncludeSummary;
        item.IncludeDetail = IncludeDetail;

        Label lbl_Item = pg_info.LabelItemFormSettings(item, itemIndex);
        //For absences
        lbl_Item.Attributes.Add("BeginDay", item.BeginDay);
        lbl_Item.Attributes.Add("EndDay", item.EndDay);
        //For LessorGreater(Threshold)
        string CurrLessGreaterChoice = "0.0";
        string Reasons = "";
        if (item.LessGreaterChoice != null)
            foreach (StudentDesignFormFormItemsFormItemLessGreaterChoice lesschoice in item.LessGreaterChoice)
                CurrLessGreaterChoice = string.Join(",", new string[] { lesschoice.GT });
        if (item.Reasons != null)
            Reasons = string.Join(",", item.Reasons.ToArray());
        lbl_Item.Attributes.Add("LessGreaterChoice", CurrLessGreaterChoice);
        lbl_Item.Attributes.Add("Reasons", Reasons);
        lbl_Item.Attributes.Add("Absent_Tardy", Absent_Tardy);
        lbl_Item.Attributes.Add("ExcusedChoice", item.ExcusedChoice);
        lbl_Item.Attributes.Add("IncludeSummary", item.IncludeSummary);
        lbl_Item.Attributes.Add("IncludeDetail", item.IncludeDetail);
        lbl_Item.Attributes.Add("PeriodsToCheck", item.PeriodsToCheck);
        lbl_Item.Attributes.Add("SumType", item.SumType);
        string includeSummaryStr = "";
        // Here IncludeSummary and IncludeDetail must be non-null, because Equals is called on them
        // directly; the dialog is expected to send "Y" or another value.
        if (item.IncludeSummary.Equals("Y")) includeSummaryStr = "Summary";
        string includeDetailStr = "";
        if (item.IncludeDetail.Equals("Y")) includeDetailStr = "Student Details";
        string includeStr = "";
        if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
            includeStr = includeSummaryStr + " and " + includeDetailStr;
        else
            includeStr = includeSummaryStr + includeDetailStr;
        lbl_Item.Text = "Period Attendance " + includeStr + ": Absent >= " + CurrLessGreaterChoice + " " + item.ExcusedChoice + " Date Range: " + GetDateForDayNum(item.BeginDay) + " - " + GetDateForDayNum(item.EndDay);
        lbl_Item.Text = lbl_Item.Text + "</br> Per: " + item.PeriodsToCheck;
        if (item.Reasons != null)
        {
            if (item.Reasons.Count() == 100)
                lbl_Item.Text += " Reas:ALL";
            else
                lbl_Item.Text = lbl_Item.Text + " Reas:" + Reasons;
        }
        // The id gets the same prefix that controls inside the master page's main content
        // placeholder receive, so the returned id matches the form the browser uses for labels
        // drawn by the page.
        lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
        ItemID = lbl_Item.ID.ToString();
        htmlItem = pg_info.RenderControl(lbl_Item);
        // The form is written back to session and snapshotted after all changes, so Undo returns
        // to the state before this dialog was applied.
        HttpContext.Current.Session["CurrentForm"] = TheForm;
        InsertUndo(TheForm);
        return new List<AddFormItem>() { new AddFormItem() { itemID = ItemID, itemhtml = htmlItem } };
    }

    /// <summary>
    /// AM/PM counterpart of SavePerAttend. PeriodsToCheck is forced to "All" and SumType to
    /// "Total", Reasons is cleared, and OnlyCountFullDays is stored; the rendered Reasons attribute
    /// is therefore always empty. The same Int16 index, threshold parsing and non-null include-flag
    /// rules apply.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<AddFormItem> SaveAMAttend(string FormIndex, string ItemType, string BeginDay, string EndDay,
    string Absent_Tardy, string ExcusedChoice, string LessGreaterChoice, string OnlyCountFullDays,
    string IncludeSummary, string IncludeDetail)
    {
        int itemIndex = Convert.ToInt16(FormIndex);
        StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
        Student_Info_Form pg_info = new Student_Info_Form();
        string htmlItem = "";
        string ItemID = "";
        StudentDesignFormFormItem item = TheForm.FormItems[itemIndex];

        item.BeginDay = BeginDay;
        item.EndDay = EndDay;
        item.ExcusedChoice = ExcusedChoice;
        item.PeriodsToCheck = "All";
        item.SumType = "Total";

        StudentDesignFormFormItemsFormItemLessGreaterChoice LT_or_GT = new StudentDesignFormFormItemsFormItemLessGreaterChoice();
        LT_or_GT.GT = float.Parse(LessGreaterChoice).ToString();
        if (item.LessGreaterChoice == null)
        {
            item.LessGreaterChoice = new StudentDesignFormFormItemsFormItemLessGreaterChoice[1];
            item.LessGreaterChoice[0] = new StudentDesignFormFormItemsFormItemLessGreaterChoice();
        }
        item.LessGreaterChoice[0].GT = LT_or_GT.GT;

        item.OnlyCountFullDays = OnlyCountFullDays;
        item.IncludeSummary = IncludeSummary;
        item.IncludeDetail = IncludeDetail;
        item.Reasons = null;

        Label lbl_Item = pg_info.LabelItemFormSettings(item, itemIndex);
        //For absences
        lbl_Item.Attributes.Add("BeginDay", item.BeginDay);
        lbl_Item.Attributes.Add("EndDay", item.EndDay);
        //For LessorGreater(Threshold)
        string CurrLessGreaterChoice = "0.0";
        string Reasons = "";
        if (item.LessGreaterChoice != null)
            foreach (StudentDesignFormFormItemsFormItemLessGreaterChoice lesschoice in item.LessGreaterChoice)
                CurrLessGreaterChoice = string.Join(",", new string[] { lesschoice.GT });
        lbl_Item.Attributes.Add("LessGreaterChoice", CurrLessGreaterChoice);
        lbl_Item.Attributes.Add("Reasons", Reasons);
        lbl_Item.Attributes.Add("Absent_Tardy", Absent_Tardy);
        lbl_Item.Attributes.Add("ExcusedChoice", item.ExcusedChoice);
        lbl_Item.Attributes.Add("OnlyCountFullDays", item.OnlyCountFullDays);
        lbl_Item.Attributes.Add("IncludeSummary", item.IncludeSummary);
        lbl_Item.Attributes.Add("IncludeDetail", item.IncludeDetail);
        lbl_Item.Attributes.Add("PeriodsToCheck", item.PeriodsToCheck);
        lbl_Item.Attributes.Add("SumType", item.SumType);
        string includeSummaryStr = "";
        if (item.IncludeSummary.Equals("Y")) includeSummaryStr = "Summary";
        string includeDetailStr = "";
        if (item.IncludeDetail.Equals("Y")) includeDetailStr = "Student Details";
        string includeStr = "";
        if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
            includeStr = includeSummaryStr + " and " + includeDetailStr;
        else
            includeStr = includeSummaryStr + includeDetailStr;
        lbl_Item.Text = "AM/PM Attendance " + includeStr + ": Absent >= " + CurrLessGreaterChoice + " " + item.ExcusedChoice + " Date Range: " + GetDateForDayNum(item.BeginDay) + " - " + GetDateForDayNum(item.EndDay);
        lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
        ItemID = lbl_Item.ID.ToString();
        htmlItem = pg_info.RenderControl(lbl_Item);
        HttpContext.Current.Session["CurrentForm"] = TheForm;
        InsertUndo(TheForm);
        return new List<AddFormItem>() { new AddFormItem() { itemID = ItemID, itemhtml = htmlItem } };
    }

    /// <summary>
    /// Sizes the canvas and sets the size and orientation radios from the form, then draws the
    /// mailing label when one exists, and refreshes both update panels. Each dimension is base × km
    /// + 1.5 px: Letter portrait at km 1.0 is 613.5px wide and 793.5px high, and Legal uses 1008
    /// for its long side. Landscape swaps width and height. A FormSize other than Letter or Legal
    /// gets Letter portrait styling without changing the radios.
    /// </summary>
    protected void LoadPageSettings(StudentDesignForm TheForm)
    {
        if (TheForm.FormSize != null)
        {
            if (TheForm.FormSize.Equals("Letter"))
            {
                // With a known orientation the radios are set first; a Letter form with a null
                // orientation gets portrait styling and leaves the radios as they were.
                if (TheForm.PageOrientation != null)
                { rbl_Orientation.SelectedValue = TheForm.PageOrientation; rlb_FormSize.SelectedValue = TheForm.FormSize; if (TheForm.PageOrientation.Equals("Landscape")) { droptarget.Attributes.Remove("class"); droptarget.Attributes.Add("class", "droptargetLetterLandscape"); droptarget.Style.Add("Height", (612 * km + 1.5).ToString() + "px"); droptarget.Style.Add("width", (792 * km + 1.5).ToString() + "px"); } else { droptarget.Attributes.Remove("class"); droptarget.Attributes.Add("class", "droptargetLetter"); droptarget.Style.Add("Height", (792 * km + 1.5).ToString() + "px"); droptarget.Style.Add("width", (612 * km + 1.5).ToString() + "px"); } }
                else { droptarget.Attributes.Remove("class"); droptarget.Attributes.Add("class", "droptargetLetter"); droptarget.Style.Add("Height", (792 * km + 1.5).ToString() + "px"); droptarget.Style.Add("width", (612 * km + 1.5).ToString() + "px"); }
            }
            else if (TheForm.FormSize.Equals("Legal"))
            {
                // Legal follows the same pattern, with 1008 for the long side.
                if (TheForm.PageOrientation != null)
                {
                    rbl_Orientation.SelectedValue = TheForm.PageOrientation; rlb_FormSize.SelectedValue = TheForm.FormSize; if (TheForm.PageOrientation.Equals("Landscape")) { droptarget.Attributes.Remove("class"); droptarget.Attributes.Add("class", "droptargetLegalLandscape"); droptarget.Style.Add("Height", (612 * km + 1.5).ToString() + "px"); droptarget.Style.Add("width", (1008 * km + 1.5).ToString() + "px"); }
                    else { droptarget.Attributes.Remove("class"); droptarget.Attributes.Add("class", "droptargetLegal"); droptarget.Style.Add("Height", (1008 * km + 1.5).ToString() + "px"); droptarget.Style.Add("width", (612 * km + 1.5).ToString() + "px"); }
                } 
                else { droptarget.Attributes.Remove("class"); droptarget.Attributes.Add("class", "droptargetLegal"); droptarget.Style.Add("Height", (1008 * km + 1.5).ToString() + "px"); droptarget.Style.Add("width", (612 * km + 1.5).ToString() + "px"); }
            }
            else
            { droptarget.Attributes.Remove("class"); droptarget.Attributes.Add("class", "droptargetLetter"); droptarget.Style.Add("Height", (792 * km + 1.5).ToString() + "px"); droptarget.Style.Add("width", (612 * km + 1.5).ToString() + "px"); }
        }
        else
        {
            // A form with no size gets the Portrait and Letter defaults, and they are written into
            // the form so the next save stores them.
            rbl_Orientation.SelectedValue = "Portrait"; rlb_FormSize.SelectedValue = "Letter";
            droptarget.Attributes.Remove("class"); droptarget.Attributes.Add("class", "droptargetLetter"); droptarget.Style.Add("Height", (792 * km + 1.5).ToString() + "px"); droptarget.Style.Add("width", (612 * km + 1.5).ToString() + "px");
            TheForm.FormSize = rlb_FormSize.SelectedValue.ToString(); TheForm.PageOrientation = rbl_Orientation.SelectedValue.ToString();
        }

        // Mailing label values are stored as strings and each passes through Convert.ToInt16, so a
        // non-numeric value throws FormatException and a null value counts as 0.
        if (TheForm.MailingLabel != null)
        {
            chk_IncludeMailing.Checked = true;
            Label lbl_MailingLabel = new Label();
            lbl_MailingLabel.Font.Name = "'" + FormsSettings.Determine_Font(TheForm.MailingLabel.fontFamily) + "'";
            lbl_MailingLabel.Style.Add("font-size", (Convert.ToInt16(TheForm.MailingLabel.fontPtSize) * km).ToString() + "px");
            lbl_MailingLabel.Style.Add("overflow", "hidden");
            lbl_MailingLabel.Style.Add("letter-spacing", "0px");
            lbl_MailingLabel.Style.Add("z-index", "2");
            lbl_MailingLabel.Font.Bold = "Y".Equals(TheForm.MailingLabel.fontStyleBold, StringComparison.OrdinalIgnoreCase);
            lbl_MailingLabel.Font.Italic = "Y".Equals(TheForm.MailingLabel.fontStyleItalic, StringComparison.OrdinalIgnoreCase);
            lbl_MailingLabel.Font.Underline = "Y".Equals(TheForm.MailingLabel.fontStyleUnderline, StringComparison.OrdinalIgnoreCase);
            lbl_MailingLabel.ForeColor = Color.Black;
            if ("Y".Equals(TheForm.MailingLabel.frame))
            {
                lbl_MailingLabel.Attributes.Add("HasBorder", "1");
                lbl_MailingLabel.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
                lbl_MailingLabel.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
                lbl_MailingLabel.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
            }
            else
            {
                lbl_MailingLabel.Attributes.Add("HasBorder", "0");
            }
            lbl_MailingLabel.Style.Add("padding", "0px");
            lbl_MailingLabel.Style.Add("vertical-align", "text-bottom");
            lbl_MailingLabel.Style.Add("runat", "server");
            lbl_MailingLabel.Style.Add("position", "absolute");
            lbl_MailingLabel.Style.Add("left", (Convert.ToInt16(TheForm.MailingLabel.left) * km).ToString() + "px");
            lbl_MailingLabel.Style.Add("top", (Convert.ToInt16(TheForm.MailingLabel.top) * km).ToString() + "px");
            lbl_MailingLabel.Style.Add("height", (Convert.ToInt16(TheForm.MailingLabel.height) * km).ToString() + "px");
            lbl_MailingLabel.Style.Add("Width", (Convert.ToInt16(TheForm.MailingLabel.width) * km).ToString() + "px");
            // The fixed id FormIndex_Mailing and the missing FormIndex attribute keep the label
            // out of reach of the index-based web methods; it is changed only through the Include
            // Mailing checkbox.
            lbl_MailingLabel.ID = "FormIndex_Mailing";
            lbl_MailingLabel.Text = HttpUtility.HtmlEncode(TheForm.MailingLabel.type);
            lbl_MailingLabel.Attributes.Add("ItemType", HttpUtility.HtmlEncode(TheForm.MailingLabel.type));
            droptarget.Controls.Add(lbl_MailingLabel);
        }
        else
        {
            chk_IncludeMailing.Checked = false;
        }
        // Both panels are refreshed because this runs inside partial postbacks from the settings
        // controls and the form selection.
        update_formsettings.Update();
        update_panel_DropArea.Update();
    }

    #endregion

    #region "Page Settings Area"
    /// <summary>
    /// Adds or removes the mailing label and saves the form immediately through UpDateForm, which
    /// redraws from the stored copy. Checking creates a new label; its default style, position and
    /// size are filled only when the page is portrait.
    /// </summary>
    protected void chk_IncludeMailing_CheckedChanged(object sender, EventArgs e)
    {
        StudentDesignForm TheForm = (StudentDesignForm)this.Session["CurrentForm"];
        if (chk_IncludeMailing.Checked)
        {
            TheForm.MailingLabel = new MailingLabelFormItem();

            if (TheForm.FormSize != null)
            {
                if (TheForm.FormSize.Equals("Letter"))
                {
                    if (TheForm.PageOrientation != null)
                    {
                        if (!TheForm.PageOrientation.Equals("Landscape"))
                        {
                            TheForm.MailingLabel.type = "Mailing Label";
                            TheForm.MailingLabel.fontFamily = "Arial";
                            TheForm.MailingLabel.fontPtSize = "9";
                            TheForm.MailingLabel.frame = "N";
                            TheForm.MailingLabel.fontAlignment = "left";
                            TheForm.MailingLabel.fontStyleBold = "N";
                            TheForm.MailingLabel.fontStyleItalic = "N";
                            TheForm.MailingLabel.fontStyleUnderline = "N";
                            // Default placement in design units: left 90, top 723, width 180,
                            // height 51, which at km 1.0 draws at 90px by 723px with a 180 by 51
                            // px box.
                            TheForm.MailingLabel.left = "90";
                            TheForm.MailingLabel.top = "723";
                            TheForm.MailingLabel.width = "180";
                            TheForm.MailingLabel.height = "51";
                        }
                    }
                }
                else
                {
                    if (!TheForm.PageOrientation.Equals("Landscape"))
                    {
                        TheForm.MailingLabel.fontFamily = "Arial";
                        TheForm.MailingLabel.fontPtSize = "9";
                        TheForm.MailingLabel.frame = "N";
                        TheForm.MailingLabel.fontAlignment = "left";
                        TheForm.MailingLabel.fontStyleBold = "N";
                        TheForm.MailingLabel.fontStyleItalic = "N";
                        TheForm.MailingLabel.fontStyleUnderline = "N";
                        TheForm.MailingLabel.left = "90";
                        TheForm.MailingLabel.top = "723";
                        TheForm.MailingLabel.width = "180";
                        TheForm.MailingLabel.height = "51";
                    }
                }
            }
        }
        else
        {
            // Unchecking removes the label; the serializer then writes no mailing label element.
            TheForm.MailingLabel = null;
        }
        // The serializer escapes markup in text, so the stored XML is rewritten: "&lt;br&gt;" and
        // "&lt;br/&gt;" become the character reference "&#x0D;&#x0A;", and an already escaped
        // "&amp;#x0D;&amp;#x0A;" is unescaped once to the same reference. For example, text
        // "A<br/>B" serializes as "A&lt;br/&gt;B" and is stored as "A&#x0D;&#x0A;B", which an XML
        // reader returns as A, CR, LF, B.
        string XMLData = RESTAPI_Common.XMLSerializeClassToXML<StudentDesignForm>(TheForm);
        XMLData = XMLData.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        XMLData = XMLData.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        XMLData = XMLData.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        UpDateForm(XMLData);
    }

    /// <summary>
    /// Saves a new orientation immediately. Landscape drops the mailing label and hides the
    /// checkbox that offers it; portrait shows the checkbox again.
    /// </summary>
    protected void rbl_Orientation_SelectedIndexChanged(object sender, EventArgs e)
    {
        StudentDesignForm TheForm = (StudentDesignForm)Session["CurrentForm"];
        TheForm.PageOrientation = rbl_Orientation.SelectedValue.ToString();
        if (TheForm.PageOrientation.Equals("Landscape"))
        {
            TheForm.MailingLabel = null;
            chk_IncludeMailing.Style.Add("display", "none");
        }
        else
        {
            chk_IncludeMailing.Style.Add("display", "inline-block");
        }
        // Same escape rewrite as the mailing-label handler before saving through UpDateForm.
        string XMLData = RESTAPI_Common.XMLSerializeClassToXML<StudentDesignForm>(TheForm);
        XMLData = XMLData.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        XMLData = XMLData.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        XMLData = XMLData.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        UpDateForm(XMLData);
    }

    /// <summary>
    /// Saves a new page size immediately with the same escape rewrite; the redraw in UpDateForm
    /// resizes the canvas.
    /// </summary>
    protected void rlb_FormSize_SelectedIndexChanged(object sender, EventArgs e)
    {
        StudentDesignForm TheForm = (StudentDesignForm)Session["CurrentForm"];
        TheForm.FormSize = rlb_FormSize.SelectedValue.ToString();
        string XMLData = RESTAPI_Common.XMLSerializeClassToXML<StudentDesignForm>(TheForm);
        XMLData = XMLData.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        XMLData = XMLData.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        XMLData = XMLData.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        UpDateForm(XMLData);
    }
    #endregion

    #region "Dialog Settings Area"
    /// <summary>
    /// Gives each font entry a CSS class made from its value with spaces turned into underscores,
    /// e.g. "a b c" becomes "a_b_c", so the list can show each font in its own face.
    /// </summary>
    protected void ddl_font_DataBound(object sender, EventArgs e)
    {
        foreach (DropDownListItem li in ddl_font.Items)
            li.CssClass = li.Value.Replace(" ", "_");
    }

    /// <summary>
    /// Gives each size entry the class "Font" plus its text, e.g. "12" becomes "Font12".
    /// </summary>
    protected void ddl_FontSize_DataBound(object sender, EventArgs e)
    {
        foreach (DropDownListItem li in ddl_FontSize.Items)
            li.CssClass = "Font" + li.Text;
    }
    #endregion

    #region "Form Item Processing"
    /// <summary>
    /// Result shape returned to the browser after a delete, and the single-item delete logic run
    /// against the session form.
    /// </summary>
    public class DeleteItem
    {
        public string itemID { get; set; }

        /// <summary>
        /// A ContactItemIndex of "NULL" means a whole form item; anything else is parsed as Int16
        /// and names a child of a contact group. Either way the result list holds one entry echoing
        /// ItemID.
        /// </summary>
        public List<DeleteItem> DeleteFormItem(short FormIndex, string ContactItemIndex, string ItemID)
        {
            bool itemDeleted = false;
            List<DeleteItem> TheItem = new List<DeleteItem>();
            if (ContactItemIndex.Equals("NULL"))
            {
                itemDeleted = DoDeleteFormItem(FormIndex, ItemID);
            }
            else //contact item index
            {
                itemDeleted = DoDeleteContactFormItem(FormIndex, Convert.ToInt16(ContactItemIndex), ItemID);
            }
            if (itemDeleted)
            {
                TheItem.Add(new DeleteItem() { itemID = ItemID });
            }
            else
            {
                TheItem.Add(new DeleteItem() { itemID = ItemID });
            }
            return TheItem;
        }

        /// <summary>
        /// Removes the item at FormIndex; items after it move down one index. The updated form is
        /// stored in session and snapshotted with the delete mark, so undoing it also saves the
        /// restored form.
        /// </summary>
        protected bool DoDeleteFormItem(short FormIndex, string ItemID)
        {
            bool deleted = true;
            StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
            List<StudentDesignFormFormItem> FormItems = TheForm.FormItems.Cast<StudentDesignFormFormItem>().ToList();
            FormItems.RemoveAt(FormIndex);
            TheForm.FormItems = FormItems.Cast<StudentDesignFormFormItem>().ToArray();
            HttpContext.Current.Session["CurrentForm"] = TheForm;
            InsertUndo(TheForm, true);
            return deleted;
        }

        /// <summary>
        /// Deletes one contact child; when that child is the BOX frame the whole contact item is
        /// removed instead, because BuildContactGrid draws a group only when its first child is a
        /// BOX.
        /// </summary>
        protected bool DoDeleteContactFormItem(short FormIndex, short ContactItemIndex, string ItemID)
        {
            bool deleted = true;
            StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
            List<StudentDesignFormFormItem> FormItems = TheForm.FormItems.Cast<StudentDesignFormFormItem>().ToList();
            List<StudentDesignFormFormItemsFormItemContactItemsContactFormItem> ContactItems = FormItems[FormIndex].ContactItems.Cast<StudentDesignFormFormItemsFormItemContactItemsContactFormItem>().ToList();
            if (!ContactItems[ContactItemIndex].type.Equals("BOX"))
            {
                ContactItems.RemoveAt(ContactItemIndex);
                FormItems[FormIndex].ContactItems = ContactItems.Cast<StudentDesignFormFormItemsFormItemContactItemsContactFormItem>().ToArray();
            }
            else
            {
                FormItems.RemoveAt(FormIndex);
            }
            TheForm.FormItems = FormItems.Cast<StudentDesignFormFormItem>().ToArray();
            HttpContext.Current.Session["CurrentForm"] = TheForm;
            InsertUndo(TheForm, true);
            return deleted;
        }
    }

    /// <summary>
    /// Browser entry point for a single delete; FormIndex is parsed as Int16 before it is passed
    /// on.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<DeleteItem> DeleteFormItem(string FormIndex, string ContactItemIndex, string ItemID)
    {
        DeleteItem theItem = new DeleteItem();
        return theItem.DeleteFormItem(Convert.ToInt16(FormIndex), ContactItemIndex, ItemID);
    }

    /// <summary>
    /// One delete request: form index and contact child index, with a negative child index meaning
    /// the whole form item.
    /// </summary>
    public class DeleteItems
    {
        public short FormIndex { get; set; }
        public short ContactItemIndex { get; set; }
    }

    /// <summary>
    /// Deletes several items in one call. FormIndex and ContactItemIndex are comma lists paired by
    /// position, so "2,5" with "-1,0" deletes item 2 and child 0 of item 5. The whole batch
    /// produces one session write and one undo snapshot marked as a delete, and the raw FormIndex
    /// list is echoed back.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<DeleteItem> DeleteFormItems(string FormIndex, string ContactItemIndex)
    {
        StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
        List<StudentDesignFormFormItem> FormItems = TheForm.FormItems.Cast<StudentDesignFormFormItem>().ToList();
        List<DeleteItems> ItemIndexes = new List<DeleteItems>();
        int[] formIndexArr = FormIndex.Split(',').Select(int.Parse).ToArray();
        string[] contactIndexArr = ContactItemIndex.Split(',');
        for (int i = 0; i < formIndexArr.Length; i++)
        {
            ItemIndexes.Add(new DeleteItems() { FormIndex = Convert.ToInt16(formIndexArr[i]), ContactItemIndex = Convert.ToInt16(contactIndexArr[i]) });
        }
        // Deleting from the highest indexes down keeps pending indexes valid: for items 1 and 3,
        // removing 3 first leaves 1 in place, whereas removing 1 first would move old item 3 to
        // index 2.
        foreach (DeleteItems item in ItemIndexes.OrderByDescending(kvp => kvp.FormIndex).ThenByDescending(kvp => kvp.ContactItemIndex).ToArray())
        {
            // A negative child index, e.g. "-1", removes the whole form item.
            if (item.ContactItemIndex < 0)
            {
                FormItems.RemoveAt(Convert.ToInt16(item.FormIndex));
            }
            else
            {
                // A child entry that fails, such as an index out of range, is skipped by the empty
                // catch and the remaining deletions still run.
                try
                {
                    List<StudentDesignFormFormItemsFormItemContactItemsContactFormItem> ContactItems = FormItems[item.FormIndex].ContactItems.Cast<StudentDesignFormFormItemsFormItemContactItemsContactFormItem>().ToList();
                    if (!ContactItems[item.ContactItemIndex].type.Equals("BOX"))
                    {
                        ContactItems.RemoveAt(Convert.ToInt16(item.ContactItemIndex));
                        FormItems[item.FormIndex].ContactItems = ContactItems.Cast<StudentDesignFormFormItemsFormItemContactItemsContactFormItem>().ToArray();
                    }
                    else
                    {
                        FormItems.RemoveAt(Convert.ToInt16(item.FormIndex));
                    }
                }
                catch { }
            }
        }
        TheForm.FormItems = FormItems.Cast<StudentDesignFormFormItem>().ToArray();
        HttpContext.Current.Session["CurrentForm"] = TheForm;
        InsertUndo(TheForm, true);
        return new List<DeleteItem>() { new DeleteItem() { itemID = FormIndex } };
    }

    /// <summary>
    /// Appends an empty contact group and returns its index. The group id is one more than the
    /// number of existing contact items, so with two contacts the new group is "3". The returned
    /// index is the item count before the append, which is where the new item lands: with 4 items
    /// it returns "4".
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<AddFormItem> AddNewContactRecord(string contactType)
    {
        StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
        List<StudentDesignFormFormItem> FormItems = TheForm.FormItems.Cast<StudentDesignFormFormItem>().ToList();
        StudentDesignFormFormItem contactIndex = new StudentDesignFormFormItem();
        string CurrFormIndex = FormItems.Count().ToString();
        short CurrContactGroup = 0;
        foreach (StudentDesignFormFormItem item in FormItems)
        {
            if (item.type.Equals("Contact"))
                CurrContactGroup++;
        }
        CurrContactGroup++;
        contactIndex.type = "Contact";
        contactIndex.ContactGroupID = CurrContactGroup.ToString();
        short numContactType = Convert.ToInt16(contactType);
        // Contact types outside 0 through 17 are replaced by "0", e.g. "25" becomes "0"; a
        // non-numeric value throws in Convert.ToInt16 before this check.
        if (numContactType < 0 || numContactType > 17)
            contactType = "0";

        contactIndex.ContactType = contactType;
        // The group starts with no children; the browser adds them next with
        // AddNewContactFormItem, the BOX frame first for the group to be drawn on reload.
        contactIndex.ContactItems = new StudentDesignFormFormItemsFormItemContactItemsContactFormItem[0];
        FormItems.Add(contactIndex);
        TheForm.FormItems = FormItems.Cast<StudentDesignFormFormItem>().ToArray();
        HttpContext.Current.Session["CurrentForm"] = TheForm;
        InsertUndo(TheForm);
        return new List<AddFormItem>() { new AddFormItem() { itemID = CurrFormIndex } };
    }

    #region "New Contact Item"
    /// <summary>
    /// Adds one child to a contact group and returns its id and HTML. Defaults are Arial 9 with no
    /// frame and left alignment; position and size come from the browser as strings parsed to
    /// Int16. The new child's index is the child count before the add, so with 3 children the new
    /// one is index 3.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<AddFormItem> AddNewContactFormItem(string ItemType, string LabelText, string formIndex, string TopPos, string LeftPos, string Width, string Height)
    {
        int itemIndex = Convert.ToInt16(formIndex); ;
        StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
        List<StudentDesignFormFormItem> FormItems = TheForm.FormItems.Cast<StudentDesignFormFormItem>().ToList();
        StudentDesignFormFormItemsFormItemContactItemsContactFormItem contactItem = new StudentDesignFormFormItemsFormItemContactItemsContactFormItem();
        StudentDesignFormFormItem parentItem = TheForm.FormItems[itemIndex];
        List<StudentDesignFormFormItemsFormItemContactItemsContactFormItem> ContactItems = parentItem.ContactItems.Cast<StudentDesignFormFormItemsFormItemContactItemsContactFormItem>().ToList();
        int currentContactItemIndex = ContactItems.Count();
        string currContactItemNum = parentItem.ContactGroupID.ToString();
        contactItem.fontFamily = "Arial";
        contactItem.fontPtSize = 9;
        contactItem.frame = "N";
        contactItem.fontAlignment = "left";
        contactItem.type = ItemType;
        contactItem.top = Convert.ToInt16(TopPos);
        contactItem.left = Convert.ToInt16(LeftPos);
        contactItem.width = Convert.ToInt16(Width);
        contactItem.height = Convert.ToInt16(Height);
        Student_Info_Form pg_info = new Student_Info_Form();
        string htmlItem = "";
        string ItemID = "";
        //For parsing out Prompt in ItemType
        string strItemType = "";
        int intChrLoc = parentItem.type.IndexOf('(');
        if (intChrLoc >= 0)
        {
            strItemType = parentItem.type.Substring(0, intChrLoc).Trim();
        }
        else
        {
            strItemType = parentItem.type;
        }
        // The BOX is drawn here in the same way as in BuildContactGrid, 2 units smaller than
        // stored, so the fresh drawing matches the one made after a reload.
        if (ItemType.Equals("BOX"))
        {
            HtmlGenericControl pnl_Item = new HtmlGenericControl("div");
            pnl_Item.Style.Add("Height", ((contactItem.height - 2) * km).ToString() + "px");
            pnl_Item.Style.Add("Width", ((contactItem.width - 2) * km).ToString() + "px");
            pnl_Item.Style.Add("HasBorder", "1");
            pnl_Item.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
            pnl_Item.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
            pnl_Item.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
            pnl_Item.Style.Add("z-index", "1");
            pnl_Item.Style.Add("runat", "server");
            pnl_Item.Style.Add("position", "absolute");
            pnl_Item.Style.Add("left", (contactItem.left * km).ToString() + "px");
            pnl_Item.Style.Add("top", (contactItem.top * km).ToString() + "px");
            pnl_Item.Attributes.Add("class", "draggable-item");
            pnl_Item.ID = "FormIndex_Contact_contactItemNum_" + itemIndex.ToString() + "_Item_" + currentContactItemIndex.ToString();
            ItemID = pnl_Item.ID.ToString();
            pnl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            pnl_Item.Attributes.Add("ContactItemIndex", currentContactItemIndex.ToString());
            pnl_Item.Attributes.Add("ContactGroupID", currContactItemNum);
            pnl_Item.Style.Add("padding-left", "2px");
            pnl_Item.Style.Add("padding-top", "2px");

            pnl_Item.Attributes.Add("FormIndex_Contact_", itemIndex.ToString());
            pnl_Item.Attributes.Add("ItemType", "Rectangle");
            htmlItem = pg_info.RenderControl(pnl_Item);
        }
        else if (ItemType.Equals("TXT"))
        {
            contactItem.DisplayText = new string[1];
            // The label text arrives HTML-encoded and is decoded before storage;
            // BuildContactTextItem encodes it again for display.
            contactItem.DisplayText[0] = HttpUtility.HtmlDecode(LabelText);
            Label lbl_Item = pg_info.BuildContactTextItem(contactItem, currentContactItemIndex);
            lbl_Item.ID = "FormIndex_Contact_contactItemNum_" + itemIndex.ToString() + "_Item_" + currentContactItemIndex.ToString();
            ItemID = lbl_Item.ID.ToString();
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ContactItemIndex", currentContactItemIndex.ToString());
            lbl_Item.Attributes.Add("ContactGroupID", currContactItemNum);
            htmlItem = pg_info.RenderControl(lbl_Item);
        }
        else if (ItemType.Equals("LINE"))
        {
            HtmlGenericControl pnl_Item = pg_info.BuildContactLineItem(contactItem, currentContactItemIndex);
            pnl_Item.ID = "FormIndex_Contact_contactItemNum_" + itemIndex.ToString() + "_Item_" + currentContactItemIndex.ToString();
            ItemID = pnl_Item.ID.ToString();
            pnl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            pnl_Item.Attributes.Add("ContactItemIndex", currentContactItemIndex.ToString());
            pnl_Item.Attributes.Add("ContactGroupID", currContactItemNum);
            htmlItem = pg_info.RenderControl(pnl_Item);
        }
        else
        {
            Label lbl_Item = pg_info.LabelItemContactFormSettings(contactItem, currentContactItemIndex);
            lbl_Item.ID = "FormIndex_Contact_contactItemNum_" + itemIndex.ToString() + "_Item_" + currentContactItemIndex.ToString();
            ItemID = lbl_Item.ID.ToString();
            lbl_Item.Attributes.Add("FormIndex", itemIndex.ToString());
            lbl_Item.Attributes.Add("ContactItemIndex", currentContactItemIndex.ToString());
            lbl_Item.Attributes.Add("ContactGroupID", currContactItemNum);
            htmlItem = pg_info.RenderControl(lbl_Item);
        }
        // parentItem is the same object held in FormItems, so replacing its ContactItems array is
        // visible in the rebuilt form array written to session.
        ContactItems.Add(contactItem);
        parentItem.ContactItems = ContactItems.Cast<StudentDesignFormFormItemsFormItemContactItemsContactFormItem>().ToArray();
        TheForm.FormItems = FormItems.Cast<StudentDesignFormFormItem>().ToArray();
        HttpContext.Current.Session["CurrentForm"] = TheForm;
        InsertUndo(TheForm);
        int result = 1;
        List<AddFormItem> Retval = new List<AddFormItem>();
        if (result != 0)
        {
            Retval.Add(new AddFormItem() { itemID = ItemID, itemhtml = htmlItem });
        }
        else
        {
            Retval.Add(new AddFormItem() { itemhtml = htmlItem });
        }
        return Retval;
    }
    #endregion

    #region "New Form Item"
    /// <summary>
    /// Browser entry point for dropping a palette item; the four numbers are parsed as Int16, so a
    /// value above 32767 throws OverflowException and a non-numeric one throws FormatException.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<AddFormItem> AddNewFormItem(string ItemType, string TopPos, string LeftPos, string Width, string Height)
    {
        AddFormItem theItem = new AddFormItem();
        return theItem.AddNewFormItem(ItemType, Convert.ToInt16(TopPos), Convert.ToInt16(LeftPos), Convert.ToInt16(Width), Convert.ToInt16(Height));
    }
    /// <summary>
    /// Result shape returned to the browser (new item id and its HTML), and the logic that adds a
    /// new item to the session form.
    /// </summary>
    public class AddFormItem
    {
        public string itemID { get; set; }
        public string itemhtml { get; set; }

        /// <summary>
        /// Appends a new item with Arial 9, no frame and left alignment at the dropped position and
        /// size, renders its HTML, stores the form and pushes an undo snapshot. The new index is
        /// the item count before the append, which equals its position after it. Some types
        /// override the size; a type that matches no branch is still appended, but its id and HTML
        /// come back empty.
        /// </summary>
        public List<AddFormItem> AddNewFormItem(string ItemType, short TopPos, short LeftPos, short Width, short Height)
        {
            List<AddFormItem> Retval = new List<AddFormItem>();
            StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
            List<StudentDesignFormFormItem> FormItems = TheForm.FormItems.Cast<StudentDesignFormFormItem>().ToList();
            StudentDesignFormFormItem NewItem = new StudentDesignFormFormItem();
            NewItem.fontFamily = "Arial";
            NewItem.fontPtSize = 9;
            NewItem.frame = "N";
            NewItem.fontAlignment = "left";
            NewItem.type = ItemType;
            NewItem.top = TopPos;
            NewItem.left = LeftPos;
            NewItem.width = Width;
            NewItem.height = Height;
            Student_Info_Form pg_info = new Student_Info_Form();
            string htmlItem = "";
            string ItemID = "";
            if (ItemType.Equals("Text"))
            {
                // A new text item starts with the word "Text"; BuildTextItem stores it unchanged
                // since it has no line breaks.
                NewItem.Text = new string[1] { "Text" };
                Label lbl_Item = new Label();
                lbl_Item = pg_info.BuildTextItem(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("Line"))
            {
                // Lines ignore the dropped size and start 10 units wide and 1 high, with font size
                // 1.
                NewItem.width = 10;
                NewItem.height = 1;
                NewItem.fontPtSize = 1;
                HtmlGenericControl pnl_Item = pg_info.BuildLineItem(NewItem, FormItems.Count());
                pnl_Item.ID = "ctl00_ContentPlaceHolder_main_" + pnl_Item.ID.ToString();
                ItemID = pnl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(pnl_Item);
            }
            else if (NewItem.type.Equals("Rectangle"))
            {
                HtmlGenericControl pnl_Item = pg_info.BuildRectangleItem(NewItem, FormItems.Count());
                pnl_Item.ID = "ctl00_ContentPlaceHolder_main_" + pnl_Item.ID.ToString();
                ItemID = pnl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(pnl_Item);
            }
            else if (ItemType.Equals("<<Image>>"))
            {
                // New images start 80 by 80 with an empty file name, which BuildImageItem draws as
                // the no-image placeholder.
                NewItem.width = 80;
                NewItem.height = 80;
                NewItem.Text = new string[1] { "" };
                HtmlGenericControl pnl_Item = pg_info.BuildImageItem(NewItem, FormItems.Count());
                pnl_Item.ID = "ctl00_ContentPlaceHolder_main_" + pnl_Item.ID.ToString();
                ItemID = pnl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(pnl_Item);
            }
            else if (NewItem.type.Equals("<<Current Date>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<School Year>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (ItemType.Equals("<<Student Photo>>"))
            {
                NewItem.width = 80;
                NewItem.height = 80;
                NewItem.Text = new string[1] { "Student Photo" };
                HtmlGenericControl pnl_Item = pg_info.BuildImageItem(NewItem, FormItems.Count());
                pnl_Item.ID = "ctl00_ContentPlaceHolder_main_" + pnl_Item.ID.ToString();
                ItemID = pnl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(pnl_Item);
            }
            else if (NewItem.type.Equals("<<Student ID>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Name (First Last)>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Name (First)>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Name (L,F)>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Name (L,FM)>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Name (Last)>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Name (Middle)>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Legal Name>>"))
            {
                // The legal name field starts 294 by 15 units regardless of the dropped size.
                NewItem.width = 294;
                NewItem.height = 15;
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Grade>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Sex>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Locker>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Combination>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Bus #>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Birth Date>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Birthplace>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Birth Country>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Last Sch Attend>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Entry Date District>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Entry Date School>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Soc Sec #>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<ID #>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<State ID>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Siblings>>"))
            {
                // Siblings starts 145 by 55 units regardless of the dropped size.
                NewItem.width = 145;
                NewItem.height = 55;
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Building #>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Resident Dist>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Advisor>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Advisor Email>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<County>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Resident>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Transported>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Hispanic-Latino>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Am Indian - Alaskan>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Asian>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Black - Afr Am>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Hawaiian - Pacif Isl>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<White>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Ethnicity>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Ethnicity Grid>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Home Lang (Num)>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Comment>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Student Email1>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Student Email2>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Username>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Password>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Graduation Date>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Lunch Status>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Economic Indicator>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Special Education>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<504 Plan>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Siblings>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Last Physical Date>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Last Par Permission Date>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Health Hist - Conditions>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Health Hist - Insurance>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Health Hist - Med Em Plan>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Health Hist - Medicines>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Course Grade>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Course Teacher>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (NewItem.type.Equals("<<Course Comment>>"))
            {
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (ItemType.Equals("<<Per Attend - Absences>>"))
            {
                // Attendance summaries start 432 by 212 units. The default settings are written
                // only to the rendered label's attributes, not to NewItem; the stored item gets
                // its settings when SavePerAttend or SaveAMAttend runs.
                NewItem.width = 432;
                NewItem.height = 212;
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                //For absences
                lbl_Item.Attributes.Add("BeginDay", "1");
                lbl_Item.Attributes.Add("EndDay", "1");
                //For LessorGreater(Threshold)
                string LessGreaterChoice = "0.0";
                string Reasons = "";
                lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                // Builds the default reason list "1,2,...,99,100" with no trailing comma, 100
                // numbers in all, which the drawing code shows as "Reas:ALL".
                for (int index = 1; index <= 100; index++)
                {
                    if (index < 100)
                    {
                        Reasons = Reasons + index.ToString() + ",";
                    }
                    else
                    {
                        Reasons = Reasons + index.ToString();
                    }
                }
                lbl_Item.Attributes.Add("Reasons", Reasons);
                lbl_Item.Attributes.Add("Absent_Tardy", "A");
                lbl_Item.Attributes.Add("ExcusedChoice", "Exc");
                lbl_Item.Attributes.Add("IncludeSummary", "Y");
                lbl_Item.Attributes.Add("IncludeDetail", "Y");
                lbl_Item.Attributes.Add("PeriodsToCheck", "All");
                lbl_Item.Attributes.Add("SumType", "Total");
                string includeSummaryStr = "Summary";
                string includeDetailStr = "Student Details";
                string includeStr = "";
                if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                    includeStr = includeSummaryStr + " and " + includeDetailStr;
                else
                    includeStr = includeSummaryStr + includeDetailStr;
                // A new item's label shows "Day 1-1" directly instead of looking the days up as
                // dates.
                lbl_Item.Text = "Period Attendance " + includeStr + ": Absent >= " + LessGreaterChoice + " " + "Exc" + " Day 1-1";
                lbl_Item.Text = lbl_Item.Text + "</br> Per: " + "All";
                lbl_Item.Text += " Reas:ALL";
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (ItemType.Equals("<<Per Attend - Tardies>>"))
            {
                //Per Attend - Tardies
                NewItem.width = 432;
                NewItem.height = 212;
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.Attributes.Add("BeginDay", "1");
                lbl_Item.Attributes.Add("EndDay", "1");
                //For LessorGreater(Threshold)
                string LessGreaterChoice = "0.0";
                string Reasons = "";
                lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                for (int index = 1; index <= 100; index++)
                {
                    if (index < 100)
                    {
                        Reasons = Reasons + index.ToString() + ",";
                    }
                    else
                    {
                        Reasons = Reasons + index.ToString();
                    }
                }
                lbl_Item.Attributes.Add("Reasons", Reasons);
                lbl_Item.Attributes.Add("Absent_Tardy", "T");
                lbl_Item.Attributes.Add("ExcusedChoice", "Exc");
                lbl_Item.Attributes.Add("IncludeSummary", "Y");
                lbl_Item.Attributes.Add("IncludeDetail", "Y");
                lbl_Item.Attributes.Add("PeriodsToCheck", "All");
                lbl_Item.Attributes.Add("SumType", "Total");
                string includeSummaryStr = "Summary";
                string includeDetailStr = "Student Details";
                string includeStr = "";
                if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                    includeStr = includeSummaryStr + " and " + includeDetailStr;
                else
                    includeStr = includeSummaryStr + includeDetailStr;
                lbl_Item.Text = "Period Attendance " + includeStr + ": Absent >= " + LessGreaterChoice + " " + "Exc" + " Day 1-1";
                lbl_Item.Text = lbl_Item.Text + "</br> Per: " + "All";
                lbl_Item.Text += " Reas:ALL";
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (ItemType.Equals("<<Per Attend - Abs/Tdy>>"))
            {
                NewItem.width = 432;
                NewItem.height = 212;
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_Item.Attributes.Add("BeginDay", "1");
                lbl_Item.Attributes.Add("EndDay", "1");
                //For LessorGreater(Threshold)
                string LessGreaterChoice = "0.0";
                string Reasons = "";
                lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                for (int index = 1; index <= 100; index++)
                {
                    if (index < 100)
                    {
                        Reasons = Reasons + index.ToString() + ",";
                    }
                    else
                    {
                        Reasons = Reasons + index.ToString();
                    }
                }
                lbl_Item.Attributes.Add("Reasons", Reasons);
                lbl_Item.Attributes.Add("Absent_Tardy", "A");
                lbl_Item.Attributes.Add("ExcusedChoice", "Exc");
                lbl_Item.Attributes.Add("IncludeSummary", "Y");
                lbl_Item.Attributes.Add("IncludeDetail", "Y");
                lbl_Item.Attributes.Add("PeriodsToCheck", "All");
                lbl_Item.Attributes.Add("SumType", "Total");
                string includeSummaryStr = "Summary";
                string includeDetailStr = "Student Details";
                string includeStr = "";
                if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                    includeStr = includeSummaryStr + " and " + includeDetailStr;
                else
                    includeStr = includeSummaryStr + includeDetailStr;
                lbl_Item.Text = "Period Attendance " + includeStr + ": Absent >= " + LessGreaterChoice + " " + "Exc" + " Day 1-1";
                lbl_Item.Text = lbl_Item.Text + "</br> Per: " + "All";
                lbl_Item.Text += " Reas:ALL";
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (ItemType.Equals("<<AM/PM Attend - Absences>>"))
            {
                // AM/PM defaults carry OnlyCountFullDays "N" and no reason list.
                NewItem.width = 432;
                NewItem.height = 212;
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                //For absences
                lbl_Item.Attributes.Add("BeginDay", "1");
                lbl_Item.Attributes.Add("EndDay", "1");
                //For LessorGreater(Threshold)
                string LessGreaterChoice = "0.0";
                lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                lbl_Item.Attributes.Add("Absent_Tardy", "A");
                lbl_Item.Attributes.Add("ExcusedChoice", "Exc");
                lbl_Item.Attributes.Add("IncludeSummary", "Y");
                lbl_Item.Attributes.Add("IncludeDetail", "Y");
                lbl_Item.Attributes.Add("OnlyCountFullDays", "N");
                lbl_Item.Attributes.Add("SumType", "Total");
                string includeSummaryStr = "Summary";
                string includeDetailStr = "Student Details";
                string includeStr = "";
                if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                    includeStr = includeSummaryStr + " and " + includeDetailStr;
                else
                    includeStr = includeSummaryStr + includeDetailStr;
                lbl_Item.Text = "AM/PM Attendance " + includeStr + ": Absent >= " + LessGreaterChoice + " " + "Exc" + " Day 1-1";
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (ItemType.Equals("<<AM/PM Attend - Tardies>>"))
            {
                NewItem.width = 432;
                NewItem.height = 212;
                Label lbl_Item = new Label();
                lbl_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                //For tardies
                lbl_Item.Attributes.Add("BeginDay", "1");
                lbl_Item.Attributes.Add("EndDay", "1");
                //For LessorGreater(Threshold)
                string LessGreaterChoice = "0.0";
                lbl_Item.Attributes.Add("LessGreaterChoice", LessGreaterChoice);
                lbl_Item.Attributes.Add("Absent_Tardy", "T");
                lbl_Item.Attributes.Add("ExcusedChoice", "Exc");
                lbl_Item.Attributes.Add("IncludeSummary", "Y");
                lbl_Item.Attributes.Add("IncludeDetail", "Y");
                lbl_Item.Attributes.Add("OnlyCountFullDays", "N");
                lbl_Item.Attributes.Add("SumType", "Total");
                string includeSummaryStr = "Summary";
                string includeDetailStr = "Student Details";
                string includeStr = "";
                if (includeSummaryStr.Length > 0 && includeDetailStr.Length > 0)
                    includeStr = includeSummaryStr + " and " + includeDetailStr;
                else
                    includeStr = includeSummaryStr + includeDetailStr;
                lbl_Item.Text = "AM/PM Attendance " + includeStr + ": Absent >= " + LessGreaterChoice + " " + "Exc" + " Day 1-1";
                lbl_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_Item.ID.ToString();
                ItemID = lbl_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_Item);
            }
            else if (ItemType.Contains("<<Custom Field "))
            {
                string customFieldName = "<<Custom Field>>";
                int customFieldNum = 0;
                string workingText = ItemType;
                if (workingText.IndexOf("<<Custom Field ") == 0)
                {
                    workingText = workingText.Replace("<<Custom Field ", "");
                    workingText = workingText.Replace(">>", "");
                    try
                    {
                        customFieldNum = Convert.ToInt32(workingText);
                        customFieldName = pg_info.GetCustomFieldName(customFieldNum);
                    }
                    catch
                    {
                        customFieldName = "<<Custom Field>>";
                    }
                }
                Label lbl_cf_Item = new Label();
                lbl_cf_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_cf_Item.Text = HttpUtility.HtmlEncode(customFieldName);
                lbl_cf_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_cf_Item.ID.ToString();
                ItemID = lbl_cf_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_cf_Item);
            }
            else if (ItemType.Contains("<<Health Custom Field "))
            {
                string customFieldName = "<<Health Custom Field>>";
                int customFieldNum = 0;
                string workingText = ItemType;
                if (workingText.IndexOf("<<Health Custom Field ") == 0)
                {
                    workingText = workingText.Replace("<<Health Custom Field ", "");
                    workingText = workingText.Replace(">>", "");
                    try
                    {
                        customFieldNum = Convert.ToInt32(workingText);
                        customFieldName = pg_info.GetHealthCustomFieldName(customFieldNum);
                    }
                    catch
                    {
                        customFieldName = "<<Health Custom Field>>";
                    }
                }
                Label lbl_hcf_Item = pg_info.LabelItemFormSettings(NewItem, FormItems.Count());
                lbl_hcf_Item.Text = HttpUtility.HtmlEncode(customFieldName);
                lbl_hcf_Item.ID = "ctl00_ContentPlaceHolder_main_" + lbl_hcf_Item.ID.ToString();
                ItemID = lbl_hcf_Item.ID.ToString();
                htmlItem = pg_info.RenderControl(lbl_hcf_Item);
            }
            // The item is appended whichever branch ran, before the session write and undo
            // snapshot.
            FormItems.Add(NewItem);
            TheForm.FormItems = FormItems.Cast<StudentDesignFormFormItem>().ToArray();
            HttpContext.Current.Session["CurrentForm"] = TheForm;
            InsertUndo(TheForm);
            Retval.Add(new AddFormItem() { itemID = ItemID, itemhtml = htmlItem });
            return Retval;
        }
    }
    #endregion
    #region "Save Item"
    /// <summary>
    /// Result shape for attribute saves, and the logic that copies edited style, position and text
    /// into the session form.
    /// </summary>
    public class SaveItemAttr
    {
        public string saved { get; set; }

        /// <summary>
        /// "NULL" as ContactItemIndex selects a top-level item; any other value is parsed as Int16
        /// and selects a contact child. The helper's bool becomes "True" or "False" in the single
        /// result entry.
        /// </summary>
        public List<SaveItemAttr> SaveFormItemAttr(short FormIndex, string ContactItemIndex, string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, short TopPos, short LeftPos, short Width, short Height, string text)
        {
            List<SaveItemAttr> Retval = new List<SaveItemAttr>();
            Boolean isSuccess;
            if (ContactItemIndex.Equals("NULL"))
            {
                isSuccess = DoSaveFormItemAttr(FormIndex, ItemType, FontFamily, Bold, Italic, Underline, FontSize, Align, Frame, TopPos, LeftPos, Width, Height, text);
            }
            else
            {
                isSuccess = DoSaveFormContactItemAttr(FormIndex, Convert.ToInt16(ContactItemIndex), ItemType, FontFamily, Bold, Italic, Underline, FontSize, Align, Frame, TopPos, LeftPos, Width, Height, text);
            }
            if (isSuccess)
            {
                Retval.Add(new SaveItemAttr() { saved = "True" });
            }
            else
            {
                Retval.Add(new SaveItemAttr() { saved = "False" });
            }
            return Retval;
        }

        /// <summary>
        /// Copies the edited attributes onto the item at FormIndex and snapshots the form. Text
        /// items store their decoded text with each line-break form turned into the literal text
        /// "&amp;#x0D;&amp;#x0A;"; image items store the decoded file name.
        /// </summary>
        protected bool DoSaveFormItemAttr(short FormIndex, string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, short TopPos, short LeftPos, short Width, short Height, string text)
        {
            bool result = false;
            string text_work = HttpUtility.HtmlDecode(text);
            string strItemType = HttpUtility.HtmlDecode(ItemType);
            StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
            StudentDesignFormFormItem item = TheForm.FormItems[FormIndex];
            if (strItemType.Equals("Text"))
            {
                // For example "A<br>B" and "A\nB" both become "A&#x0D;&#x0A;B", and "&nbsp;"
                // becomes a space. When saved, the serializer escapes that to
                // "&amp;#x0D;&amp;#x0A;", which the save rewrite turns back into a CR LF
                // reference.
                string textStr = HttpUtility.HtmlDecode(text);
                textStr = textStr.Replace("\n", "&#x0D;&#x0A;");
                textStr = textStr.Replace("<br/>", "&#x0D;&#x0A;");
                textStr = textStr.Replace("<br>", "&#x0D;&#x0A;");
                textStr = textStr.Replace("&nbsp;", " ");
                item.Text[0] = textStr;
            }
            else if (strItemType.Equals("<<Image>>"))
            {
                // The image name is decoded twice, so "&amp;lt;" becomes "&lt;" and then "<".
                string textStr = HttpUtility.HtmlDecode(HttpUtility.HtmlDecode(text));
                item.Text[0] = textStr;
            }
            else if (strItemType.Equals("TXT"))
            {
                string textStr = HttpUtility.HtmlDecode(text);
                textStr = textStr.Replace("\n", "&#x0D;&#x0A;");
                textStr = textStr.Replace("<br/>", "&#x0D;&#x0A;");
                textStr = textStr.Replace("<br>", "&#x0D;&#x0A;");
                textStr = textStr.Replace("&nbsp;", " ");
                item.Text[0] = textStr;
            }
            // Quotes are stripped because the drawn labels wrap the font name in single quotes,
            // e.g. "'Arial'" is stored as "Arial".
            item.fontFamily = FontFamily.Replace("'", "");
            // The size arrives as CSS pixels: "12px" stores 12, and a fractional value such as
            // "12.5px" throws FormatException.
            item.fontPtSize = Int16.Parse(FontSize.Replace("px", ""));
            item.fontStyleBold = Bold;
            item.fontStyleItalic = Italic;
            item.fontStyleUnderline = Underline;
            item.fontAlignment = Align;
            item.frame = Frame;
            item.top = TopPos;
            item.left = LeftPos;
            item.width = Width;
            item.height = Height;
            HttpContext.Current.Session["CurrentForm"] = TheForm;
            InsertUndo(TheForm);
            return result;
        }

        /// <summary>
        /// Contact version of DoSaveFormItemAttr. It finds the child by FormIndex and
        /// ContactItemIndex, updates DisplayText[0] for TXT children (the part of the type before
        /// any '('), then copies the same style, position and size fields and snapshots the form.
        /// </summary>
        protected bool DoSaveFormContactItemAttr(short FormIndex, short ContactItemIndex, string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, short TopPos, short LeftPos, short Width, short Height, string text)
        {
            bool result = false;
            string txt = HttpUtility.HtmlDecode(text);
            string strItemType = HttpUtility.HtmlDecode(ItemType);
            StudentDesignForm TheForm = (StudentDesignForm)HttpContext.Current.Session["CurrentForm"];
            StudentDesignFormFormItemsFormItemContactItemsContactFormItem item = TheForm.FormItems[FormIndex].ContactItems[ContactItemIndex];
            short currTop = Convert.ToInt16(TheForm.FormItems[FormIndex].ContactItems[0].top);
            //For parsing out Prompt in ItemType
            string strItemSubType = "";
            int intChrLoc = item.type.IndexOf('(');
            if (intChrLoc >= 0)
            {
                strItemSubType = item.type.Substring(0, intChrLoc).Trim();
            }
            else
            {
                strItemSubType = item.type;
            }
            if (strItemSubType.Equals("TXT"))
            {
                // Contact text keeps its decoded text without the line-break rewrite that
                // top-level text items get.
                item.DisplayText[0] = txt;
            }
            item.fontFamily = FontFamily.Replace("'", "");
            item.fontPtSize = Int16.Parse(FontSize.Replace("px", ""));
            item.fontStyleBold = Bold;
            item.fontStyleItalic = Italic;
            item.fontStyleUnderline = Underline;
            item.fontAlignment = Align;
            item.frame = Frame;
            item.top = TopPos;
            item.left = LeftPos;
            item.width = Width;
            item.height = Height;
            HttpContext.Current.Session["CurrentForm"] = TheForm;
            InsertUndo(TheForm);
            return result;
        }
    }

    /// <summary>
    /// Browser entry point for attribute saves; index, position and size are parsed as Int16 before
    /// the work is passed to SaveItemAttr.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static List<SaveItemAttr> SaveFormItemAttr(string FormIndex, string ContactItemIndex, string ItemType, string FontFamily, string Bold, string Italic, string Underline, string FontSize, string Align, string Frame, string TopPos, string LeftPos, string Width, string Height, string text)
    {
        SaveItemAttr theItem = new SaveItemAttr();

        return theItem.SaveFormItemAttr(Convert.ToInt16(FormIndex), ContactItemIndex, ItemType, FontFamily, Bold, Italic, Underline, FontSize, Align, Frame, Convert.ToInt16(TopPos), Convert.ToInt16(LeftPos), Convert.ToInt16(Width), Convert.ToInt16(Height), text);
    }

    #endregion
    #endregion
    #region "Buttons and Drop Down Boxes"

    #region "Save Button"
    /// <summary>
    /// Saves the session form to the selected row. On top of the line-break rewrite, "&amp;nbsp;"
    /// becomes a space and doubly escaped angle brackets are unescaped once: text that held
    /// "&amp;lt;&amp;lt;" serializes as "&amp;amp;lt;&amp;amp;lt;" and is stored as
    /// "&amp;lt;&amp;lt;", which reads back as "&lt;&lt;". UpDateForm then redraws from the stored
    /// copy.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        string XMLData = RESTAPI_Common.XMLSerializeClassToXML<StudentDesignForm>((StudentDesignForm)Session["CurrentForm"]);
        XMLData = XMLData.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        XMLData = XMLData.Replace("&lt;br/&gt;", "&#x0D;&#x0A;");
        XMLData = XMLData.Replace("&amp;#x0D;&amp;#x0A;", "&#x0D;&#x0A;");
        XMLData = XMLData.Replace("&nbsp;", " ");
        XMLData = XMLData.Replace("&amp;lt;&amp;lt;", "&lt;&lt;");
        XMLData = XMLData.Replace("&amp;gt;&amp;gt;", "&gt;&gt;");
        UpDateForm(XMLData);
        update_panel_DropArea.Update();
    }
    #endregion

    #region "New Button"
    /// <summary>
    /// Creates a form named by hdn_formName, either blank or copied from the template named in
    /// hdn_fromTempate, inserts it for this building, and reloads the lists with the new form
    /// selected. When forms exist afterwards, the layout controls are enabled.
    /// </summary>
    protected void btn_New_Click(object sender, EventArgs e)
    {
        StudentDesignForm TheForm = new StudentDesignForm();
        string XMLData = string.Empty;
        // A blank form is portrait Letter with an empty item array, and the canvas is sized to
        // match right away.
        if (hdn_fromTempate.Value == "Blank Form")
        {
            TheForm = new StudentDesignForm();
            rbl_Orientation.SelectedValue = "Portrait";
            rlb_FormSize.SelectedValue = "Letter";
            droptarget.Attributes.Remove("class");
            droptarget.Attributes.Add("class", "droptargetLetter");
            droptarget.Style.Add("Height", (792 * km + 1.5).ToString() + "px");
            droptarget.Style.Add("width", (612 * km + 1.5).ToString() + "px");
            TheForm.FormSize = rlb_FormSize.SelectedValue.ToString();
            TheForm.PageOrientation = rbl_Orientation.SelectedValue.ToString();
            List<StudentDesignFormFormItem> FormItems = new List<StudentDesignFormFormItem>();
            TheForm.FormItems = FormItems.Cast<StudentDesignFormFormItem>().ToArray();
            XMLData = RESTAPI_Common.XMLSerializeClassToXML<StudentDesignForm>(TheForm);
            XMLData = XMLData.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
        }
        else
        {
            // A template is loaded by its cleaned name; besides the "<br>" rewrite, newlines in
            // its XML become "&#x0D;&#x0A;" text before the copy is stored.
            TheForm = FormsSettings.LoadStuInfoForm(hdn_fromTempate.Value.StringCleaner());
            XMLData = RESTAPI_Common.XMLSerializeClassToXML<StudentDesignForm>(TheForm);
            XMLData = XMLData.Replace("&lt;br&gt;", "&#x0D;&#x0A;");
            XMLData = XMLData.Replace("\n", "&#x0D;&#x0A;");
        }
        if (TheForm != null)
        {
            // The new form becomes the session form and pForm before the insert, so InsertNameForm
            // and the list reload both see the new name.
            HttpContext.Current.Session["CurrentForm"] = TheForm;
            pForm = hdn_formName.Value;
            InsertNameForm(XMLData, pForm);
            LoadForms();
            if (pForm.Length > 0) lbox_DesignForms.SelectedValue = pForm;
        }
        if (lbox_DesignForms.Items.Count > 0)
        {
            chk_IncludeMailing.Enabled = true;
            rbl_Orientation.Enabled = true;
            rlb_FormSize.Enabled = true;
            btn_Undo.Enabled = true;
            btn_Save.Enabled = true;
            btn_Delete.Enabled = true;
        }
        update_formsettings.Update();
        update_panel_DropArea.Update();
    }

    /// <summary>
    /// Inserts a row with the cleaned name, this building's number, the XML as ISO-8859-1 bytes and
    /// the current user. When a row is added, the stored copy is loaded and drawn and the
    /// description grid is refreshed.
    /// </summary>
    protected void InsertNameForm(string XMLData, string formName)
    {
        string Templates_StudentInfoFormsTablename = "Templates_StudentInfoForms";
        string BuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        StudentDesignForm TheForm = (StudentDesignForm)Session["CurrentForm"];
        formName = formName.StringCleaner();
        string username = ((CurrentUserSettings)(System.Web.HttpContext.Current.Session["currUserObject"])).UserName;
        MySqlCommand DBcmd = new MySqlCommand();
        DBcmd.CommandText = "INSERT INTO " + Templates_StudentInfoFormsTablename + " (Name, BuildingNum, Content, ZENRETIXUser, UpdateDate) VALUES (@Name, @BuildingNum, @XMLData, @ZENRETIXUser, NOW())";
        byte[] bytes = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(XMLData);
        DBcmd.Parameters.AddWithValue("@Name", formName);
        DBcmd.Parameters.AddWithValue("@BuildingNum", BuildingNum);
        DBcmd.Parameters.AddWithValue("@XMLData", bytes);
        DBcmd.Parameters.AddWithValue("@ZENRETIXUser", username);
        int retVal = TelmeLio.DataAccess.SendMySQLCommand(DBcmd);
        if (retVal > 0)
        {
            BuildForm(FormsSettings.LoadStuInfoForm(formName));
            Load_Form_Descriptions();
        }
    }

    /// <summary>
    /// Deletes the named form for this building only, clears pForm and reloads the lists. When
    /// forms remain, the default first one is drawn and the controls enabled; when none remain, the
    /// page is requested again so Page_Load starts over with the controls disabled.
    /// </summary>
    protected void DeleteNameForm(string formName)
    {
        string Templates_StudentInfoFormsTablename = "Templates_StudentInfoForms";
        string BuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        StudentDesignForm TheForm = (StudentDesignForm)Session["CurrentForm"];
        MySqlCommand DBcmd = new MySqlCommand();
        DBcmd.CommandText = "DELETE FROM " + Templates_StudentInfoFormsTablename + " WHERE Name = @Name AND BuildingNum = @BuildingNum;";
        DBcmd.Parameters.AddWithValue("@Name", formName.StringCleaner());
        DBcmd.Parameters.AddWithValue("@BuildingNum", BuildingNum);
        TelmeLio.DataAccess.SendMySQLCommand(DBcmd);
        Load_Form_Descriptions();
        pForm = string.Empty;
        LoadForms();
        if (lbox_DesignForms.Items.Count > 0)
        {
            BuildForm(FormsSettings.LoadStuInfoForm(lbox_DesignForms.SelectedItem.Value.StringCleaner()));
            chk_IncludeMailing.Enabled = true;
            rbl_Orientation.Enabled = true;
            rlb_FormSize.Enabled = true;
            btn_Undo.Enabled = true;
            btn_Save.Enabled = true;
            btn_Delete.Enabled = true;
            return;
        }
        else
        {
            Page.Response.Redirect(Page.Request.RawUrl);
            chk_IncludeMailing.Enabled = false;
            rbl_Orientation.Enabled = false;
            rlb_FormSize.Enabled = false;
            btn_Undo.Enabled = false;
            btn_Save.Enabled = false;
            btn_Delete.Enabled = false;
        }
        update_formsettings.Update();
        update_panel_DropArea.Update();
    }

    #endregion

    #region "DeleteForm"
    /// <summary>
    /// The Delete Form dialog puts the chosen name in hdn_fromTempate; "Blank Form" is never
    /// deleted.
    /// </summary>
    protected void btn_DeleteForm_Click(object sender, EventArgs e)
    {
        if (hdn_fromTempate.Value != "Blank Form")
        {
            DeleteNameForm(hdn_fromTempate.Value);
        }
    }

    #endregion

    #region "Undo"

    /// <summary>
    /// Creates the two-column table (Form_ID, TheForm) and stores it in session, so dt_formChanges
    /// returns this same instance afterwards.
    /// </summary>
    public System.Data.DataTable Init_dt_formChanges()
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Columns.Add(new System.Data.DataColumn("Form_ID"));
        dt.Columns.Add(new System.Data.DataColumn("TheForm"));
        Session["dt_formChanges"] = dt;
        return dt;
    }

    /// <summary>
    /// Steps back one change. The top snapshot is the current state, so at least two are needed;
    /// popping it and its delete flag exposes the previous state. A clone of that snapshot becomes
    /// the session form, so later edits do not change the history. When the undone step was a
    /// delete, the restored form is also saved, e.g. with snapshots [load, add, delete], undo
    /// restores the "add" state and writes it to the database.
    /// </summary>
    public void Undo()
    {
        if (_UndoFormCollection != null && _UndoFormCollection.Count > 1)
        {
            _UndoFormCollection.Pop(); //gets rid of this action
            bool wasDeleted = _UndoDeleteMarks != null && _UndoDeleteMarks.Count > 0 && _UndoDeleteMarks.Pop();
            StudentDesignForm frmScrub = SystemExtension.Clone<StudentDesignForm>(_UndoFormCollection.Peek());
            HttpContext.Current.Session["CurrentForm"] = frmScrub;
            BuildForm((StudentDesignForm)HttpContext.Current.Session["CurrentForm"]);
            update_panel_DropArea.Update();
            if (wasDeleted)
            {
                btn_Save_Click(this, EventArgs.Empty);
            }
        }
    }

    protected void btn_Undo_Click(object sender, EventArgs e)
    {
        Undo();
    }

    /// <summary>
    /// Records a snapshot after each change. The form is cloned before it is pushed, so in-place
    /// edits to the session form do not change history entries, and a delete flag is pushed
    /// alongside so both stacks keep the same length.
    /// </summary>
    public static void InsertUndo(StudentDesignForm dataobject, bool isDelete = false)
    {
        StudentDesignForm Scrubdataobject = SystemExtension.Clone<StudentDesignForm>(dataobject);
        if (_UndoFormCollection == null)
            _UndoFormCollection = new Stack<StudentDesignForm>();
        _UndoFormCollection.Push(Scrubdataobject);
        if (_UndoDeleteMarks == null)
            _UndoDeleteMarks = new Stack<bool>();
        _UndoDeleteMarks.Push(isDelete);
    }
    #endregion

    #region "Legend"
    /// <summary>
    /// Turns a day number into its date as mm-dd-yy from the year's day table. A null or
    /// non-numeric input, or a day number that does not match exactly one row, returns an empty
    /// string.
    /// </summary>
    protected static string GetDateForDayNum(string in_day_num)
    {
        string Retval = "";
        string DayNamesTablename = @SqlTableDefinitions.GetAYearTablename("DayNames");
        int dayNum;
        if (in_day_num != null && int.TryParse(in_day_num, out dayNum))
        {
            string strSQL = @"SELECT DayNumber , Date_Format(DayDate, '%m-%d-%y') AS DayDate , CAST(DayName(DayDate) AS CHAR) AS DayName FROM " + DayNamesTablename + " WHERE DayNumber = " + dayNum.ToString() + ";";
            System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
            if (dt.Rows.Count == 1)
            {
                Retval = dt.Rows[0]["DayDate"].ToString(); ;
            }
        }
        return Retval;
    }
    #endregion

    #region "Form Descriptions"
    /// <summary>
    /// Rebinds the description grid to the name and description of every stored form, across all
    /// buildings, and clears any rows left in edit mode.
    /// </summary>
    protected void Load_Form_Descriptions()
    {
        string Templates_StudentInfoFormsTablename = "Templates_StudentInfoForms";
        string BuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string strSQL = "SELECT Name, Description FROM " + Templates_StudentInfoFormsTablename + " ORDER BY Name DESC;";
        System.Data.DataTable dt_Forms_Descriptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        gv_form_descriptions.DataSource = dt_Forms_Descriptions;
        gv_form_descriptions.DataBind();
        gv_form_descriptions.EditIndexes.Clear();
        gv_form_descriptions.Rebind();
    }

    /// <summary>
    /// Edit reloads the grid, hides the edit column and puts the clicked row into edit mode; Update
    /// saves through gv_form_descriptions_ItemUpdated; Cancel reloads and shows the edit column
    /// again.
    /// </summary>
    protected void gv_form_descriptions_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            this.Load_Form_Descriptions();
            this.gv_form_descriptions.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            gv_form_descriptions.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            gv_form_descriptions.MasterTableView.TableLayout = GridTableLayout.Auto;
            gv_form_descriptions.MasterTableView.Rebind();
        }
        if (e.CommandName.ToString().Equals("Update"))
        {
            gv_form_descriptions_ItemUpdated(e, e.Item);
        }
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            Load_Form_Descriptions();
            gv_form_descriptions.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            gv_form_descriptions.MasterTableView.TableLayout = GridTableLayout.Auto;
            gv_form_descriptions.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Saves one description. The form name comes from the row's data key and the text from its
    /// txt_FormDescription box, trimmed and cleaned; every row with that name is updated, the grid
    /// is rebound with the edit column shown and the row out of edit mode, and the dialog's panel
    /// is refreshed.
    /// </summary>
    protected void gv_form_descriptions_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow)
    {
        string Templates_StudentInfoFormsTablename = "Templates_StudentInfoForms";
        string formName = itemRow.OwnerTableView.DataKeyValues[itemRow.ItemIndex]["Name"].ToString();
        string formDescription = ((TextBox)itemRow.FindControl("txt_FormDescription")).Text.Trim().StringCleaner();
        string username = ((CurrentUserSettings)(System.Web.HttpContext.Current.Session["currUserObject"])).UserName;
        MySqlCommand DBcmd = new MySqlCommand();
        DBcmd.CommandText = "UPDATE " + Templates_StudentInfoFormsTablename + " SET Description = @Description , ZENRETIXUser = @ZENRETIXUser , UpdateDate = Now() WHERE Name = @Name;";
        DBcmd.Parameters.AddWithValue("@Description", formDescription);
        DBcmd.Parameters.AddWithValue("@ZENRETIXUser", username);
        DBcmd.Parameters.AddWithValue("@Name", formName);

        TelmeLio.DataAccess.SendMySQLCommand(DBcmd);
        Load_Form_Descriptions();
        gv_form_descriptions.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        gv_form_descriptions.MasterTableView.Items[itemRow.ItemIndex].Edit = false;
        gv_form_descriptions.MasterTableView.Rebind();
        gv_form_descriptions.MasterTableView.TableLayout = GridTableLayout.Auto;
        udp_form_Descriptions.Update();
    }
    #endregion
    #endregion
}
